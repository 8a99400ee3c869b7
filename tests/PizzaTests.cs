/*
 * Checks pizza making. Clicking Item5 puts a PizzaBase on the table. A sauce bottle dragged onto
 * it tips over, pours, grows the sauce layer and then disappears. Toppings dropped on the base are
 * parented to it and shown through its child objects. The base's tag names the pizza its sauce and
 * toppings make, and the theory checks this across combinations.
 */
using UnityEngine;
using Xunit;

public class PizzaTests
{
    [Fact]
    public void ASauceBottlePoursOnTheBaseAndPepperoniGoesOnTop()
    {
        Kit.Fresh();
        var cook = Scene.Level();
        Engine.Step();
        Scene.Click(GameObject.Find("Item5"));
        var pizza = GameObject.Find("PizzaBase(Clone)");
        Assert.True(pizza.GetComponent<BoxCollider>().enabled);
        // Item5 is disabled once the base is out.
        Assert.False(GameObject.Find("Item5").GetComponent<tk2dButton>().enabled);
        var sauce = pizza.transform.GetChild(0);

        var bottle = GameObject.Find("KetchupBottle(Clone)");
        Scene.DragTo(bottle, pizza);
        // Once dropped, the bottle has lost its collider and its Drag component.
        Assert.False(bottle.GetComponent<BoxCollider>().enabled);
        Assert.Null(bottle.GetComponent<Drag>());
        Engine.Run(0.5f);
        // After 0.5 s the bottle stands upside down at x = -0.81, its particle child is playing,
        // and the sauce child shows the ketchup layer.
        Assert.Equal(180, bottle.transform.eulerAngles.z, 1);
        Assert.Equal(-0.81f, bottle.transform.position.x, 2);
        Assert.True(bottle.transform.GetChild(0).GetComponent<ParticleSystem>().isPlaying);
        Assert.True(bottle.GetComponent<Animator>().enabled);
        Assert.Equal("pizaaScript.Keyychuplayers0", sauce.GetComponent<SpriteRenderer>().sprite.name);
        Engine.Run(1.5f);
        // The sauce scales up over time: it is part-grown at 2 s and full size by 3.6 s, when the
        // bottle is gone.
        Assert.InRange(sauce.localScale.x, 0.05f, 0.95f);
        Engine.Run(1.6f);
        Assert.Equal(1, sauce.localScale.x, 2);
        Assert.Null(GameObject.Find("KetchupBottle(Clone)"));

        var pep = GameObject.Find("Pep(Clone)");
        Scene.DragTo(pep, pizza);
        Assert.Same(pizza.transform, pep.transform.parent);
        // The dropped pepperoni hides its own sprite; the base shows it through child 3, and a new
        // Pep is back on the table.
        Assert.False(pep.GetComponent<SpriteRenderer>().enabled);
        Assert.True(pizza.transform.GetChild(3).gameObject.activeSelf);
        Assert.NotNull(Scene.OnTable("Pep"));
        Assert.Equal("Pizza1", pizza.tag);
    }

    /// <summary>
    /// Each row gives the expected tag, then the items in the order they are added. Sauce alone or
    /// toppings alone stay "Piz". Ketchup with pepperoni makes "Pizza1" in either order, yellow
    /// sauce with pepperoni makes "Pizza2", and ketchup, olive and pepperoni make "Pizza3". White
    /// sauce with pepperoni stays "Piz".
    /// </summary>
    [Theory]
    [InlineData("Piz", "KetchupBottle")]
    [InlineData("Piz", "Pep", "Olive")]
    [InlineData("Pizza1", "Pep", "KetchupBottle")]
    [InlineData("Pizza2", "YellowBottle", "Pep")]
    [InlineData("Pizza3", "KetchupBottle", "Olive", "Pep")]
    [InlineData("Piz", "WhiteBottle", "Pep")]
    public void ThePizzasTagFollowsItsSauceAndToppings(string tag, params string[] items)
    {
        Kit.Fresh();
        Scene.Level();
        Engine.Step();
        var pizza = Kit.Pizza(items);
        Assert.Equal(tag, pizza.tag);
        // Child 1 of the base is active exactly when an olive was among the items.
        Assert.Equal(System.Array.IndexOf(items, "Olive") >= 0, pizza.transform.GetChild(1).gameObject.activeSelf);
    }
}
