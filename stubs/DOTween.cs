// Stand-in for DOTween: the Transform shortcuts that the game calls, moving their values once a
// frame from the value at their start (after the delay) to the end. Every ease runs linear.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum Ease { Linear, OutCirc, OutExpo, OutBack }
    public enum LoopType { Restart, Yoyo }
    public enum RotateMode { Fast }

    public class Tween
    {
        internal readonly Transform target;
        internal bool paused;
        readonly float duration;
        readonly Func<Action<float>> begin;
        Action<float> apply;
        float delay, time;
        int loops = 1;
        LoopType loopType;
        TweenCallback complete;

        internal Tween(Transform target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            DOTweenComponent.Add(this);
        }

        public Tween SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }

        public Tween SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        public Tween SetEase(Ease ease) => this;

        public Tween OnComplete(TweenCallback action)
        {
            complete = action;
            return this;
        }

        // Advances by one frame; true once the last loop has ended.
        internal bool Step(float deltaTime)
        {
            if (paused || (time += deltaTime) < delay) return false;
            apply ??= begin();
            float elapsed = (time - delay) / duration;
            bool done = loops >= 0 && elapsed >= Math.Max(loops, 1);
            int loop = done ? Math.Max(loops, 1) - 1 : (int)elapsed;
            float k = done ? 1 : elapsed - loop;
            apply(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - k : k);
            if (done) complete?.Invoke();
            return done;
        }
    }

    public static class ShortcutExtensions
    {
        static Tween To(Transform t, float duration, Func<Action<float>> begin) => new Tween(t, duration, begin);

        public static Tween DOLocalMove(this Transform t, Vector3 endValue, float duration) =>
            To(t, duration, () => { var start = t.localPosition; return k => t.localPosition = start + (endValue - start) * k; });

        public static Tween DOLocalMoveX(this Transform t, float endValue, float duration) => To(t, duration, () =>
        {
            float start = t.localPosition.x;
            return k => { var p = t.localPosition; p.x = start + (endValue - start) * k; t.localPosition = p; };
        });

        public static Tween DOScale(this Transform t, float endValue, float duration) => To(t, duration, () =>
        {
            var start = t.localScale;
            return k => t.localScale = start + (new Vector3(endValue, endValue, endValue) - start) * k;
        });

        /// <summary>
        /// The mode is ignored and the Euler angles are interpolated directly, so 350 to 10 turns
        /// through 340 degrees backwards; DOTween's Fast mode takes the 20-degree way.
        /// </summary>
        public static Tween DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) => To(t, duration, () =>
        {
            var start = t.localRotation.eulerAngles;
            return k => t.localRotation = Quaternion.Euler(start + (endValue - start) * k);
        });

        public static Tween DOLocalJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration) => To(t, duration, () =>
        {
            var start = t.localPosition;
            return k => t.localPosition = start + (endValue - start) * k + new Vector3(0, jumpPower * MathF.Abs(MathF.Sin(MathF.PI * numJumps * k)), 0);
        });

        public static Tween DOShakeRotation(this Transform t, float duration, Vector3 strength, int vibrato, float randomness) => To(t, duration, () =>
        {
            var start = t.localRotation.eulerAngles;
            // This shake is a fixed damped sine, and randomness is ignored, unlike DOTween, which
            // randomises each shake.
            return k => t.localRotation = Quaternion.Euler(start + strength * (MathF.Sin(MathF.PI * vibrato * k) * (1 - k)));
        });

        public static int DOPause(this Transform t) => DOTweenComponent.Pause(t);
    }
}

namespace DG.Tweening.Core
{
    // The hidden persistent object that advances every tween once a frame.
    public class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent driver;
        readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (driver == null)
            {
                var holder = new GameObject("[DOTween]");
                DontDestroyOnLoad(holder);
                driver = holder.AddComponent<DOTweenComponent>();
            }
            driver.tweens.Add(tween);
        }

        internal static int Pause(Transform target)
        {
            var paused = driver.tweens.FindAll(t => t.target == target);
            paused.ForEach(t => t.paused = true);
            return paused.Count;
        }

        void Update()
        {
            foreach (var tween in tweens.ToArray())
                if (tween.target == null || tween.Step(Time.deltaTime)) tweens.Remove(tween);
        }
    }
}

namespace DG.Tweening.Core.Easing
{
    // Present so that the game's using directive resolves; every ease here runs linear.
    static class EaseManager { }
}
