// Stand-in for the Unity engine's math types: vectors, Quaternion, Matrix4x4 (column-major, as
// in the engine), Mathf, Random, Rect, Color and Bounds. System.Numerics does the rotations and the
// inverse. Not Unity's code.
using System;
using System.Globalization;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0, 0);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public override string ToString() => Formatting.Of(x, y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public Vector3(float x, float y) : this(x, y, 0) { }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float sqrMagnitude => x * x + y * y + z * z;
        public float magnitude => (float)Math.Sqrt(sqrMagnitude);
        public Vector3 normalized => magnitude > 1E-05f ? this / magnitude : zero;

        public void Normalize() => this = normalized;

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        public static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1E-10f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public override bool Equals(object other) => other is Vector3 v && x == v.x && y == v.y && z == v.z;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        public override string ToString() => Formatting.Of(x, y, z);

        internal N.Vector3 Num => new N.Vector3(x, y, z);
        internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static float Dot(Vector4 a, Vector4 b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;

        public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);

        public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);

        public override string ToString() => Formatting.Of(x, y, z, w);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        internal N.Quaternion Num => new N.Quaternion(x, y, z, w);
        static Quaternion From(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);

        /// <summary>
        /// Turns about z, then x, then y, by degrees.
        /// </summary>
        public static Quaternion Euler(Vector3 euler)
        {
            const float rad = (float)(Math.PI / 180);
            return From(N.Quaternion.CreateFromYawPitchRoll(euler.y * rad, euler.x * rad, euler.z * rad));
        }

        public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            // A zero forward gives identity silently here; Unity also returns identity but logs
            // that the look rotation viewing vector is zero.
            if (forward.sqrMagnitude < 1E-10f)
                return identity;
            Vector3 z = forward.normalized;
            Vector3 x = Vector3.Cross(upwards, z).normalized;
            if (x.sqrMagnitude < 1E-10f)
                x = Vector3.Cross(new Vector3(1, 0, 0), z).normalized;
            Vector3 y = Vector3.Cross(z, x);
            var basis = new N.Matrix4x4(x.x, x.y, x.z, 0, y.x, y.y, y.z, 0, z.x, z.y, z.z, 0, 0, 0, 0, 1);
            return From(N.Quaternion.Normalize(N.Quaternion.CreateFromRotationMatrix(basis)));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
            From(N.Quaternion.Slerp(a.Num, b.Num, Math.Clamp(t, 0f, 1f)));

        public static Quaternion operator *(Quaternion a, Quaternion b) => From(N.Quaternion.Concatenate(b.Num, a.Num));

        public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(N.Vector3.Transform(v.Num, q.Num));

        public override string ToString() => Formatting.Of(x, y, z, w);
    }

    /// <summary>
    /// A 4x4 matrix for column vectors; element i is row i % 4, column i / 4.
    /// </summary>
    public struct Matrix4x4
    {
        N.Matrix4x4 m;

        internal Matrix4x4(N.Matrix4x4 m) => this.m = m;

        public float this[int index]
        {
            get => m[index % 4, index / 4];
            set => m[index % 4, index / 4] = value;
        }

        public Matrix4x4 inverse => N.Matrix4x4.Invert(m, out N.Matrix4x4 result) ? new Matrix4x4(result) : default;

        public static Vector4 operator *(Matrix4x4 a, Vector4 v)
        {
            float Row(int r) => a.m[r, 0] * v.x + a.m[r, 1] * v.y + a.m[r, 2] * v.z + a.m[r, 3] * v.w;
            return new Vector4(Row(0), Row(1), Row(2), Row(3));
        }

        public Vector3 MultiplyPoint(Vector3 p)
        {
            Vector4 r = this * new Vector4(p.x, p.y, p.z, 1);
            return new Vector3(r.x / r.w, r.y / r.w, r.z / r.w);
        }

        public Vector3 MultiplyVector(Vector3 v)
        {
            Vector4 r = this * new Vector4(v.x, v.y, v.z, 0);
            return new Vector3(r.x, r.y, r.z);
        }

        /// <summary>
        /// Moves by the translation after turning by the rotation.
        /// </summary>
        internal static Matrix4x4 TR(Vector3 translation, Quaternion rotation) =>
            new Matrix4x4(N.Matrix4x4.Transpose(N.Matrix4x4.CreateFromQuaternion(rotation.Num) * N.Matrix4x4.CreateTranslation(translation.Num)));

        internal static Matrix4x4 Perspective(float fieldOfView, float aspect, float near, float far)
        {
            float f = 1 / (float)Math.Tan(fieldOfView * Math.PI / 360);
            var p = new N.Matrix4x4();
            p.M11 = f / aspect;
            p.M22 = f;
            p.M33 = -(far + near) / (far - near);
            p.M34 = -2 * far * near / (far - near);
            p.M43 = -1;
            return new Matrix4x4(p);
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new Matrix4x4(a.m * b.m);

        internal static Matrix4x4 Scale(Vector3 s) => new Matrix4x4(N.Matrix4x4.CreateScale(s.Num));

        /// <summary>
        /// The four rows, one a line, their values apart by tabs.
        /// </summary>
        public override string ToString()
        {
            N.Matrix4x4 a = m;
            return string.Join("\n", Enumerable.Range(0, 4).Select(r =>
                string.Join("\t", Enumerable.Range(0, 4).Select(c => a[r, c].ToString("0.00000", CultureInfo.InvariantCulture)))));
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Sign(float f) => f >= 0 ? 1 : -1;

        /// <summary>
        /// Eases toward the target as a critically damped spring over Time.deltaTime; the velocity
        /// is carried between calls.
        /// </summary>
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            float dt = Time.deltaTime;
            if (dt <= 0)
                return current;
            smoothTime = Math.Max(0.0001f, smoothTime);
            float omega = 2 / smoothTime;
            float k = omega * dt;
            float decay = 1 / (1 + k + 0.48f * k * k + 0.235f * k * k * k);
            float offset = current - target;
            float pull = (currentVelocity + omega * offset) * dt;
            currentVelocity = (currentVelocity - omega * pull) * decay;
            float result = target + (offset + pull) * decay;
            if (target - current > 0 == result > target)
            {
                result = target;
                currentVelocity = 0;
            }
            return result;
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>
        /// An int from min up to, not including, max.
        /// </summary>
        public static int Range(int min, int max) => max > min ? source.Next(min, max) : min;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public Color(float r, float g, float b) : this(r, g, b, 1) { }

        public static Color white => new Color(1, 1, 1);

        /// <summary>
        /// This prints two decimals; Unity prints a Color with three, as in RGBA(1.000, 1.000,
        /// 1.000, 1.000).
        /// </summary>
        public override string ToString() => "RGBA" + Formatting.Of(r, g, b, a);
    }

    public struct Bounds
    {
        public Vector3 center, extents;

        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size / 2; }
    }

    public enum Space { World, Self }

    static class Formatting
    {
        public static string Of(params float[] parts) =>
            "(" + string.Join(", ", Array.ConvertAll(parts, p => p.ToString("0.00", CultureInfo.InvariantCulture))) + ")";
    }
}
