/*
 * An immutable pair of floats, Min and Max, stored exactly as given. Nothing checks that min is at
 * most max.
 */
using System.Runtime.CompilerServices;

namespace MyMath
{
    /// <summary>
    /// 区間
    /// </summary>
    public struct Intvl
    {
        private readonly float _Min;
        private readonly float _Max;

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Intvl(float min, float max)
        {
            this._Min = min;
            this._Max = max;
        }

        public float Min
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get { return this._Min; }
        }
        public float Max
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get { return this._Max; }
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            // The output has the form "Min=a Max=b", with the floats formatted in the current
            // culture.
            return string.Format("Min={0} Max={1}", this.Min, this.Max);
        }
    }
}
