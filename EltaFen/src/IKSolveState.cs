/*
 * Mutable holder grouping a target plane, its joint values and an error.
 */
using MyCore;
using Rhino.Geometry;

namespace EltaFen
{
    internal class IKSolveState
    {
        public double Error;
        public JointValueGroup JointValues;
        public Plane TargetPlane;

        public IKSolveState()
        { }
    }
}
