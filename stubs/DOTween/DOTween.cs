// Stand-in for DOTween: DOMoveX moves a transform's x over the duration, then calls OnComplete.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        static readonly List<Tweener> running = new List<Tweener>();
        Transform target;
        float from, to, duration, elapsed;
        TweenCallback onComplete;

        static Tweener() { Engine.Tick += Advance; }

        internal Tweener(Transform target, float to, float duration)
        {
            this.target = target;
            from = target.position.x;
            this.to = to;
            this.duration = duration;
            running.Add(this);
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        static void Advance()
        {
            foreach (Tweener t in running.ToArray())
            {
                if (!t.target) { running.Remove(t); continue; }
                t.elapsed += Time.deltaTime;
                float k = t.duration <= 0f ? 1f : Mathf.Clamp01(t.elapsed / t.duration);
                Vector3 p = t.target.position;
                t.target.position = new Vector3(t.from + (t.to - t.from) * k, p.y, p.z);
                if (k < 1f) continue;
                running.Remove(t);
                t.onComplete?.Invoke();
            }
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// This stub ignores snapping and moves linearly, whereas DOTween rounds to whole numbers
        /// when snapping is true and eases the move by default.
        /// </summary>
        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, endValue, duration);
        }
    }
}
