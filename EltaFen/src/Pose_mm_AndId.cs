using System;
using System.Linq;
using Rhino.Geometry;
using MyMath;

namespace EltaFen
{
    public partial class Pose_mm_AndId
    {
        /// <summary>
        /// A, B and C hold degrees. Every getter converts them with degreesToRadians, and every
        /// setter converts back from radians.
        /// </summary>
        public double X_mm;
        public double Y_mm;
        public double Z_mm;
        public double A;
        public double B;
        public double C;

        /// <summary>
        /// Every constructor shown overwrites this -1 with its id argument.
        /// </summary>
        private int index=-1;
        public virtual int Index { set { this.index = value; } get { return this.index; } }
        
        #region 完全构造函数


        /// <summary>
        /// Creat an Instance of the POS representation from a transffrom only format.
        /// Rev in 6.26: also convert the Transformation to XYZ Eulcudean with ZYX rotation matrix,以符合库卡的表示方法
        /// </summary>
        /// <param name="tool_tf_mm"></param>
        public Pose_mm_AndId(Transform tool_tf_mm, int id) : this(Pos_XYZ_Euler_ZYX_KUKA.TransfromToXYZABC_KUKA(tool_tf_mm), id) { }


        /// <summary>
        /// Creat an Instance of the POS representation from a XYZABCformat.
        /// </summary>
        /// <param name="xYZABC"></param>
        public Pose_mm_AndId(Pos_XYZ_Euler_ZYX_KUKA xYZABC, int id)
        {
            // The Transform constructor chains here, so a null result from its conversion also
            // ends in this exception.
            if (xYZABC == null) throw new Exception("In Pose_mm:Unvalid XYZABC");

            this.X_mm = xYZABC.X_mm;
            this.Y_mm = xYZABC.Y_mm;
            this.Z_mm = xYZABC.Z_mm;
            this.A = xYZABC.A;
            this.B = xYZABC.B;
            this.C = xYZABC.C;
            this.index = id;
        }

        public Pose_mm_AndId(double x, double y, double z, double a, double b, double c, int id)
        {
            this.X_mm = x;
            this.Y_mm = y;
            this.Z_mm = z;
            this.A = a;
            this.B = b;
            this.C = c;
            this.index = id;
        }
        #endregion

        /// <summary>
        /// Returns a new Cartesian point and deep copy of the current one.
        /// </summary>
        /// <returns></returns>
        public Pose_mm_AndId Duplicate()
        {
            // All fields are value types, so the copy shares no state with this instance, index
            // included.
            return new Pose_mm_AndId(this.X_mm, this.Y_mm, this.Z_mm, this.A, this.B, this.C, this.index);
        }



        public virtual RotVector_rad RotVector
        {
            set
            {
                // Radians to degrees, e.g. π/2 becomes 90.
                this.A = value.A_rad * (180.0 / Math.PI);
                this.B = value.B_rad * (180.0 / Math.PI);
                this.C = value.C_rad * (180.0 / Math.PI);

            }
            get
            {
                return new RotVector_rad(degreesToRadians(this.A), degreesToRadians(this.B), degreesToRadians(this.C));
            }
        }


        /// <summary>
        /// Get the transformation matrix from the current point.
        /// </summary>
        /// <returns></returns>
        public virtual Transform TargetMatrix_mm
        {
            set
            {
                this.X_mm = value.M03;
                this.Y_mm = value.M13;
                this.Z_mm = value.M23;
                // Yaw, pitch and roll come back in radians and are stored in degrees as A, B and
                // C. The translation above is taken straight from the last column.
                value.GetYawPitchRoll(out double yaw, out double pitch, out double roll);
                this.A = yaw * (180.0 / Math.PI);
                this.B = pitch * (180.0 / Math.PI);
                this.C = roll * (180.0 / Math.PI);
            }
            get
            {
                // This is the same Rz(A)·Ry(B)·Rx(C) product as Pose_KUKA.GetRotationTransform,
                // and the two should stay in step. Example: A=90, B=C=0, X_mm=100 gives a matrix
                // that sends the X axis onto Y and the origin to (100, 0, 0).
                Transform transform_forCoordianteConver = new Transform(0.0)
                {
                    M00 = Math.Cos(degreesToRadians(A)) * Math.Cos(degreesToRadians(B)),
                    M01 = Math.Cos(degreesToRadians(A)) * Math.Sin(degreesToRadians(B)) * Math.Sin(degreesToRadians(C)) - Math.Sin(degreesToRadians(A)) * Math.Cos(degreesToRadians(C)),
                    M02 = Math.Cos(degreesToRadians(A)) * Math.Sin(degreesToRadians(B)) * Math.Cos(degreesToRadians(C)) + Math.Sin(degreesToRadians(A)) * Math.Sin(degreesToRadians(C)),


                    M10 = Math.Sin(degreesToRadians(A)) * Math.Cos(degreesToRadians(B)),
                    M11 = Math.Sin(degreesToRadians(A)) * Math.Sin(degreesToRadians(B)) * Math.Sin(degreesToRadians(C)) + Math.Cos(degreesToRadians(A)) * Math.Cos(degreesToRadians(C)),
                    M12 = Math.Sin(degreesToRadians(A)) * Math.Sin(degreesToRadians(B)) * Math.Cos(degreesToRadians(C)) - Math.Cos(degreesToRadians(A)) * Math.Sin(degreesToRadians(C)),


                    M20 = -Math.Sin(degreesToRadians(B)),
                    M21 = Math.Cos(degreesToRadians(B)) * Math.Sin(degreesToRadians(C)),
                    M22 = Math.Cos(degreesToRadians(B)) * Math.Cos(degreesToRadians(C)),
                    M33 = 1.0
                };
                // The translation is written after the initializer because that initializer starts
                // from an all-zero matrix.
                transform_forCoordianteConver.M03 = X_mm;
                transform_forCoordianteConver.M13 = Y_mm;
                transform_forCoordianteConver.M23 = Z_mm;
                return transform_forCoordianteConver;
            }
        }

        public virtual Quaternion TargetQuat
        {
            set
            {
                var euler = MyMath.MyMaths3D.ToEulerAngles(value);
                // This goes through the TargetMatrix_mm setter with a rotation-only matrix, so
                // X_mm, Y_mm and Z_mm are set to 0 as well.
                this.TargetMatrix_mm = Transform.RotationZYX(euler[2],euler[1],euler[0]); 
            }
            get
            {
                // The factors are multiplied Z·Y·X to mirror the matrix order of TargetMatrix_mm.
                // The float casts keep only about seven significant digits of each angle.
                return (System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.UnitZ, (float)degreesToRadians(A)) * System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.UnitY, (float)degreesToRadians(B)) * System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.UnitX, (float)degreesToRadians(C))).GetRHQuaternion();
            }
        }

        /// <summary>
        /// 根据KUKA地坐标计算方法计算出XYZABC地方法。
        /// </summary>
        /// <returns></returns>
        public virtual Pos_XYZ_Euler_ZYX_KUKA ToGetXYZABC()
        {
            // The stored values are copied as they are, with no conversion.
            return new Pos_XYZ_Euler_ZYX_KUKA(this.X_mm, this.Y_mm, this.Z_mm, this.A, this.B, this.C);
        }

        /*                                      Important!!
         * Kuka's Euler Angle Convention is a littel different from the general one,
         * since they give a A,B,C angle in a intrinsic way,but they use the Extrinsic
         * form to calculate the rotation matrix.
         * -------
         * So, while we convert a XYZABC posture into Transformation, we should use 
         * the opposite angle.That's to say, the rotation matrix Calculation MUST
         * follow the following reference coordination:
         *                          Z-Y-X (ZYX)
         */


    }
}
