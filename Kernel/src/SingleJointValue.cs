/*
 * Holds one float joint value with its limit. GetCopy builds a new instance from both, and nothing
 * here checks the value against the limit.
 */
using MyMath;

namespace MyCore
{
    public class SingleJointValue
    {
        public float Value { get; set; }
        public GeneralLimit Limit { get; set; }

        public SingleJointValue(float value, GeneralLimit limit)
        {
            this.Value = value;
            this.Limit = limit;
        }

        public SingleJointValue GetCopy() => new SingleJointValue(this.Value, this.Limit);
    }
}
