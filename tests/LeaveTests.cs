/*
 * Checks ways of leaving a level: the Home buttons, Again and Escape. After each one the manager's
 * counters and order flags must be back at zero and false. Level 2 is registered as a map scene so
 * the tests can see which scene was loaded.
 */
using UnityEngine;
using Xunit;

public class LeaveTests
{
    static void Map() { Scene.Make("LevelMap", 0, 0); }

    /// <summary>
    /// The six counters must sum to zero, both order flags must be false, and the manager must not
    /// be stopped.
    /// </summary>
    static void AssertCountersReset()
    {
        var gm = GameManager.Instance;
        Assert.False(gm.Stopped);
        Assert.Equal(0, gm.SatisifiedCustomers + gm.RandomValcounter + gm.RandomValcounter1 + gm.Chracnumber + gm.Chracnumber1 + gm.TimeCount);
        Assert.False(gm.CheckOrderA || gm.CheckOrderB);
    }

    [Fact]
    public void AfterAWinTheEndPanelsHomeButtonGoesToTheMapAndUnlocksTheNextLevel()
    {
        WinTests.ServeTheLast(typeof(CollsionOrder), 3, -1);
        // cur_level and level_info both at 1 mean the level just finished is the newest unlocked
        // one, so Home unlocks level 2.
        Engine.AddLevel(2, Map);
        PlayerPrefs.SetInt("cur_level", 1);
        PlayerPrefs.SetInt("level_info", 1);
        Scene.Click(GameObject.Find("Home"));
        Assert.NotNull(GameObject.Find("LevelMap"));
        Assert.Null(GameObject.Find("Cooking"));
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("level_info"));
        AssertCountersReset();
    }

    [Fact]
    public void AgainPlaysTheLevelAfresh()
    {
        Kit.Fresh();
        // Level 1 rebuilds the cooking scene. Loading it first gives Again a scene to reload.
        Engine.AddLevel(1, () => Scene.Level());
        Engine.LoadLevel(1);
        var first = Scene.Customer();
        GameManager.Instance.SatisifiedCustomers = 2;
        GameManager.Instance.RandomValcounter = 2;
        GameManager.Instance.CheckOrderA = true;
        var cooking = GameObject.Find("Cooking");
        cooking.SendMessage("Again");
        Engine.Step();
        // Again destroys the old scene, including the first customer, and reloads level 1 with
        // reset counters and a new customer.
        Assert.True(cooking == null && first == null);
        Assert.Equal(1, Application.loadedLevel);
        AssertCountersReset();
        Assert.NotNull(Scene.Customer());
    }

    [Fact]
    public void EscapeGoesToTheMap()
    {
        Kit.Fresh();
        Engine.AddLevel(2, Map);
        Scene.Level();
        Engine.Run(1.5f);
        GameManager.Instance.SatisifiedCustomers = 1;
        // Holding Escape for one frame loads the map even with a served customer counted.
        Engine.HoldKey(KeyCode.Escape, true);
        Engine.Step();
        Assert.NotNull(GameObject.Find("LevelMap"));
        AssertCountersReset();
    }

    // The next level unlocks only when the level's target was met and it is not an earlier level played again.
    [Theory]
    [InlineData("H", 3, 1, 1, 2)]
    [InlineData("H", 2, 1, 1, 1)]
    [InlineData("H", 3, 2, 1, 1)]
    [InlineData("H1", 5, 2, 2, 3)]
    [InlineData("H1", 4, 2, 2, 2)]
    [InlineData("H2", 8, 3, 3, 4)]
    [InlineData("H3", 12, 4, 4, 5)]
    [InlineData("H4", 15, 1, 5, 5)]
    [InlineData("H5", 19, 6, 6, 7)]
    [InlineData("H6", 25, 7, 7, 8)]
    [InlineData("H6", 24, 7, 7, 7)]
    [InlineData("H7", 27, 8, 8, 9)]
    public void TheHomeButtonsUnlockTheNextLevelOnlyAtTheTarget(string button, int served, int curLevel, int levelInfo, int unlocked)
    {
        Kit.Fresh();
        Engine.AddLevel(2, Map);
        Scene.Level();
        Engine.Step();
        PlayerPrefs.SetInt("cur_level", curLevel);
        PlayerPrefs.SetInt("level_info", levelInfo);
        // H with 3 served unlocks 2 but 2 served does not. cur_level 2 against level_info 1 also
        // stays at 1. H6 needs 25, since 24 leaves 7.
        GameManager.Instance.SatisifiedCustomers = served;
        GameObject.Find("Cooking").SendMessage(button);
        Engine.Step();
        Assert.Equal(unlocked, PlayerPrefs.GetInt("level_info"));
        Assert.NotNull(GameObject.Find("LevelMap"));
        AssertCountersReset();
    }
}
