using System;

namespace PDToolkit.Geometry
{
    /// <summary>
    /// Represents a collection of common static functions related to spherical geometry.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Converts a bearing in Radians to Degrees (without normalizing it).
        /// </summary>
        [Obsolete("Use Angle.RadiansToDegrees() instead.")]
        public static Double
        RadiansToDegrees(double radians)
        {
            // Every obsolete member in this class only forwards to its replacement with the
            // argument unchanged, so results, rounding and exceptions are those of the
            // replacement.
            return Angle.RadiansToDegrees(radians);
        }

        /// <summary>
        /// Converts a bearing in Degrees to Radians (without normalizing it).
        /// </summary>
        [Obsolete("Use Angle.DegreesToRadians() instead.")]
        public static Double
        DegreesToRadians(double degrees)
        {
            return Angle.DegreesToRadians(degrees);
        }

        [Obsolete("Use Angle.GradientToDegrees() instead.")]
        public static Decimal
        GradientToDegrees(double gradient)
        {
            // The return type is Decimal although the argument is double, so a caller assigning
            // the result to a Double needs an explicit cast.
            return Angle.GradientToDegrees(gradient);
        }

        [Obsolete("Use Angle.Normalize() instead.")]
        public static Decimal
        Normalize(decimal angle)
        {
            return Angle.Normalize(angle);
        }

        [Obsolete("Use Angle.NormalizeTo180() instead.")]
        public static Decimal
        NormalizeTo180(decimal angle)
        {
            return Angle.NormalizeTo180(angle);
        }

        /// <summary>
        /// Converts a given Compass angle in Degrees to a Cartesian angle.
        /// </summary>
        /// <param name="angle">Angle in Degrees. remains unchanged.</param>
        [Obsolete("Use Angle.CompassToCartesianDegrees() instead.")]
        public static Double
        CompassToCartesianDegrees(double angle)
        {
            return Angle.CompassToCartesianDegrees(angle);
        }

        /// <summary>
        /// Converts a given Cartesian angle in Degrees to a Compass angle.
        /// </summary>
        /// <param name="angle">Angle in Degrees. remains unchanged.</param>
        [Obsolete("Use Angle.CartesianToCompassDegrees() instead.")]
        public static Double
        CartesianToCompassDegrees(double angle)
        {
            return Angle.CartesianToCompassDegrees(angle);
        }

        /// <summary>
        /// Converts a given Compass angle to a Cartesian angle.
        /// </summary>
        /// <param name="angle">Angle to convert. remains unchanged.</param>
        [Obsolete("Use SimpleAngle.CompassToCartesianAngle() instead.")]
        public static SimpleAngle
        CompassToCartesianAngle(SimpleAngle angle)
        {
            // Unlike the other wrappers, this calls an instance method on the SimpleAngle passed
            // in rather than a static Angle member.
            return angle.CompassToCartesianAngle();
        }

        /// <summary>
        /// Converts a given Cartesian angle to a Compass angle.
        /// </summary>
        /// <param name="angle">Angle to convert. remains unchanged.</param>
        [Obsolete("Use SimpleAngle.CartesianToCompassAngle() instead.")]
        public static SimpleAngle
        CartesianToCompassAngle(SimpleAngle angle)
        {
            return angle.CartesianToCompassAngle();
        }

        /// <summary>
        /// Converts a given Compass angle in Radians to a Cartesian angle.
        /// </summary>
        /// <param name="radian">Angle in Radians. remains unchanged.</param>
        [Obsolete("Use Angle.CompassToCartesianRadians() instead.")]
        public static Double
        CompassToCartesianRadians(double radian)
        {
            return Angle.CompassToCartesianRadians(radian);
        }

        /// <summary>
        /// Converts a given Cartesian angle in Radians to a Compass angle.
        /// </summary>
        /// <param name="radian">Angle in Radians. remains unchanged.</param>
        [Obsolete("Use Angle.CartesianToCompassRadians() instead.")]
        public static Double
        CartesianToCompassRadians(double radian)
        {
            return Angle.CartesianToCompassRadians(radian);
        }

		/// <summary>
		/// Converts from PDToolkit.HorizontalUnits to PDToolkit.Cad.DrawingUnits.
		/// </summary>
		/// <param name="units">PDToolkit unit of linear measurement.</param>
		/// <returns>Corresponding drawing unit of linear measurement.</returns>
		public static Cad.DrawingUnits
        GetDrawingUnits(HorizontalUnits units)
        {
            // Starts at the enum's zero value. Any HorizontalUnits without a case below, such as
            // StatuteMiles or NotSpecified, goes through the default branch and returns that zero
            // value.
            Cad.DrawingUnits d = new Cad.DrawingUnits();
            // Each case maps to the DrawingUnits member of the same name. A new HorizontalUnits
            // member needs its own case here if it should map to anything but the zero value.
            switch (units)
            {
                case HorizontalUnits.NauticalMiles:
                    d = Cad.DrawingUnits.NauticalMiles;
                    break;
                case HorizontalUnits.Kilometres:
                    d = Cad.DrawingUnits.Kilometres;
                    break;
                case HorizontalUnits.Feet:
                    d = Cad.DrawingUnits.Feet;
                    break;
                case HorizontalUnits.Metres:
                    d = Cad.DrawingUnits.Metres;
                    break;
                default:
                    break;
            }
            return d;
        }
    }
}
