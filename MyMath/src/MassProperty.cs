/*
 * Describes a link's mass, its principal moments of inertia about X, Y and Z, and the transform
 * from the parent link frame to the center-of-mass frame. All of these are mutable through
 * properties. GetInertiaMatrix packs the scalars into a 4x4 diagonal MathNet matrix. DeepCopy
 * rebuilds the transform from its values, and ToString prints the transform's rotation as Z-Y-X
 * Euler angles.
 */
using System.Runtime.CompilerServices;
using MathNet.Numerics.LinearAlgebra;

namespace MyMath
{
    public class MassProperty
    {
        // 慣性行列
        private double _Mass;
        /// <summary>
        /// Only the diagonal moments are held. There are no fields for products of inertia, so
        /// off-axis terms cannot be represented.
        /// </summary>
        private double _Ixx;
        private double _Iyy;
        private double _Izz;

        // 重心位置
        private RigidTransform _parentLinkFrameToMassCenterFrameTF;

        public double Mass_kg
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get => _Mass;
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set => _Mass = value;
        }
        public double Ixx_kgm2
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get => _Ixx;
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set => _Ixx = value;
        }
        public double Iyy_kgm2
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get => _Iyy;
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set => _Iyy = value;
        }
        public double Izz_kgm2
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get => _Izz;
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set => _Izz = value;
        }
        /// <summary>
        /// 親リンクフレームと重心フレームの位置関係
        /// </summary>
        public RigidTransform ParentLinkFrameToMassCenterFrameTF_m
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get => _parentLinkFrameToMassCenterFrameTF;

            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            set => _parentLinkFrameToMassCenterFrameTF = value;
        }

        /// <summary>
        /// Values are stored as passed, with no check for negative mass or negative moments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public MassProperty(double mass_kg, double ixx_kgm2, double iyy_kgm2, double izz_kgm2, RigidTransform parentLinkFrameToMassCenterFrame_m)
        {
            this._Mass = mass_kg;
            this._Ixx = ixx_kgm2;
            this._Iyy = iyy_kgm2;
            this._Izz = izz_kgm2;
            this._parentLinkFrameToMassCenterFrameTF = parentLinkFrameToMassCenterFrame_m;
        }

        /// <summary>
        /// 質量行列（慣性テンソル）を取得
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Matrix<double> GetInertiaMatrix()
        {
            // The dense matrix starts as all zeros and only the diagonal is filled in order (Ixx,
            // Iyy, Izz, mass). For example, mass 2 with moments 0.1, 0.2 and 0.3 gives diag(0.1,
            // 0.2, 0.3, 2).
            Matrix<double> mat = Matrix<double>.Build.Dense(4, 4);
            mat[0, 0] = this.Ixx_kgm2;
            mat[1, 1] = this.Iyy_kgm2;
            mat[2, 2] = this.Izz_kgm2;
            mat[3, 3] = this.Mass_kg;
            return mat;
        }

        /// <summary>
        /// 複製
        /// </summary>
        public MassProperty DeepCopy()
        {
            // The copy is built with a new RigidTransform made from the 4x4 values, not by passing
            // the existing transform object along.
            return new MassProperty(_Mass, _Ixx, _Iyy, _Izz, new RigidTransform(_parentLinkFrameToMassCenterFrameTF.Values4x4));
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            // The rotation part is decoded with Euler_ZYX_deg, so the three printed angles are
            // about Z, Y and X in that order, and the translation is printed in metres. Numbers
            // are formatted in the current culture.
            return "CenterOfMass [RPY(The parent link frame to the center of mass frame) " + new Euler_ZYX_deg(_parentLinkFrameToMassCenterFrameTF).ToString() + "deg, XYZ " + _parentLinkFrameToMassCenterFrameTF.TranslateVec3f.ToString() + "m], Mass " + Mass_kg.ToString() + "kg, Inertia[ IXX " + Ixx_kgm2.ToString() + "kg/m^2, IYY " + Iyy_kgm2.ToString() + "kg/m^2, Izz " + Izz_kgm2.ToString() + "kg/m^2]";
        }
    }
}
