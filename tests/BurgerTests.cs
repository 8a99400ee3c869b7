using UnityEngine;
using Xunit;

public class BurgerTests
{
    static CookingScript Start()
    {
        var cook = Kit.Level();
        Engine.Step();
        return cook;
    }

    [Fact]
    public void TheBunTakesTheCookedPattyNotARawOne()
    {
        Kit.Fresh();
        Start();
        Kit.Click(Kit.Find("Item4"));
        var bun = Kit.Find("Bun(Clone)");
        Assert.NotNull(bun);
        Assert.False(Kit.Find("Item4").GetComponent<tk2dButton>().enabled);
        Assert.True(Kit.Find("Hit_03").GetComponent<ParticleSystem>().isPlaying);
        Kit.Click(Kit.Find("Ingre12"));
        var patty = Kit.Find("Patty(Clone)");
        Assert.False(Kit.Find("Ingre12").GetComponent<tk2dButton>().enabled);
        Engine.Step();
        Assert.True(patty.GetComponent<AudioSource>().isPlaying);

        Kit.DragTo(patty, bun);
        Assert.Equal("Untagged", bun.tag);
        Assert.Equal(new Vector3(2, -2, 0).ToString(), patty.transform.position.ToString());

        Engine.Run(5);
        Assert.Equal("Petty1", patty.tag);
        Assert.Equal("pettyScript.change1", patty.GetComponent<SpriteRenderer>().sprite.name);
        Kit.DragTo(patty, bun);
        Assert.Equal("BurgurDone", bun.tag);
        Assert.Same(bun.transform, patty.transform.parent);
        Assert.False(patty.GetComponent<AudioSource>().isPlaying);
        Assert.Null(patty.GetComponent<Drag>());
        Assert.Null(patty.GetComponent<pettyScript>());
        Assert.True(Kit.Find("Hand4").GetComponent<SpriteRenderer>().enabled);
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
        Kit.Click(Kit.Find("Ingre12"));
        var patty = Kit.Find("Patty(Clone)");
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
        Kit.Click(Kit.Find("Item4"));
        var bun = Kit.Find("Bun(Clone)");
        var cucumber = Kit.Find("Cucumber(Clone)");
        cucumber.name = "Used";
        Kit.DragTo(cucumber, bun);
        Assert.Same(bun.transform, cucumber.transform.parent);
        Assert.Null(cucumber.GetComponent<BoxCollider>());
        var next = Kit.Find("Cucumber(Clone)");
        Assert.NotNull(next);
        Assert.Equal("Cucumber", next.tag);
    }
}
