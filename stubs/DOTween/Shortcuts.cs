// DOTween stand-in (own code): the settings chained on tweens, and the shortcuts the game and its Lua bridge call, each a
// one-liner over the generic tweener core that tweens a member of the stand-in Unity type.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    // Value at an eased time for each kind of tween; vectors go through Vector4, and an axis constraint leaves the other
    // axes at their current value.
    static class Lerps
    {
        static float Snap(float v, bool snap) => snap ? Mathf.Round(v) : v;
        static Vector4 V(Vector2 v) => new Vector4(v.x, v.y, 0f, 0f);

        static Vector4 Vec(Vector4 a, Vector4 b, float t, Vector4 current, AxisConstraint axis, bool snap)
        {
            var r = current;
            for (int i = 0; i < 4; i++)
                if (axis == AxisConstraint.None || ((int)axis & ((int)AxisConstraint.X << i)) != 0) r[i] = Snap(a[i] + (b[i] - a[i]) * t, snap);
            return r;
        }

        public static float Float(TweenerCore<float, float, FloatOptions> c, float t) => Snap(c.startValue + (c.endValue - c.startValue) * t, c.plugOptions.snapping);

        public static Vector2 V2(TweenerCore<Vector2, Vector2, VectorOptions> c, float t)
        {
            var r = Vec(V(c.startValue), V(c.endValue), t, V(c.getter()), c.plugOptions.axisConstraint, c.plugOptions.snapping);
            return new Vector2(r.x, r.y);
        }

        public static Vector3 V3(TweenerCore<Vector3, Vector3, VectorOptions> c, float t) =>
            Vec(c.startValue, c.endValue, t, c.getter(), c.plugOptions.axisConstraint, c.plugOptions.snapping);

        public static Vector4 V4(TweenerCore<Vector4, Vector4, VectorOptions> c, float t) =>
            Vec(c.startValue, c.endValue, t, c.getter(), c.plugOptions.axisConstraint, c.plugOptions.snapping);

        public static Color Color(TweenerCore<Color, Color, ColorOptions> c, float t)
        {
            var r = c.plugOptions.alphaOnly ? c.getter() : c.startValue + (c.endValue - c.startValue) * t;
            r.a = c.startValue.a + (c.endValue.a - c.startValue.a) * t;
            return r;
        }

        public static Color2 Color2(TweenerCore<Color2, Color2, ColorOptions> c, float t) =>
            new Color2(c.startValue.ca + (c.endValue.ca - c.startValue.ca) * t, c.startValue.cb + (c.endValue.cb - c.startValue.cb) * t);

        public static Rect Rect(TweenerCore<Rect, Rect, RectOptions> c, float t)
        {
            Vector4 a = new Vector4(c.startValue.x, c.startValue.y, c.startValue.width, c.startValue.height);
            Vector4 b = new Vector4(c.endValue.x, c.endValue.y, c.endValue.width, c.endValue.height);
            var r = Vec(a, b, t, a, AxisConstraint.None, c.plugOptions.snapping);
            return new Rect(r.x, r.y, r.z, r.w);
        }

        // Offsets from the start value, one leg each, in equal time.
        public static Vector3 Path(TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> c, float t)
        {
            var w = c.endValue;
            float f = t * w.Length;
            int i = Mathf.Min((int)f, w.Length - 1);
            var from = i == 0 ? Vector3.zero : w[i - 1];
            return Vec(c.startValue + from, c.startValue + w[i], f - i, c.getter(), c.plugOptions.axisConstraint, c.plugOptions.snapping);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.easeType = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            if (!t.started) { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; }
            return t;
        }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false)
        { t.plugOptions.axisConstraint = axisConstraint; t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false)
        { t.plugOptions.axisConstraint = axisConstraint; t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Rect, Rect, RectOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<string, string, StringOptions> t, bool richTextEnabled, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            t.plugOptions.richTextEnabled = richTextEnabled;
            t.plugOptions.scrambleMode = scrambleMode;
            t.plugOptions.scrambledChars = scrambleChars?.ToCharArray();
            return t;
        }
        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, AxisConstraint axisConstraint, bool snapping = false)
        { t.plugOptions.axisConstraint = axisConstraint; t.plugOptions.snapping = snapping; return t; }

        public static TweenerCore<Vector3, Path, PathOptions> SetOptions(this TweenerCore<Vector3, Path, PathOptions> t, AxisConstraint lockPosition, AxisConstraint lockRotation = AxisConstraint.None)
            => t.SetOptions(t.plugOptions.isClosedPath, lockPosition, lockRotation);
        public static TweenerCore<Vector3, Path, PathOptions> SetOptions(this TweenerCore<Vector3, Path, PathOptions> t, bool closePath, AxisConstraint lockPosition = AxisConstraint.None, AxisConstraint lockRotation = AxisConstraint.None)
        {
            t.plugOptions.isClosedPath = closePath;
            t.plugOptions.lockPositionAxis = lockPosition;
            t.plugOptions.lockRotationAxis = lockRotation;
            return t;
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Vector3 lookAtPosition, Vector3? forwardDirection = null, Vector3? up = null)
            => LookAt(t, lookAtPosition, null, 0f, forwardDirection, up, false);
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Vector3 lookAtPosition, bool stableZRotation)
            => LookAt(t, lookAtPosition, null, 0f, null, null, stableZRotation);
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Transform lookAtTransform, Vector3? forwardDirection = null, Vector3? up = null)
            => LookAt(t, null, lookAtTransform, 0f, forwardDirection, up, false);
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Transform lookAtTransform, bool stableZRotation)
            => LookAt(t, null, lookAtTransform, 0f, null, null, stableZRotation);
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, float lookAhead, Vector3? forwardDirection = null, Vector3? up = null)
            => LookAt(t, null, null, lookAhead, forwardDirection, up, false);
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, float lookAhead, bool stableZRotation)
            => LookAt(t, null, null, lookAhead, null, null, stableZRotation);

        static TweenerCore<Vector3, Path, PathOptions> LookAt(TweenerCore<Vector3, Path, PathOptions> t, Vector3? position, Transform transform, float lookAhead,
            Vector3? forward, Vector3? up, bool stableZRotation)
        {
            t.plugOptions.lookAtPosition = position;
            t.plugOptions.lookAtTransform = transform;
            t.plugOptions.lookAhead = lookAhead;
            t.plugOptions.forward = forward;
            t.plugOptions.up = up;
            t.plugOptions.stableZRotation = stableZRotation;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        internal static TweenerCore<float, float, FloatOptions> F(object target, DOGetter<float> g, DOSetter<float> s, float end, float d, bool snapping = false)
        {
            var t = DOTween.Create<float, float, FloatOptions>(g, s, end, d, Lerps.Float);
            t.target = target;
            t.plugOptions.snapping = snapping;
            return t;
        }
        internal static TweenerCore<Vector2, Vector2, VectorOptions> V2(object target, DOGetter<Vector2> g, DOSetter<Vector2> s, Vector2 end, float d, bool snapping = false)
        {
            var t = DOTween.Create<Vector2, Vector2, VectorOptions>(g, s, end, d, Lerps.V2);
            t.target = target;
            t.plugOptions.snapping = snapping;
            return t;
        }
        internal static TweenerCore<Vector3, Vector3, VectorOptions> V3(object target, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 end, float d, bool snapping = false,
            AxisConstraint axis = AxisConstraint.None)
        {
            var t = DOTween.Create<Vector3, Vector3, VectorOptions>(g, s, end, d, Lerps.V3);
            t.target = target;
            t.plugOptions.snapping = snapping;
            t.plugOptions.axisConstraint = axis;
            return t;
        }
        internal static TweenerCore<Color, Color, ColorOptions> C(object target, DOGetter<Color> g, DOSetter<Color> s, Color end, float d, bool alphaOnly = false)
        {
            var t = DOTween.Create<Color, Color, ColorOptions>(g, s, end, d, Lerps.Color);
            t.target = target;
            t.plugOptions.alphaOnly = alphaOnly;
            return t;
        }
        internal static TweenerCore<Color, Color, ColorOptions> Fade(object target, DOGetter<Color> g, DOSetter<Color> s, float end, float d) =>
            C(target, g, s, new Color(0f, 0f, 0f, end), d, true);
        static TweenerCore<Rect, Rect, RectOptions> R(object target, DOGetter<Rect> g, DOSetter<Rect> s, Rect end, float d)
        {
            var t = DOTween.Create<Rect, Rect, RectOptions>(g, s, end, d, Lerps.Rect);
            t.target = target;
            return t;
        }

        // A blendable colour tween adds its change since the last frame to the current colour, so several can run together.
        static Tweener Blend(object target, DOGetter<Color> g, DOSetter<Color> s, Color end, float d)
        {
            var last = new Color(0f, 0f, 0f, 0f);
            return C(target, () => last, x => { var diff = x - last; last = x; s(g() + diff); }, end - g(), d);
        }

        // A shake runs through random offsets from the start value, shrinking to nothing when fadeOut, and ends where it began.
        static Tweener Shake(object target, DOGetter<Vector3> g, DOSetter<Vector3> s, float d, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            // Here the offsets alternate in sign on every axis, each scaled by its own random
            // factor, and every leg takes equal time; DOTween instead points each offset in a
            // random direction within the randomness angle.
            int n = Mathf.Max(2, (int)(vibrato * d));
            var rnd = new System.Random();
            var wps = new Vector3[n];
            for (int i = 0; i < n - 1; i++)
            {
                float k = (fadeOut ? (float)(n - 1 - i) / (n - 1) : 1f) * (i % 2 == 0 ? 1f : -1f);
                Func<float> r = () => 1f - Mathf.Clamp01(randomness / 180f) * (float)rnd.NextDouble();
                wps[i] = new Vector3(strength.x * k * r(), strength.y * k * r(), strength.z * k * r());
            }
            var t = DOTween.Create<Vector3, Vector3[], Vector3ArrayOptions>(g, s, wps, d, Lerps.Path);
            t.target = target;
            t.easeType = Ease.Linear;
            return t;
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => V3(target, () => target.position, x => target.position = x, endValue, duration, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => V3(target, () => target.localPosition, x => target.localPosition = x, endValue, duration, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
            => V3(target, () => target.localPosition, x => target.localPosition = x, new Vector3(endValue, 0f, 0f), duration, snapping, AxisConstraint.X);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => V3(target, () => target.localPosition, x => target.localPosition = x, new Vector3(0f, endValue, 0f), duration, snapping, AxisConstraint.Y);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
            => V3(target, () => target.localScale, x => target.localScale = x, endValue, duration);

        public static TweenerCore<float, float, FloatOptions> DOAspect(this Camera target, float endValue, float duration)
            => F(target, () => target.aspect, x => target.aspect = x, endValue, duration);
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Camera target, Color endValue, float duration)
            => C(target, () => target.backgroundColor, x => target.backgroundColor = x, endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DOFarClipPlane(this Camera target, float endValue, float duration)
            => F(target, () => target.farClipPlane, x => target.farClipPlane = x, endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DOFieldOfView(this Camera target, float endValue, float duration)
            => F(target, () => target.fieldOfView, x => target.fieldOfView = x, endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DONearClipPlane(this Camera target, float endValue, float duration)
            => F(target, () => target.nearClipPlane, x => target.nearClipPlane = x, endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DOOrthoSize(this Camera target, float endValue, float duration)
            => F(target, () => target.orthographicSize, x => target.orthographicSize = x, endValue, duration);
        public static TweenerCore<Rect, Rect, RectOptions> DOPixelRect(this Camera target, Rect endValue, float duration)
            => R(target, () => target.pixelRect, x => target.pixelRect = x, endValue, duration);
        public static TweenerCore<Rect, Rect, RectOptions> DORect(this Camera target, Rect endValue, float duration)
            => R(target, () => target.rect, x => target.rect = x, endValue, duration);
        public static Tweener DOShakePosition(this Camera target, float duration, float strength = 3f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
            => target.DOShakePosition(duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut);
        public static Tweener DOShakePosition(this Camera target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
            => Shake(target, () => target.transform.localPosition, x => target.transform.localPosition = x, duration, strength, vibrato, randomness, fadeOut);
        public static Tweener DOShakeRotation(this Camera target, float duration, float strength = 90f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
            => target.DOShakeRotation(duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut);
        public static Tweener DOShakeRotation(this Camera target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
            => Shake(target, () => target.transform.localEulerAngles, x => target.transform.localEulerAngles = x, duration, strength, vibrato, randomness, fadeOut);

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Light target, Color endValue, float duration)
            => C(target, () => target.color, x => target.color = x, endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DOIntensity(this Light target, float endValue, float duration)
            => F(target, () => target.intensity, x => target.intensity = x, endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DOShadowStrength(this Light target, float endValue, float duration)
            => F(target, () => target.shadowStrength, x => target.shadowStrength = x, endValue, duration);
        public static Tweener DOBlendableColor(this Light target, Color endValue, float duration)
            => Blend(target, () => target.color, x => target.color = x, endValue, duration);

        public static Tweener DOColor(this LineRenderer target, Color2 startValue, Color2 endValue, float duration)
        {
            var t = DOTween.Create<Color2, Color2, ColorOptions>(() => new Color2(target.startColor, target.endColor),
                x => { target.startColor = x.ca; target.endColor = x.cb; }, endValue, duration, Lerps.Color2);
            t.target = target;
            t.startValue = startValue;
            t.hasStartValue = true;
            return t;
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, float duration)
            => C(target, () => target.color, x => target.color = x, endValue, duration);
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, string property, float duration)
            => C(target, () => target.GetColor(property), x => target.SetColor(property, x), endValue, duration);
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, int propertyID, float duration)
            => C(target, () => target.GetColor(propertyID), x => target.SetColor(propertyID, x), endValue, duration);
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, float duration)
            => Fade(target, () => target.color, x => target.color = x, endValue, duration);
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, string property, float duration)
            => Fade(target, () => target.GetColor(property), x => target.SetColor(property, x), endValue, duration);
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, int propertyID, float duration)
            => Fade(target, () => target.GetColor(propertyID), x => target.SetColor(propertyID, x), endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DOFloat(this Material target, float endValue, string property, float duration)
            => F(target, () => target.GetFloat(property), x => target.SetFloat(property, x), endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DOFloat(this Material target, float endValue, int propertyID, float duration)
            => F(target, () => target.GetFloat(propertyID), x => target.SetFloat(propertyID, x), endValue, duration);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOOffset(this Material target, Vector2 endValue, float duration)
            => V2(target, () => target.mainTextureOffset, x => target.mainTextureOffset = x, endValue, duration);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOOffset(this Material target, Vector2 endValue, string property, float duration)
            => V2(target, () => target.GetTextureOffset(property), x => target.SetTextureOffset(property, x), endValue, duration);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOTiling(this Material target, Vector2 endValue, float duration)
            => V2(target, () => target.mainTextureScale, x => target.mainTextureScale = x, endValue, duration);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOTiling(this Material target, Vector2 endValue, string property, float duration)
            => V2(target, () => target.GetTextureScale(property), x => target.SetTextureScale(property, x), endValue, duration);
        public static TweenerCore<Vector4, Vector4, VectorOptions> DOVector(this Material target, Vector4 endValue, string property, float duration)
            => V4(target, () => target.GetVector(property), x => target.SetVector(property, x), endValue, duration);
        public static TweenerCore<Vector4, Vector4, VectorOptions> DOVector(this Material target, Vector4 endValue, int propertyID, float duration)
            => V4(target, () => target.GetVector(propertyID), x => target.SetVector(propertyID, x), endValue, duration);
        static TweenerCore<Vector4, Vector4, VectorOptions> V4(object target, DOGetter<Vector4> g, DOSetter<Vector4> s, Vector4 end, float d)
        {
            var t = DOTween.Create<Vector4, Vector4, VectorOptions>(g, s, end, d, Lerps.V4);
            t.target = target;
            return t;
        }
        public static Tweener DOBlendableColor(this Material target, Color endValue, float duration)
            => Blend(target, () => target.color, x => target.color = x, endValue, duration);
        public static Tweener DOBlendableColor(this Material target, Color endValue, string property, float duration)
            => Blend(target, () => target.GetColor(property), x => target.SetColor(property, x), endValue, duration);
        public static Tweener DOBlendableColor(this Material target, Color endValue, int propertyID, float duration)
            => Blend(target, () => target.GetColor(propertyID), x => target.SetColor(propertyID, x), endValue, duration);

        /// <summary>
        /// withCallbacks is ignored here and each tween's Complete is called with no arguments;
        /// DOTween's DOComplete passes the flag on to decide whether callbacks fire.
        /// </summary>
        public static int DOComplete(this Material target, bool withCallbacks = false) => DOTween.ForTarget(target, t => t.Complete());
        public static int DOKill(this Material target, bool complete = false) => DOTween.Kill(target, complete);
        public static int DOFlip(this Material target) => DOTween.ForTarget(target, t => t.Flip());
        public static int DOGoto(this Material target, float to, bool andPlay = false) => DOTween.ForTarget(target, t => t.Goto(to, andPlay));
        public static int DOPause(this Material target) => DOTween.ForTarget(target, t => t.Pause());
        public static int DOPlay(this Material target) => DOTween.ForTarget(target, t => t.Play());
        public static int DOPlayBackwards(this Material target) => DOTween.ForTarget(target, t => t.PlayBackwards());
        public static int DOPlayForward(this Material target) => DOTween.ForTarget(target, t => t.PlayForward());
        public static int DORestart(this Material target, bool includeDelay = true) => DOTween.ForTarget(target, t => t.Restart(includeDelay));
        public static int DORewind(this Material target, bool includeDelay = true) => DOTween.ForTarget(target, t => t.Rewind(includeDelay));
        public static int DOSmoothRewind(this Material target) => DOTween.ForTarget(target, t => t.SmoothRewind());
        public static int DOTogglePause(this Material target) => DOTween.ForTarget(target, t => t.TogglePause());

        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);

        public static Tweener DOResize(this TrailRenderer target, float toStartWidth, float toEndWidth, float duration)
            => V2(target, () => new Vector2(target.startWidth, target.endWidth), x => { target.startWidth = x.x; target.endWidth = x.y; },
                new Vector2(toStartWidth, toEndWidth), duration);
        public static TweenerCore<float, float, FloatOptions> DOTime(this TrailRenderer target, float endValue, float duration)
            => F(target, () => target.time, x => target.time = x, endValue, duration);
    }

    public static class DOTweenModuleUI
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
            => ShortcutExtensions.F(target, () => target.alpha, x => target.alpha = x, endValue, duration);
        public static TweenerCore<float, float, FloatOptions> DOFillAmount(this Image target, float endValue, float duration)
            => ShortcutExtensions.F(target, () => target.fillAmount, x => target.fillAmount = x, Mathf.Clamp01(endValue), duration);
        public static TweenerCore<float, float, FloatOptions> DOValue(this Slider target, float endValue, float duration, bool snapping = false)
            => ShortcutExtensions.F(target, () => target.value, x => target.value = x, endValue, duration, snapping);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOFlexibleSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
            => ShortcutExtensions.V2(target, () => new Vector2(target.flexibleWidth, target.flexibleHeight),
                x => { target.flexibleWidth = x.x; target.flexibleHeight = x.y; }, endValue, duration, snapping);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOMinSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
            => ShortcutExtensions.V2(target, () => new Vector2(target.minWidth, target.minHeight),
                x => { target.minWidth = x.x; target.minHeight = x.y; }, endValue, duration, snapping);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOPreferredSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
            => ShortcutExtensions.V2(target, () => new Vector2(target.preferredWidth, target.preferredHeight),
                x => { target.preferredWidth = x.x; target.preferredHeight = x.y; }, endValue, duration, snapping);

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Outline target, Color endValue, float duration)
            => ShortcutExtensions.C(target, () => target.effectColor, x => target.effectColor = x, endValue, duration);
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Outline target, float endValue, float duration)
            => ShortcutExtensions.Fade(target, () => target.effectColor, x => target.effectColor = x, endValue, duration);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOScale(this Outline target, Vector2 endValue, float duration)
            => ShortcutExtensions.V2(target, () => target.effectDistance, x => target.effectDistance = x, endValue, duration);

        public static Tweener DONormalizedPos(this ScrollRect target, Vector2 endValue, float duration, bool snapping = false)
            => ShortcutExtensions.V2(target, () => target.normalizedPosition, x => target.normalizedPosition = x, endValue, duration, snapping);
        public static Tweener DOHorizontalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false)
            => ShortcutExtensions.F(target, () => target.horizontalNormalizedPosition, x => target.horizontalNormalizedPosition = x, endValue, duration, snapping);
        public static Tweener DOVerticalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false)
            => ShortcutExtensions.F(target, () => target.verticalNormalizedPosition, x => target.verticalNormalizedPosition = x, endValue, duration, snapping);
    }
}
