using MyMath;
using System.Collections.Generic;

namespace MyCore
{
    public class Face
    {
        #region  Encapsulation  =============================================
        public Face(List<Vec3f> verts, Vec3f n) { }
        #endregion

    }
}
