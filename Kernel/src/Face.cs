/*
 * Plain container for a polygon's vertex list and normal. The constructor stores the given list
 * reference without copying it.
 */
using MyMath;
using System.Collections.Generic;

namespace MyCore
{
    public class Face
    {
        #region  Encapsulation  =============================================
        public Face(List<Vec3f> verts, Vec3f n) { Vertices = verts; Normal = n; }

        public List<Vec3f> Vertices;
        public Vec3f Normal;
        #endregion

    }
}
