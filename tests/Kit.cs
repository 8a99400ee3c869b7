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

    // Makes a burger as a player does: bun, patty, waits for it to cook, toppings on top.
    public static GameObject Burger(params string[] toppings)
    {
        Scene.Click(GameObject.Find("Item4"));
        Scene.Click(GameObject.Find("Ingre12"));
        var bun = GameObject.Find("Bun(Clone)");
        var patty = GameObject.Find("Patty(Clone)");
        while (patty.tag != "Petty1") Engine.Step();
        Scene.DragTo(patty, bun);
        foreach (var t in toppings) Scene.DragTo(OnTable(t), bun);
        return bun;
    }

    // The one on the table, not one already used.
    public static GameObject OnTable(string name)
    {
        var go = GameObject.Find(name + "(Clone)");
        while (go != null && go.transform.parent != null)
        {
            go.name = "Used";
            go = GameObject.Find(name + "(Clone)");
        }
        return go;
    }

    public static GameObject Pizza(params string[] items)
    {
        Scene.Click(GameObject.Find("Item5"));
        var pizza = GameObject.Find("PizzaBase(Clone)");
        foreach (var item in items) Scene.DragTo(OnTable(item), pizza);
        Engine.Run(4);
        return pizza;
    }

    // Waits for the customer of a slot (x = -3 first, 2.46 second) to show its order.
    public static GameObject Customer(float x = -3)
    {
        for (int frame = 0; frame < 2000; frame++, Engine.Step())
        {
            var customers = GameObject.Find("ChracObjs").transform;
            for (int i = 0; i < customers.childCount; i++)
            {
                var c = customers.GetChild(i);
                if (c.GetComponent<BoxCollider>() != null && c.GetComponent<BoxCollider>().enabled && System.Math.Abs(c.position.x - x) < 0.01f)
                    return c.gameObject;
            }
        }
        return null;
    }

    public static int Stars()
    {
        int stars = 0;
        for (int i = 1; i <= 3; i++) if (GameObject.Find("Filled" + i).GetComponent<UnityEngine.SpriteRenderer>().enabled) stars++;
        return stars;
    }
}
