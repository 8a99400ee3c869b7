/*
 * Checks that Item1 spawns fries, which finish after 7 s. Their sprite shows change2 while held
 * and change1 once let go.
 */
using UnityEngine;
using Xunit;

public class FriesTests
{
    [Fact]
    public void FriesAreDoneAfterTheirTimeAndShowTheCarriedSpriteWhileHeld()
    {
        Kit.Fresh();
        Scene.Level();
        Engine.Step();
        Scene.Click(GameObject.Find("Item1"));
        var fries = GameObject.Find("Fries(Clone)");
        Assert.False(GameObject.Find("Item1").GetComponent<tk2dButton>().enabled);
        // At 6.8 s the fries are still Untagged, and by 7 s they are tagged Chipass.
        Engine.Run(6.8f);
        Assert.Equal("Untagged", fries.tag);
        Engine.Run(0.2f);
        Assert.Equal("Chipass", fries.tag);
        var sprite = fries.GetComponent<SpriteRenderer>();
        Assert.Equal("friesscript.change1", sprite.sprite.name);

        Engine.MoveMouse(fries.transform.position);
        Engine.PressMouse();
        Engine.Step();
        Assert.Equal("friesscript.change2", sprite.sprite.name);
        Engine.ReleaseMouse();
        Engine.Step();
        Assert.Equal("friesscript.change1", sprite.sprite.name);
    }
}
