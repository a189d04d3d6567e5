/*
 * Sets static defaults on the geometry types: metres for horizontal and vertical distances, km/h
 * for speed, and the number of decimal digits shown for each kind of value.
 */
using PDToolkit.Geometry;

namespace PDToolKit.Calculator
{
    public static class Settings
    {
        /// <summary>
        /// Loads most of application settings
        /// </summary>
        public static void Load()
        {
            HorizontalDistance.DefaultUnits = HorizontalUnits.Metres;
            // Screens read this value back; for example, OchFragment picks Kilometres as its
            // drawing unit because this is Metres.
            VerticalDistance.DefaultUnits = VerticalUnits.Metres;
            Speed.DefaultUnits = SpeedUnits.KmPerHour;

            HorizontalDistance.NumberDecimalDigitsForSmallUnits = 4;
            HorizontalDistance.NumberDecimalDigitsForLargeUnits = 3;
            Speed.NumberDecimalDigits = 3;
            VerticalDistance.NumberDecimalDigits = 3;
            Angle.NumberDecimalDigitsForDegrees = 2;
            Angle.NumberDecimalDigitsForSeconds = 3;
        }
    }
}
