/*
 * Checks how a level opens and brings in its customers. Scene.Level builds a CookingScript level,
 * Engine steps it or runs it for simulated seconds, and the customers are read back as children of
 * ChracObjs. The first test follows one customer walking in to x = -3, where its bubble and
 * collider turn on. It then follows a second customer arriving about ten seconds later when
 * checkDoubleChracter is set. The other tests check that without that flag no second customer
 * comes, and that CookingScript1 brings both customers at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelStartTests
{
    [Fact]
    public void FirstCustomerWalksInAndShowsItsOrderThenASecondComesWhereTheMapAsksForIt()
    {
        Kit.Fresh();
        // These stored values feed the level's start: "CoinAdd" 40 must show as the coin text,
        // "Customer" must be reset to 0, and pettyint and Friesint must come out as 3 and 7.
        PlayerPrefs.SetInt("CoinAdd", 40);
        PlayerPrefs.SetInt("Customer", 2);
        PlayerPrefs.SetInt("Pet", 1);
        var cook = Scene.Level(new Scene.Spec { OrderA = typeof(CollsionOrder4A), BubbleA = c => Scene.Add(c, typeof(BurgerOrder)) });
        // The flag is set before the first Engine.Step, so the level's start already sees it.
        GameManager.Instance.checkDoubleChracter = true;
        Engine.Step();

        Assert.Equal("40", cook.coinsss.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Customer"));
        Assert.Equal(3, GameManager.Instance.pettyint);
        Assert.Equal(7, GameManager.Instance.Friesint);
        // Each shuffle must hold each of the four customer indexes exactly once; sorting removes
        // their random order from the check.
        Assert.Equal(new[] { 0, 1, 2, 3 }, cook.ShopedIndexs.OrderBy(i => i));
        Assert.Equal(new[] { 0, 1, 2, 3 }, cook.ShopedIndexs1.OrderBy(i => i));
        var customers = GameObject.Find("ChracObjs").transform;
        Assert.Equal(1, customers.childCount);
        var first = customers.GetChild(0);
        Assert.Equal("Customer" + cook.ShopedIndexs[0] + "(Clone)", first.name);
        Assert.False(first.GetChild(0).gameObject.activeSelf);
        Assert.False(first.GetComponent<BoxCollider>().enabled);

        // The walk-in takes just over 2 s. At 1.9 s the customer is still right of -3 with its
        // bubble hidden; by 2.1 s it stands at -3 with bubble and collider on.
        Engine.Run(1.9f);
        Assert.True(first.position.x > -3);
        Assert.False(first.GetChild(0).gameObject.activeSelf);
        Engine.Run(0.2f);
        Assert.Equal(-3, first.position.x, 3);
        Assert.True(first.GetChild(0).gameObject.activeSelf);
        Assert.True(first.GetComponent<BoxCollider>().enabled);

        Engine.Run(7.8f);
        Assert.Equal(1, customers.childCount);
        // The first step plus 1.9, 0.2 and 7.8 s is about 9.9 s, and 2.2 s more is about 12.1 s.
        // So the second customer, named from the first entry of ShopedIndexs1, arrives between
        // those times and reaches x = 2.46 about 2.1 s later.
        Engine.Run(2.2f);
        Assert.Equal(2, customers.childCount);
        var second = customers.GetChild(1);
        Assert.Equal("CustomerA" + cook.ShopedIndexs1[0] + "(Clone)", second.name);
        Engine.Run(2.1f);
        Assert.Equal(2.46f, second.position.x, 3);
        Assert.True(second.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void WithoutTheMapsFlagNoSecondCustomerComes()
    {
        Kit.Fresh();
        Scene.Level();
        // 14 s is past the time when, in the first test, the second customer has already arrived.
        Engine.Run(14);
        Assert.Equal(1, GameObject.Find("ChracObjs").transform.childCount);
    }

    [Fact]
    public void CookingScript1SendsTwoCustomersAtOnce()
    {
        Kit.Fresh();
        PlayerPrefs.SetInt("Customer", 2);
        var cook = Scene.Level();
        // The CookingScript is disabled and CookingScript1 is given the same Chrac, so only
        // CookingScript1 drives the start.
        cook.enabled = false;
        var start = cook.gameObject.AddComponent<CookingScript1>();
        start.Chrac = cook.Chrac;
        Engine.Run(2.1f);
        var customers = GameObject.Find("ChracObjs").transform;
        Assert.Equal(2, customers.childCount);
        Assert.Equal(-3, customers.GetChild(0).position.x, 3);
        Assert.Equal(2.46f, customers.GetChild(1).position.x, 3);
        Assert.True(customers.GetChild(1).GetComponent<BoxCollider>().enabled);
        Assert.Equal(new[] { 0, 1, 2, 3 }, start.ShopedIndexs1.OrderBy(i => i));
        Assert.Equal(0, PlayerPrefs.GetInt("Customer"));
    }
}
