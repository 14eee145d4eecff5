// Stand-in for the Unity engine: vectors, colours, maths, time, input and the console.
using System.Collections.Generic;

namespace UnityEngine {

    public struct Vector2 {

        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0, 0);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

        public static bool operator ==(Vector2 a, Vector2 b) => a.x == b.x && a.y == b.y;

        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);

        public override bool Equals(object other) => other is Vector2 v && this == v;

        public override int GetHashCode() => (x, y).GetHashCode();

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3 {

        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Quaternion {

        public static Quaternion identity => new Quaternion();
    }

    public struct Color {

        public float a;
    }

    public struct Ray2D {

        public Vector2 direction;

        public Ray2D(Vector2 origin, Vector2 direction) {

            float length = (float)System.Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
            this.direction = length > 0 ? direction * (1 / length) : direction;
        }
    }

    public static class Mathf {

        public const float Epsilon = float.Epsilon;

        public static float Abs(float f) => System.Math.Abs(f);

        public static float Sin(float f) => (float)System.Math.Sin(f);
    }

    public static class Random {

        internal static System.Random rng = new System.Random();

        // min to max - 1; min when max <= min.
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);

        // Between the two, in either order.
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class Time {

        public static float deltaTime => Engine.FrameLength;

        public static float time => Engine.frame * Engine.FrameLength;
    }

    public enum KeyCode { W, A, S, D, K, L }

    public static class Input {

        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        // True on the first frame a key is held.
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);

        internal static void Hold(KeyCode[] keys) { before = held; held = new HashSet<KeyCode>(keys); }
    }

    public static class Debug {

        public static void Log(object message) => System.Console.Error.WriteLine(message);
    }
}
