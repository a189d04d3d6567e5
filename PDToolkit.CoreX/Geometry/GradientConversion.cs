/*
 * Represents an altitude-per-horizontal-distance gradient as a number plus a unit, and converts it
 * among percent, metres or feet per nautical mile or kilometre, degrees of slope, and a one-in-X
 * ratio. The static constructor selects the constant table, derives feet and metres per kilometre,
 * and builds the label map and regex that the string constructor uses to split text such as "3.3%"
 * into a number and a unit. ConvertTo passes the stored number and unit to the static Convert,
 * which switches on the source unit and then the target unit. Convert reaches the Slope and
 * Slope1X forms by recursing through metres per kilometre. A static DefaultUnits, shared by all
 * instances, supplies the unit when text has no recognised label or when Value is set on a value
 * that has no unit.
 */
namespace PDToolkit.Geometry
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using PDToolkit.Utility;
    using Core;
    using System.Text.RegularExpressions;
    using System.Text;

    // Supports conversion of altitude vs horizontal distance gradients between 
    // % and (m|ft)/nm
    public struct GradientConversion
    {
        /// <summary>
        /// Runs once, before the struct is first used. Static field initialisers run before this
        /// body, so _Regex is still null when initGradientConversion is called, and the label map
        /// and pattern are therefore built here. The per-kilometre factors are in place before any
        /// conversion can read them.
        /// </summary>
        static GradientConversion()
        {
            // Selects the table on the shared Constants class before the per-kilometre factors are
            // derived below and before any conversion reads Constants.
            Constants.Table = ConstantsTable.IcaoAnnex5;
            HorizontalDistance dis= new HorizontalDistance(1.0, HorizontalUnits.Kilometres);
            // Derives the per-kilometre factors from a one-kilometre HorizontalDistance rather
            // than from literals. Convert multiplies or divides by them whenever a kilometre-based
            // unit is involved.
            FeetInKilometer = dis.ConvertTo(HorizontalUnits.Feet);
            MetresInKilometer = dis.ConvertTo(HorizontalUnits.Metres);
            initGradientConversion();
        }
        #region Constructors
        /// <summary>
        /// Validates the unit but not the number, so unlike the Value setter this constructor
        /// accepts negative values.
        /// </summary>
        public GradientConversion(double value, GradientConversionUnits units)
        {
            Library.CheckIsValidEnum("units", units);
            _Value = value;
            _Units = units;
        }

        /// <summary>
        /// Parses text such as "3.3%" or "200 ft/nm". A recognised label sets the unit and is cut
        /// out before the rest is read as a number. Without a label, the whole text must be a
        /// number, and it takes the current DefaultUnits. Null or empty text gives 0 with
        /// NotSpecified. Text that cannot be parsed, for example "12abc", raises ArgumentException.
        /// </summary>
        public GradientConversion(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // The match succeeds only when the whole text is digits and non-word characters
                // followed by one of the labels. Slope and Slope1X have no label, so a string can
                // never select them.
                Match match = _Regex.Match(value);
                if (match.Success)
                {
                    string units = match.Groups["units"].Value;
                    // The group keeps the input's casing while the map keys are lower case.
                    // Lowering it here lets "FT/NM" find FeetPerNM.
                    _Units = (GradientConversionUnits)_UnitLabels[units.ToLower()];
                    // Removes the label using its original casing, which leaves, for example, "200
                    // " for the numeric parse.
                    value = value.Replace(units, string.Empty);
                }
                else
                {
                    _Units = _DefaultUnits;
                }
                try
                {
                    _Value = System.Convert.ToDouble(value);
                }
                catch
                {
                    throw new ArgumentException("Value is not a valid number or does not contain a valid SpeedUnits specifier", "speed");
                }
            }
            else
            {
                // Null or empty input yields a value with no unit. Convert then returns that value
                // unchanged for any target.
                _Value = 0D;
                _Units = GradientConversionUnits.NotSpecified;
            }
        }
		
        #endregion

        #region Operators
		
        /// <summary>
        /// Lets a string be assigned where a GradientConversion is expected. The string goes
        /// through the parsing constructor, so bad text throws at the point of assignment.
        /// </summary>
        public static implicit operator GradientConversion(string value)
        {
            return new GradientConversion(value);
        }
		
        public static implicit operator string(GradientConversion gc)
        {
            return "Conversion to string is not implemented";
        }
		
        #endregion

        #region Public Properties

        [DefaultValue(0D)]
        public double Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // Only this setter rejects negatives; the constructors do not.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Value cannot be negative.");
                }
                _Value = value;
                // Setting a number on a unitless value gives it DefaultUnits, which may itself
                // still be NotSpecified.
                if (_Units == GradientConversionUnits.NotSpecified)
                {
                    _Units = _DefaultUnits;
                }
            }
        }
		
        [DefaultValue(GradientConversionUnits.NotSpecified)]
        public GradientConversionUnits Units
        {
            get
            {
                return _Units;
            }
            set
            {
                Library.CheckIsValidEnum("value", value);
                _Units = value;
            }
        }
		
        /// <summary>
        /// Shared by every instance. Changing it affects later string parsing and later Value
        /// assignments on unitless values, but not values already built.
        /// </summary>
        public static GradientConversionUnits DefaultUnits
        {
            get
            {
                return GradientConversion._DefaultUnits;
            }
            set
            {
                Library.CheckIsValidEnum("value", value);
                _DefaultUnits = value;
            }
        }
		
        #endregion

        #region Conversion Methods

        /// <summary>
        /// Returns the stored number unchanged when the target matches the stored unit, and
        /// otherwise delegates to Convert. A NotSpecified stored unit also comes back unchanged,
        /// because Convert skips that case.
        /// </summary>
        public double ConvertTo(GradientConversionUnits to)
        {
            Library.CheckIsValidEnum("units", to);
            return ((to == _Units) ? _Value : Convert(_Value, _Units, to));
        }
		
        /// <summary>
        /// Gradient is a percentage, so it is divided by 100 to get a rise-over-run ratio before
        /// being scaled by the distance unit. Slope is an angle in degrees, and Slope1X is the X in
        /// one unit of rise per X units of run. Conversions to or from the two slope forms pass
        /// through MetrePerKM, and each recursive call targets a direct case, so recursion never
        /// goes more than one call deep.
        /// </summary>
        public static double Convert(double value, GradientConversionUnits from, GradientConversionUnits to)
        {
            double result = value;

            // The value is left untouched when either unit is unspecified or both units are the
            // same. Any pair not handled below also falls through the default branches unchanged.
            if ((from != GradientConversionUnits.NotSpecified) & 
                (to != GradientConversionUnits.NotSpecified) & (from != to))
            {
                switch (from)
                {
                    case GradientConversionUnits.Gradient:
                        switch (to)
                        {
                            case GradientConversionUnits.MetrePerNM:
                                // Example: 5 % becomes 0.05 times the metres in a nautical mile,
                                // which is 92.6 m/nm if the mile is 1852 m.
                                result = result / 100.0 * Constants.MetresInNauticalMile;
                                break;
                            case GradientConversionUnits.FeetPerNM:
                                result = result / 100.0 * Constants.FeetInNauticalMile;
                                break;
                            case GradientConversionUnits.MetrePerKM:
                                result = result / 100.0 * MetresInKilometer;
                                break;
                            case GradientConversionUnits.FeetPerKM:
                                result = result / 100.0 * FeetInKilometer;
                                break;
                            case GradientConversionUnits.Slope:
                                // Turns the percent into metres per kilometre and then into
                                // degrees. For example, 100 % is a ratio of 1, so it gives 45
                                // degrees.
                                result = result / 100.0 * MetresInKilometer;
                                result = CalculateSlope(result);
                                break;
                            case GradientConversionUnits.Slope1X:
                                // Reuses the Gradient to MetrePerKM case. If a kilometre is 1000
                                // m, 5 % gives 50 m/km, and CalculateSlope1X turns that into 20,
                                // that is, one in 20.
                                result = Convert(result, GradientConversionUnits.Gradient, GradientConversionUnits.MetrePerKM);
                                result = CalculateSlope1X(result);
                                break;
                            default:
                                break;
                        }

                        break;
                    case GradientConversionUnits.MetrePerNM:
                        switch (to)
                        {
                            case GradientConversionUnits.Gradient:
                                result = (result * 100.0) / (Constants.MetresInNauticalMile);
                                break;
                            case GradientConversionUnits.FeetPerNM:
                                // MetresInFeet is the length of one foot in metres, so dividing by
                                // it turns a metre count into feet over the same nautical mile.
                                result /= Constants.MetresInFeet;
                                break;
                            case GradientConversionUnits.MetrePerKM:
                                // The ratio of a nautical mile to a kilometre rescales the run.
                                // For example, 185.2 m/nm divided by a ratio of 1.852 gives 100
                                // m/km.
                                result /= (Constants.MetresInNauticalMile / MetresInKilometer);
                                break;
                            case GradientConversionUnits.FeetPerKM:
                                result = result / Constants.MetresInFeet / (Constants.MetresInNauticalMile / MetresInKilometer);
                                break;
                            case GradientConversionUnits.Slope:
                                result /= (Constants.MetresInNauticalMile / MetresInKilometer);
                                result = CalculateSlope(result);
                                break;
                            case GradientConversionUnits.Slope1X:
                                result = Convert(result, GradientConversionUnits.MetrePerNM, GradientConversionUnits.MetrePerKM);
                                result = CalculateSlope1X(result);
                                break;
                            default:
                                break;
                        }

                        break;
                    case GradientConversionUnits.FeetPerNM:
                        switch (to)
                        {
                            case GradientConversionUnits.Gradient:
                                result = (result * 100.0) / (Constants.FeetInNauticalMile);
                                break;
                            case GradientConversionUnits.MetrePerNM:
                                result *= Constants.MetresInFeet;
                                break;
                            case GradientConversionUnits.MetrePerKM:
                                result = (result * Constants.MetresInFeet) / (Constants.MetresInNauticalMile / MetresInKilometer);
                                break;
                            case GradientConversionUnits.FeetPerKM:
                                result /= Constants.MetresInNauticalMile / MetresInKilometer;
                                break;
                            case GradientConversionUnits.Slope:
                                result = (result * Constants.MetresInFeet) / (Constants.MetresInNauticalMile / MetresInKilometer);
                                result = CalculateSlope(result);
                                break;
                            case GradientConversionUnits.Slope1X:
                                result = Convert(result, GradientConversionUnits.FeetPerNM, GradientConversionUnits.MetrePerKM);
                                result = CalculateSlope1X(result);
                                break;
                            default:
                                break;
                        }

                        break;
                    case GradientConversionUnits.MetrePerKM:
                        switch (to)
                        {
                            case GradientConversionUnits.Gradient:
                                // A run of MetresInKilometer metres forms the ratio, so 50 m/km
                                // gives 5 %.
                                result = result * 100.0 / MetresInKilometer;
                                break;
                            case GradientConversionUnits.MetrePerNM:
                                result *= Constants.MetresInNauticalMile / MetresInKilometer;
                                break;
                            case GradientConversionUnits.FeetPerNM:
                                result = result / Constants.MetresInFeet * (Constants.MetresInNauticalMile / MetresInKilometer);
                                break;
                            case GradientConversionUnits.FeetPerKM:
                                result /= Constants.MetresInFeet;
                                break;
                            case GradientConversionUnits.Slope:
                                // MetrePerKM is already the form that both slope helpers take as
                                // input, so no rescaling is needed first.
                                result = CalculateSlope(result);
                                break;
                            case GradientConversionUnits.Slope1X:
                                result = CalculateSlope1X(result);
                                break;
                            default:
                                break;
                        }

                        break;
                    case GradientConversionUnits.FeetPerKM:
                        switch (to)
                        {
                            case GradientConversionUnits.Gradient:
                                result = result * 100.0 / FeetInKilometer;
                                break;
                            case GradientConversionUnits.MetrePerNM:
                                result = (result * (Constants.MetresInNauticalMile / MetresInKilometer)) * Constants.MetresInFeet;
                                break;
                            case GradientConversionUnits.FeetPerNM:
                                result *= Constants.MetresInNauticalMile / MetresInKilometer;
                                break;
                            case GradientConversionUnits.MetrePerKM:
                                result *= Constants.MetresInFeet;
                                break;
                            case GradientConversionUnits.Slope:
                                result *= Constants.MetresInFeet;
                                result = CalculateSlope(result);
                                break;
                            case GradientConversionUnits.Slope1X:
                                result = Convert(result, GradientConversionUnits.FeetPerKM, GradientConversionUnits.MetrePerKM);
                                result = CalculateSlope1X(result);
                                break;
                            default:
                                break;
                        }

                        break;
                    case GradientConversionUnits.Slope:
                        switch (to)
                        {
                            case GradientConversionUnits.Gradient:
                                result = Convert(result, GradientConversionUnits.Slope, GradientConversionUnits.MetrePerKM);
                                result = Convert(result, GradientConversionUnits.MetrePerKM, GradientConversionUnits.Gradient);
                                break;
                            case GradientConversionUnits.MetrePerNM:
                                result = Convert(result, GradientConversionUnits.Slope, GradientConversionUnits.MetrePerKM);
                                result = Convert(result, GradientConversionUnits.MetrePerKM, GradientConversionUnits.MetrePerNM);
                                break;
                            case GradientConversionUnits.FeetPerNM:
                                result = Convert(result, GradientConversionUnits.Slope, GradientConversionUnits.MetrePerKM);
                                result = Convert(result, GradientConversionUnits.MetrePerKM, GradientConversionUnits.FeetPerNM);
                                break;
                            case GradientConversionUnits.MetrePerKM:
                                // Converts degrees to radians, takes the tangent to get rise over
                                // run, then scales to metres over one kilometre. An angle of 45
                                // degrees gives one kilometre's worth of metres, and angles near
                                // 90 degrees give very large results.
                                result = Math.Tan(result * (Math.PI / 180.0)) * MetresInKilometer;
                                break;
                            case GradientConversionUnits.FeetPerKM:
                                result = Convert(result, GradientConversionUnits.Slope, GradientConversionUnits.MetrePerKM);
                                result = Convert(result, GradientConversionUnits.MetrePerKM, GradientConversionUnits.FeetPerKM);
                                break;
                            case GradientConversionUnits.Slope1X:
                                result = Convert(result, GradientConversionUnits.Slope, GradientConversionUnits.MetrePerKM);
                                result = CalculateSlope1X(result);
                                break;
                            default:
                                break;
                        }

                        break;
                    case GradientConversionUnits.Slope1X:
                        switch (to)
                        {
                            case GradientConversionUnits.Gradient:
                                result = Convert(result, GradientConversionUnits.Slope1X, GradientConversionUnits.MetrePerKM);
                                result = Convert(result, GradientConversionUnits.MetrePerKM, GradientConversionUnits.Gradient);
                                break;
                            case GradientConversionUnits.MetrePerNM:
                                result = Convert(result, GradientConversionUnits.Slope1X, GradientConversionUnits.MetrePerKM);
                                result = Convert(result, GradientConversionUnits.MetrePerKM, GradientConversionUnits.MetrePerNM);
                                break;
                            case GradientConversionUnits.FeetPerNM:
                                result = Convert(result, GradientConversionUnits.Slope1X, GradientConversionUnits.MetrePerKM);
                                result = Convert(result, GradientConversionUnits.MetrePerKM, GradientConversionUnits.FeetPerNM);
                                break;
                            case GradientConversionUnits.MetrePerKM:
                                // One in X means a rise of 1000/X metres per 1000 m, so an X of 20
                                // gives 50 m/km. An X of 0 gives infinity under double division
                                // rather than an exception.
                                result = (1.0 / result) * (1000.0);
                                break;
                            case GradientConversionUnits.FeetPerKM:
                                result = Convert(result, GradientConversionUnits.Slope1X, GradientConversionUnits.MetrePerKM);
                                result = Convert(result, GradientConversionUnits.MetrePerKM, GradientConversionUnits.FeetPerKM);
                                break;
                            case GradientConversionUnits.Slope:
                                result = Convert(result, GradientConversionUnits.Slope1X, GradientConversionUnits.MetrePerKM);
                                result = CalculateSlope(result);
                                break;
                            default:
                                break;
                        }

                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Takes rise over run as metres per kilometre, so dividing by MetresInKilometer gives the
        /// ratio. The arctangent is in radians, and the constant is 180 over pi, which converts it
        /// to degrees. For example, 100 m/km gives about 5.71 degrees.
        /// </summary>
        private static double CalculateSlope(double meterPerKM)
        {
            return Math.Atan(meterPerKM / MetresInKilometer) * 57.29577951308232;
        }

        /// <summary>
        /// Returns the X of one in X using a fixed 1000 m run rather than MetresInKilometer, so 50
        /// m/km gives 20. A zero gradient gives positive infinity, and a negative gradient gives a
        /// negative X.
        /// </summary>
        private static double CalculateSlope1X(double meterPerKM)
        {
            return 1.0 / (meterPerKM / 1000.0);
        }
		
        #endregion

        #region Private static methods

        /// <summary>
        /// Fills the label map and builds a regex whose units group is an alternation of the map's
        /// keys, matched case-insensitively. The map is recreated on every call but is filled only
        /// when _Regex is null. The static constructor is the only caller and reaches this method
        /// with _Regex still null.
        /// </summary>
        private static void initGradientConversion()
        {
            _UnitLabels = new Dictionary<object, object>();
            if (_Regex == null)
            {
                _UnitLabels.Add("%", GradientConversionUnits.Gradient);
                _UnitLabels.Add("m/nm", GradientConversionUnits.MetrePerNM);
                _UnitLabels.Add("m/km", GradientConversionUnits.MetrePerKM);
                _UnitLabels.Add("ft/km", GradientConversionUnits.FeetPerKM);
                _UnitLabels.Add("ft/nm", GradientConversionUnits.FeetPerNM);
                StringBuilder pattern = new StringBuilder(@"^\s*[\d\W]+\s*(?<units>");
                string delim = string.Empty;
                foreach (object o in _UnitLabels.Keys)
                {
                    pattern.Append(delim);
                    pattern.Append(o.ToString());
                    delim = "|";
                }
                pattern.Append(@")\s*$");
                _Regex = new Regex(pattern.ToString(), RegexOptions.IgnoreCase);
            }
        }

        #endregion

        #region Private static data

        /// <summary>
        /// Metres and feet in one kilometre. They are set once by the static constructor and read
        /// by every kilometre-based conversion.
        /// </summary>
        private static double FeetInKilometer;
        private static double MetresInKilometer;
        /// <summary>
        /// Maps lower-case unit labels to GradientConversionUnits. Keys and values are stored as
        /// object, so a lookup relies on string equality, and the result is unboxed by a cast.
        /// </summary>
        private static Dictionary<object, object> _UnitLabels;
        private static Regex _Regex;
        private double _Value;
        private GradientConversionUnits _Units;
        /// <summary>
        /// Starts as NotSpecified, so until it is set, text without a label parses to a value with
        /// no unit.
        /// </summary>
        private static GradientConversionUnits _DefaultUnits = GradientConversionUnits.NotSpecified;

        #endregion
    }
}
