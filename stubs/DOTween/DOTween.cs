// Stand-in for Demigiant DOTween: tweens really run on the stand-in engine's loop time (scaled unless
// SetUpdate(true)), ease along plain curves, loop, sit in sequences, and call back.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

namespace DG.Tweening
{
    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
    public delegate void TweenCallback();

    public abstract class Tween
    {
        public object id;
        public object target;
        internal float duration, delay, elapsed;
        internal int loops = 1, loopsDone;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool playing = true, started, completed, killed, unscaled, inSequence;
        internal TweenCallback onComplete, onStart, onUpdate;


        // the whole tween at time t of one loop (0..duration)
        internal abstract void Goto(float t, bool forward);
        internal virtual void Begin() { }

        internal void Update(float dt)
        {
            if (killed || completed || !playing) return;
            if (delay > 0f)
            {
                delay -= dt;
                if (delay > 0f) return;
                dt = -delay; delay = 0f;
            }
            if (!started) { started = true; Begin(); onStart?.Invoke(); }
            elapsed += dt;
            while (true)
            {
                bool yoyoBack = loopType == LoopType.Yoyo && loopsDone % 2 == 1;
                if (duration <= 0f || elapsed < duration)
                {
                    if (duration > 0f) { Goto(yoyoBack ? duration - elapsed : elapsed, !yoyoBack); onUpdate?.Invoke(); return; }
                }
                Goto(yoyoBack ? 0f : duration, !yoyoBack);
                onUpdate?.Invoke();
                loopsDone++;
                if (loops >= 0 && loopsDone >= loops) { Complete(); return; }
                elapsed = duration > 0f ? elapsed - duration : 0f;
                Restarted();
                if (duration <= 0f) return;
            }
        }
        internal virtual void Restarted() { }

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
                Goto(duration, true);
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
        internal override void Goto(float t, bool forward)
        {
            if (!started) { started = true; Begin(); }
            apply(Eases.Evaluate(ease, duration <= 0f ? 1f : Mathf.Clamp01(t / duration)));
        }
    }

    public sealed class Sequence : Tween
    {
        class Item { public float at; public Tween tween; public TweenCallback callback; }
        readonly List<Item> items = new List<Item>();
        float lastStart, lastTime = -1f;

        internal Sequence() { ease = Ease.Linear; }

        Sequence Add(float at, Tween t)
        {
            DOTween.active.Remove(t);
            t.inSequence = true;
            t.killed = false;
            items.Add(new Item { at = at, tween = t });
            duration = Math.Max(duration, at + t.delay + t.duration * Math.Max(1, t.loops));
            return this;
        }
        public Sequence Append(Tween t) { lastStart = duration; return Add(duration, t); }
        public Sequence Join(Tween t) { return Add(lastStart, t); }
        public Sequence Insert(float atPosition, Tween t) { lastStart = atPosition; return Add(atPosition, t); }
        public Sequence AppendInterval(float interval) { duration += interval; return this; }
        public Sequence AppendCallback(TweenCallback callback) { items.Add(new Item { at = duration, callback = callback }); return this; }

        internal override void Restarted() { lastTime = -1f; foreach (Item i in items) if (i.tween != null) { i.tween.completed = false; } }

        internal override void Goto(float t, bool forward)
        {
            foreach (Item i in items)
            {
                if (i.callback != null)
                {
                    if (forward && i.at <= t && i.at > lastTime) i.callback();
                    continue;
                }
                Tween c = i.tween;
                float local = t - i.at - c.delay;
                if (local < 0f && !c.started) continue;
                if (!c.started) { c.started = true; c.Begin(); c.onStart?.Invoke(); }
                float total = c.duration * Math.Max(1, c.loops);
                local = Mathf.Clamp(local, 0f, total);
                float inLoop = c.duration <= 0f ? 0f : local % c.duration;
                if (local >= total) inLoop = c.duration;
                c.Goto(inLoop, forward);
                c.onUpdate?.Invoke();
                if (local >= total && !c.completed) { c.completed = true; c.onComplete?.Invoke(); }
            }
            lastTime = t;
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
                try { t.Update(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime); }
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
        public static int KillAll(bool complete = false)
        {
            var found = active.ToList();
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
                case Ease.Linear: case Ease.Flash: case Ease.InFlash: case Ease.OutFlash: case Ease.InOutFlash: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * Pi / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Pi / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Pi * t) - 1f) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.Unset: case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - Mathf.Pow(-2f * t + 2f, 2f) / 2f;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - Mathf.Pow(1f - t, 3f);
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 3f) / 2f;
                case Ease.InQuart: case Ease.InQuint: return Mathf.Pow(t, ease == Ease.InQuart ? 4f : 5f);
                case Ease.OutQuart: case Ease.OutQuint: return 1f - Mathf.Pow(1f - t, ease == Ease.OutQuart ? 4f : 5f);
                case Ease.InExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo:
                    if (t <= 0f || t >= 1f) return t;
                    return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
                case Ease.InCirc: return 1f - Mathf.Sqrt(1f - t * t);
                case Ease.OutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.InOutCirc:
                    return t < 0.5f ? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f : (Mathf.Sqrt(1f - Mathf.Pow(-2f * t + 2f, 2f)) + 1f) / 2f;
                case Ease.InBack: return 2.70158f * t * t * t - 1.70158f * t * t;
                case Ease.OutBack: return 1f + 2.70158f * Mathf.Pow(t - 1f, 3f) + 1.70158f * Mathf.Pow(t - 1f, 2f);
                case Ease.OutBounce: return Bounce(t);
                case Ease.InBounce: return 1f - Bounce(1f - t);
                default: return t < 0.5f ? 2f * t * t : 1f - Mathf.Pow(-2f * t + 2f, 2f) / 2f;
            }
        }
        static float Bounce(float t)
        {
            if (t < 1f / 2.75f) return 7.5625f * t * t;
            if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { t.playing = true; return t; }
        public static T Pause<T>(this T t) where T : Tween { t.playing = false; return t; }
        public static void Kill(this Tween t, bool complete = false) { t.Kill(complete); }
    }
}
