using System;
using System.Globalization;

namespace PDToolkit.Utility
{
    /// <summary>
    /// Formats values through a master format that takes the number of decimal digits first.
    /// </summary>
    public static class CustomFormat
    {
        /// <summary>
        /// Puts the number of decimal digits into the master format (e.g. "{{0:f{0}}} km" becomes "{0:f2} km"),
        /// then formats the values with it in the current culture.
        /// </summary>
        /// <param name="masterFormat">Format whose only argument is the number of decimal digits.</param>
        /// <param name="numberDecimalDigits">Number of decimal digits.</param>
        /// <param name="args">Values to format.</param>
        /// <returns>The formatted text.</returns>
        public static string ToString(string masterFormat, int numberDecimalDigits, params object[] args)
        {
            // Braces for the second pass must be doubled in the master format. The digit count is
            // formatted invariantly, so 2 always yields "{0:f2}", while the values follow the
            // current culture.
            string format = String.Format(CultureInfo.InvariantCulture, masterFormat, numberDecimalDigits);
            return String.Format(CultureInfo.CurrentCulture, format, args);
        }
    }
}
