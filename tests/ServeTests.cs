/*
 * Checks serving. An item is built, dragged onto a customer, and the test reads back coins, the
 * satisfied count, sounds, faces, buttons and the next customer. One-item orders pay on the right
 * burger. Two-item orders strike off each item and pay only once both are in. Levels 5 and 8 keep
 * both customer slots filled over many serves, and level 9 brings a new ketchup bottle after a
 * pizza is served. TwoItems builds the level spec that several of these tests share.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ServeTests
{
    /// <summary>
    /// True when any of the first eight children of Sounds is playing; the tests treat that as the
    /// cheer.
    /// </summary>
    static bool CheerPlays()
    {
        var sounds = GameObject.Find("Sounds").transform;
        return Enumerable.Range(0, 8).Any(i => sounds.GetChild(i).GetComponent<AudioSource>().isPlaying);
    }

    [Theory]
    [InlineData(typeof(CollsionOrder))]
    [InlineData(typeof(CollsionOrder1))]
    [InlineData(typeof(CollsionOrder2))]
    public void TheRightBurgerPaysAndTheCustomerLeavesHappyAndTheNextComes(Type order)
    {
        Kit.Fresh();
        PlayerPrefs.SetInt("CoinAdd", 50);
        Scene.Level(new Scene.Spec { Order = order });
        var customer = Scene.Customer();
        int k = GameManager.Instance.Chracnumber;
        // The burger is built from the toppings Kit.Toppings lists for the customer's order tag.
        var burger = Scene.Burger(Kit.Toppings[customer.tag]);
        // Item4 is clicked first so the test can see the button enabled again once the customer is
        // served.
        Scene.Click(GameObject.Find("Item4"));
        Assert.False(GameObject.Find("Item4").GetComponent<tk2dButton>().enabled);

        Scene.DragTo(burger, customer);
        Assert.Null(GameObject.Find("Bun(Clone)"));
        Assert.True(GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled);
        Assert.True(CheerPlays());
        // The serve adds 8 to 14 coins to the stored 50, and LevelC records the same gain.
        Assert.InRange(PlayerPrefs.GetInt("CoinAdd"), 58, 64);
        Assert.Equal(PlayerPrefs.GetInt("CoinAdd") - 50, PlayerPrefs.GetInt("LevelC"));
        Assert.Equal(1, GameManager.Instance.SatisifiedCustomers);
        Assert.Equal(1, PlayerPrefs.GetInt("Customer"));
        Assert.Equal(Scene.BarScripts[k].Name + ".ChangeFacee2", GameObject.Find(Scene.Faces[k]).GetComponent<SpriteRenderer>().sprite.name);
        Assert.Null(customer.GetComponent<BoxCollider>());
        // Right after paying, the leaving customer and its replacement are both under ChracObjs.
        Assert.Equal(2, GameObject.Find("ChracObjs").transform.childCount);
        Assert.True(GameObject.Find("Item4").GetComponent<tk2dButton>().enabled);
        // The happy customer is still walking at 1.9 s and gone by 2.1 s; the next customer is
        // named from the new Chracnumber.
        Engine.Run(1.9f);
        Assert.InRange(customer.transform.position.x, -2.9f, 9.9f);
        Engine.Run(0.2f);
        Assert.True(customer == null);
        var next = Scene.Customer();
        Assert.Equal("Customer" + GameManager.Instance.Chracnumber + "(Clone)", next.name);
    }

    [Fact]
    public void AWrongItemChangesNothing()
    {
        Kit.Fresh();
        Scene.Level();
        var customer = Scene.Customer();
        // The burger is made wrong on purpose: a Salad burger for the plain "BurgurDone" order,
        // otherwise one with no toppings.
        var burger = Scene.Burger(customer.tag == "BurgurDone" ? new[] { "Salad" } : new string[0]);
        Scene.DragTo(burger, customer);
        Assert.Equal(0, PlayerPrefs.GetInt("CoinAdd"));
        Assert.Equal(0, GameManager.Instance.SatisifiedCustomers);
        Assert.False(CheerPlays());
        Assert.True(customer.GetComponent<BoxCollider>().enabled);
        Assert.True(customer.transform.GetChild(0).gameObject.activeSelf);
        // Besides nothing being paid, the burger ends at x = 0 instead of staying on the customer.
        Assert.Equal(0, burger.transform.position.x, 3);
    }

    /// <summary>
    /// Builds a spec in which the first and second slots use the given order scripts and share one
    /// bubble setup. The bubble's first item gets a BurgerOrder, and its second item is tagged with
    /// item, for example "Drink" or "Chipass". second may be null for a level with one slot.
    /// </summary>
    public static Scene.Spec TwoItems(Type first, Type second, string item)
    {
        Action<GameObject> bubble = c =>
        {
            Scene.Add(c.transform.GetChild(0).GetChild(0).gameObject, typeof(BurgerOrder));
            c.transform.GetChild(0).GetChild(1).tag = item;
        };
        return new Scene.Spec { Order = first, OrderA = second, Bubble = bubble, BubbleA = bubble };
    }

    [Fact]
    public void EachItemOfATwoItemOrderIsStruckOffAndFriesGiveTheirButtonBack()
    {
        Kit.Fresh();
        Scene.Level(TwoItems(typeof(CollsionOrder6), typeof(CollsionOrder6A), "Chipass"));
        var customer = Scene.Customer();
        var orders = customer.transform.GetChild(0);
        var friesOrder = orders.GetChild(1).GetComponent<SpriteRenderer>();
        // Clicking Item1 disables it until the fries are served.
        Scene.Click(GameObject.Find("Item1"));
        var burger = Scene.Burger(Kit.Toppings[orders.GetChild(0).tag]);
        Scene.DragTo(burger, customer);
        Assert.False(orders.GetChild(0).GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(0, GameManager.Instance.SatisifiedCustomers);
        Assert.False(GameObject.Find("Item1").GetComponent<tk2dButton>().enabled);

        // Fries(Clone) is looked up only after 3 s have run.
        Engine.Run(3);
        Scene.DragTo(GameObject.Find("Fries(Clone)"), customer);
        // Only once the second item is in does the customer count as satisfied, get a cheer, lose
        // its collider, and give Item1 back.
        Assert.False(friesOrder.enabled);
        Assert.Equal(1, GameManager.Instance.SatisifiedCustomers);
        Assert.True(GameObject.Find("Item1").GetComponent<tk2dButton>().enabled);
        Assert.True(CheerPlays());
        Assert.Null(customer.GetComponent<BoxCollider>());
    }

    // The first and the second customer each pay once, when both of their items are in, and leave
    // happy; level 10's second customer while no first customer of its kind is in the shop.
    [Theory]
    [InlineData(typeof(CollsionOrder3), false)]
    [InlineData(typeof(CollsionOrder5A), true)]
    [InlineData(typeof(CollsionOrder10A), true)]
    public void ATwoItemOrderPaysOnlyOnceBothItemsAreIn(Type script, bool second)
    {
        Kit.Fresh();
        // For the second slot, the first slot uses CollsionOrder4 and the second slot uses the
        // tested script; otherwise the tested script is the only order.
        var cook = Scene.Level(second ? TwoItems(typeof(CollsionOrder4), script, "Drink") : TwoItems(script, null, "Drink"));
        GameManager.Instance.checkDoubleChracter = second;
        GameManager.Instance.drinkCehck = GameManager.Instance.drinkCehckA = true;
        var customer = Scene.Customer(second ? 2.46f : -3);
        Assert.NotEqual(cook.ShopedIndexs[0], cook.ShopedIndexs1[0]);
        var orders = customer.transform.GetChild(0);
        var face = customer.transform.GetChild(1).GetComponent<SpriteRenderer>();
        int k = second ? GameManager.Instance.Chracnumber1 : GameManager.Instance.Chracnumber;

        var drink = GameObject.Find("Drink(Clone)");
        // The drink alone is struck off. It is destroyed, nothing is paid, and a new Drink(Clone)
        // waits with the SoftDrinks collider on.
        Scene.DragTo(drink, customer);
        Assert.True(drink == null);
        Assert.Equal(0, GameManager.Instance.SatisifiedCustomers);
        Assert.Equal(0, PlayerPrefs.GetInt("CoinAdd"));
        Assert.NotNull(GameObject.Find("Drink(Clone)"));
        Assert.True(GameObject.Find("SoftDrinks").GetComponent<BoxCollider>().enabled);

        var burger = Scene.Burger(Kit.Toppings[orders.GetChild(0).tag]);
        Scene.DragTo(burger, customer);
        Assert.Equal(1, GameManager.Instance.SatisifiedCustomers);
        // With CoinAdd starting at 0, the single payment is 8 to 14 coins.
        Assert.InRange(PlayerPrefs.GetInt("CoinAdd"), 8, 14);
        // The face shows ChangeFacee2 from the slot's bar script for customer kind k.
        Assert.Equal((second ? Scene.BarScriptsA : Scene.BarScripts)[k].Name + ".ChangeFacee2", face.sprite.name);
        Assert.Null(customer.GetComponent<BoxCollider>());
        Engine.Run(2.1f);
        Assert.True(customer == null);
        Assert.NotNull(Scene.Customer(second ? 2.46f : -3));
    }

    // Levels 5 and 8 reset both customers' four-customer shuffles at each third customer, so the
    // customers of both slots keep coming, level 5 to its win at 12. "1b": the first customer is given its
    // burger last; "2d": the second customer its drink last.
    [Theory]
    [InlineData(typeof(CollsionOrder5), null, "1b 1b 1b 1b 1b 1b 1b 1b 1b 1b 1b 1b")]
    [InlineData(typeof(CollsionOrder5), typeof(CollsionOrder5A), "2b 2b 2b 1b 2b 2b 1b 2b 2b 1b 1b 1b")]
    [InlineData(typeof(CollsionOrder5), typeof(CollsionOrder5A), "1b 1b 1b 2d 1b 2b 1b 1b 2b 1b 2b 2b")]
    [InlineData(typeof(CollsionOrder8), typeof(CollsionOrder8A), "1b 2b 2b 2b 2b 2b 1b 2b")]
    public void CustomersOfBothSlotsKeepComingInLevels5And8(Type order, Type orderA, string serves)
    {
        Kit.Fresh();
        var spec = TwoItems(order, orderA, "Drink");
        // A 300-second level gives room for up to twelve serves.
        spec.Seconds = 300;
        var cook = Scene.Level(spec);
        GameManager.Instance.checkDoubleChracter = orderA != null;
        int served = 0;
        foreach (var serve in serves.Split(' '))
        {
            // The first character of a serve picks the slot by x: 1 is -3, 2 is 2.46. The second
            // character, 'b' or 'd', says which item goes last.
            float x = serve[0] == '1' ? -3 : 2.46f;
            var customer = Scene.Customer(x);
            GameManager.Instance.drinkCehck = GameManager.Instance.drinkCehckA = true;
            // The drink is taken by its lower half, below its machine's collider.
            Action drink = () => Scene.DragTo(GameObject.Find("Drink(Clone)").transform.position + new Vector3(0, -0.3f, 0), customer.transform.position);
            // For "1b" the drink goes first and the burger last; for "2d" the burger goes first
            // and the drink last.
            if (serve[1] == 'b') drink();
            Scene.DragTo(Scene.Burger(Kit.Toppings[customer.transform.GetChild(0).GetChild(0).tag]), customer);
            if (serve[1] == 'd') drink();
            Assert.Equal(++served, GameManager.Instance.SatisifiedCustomers);
            // Until the twelfth serve, a replacement must appear in the same slot.
            if (served < 12) Assert.NotNull(Scene.Customer(x));
        }
        // The End screen must be showing only when exactly 12 customers were served.
        Assert.Equal(served == 12, cook.End.activeSelf);
    }

    [Fact]
    public void InLevel9AServedKetchupPizzaBringsANewKetchupBottle()
    {
        Kit.Fresh();
        Scene.Level(new Scene.Spec
        {
            Order = typeof(CollsionOrder9),
            Bubble = c =>
            {
                // The level 9 bubble asks for a pizza through pizzaorder and tags its second item
                // "Drink".
                Scene.Add(c.transform.GetChild(0).GetChild(0).gameObject, typeof(pizzaorder));
                c.transform.GetChild(0).GetChild(1).tag = "Drink";
            }
        });
        Engine.Step();
        var pizza = Kit.Pizza("KetchupBottle", "Pep");
        Assert.Equal("Pizza1", pizza.tag);
        // Pouring uses up the bottle. Serving the pizza below removes the base, brings a new
        // bottle and enables Item5 again.
        Assert.Null(GameObject.Find("KetchupBottle(Clone)"));

        Scene.DragTo(pizza, GameObject.Find("ChracObjs").transform.GetChild(0).gameObject);
        Assert.Null(GameObject.Find("PizzaBase(Clone)"));
        Assert.NotNull(GameObject.Find("KetchupBottle(Clone)"));
        Assert.True(GameObject.Find("Item5").GetComponent<tk2dButton>().enabled);
    }
}
