/*
 * Serializable tool record pairing a name and pose with geometry bytes.
 */
using MyMath;

namespace MyCore
{
    [System.Serializable]
    public class Toolcore
    {
        public string Name { get; set; }
        public Pos_XYZ_Euler_ZYX Pose { get; set; }
        public byte[] ToolGeo { get; set; }
    }
}
