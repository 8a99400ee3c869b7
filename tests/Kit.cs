using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// A new run of the game for each test: the engine, PlayerPrefs and GameManager start afresh.
public static class Kit
{
    public static void Fresh(int seed = 1)
    {
        Engine.Reset();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        UnityEngine.Random.InitState(seed);
    }
}
