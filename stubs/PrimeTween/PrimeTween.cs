// Stand-in for PrimeTween (LocalPositionY only, with the InOutSine ease and Yoyo cycles): not the library.
using System;
using UnityEngine;

namespace PrimeTween
{
    public enum Ease { InOutSine }

    public enum CycleMode { Yoyo }

    [Serializable]
    public struct TweenSettings
    {
        public float duration;
        public Ease ease;
        public int cycles;
        public CycleMode cycleMode;
    }

    [Serializable]
    public struct TweenSettings<T>
    {
        public T endValue;
        public TweenSettings settings;
    }

    /// <summary>A handle on a running tween, advanced by Time.deltaTime on every Engine.Ticked.</summary>
    public struct Tween
    {
        private readonly Runner _runner;

        private Tween(Runner runner) =>
            _runner = runner;

        /// <summary>Moves target.localPosition.y from its current value to endValue, `cycles` times (-1: forever).</summary>
        public static Tween LocalPositionY(Transform target, float endValue, float duration, Ease ease, int cycles, CycleMode cycleMode)
        {
            var runner = new Runner
            {
                Target = target, Start = target.localPosition.y, End = endValue,
                Duration = duration, Cycles = cycles,
            };
            Engine.Ticked += runner.Tick;
            return new Tween(runner);
        }

        /// <summary>Jumps to the end of the last cycle (endValue for an endless tween) and stops; nothing once stopped.</summary>
        public void Complete() =>
            _runner?.Complete();

        private sealed class Runner
        {
            public Transform Target;
            public float Start, End, Duration;
            public int Cycles;
            private float _elapsed;
            private bool _stopped;

            public void Tick()
            {
                _elapsed += Time.deltaTime;
                int cycle = (int)(_elapsed / Duration);
                if (Target == null || (Cycles >= 0 && cycle >= Cycles))
                    Complete();
                else
                    Set(Value(cycle, _elapsed / Duration - cycle));
            }

            public void Complete()
            {
                if (_stopped)
                    return;
                _stopped = true;
                Engine.Ticked -= Tick;
                if (Target != null)
                    Set(Cycles < 0 ? End : Value(Cycles - 1, 1f));
            }

            private float Value(int cycle, float t)
            {
                t = (1f - MathF.Cos(MathF.PI * t)) / 2f;
                return cycle % 2 == 1 ? End + (Start - End) * t : Start + (End - Start) * t;
            }

            private void Set(float y)
            {
                Vector3 position = Target.localPosition;
                position.y = y;
                Target.localPosition = position;
            }
        }
    }
}
