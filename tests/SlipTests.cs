using UnityEngine;
using Xunit;

// Faults of the first commit, mended: each test fails on the first commit's line.
public class SlipTests
{
    [Fact]
    public void InLevel9AServedKetchupPizzaBringsANewKetchupBottle()
    {
        Kit.Fresh();
        Kit.Level(new Kit.Spec
        {
            Order = typeof(CollsionOrder9),
            Bubble = c =>
            {
                Kit.Add(c.transform.GetChild(0).GetChild(0).gameObject, typeof(pizzaorder));
                c.transform.GetChild(0).GetChild(1).tag = "Drink";
            }
        });
        Engine.Step();
        Kit.Click(Kit.Find("Item5"));
        var pizza = Kit.Find("PizzaBase(Clone)");
        Kit.DragTo(Kit.Find("KetchupBottle(Clone)"), pizza);
        Kit.DragTo(Kit.Find("Pep(Clone)"), pizza);
        Engine.Run(4);
        Assert.Equal("Pizza1", pizza.tag);
        Assert.Null(Kit.Find("KetchupBottle(Clone)"));

        Kit.DragTo(pizza, Kit.Find("ChracObjs").transform.GetChild(0).gameObject);
        Assert.Null(Kit.Find("PizzaBase(Clone)"));
        Assert.NotNull(Kit.Find("KetchupBottle(Clone)"));
        Assert.True(Kit.Find("Item5").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void InLevel2ACustomerOutOfPatienceAfterThreeServedBringsTheNextOne()
    {
        Kit.Fresh();
        Kit.Level(new Kit.Spec { Order = typeof(CollsionOrder1) });
        Engine.Run(2.1f);
        GameManager.Instance.SatisifiedCustomers = 3;
        var customers = Kit.Find("ChracObjs").transform;
        customers.GetChild(0).gameObject.SendMessage("DoneBar");
        Engine.Run(2.1f);
        Assert.Equal(1, customers.childCount);
        Assert.Equal(-3, customers.GetChild(0).position.x, 3);
    }
}
