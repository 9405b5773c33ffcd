/*
 * Wraps a JointCommand so Grasshopper can carry, save and convert it. Write records the pose count
 * under "X", the concrete command type's full name, the external axes, the PTP flag, the comment
 * and the rotational velocity. It then writes each pose's state values and six angles under keys
 * suffixed with that pose's index. Read rebuilds the velocity and poses from those keys and
 * recreates the saved subclass by reflection, passing the first pose, the external axes and the
 * velocity to its constructor. CastTo and CastFrom convert between the wrapper and bare commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using MathCommon;
using MyCore;
using MyMath;

namespace EltaFen
{
    public class JointCommandType: GH_Goo<JointCommand>
    {
        public JointCommandType()
        {
        }

        public JointCommandType(JointCommand c)
        {
            base.Value = c;
        }

        /// <summary>
        /// Shares the other wrapper's command reference. Duplicate goes through here, so duplicates
        /// point at the same JointCommand.
        /// </summary>
        public JointCommandType(JointCommandType ct)
        {
            base.Value = ct.Value;
        }
        
        public override JointCommand Value
        {
            get { return this.m_value; }
            set { this.m_value = value; }
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeName
        {
            get { return "JointCommand"; }
        }

        public override string TypeDescription
        {
            get { return "JointCommandType"; }
        }

        public override IGH_Goo Duplicate()
        {
            return (this.Value == null) ? new JointCommandType() : new JointCommandType(this);
        }

        public override string ToString()
        {
            return (this.Value == null) ? "Nulll" : this.Value.ToString();
        }

        public override bool Write(GH_IWriter writer)
        {
            if (this.Value == null)
            {
                writer.SetDouble("X", 0.0);
                return true;
            }
            writer.SetDouble("X", (double)this.m_value.JointValueList.JointValueList.Count);
            // FullName carries no assembly name, and Read resolves it with Type.GetType, which
            // searches only the calling assembly and the core library for such a name.
            writer.SetString("CommandType", this.m_value.GetType().FullName);

            writer.SetDouble("extax1", this.m_value.ExternalAxis.Ax1);
            writer.SetDouble("extax2", this.m_value.ExternalAxis.Ax2);
            writer.SetDouble("extax3", this.m_value.ExternalAxis.Ax3);
            writer.SetDouble("extax4", this.m_value.ExternalAxis.Ax4);

            // Only the PTP flag, the comment and the rotational velocity of MoveVel are written.
            // Read rebuilds the rest through the MovementVel constructor.
            writer.SetBoolean("IsPTP", this.m_value.MoveVel.Moveable == MovementVel.Moveable_PTP);
            writer.SetString("MoveComment", this.m_value.MoveVel.Comment);
            writer.SetDouble("MoveRotationalVelocity_radPs", this.m_value.MoveVel.RotationalVelocity_radPs);

            for (int i = 0; i < this.m_value.JointValueList.JointValueList.Count; i++)
            {
                Angleof6Axis angleof6Axis = (Angleof6Axis)this.m_value.JointValueList.JointValueList[i];
                angleof6Axis.GetRobotState();
                writer.SetInt32("RobotState" + i.ToString(), angleof6Axis.RobotState);
                writer.SetInt32("RotateCompare" + i.ToString(), angleof6Axis.RotateCompare);
                writer.SetInt32("StateCompare" + i.ToString(), angleof6Axis.StateCompare);

                // Keys carry the pose index; for example, the second pose's first angle is
                // angle_j_1_0.
                writer.SetDouble("angle_j_" + i.ToString() + "_0", angleof6Axis.Ax1);
                writer.SetDouble("angle_j_" + i.ToString() + "_1", angleof6Axis.Ax2);
                writer.SetDouble("angle_j_" + i.ToString() + "_2", angleof6Axis.Ax3);
                writer.SetDouble("angle_j_" + i.ToString() + "_3", angleof6Axis.Ax4);
                writer.SetDouble("angle_j_" + i.ToString() + "_4", angleof6Axis.Ax5);
                writer.SetDouble("angle_j_" + i.ToString() + "_5", angleof6Axis.Ax6);
            }
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            double count = reader.GetDouble("X");
            // A zero count returns true and leaves m_value as it was.
            if (count == 0.0)
            {
                return true;
            }
            // Stored axis values are multiplied by 1000 before reaching EAValue, the same scaling
            // JointCommand.DeepCopy uses.
            EAValue eAValue = new EAValue(reader.GetDouble("extax1") * 1000, reader.GetDouble("extax2") * 1000, reader.GetDouble("extax3") * 1000, reader.GetDouble("extax4") * 1000);
            string comment = reader.GetString("MoveComment");
            double rotationalVelocity_radPs= reader.GetDouble("MoveRotationalVelocity_radPs");
            int moveable;
            if (reader.GetBoolean("IsPTP"))
            {
                moveable = MovementVel.Moveable_PTP;
            }
            else
            {
                // Any record without the PTP flag comes back as LIN.
                moveable = MovementVel.Moveable_LIN;
            }
            MovementVel vel = new MovementVel(rotationalVelocity_radPs, comment, moveable);
            List<Angleof6Axis> list = new List<Angleof6Axis>();
            // count is a double, so i < count compares an int against it; a count of 3 reads
            // indices 0, 1 and 2.
            for (int i = 0; i < count; i++)
            {
                int robotState = reader.GetInt32("RobotState" + i.ToString());
                int rotateCompare = reader.GetInt32("RotateCompare" + i.ToString());
                int stateCompare = reader.GetInt32("StateCompare" + i.ToString());

                double ax = reader.GetDouble("angle_j_" + i.ToString() + "_0");
                double ax2 = reader.GetDouble("angle_j_" + i.ToString() + "_1");
                double ax3 = reader.GetDouble("angle_j_" + i.ToString() + "_2");
                double ax4 = reader.GetDouble("angle_j_" + i.ToString() + "_3");
                double ax5 = reader.GetDouble("angle_j_" + i.ToString() + "_4");
                double ax6 = reader.GetDouble("angle_j_" + i.ToString() + "_5");
                Angleof6Axis item = new Angleof6Axis(ax, ax2, ax3, ax4, ax5, ax6, robotState, rotateCompare, stateCompare);
                list.Add(item);
            }
            if (list.Count > 0)
            {
                // Only list[0] is used, even when several poses were read. The saved type needs a
                // public constructor taking (Angleof6Axis, EAValue, MovementVel), as JointCommand
                // and its ABB, KUKA and UR subclasses have; otherwise CreateInstance throws.
                this.m_value = (JointCommand)Activator.CreateInstance(Type.GetType(reader.GetString("CommandType")), list[0], eAValue, vel);
            }
            return true;
        }

        public override object ScriptVariable()
        {
            // Scripts receive the wrapped JointCommand itself, not this wrapper.
            return this.m_value;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (this.m_value == null)
            {
                return false;
            }
            // Succeeds for JointCommand and any type it can be assigned to. JointCommandType gets
            // a new wrapper over the same command, and every other target fails.
            Type valueType = typeof(JointCommand);
            Type targetType = typeof(Q);
            if (!targetType.IsAssignableFrom(valueType))
            {
                if (targetType == typeof(JointCommandType))
                {
                    target = (Q)((object)new JointCommandType(this.m_value));
                    return true;
                }
                return false;
            }
            else
            {
                target = (Q)(object)this.m_value;
                return true;
            }
        }

        public override bool CastFrom(object source)
        {
            if (source == null)
            {
                return false;
            }
            
            // The is test accepts any JointCommand subclass, while the wrapper check below matches
            // only the exact JointCommandType.
            if (source is JointCommand)
            {
                this.m_value = (JointCommand)source;
                return true;
            }
            if (source.GetType() == typeof(JointCommandType))
            {
                this.m_value = ((JointCommandType)source).Value;
                return true;
            }
            return false;
        }
    }
}
