/*
 * Packs four float joint values into a struct and turns them into an array, a JSON array or
 * comma-separated text. EAValueRoot pairs such a value with a root frame.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MyMath;

namespace MyCore
{
    /// <summary>
    /// 用于变位机的四个关节值
    /// </summary>
    public struct EAValue
    {
        
        #region Constructor  =============================================
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="e1"></param>
        /// <param name="e2"></param>
        /// <param name="e3"></param>
        /// <param name="e4"></param>
        public EAValue(float e1, float e2, float e3, float e4) : this()
        { this.e1 = e1; this.e2 = e2; this.e3 = e3; this.e4 = e4; }
        #endregion

        #region Property  =============================================
        /// <summary>
        /// EAValue is a struct, so setting E1 to E4 on a copy, such as one returned by a property,
        /// leaves the original unchanged.
        /// </summary>
        public float E1 { get => e1; set => e1 = value; }
        public float E2 { get => e2; set => e2 = value; }
        public float E3 { get => e3; set => e3 = value; }
        public float E4 { get => e4; set => e4 = value; }
        /// <summary>
        /// 
        /// </summary>
        private float e1, e2, e3, e4;
        #endregion

        /// <summary>
        /// Builds a new array on each call, in the order e1 to e4, so writing to that array does
        /// not alter this value. ToJSON is built on it.
        /// </summary>
        public float[] ToData() => new[] { e1, e2, e3, e4 };

        public JToken ToJSON() => JArray.FromObject(ToData());

        /// <summary>
        /// Invariant culture keeps the decimal separator a dot, so the commas stay unambiguous. For
        /// example, 1.5, 0, 0, 2 gives 1.5,0,0,2.
        /// </summary>
        public string ToVectorString() => System.FormattableString.Invariant($"{e1},{e2},{e3},{e4}");

        /// <summary>
        /// Example: the prefix "EA" with the default value gives EA (0,0,0,0).
        /// </summary>
        public string ToString(string prefix) => prefix + " (" + ToVectorString() + ")";
    }

    public class EAValueRoot
    {
        #region Property  =============================================
        private EAValue value;
        private Frame rootFrame;
        public EAValue EaV { get => default(EAValue); set { } }
        public Frame RootFrame { get => default(Frame); set { } }
        #endregion

        #region  Constructor  =============================================
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eav"></param>
        /// <param name="rootframe"></param>
        public EAValueRoot(EAValue eav, Frame rootframe) { EaV = eav; RootFrame = rootframe; }
        #endregion
    }
}
