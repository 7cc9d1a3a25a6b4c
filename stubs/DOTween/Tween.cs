// DOTween stand-in (own code, written from the game's calls): one generic tweener core driven each frame by a hidden
// MonoBehaviour with Time.deltaTime; eases, delays, Restart/Yoyo loops, targets and the tween controls.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Unlike DOTween's Ease, this enum lacks the Flash, InFlash, OutFlash and InOutFlash eases and
    /// the internal values, so code that names them does not compile against this stub.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }

    /// <summary>
    /// Has no Incremental member, unlike DOTween's LoopType.
    /// </summary>
    public enum LoopType { Restart, Yoyo }

    /// <summary>
    /// DOTween's AxisConstraint also has Z = 8 and W = 16, but this stub stops at Y.
    /// </summary>
    [Flags]
    public enum AxisConstraint { None = 0, X = 2, Y = 4 }

    /// <summary>
    /// Only None exists here, while DOTween's ScrambleMode also offers All, Uppercase, Lowercase,
    /// Numerals and Custom.
    /// </summary>
    public enum ScrambleMode { None }

    public delegate void TweenCallback();

    public struct Color2
    {
        public Color ca, cb;
        public Color2(Color ca, Color cb) { this.ca = ca; this.cb = cb; }
    }

    public abstract class Tween
    {
        public object target;
        internal float duration, delay, elapsed, elapsedDelay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease easeType = Ease.OutQuad;
        internal bool isPlaying = true, isBackwards, started, active = true, isComplete;
        internal TweenCallback onUpdate, onComplete;

        protected abstract void Startup();
        protected abstract void Apply(float easedT);

        float Total => loops < 0 ? float.PositiveInfinity : loops * duration;

        internal void Tick(float dt)
        {
            if (!active || !isPlaying) return;
            if (!isBackwards && elapsedDelay < delay)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
                elapsedDelay = delay;
            }
            MoveTo(elapsed + (isBackwards ? -dt : dt));
        }

        // Renders the tween at a time inside its loops, then completes it at the end or pauses it back at the start.
        void MoveTo(float to)
        {
            if (!started) { started = true; Startup(); }
            elapsed = Mathf.Clamp(to, 0f, Total);
            Render();
            onUpdate?.Invoke();
            if (!active) return;
            if (!isBackwards && elapsed >= Total) Finish();
            else if (isBackwards && elapsed <= 0f) isPlaying = false;
        }

        void Render()
        {
            float t;
            if (isComplete) t = loops < 0 || loopType == LoopType.Restart || loops % 2 == 1 ? 1f : 0f;
            else if (duration <= 0f) t = 1f;
            else
            {
                int loop = (int)(elapsed / duration);
                float local = elapsed - loop * duration;
                if (loops > 0 && loop >= loops) { loop = loops - 1; local = duration; }
                t = local / duration;
                if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1f - t;
            }
            Apply(Eases.Evaluate(easeType, t));
        }

        /// <summary>
        /// Every completion kills the tween here, so a completed tween cannot be rewound or
        /// replayed. DOTween keeps a completed tween alive when its autokill is turned off.
        /// </summary>
        void Finish()
        {
            isComplete = true;
            isPlaying = false;
            Render();
            onComplete?.Invoke();
            Kill();
        }

        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete) { Complete(); return; }
            active = false;
        }

        public void Complete()
        {
            if (!active || isComplete) return;
            if (!started) { started = true; Startup(); }
            elapsed = Total;
            Finish();
        }

        /// <summary>
        /// Play and Pause return nothing here, while DOTween's return the tween so that calls can
        /// be chained.
        /// </summary>
        public void Play() { if (active) isPlaying = true; }
        public void Pause() { if (active) isPlaying = false; }
        public void TogglePause() { if (active) isPlaying = !isPlaying; }
        public void PlayForward() { if (active) { isBackwards = false; isPlaying = true; } }
        public void PlayBackwards() { if (active) { isBackwards = true; isPlaying = true; } }
        /// <summary>
        /// Plays backwards through every elapsed loop, whereas DOTween's SmoothRewind animates back
        /// only over the loop that is currently running.
        /// </summary>
        public void SmoothRewind() => PlayBackwards();
        public void Flip() { if (active) isBackwards = !isBackwards; }

        public void Goto(float to, bool andPlay = false)
        {
            if (!active) return;
            elapsedDelay = delay;
            isPlaying = andPlay;
            MoveTo(to);
        }

        public void Rewind(bool includeDelay = true)
        {
            if (!active) return;
            isPlaying = false;
            isBackwards = false;
            if (includeDelay) elapsedDelay = 0f;
            if (started) { elapsed = 0f; Render(); }
        }

        public void Restart(bool includeDelay = true)
        {
            Rewind(includeDelay);
            if (active) isPlaying = true;
        }
    }

    public abstract class Tweener : Tween { }

    public static class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();
        static TweenDriver s_Driver;

        public static TweenerCore<int, int, NoOptions> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
            => Create<int, int, NoOptions>(getter, setter, endValue, duration, (c, t) => Mathf.RoundToInt(c.startValue + (c.endValue - c.startValue) * t));

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
            => Create<float, float, FloatOptions>(getter, setter, endValue, duration, Lerps.Float);

        internal static TweenerCore<T1, T2, TOptions> Create<T1, T2, TOptions>(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration,
            Func<TweenerCore<T1, T2, TOptions>, float, T1> evaluate) where TOptions : struct
        {
            var t = new TweenerCore<T1, T2, TOptions> { getter = getter, setter = setter, endValue = endValue, duration = duration, evaluate = evaluate };
            s_Tweens.Add(t);
            if (s_Driver == null)
            {
                var go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Driver = go.AddComponent<TweenDriver>();
            }
            return t;
        }

        // Runs one frame of every live tween. A tween whose Unity target was destroyed is killed, as is one whose setter throws.
        internal static void Update(float dt)
        {
            foreach (var t in s_Tweens.ToArray())
            {
                if (!t.active) continue;
                if (t.target is UnityEngine.Object o && o == null) { t.active = false; continue; }
                try { t.Tick(dt); }
                catch (Exception e) { Debug.LogWarning("DOTween: tween killed, " + e.Message); t.active = false; }
            }
            s_Tweens.RemoveAll(t => !t.active);
        }

        internal static void Clear() => s_Tweens.Clear();

        // Applies a control to the live tweens of a target and returns how many it reached.
        internal static int ForTarget(object target, Action<Tween> action)
        {
            int n = 0;
            foreach (var t in s_Tweens.ToArray())
            {
                if (!t.active || !ReferenceEquals(t.target, target)) continue;
                action(t);
                n++;
            }
            return n;
        }

        /// <summary>
        /// Matches only tweens whose target is the same reference. DOTween's Kill also matches
        /// tweens by the id given with SetId.
        /// </summary>
        public static int Kill(object targetOrId, bool complete = false) => ForTarget(targetOrId, t => t.Kill(complete));
    }

    sealed class TweenDriver : MonoBehaviour
    {
        void Update() => DOTween.Update(Time.deltaTime);
        void OnDestroy() => DOTween.Clear();
    }

    static class Eases
    {
        const float C1 = 1.70158f, C2 = C1 * 1.525f, C3 = C1 + 1f, C4 = 2f * Mathf.PI / 3f, C5 = 2f * Mathf.PI / 4.5f;

        public static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                case Ease.InQuad: return In(t, 2);
                case Ease.OutQuad: case Ease.Unset: return Out(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                case Ease.InQuint: return In(t, 5);
                case Ease.OutQuint: return Out(t, 5);
                case Ease.InOutQuint: return InOut(t, 5);
                case Ease.InExpo: return Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo: return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
                case Ease.InCirc: return 1f - Mathf.Sqrt(1f - t * t);
                case Ease.OutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.InOutCirc: return t < 0.5f ? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f : (Mathf.Sqrt(1f - (2f - 2f * t) * (2f - 2f * t)) + 1f) / 2f;
                case Ease.InElastic: return -Mathf.Pow(2f, 10f * t - 10f) * Mathf.Sin((10f * t - 10.75f) * C4);
                case Ease.OutElastic: return Mathf.Pow(2f, -10f * t) * Mathf.Sin((10f * t - 0.75f) * C4) + 1f;
                case Ease.InOutElastic:
                    return t < 0.5f ? -(Mathf.Pow(2f, 20f * t - 10f) * Mathf.Sin((20f * t - 11.125f) * C5)) / 2f
                        : Mathf.Pow(2f, -20f * t + 10f) * Mathf.Sin((20f * t - 11.125f) * C5) / 2f + 1f;
                case Ease.InBack: return C3 * t * t * t - C1 * t * t;
                case Ease.OutBack: return 1f + C3 * Mathf.Pow(t - 1f, 3f) + C1 * Mathf.Pow(t - 1f, 2f);
                case Ease.InOutBack:
                    return t < 0.5f ? 4f * t * t * ((C2 + 1f) * 2f * t - C2) / 2f
                        : (Mathf.Pow(2f * t - 2f, 2f) * ((C2 + 1f) * (2f * t - 2f) + C2) + 2f) / 2f;
                case Ease.InBounce: return 1f - OutBounce(1f - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - OutBounce(1f - 2f * t)) / 2f : (1f + OutBounce(2f * t - 1f)) / 2f;
                default: return Out(t, 2);
            }
        }

        static float In(float t, int n) => Mathf.Pow(t, n);
        static float Out(float t, int n) => 1f - Mathf.Pow(1f - t, n);
        static float InOut(float t, int n) => t < 0.5f ? Mathf.Pow(2f, n - 1) * Mathf.Pow(t, n) : 1f - Mathf.Pow(-2f * t + 2f, n) / 2f;

        static float OutBounce(float t)
        {
            const float n1 = 7.5625f, d1 = 2.75f;
            if (t < 1f / d1) return n1 * t * t;
            if (t < 2f / d1) { t -= 1.5f / d1; return n1 * t * t + 0.75f; }
            if (t < 2.5f / d1) { t -= 2.25f / d1; return n1 * t * t + 0.9375f; }
            t -= 2.625f / d1;
            return n1 * t * t + 0.984375f;
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T1 startValue;
        public T2 endValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        internal bool hasStartValue;
        internal Func<TweenerCore<T1, T2, TPlugOptions>, float, T1> evaluate;

        protected override void Startup() { if (!hasStartValue) startValue = getter(); }
        protected override void Apply(float easedT) => setter(evaluate(this, easedT));
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct NoOptions { }
    public struct FloatOptions { public bool snapping; }
    public struct VectorOptions { public AxisConstraint axisConstraint; public bool snapping; }
    public struct ColorOptions { public bool alphaOnly; }
    public struct RectOptions { public bool snapping; }
    public struct StringOptions { public bool richTextEnabled; public ScrambleMode scrambleMode; public char[] scrambledChars; }
    public struct Vector3ArrayOptions { public AxisConstraint axisConstraint; public bool snapping; }
    public struct PathOptions
    {
        public AxisConstraint lockPositionAxis, lockRotationAxis;
        public bool stableZRotation, isClosedPath;
        public Vector3? lookAtPosition, forward, up;
        public Transform lookAtTransform;
        public float lookAhead;
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    /// <summary>
    /// Empty here, unlike DOTween's Path, which holds the waypoints and the data that the path
    /// plugin moves along.
    /// </summary>
    public class Path
    {
    }
}
