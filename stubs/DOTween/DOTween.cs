// Stand-in for Demigiant DOTween: tweens really run on the stand-in engine's loop time (scaled), ease
// along plain curves, sit in sequences, and call back.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

namespace DG.Tweening
{
    public enum Ease { Linear, OutSine, OutQuad, InExpo, OutExpo, InOutExpo, OutCirc, InOutCirc, OutBack, Flash }
    public enum RotateMode { Fast, FastBeyond360 }
    public delegate void TweenCallback();

    public abstract class Tween
    {
        public object id;
        public object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool playing = true, started, completed, killed, inSequence;
        internal TweenCallback onComplete;


        // the whole tween at time t (0..duration)
        internal abstract void Goto(float t);
        internal virtual void Begin() { }

        internal void Update(float dt)
        {
            if (killed || completed || !playing) return;
            if (!started) { started = true; Begin(); }
            elapsed += dt;
            if (duration > 0f && elapsed < duration) { Goto(elapsed); return; }
            Goto(duration);
            Complete();
        }

        internal void Complete()
        {
            if (completed || killed) return;
            completed = true;
            onComplete?.Invoke();
            if (!inSequence) Kill(false);
        }

        internal void Kill(bool complete)
        {
            if (killed) return;
            if (complete && !completed)
            {
                if (!started) { started = true; Begin(); }
                Goto(duration);
                completed = true;
                onComplete?.Invoke();
            }
            killed = true;
            DOTween.active.Remove(this);
        }
    }

    public sealed class Tweener : Tween
    {
        readonly Action begin;
        readonly Action<float> apply;
        internal Tweener(Action begin, Action<float> apply) { this.begin = begin; this.apply = apply; }
        internal override void Begin() { begin?.Invoke(); }
        internal override void Goto(float t)
        {
            if (!started) { started = true; Begin(); }
            apply(Eases.Evaluate(ease, duration <= 0f ? 1f : Mathf.Clamp01(t / duration)));
        }
    }

    public sealed class Sequence : Tween
    {
        class Item { public float at; public Tween tween; }
        readonly List<Item> items = new List<Item>();

        public Sequence Append(Tween t)
        {
            DOTween.active.Remove(t);
            t.inSequence = true;
            t.killed = false;
            items.Add(new Item { at = duration, tween = t });
            duration += t.duration;
            return this;
        }

        internal override void Goto(float t)
        {
            foreach (Item i in items)
            {
                Tween c = i.tween;
                float local = t - i.at;
                if (local < 0f && !c.started) continue;
                if (!c.started) { c.started = true; c.Begin(); }
                local = Mathf.Clamp(local, 0f, c.duration);
                c.Goto(local);
                if (local >= c.duration && !c.completed) { c.completed = true; c.onComplete?.Invoke(); }
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();
        static bool hooked;

        static void Hook()
        {
            if (hooked) return;
            hooked = true;
            Engine.AfterUpdate += Update;
        }

        static void Update()
        {
            foreach (Tween t in active.ToList())
            {
                // a tween whose target is null or destroyed is killed; an exception in it is a script error
                if (t is Tweener && t.target == null || t.target is UnityEngine.Object o && o == null) { t.Kill(false); continue; }
                try { t.Update(Time.deltaTime); }
                catch (Exception e) { Engine.ScriptError(e, null); t.Kill(false); }
            }
        }

        internal static T Add<T>(T t, object target) where T : Tween
        {
            Hook();
            t.target = target;
            active.Add(t);
            return t;
        }

        internal static Tweener To(object target, float duration, Action begin, Action<float> apply)
        {
            var t = Add(new Tweener(begin, apply), target);
            t.duration = duration;
            // a zero duration applies at once (its callbacks come on the next update)
            if (duration <= 0f) { t.started = true; begin?.Invoke(); apply(1f); t.started = false; }
            return t;
        }

        public static Sequence Sequence() { return Add(new Sequence(), null); }

        static bool Matches(Tween t, object targetOrId)
        {
            return Equals(t.id, targetOrId) || ReferenceEquals(t.target, targetOrId) || (t.target != null && t.target.Equals(targetOrId));
        }
        public static int Kill(object targetOrId, bool complete = false)
        {
            var found = active.Where(t => Matches(t, targetOrId)).ToList();
            foreach (Tween t in found) t.Kill(complete);
            return found.Count;
        }
        public static int Pause(object targetOrId)
        {
            var found = active.Where(t => Matches(t, targetOrId)).ToList();
            foreach (Tween t in found) t.playing = false;
            return found.Count;
        }
    }

    internal static class Eases
    {
        internal static float Evaluate(Ease ease, float t)
        {
            const float Pi = (float)Math.PI;
            switch (ease)
            {
                case Ease.OutSine: return Mathf.Sin(t * Pi / 2f);
                case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
                case Ease.InExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo:
                    if (t <= 0f || t >= 1f) return t;
                    return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
                case Ease.OutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.InOutCirc:
                    return t < 0.5f ? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f : (Mathf.Sqrt(1f - Mathf.Pow(-2f * t + 2f, 2f)) + 1f) / 2f;
                case Ease.OutBack: return 1f + 2.70158f * Mathf.Pow(t - 1f, 3f) + 1.70158f * Mathf.Pow(t - 1f, 2f);
                default: return t;   // Linear, Flash
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { t.playing = true; return t; }
    }
}
