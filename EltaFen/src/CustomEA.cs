/*
 * Models a custom external axis made of moving parts and carries it through Grasshopper wires.
 * CustomEAPart describes one part: its link model, motion direction, value id, value interval,
 * coupling and rotation flags, and rotation origin. CustomEAPartGroup collects parts under a zero
 * plane and a display flag, and neither can be reassigned after construction. CustomEAPartType and
 * CustomEAPartGroupType wrap a part or a group as Grasshopper data, and their CastFrom accepts
 * either the bare object or another wrapper. CustomEA hands a root group and a tcp group to
 * ExternalDevice. Its overrides return the command list they are given, map every axis value to
 * the world XY plane, and draw no preview geometry.
 */
using Rhino.Geometry;
using System.Collections.Generic;
using Newtonsoft.Json;
using Rhino.Display;
using System.Management;

using MyCore;
using Grasshopper.Kernel.Types;


namespace EltaFen
{
    ////////////自定义外轴类///

    /// <summary>
    /// 自定义外轴组最小单元部件
    /// </summary>
    public class CustomEAPart
    {
        private SingleLink eaPartMesh;//当前电机3D模型
        private Vector3d direction;//当前的运动方向向量
        /// <summary>
        /// The name suggests this id matches the numbering used by EAValue.GetValueByValueID, where
        /// only 1 to 4 select e1 to e4. Any other id read there yields 0, which cannot be told
        /// apart from a stored zero.
        /// </summary>
        private int valueID;//应该对应电机顺序号
        /// <summary>
        /// The interval is stored exactly as given: nothing here checks that T0 is below T1, and
        /// nothing clamps a value into it.
        /// </summary>
        private Interval valueLimit;//限制的数值区间（确定输入值与输出值的关系域与值域）
        private bool isCoupling;//默认用不耦合，此项处理的是滚轮情况
        private bool isRotate;//默认用不转动，此项处理的是转台情况
        /// <summary>
        /// The constructor requires this argument for every part, whether or not isRotate is set.
        /// </summary>
        private Point3d rotateOrigin;//旋转中心，默认为原点

        /// <summary>
        /// 当前电机3D模型
        /// </summary>
        public SingleLink EAPartMesh
        {
            get
            {
                return eaPartMesh;
            }
            set
            {
                eaPartMesh = value;
            }
        }

        /// <summary>
        /// 当前的运动方向向量
        /// </summary>
        public Vector3d Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        /// <summary>
        /// 应该对应电机顺序号
        /// </summary>
        public int ValueID
        {
            get
            {
                return valueID;
            }
            set
            {
                valueID = value;
            }
        }

        /// <summary>
        /// 限制的数值区间
        /// </summary>
        public Interval ValueLimit
        {
            get
            {
                return valueLimit;
            }
            set
            {
                valueLimit = value;
            }
        }

        /// <summary>
        /// 默认用false，也就是不耦合，此项处理的是滚轮情况
        /// </summary>
        public bool IsCoupling
        {
            // This property has no setter, so coupling can only be chosen through the constructor
            // and cannot change for the life of the part.
            get
            {
                return isCoupling;
            }
        }

        /// <summary>
        /// 默认用false，也就是不转动，此项处理的是转台情况
        /// </summary>
        public bool IsRotate
        {
            get
            {
                return isRotate;
            }
            set
            {
                isRotate = value;
            }
        }

        /// <summary>
        /// 旋转中心
        /// </summary>
        public Point3d RotateOrigin
        {
            get
            {
                return rotateOrigin;
            }
            set
            {
                rotateOrigin = value;
            }
        }

        ///自定义外轴初始化函数
        public CustomEAPart(SingleLink robotMesh, Vector3d direction, int valueID, Interval valueLimit, bool iscoupling, bool isrotate, Point3d rotateOri)
        {
            this.EAPartMesh = robotMesh;
            this.Direction = direction;
            this.ValueID = valueID;
            this.ValueLimit = valueLimit;
            // The field is written directly because IsCoupling is read-only. isRotate is written
            // the same way, although it could go through its setter with the same result.
            this.isCoupling = iscoupling;
            this.isRotate = isrotate;
            this.RotateOrigin = rotateOri;
        }

    }


    /// <summary>
    /// 自定义外轴组
    /// </summary>
    public class CustomEAPartGroup
    {
        private Plane zeroPlane;//以某个基坐标构建零位，默认世界坐标
        private bool isDisplayGeo;//组内所有自定义单轴部件是否作为实物显示
        private List<CustomEAPart> extParts;//轴组内包含的自定义单轴部件

        /// <summary>
        /// 构建的控制外轴零位姿态
        /// </summary>
        public Plane ZeroPlane
        {
            get
            {
                return zeroPlane;
            }
            // The private setters stop callers from replacing the plane, the flag or the list.
            // ExtParts still returns the list itself, so callers can add or remove parts in it.
            private set
            {
                zeroPlane = value;
            }
        }

        /// <summary>
        /// 是否显示自定义外轴组
        /// </summary>
        public bool IsDisplayGeo
        {
            get
            {
                return isDisplayGeo;
            }
            private set
            {
                isDisplayGeo = value;
            }
        }

        /// <summary>
        /// 生成自定义外轴组
        /// </summary>
        public List<CustomEAPart> ExtParts
        {
            get
            {
                return extParts;
            }
            private set
            {
                extParts = value;
            }
        }

        /// <summary>
        /// 外轴初始化函数
        /// </summary>
        /// <param name="zeroPlane"></param>
        /// <param name="isDisplayGeo"></param>
        /// <param name="eaParts"></param>
        public CustomEAPartGroup(Rhino.Geometry.Plane zeroPlane, bool isDisplayGeo, params CustomEAPart[] eaParts)
        {
            this.ZeroPlane = zeroPlane;
            this.IsDisplayGeo = isDisplayGeo;
            this.ExtParts = new List<CustomEAPart>();
            // The parts are copied into a new list, so later changes to the caller's array do not
            // affect the group. Calling with no parts gives an empty list. Passing null explicitly
            // as the array makes the foreach throw a NullReferenceException.
            foreach (CustomEAPart ca in eaParts)
            {
                ExtParts.Add(ca);
            }
        }

    }


    /// <summary>
    /// 自定义外轴部件类GH数据类
    /// </summary>
    public class CustomEAPartType : GH_Goo<CustomEAPart>
    {
        //构造函数
        public CustomEAPartType()
        {
        }
        public CustomEAPartType(CustomEAPart cep)
        {
            Value = cep;
        }
        public CustomEAPartType(CustomEAPartType ceptype)
        {
            // This copies the reference, so the new wrapper and the original point to the same
            // CustomEAPart object.
            Value = ceptype.Value;
        }

        /// <summary>
        /// 重写gh数据值
        /// </summary>
        public override CustomEAPart Value { get { return m_value; } set { m_value = value; } }

        /// <summary>
        /// 重写GH数据是否可用
        /// </summary>
        public override bool IsValid { get { return true; } }

        /// <summary>
        /// 重写GH数据类名
        /// </summary>
        public override string TypeName
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 重写GH数据类描述
        /// </summary>
        public override string TypeDescription
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        public override IGH_Goo Duplicate() { return null; }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString() { return null; }

        /// <summary>
        /// 填充
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) { return true; }

        /// <summary>
        /// 反向赋值
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return true; }

        /// <summary>
        /// 类型转换
        /// </summary>
        public override bool CastFrom(object source)
        {
            // The cast accepts a bare CustomEAPart or a CustomEAPartType that holds one. A wrapper
            // with a null Value, or a source of any other type, falls through to null. In that
            // case the method returns false and leaves the current Value unchanged.
            CustomEAPart part = source as CustomEAPart ?? (source as CustomEAPartType)?.Value;
            if (part == null) return false;
            Value = part;
            return true;
        }
    }

    /// <summary>
    /// 自定义外轴组GH数据类
    /// </summary>
    public class CustomEAPartGroupType : GH_Goo<CustomEAPartGroup>
    {
        //构造类
        public CustomEAPartGroupType()
        {
        }
        public CustomEAPartGroupType(CustomEAPartGroup ceag)
        {
            Value = ceag;
        }
        public CustomEAPartGroupType(CustomEAPartGroupType ceagtype)
        {
            Value = ceagtype.Value;
        }

        /// <summary>
        /// 重写GH数据值
        /// </summary>
        public override CustomEAPartGroup Value {get { return m_value; } set { m_value = value; } }

        /// <summary>
        /// 重写GH数据是否可用
        /// </summary>
        public override bool IsValid { get { return true; } }

        /// <summary>
        /// 重写GH数据类名
        /// </summary>
        public override string TypeName
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 重写GH数据描述
        /// </summary>
        public override string TypeDescription
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        public override IGH_Goo Duplicate() { return null; }

        /// <summary>
        /// ToString（）
        /// </summary>
        public override string ToString() { return null; }

        /// <summary>
        /// 填充
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) { return true; }

        /// <summary>
        /// 反向填充
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return true; }

        /// <summary>
        /// 类型转换
        /// </summary>
        public override bool CastFrom(object source)
        {
            // This follows the same rule as the part cast: a bare group or a wrapper holding one
            // is accepted, and anything else returns false without touching Value.
            CustomEAPartGroup group = source as CustomEAPartGroup ?? (source as CustomEAPartGroupType)?.Value;
            if (group == null) return false;
            Value = group;
            return true;
        }
    }

    /// <summary>
    /// 外轴类
    /// </summary>
    public class CustomEA : ExternalDevice
    {
        /// <summary>
        /// Both groups are passed unchanged to ExternalDevice, and this class stores nothing of its
        /// own.
        /// </summary>
        public CustomEA(CustomEAPartGroup rootEAGp, CustomEAPartGroup tcpEAGp) : base(rootEAGp, tcpEAGp) { }

        /// <summary>
        /// 设置外轴
        /// </summary>
        public override List<RobotCmd> GetModifiedMovCmdByRootEAForFile(List<RobotCmd> RawCommands)
        {
            // The same list instance comes back, so the caller's commands are neither copied nor
            // modified.
            return RawCommands;
        }

        /// <summary>
        /// 构建
        /// </summary>
        internal override Plane GetPlaneByEAxisValue(EAValue e)
        {
            // The axis values in e are not read, so every input maps to the world XY plane.
            return Plane.WorldXY;
        }

        /// <summary>
        /// 转台转换
        /// </summary>
        public override void GetExternalDeviceGeoForPreview(EAValue e, Robot6D robot)
        {
        }
    }
}
