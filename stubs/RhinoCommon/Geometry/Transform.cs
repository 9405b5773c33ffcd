// Stand-in for RhinoCommon's Rhino.Geometry.Transform: a 4x4 homogeneous transformation matrix (row-major, acts on column vectors).
using System;

namespace Rhino.Geometry
{
    /// <summary>
    /// Only translation, uniform scale, rotation and plane mappings are built here; RhinoCommon's
    /// Transform also has mirror, shear, planar projection, non-uniform scale and transpose
    /// members.
    /// </summary>
    [Serializable]
    public struct Transform : IEquatable<Transform>
    {
        public double M00, M01, M02, M03;
        public double M10, M11, M12, M13;
        public double M20, M21, M22, M23;
        public double M30, M31, M32, M33;

        public Transform(double diagonalValue) : this()
        {
            M00 = M11 = M22 = diagonalValue;
            M33 = 1.0;
        }

        public static Transform Identity => new Transform(1.0);
        public static Transform ZeroTransformation => new Transform();
        public static Transform Unset
        {
            get
            {
                Transform t = new Transform();
                for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) t[r, c] = RhinoMath.UnsetValue;
                return t;
            }
        }

        public double this[int row, int column]
        {
            get
            {
                switch (row * 4 + column)
                {
                    case 0: return M00; case 1: return M01; case 2: return M02; case 3: return M03;
                    case 4: return M10; case 5: return M11; case 6: return M12; case 7: return M13;
                    case 8: return M20; case 9: return M21; case 10: return M22; case 11: return M23;
                    case 12: return M30; case 13: return M31; case 14: return M32; case 15: return M33;
                }
                throw new IndexOutOfRangeException();
            }
            set
            {
                switch (row * 4 + column)
                {
                    case 0: M00 = value; break; case 1: M01 = value; break; case 2: M02 = value; break; case 3: M03 = value; break;
                    case 4: M10 = value; break; case 5: M11 = value; break; case 6: M12 = value; break; case 7: M13 = value; break;
                    case 8: M20 = value; break; case 9: M21 = value; break; case 10: M22 = value; break; case 11: M23 = value; break;
                    case 12: M30 = value; break; case 13: M31 = value; break; case 14: M32 = value; break; case 15: M33 = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        public static Transform Translation(Vector3d motion) => Translation(motion.X, motion.Y, motion.Z);
        public static Transform Translation(double dx, double dy, double dz)
        {
            Transform t = Identity;
            t.M03 = dx; t.M13 = dy; t.M23 = dz;
            return t;
        }

        public static Transform Scale(Point3d anchor, double scaleFactor)
        {
            Transform t = Identity;
            t.M00 = t.M11 = t.M22 = scaleFactor;
            t.M03 = anchor.X * (1 - scaleFactor); t.M13 = anchor.Y * (1 - scaleFactor); t.M23 = anchor.Z * (1 - scaleFactor);
            return t;
        }

        /// <summary>Rotation by an angle (radians) about an axis through a centre (right-hand rule).</summary>
        public static Transform Rotation(double angleRadians, Vector3d rotationAxis, Point3d rotationCenter)
        {
            Vector3d a = rotationAxis;
            if (!a.Unitize()) return Identity;
            double c = Math.Cos(angleRadians), s = Math.Sin(angleRadians), t = 1 - c;
            double x = a.X, y = a.Y, z = a.Z;
            Transform r = Identity;
            r.M00 = t * x * x + c; r.M01 = t * x * y - s * z; r.M02 = t * x * z + s * y;
            r.M10 = t * x * y + s * z; r.M11 = t * y * y + c; r.M12 = t * y * z - s * x;
            r.M20 = t * x * z - s * y; r.M21 = t * y * z + s * x; r.M22 = t * z * z + c;
            Point3d p = rotationCenter;
            r.M03 = p.X - (r.M00 * p.X + r.M01 * p.Y + r.M02 * p.Z);
            r.M13 = p.Y - (r.M10 * p.X + r.M11 * p.Y + r.M12 * p.Z);
            r.M23 = p.Z - (r.M20 * p.X + r.M21 * p.Y + r.M22 * p.Z);
            return r;
        }

        /// <summary>Tait-Bryan rotation R = Rz(yaw) * Ry(pitch) * Rx(roll).</summary>
        public static Transform RotationZYX(double yaw, double pitch, double roll)
        {
            return Rotation(yaw, Vector3d.ZAxis, Point3d.Origin) * Rotation(pitch, Vector3d.YAxis, Point3d.Origin) * Rotation(roll, Vector3d.XAxis, Point3d.Origin);
        }

        /// <summary>Frame matrix of a plane: columns X, Y, Z axis and origin.</summary>
        static Transform FrameOf(Plane p)
        {
            Transform t = Identity;
            t.M00 = p.XAxis.X; t.M01 = p.YAxis.X; t.M02 = p.ZAxis.X; t.M03 = p.Origin.X;
            t.M10 = p.XAxis.Y; t.M11 = p.YAxis.Y; t.M12 = p.ZAxis.Y; t.M13 = p.Origin.Y;
            t.M20 = p.XAxis.Z; t.M21 = p.YAxis.Z; t.M22 = p.ZAxis.Z; t.M23 = p.Origin.Z;
            return t;
        }

        /// <summary>Maps geometry placed relative to <paramref name="plane0"/> onto the same place relative to <paramref name="plane1"/>.</summary>
        public static Transform PlaneToPlane(Plane plane0, Plane plane1)
        {
            FrameOf(plane0).TryGetInverse(out Transform inv0);
            return FrameOf(plane1) * inv0;
        }

        /// <summary>Change of basis: coordinates relative to <paramref name="plane0"/> become coordinates relative to <paramref name="plane1"/>.</summary>
        public static Transform ChangeBasis(Plane plane0, Plane plane1)
        {
            FrameOf(plane1).TryGetInverse(out Transform inv1);
            return inv1 * FrameOf(plane0);
        }

        public static Transform Multiply(Transform a, Transform b) => a * b;

        public static Transform operator *(Transform a, Transform b)
        {
            Transform r = new Transform();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j] + a[i, 3] * b[3, j];
            return r;
        }

        public static bool operator ==(Transform a, Transform b)
        {
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) if (a[r, c] != b[r, c]) return false;
            return true;
        }
        public static bool operator !=(Transform a, Transform b) => !(a == b);

        /// <summary>Inverse by Gauss-Jordan elimination with partial pivoting; false when singular.</summary>
        public bool TryGetInverse(out Transform inverseTransform)
        {
            double[,] m = new double[4, 8];
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++) m[r, c] = this[r, c];
                m[r, 4 + r] = 1;
            }
            for (int col = 0; col < 4; col++)
            {
                int piv = col;
                for (int r = col + 1; r < 4; r++) if (Math.Abs(m[r, col]) > Math.Abs(m[piv, col])) piv = r;
                if (Math.Abs(m[piv, col]) < 1e-14) { inverseTransform = ZeroTransformation; return false; }
                if (piv != col) for (int c = 0; c < 8; c++) { double tmp = m[col, c]; m[col, c] = m[piv, c]; m[piv, c] = tmp; }
                double d = m[col, col];
                for (int c = 0; c < 8; c++) m[col, c] /= d;
                for (int r = 0; r < 4; r++)
                {
                    if (r == col) continue;
                    double f = m[r, col];
                    if (f == 0) continue;
                    for (int c = 0; c < 8; c++) m[r, c] -= f * m[col, c];
                }
            }
            inverseTransform = new Transform();
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) inverseTransform[r, c] = m[r, 4 + c];
            return true;
        }

        /// <summary>The 16 values, row after row (rowDominant) or column after column.</summary>
        public double[] ToDoubleArray(bool rowDominant)
        {
            var a = new double[16];
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    a[rowDominant ? r * 4 + c : c * 4 + r] = this[r, c];
            return a;
        }

        /// <summary>Tait-Bryan angles (radians) of the rotation part, so that it equals RotationZYX(yaw, pitch, roll);
        /// false when the 3x3 part is not a rotation.</summary>
        public bool GetYawPitchRoll(out double yaw, out double pitch, out double roll)
        {
            yaw = pitch = roll = 0;
            Vector3d x = new Vector3d(M00, M10, M20), y = new Vector3d(M01, M11, M21), z = new Vector3d(M02, M12, M22);
            const double tol = 1e-6;
            if (Math.Abs(x.Length - 1) > tol || Math.Abs(y.Length - 1) > tol || Math.Abs(z.Length - 1) > tol) return false;
            if (Math.Abs(x * y) > tol || Math.Abs(y * z) > tol || Math.Abs(z * x) > tol) return false;
            if (Vector3d.CrossProduct(x, y) * z < 0) return false;
            double cp = Math.Sqrt(M00 * M00 + M10 * M10);
            pitch = Math.Atan2(-M20, cp);
            if (cp > RhinoMath.SqrtEpsilon)
            {
                yaw = Math.Atan2(M10, M00);
                roll = Math.Atan2(M21, M22);
            }
            else
            {
                yaw = Math.Atan2(-M01, M11);
                roll = 0;
            }
            return true;
        }

        public bool Equals(Transform other) => this == other;
        public override bool Equals(object obj) => obj is Transform t && this == t;
        public override int GetHashCode() => M00.GetHashCode() ^ M11.GetHashCode() ^ M22.GetHashCode() ^ M03.GetHashCode() ^ M13.GetHashCode() ^ M23.GetHashCode();
        public override string ToString()
        {
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            return string.Format(ci, "R0=({0},{1},{2},{3}), R1=({4},{5},{6},{7}), R2=({8},{9},{10},{11}), R3=({12},{13},{14},{15})",
                M00, M01, M02, M03, M10, M11, M12, M13, M20, M21, M22, M23, M30, M31, M32, M33);
        }
    }
}
