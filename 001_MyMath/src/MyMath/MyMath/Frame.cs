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

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame(Vec3f origin, Vec3f xaxis, Vec3f yaxis)
        {
            this._Origin = origin;

            this._XAxis = xaxis;
            this._YAxis = yaxis;

            this._ZAxis = Vec3f.Cross(this._XAxis, this._YAxis);
        }
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame(RigidTransform rtf)
        {
            this._Origin = rtf.TransPart;
            this._XAxis = rtf.RotPart.X;
            this._YAxis = rtf.RotPart.Y;
            this._ZAxis = rtf.RotPart.Z;
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame(System.Numerics.Matrix4x4 mat)
        {
            this._Origin = new Vec3f(
                mat.M14,
                mat.M24,
                mat.M34);

            this._XAxis = new Vec3f(
                mat.M11,
                mat.M21,
                mat.M31);

            this._YAxis = new Vec3f(
                mat.M12,
                mat.M22,
                mat.M32);

            this._ZAxis = new Vec3f(
                mat.M13,
                mat.M23,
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

        public static Frame WorldXY
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get
            {
                return new Frame(new Vec3f(), Vec3f.XAxis(), Vec3f.YAxis());
            }
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame Transform(RigidTransform tf)
        {
            return new Frame(new Vec3f(this.Origin + tf.TransPart),
                tf.RotPart.X,
                tf.RotPart.Y);
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            return "Origin=" + this.Origin + ",XAxis=" + this.XAxis + ",YAxis=" + this.YAxis;
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public RigidTransform GetTFRigid()
        {
            RigidTransform tf = new RigidTransform(this._Origin, Quat.FromFrame(this.XAxis, this.YAxis, this.ZAxis));
            return tf;
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public bool Equals(Frame other)
        {
            return this.XAxis == other.XAxis && this.YAxis == other.YAxis && this.Origin == other.Origin;
        }
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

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
            return this.XAxis.GetHashCode() ^ (this.YAxis.GetHashCode() * 397) ^ (this.Origin.GetHashCode() * 31);
        }
    }
}
