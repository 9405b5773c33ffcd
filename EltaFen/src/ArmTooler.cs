using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace EltaFen
{
    /// <summary>
    /// Kind of end effector axis a command drives: none, an auxiliary axis (AUX, AUX2) or the tool's own rotation.
    /// </summary>
    public enum EE_Type
    {
        E_None,
        E_Aux,
        E_Aux2,
        E_Rot
    }

    public static class ArmTooler
    {
        /// <summary>The numbers in a command text, in order (e.g. "LINE 1,13.5,AUX2" gives 1, 13.5, 2)</summary>
        public static List<double> RegexForNumber(string text)
        {
            var numbers = new List<double>();
            // Null text gives an empty list.
            if (text == null) return numbers;
            // Matches an optional sign, digits and an optional fraction, so ".5" gives 5 and "1e3"
            // gives 1 and 3. InvariantCulture keeps '.' as the decimal point on every machine.
            foreach (Match m in Regex.Matches(text, @"[-+]?\d+(\.\d+)?"))
                numbers.Add(double.Parse(m.Value, CultureInfo.InvariantCulture));
            return numbers;
        }
    }
}
