/*
 * Checks the level countdown. With Seconds = 3 the text reads 3, then drops by one each second. At
 * zero the end panel shows, the manager stops, customers are removed and the level's coin text
 * appears. The second test removes Timer partway through and expects the count to freeze.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClockTests
{
    [Fact]
    public void TheClockCountsDownAndAtZeroTheLevelIsOver()
    {
        Kit.Fresh();
        var cook = Scene.Level(new Scene.Spec { Seconds = 3 });
        Engine.Step();
        var text = GameObject.Find("TimeText").GetComponent<Text>();
        Assert.Equal("3", text.text);
        Engine.Run(1);
        Assert.Equal("2", text.text);
        Assert.Equal(2, GameManager.Instance.TimeCount);
        Assert.False(cook.End.activeSelf);
        Engine.Run(2);
        Assert.Equal("0", text.text);
        Assert.True(cook.End.activeSelf);
        Assert.True(GameManager.Instance.Stopped);
        Assert.Null(GameObject.Find("ChracObjs"));
        // Scene.Customer() returning null shows that no customer is left after the level ends.
        Assert.Null(Scene.Customer());
        Assert.True(GameObject.Find("LevelCoin").GetComponent<Text>().enabled);
        Assert.Equal("0", cook.NumberCust.text);
        Assert.False(GameObject.Find("Filled1").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void ADestroyedClockStops()
    {
        Kit.Fresh();
        var cook = Scene.Level(new Scene.Spec { Seconds = 3 });
        Engine.Run(1.1f);
        // After 1.1 s the count is 2. With Timer gone it stays at 2 even 4 s later, and the level
        // never ends.
        Object.Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
        Engine.Run(4);
        Assert.Equal(2, GameManager.Instance.TimeCount);
        Assert.False(cook.End.activeSelf);
    }
}
