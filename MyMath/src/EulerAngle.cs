/*
 * Stores three Euler angles in degrees together with the axis order they belong to. It supports
 * only XYZ and ZYX; any other order throws ArgumentException, both when constructing from a
 * transform and when reading RigidTF. Extracting angles from a transform is delegated to
 * Euler_XYZ_deg or Euler_ZYX_deg. Rebuilding multiplies the same three single-axis rotations those
 * types use, so for either order a value converted in and back out describes the same rotation.
 */
using System;
using System.Runtime.CompilerServices;

namespace MyMath
{
    /// <summary>
    /// オイラー角を表すクラス
    /// </summary>
    [Serializable]
    public struct EulerAngle
    {
        /// <summary>
        /// What A, B and C mean depends on Order. For XYZ, A is about X, B about Y and C about Z.
        /// For ZYX, A is about Z, B about Y and C about X, as the products in RigidTF show.
        /// </summary>
        public float A_deg;
        public float B_deg;
        public float C_deg;
        EulerAngleOrder _Order;
        public EulerAngleOrder Order
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] get => _Order;
            // The setter is private, so the order is fixed once a constructor has set it, while
            // the three angle fields stay publicly writable.
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] private set => _Order = value;
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public EulerAngle(float a_deg, float b_deg, float c_deg, EulerAngleOrder order)
        {
            this.A_deg = a_deg;
            this.B_deg = b_deg;
            this.C_deg = c_deg;
            this._Order = order;
        }
        /// <summary>
        /// The double values are narrowed to float, so precision beyond float is lost.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public EulerAngle(double a_deg, double b_deg, double c_deg, EulerAngleOrder order)
        {
            this.A_deg = (float)a_deg;
            this.B_deg = (float)b_deg;
            this.C_deg = (float)c_deg;
            this._Order = order;
        }

        /// <summary>
        /// The transform is passed by readonly reference. The angles are copied from the matching
        /// per-order struct, and Order is assigned only after a supported branch has run.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public EulerAngle(in RigidTransform rtf, EulerAngleOrder order)
        {
            if(order == EulerAngleOrder.XYZ)
            {
                Euler_XYZ_deg e = new Euler_XYZ_deg(rtf);
                this.A_deg = e.A_deg;
                this.B_deg = e.B_deg;
                this.C_deg = e.C_deg;
            }
            else if (order == EulerAngleOrder.ZYX)
            {
                Euler_ZYX_deg e = new Euler_ZYX_deg(rtf);
                this.A_deg = e.A_deg;
                this.B_deg = e.B_deg;
                this.C_deg = e.C_deg;
            }
            else
            {
                throw new ArgumentException();
            }
            this._Order = order;
        }

        public RigidTransform RigidTF
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get
            {
                // AX->Y->Z
                RigidTransform rtf = new RigidTransform();

                if (this.Order == EulerAngleOrder.XYZ)
                {
                    // The product is Rz(C)·Ry(B)·Rx(A), which is the same product
                    // Euler_XYZ_deg.RigidTF builds.
                    rtf = (
                        RigidTransform.FromPureRotZ(Math_Common.DegToRad(this.C_deg)) *
                        RigidTransform.FromPureRotY(Math_Common.DegToRad(this.B_deg)) *
                        RigidTransform.FromPureRotX(Math_Common.DegToRad(this.A_deg)));
                }
                else if (this.Order == EulerAngleOrder.ZYX)
                {
                    // The product is Rx(C)·Ry(B)·Rz(A), which is the same product
                    // Euler_ZYX_deg.RigidTF builds.
                    rtf = (
                        RigidTransform.FromPureRotX(Math_Common.DegToRad(this.C_deg)) *
                        RigidTransform.FromPureRotY(Math_Common.DegToRad(this.B_deg)) *
                        RigidTransform.FromPureRotZ(Math_Common.DegToRad(this.A_deg)));
                }
                else
                {
                    throw new ArgumentException();
                }

                return rtf;
            }
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            // The output leaves out Order, so XYZ and ZYX values with equal numbers print the
            // same. The floats are formatted with the current culture.
            return this.A_deg + "," + this.B_deg + "," + this.C_deg;
        }
    }
}
