using Rhino.Geometry;

namespace EltaFen
{
    public static class RigidTransformCommon
    {
        /// <summary>
        /// The Rhino transform of the same 4x4 matrix
        /// </summary>
        public static Transform ToTransform(this MyMath.RigidTransform rtf)
        {
            // All 16 entries are copied one by one, so the result keeps rtf's row and column
            // layout exactly.
            Transform tf = new Transform(0.0);
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    tf[i, j] = rtf[i, j];
            return tf;
        }
    }
}
