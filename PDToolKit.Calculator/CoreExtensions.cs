/*
 * Extension helpers for the calculator screens: a metric test for speeds, fixed-decimal formatting
 * of doubles, and ConvertedTo wrappers that convert a distance or speed and then set Units on the
 * result so it carries the requested unit.
 */
using PDToolkit.Geometry;
using PDToolkit.Utility;

namespace PDToolKit.Calculator
{
    public static class CoreExtensions
    {
        public static bool IsMetric(this Speed speed)
        {
            // True only for km/h, metres per second and metres per minute; every other SpeedUnits
            // value counts as non-metric.
            if (speed.Units == SpeedUnits.KmPerHour ||
                speed.Units == SpeedUnits.MetresPerSec ||
                speed.Units == SpeedUnits.MetresPerMin)
                return true;

            return false;
        }

        public static string ToString(this double value, int decimalDigits)
        {
            // The doubled braces are literal, so a digit count of 3 turns the pattern into {0:f3}
            // for value.
            return CustomFormat.ToString("{{0:f{0}}}", decimalDigits, value);
        }

        public static HorizontalDistance ConvertedTo(this HorizontalDistance distance, HorizontalUnits unitTo)
        {
            var dist = (HorizontalDistance)distance.ConvertTo(unitTo);
            dist.Units = unitTo;

            return dist;
        }

        public static VerticalDistance ConvertedTo(this VerticalDistance distance, VerticalUnits unitTo)
        {
            var dist = (VerticalDistance)distance.ConvertTo(unitTo);
            dist.Units = unitTo;

            return dist;
        }

        public static Speed ConvertedTo(this Speed speed, SpeedUnits unitTo)
        {
            var spd = (Speed)speed.ConvertTo(unitTo);
            spd.Units = unitTo;

            return spd;
        }
    }
}
