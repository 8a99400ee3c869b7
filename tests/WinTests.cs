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
        GameManager.Instance.SatisifiedCustomers = target - 1;
        if (timeLeft >= 0)
        {
            UnityEngine.Object.Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
            Engine.Step();
            GameManager.Instance.TimeCount = timeLeft;
        }
        Scene.DragTo(burger, customer);
        return cook;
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
        Assert.InRange(GameManager.Instance.TimeCount, 100, 115);
        Assert.Equal(3, Scene.Stars());
        Assert.True(GameObject.Find("particle_1").GetComponent<AudioSource>().isPlaying);
        Assert.True(GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().isPlaying);
    }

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
}
