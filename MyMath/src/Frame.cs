/*
 * Represents a coordinate frame as an origin plus X, Y and Z axis vectors. It converts to and from
 * RigidTransform, System.Numerics Matrix4x4 and a nine-value text form. Composing, inverting
 * relative to another frame and transforming by a RigidTransform all go through GetTFRigid and the
 * RigidTransform constructor. Z is computed as X×Y in the origin-and-axes constructor, but
 * elsewhere it is a plain field that is copied or set directly. Equals, GetHashCode and the text
 * form ignore Z, and GetTFRigid does not pass it on.
 */
using System;
using System.Runtime.CompilerServices;

namespace MyMath
{
    public struct Frame : IEquatable<Frame>
    {
        private Vec3f _Origin;
        private Vec3f _XAxis;
        private Vec3f _YAxis;
        private Vec3f _ZAxis;

        /// <summary>
        /// Nothing normalizes or orthogonalizes X and Y. Z is X×Y, so it is a unit vector
        /// orthogonal to both only when X and Y are orthonormal.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame(Vec3f origin, Vec3f xaxis, Vec3f yaxis)
        {
            this._Origin = origin;

            this._XAxis = xaxis;
            this._YAxis = yaxis;

            this._ZAxis = this._XAxis.CrossProduct(this._YAxis);
        }
        /// <summary>
        /// The three rotation columns of the transform become the X, Y and Z axes, and its
        /// translation becomes the origin.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame(RigidTransform rtf)
        {
            this._Origin = rtf.TranslateVec3f;
            this._XAxis = new Vec3f(rtf[0, 0], rtf[1, 0], rtf[2, 0]);
            this._YAxis = new Vec3f(rtf[0, 1], rtf[1, 1], rtf[2, 1]);
            this._ZAxis = new Vec3f(rtf[0, 2], rtf[1, 2], rtf[2, 2]);
        }

        /// <summary>
        /// Matrix4x4 uses the row-vector layout, so the axes are read from rows M1x, M2x and M3x
        /// and the origin from M41 to M43. Z is copied from the matrix here, not recomputed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame(System.Numerics.Matrix4x4 mat)
        {
            this._Origin = new Vec3f(
                mat.M41,
                mat.M42,
                mat.M43);

            this._XAxis = new Vec3f(
                mat.M11,
                mat.M12,
                mat.M13);

            this._YAxis = new Vec3f(
                mat.M21,
                mat.M22,
                mat.M23);

            this._ZAxis = new Vec3f(
                mat.M31,
                mat.M32,
                mat.M33);
        }

        public Vec3f Origin
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get
            {
                return this._Origin;
            }
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set
            {
                this._Origin = value;
            }
        }

        public Vec3f XAxis
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get
            {
                return this._XAxis;
            }
            // Setting X or Y does not recompute Z, so after either setter Z can differ from X×Y.
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set
            {
                this._XAxis = value;
            }
        }

        public Vec3f YAxis
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get
            {
                return this._YAxis;
            }
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set
            {
                this._YAxis = value;
            }
        }

        public Vec3f ZAxis
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get
            {
                return this._ZAxis;
            }
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set
            {
                this._ZAxis = value;
            }
        }

        /// <summary>
        /// The frame is built through the origin-and-axes constructor, so its Z is the cross
        /// product of the two axes Vec3f supplies.
        /// </summary>
        public static Frame WorldXY
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get
            {
                return new Frame(new Vec3f(), Vec3f.XAxis(), Vec3f.YAxis());
            }
        }

        /// <summary>
        /// The origin is mapped by tf * Origin and then has tf's translation added. The axes are
        /// mapped by tf * axis with no translation added. The new Z is recomputed from the mapped X
        /// and Y.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame Transform(RigidTransform tf)
        {
            return new Frame(tf * this.Origin + tf.TranslateVec3f,
                tf * this.XAxis,
                tf * this.YAxis);
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            return "Origin=" + this.Origin + ",XAxis=" + this.XAxis + ",YAxis=" + this.YAxis;
        }

        /// <summary>
        /// Only X, Y and Origin are passed, so a Z that was set or copied separately has no effect
        /// on the resulting transform.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public RigidTransform GetTFRigid()
        {
            return new RigidTransform(this.XAxis, this.YAxis, this._Origin);
        }

        /// <summary>
        /// 逆変換の座標系
        /// </summary>
        public Frame GetInverse()
        {
            var o = this._Origin;
            var x = this._XAxis;
            var y = this._YAxis;
            var z = this._ZAxis;
            var p = new Vec3f(-(x.X * o.X + x.Y * o.Y + x.Z * o.Z), -(y.X * o.X + y.Y * o.Y + y.Z * o.Z), -(z.X * o.X + z.Y * o.Y + z.Z * o.Z));
            return new Frame(p, new Vec3f(x.X, y.X, z.X), new Vec3f(x.Y, y.Y, z.Y));
        }

        /// <summary>
        /// この座標系から見たotherの相対座標系 (this^-1 * other)
        /// </summary>
        public Frame RelativeTransTo(Frame other)
        {
            return this.GetInverse() * other;
        }

        /// <summary>
        /// Both frames are turned into transforms, multiplied with a on the left, and read back, so
        /// the result's Z comes from the product's third column.
        /// </summary>
        public static Frame operator *(Frame a, Frame b)
        {
            return new Frame(a.GetTFRigid() * b.GetTFRigid());
        }

        public static Frame operator *(Frame a, RigidTransform b)
        {
            return new Frame(a.GetTFRigid() * b);
        }

        /// <summary>
        /// origin, x-axis and y-axis as 9 comma-separated values (invariant culture)
        /// </summary>
        public string ToValueArrayString()
        {
            // The "R" format with the invariant culture writes floats that parse back to the same
            // values and always uses '.' as the decimal point, so ',' works as the separator. Z is
            // not written.
            var v = new[] { _Origin.X, _Origin.Y, _Origin.Z, _XAxis.X, _XAxis.Y, _XAxis.Z, _YAxis.X, _YAxis.Y, _YAxis.Z };
            return string.Join(",", Array.ConvertAll(v, f => f.ToString("R", System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// the frame ToValueArrayString wrote
        /// </summary>
        public static Frame FromValueArrayString(string s)
        {
            // Parsing throws FormatException on a token that is not a number and
            // IndexOutOfRangeException on fewer than nine values; values after the ninth are
            // ignored. Z is rebuilt as X×Y by the constructor.
            var v = Array.ConvertAll(s.Split(','), t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture));
            return new Frame(new Vec3f(v[0], v[1], v[2]), new Vec3f(v[3], v[4], v[5]), new Vec3f(v[6], v[7], v[8]));
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public bool Equals(Frame other)
        {
            // The comparison is exact on X, Y and Origin through Vec3f ==, with no tolerance.
            // Frames that differ only in Z compare equal.
            return this.XAxis == other.XAxis && this.YAxis == other.YAxis && this.Origin == other.Origin;
        }
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            // Boxed objects of any other type return false before the unboxing cast is reached.
            return obj is Frame && this.Equals((Frame)obj);
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public static bool operator ==(Frame a, Frame b)
        {
            return a.Equals(b);
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public static bool operator !=(Frame a, Frame b)
        {
            return !(a == b);
        }
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override int GetHashCode()
        {
            // The hash combines the same three members that Equals compares, leaving Z out, so
            // frames that are equal under Equals share a hash whenever Vec3f's own hash agrees
            // with its ==.
            return this.XAxis.GetHashCode() ^ (this.YAxis.GetHashCode() * 397) ^ (this.Origin.GetHashCode() * 31);
        }
    }
}
