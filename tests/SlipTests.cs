using UnityEngine;
using Xunit;

// Faults of the first commit, mended: each test fails on the first commit's line.
public class SlipTests
{
    [Fact]
    public void InLevel9AServedKetchupPizzaBringsANewKetchupBottle()
    {
        Kit.Fresh();
        Scene.Level(new Scene.Spec
        {
            Order = typeof(CollsionOrder9),
            Bubble = c =>
            {
                Scene.Add(c.transform.GetChild(0).GetChild(0).gameObject, typeof(pizzaorder));
                c.transform.GetChild(0).GetChild(1).tag = "Drink";
            }
        });
        Engine.Step();
        Scene.Click(GameObject.Find("Item5"));
        var pizza = GameObject.Find("PizzaBase(Clone)");
        Scene.DragTo(GameObject.Find("KetchupBottle(Clone)"), pizza);
        Scene.DragTo(GameObject.Find("Pep(Clone)"), pizza);
        Engine.Run(4);
        Assert.Equal("Pizza1", pizza.tag);
        Assert.Null(GameObject.Find("KetchupBottle(Clone)"));

        Scene.DragTo(pizza, GameObject.Find("ChracObjs").transform.GetChild(0).gameObject);
        Assert.Null(GameObject.Find("PizzaBase(Clone)"));
        Assert.NotNull(GameObject.Find("KetchupBottle(Clone)"));
        Assert.True(GameObject.Find("Item5").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void InLevel2ACustomerOutOfPatienceAfterThreeServedBringsTheNextOne()
    {
        Kit.Fresh();
        Scene.Level(new Scene.Spec { Order = typeof(CollsionOrder1) });
        Engine.Step();
        GameManager.Instance.SatisifiedCustomers = 3;
        var customers = GameObject.Find("ChracObjs").transform;
        var first = customers.GetChild(0);
        Engine.Run(Scene.Patience + 2.1f);
        Assert.True(first == null);
        Assert.Equal(1, customers.childCount);
        Assert.Equal(-3, customers.GetChild(0).position.x, 3);
    }
}
