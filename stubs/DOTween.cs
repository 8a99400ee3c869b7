// Stand-in for DOTween (DG.Tweening): the shortcut tweens on a Transform that the scripts use,
// with SetEase and SetDelay, advanced by the stand-in engine's frame loop.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { InQuad, InSine }

    public sealed class Tweener : Motion
    {
        readonly Func<Transform, Vector3> read;
        readonly Action<Transform, Vector3> write;
        readonly Vector3 end;
        Vector3 start;

        internal Tweener(Transform target, Func<Transform, Vector3> read, Action<Transform, Vector3> write, Vector3 end, float duration)
        {
            this.target = target;
            this.read = read;
            this.write = write;
            this.end = end;
            this.duration = duration;
            Engine.motions.Add(this);
        }

        internal override void Begin() { start = read(target); }
        internal override void Apply(float k) { write(target, Vector3.Lerp(start, end, k)); }

        public Tweener SetEase(Ease ease)
        {
            if (ease == Ease.InQuad) this.ease = k => k * k;
            if (ease == Ease.InSine) this.ease = k => 1 - (float)Math.Cos(k * Math.PI / 2);
            return this;
        }

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform t, Vector3 to, float duration)
        {
            return new Tweener(t, x => x.position, (x, v) => x.position = v, to, duration);
        }

        /// <summary>
        /// Snapping is ignored in this stub, unlike DOTween, which rounds the values to whole
        /// numbers when it is true.
        /// </summary>
        public static Tweener DOMoveX(this Transform t, float to, float duration, bool snapping = false)
        {
            return new Tweener(t, x => x.position, (x, v) => x.position = new Vector3(v.x, x.position.y, x.position.z),
                new Vector3(to, 0, 0), duration);
        }

        public static Tweener DOLocalMove(this Transform t, Vector3 to, float duration)
        {
            return new Tweener(t, x => x.localPosition, (x, v) => x.localPosition = v, to, duration);
        }

        public static Tweener DORotate(this Transform t, Vector3 to, float duration)
        {
            // Euler angles are lerped component by component here, unlike DOTween's default rotate
            // mode, which takes the shortest way round.
            return new Tweener(t, x => x.eulerAngles, (x, v) => x.eulerAngles = v, to, duration);
        }

        public static Tweener DOScale(this Transform t, Vector3 to, float duration)
        {
            return new Tweener(t, x => x.localScale, (x, v) => x.localScale = v, to, duration);
        }
    }
}
