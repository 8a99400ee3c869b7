/*
 * Resets shared state between tests. Tests run one at a time because they share the engine,
 * PlayerPrefs and a static GameManager.
 */
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// A new run of the game for each test: the engine, PlayerPrefs and GameManager start afresh.
public static class Kit
{
    /// <summary>
    /// Clears engine state, nulls GameManager's private static instance field by reflection, and
    /// seeds Unity's Random with the given seed.
    /// </summary>
    public static void Fresh(int seed = 1)
    {
        Engine.Reset();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // A fixed seed makes every random pick in a test repeat from run to run.
        UnityEngine.Random.InitState(seed);
    }

    // The toppings that give each burger its tag (burgerscript).
    public static readonly System.Collections.Generic.Dictionary<string, string[]> Toppings = new System.Collections.Generic.Dictionary<string, string[]>
    {
        ["BurgurDone"] = new string[0], ["BurgurDone1"] = new[] { "Salad" }, ["BurgurDone2"] = new[] { "Cheese" },
        ["BurgurDone3"] = new[] { "Salad", "Cheese" }, ["BurgurDone4"] = new[] { "Tomato" },
        ["BurgurDone5"] = new[] { "Salad", "Cheese", "Tomato" }, ["BurgurDone6"] = new[] { "Onion" },
        ["BurgurDone7"] = new[] { "Cheese", "Tomato", "Onion" }, ["BurgurDone8"] = new[] { "Salad", "Onion" },
        ["BurgurDone9"] = new[] { "Salad", "Onion", "Tomato" }, ["BurgurDone10"] = new[] { "Salad", "Onion", "Tomato", "Cheese" },
        ["BurgurDone11"] = new[] { "Salad", "Onion", "Tomato", "Cheese", "Cucumber" },
    };

    /// <summary>
    /// Clicks Item5 for a pizza base and drops each named topping from the table onto it. It then
    /// runs 4 s and returns the base. BinTests expects KetchupBottle and Pep to tag it Pizza1.
    /// </summary>
    public static GameObject Pizza(params string[] items)
    {
        Scene.Click(GameObject.Find("Item5"));
        var pizza = GameObject.Find("PizzaBase(Clone)");
        foreach (var item in items) Scene.DragTo(Scene.OnTable(item), pizza);
        Engine.Run(4);
        return pizza;
    }
}
