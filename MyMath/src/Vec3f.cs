/*
 * A float 3D vector value type with axis constants, component indexing, length, normalization,
 * cross product, arithmetic operators and exact component-wise equality. Its double overloads
 * narrow their arguments to float before any arithmetic, so each result is computed in float
 * precision.
 */
using System;

namespace MyMath
{
    /// <summary>
    /// 3次元ベクトル(float)
    /// </summary>
    public struct Vec3f : IEquatable<Vec3f>
    {
        public float X, Y, Z;

        public Vec3f(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vec3f(double x, double y, double z) : this((float)x, (float)y, (float)z) { }

        public Vec3f(Vec3f v) : this(v.X, v.Y, v.Z) { }

        public static Vec3f XAxis() { return new Vec3f(1, 0, 0); }
        public static Vec3f YAxis() { return new Vec3f(0, 1, 0); }
        public static Vec3f ZAxis() { return new Vec3f(0, 0, 1); }

        /// <summary>
        /// Only 0, 1 and 2 map to X, Y and Z; any other index, including a negative one, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public float this[int i] => i == 0 ? X : i == 1 ? Y : i == 2 ? Z : throw new IndexOutOfRangeException();

        /// <summary>
        /// The squares are summed in float and only the root is taken in double, e.g. (3, 4, 0)
        /// gives sqrt(25) = 5.
        /// </summary>
        public float Norm => (float)Math.Sqrt(X * X + Y * Y + Z * Z);

        /// <summary>
        /// Exact comparison, so a vector with a component as small as 1e-30 is not zero.
        /// </summary>
        public bool IsZero => X == 0 && Y == 0 && Z == 0;

        public Vec3f Normalize()
        {
            // Scales by the reciprocal of the length, e.g. (3, 4, 0) times 0.2 gives (0.6, 0.8,
            // 0); for a zero vector 1/0 is infinity and each 0 times infinity gives NaN.
            return this * (1.0f / Norm);
        }

        public Vec3f CrossProduct(Vec3f b)
        {
            // Right-handed: XAxis crossed with YAxis gives (0*0 - 0*1, 0*0 - 1*0, 1*1 - 0*0) = (0,
            // 0, 1), the Z axis.
            return new Vec3f(Y * b.Z - Z * b.Y, Z * b.X - X * b.Z, X * b.Y - Y * b.X);
        }

        public static Vec3f operator +(Vec3f a, Vec3f b) { return new Vec3f(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vec3f operator -(Vec3f a, Vec3f b) { return new Vec3f(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vec3f operator *(Vec3f a, float s) { return new Vec3f(a.X * s, a.Y * s, a.Z * s); }
        public static Vec3f operator *(Vec3f a, double s) { return a * (float)s; }
        /// <summary>
        /// The reciprocal is taken in double and then narrowed, so a / 4 scales by 0.25f; s = 0
        /// makes the factor infinite.
        /// </summary>
        public static Vec3f operator /(Vec3f a, double s) { return a * (float)(1.0 / s); }

        /// <summary>
        /// m^-1 * a (solves m * x = a)
        /// </summary>
        public static Vec3f operator /(Vec3f a, Mat3x3 m) { return m.GetInverse() * a; }

        public static bool operator ==(Vec3f a, Vec3f b) { return a.Equals(b); }
        public static bool operator !=(Vec3f a, Vec3f b) { return !a.Equals(b); }

        /// <summary>
        /// Uses float ==, so a vector holding a NaN component is not equal to itself.
        /// </summary>
        public bool Equals(Vec3f other) { return X == other.X && Y == other.Y && Z == other.Z; }
        public override bool Equals(object obj) { return obj is Vec3f && Equals((Vec3f)obj); }
        /// <summary>
        /// The multipliers keep swapped components apart, so (1, 2, 0) and (2, 1, 0) usually hash
        /// differently.
        /// </summary>
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 31); }

        public override string ToString()
        {
            // Floats format with the current culture, so the decimal separator follows it and can
            // clash with the comma between components.
            return X + "," + Y + "," + Z;
        }
    }
}
