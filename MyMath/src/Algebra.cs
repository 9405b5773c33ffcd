namespace MyMath
{
    /// <summary>
    /// frame algebra the motion kernel's line state uses to measure travel between two frames
    /// </summary>
    public static class Algebra
    {
        /// <summary>a * b</summary>
        public static Frame Compose(Frame a, Frame b)
        {
            return a * b;
        }

        /// <summary>
        /// Relies on Frame.GetInverse, which is only valid for orthonormal axes.
        /// </summary>
        public static Frame InverseP(Frame f)
        {
            return f.GetInverse();
        }

        /// <summary>the position part of the frame</summary>
        public static Vec3f PositionPart(Frame f)
        {
            return f.Origin;
        }

        /// <summary>length of a translation</summary>
        public static float TranslationLength(Vec3f p)
        {
            return p.Norm;
        }
    }
}
