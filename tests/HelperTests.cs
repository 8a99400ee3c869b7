/*
 * Drives each elnerex helper on scene objects found by name or passed directly, and samples the
 * results at set times. Motion runs for given durations, so values are checked both midway and at
 * the end. The second test builds objects under the exact names the sound and effect helpers look
 * up.
 */
using System.Linq;
using ralsanix;
using UnityEngine;
using Xunit;

// elnerex: the motion helpers (through iTween) and the switches, sounds and effects.
public class HelperTests
{
    /// <summary>
    /// Makes a bare object at (x, y) carrying the given component types.
    /// </summary>
    static GameObject At(string name, float x = 0, float y = 0, params System.Type[] types) { return Scene.Make(name, x, y, null, types); }

    /// <summary>
    /// Compares to two decimal places, enough for tweened values.
    /// </summary>
    static void Near(float expected, float actual) { Assert.Equal(expected, actual, 2); }

    static void Near(float x, float y, float z, Vector3 actual) { Near(x, actual.x); Near(y, actual.y); Near(z, actual.z); }

    [Fact]
    public void TheMotionHelpersMoveTurnScaleShakeAndPulse()
    {
        Kit.Fresh();
        var a = At("A");
        var b = At("B", 1, 1);
        var c = At("C");
        var d = At("D");
        var e = At("E");
        var f = At("F");
        var g = At("G", -2, -2);
        var h = At("H", 1, 1);
        var path = At("Path").AddComponent<iTweenPath>();
        path.pathName = "Round";
        path.nodes.AddRange(new[] { new Vector3(0, 4, 0), new Vector3(4, 4, 0) });
        elnerex.move("A", 2, 3, 1);
        elnerex.move_x(b, 4, 0.5f);
        elnerex.move_y("H", -1, 0.5f);
        elnerex.rotate(c, 90, 1);
        elnerex.scale("D", 2, 3, 1);
        elnerex.shake_z(e, 40, 1);
        elnerex.rotate_by("F", 1);
        elnerex.move_path(g, "Round", 2);
        // Halfway through one-second tweens: A is at x 1 of 2, C has turned 45 of 90 degrees and D
        // is at scale 1.5 of 2. move_x and move_y have already reached their targets. Path G has
        // only begun to leave x -2.
        Engine.Run(0.5f);
        Near(1, a.transform.position.x);
        Near(4, b.transform.position.x);
        Near(-1, h.transform.position.y);
        Near(1, h.transform.position.x);
        Near(45, c.transform.eulerAngles.z);
        Near(1.5f, d.transform.localScale.x);
        Near(20, e.transform.eulerAngles.z);
        Assert.InRange(f.transform.eulerAngles.z, 345, 355);
        Assert.InRange(g.transform.position.x, -1.9f, 0);
        // At 1.25 s the one-second tweens are done, while G's two-second path is between x 0 and
        // 3.9. At 2 s it ends on the last node (4, 4).
        Engine.Run(0.75f);
        Near(2, 3, 0, a.transform.position);
        Near(90, c.transform.eulerAngles.z);
        Near(3, d.transform.localScale.y);
        Assert.InRange(e.transform.eulerAngles.z, 9, 12);
        Assert.InRange(g.transform.position.x, 0, 3.9f);
        Engine.Run(0.75f);
        Near(4, 4, 0, g.transform.position);

        // pop_up pulses D's scale: 0.8 at 0.5 s and 2 at 1 s. pop_Stop brings it back to (1, 1,
        // 1).
        elnerex.pop_up(d);
        Engine.Run(0.5f);
        Near(0.8f, d.transform.localScale.x);
        Engine.Run(0.5f);
        Near(2, d.transform.localScale.x);
        elnerex.pop_Stop("D");
        Engine.Run(0.5f);
        Near(1, 1, 1, d.transform.localScale);

        // move_to sends A to G's position (4, 4). After both scale calls the expected scale of E
        // is (1, 5, 1).
        elnerex.move_to(a, g, 1);
        elnerex.scale_x("E", 3, 1);
        elnerex.scale_y(e, 5, 1);
        elnerex.shake("C", 10, 20, 1);
        Engine.Run(1);
        Near(4, 4, 0, a.transform.position);
        Near(1, 5, 1, e.transform.localScale);

        var pulled = At("Pulled", 0, -3);
        // A component added to Host only runs the coroutine. It moves Pulled from y -3 to above 1
        // by 0.5 s, holds at 1 at 1 s, and reaches 4 by 3 s.
        At("Host").AddComponent<MonoBehaviour>().StartCoroutine(elnerex.call_out_fun(pulled));
        Engine.Run(0.5f);
        Assert.True(pulled.transform.position.y > 1);
        Engine.Run(0.5f);
        Near(1, pulled.transform.position.y);
        Engine.Run(2);
        Near(4, pulled.transform.position.y);
    }

    [Fact]
    public void TheSwitchesSoundsAndEffectsWorkOnTheNamedObjects()
    {
        // Seed 3 makes Unity's random sequence repeatable for this test.
        Kit.Fresh(3);
        var box = At("Box", 0, 0, typeof(BoxCollider), typeof(SpriteRenderer), typeof(tk2dButton));
        // The off helpers take a name or an object; all three switches must end disabled, then
        // enabled again by the on helpers.
        elnerex.col_off("Box");
        elnerex.but_off(box);
        elnerex.sprite_off("Box");
        Assert.False(box.GetComponent<BoxCollider>().enabled || box.GetComponent<tk2dButton>().enabled || box.GetComponent<SpriteRenderer>().enabled);
        elnerex.col_on(box);
        elnerex.but_on("Box");
        elnerex.sprite_on(box);
        Assert.True(box.GetComponent<BoxCollider>().enabled && box.GetComponent<tk2dButton>().enabled && box.GetComponent<SpriteRenderer>().enabled);
        elnerex.layer("Box", 7);
        Assert.Equal(7, box.GetComponent<SpriteRenderer>().sortingOrder);

        var remarks = new[] { "Amazing", "Amazing you did it", "Fantastic", "Great job", "Nice work", "Very good", "Outstanding", "Splendid", "particle_1", "particles_3" };
        foreach (var name in remarks) At(name, 0, 0, typeof(AudioSource));
        foreach (var name in new[] { "particles_set_1", "particles_set_2", "last_2 (1)", "Hit_03" }) At(name, 0, 0, typeof(ParticleSystem));
        elnerex.amazing(); elnerex.amazing_u(); elnerex.fantastic(); elnerex.good_job();
        elnerex.nice(); elnerex.very_good(); elnerex.outstanding(); elnerex.splendid();
        elnerex.particles_1(); elnerex.particles_3();
        // Each remark helper must play the AudioSource on its own named object. particles_2 starts
        // three particle systems.
        Assert.All(remarks, name => Assert.True(GameObject.Find(name).GetComponent<AudioSource>().isPlaying));
        elnerex.particles_2();
        Assert.All(new[] { "particles_set_1", "particles_set_2", "last_2 (1)" }, name => Assert.True(GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying));

        // There are 18 click names: click-1 to click-11, Click-12 and click_1 to click_6. click()
        // must play exactly one of them.
        var clicks = Enumerable.Range(1, 11).Select(i => "click-" + i).Concat(new[] { "Click-12" }).Concat(Enumerable.Range(1, 6).Select(i => "click_" + i)).ToArray();
        foreach (var name in clicks) At(name, 0, 0, typeof(AudioSource));
        elnerex.click();
        Assert.Single(clicks, name => GameObject.Find(name).GetComponent<AudioSource>().isPlaying);

        // hit moves Hit_03 to the target's position (3, 4, 0) and plays it.
        elnerex.hit(At("Target", 3, 4));
        Near(3, 4, 0, GameObject.Find("Hit_03").transform.position);
        Assert.True(GameObject.Find("Hit_03").GetComponent<ParticleSystem>().isPlaying);
    }
}
