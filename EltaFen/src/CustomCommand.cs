using System.Collections.Generic;
using System.Linq;
using MyCore;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;


using EltaFen.GHTypes;

namespace EltaFen
{
    /// <summary>
    /// 自定义指令
    /// </summary>
    public class CustomCommand : RobotCmd
    {
        /// <summary>
        /// Backing field for CustomCmd; the constructor writes it only through the property.
        /// </summary>
        private string customCmd;

        /// <summary>
        /// 深拷贝，用于Pre保存
        /// </summary>
        /// <returns></returns>
        public override RobotCmd DeepCopy()
        {
            // Strings are immutable, so the copy can share the text without edits to one command
            // reaching the other.
            return new CustomCommand(CustomCmd);
        }

        /// <summary>
        /// 自定义指令内容
        /// </summary>
        public virtual string CustomCmd
        {
            get { return customCmd; }
            set { customCmd = value; }
        }


        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="s"></param>
        public CustomCommand(string s)
        {
            // This goes through the virtual property, so a subclass override of CustomCmd runs
            // here, before the subclass constructor body.
            this.CustomCmd = s;

        }

        /// <summary>
        /// ToString()方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null command text makes this throw, because ToString is called on it and the
            // constructor accepts null.
            return "<自定义指令> " + CustomCmd.ToString();
        }

        /// <summary>
        /// 自定义转JSON方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override JSON_CMD ConvetToJSONCMD(int id)
        {


            JSON_CMD j = new JSON_CMD();
            // The type is written as the enum's integer, so anything reading the JSON depends on
            // the member order of MyCore.EnumCMDType.
            j.CMDType = (int)MyCore.EnumCMDType.CUSTOM;
            j.Id = id;

            // The text is passed on as given, with no escaping or checks; the caller supplies id.
            j.movcmdstring = this.CustomCmd;

            return j;
        }
        /// <summary>
        /// 响应GH里组件的赋值操作（注1到2转换）
        /// </summary>
        /// <param name="source"></param>
        public static implicit operator CustomCommand(GH_Goo<CustomCommand> source)
        {
            // A null goo throws here instead of giving a null command.
            return source.Value;
        }

    }

}

namespace EltaFen.GHTypes
{
    internal class CustomCommandGoo : GH_Goo<CustomCommand>
    {
        /// <summary>
        /// 空值构造函数
        /// </summary>
        public CustomCommandGoo()
        {
        }

        /// <summary>
        /// 完整构造函数
        /// </summary>
        public CustomCommandGoo(EltaFen.CustomCommand cmd)
        {
        }

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="other"></param>
        public CustomCommandGoo(CustomCommandGoo other)
        {
        }

        /// <summary>
        /// 重写Value方法
        /// </summary>
        public override CustomCommand Value { get { return null; } set { } }

        /// <summary>
        /// 重写Value布尔
        /// </summary>
        public override bool IsValid { get { return true; } }

        /// <summary>
        /// 重写类型名
        /// </summary>
        public override string TypeName
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 重写类型描述方法
        /// </summary>
        public override string TypeDescription
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 重写深拷贝方法
        /// </summary>
        public override IGH_Goo Duplicate() { return null; }

        /// <summary>
        /// 重写字符串方法
        /// </summary>
        public override string ToString() { return null; }

        /// <summary>
        /// 重写写方法
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) { return true; }

        /// <summary>
        /// 重写读方法
        /// </summary>
        /// <param name="reader"></param>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return true; }

        /// <summary>
        /// 重写脚本模式赋值方法
        /// </summary>
        public override object ScriptVariable() { return null; }

        /// <summary>
        /// 重写类型转换方法（to）
        /// </summary>
        public override bool CastTo<Q>(ref Q target) { return true; }

        /// <summary>
        /// 重写类型转换方法（from）
        /// </summary>
        public override bool CastFrom(object source) { return true; }

    }
}
