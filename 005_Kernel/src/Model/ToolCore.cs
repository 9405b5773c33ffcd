using MyMath;

namespace MyCore
{
    [System.Serializable]
    public class Toolcore
    {
        public string Name { get; set; }
        public PosEuler Pose { get; set; }
        public byte[] ToolGeo { get; set; }
    }
}
