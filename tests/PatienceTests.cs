/*
 * Checks a customer's patience for each of the four customer kinds, in the first slot at x = -3 or
 * the second at x = 2.46. As the pointer passes the bar's three marks, the bar sprite and the face
 * change. When time runs out, the customer is untagged, loses its collider, walks off to x = -10
 * and is replaced. The last two tests cover running out of patience after three customers are
 * already satisfied.
 */
using UnityEngine;
using Xunit;

public class PatienceTests
{
    // Each customer's patience clip: the bar's pointer entering T1, T2, T3 sets the bar and the
    // customer's face; at the clip's end the customer leaves unserved and the next one comes.
    [Theory]
    [InlineData(0, false)]
    [InlineData(1, false)]
    [InlineData(2, false)]
    [InlineData(3, false)]
    [InlineData(0, true)]
    [InlineData(1, true)]
    [InlineData(2, true)]
    [InlineData(3, true)]
    public void ThePatienceClipTurnsTheBarAndTheFaceThenTheCustomerLeaves(int k, bool second)
    {
        CookingScript cook = null;
        // Reseeds and rebuilds the level until the chosen slot's first customer index is k, so
        // each kind's clip is reached without relying on a single random draw.
        for (int seed = 1; cook == null || (second ? cook.ShopedIndexs1[0] : cook.ShopedIndexs[0]) != k; seed++)
        {
            Kit.Fresh(seed);
            cook = Scene.Level(new Scene.Spec { OrderA = typeof(CollsionOrder4A), BubbleA = c => Scene.Add(c, typeof(BurgerOrder)) });
            GameManager.Instance.checkDoubleChracter = second;
            Engine.Step();
        }
        var customer = Scene.Customer(second ? 2.46f : -3).transform;
        var bar = customer.GetChild(2);
        var pointer = customer.GetChild(3);
        var script = (second ? Scene.BarScriptsA : Scene.BarScripts)[k].Name;
        var face = customer.GetChild(1).GetComponent<SpriteRenderer>();
        for (int t = 0; t < 3; t++)
        {
            // Steps one frame at a time, for at most 2000 frames, until the pointer reaches mark
            // t. At mark 0 the face still has no sprite; at mark t it shows ChangeFacee(t-1).
            for (int frame = 0; frame < 2000 && pointer.position.x < bar.GetChild(t).position.x; frame++) Engine.Step();
            Assert.Equal(script + ".BARSS" + t, GameObject.Find(bar.name).GetComponent<SpriteRenderer>().sprite.name);
            Assert.Equal(t == 0 ? null : script + ".ChangeFacee" + (t - 1), face.sprite?.name);
        }
        // Clicking Item4 disables it, so the checks below can see the button given back when the
        // customer leaves unserved.
        Scene.Click(GameObject.Find("Item4"));
        Engine.Run(Scene.Patience / 6 + 0.1f);
        Assert.Equal("Untagged", customer.tag);
        Assert.Null(customer.GetComponent<BoxCollider>());
        Assert.True(GameObject.Find("Item4").GetComponent<tk2dButton>().enabled);
        Engine.Run(1);
        Assert.Equal(-10, customer.position.x, 3);
        Engine.Run(1);
        Assert.True(customer == null);
        Assert.NotNull(Scene.Customer(second ? 2.46f : -3));
    }

    [Fact]
    public void OutOfPatienceOnceTheTargetIsMetNoNextCustomerComes()
    {
        Kit.Fresh();
        Scene.Level();
        var customer = Scene.Customer();
        Scene.Click(GameObject.Find("Item4"));
        // With SatisifiedCustomers at 3, running out of patience leaves Item4 disabled and brings
        // no replacement, so ChracObjs ends up empty.
        GameManager.Instance.SatisifiedCustomers = 3;
        // Time.time is subtracted so the run ends 0.1 s past Scene.Patience counted from the
        // level's start.
        Engine.Run(Scene.Patience + 0.1f - Time.time);
        Assert.Equal("Untagged", customer.tag);
        Assert.False(GameObject.Find("Item4").GetComponent<tk2dButton>().enabled);
        Engine.Run(2);
        Assert.True(customer == null);
        Assert.Equal(0, GameObject.Find("ChracObjs").transform.childCount);
    }

    [Fact]
    public void InLevel2ACustomerOutOfPatienceAfterThreeServedBringsTheNextOne()
    {
        Kit.Fresh();
        Scene.Level(new Scene.Spec { Order = typeof(CollsionOrder1) });
        Engine.Step();
        // In the CollsionOrder1 level, three satisfied customers still let a replacement come in
        // at x = -3 after the first customer leaves.
        GameManager.Instance.SatisifiedCustomers = 3;
        var customers = GameObject.Find("ChracObjs").transform;
        var first = customers.GetChild(0);
        Engine.Run(Scene.Patience + 2.1f);
        Assert.True(first == null);
        Assert.Equal(1, customers.childCount);
        Assert.Equal(-3, customers.GetChild(0).position.x, 3);
    }
}
