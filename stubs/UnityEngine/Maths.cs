// A stand-in for the Unity engine: vectors, rotations, number helpers, the clock, randomness and saved settings.
using System;
using System.Collections.Generic;
using Num = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal Num.Vector3 n => new Num.Vector3(x, y, z);
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.n + b.n);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.n - b.n);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.n * d);
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Quaternion
    {
        internal Num.Quaternion n;
        // Unity's Euler turns about z, then x, then y, as CreateFromYawPitchRoll does.
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { n = Num.Quaternion.CreateFromYawPitchRoll(y * Mathf.Rad, x * Mathf.Rad, z * Mathf.Rad) };
        public static Vector3 operator *(Quaternion q, Vector3 v) => new Vector3(Num.Vector3.Transform(v.n, q.n));
    }

    public static class Mathf
    {
        internal const float Rad = MathF.PI / 180;
        public static float Abs(float f) => Math.Abs(f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = ((b - a) % 360 + 360) % 360;
            return Lerp(a, a + (delta > 180 ? delta - 360 : delta), t);
        }
        // A critically damped spring, solved exactly over one frame: it closes about as far as smoothTime.
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            // Unity's SmoothDamp also takes a maxSpeed and stops at the target rather than passing
            // it; this one has neither, so a fast approach can overshoot.
            float omega = 2 / Math.Max(0.0001f, smoothTime), change = current - target;
            float push = (currentVelocity + omega * change) * Time.deltaTime, decay = MathF.Exp(-omega * Time.deltaTime);
            currentVelocity = (currentVelocity - omega * push) * decay;
            return target + (change + push) * decay;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float value => random.Next(16777217) / 16777216f;
        public static float Range(float min, float max) => min + (max - min) * value;
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, so saved values last until the process ends, unlike Unity, which
        /// stores them between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }
}
