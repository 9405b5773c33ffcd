/*
 * Stores up to four external-axis values, e1 to e4, and wraps them as Grasshopper data through
 * EAxisType. The values come from four doubles or from a list of one to four entries, and missing
 * trailing axes are padded with 0. The accessors read a value by its 1-based id, flag NaN axes,
 * convert to metres, take the maximum, copy, and format the values as text. Unset marks every axis
 * as NaN, which makes the Has checks false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyCore;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;


namespace EltaFen
{
    /// <summary>
    /// 外部轴值
    /// </summary>
    public class EAValue
    {
        /// <summary>
        /// These are public mutable fields, so any holder of an instance can change them. Use Copy
        /// to get an independent instance.
        /// </summary>
        public double e1;//外部轴值
        public double e2;
        public double e3;
        public double e4;

        /// <summary>
        /// 获取外部轴值
        /// </summary>
        public double GetValueByValueID(int id)
        {
            // Ids are 1-based. For example, id 3 returns e3, while 0 or 5 returns 0.
            switch (id)
            {
                case 1:
                    return e1;
                case 2:
                    return e2;
                case 3:
                    return e3;
                case 4:
                    return e4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 赋值函数
        /// </summary>
        public EAValue(double e1, double e2, double e3, double e4)
        {
            this.e1 = e1;
            this.e2 = e2;
            this.e3 = e3;
            this.e4 = e4;
        }

        /// <summary>
        /// 更新函数
        /// </summary>
        public EAValue(List<double> positionList)
        {
            // The list is read by count. For example, [100, 250] gives e1=100, e2=250, e3=0 and
            // e4=0. A count of 0 or more than 4 hits the default case, so all four fields stay 0
            // and [1,2,3,4,5] yields all zeros. A null list throws on .Count.
            switch (positionList.Count)
            {
                case 1:
                    this.e1 = positionList[0];
                    this.e2 = 0;
                    this.e3 = 0;
                    this.e4 = 0;
                    break;
                case 2:
                    this.e1 = positionList[0];
                    this.e2 = positionList[1];
                    this.e3 = 0;
                    this.e4 = 0;
                    break;
                case 3:
                    this.e1 = positionList[0];
                    this.e2 = positionList[1];
                    this.e3 = positionList[2];
                    this.e4 = 0;
                    break;
                case 4:
                    this.e1 = positionList[0];
                    this.e2 = positionList[1];
                    this.e3 = positionList[2];
                    this.e4 = positionList[3];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// No external axis values
        /// </summary>
        public static EAValue Unset => new EAValue(double.NaN, double.NaN, double.NaN, double.NaN);

        public double E1Val => e1;
        public double E2Val => e2;

        /// <summary>Whether the external axis has a value</summary>
        public bool HasE1 => !double.IsNaN(e1);
        /// <summary>
        /// Only NaN counts as missing. A list with one entry pads e2 with 0, so HasE2 is still true
        /// for it.
        /// </summary>
        public bool HasE2 => !double.IsNaN(e2);

        /// <summary>Values in m: the axes are kept in mm</summary>
        public double Ax1 => e1 / 1000.0;
        /// <summary>
        /// For example, e2 = 1500 gives Ax2 = 1.5.
        /// </summary>
        public double Ax2 => e2 / 1000.0;
        public double Ax3 => e3 / 1000.0;
        /// <summary>
        /// Max below uses Math.Max, which returns NaN if either argument is NaN, so Max is NaN for
        /// Unset.
        /// </summary>
        public double Ax4 => e4 / 1000.0;

        /// <summary>Largest of Ax1..Ax4</summary>
        public double Max => Math.Max(Math.Max(Ax1, Ax2), Math.Max(Ax3, Ax4));

        /// <summary>
        /// This is a new instance holding the same four doubles, so changing one does not affect
        /// the other.
        /// </summary>
        public EAValue Copy() => new EAValue(e1, e2, e3, e4);

        /// <summary>
        /// The output is in metres, in order Ax1 to Ax4, separated by spaces. For example, e1=1500,
        /// e2=0, e3=0, e4=250 prints "1.5 0 0 0.25" with a dot as the decimal separator.
        /// </summary>
        public string ToStringSpace_m_ext_rad() => Ax1 + " " + Ax2 + " " + Ax3 + " " + Ax4;

        /// <summary>
        /// ToString()
        /// </summary>
        /// <returns>输出</returns>
        public override string ToString()
        {
            // This writes the raw stored values rather than the metre values, for example
            // "1500,0,0,250".
            return this.e1.ToString() + "," + this.e2.ToString() + "," + this.e3.ToString() + "," + this.e4.ToString();
        }

    }




    /// <summary>
    /// 外部轴GH数据类
    /// </summary>
    public class EAxisType : GH_Goo<EAValue>
    {
        /// <summary>
        /// 无值构造函数
        /// </summary>
        public EAxisType()
        {
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public EAxisType(EAValue eax)
        {
        }

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="eaxT"></param>
        public EAxisType(EAxisType eaxT)
        {
        }

        /// <summary>
        /// 重写Value方法
        /// </summary>
        public override EAValue Value { get{ return null; } set { } }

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
        public override string ToString() {return null; }

        /// <summary>
        /// 重写写方法
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) { return true; }

        /// <summary>
        /// 重写读方法
        /// </summary>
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
