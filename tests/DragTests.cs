/*
 * Checks dragging a finished burger. Pressing the mouse on it shows its glow (child 0) and records
 * its place in GameManager.oldPos. The burger then follows the mouse, and releasing away from any
 * target puts it back and hides the glow.
 */
using UnityEngine;
using Xunit;

public class DragTests
{
    [Fact]
    public void AFinishedBurgerShowsItsGlowWhileCarriedAndGoesBackWhenLetGo()
    {
        Kit.Fresh();
        Scene.Level();
        Engine.Step();
        var burger = Scene.Burger();
        var glow = burger.transform.GetChild(0).GetComponent<SpriteRenderer>();
        Assert.False(glow.enabled);

        Engine.MoveMouse(new Vector3(0.2f, -2.1f, 0));
        Engine.PressMouse();
        Engine.Step();
        Assert.True(glow.enabled);
        // The burger was picked up at (0, -2, 0).
        Assert.Equal("(0, -2, 0)", GameManager.Instance.oldPos.ToString());
        Engine.MoveMouse(new Vector3(5.2f, 3.9f, 0));
        Engine.Step();
        // The grab at (0.2, -2.1) was offset (-0.2, 0.1) from the burger, so the mouse at (5.2,
        // 3.9) puts it at (5, 4). Child 1 rides 0.086 above.
        Assert.Equal(5, burger.transform.position.x, 3);
        Assert.Equal(4, burger.transform.position.y, 3);
        Assert.Equal(4.086f, burger.transform.GetChild(1).position.y, 3);
        Engine.ReleaseMouse();
        Engine.Step();
        Assert.False(glow.enabled);
        // Released over no target, the burger returns to oldPos.
        Assert.Equal(0, burger.transform.position.x, 3);
        Assert.Equal(-2, burger.transform.position.y, 3);
    }
}
