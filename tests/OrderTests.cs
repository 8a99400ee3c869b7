/*
 * Checks the order scripts that choose what a customer asks for. Each script is added to a new
 * object with a SpriteRenderer and stepped once so its start code runs. The chosen sprite and tag
 * are then read back. Repeating this many times lets the random choice cover every kind the script
 * can pick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class OrderTests
{
    // An order started as a customer's prefab starts it.
    static GameObject Started(Type script)
    {
        var order = Scene.Make("Order", 0, 0, null, typeof(SpriteRenderer));
        Scene.Add(order, script);
        Engine.Step();
        return order;
    }

    // Each order script, started again and again: the tag always matches the sprite it shows.
    [Theory]
    [InlineData(typeof(BurgerOrder), 3)]
    [InlineData(typeof(BurgerOrder1), 4)]
    [InlineData(typeof(BurgerOrder2), 5)]
    [InlineData(typeof(BurgerOrder3), 6)]
    [InlineData(typeof(BurgerOrder4), 7)]
    [InlineData(typeof(BurgerOrder5), 8)]
    [InlineData(typeof(BurgerOrder6), 9)]
    [InlineData(typeof(BurgerOrder7), 10)]
    [InlineData(typeof(BurgerOrder8), 11)]
    [InlineData(typeof(BurgerOrder9), 12)]
    [InlineData(typeof(BurgerOrder10), 13)]
    public void ABurgerOrderShowsABurgerAndTakesItsTag(Type script, int kinds)
    {
        Kit.Fresh();
        var seen = new HashSet<string>();
        for (int i = 0; i < 200; i++)
        {
            var order = Started(script);
            // The number after "<script name>.Burgersss" in the sprite name is the burger index.
            // For example, BurgerOrder3 showing "BurgerOrder3.Burgersss2" gives a = 2, so the tag
            // must be "BurgurDone2"; index 0 maps to the bare "BurgurDone".
            int a = int.Parse(order.GetComponent<SpriteRenderer>().sprite.name.Substring(script.Name.Length + ".Burgersss".Length));
            Assert.Equal(a == 0 ? "BurgurDone" : "BurgurDone" + a, order.tag);
            seen.Add(order.tag);
            UnityEngine.Object.Destroy(order);
        }
        // After 200 draws every kind must have appeared, so the count of distinct tags equals the
        // number of burgers the script chooses from.
        Assert.Equal(kinds, seen.Count);
    }

    [Theory]
    [InlineData(typeof(pizzaorder), "pizzaas0=Pizza1")]
    [InlineData(typeof(pizzaorder1), "pizzaas0=Pizza2")]
    [InlineData(typeof(pizzaorder2), "pizzaas0=Pizza1 pizzaas1=Pizza3")]
    public void APizzaOrderShowsAPizzaAndTakesItsTag(Type script, string expected)
    {
        Kit.Fresh();
        var seen = new SortedSet<string>();
        for (int i = 0; i < 50; i++)
        {
            var order = Started(script);
            // Each entry joins the sprite name, stripped of the script-name prefix and its
            // separator, to the tag. For example, "pizzaas0=Pizza1" means sprite pizzaas0 came
            // with tag Pizza1. The sorted set makes the joined string independent of draw order.
            seen.Add(order.GetComponent<SpriteRenderer>().sprite.name.Substring(script.Name.Length + 1) + "=" + order.tag);
            UnityEngine.Object.Destroy(order);
        }
        Assert.Equal(expected, string.Join(" ", seen));
        // Only pizzaorder is expected to leave PizzaCheck set.
        Assert.Equal(script == typeof(pizzaorder), GameManager.Instance.PizzaCheck);
    }
}
