// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Color, Rect, Mathf, Random): plain
// structs whose vector and quaternion arithmetic is handed on to System.Numerics.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        internal Numerics.Vector3 numerics => new Numerics.Vector3(x, y, z);
        internal static Vector3 From(Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
        internal static Vector3 Scale(Vector3 a, Vector3 b) => From(a.numerics * b.numerics);

        public static float Distance(Vector3 a, Vector3 b) => Numerics.Vector3.Distance(a.numerics, b.numerics);
        public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.numerics + b.numerics);
        public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.numerics - b.numerics);
        public static Vector3 operator *(Vector3 a, float d) => From(a.numerics * d);
    }

    public struct Quaternion
    {
        readonly Numerics.Quaternion numerics;

        Quaternion(Numerics.Quaternion numerics)
        {
            this.numerics = numerics;
        }

        internal static Quaternion identity => new Quaternion(Numerics.Quaternion.Identity);

        // Turns about z, then x, then y (degrees).
        public static Quaternion Euler(float x, float y, float z)
        {
            const float radians = MathF.PI / 180;
            return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
        }

        public Vector3 eulerAngles
        {
            get
            {
                Vector3 right = this * new Vector3(1, 0, 0), up = this * Vector3.up, forward = this * Vector3.forward;
                float x = MathF.Atan2(-forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z)), y, z;
                if (MathF.Abs(forward.y) < 0.9999f)
                {
                    y = MathF.Atan2(forward.x, forward.z);
                    z = MathF.Atan2(right.y, up.y);
                }
                else
                {
                    y = MathF.Atan2(-right.z, right.x);
                    z = 0;
                }
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
        }

        static float Degrees(float radians)
        {
            return (radians * 180 / MathF.PI % 360 + 360) % 360;
        }

        internal static Quaternion Normalized(Numerics.Quaternion q) => new Quaternion(Numerics.Quaternion.Normalize(q));
        internal static Quaternion Inverse(Quaternion q) => new Quaternion(Numerics.Quaternion.Inverse(q.numerics));

        // Forward along the direction, up as near the world's up as it can be.
        internal static Quaternion LookRotation(Vector3 direction)
        {
            Numerics.Vector3 forward = Numerics.Vector3.Normalize(direction.numerics);
            Numerics.Vector3 right = Numerics.Vector3.Cross(Numerics.Vector3.UnitY, forward);
            right = right.LengthSquared() < 1e-8f ? Numerics.Vector3.UnitX : Numerics.Vector3.Normalize(right);
            Numerics.Vector3 up = Numerics.Vector3.Cross(forward, right);
            return new Quaternion(Numerics.Quaternion.CreateFromRotationMatrix(new Numerics.Matrix4x4(
                right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.numerics * b.numerics);
        public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(Numerics.Vector3.Transform(v.numerics, q.numerics));
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);
        public static Color yellow => new Color(1, 1, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;

        public static int FloorToInt(float f) => (int)MathF.Floor(f);
        public static float Abs(float f) => MathF.Abs(f);
        /// <summary>
        /// Math.Clamp throws ArgumentException when min is greater than max, whereas Unity's
        /// Mathf.Clamp returns a value instead of throwing.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        // Lerp the short way round.
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = ((b - a) % 360 + 360) % 360;
            if (delta > 180) delta -= 360;
            return a + delta * Math.Clamp(t, 0, 1);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => min < max ? random.Next(min, max) : min;
        /// <summary>
        /// NextDouble stays below 1, so max itself is never returned here, whereas Unity's float
        /// Range can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        // A rotation drawn evenly from all rotations.
        public static Quaternion rotation
        {
            get
            {
                return Quaternion.Normalized(new Numerics.Quaternion(Gaussian(), Gaussian(), Gaussian(), Gaussian()));
            }
        }

        static float Gaussian() => (float)(Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble()));
    }
}
