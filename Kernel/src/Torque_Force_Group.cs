/*
 * Wraps a list of doubles that TFG exposes directly, so callers can change it. Count and ToString
 * read that same list.
 */
using System.Collections.Generic;

namespace MyCore
{
    public class Torque_Force_Group
    {
        public List<double> TFG => tfg;

        public Torque_Force_Group(List<double> tfg)
        {
            // A null argument becomes an empty list, so Count is 0.
            this.tfg = tfg ?? new List<double>();
        }

        public int Count => tfg.Count;

        public override string ToString()
        {
            return string.Format("力矩组：\n{0}", string.Join(", ", TFG));
        }

        private readonly List<double> tfg;
    }
}
