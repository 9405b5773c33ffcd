/*
 * Plain data holders with no logic of their own: lists of robot joints and link groups, two string
 * properties for a MAC and a CPU value, and a list of Rhino lines carried with an integer index.
 */
using Grasshopper.Kernel.Types;
using MyCore;
using MyMath;
using Newtonsoft.Json;

namespace EltaFen
{
    public class Joint_Link
    {
        public System.Collections.Generic.List<MyMath.RobotJoint> Joints;

        public System.Collections.Generic.List<LinkGroup> Links;

        private Joint_Link(System.Collections.Generic.List<MyMath.RobotJoint> joints, System.Collections.Generic.List<LinkGroup> links)
        {
        }
    }

    public class User_Hard_Info
    {
        private string _MAC;

        private string _CPU;

        /// <summary>
        /// Both properties read and write their backing fields directly, with no checks on null or
        /// empty strings.
        /// </summary>
        public string MAC { get { return _MAC; } set { _MAC = value; } }
        public string CPU { get { return _CPU; } set { _CPU = value; } }
    }
	
	 public class TrajectoryLines
    {
        private System.Collections.Generic.List<Rhino.Geometry.Line> _trajLines;

        public System.Collections.Generic.List<Rhino.Geometry.Line> TrajLines { get { return _trajLines; } set { _trajLines = value; } }

        public int MostNearSegmentFinishedIndex;
    }
}
