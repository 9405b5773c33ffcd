using System;
using System.Collections.Generic;
using MyMath;

namespace EltaFen
{
    public class RobotWrapper
    {
        private readonly ArmXD _robot;
        private readonly JointOffset root_offset;
        private readonly JointOffset tcp_offset;

        public ArmXD Robot { get { return _robot; } }
        public JointOffset RootOffset { get { return root_offset; } }
        public JointOffset TCPOffset { get { return tcp_offset; } }
        public RobotWrapper(ArmXD robot, JointOffset rootOffset, JointOffset tCPOffset)
        {
            _robot = robot;
            root_offset = rootOffset;
            tcp_offset = tCPOffset;
        }

        public static implicit operator ArmXD(RobotWrapper robotWrapper)
        {
            return robotWrapper._robot;
        }
        public static implicit operator ArmXDType(RobotWrapper robotWrapper)
        {
            return new ArmXDType(robotWrapper);
        }

        public override string ToString()
        {
            return _robot.ToString();
        }
    }

    public class RobotPackage
    {
        private List<RobotWrapper> _robotPackage = new List<RobotWrapper>();
        public List<RobotWrapper> List { get { return _robotPackage; } set { _robotPackage = value; } }

        public RobotPackage()
        {
            _robotPackage = new List<RobotWrapper>();
        }

        public RobotPackage(ArmXD robot)
        {
            _robotPackage = new List<RobotWrapper> { new RobotWrapper(robot, null, null) };
        }
        public RobotPackage(RobotWrapper robot)
        {
            _robotPackage = new List<RobotWrapper> { robot };
        }

        public RobotPackage(ArmXD robot, JointOffset root_offset = null, JointOffset tcp_offset = null)
        {
            _robotPackage = new List<RobotWrapper> { new RobotWrapper(robot, root_offset, tcp_offset) };
        }

        public RobotPackage(List<RobotWrapper> list)
        {
            _robotPackage = list;
        }

        public ArmXD MainRobot
        {
            get {
                if (_robotPackage.Count == 0)
                    throw new Exception("(RobotPackage)robot list empty");
                return _robotPackage[0];
            }
        }

        public RobotWrapper this[int i]
        {
            get { return _robotPackage[i]; }
        }

        public override string ToString()
        {
            string str = $"RobotPackage ({_robotPackage.Count}):";
            foreach (var item in _robotPackage)
            {
                str += $" {item}";
            }
            return str;
        }
    }

    public class RobotWrapperType : Grasshopper.Kernel.Types.GH_Goo<RobotWrapper>
    {
        public RobotWrapperType() : base() { }

        public RobotWrapperType(ArmXD arm) : base(new RobotWrapper(arm, null, null)) { }
        public RobotWrapperType(RobotWrapper robot) : base(robot) { }

        public RobotWrapperType(RobotWrapperType robottype) : base(robottype) { }

        public override RobotWrapper Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeName
        {
            get
            {
                return "Robot";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "Robot";
            }
        }

        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            return new RobotWrapperType(this);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public override object ScriptVariable()
        {
            return Value;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            bool success;
            if (typeof(Q).IsAssignableFrom(m_value.Robot.GetType()))
            {
                target = (Q)((object)m_value.Robot);
                success = true;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(RobotWrapper)))
            {
                target = (Q)((object)m_value);
                success = true;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(RobotWrapperType)))
            {
                target = (Q)((object)this);
                success = true;
            }
            else
            {
                success = false;
            }
            return success;
        }

        public override bool CastFrom(object source)
        {
            bool success;
            if (source == null)
            {
                success = false;
            }
            else if (typeof(ArmXD).IsAssignableFrom(source.GetType()))
            {
                this.m_value = new RobotWrapper((ArmXD)source, null, null);
                success = true;
            }
            else if (typeof(RobotWrapper).IsAssignableFrom(source.GetType()))
            {
                this.m_value = (RobotWrapper)source;
                success = true;
            }
            else if (typeof(RobotWrapperType).IsAssignableFrom(source.GetType()))
            {
                this.m_value = ((RobotWrapperType)source).Value;
                success = true;
            }
            else
            {
                success = false;
            }
            return success;
        }
    }
}
