using System;
using System.Globalization;
using System.Text.RegularExpressions;
using PDToolkit.Properties;
using PDToolkit.Utility;

namespace PDToolkit.Geometry
{
    /// <summary>
    /// Angle in decimal degrees, which also gives its degrees, minutes and seconds and its radians.
    /// </summary>
    public struct Angle
    {
        #region Constants and static fields

        /// <summary>
        /// Read from the current culture once, by the static constructor; a later culture change
        /// does not alter it.
        /// </summary>
        private static int _NumberDecimalDigitsForDegrees;

        private static int _NumberDecimalDigitsForSeconds = 2;

        #endregion

        #region Fields

        /// <summary>
        /// Stored as decimal. Value, Radians and the double constructor pass through double, and
        /// casting NaN, infinity or a double beyond decimal range to decimal throws
        /// OverflowException.
        /// </summary>
        private decimal _Value;

        #endregion

        #region Enums

        internal enum Direction { None, North, South, East, West }

        #endregion

        #region Constructors

        static Angle()
        {
            _NumberDecimalDigitsForDegrees = NumberFormatInfo.CurrentInfo.NumberDecimalDigits;
        }

        /// <summary>
        /// Creates an angle of the given decimal degrees.
        /// </summary>
        public Angle(decimal degrees) : this()
        {
            _Value = degrees;
        }

        /// <summary>
        /// Creates an angle of the given decimal degrees.
        /// </summary>
        public Angle(double degrees) : this((decimal) degrees) { }

        /// <summary>
        /// Creates an angle of the given whole degrees.
        /// </summary>
        public Angle(int degrees) : this((decimal) degrees) { }

        /// <summary>
        /// Creates an angle from degrees, minutes and seconds; the sign of the degrees gives the sign of the angle.
        /// </summary>
        public Angle(int degrees, int minutes, double seconds) : this()
        {
            // The sign comes from degrees only: (-12, 30, 36) gives -(12 + 0.5 + 0.01) = -12.51. A
            // negative angle smaller than one degree cannot be built here, since 0 carries no
            // sign.
            _Value = (Math.Abs(degrees) + minutes / 60.0M + (decimal) seconds / 3600.0M) * (degrees < 0 ? -1.0M : 1.0M);
        }

        /// <summary>
        /// Creates an angle from text in decimal degrees.
        /// </summary>
        /// <exception cref="FormatException">The text is not an angle.</exception>
        public Angle(string angle) : this()
        {
            // Uses the current culture with NumberStyles.Float. Sign, decimal point, exponent and
            // surrounding white space are accepted; group separators, degree symbols and direction
            // letters are not. Null throws ArgumentNullException.
            _Value = Decimal.Parse(angle, NumberStyles.Float, CultureInfo.CurrentCulture);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Number of decimal digits used to show degrees (0 to 16).
        /// </summary>
        public static int NumberDecimalDigitsForDegrees
        {
            get { return _NumberDecimalDigitsForDegrees; }
            // Clamped to 0..16, which keeps Math.Round on decimal within its 0..28 limit.
            set { _NumberDecimalDigitsForDegrees = Math.Min(Math.Max(value, 0), 16); }
        }

        /// <summary>
        /// Number of decimal digits used to show seconds (0 to 16).
        /// </summary>
        public static int NumberDecimalDigitsForSeconds
        {
            get { return _NumberDecimalDigitsForSeconds; }
            set { _NumberDecimalDigitsForSeconds = Math.Min(Math.Max(value, 0), 16); }
        }

        /// <summary>
        /// The angle in decimal degrees.
        /// </summary>
        public double Value
        {
            get { return (double) _Value; }
            set { _Value = (decimal) value; }
        }

        /// <summary>
        /// The angle in radians.
        /// </summary>
        public double Radians
        {
            get { return DegreesToRadians((double) _Value); }
            set { _Value = (decimal) RadiansToDegrees(value); }
        }

        /// <summary>
        /// The whole degrees, with the sign of the angle (seconds rounded to the seconds digits carry over).
        /// </summary>
        public int Degrees
        {
            // Between -1 and 0 degrees this gives 0, so the sign appears in neither Degrees nor
            // Minutes.
            get { return SplitSeconds(Math.Abs(_Value), out decimal seconds)[0] * Math.Sign(_Value); }
        }

        /// <summary>
        /// The whole minutes (seconds rounded to the seconds digits carry over).
        /// </summary>
        public int Minutes
        {
            get { return SplitSeconds(Math.Abs(_Value), out decimal seconds)[1]; }
        }

        /// <summary>
        /// The seconds, rounded to the seconds digits.
        /// </summary>
        public double Seconds
        {
            get { SplitSeconds(Math.Abs(_Value), out decimal seconds); return (double) seconds; }
        }

        #endregion

        #region Static methods

        internal static Regex[] BuildRegexArray(string[] expressions)
        {
            // Each expression is anchored to the whole text with optional white space,
            // case-insensitive. A top-level | in an expression would escape the anchors, so
            // alternatives need their own group.
            return Array.ConvertAll(expressions, e => new Regex(@"^\s*" + e + @"\s*$", RegexOptions.IgnoreCase));
        }

        /// <summary>
        /// EW wins over NS, and any EW letter but W means East. A pattern lacking these group names
        /// yields failed groups, hence None.
        /// </summary>
        internal static Direction CheckMatchForDirection(Match match)
        {
            if (match.Groups["EW"].Success)
                return match.Groups["EW"].Value.ToUpperInvariant() == "W" ? Direction.West : Direction.East;
            if (match.Groups["NS"].Success)
                return match.Groups["NS"].Value.ToUpperInvariant() == "S" ? Direction.South : Direction.North;
            return Direction.None;
        }

        /// <summary>
        /// Replaces the look-alikes of the degrees symbol (º and ˚) with °.
        /// </summary>
        public static string StandardizeDegreesSymbol(string angle)
        {
            return angle.Replace('\u00BA', '\u00B0').Replace('\u02DA', '\u00B0');
        }

        /// <summary>
        /// Normalizes an angle in degrees to [0, 360).
        /// </summary>
        public static decimal Normalize(decimal angle)
        {
            // Decimal % keeps the dividend's sign: -30 % 360 = -30, then +360 gives 330.
            angle %= 360.0M;
            return angle < 0 ? angle + 360.0M : angle;
        }

        /// <summary>
        /// Normalizes an angle in degrees to (-180, 180].
        /// </summary>
        public static decimal NormalizeTo180(decimal angle)
        {
            // 190 gives -170, -180 gives 180, 540 gives 180.
            angle %= 360.0M;
            if (angle > 180.0M)
                angle -= 360.0M;
            else if (angle <= -180.0M)
                angle += 360.0M;
            return angle;
        }

        /// <summary>
        /// Converts radians to degrees (without normalizing).
        /// </summary>
        public static double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        /// <summary>
        /// Converts degrees to radians (without normalizing).
        /// </summary>
        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        /// <summary>
        /// Converts a gradient (rise over run) to an angle in degrees in (-180, 180].
        /// </summary>
        public static decimal GradientToDegrees(double gradient)
        {
            // Atan keeps the result within (-90, 90). A NaN gradient throws OverflowException at
            // the decimal cast.
            return NormalizeTo180((decimal) RadiansToDegrees(Math.Atan(gradient)));
        }

        /// <summary>
        /// Converts a compass angle in radians to a cartesian angle in [0, 2π).
        /// </summary>
        public static double CompassToCartesianRadians(double radians)
        {
            // Maps θ to π/2 − θ: compass 0 (north) gives π/2, and compass π/2 (east) gives 0. The
            // map is its own inverse, which is why the reverse conversion reuses it.
            double result = (2.5 * Math.PI - radians) % (2.0 * Math.PI);
            return result < 0 ? result + 2.0 * Math.PI : result;
        }

        /// <summary>
        /// Converts a cartesian angle in radians to a compass angle in [0, 2π).
        /// </summary>
        public static double CartesianToCompassRadians(double radians)
        {
            return CompassToCartesianRadians(radians);
        }

        /// <summary>
        /// Converts a compass angle in degrees to a cartesian angle.
        /// </summary>
        public static double CompassToCartesianDegrees(double degrees)
        {
            return RadiansToDegrees(CompassToCartesianRadians(DegreesToRadians(degrees)));
        }

        /// <summary>
        /// Converts a cartesian angle in degrees to a compass angle.
        /// </summary>
        public static double CartesianToCompassDegrees(double degrees)
        {
            return RadiansToDegrees(CartesianToCompassRadians(DegreesToRadians(degrees)));
        }

        #endregion

        #region Operators

        public static implicit operator double(Angle angle)
        {
            return (double) angle._Value;
        }

        public static implicit operator Angle(double angle)
        {
            return new Angle(angle);
        }

        public static explicit operator Angle(string angle)
        {
            return new Angle(angle);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Formats the angle in decimal degrees.
        /// </summary>
        public override string ToString()
        {
            return ToString(AngularFormat.DecimalDegrees, false);
        }

        /// <summary>
        /// Formats the angle.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="asLongitude">True for E/W letters and three degree digits, false for N/S and two.</param>
        public string ToString(AngularFormat format, bool asLongitude)
        {
            // Only longitudes are normalized, to (-180, 180], before the letter is chosen.
            // Latitudes keep their value and sign.
            decimal signed = asLongitude ? NormalizeTo180(_Value) : _Value;
            string direction = asLongitude ? (signed < 0 ? "W" : "E") : (signed < 0 ? "S" : "N");
            decimal abs = Math.Abs(signed);

            switch (format)
            {
                case AngularFormat.DegreesDecimalMinutes:
                    // Minutes are rounded before the split so a carry reaches the degrees:
                    // 10.99999° × 60 = 659.9994, rounded to 2 digits 660.00, gives 11° 0.00'. The
                    // minute decimals use the seconds digit count.
                    decimal minutes = Math.Round(abs * 60.0M, _NumberDecimalDigitsForSeconds);
                    return CustomFormat.ToString(Resources.AngleInDegreesDecimalMinutes, _NumberDecimalDigitsForSeconds, Math.Truncate(minutes / 60.0M), minutes % 60.0M, direction);

                case AngularFormat.CadDegreesMinutesSeconds:
                    // Uses the raw value, not the longitude-normalized one, with a leading minus
                    // instead of a letter.
                    int[] dmsCad = SplitSeconds(Math.Abs(_Value), out decimal secondsCad);
                    return (_Value < 0 ? "-" : "") + CustomFormat.ToString(Resources.AngleInCadDegreesMinutesSeconds, _NumberDecimalDigitsForSeconds, dmsCad[0], dmsCad[1], secondsCad);

                case AngularFormat.DegreesMinutesSeconds:
                    int[] dms = SplitSeconds(abs, out decimal seconds);
                    // At least two integer digits, with invariant culture so the decimal mark is
                    // always '.'.
                    string sec = seconds.ToString(_NumberDecimalDigitsForSeconds == 0 ? "00" : "00." + new string('0', _NumberDecimalDigitsForSeconds), CultureInfo.InvariantCulture);
                    return CustomFormat.ToString(asLongitude ? Resources.LongitudeInCompactDegreesMinutesSeconds : Resources.LatitudeInCompactDegreesMinutesSeconds,
                                                    _NumberDecimalDigitsForSeconds, dms[0], dms[1], sec, direction);

                default:
                    // Normalized to [0, 360) whatever asLongitude says, so -90 shows as 270.
                    return CustomFormat.ToString(Resources.AngleInDecimalDegrees, _NumberDecimalDigitsForDegrees, Normalize(_Value));
            }
        }

        // Splits positive degrees into whole degrees and minutes and the seconds rounded to the seconds digits.
        private static int[] SplitSeconds(decimal degrees, out decimal seconds)
        {
            // Rounding the total seconds first lets a carry reach the minutes and degrees:
            // 10.999999° × 3600 = 39599.9964, rounded to 2 digits 39600.00, gives 11° 0' 0.00".
            decimal total = Math.Round(degrees * 3600.0M, _NumberDecimalDigitsForSeconds);
            seconds = total % 60.0M;
            int minutes = (int) Math.Truncate(total / 60.0M);
            return new int[] { minutes / 60, minutes % 60 };
        }

        #endregion
    }
}
