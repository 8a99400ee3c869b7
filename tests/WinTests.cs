/*
 * Checks the end of a level. ServeTheLast sets the satisfied count one short of the target and
 * serves the matching burger, optionally after StopTheClockAt freezes the time left. The win then
 * removes the timer and customers, stops the game, shows the End screen with coins and customers,
 * plays the effects, and awards stars by the time left. The star thresholds differ by level.
 * Two-item orders give one star under ten seconds whichever item comes last.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WinTests
{
    public static CookingScript ServeTheLast(Type order, int target, int timeLeft)
    {
        Kit.Fresh();
        var cook = Scene.Level(new Scene.Spec { Order = order });
        var customer = Scene.Customer();
        var burger = Scene.Burger(Kit.Toppings[customer.tag]);
        // One short of the target, so the drag below is the winning serve.
        GameManager.Instance.SatisifiedCustomers = target - 1;
        // A negative timeLeft leaves the level clock running.
        if (timeLeft >= 0) StopTheClockAt(timeLeft);
        Scene.DragTo(burger, customer);
        return cook;
    }

    static void StopTheClockAt(int timeLeft)
    {
        // The Timer is removed and a step is run before TimeCount is written, so the win reads the
        // time left given here.
        UnityEngine.Object.Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
        Engine.Step();
        GameManager.Instance.TimeCount = timeLeft;
    }

    [Fact]
    public void TheLastHappyCustomerWinsTheLevel()
    {
        var cook = ServeTheLast(typeof(CollsionOrder), 3, -1);
        Assert.Null(GameObject.Find("TimeText").GetComponent<Timer>());
        Assert.Null(GameObject.Find("ChracObjs"));
        Assert.True(GameManager.Instance.Stopped);
        Assert.True(cook.End.activeSelf);
        Assert.True(GameObject.Find("LevelCoin").GetComponent<Text>().enabled);
        Assert.True(GameObject.Find("CustomerText").GetComponent<Text>().enabled);
        Assert.Equal("1", cook.NumberCust.text);
        Assert.Equal(PlayerPrefs.GetInt("LevelC").ToString(), cook.coinsssLevel.text);
        // The clock ran only briefly, so 100 to 115 seconds remain, which earns 3 stars.
        Assert.InRange(GameManager.Instance.TimeCount, 100, 115);
        Assert.Equal(3, Scene.Stars());
        Assert.True(GameObject.Find("particle_1").GetComponent<AudioSource>().isPlaying);
        Assert.True(GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().isPlaying);
    }

    /// <summary>
    /// With CollsionOrder and target 3, more than 60 s left gives 3 stars, 10 to 60 s gives 2, and
    /// under 10 s gives 1. CollsionOrder1 drops to 2 stars at 40 s and CollsionOrder2 at 30 s.
    /// </summary>
    [Theory]
    [InlineData(typeof(CollsionOrder), 3, 61, 3)]
    [InlineData(typeof(CollsionOrder), 3, 60, 2)]
    [InlineData(typeof(CollsionOrder), 3, 10, 2)]
    [InlineData(typeof(CollsionOrder), 3, 9, 1)]
    [InlineData(typeof(CollsionOrder1), 5, 41, 3)]
    [InlineData(typeof(CollsionOrder1), 5, 40, 2)]
    [InlineData(typeof(CollsionOrder2), 8, 31, 3)]
    [InlineData(typeof(CollsionOrder2), 8, 30, 2)]
    public void TheStarsFollowTheTimeLeft(Type order, int target, int timeLeft, int stars)
    {
        ServeTheLast(order, target, timeLeft);
        Assert.Equal(stars, Scene.Stars());
    }

    // A two-item order's last customer served with 9 s left gives one star, the burger or the drink last.
    [Theory]
    [InlineData(typeof(CollsionOrder6), null, 15)]
    [InlineData(typeof(CollsionOrder7), null, 19)]
    [InlineData(typeof(CollsionOrder8), null, 25)]
    [InlineData(typeof(CollsionOrder9), null, 27)]
    [InlineData(typeof(CollsionOrder10), null, 30)]
    [InlineData(typeof(CollsionOrder4), typeof(CollsionOrder5A), 12)]
    [InlineData(typeof(CollsionOrder4), typeof(CollsionOrder6A), 15)]
    [InlineData(typeof(CollsionOrder4), typeof(CollsionOrder8A), 25)]
    [InlineData(typeof(CollsionOrder4), typeof(CollsionOrder9A), 27)]
    public void ATwoItemOrderGivesOneStarBelowTenSeconds(Type first, Type second, int target)
    {
        // Each case runs twice from a fresh level, once with the drink served before the burger
        // and once after it.
        foreach (bool drinkLast in new[] { false, true })
        {
            Kit.Fresh();
            Scene.Level(ServeTests.TwoItems(first, second, "Drink"));
            GameManager.Instance.checkDoubleChracter = second != null;
            GameManager.Instance.drinkCehck = GameManager.Instance.drinkCehckA = true;
            // When a second order script is given, the tested customer is the one in the second
            // slot at x = 2.46.
            var customer = Scene.Customer(second != null ? 2.46f : -3);
            StopTheClockAt(9);
            var burger = Scene.Burger(Kit.Toppings[customer.transform.GetChild(0).GetChild(0).tag]);
            // The count is set after the clock is stopped and right before serving, so one paid
            // serve reaches the target.
            GameManager.Instance.SatisifiedCustomers = target - 1;
            if (!drinkLast) Scene.DragTo(GameObject.Find("Drink(Clone)"), customer);
            Scene.DragTo(burger, customer);
            if (drinkLast) Scene.DragTo(GameObject.Find("Drink(Clone)"), customer);
            Assert.Equal(target, GameManager.Instance.SatisifiedCustomers);
            Assert.Equal(1, Scene.Stars());
        }
    }
}
