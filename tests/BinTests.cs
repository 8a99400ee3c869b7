/*
 * Checks the bin. An item dragged onto it costs 100 coins. The bin sprite swaps while the item
 * shrinks and falls in, and then the item is destroyed. The second test checks that the bin gives
 * back whatever the item used, either by spawning a new bottle or by switching an object's
 * collider back on.
 */
using UnityEngine;
using Xunit;

public class BinTests
{
    [Fact]
    public void WhatIsDroppedInTheBinCostsCoinsAndIsPulledIn()
    {
        Kit.Fresh();
        PlayerPrefs.SetInt("CoinAdd", 150);
        var cook = Scene.Level();
        Engine.Step();
        Scene.Click(GameObject.Find("Item4"));
        Scene.Click(GameObject.Find("Ingre12"));
        var patty = GameObject.Find("Patty(Clone)");
        var bin = GameObject.Find("Bin");
        Scene.DragTo(patty, bin);
        // CoinAdd started at 150 and ends at 50, so the drop cost 100.
        Assert.Equal(50, PlayerPrefs.GetInt("CoinAdd"));
        Assert.Equal("50", cook.coinsss.text);
        Assert.Equal("bincol.binchange0", bin.GetComponent<SpriteRenderer>().sprite.name);
        // The patty's collider goes off at the moment of the drop.
        Assert.False(patty.GetComponent<BoxCollider>().enabled);
        Engine.Run(0.5f);
        // Half a second in, the patty sits at x -4.27 with sorting order 5 and falls under
        // physics. Its scale is somewhere between full size and gone, and Item4 is still disabled.
        Assert.Equal(-4.27f, patty.transform.position.x, 2);
        Assert.Equal(5, patty.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.False(patty.GetComponent<Rigidbody>().isKinematic);
        Assert.InRange(patty.transform.localScale.x, 0.05f, 0.95f);
        Assert.False(GameObject.Find("Item4").GetComponent<tk2dButton>().enabled);
        // One second later the patty is destroyed, the bin sprite is back to binchange1, and all
        // three buttons are enabled again.
        Engine.Run(1);
        Assert.True(patty == null);
        Assert.Equal("bincol.binchange1", bin.GetComponent<SpriteRenderer>().sprite.name);
        foreach (var button in new[] { "Item4", "Ingre12", "Item1" })
            Assert.True(GameObject.Find(button).GetComponent<tk2dButton>().enabled);
    }

    [Theory]
    [InlineData("IceCream", "Icecream")]
    [InlineData("Drink", "SoftDrinks")]
    [InlineData("Pizza1", "KetchupBottle(Clone)")]
    [InlineData("Pizza2", "YellowBottle(Clone)")]
    [InlineData("Pizza3", "KetchupBottle(Clone)")]
    [InlineData("Piz", "KetchupBottle(Clone)")]
    public void TheBinGivesBackWhatTheItemUsedAndPullsItIn(string kind, string given)
    {
        Kit.Fresh();
        Scene.Level();
        Engine.Step();
        GameObject item;
        if (kind == "Pizza1") item = Kit.Pizza("KetchupBottle", "Pep");
        else if (kind == "Pizza2") item = Kit.Pizza("YellowBottle", "Pep");
        else if (kind == "Pizza3") item = Kit.Pizza("KetchupBottle", "Pep", "Olive");
        else if (kind == "Piz") item = Kit.Pizza("KetchupBottle");
        else item = GameObject.Find(kind + "(Clone)");
        Assert.Equal(kind, item.tag);
        // A bottle must be missing before the drop, so finding it afterwards shows that the bin
        // spawned it.
        if (given.EndsWith("(Clone)")) Assert.Null(GameObject.Find(given));

        Scene.DragTo(item, GameObject.Find("Bin"));
        // Fresh PlayerPrefs leave CoinAdd at 0, so the 100-coin charge gives -100.
        Assert.Equal(-100, PlayerPrefs.GetInt("CoinAdd"));
        if (kind.StartsWith("Piz")) Assert.True(GameObject.Find("Item5").GetComponent<tk2dButton>().enabled);
        if (given.EndsWith("(Clone)")) Assert.NotNull(GameObject.Find(given));
        else Assert.True(GameObject.Find(given).GetComponent<BoxCollider>().enabled);
        Engine.Run(1.6f);
        Assert.True(item == null);
    }
}
