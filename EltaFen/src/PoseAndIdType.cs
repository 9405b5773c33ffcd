/*
 * Wraps a pose with an id for the Grasshopper canvas. The copy constructor builds a separate pose
 * instance. Write and Read store the six values and the index under matching keys. CastTo gives an
 * action point at the pose position. CastFrom accepts a plane, a transform or an action point, and
 * every pose it creates gets index -1.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Windows.Forms;

using Rhino.Geometry;

namespace EltaFen
{
    public class PoseAndIdType : GH_Goo<Pose_mm_AndId>
    {


        public PoseAndIdType()
        {
            this.m_value = null;
        }


        public PoseAndIdType(Pose_mm_AndId c)
        {
            this.m_value = c;
        }

        public PoseAndIdType(PoseAndIdType ct)
        {
            // A source with no value leaves this wrapper's value null.
            if (ct.m_value == null) return;
            this.m_value = new Pose_mm_AndId(ct.m_value.X_mm, ct.m_value.Y_mm, ct.m_value.Z_mm, ct.m_value.A, ct.m_value.B, ct.m_value.C,ct.m_value.Index);
        }

        /// <summary>
        /// The data of a Loc type is the X,Y,Z and ABC
        /// </summary>
        public override Pose_mm_AndId Value
        {
            get { return m_value; }
            set { this.m_value = value; }


        }
        //If X,Y,Z.A,B,C是双精度浮点型，那么有效性一直是真
        public override bool IsValid
        {
            get { return true; }
        }

        //如下是该类型的名称
        public override string TypeName
        {
            get { return "Pose_mm System"; }
        }

        public override string TypeDescription
        {
            // Reads the value's fields directly, so a value must be set before the description is
            // asked for.
            get { return "value.X_mm" + this.Value.X_mm + "; value.Y_mm:" + this.Value.Y_mm + "; value.Z:" + this.Value.Z_mm + "; value.A:" + this.m_value.A + "; value.B:" + this.m_value.B + "; value.C:" + this.m_value.C; }
        }

        /// <summary>
        /// 复制自己,调用下面的函数，将X,Y,Z.A,B,C都复制一遍得到一个新的Loc并将它返回
        /// </summary>
        /// <returns></returns>
        public override IGH_Goo Duplicate()
        {
            return new PoseAndIdType(this);
        }

        public override string ToString()
        {
            return "Value.X_mm" + this.Value.X_mm + "; value.Y_mm:" + this.Value.Y_mm + "; value.Z:" + this.Value.Z_mm + "; value.A:" + this.m_value.A + "; value.B:" + this.m_value.B + "; value.C:" + this.m_value.C; ;
        }


        /// <summary>
        /// The keys written here must match those read in Read; the angles are stored as A_rx, B_ry
        /// and C_rz.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            writer.SetDouble("X_mm", Value.X_mm);
            writer.SetDouble("Y_mm", Value.Y_mm);
            writer.SetDouble("Z_mm", Value.Z_mm);
            writer.SetDouble("A_rx", Value.A);
            writer.SetDouble("B_ry", Value.B);
            writer.SetDouble("C_rz", Value.C);
            writer.SetInt32("Index", Value.Index);
            return base.Write(writer);
        }



        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            double x_mm = reader.GetDouble("X_mm");
            double y_mm = reader.GetDouble("Y_mm");
            double z_mm = reader.GetDouble("Z_mm");
            double a = reader.GetDouble("A_rx");
            double b = reader.GetDouble("B_ry");
            double c = reader.GetDouble("C_rz");
            // Data saved without an Index key loads with index -1, the same id used for poses made
            // by casting.
            int index = -1;
            reader.TryGetInt32("Index", ref index);
            m_value = new Pose_mm_AndId(x_mm, y_mm, z_mm, a, b, c,index);
            return base.Read(reader);
        }


        /// <summary>
        /// 如果作为输出参数，应该返回的类型
        /// </summary>
        /// <returns></returns>
        public override object ScriptVariable()
        {
            return Value;
        }

        //整体输入转换为当前Type
        public override bool CastTo<Q>(ref Q target)
        {
            
            if (typeof(Q).IsAssignableFrom(typeof(ActionPoint)))            //target应该当成什么类型进行返回
            {
                // Only the position is passed on, with radius 0; the orientation is dropped. Index
                // 7 gives an action point named "REN7" with id 7.
                target = (Q)(object)new ActionPoint("REN" + Value.Index, RoboDK.API.Item.ITEM_TYPE_TARGET, Value.Index, new Point3d(Value.X_mm, Value.Y_mm, Value.Z_mm), 0);
                return true;
            }
            return false;
        }



        //从外部类型转换到当前Type
        public override bool CastFrom(object source)
        {
            if (source is Plane)
            {
                // Mapping WorldXY onto the plane gives a transform whose translation is the plane
                // origin and whose rotation is the plane's axes. The pose constructor then turns
                // that transform into XYZABC.
                this.Value = new Pose_mm_AndId(Transform.PlaneToPlane(Plane.WorldXY, (Plane)source), -1);
                return true;
            }
            if (source is Transform)
            {
                this.Value = new Pose_mm_AndId((Transform)source, -1);
                return true;
            }
            if (source is ActionPoint)
            {
                // If the action point's pose is not the expected XYZABC type, the `as` cast yields
                // null and the pose constructor throws.
                this.Value = new Pose_mm_AndId((source as ActionPoint).GetPoseFromActionPoint() as Pos_XYZ_Euler_ZYX_KUKA, -1);
                return true;
            }

            else return false;
        }

    }

}
