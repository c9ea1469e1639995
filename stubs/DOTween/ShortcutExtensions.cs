// Stand-in for DOTween's shortcuts on engine objects (transforms, cameras, renderers, UI graphics, sliders).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static Tweener Vector(Component target, float duration, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> to)
        {
            Vector3 from = Vector3.zero, end = Vector3.zero;
            return DOTween.To(target, duration, () => { from = get(); end = to(from); }, t => set(Vector3.LerpUnclamped(from, end, t)));
        }
        static Tweener Float(object target, float duration, Func<float> get, Action<float> set, float endValue)
        {
            float from = 0f;
            return DOTween.To(target, duration, () => from = get(), t => set(from + (endValue - from) * t));
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        { return Vector(target, duration, () => target.position, v => target.position = v, f => endValue); }
        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        { return Vector(target, duration, () => target.position, v => target.position = v, f => new Vector3(endValue, f.y, f.z)); }
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        { return Vector(target, duration, () => target.localScale, v => target.localScale = v, f => endValue); }
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        { return DOScale(target, new Vector3(endValue, endValue, endValue), duration); }
        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        { return Vector(target, duration, () => target.localScale, v => target.localScale = v, f => new Vector3(f.x, endValue, f.z)); }
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Vector(target, duration, () => target.eulerAngles, v => target.eulerAngles = v, from =>
            {
                if (mode != RotateMode.Fast) return endValue;
                return new Vector3(from.x + Mathf.DeltaAngle(from.x, endValue.x), from.y + Mathf.DeltaAngle(from.y, endValue.y), from.z + Mathf.DeltaAngle(from.z, endValue.z));
            });
        }
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            Vector3 origin = Vector3.zero;
            return DOTween.To(target, duration, () => origin = target.localPosition, t =>
            {
                if (t >= 1f) { target.localPosition = origin; return; }
                float power = strength * (fadeOut ? 1f - t : 1f);
                Vector2 r = UnityEngine.Random.insideUnitCircle * power;
                target.localPosition = origin + new Vector3(r.x, r.y, 0f);
            }).SetEase(Ease.Linear);
        }
        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Vector3 from = Vector3.zero;
            Tweener t = DOTween.To(target, duration, () => from = target.position, k =>
            {
                Vector3 p = Vector3.LerpUnclamped(from, endValue, k);
                float hop = Mathf.Abs(Mathf.Sin(k * Mathf.PI * Math.Max(1, numJumps)));
                target.position = p + new Vector3(0f, hop * jumpPower, 0f);
            }).SetEase(Ease.Linear);
            Sequence s = DOTween.Sequence().Append(t);
            s.target = target;
            return s;
        }
        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
        public static int DOPause(this Component target) { return DOTween.Pause(target); }

        public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
        { return Float(target, duration, () => target.orthographicSize, v => target.orthographicSize = v, endValue); }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        { return Float(target, duration, () => target.color.a, v => target.color = new Color(target.color.r, target.color.g, target.color.b, v), endValue); }
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        { return Float(target, duration, () => target.color.a, v => target.color = new Color(target.color.r, target.color.g, target.color.b, v), endValue); }
        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        { return Float(target, duration, () => target.volume, v => target.volume = v, endValue); }
        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        { return Float(target, duration, () => target.value, v => target.value = v, endValue); }
    }
}
