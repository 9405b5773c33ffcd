using System;
using System.Globalization;
using System.Linq;

namespace EltaFen
{
    /// <summary>
    /// The joint move command text of each robot, from the joint values written with spaces (Angleof6Axis.ToStringSpace_m:
    /// six angles in rad): ABB and KUKA write degrees, UR radians.
    /// </summary>
    public static class JoingCommandUtility
    {
        /// <summary>RAPID absolute joint move to the angles, external axes unused (9E9), with the flange as tool</summary>
        public static string ABBAngCommand(string angles)
        {
            // For example, "0 3.14159265 0 0 0 0" gives "MoveAbsJ
            // [[0,180,0,0,0,0],[9E9,9E9,9E9,9E9,9E9,9E9]],v1000,fine,tool0;".
            return "MoveAbsJ [[" + string.Join(",", Degrees(angles)) + "],[9E9,9E9,9E9,9E9,9E9,9E9]],v1000,fine,tool0;";
        }

        /// <summary>KRL point-to-point move to the axis angles</summary>
        public static string KukaAngCommand(string angles)
        {
            // Labels A1, A2 and onward follow the order of the values. Any count of values gets
            // that many labels.
            return "PTP {" + string.Join(", ", Degrees(angles).Select((a, i) => "A" + (i + 1) + " " + a)) + "}";
        }

        /// <summary>URScript joint move to the angles</summary>
        public static string URAngCommand(string angles)
        {
            return "movej([" + string.Join(", ", Radians(angles).Select(a => Text(a, 6))) + "])";
        }

        static double[] Radians(string angles)
        {
            // Splits on spaces only and drops empty entries, so repeated spaces do no harm. An
            // entry that is not a number throws FormatException.
            return angles.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(double.Parse).ToArray();
        }

        static string[] Degrees(string angles)
        {
            return Radians(angles).Select(a => Text(a * 180.0 / Math.PI, 4)).ToArray();
        }

        static string Text(double v, int digits)
        {
            // The invariant culture writes '.' as the decimal mark on any machine. For example,
            // Text(90.00021, 4) gives "90.0002".
            return Math.Round(v, digits).ToString(CultureInfo.InvariantCulture);
        }
    }
}
