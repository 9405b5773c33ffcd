using System;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// The fixed frames of the robots' chains.
    /// </summary>
    public static class RobotCoordinateTFUtility
    {
        /// <summary>the UR base: world to the frame of joint 1</summary>
        public static Transform TF00
        {
            get { throw new NotImplementedException(); }
        }
    }
}
