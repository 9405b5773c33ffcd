using System;
using System.Collections.Generic;

namespace EltaFen
{
    /// <summary>
    /// The line speed (mm/s) a move reaches from an acceleration level.
    /// </summary>
    public class AccModeToSpeed
    {
        /// <summary>
        /// An acceleration level, paired with the line speed in mm/s that it reaches.
        /// </summary>
        public int acceSpeedJLevel;
        public double speedMMperSecond;

        /// <summary>the LIN table, highest level first</summary>
        public static List<AccModeToSpeed> LINModeTable
        {
            get { throw new NotImplementedException(); }
        }
    }
}
