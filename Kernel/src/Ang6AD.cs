using System;

namespace MyCore
{
    /// <summary>
    /// six axis angles in degrees
    /// </summary>
    public class Ang6AD : Ang
    {
        public Ang6AD(double ax1, double ax2, double ax3, double ax4, double ax5, double ax6) : base(ax1, ax2, ax3, ax4, ax5, ax6)
        {
        }

        /// <summary>
        /// Builds a new array on every call, so writing into it leaves the axes unchanged. The
        /// indexer throws IndexOutOfRangeException outside 0..5.
        /// </summary>
        public double[] Values => new[] { Ax1, Ax2, Ax3, Ax4, Ax5, Ax6 };

        public double this[int i] => Values[i];

        /// <summary>brings every angle into [-180, 180]</summary>
        public void Normalize()
        {
            Ax1 = Wrap(Ax1); Ax2 = Wrap(Ax2); Ax3 = Wrap(Ax3); Ax4 = Wrap(Ax4); Ax5 = Wrap(Ax5); Ax6 = Wrap(Ax6);
        }

        /// <summary>
        /// Uses Math.Round's to-even rounding: 190 gives -170, 540 gives -180, 180 stays 180 and
        /// -180 stays -180.
        /// </summary>
        private static double Wrap(double deg) => deg - 360.0 * Math.Round(deg / 360.0);
    }

    /// <summary>
    /// seven axis angles in degrees
    /// </summary>
    public class Ang7AD : Ang
    {
        public double Ax7;

        public Ang7AD(double ax1, double ax2, double ax3, double ax4, double ax5, double ax6, double ax7) : base(ax1, ax2, ax3, ax4, ax5, ax6)
        {
            Ax7 = ax7;
        }
    }

    /// <summary>
    /// six axis angles in radians
    /// </summary>
    public class Ang6ARad : Ang
    {
        public Ang6ARad(double ax1, double ax2, double ax3, double ax4, double ax5, double ax6) : base(ax1, ax2, ax3, ax4, ax5, ax6)
        {
        }
    }
}
