/*
 * Collects the string keys that name the geometry display settings: decimal digits for angles,
 * simple angles and bearings, plus default units and decimal digits for horizontal, vertical and
 * speed values.
 */
using PDToolkit;

namespace PDToolkit.Geometry
{
    public class GeometrySettings
    {
        #region Static data

        /// <summary>
        /// Being internal constants, these names are compiled into any code in the assembly that
        /// uses them.
        /// </summary>
        internal const string AngleDegreesDecimalDigitsKey = "AngleDegreesDecimalDigits";
        internal const string AngleSecondsDecimalDigitsKey = "AngleSecondsDecimalDigits";
        internal const string SimpleAngleDegreesDecimalDigitsKey = "SimpleAngleDegreesDecimalDigits";
        internal const string BearingDegreesDecimalDigitsKey = "BearingDegreesDecimalDigits";

        internal const string DefaultHorizontalUnitsKey = "DefaultHorizontalUnits";
        internal const string HorizontalLargeDecimalDigitsKey = "HorizontalLargeDecimalDigits";
        internal const string HorizontalSmallDecimalDigitsKey = "HorizontalSmallDecimalDigits";

        internal const string DefaultVerticalUnitsKey = "DefaultVerticalUnits";
        internal const string VerticalDecimalDigitsKey = "VerticalDecimalDigits";

        internal const string DefaultSpeedUnitsKey = "DefaultSpeedUnits";
        internal const string SpeedDecimalDigitsKey = "SpeedDecimalDigits";

        #endregion

        public static void Load()
        {
        }

        public static void Save()
        {
        }
    }
}
