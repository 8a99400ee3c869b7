// Stand-in for iTween (iTween, iTweenPath): MoveTo, ScaleTo, RotateTo and RotateBy with the keys
// that the scripts pass, a path by name, linear and spring easing, loop and ping-pong, advanced by
// the stand-in engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : Motion
{
    public enum EaseType { linear, spring }
    public enum LoopType { none, loop, pingPong }

    readonly Func<Transform, Vector3> read;
    readonly Action<Transform, Vector3> write;
    readonly Hashtable args;
    readonly bool by;
    readonly string kind;
    Vector3[] points;
    float[] lengths; // along the points, from the start

    // A new tween of a kind stops the one of the same kind that the object has, as iTween does.
    iTween(GameObject target, Hashtable args, Func<Transform, Vector3> read, Action<Transform, Vector3> write, bool by,
        [System.Runtime.CompilerServices.CallerMemberName] string kind = "")
    {
        Engine.motions.RemoveAll(m => m is iTween t && t.target == target.transform && t.kind == kind);
        this.kind = kind;
        this.target = target.transform;
        this.args = args;
        this.read = read;
        this.write = write;
        this.by = by;
        // Only time, speed, easetype, looptype, path, position and x, y, z are read in this stub;
        // other keys such as delay, which iTween honours, are ignored.
        duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        if (args["easetype"] is EaseType e && e == EaseType.spring) ease = Spring;
        if (args["looptype"] is LoopType l) loop = (int)l;
        Engine.motions.Add(this);
    }

    // Overshoots its end and settles on it.
    static float Spring(float k)
    {
        return k >= 1 ? 1 : 1 - (float)(Math.Cos(k * Math.PI * 2.5) * Math.Pow(1 - k, 2));
    }

    public static Hashtable Hash(params object[] pairs)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        new iTween(target, args, t => t.position, (t, v) => t.position = v, false);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        new iTween(target, args, t => t.localScale, (t, v) => t.localScale = v, false);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        new iTween(target, args, t => t.eulerAngles, (t, v) => t.eulerAngles = v, false);
    }

    // Amounts are whole turns, as iTween counts them.
    public static void RotateBy(GameObject target, Hashtable args)
    {
        new iTween(target, args, t => t.eulerAngles, (t, v) => t.eulerAngles = v, true);
    }

    static float Axis(Hashtable args, string key, float current)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current;
    }

    internal override void Begin()
    {
        var start = read(target);
        if (args["path"] is Vector3[] path) { points = new[] { start }.Concat(path).ToArray(); }
        else if (args["position"] is Vector3 p) points = new[] { start, p };
        else if (by) points = new[] { start, start + new Vector3(Axis(args, "x", 0), Axis(args, "y", 0), Axis(args, "z", 0)) * 360 };
        else points = new[] { start, new Vector3(Axis(args, "x", start.x), Axis(args, "y", start.y), Axis(args, "z", start.z)) };
        lengths = new float[points.Length];
        for (int i = 1; i < points.Length; i++) lengths[i] = lengths[i - 1] + Vector3.Distance(points[i - 1], points[i]);
        if (args.ContainsKey("speed")) duration = lengths[points.Length - 1] / Convert.ToSingle(args["speed"]);
    }

    // Along the points, by length.
    internal override void Apply(float k)
    {
        // The target moves along straight segments between the points, unlike iTween, which
        // follows a smooth curve through a path.
        float at = k * lengths[points.Length - 1];
        for (int i = 1; i < points.Length; i++)
            if (at <= lengths[i] || i == points.Length - 1)
            {
                float part = lengths[i] - lengths[i - 1];
                write(target, Vector3.Lerp(points[i - 1], points[i], part <= 0 ? 1 : (at - lengths[i - 1]) / part));
                return;
            }
    }
}

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName)
    {
        var path = Engine.Live().SelectMany(g => g.components.OfType<iTweenPath>()).FirstOrDefault(p => p.pathName == requestedName);
        return path == null ? null : path.nodes.ToArray();
    }
}
