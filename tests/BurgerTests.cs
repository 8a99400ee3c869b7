/*
 * Follows a burger through the buttons and drags. Item4 spawns a bun and Ingre12 spawns a patty.
 * The patty cooks over a time set by the Pet upgrade, and only a cooked patty sticks to the bun. A
 * burgerscript bun's tag is derived from which toppings it holds, in any order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BurgerTests
{
    /// <summary>
    /// Builds the level from an optional spec and steps the engine one frame before the test acts.
    /// </summary>
    static void Start(Scene.Spec spec = null)
    {
        Scene.Level(spec);
        Engine.Step();
    }

    [Fact]
    public void TheBunTakesTheCookedPattyNotARawOne()
    {
        Kit.Fresh();
        Start();
        Scene.Click(GameObject.Find("Item4"));
        var bun = GameObject.Find("Bun(Clone)");
        Assert.NotNull(bun);
        Assert.False(GameObject.Find("Item4").GetComponent<tk2dButton>().enabled);
        Assert.True(GameObject.Find("Hit_03").GetComponent<ParticleSystem>().isPlaying);
        Scene.Click(GameObject.Find("Ingre12"));
        var patty = GameObject.Find("Patty(Clone)");
        Assert.False(GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled);
        Engine.Step();
        Assert.True(patty.GetComponent<AudioSource>().isPlaying);

        // A raw patty does not stick: the bun stays Untagged and the patty goes back to (2, -2,
        // 0).
        Scene.DragTo(patty, bun);
        Assert.Equal("Untagged", bun.tag);
        Assert.Equal(new Vector3(2, -2, 0).ToString(), patty.transform.position.ToString());

        // Five seconds with Pet 0 cook the patty to Petty1.
        Engine.Run(5);
        Assert.Equal("Petty1", patty.tag);
        Assert.Equal("pettyScript.change1", patty.GetComponent<SpriteRenderer>().sprite.name);
        // A cooked patty becomes a child of the bun and loses its Drag and pettyScript. Its sound
        // stops, Hand4 shows, and Ingre12 is enabled again.
        Scene.DragTo(patty, bun);
        Assert.Equal("BurgurDone", bun.tag);
        Assert.Same(bun.transform, patty.transform.parent);
        Assert.False(patty.GetComponent<AudioSource>().isPlaying);
        Assert.Null(patty.GetComponent<Drag>());
        Assert.Null(patty.GetComponent<pettyScript>());
        Assert.True(GameObject.Find("Hand4").GetComponent<SpriteRenderer>().enabled);
        Assert.True(GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled);
        Assert.Equal(-0.018f, patty.transform.localPosition.x, 3);
    }

    [Theory]
    [InlineData(0, 5)]
    [InlineData(1, 3)]
    public void ThePetUpgradeCooksThePattySooner(int pet, int seconds)
    {
        Kit.Fresh();
        PlayerPrefs.SetInt("Pet", pet);
        Start();
        Scene.Click(GameObject.Find("Ingre12"));
        var patty = GameObject.Find("Patty(Clone)");
        // Pet 0 needs 5 s and Pet 1 needs 3 s. Checking 0.1 s before and 0.1 s after brackets that
        // moment.
        Engine.Run(seconds - 0.1f);
        Assert.Equal("Untagged", patty.tag);
        Engine.Run(0.2f);
        Assert.Equal("Petty1", patty.tag);
    }

    [Fact]
    public void AToppingOnTheBunBringsANewOneOfTheSameKind()
    {
        Kit.Fresh();
        Start();
        Scene.Click(GameObject.Find("Item4"));
        var bun = GameObject.Find("Bun(Clone)");
        var cucumber = GameObject.Find("Cucumber(Clone)");
        // Renaming the used cucumber means Find("Cucumber(Clone)") below can only return its
        // replacement.
        cucumber.name = "Used";
        Scene.DragTo(cucumber, bun);
        Assert.Same(bun.transform, cucumber.transform.parent);
        Assert.Null(cucumber.GetComponent<BoxCollider>());
        var next = GameObject.Find("Cucumber(Clone)");
        Assert.NotNull(next);
        Assert.Equal("Cucumber", next.tag);
    }

    /// <summary>
    /// Yields every entry of Kit.Toppings. It adds Cheese plus Tomato, expected to give
    /// BurgurDone4, and Salad plus Cheese with no patty, which must stay Untagged.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<object[]> Combinations()
    {
        foreach (var pair in Kit.Toppings) yield return new object[] { pair.Key, pair.Value };
        yield return new object[] { "BurgurDone4", new[] { "Cheese", "Tomato" } };
        yield return new object[] { "Untagged", new[] { "Salad", "Cheese" }, false };
    }

    // burgerscript: the tag follows the patty and the toppings, whatever their order; no patty, no burger.
    [Theory]
    [MemberData(nameof(Combinations))]
    public void TheBurgersTagFollowsItsToppings(string tag, string[] toppings, bool patty = true)
    {
        Kit.Fresh();
        Start(new Scene.Spec { Bun = typeof(burgerscript) });
        GameObject bun;
        if (patty)
        {
            // Reversing the toppings puts them in a different order from Kit's listing, which
            // checks that order does not matter.
            bun = Scene.Burger(System.Linq.Enumerable.Reverse(toppings).ToArray());
            Assert.True(GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled);
        }
        else
        {
            Scene.Click(GameObject.Find("Item4"));
            bun = GameObject.Find("Bun(Clone)");
            foreach (var t in toppings) Scene.DragTo(Scene.OnTable(t), bun);
        }
        Assert.Equal(tag, bun.tag);
        // Children are the toppings, plus the patty, plus one child the bun already had. For
        // example, BurgurDone11's five toppings give 7.
        Assert.Equal(toppings.Length + (patty ? 2 : 1), bun.transform.childCount);
    }
}
