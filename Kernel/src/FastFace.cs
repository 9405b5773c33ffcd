/*
 * Holds one face as the list of vertex ids passed to its constructor.
 */
using System.Collections.Generic;
using MyMath;
namespace MyCore
{
    public class FastFace
    {
        public List<uint> VerticesId;
        public FastFace(List<uint> vid, Vec3f n)
        {
            VerticesId = vid;
        }
    }
}
