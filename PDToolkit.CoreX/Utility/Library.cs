using System;
using System.ComponentModel;

namespace PDToolkit.Utility
{
    /// <summary>
    /// Common checks of the library.
    /// </summary>
    public static class Library
    {
        /// <summary>
        /// Checks that an enumeration value is a defined member of its enumeration.
        /// </summary>
        /// <param name="paramName">Name of the parameter checked.</param>
        /// <param name="value">Value checked.</param>
        /// <exception cref="InvalidEnumArgumentException">The value is not defined by its enumeration.</exception>
        public static void CheckIsValidEnum(string paramName, Enum value)
        {
            // Combined flag values that no single member defines fail this check. For a value
            // outside the Int32 range, Convert.ToInt32 throws OverflowException instead.
            if (!Enum.IsDefined(value.GetType(), value))
                throw new InvalidEnumArgumentException(paramName, Convert.ToInt32(value), value.GetType());
        }
    }
}
