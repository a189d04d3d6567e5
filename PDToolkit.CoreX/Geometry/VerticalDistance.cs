/*
 * Holds a height or altitude as a double plus a VerticalUnits tag, and converts it between metres,
 * standard metres, feet and flight levels, to and from strings, and to and from the horizontal and
 * linear distance types. A static constructor builds the table of accepted unit labels and the
 * regex that Update uses to split a string such as "1500 ft" or "FL 350" into number and unit.
 * Static DefaultUnits and NumberDecimalDigits are shared by every instance: the first is applied
 * whenever a value arrives without units, the second when formatting. Comparison and arithmetic
 * operators first bring the right operand into the left operand's units through the static
 * ConvertTo, which holds every conversion factor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.InteropServices;
using PDToolkit.Utility;


namespace PDToolkit.Geometry
{
    /// <summary>
    /// Represents a vertical distance with specification of units of measurement.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct VerticalDistance
        : IComparable
    {
        /// <summary>
        /// Magnitude expressed in _Units; ChangeTo is the only member that converts it in place to
        /// new units.
        /// </summary>
        private Double _Value;
        /// <summary>
        /// Unit tag; when it is NotSpecified the static ConvertTo passes the value through
        /// unscaled.
        /// </summary>
        private VerticalUnits _Units;

        /// <summary>
        /// Maps lower-case unit labels to VerticalUnits; Update and GetVerticalUnits both look keys
        /// up after lowering their input.
        /// </summary>
        private static Dictionary<object, object> _UnitLabels;
        /// <summary>
        /// Built once in the static constructor; matches either a number followed by a unit label,
        /// or "fl" followed by a number.
        /// </summary>
        private static Regex _Regex;
        /// <summary>
        /// Given to values created without units, and to unitless instances when Value is set.
        /// </summary>
        private static VerticalUnits _DefaultUnits = VerticalUnits.NotSpecified;
        /// <summary>
        /// Read from the current culture once, when the type is initialised; later culture changes
        /// do not affect it.
        /// </summary>
        private static int _NumberDecimalDigits = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalDigits;

        #region required for static constructor

        /// <summary>
        /// Label keys are stored in lower case so that case-insensitive regex matches can be looked
        /// up after ToLower.
        /// </summary>
        static VerticalDistance()
        {
            _UnitLabels = new Dictionary<object, object>();
            _UnitLabels.Add("m", VerticalUnits.Metres);
            _UnitLabels.Add("mt", VerticalUnits.Metres);
            _UnitLabels.Add("metre", VerticalUnits.Metres);
            _UnitLabels.Add("metres", VerticalUnits.Metres);
            _UnitLabels.Add("meter", VerticalUnits.Metres);
            _UnitLabels.Add("meters", VerticalUnits.Metres);
            _UnitLabels.Add("f", VerticalUnits.Feet);
            _UnitLabels.Add("ft", VerticalUnits.Feet);
            _UnitLabels.Add("feet", VerticalUnits.Feet);

            _UnitLabels.Add("std m", VerticalUnits.StandardMetres);

            // The number part is one or more digits or non-word characters (sign, decimal point,
            // separators, spaces), so exponent forms such as "1e3 m" do not match.
            StringBuilder sb = new StringBuilder(@"^\s*[\d\W]+\s*(?<units>");
            string s = string.Empty;
            // Each label becomes one regex alternative; the trailing \s*$ forces backtracking from
            // "m" to "mt" and so on, so a shorter label tried first does not cut off a longer one.
            foreach (object key in _UnitLabels.Keys)
            {
                sb.Append(s);
                sb.Append(key);
                s = @"|";
            }
            // The second alternative accepts the flight-level form with the label first, e.g. "FL
            // 350"; both alternatives share the group name so Groups["units"] works for either.
            sb.Append(@")\s*$|^\s*(?<units>fl)\s*[\d\W]+\s*$");

            // Added after the pattern is built, so "fl" is only accepted as a prefix and never as
            // a suffix like "350 fl"; it still has to be in the table for the lookup in Update and
            // for GetVerticalUnits.
            _UnitLabels.Add("fl", VerticalUnits.FlightLevel);

            _Regex = new Regex(sb.ToString(), RegexOptions.IgnoreCase);
        }
        #endregion

        /// <summary>
        /// Returns or sets the number of decimal digits to display during
        /// conversion to string. Default value is
        /// System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalDigits.
        /// </summary>
        public static int NumberDecimalDigits
        {
            get { return _NumberDecimalDigits; }
            // Clamped to 0..16: setting 20 stores 16, setting -3 stores 0.
            set
            {
                if (value < 0)
                {
                    _NumberDecimalDigits = 0;
                }
                else if (value > 16)
                {
                    _NumberDecimalDigits = 16;
                }
                else
                {
                    _NumberDecimalDigits = value;
                }
            }
        }

        /// <summary>
        /// Units come from DefaultUnits as it stands at the moment of construction.
        /// </summary>
        public VerticalDistance(Double value)
        {
            _Value = value;
            _Units = _DefaultUnits;
        }

        public VerticalDistance(Double value, VerticalUnits units)
        {
            Library.CheckIsValidEnum("units", units);
            _Value = value;
            _Units = units;
        }

		/// <summary>
		/// Only metres and feet have a vertical counterpart; any other LinearUnits value is
		/// asserted to be NotSpecified and maps to NotSpecified.
		/// </summary>
		public VerticalDistance(Double value, LinearUnits units)
		{
			Library.CheckIsValidEnum("units", units);
			_Value = value;
			switch (units)
			{
				case LinearUnits.Metres:
					_Units = VerticalUnits.Metres;
					break;
				case LinearUnits.Feet:
					_Units = VerticalUnits.Feet;
					break;
				default:
					Debug.Assert(units == LinearUnits.NotSpecified, "Unrecognised LinearUnits enum - " + units.ToString());
					_Units = VerticalUnits.NotSpecified;
					break;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="distance">String representing the value to convert. It may end with a valid VerticalUnits string label, eg. "m" or "ft". No label leaves the DefaultUnits.</param>
		public VerticalDistance(String distance)
        {
            // Every field must be assigned before a struct constructor can call an instance
            // method; the DefaultUnits set here is what a label-less string keeps.
            _Value = 0;
            _Units = _DefaultUnits;
            Update(distance);
        }

        /// <summary>
        /// Parses a number with an optional unit label: "1500 ft" matches with units "ft", _Units
        /// becomes Feet, the label is removed leaving "1500 " and the value parses to 1500, while
        /// "FL 350" gives FlightLevel and 350. Text without a label keeps the current units, or
        /// takes DefaultUnits if they are NotSpecified.
        /// </summary>
        public void
        Update(String distance)
        {
            if (!String.IsNullOrEmpty(distance))
            {
                Match m = _Regex.Match(distance);
                if (m.Success)
                {
                    String s = m.Groups["units"].Value;
                    // The group keeps the input's case, so it is lowered before the lookup; the
                    // regex only accepts table keys, so the key is always present.
                    _Units = (VerticalUnits)_UnitLabels[s.ToLower()];
                    // Removes the matched label text, leaving only the number and whitespace for
                    // the parse below.
                    distance = distance.Replace(s, "");
                }
                else if (_Units == VerticalUnits.NotSpecified)
                {
                    _Units = _DefaultUnits;
                }
                try
                {
                    // Parsed with the current culture, so decimal and group separators follow the
                    // user's locale; spaces left behind by the label removal are accepted by the
                    // number parser.
                    _Value = System.Convert.ToDouble(distance, System.Globalization.CultureInfo.CurrentCulture);
                }
                catch
                {
                    // Any parse failure surfaces as ArgumentException; by then _Units may already
                    // have been changed by the label.
                    throw new ArgumentException("Value is not a valid number or does not contain a valid VerticalUnits specifier", "distance");
                }
            }
            else
            {
                // Empty or null input clears the units to NotSpecified rather than DefaultUnits,
                // unlike a label-less number.
                _Value = 0;
                _Units = VerticalUnits.NotSpecified;
            }
        }

        [DefaultValue(0d)]
        public double
        Value
        {
            get
            {
                return _Value;
            }
            // Setting a value on a unitless instance gives it DefaultUnits; the arithmetic
            // operators go through this setter, so their results pick up DefaultUnits the same
            // way.
            set
            {
                _Value = value;
                if (_Units == VerticalUnits.NotSpecified)
                {
                    _Units = _DefaultUnits;
                }
            }
        }

        /// <summary>
        /// Returns a new instance of this class with it's magnitude as a positive value.
        /// </summary>
        public VerticalDistance
        Abs()
        {
            // Returns a new instance in the same units; this one is unchanged.
            return new VerticalDistance(Math.Abs(_Value), _Units);
        }

        [DefaultValue(VerticalUnits.NotSpecified)]
        public VerticalUnits
        Units
        {
            get { return _Units; }
            // Only relabels: the magnitude is not converted, unlike ChangeTo.
            set
            {
                Library.CheckIsValidEnum("value", value);
                _Units = value;
            }
        }

        public bool
        IsMetric
        {
            get
            {
                // StandardMetres counts as metric alongside Metres.
                return _Units == VerticalUnits.Metres ||
                    _Units == VerticalUnits.StandardMetres;
            }
        }

        public static VerticalUnits
        DefaultUnits
        {
            get { return _DefaultUnits; }
            // Affects only values created, or unitless values set, after the change; existing
            // instances keep their units.
            set
            {
                Library.CheckIsValidEnum("value", value);
                _DefaultUnits = value;
            }
        }

        #region Explicit Operator Definitions
        /// <summary>
        /// Maps each horizontal unit to a vertical unit of the same system: kilometres become
        /// metres and nautical or statute miles become feet, with HorizontalDistance.ConvertTo
        /// rescaling the magnitude, e.g. 2 km becomes 2000 m.
        /// </summary>
        public static explicit operator VerticalDistance(HorizontalDistance distance)
        {
            // Value is set before Units so the setter can apply DefaultUnits to the fresh struct;
            // the Units assignments below then override that.
            VerticalDistance result = new VerticalDistance();
            switch (distance.Units)
            {
                case HorizontalUnits.Metres:
                    result.Value = distance.Value;
                    result.Units = VerticalUnits.Metres;
                    break;
                case HorizontalUnits.Kilometres:
                    result.Value = distance.ConvertTo(HorizontalUnits.Metres);
                    result.Units = VerticalUnits.Metres;
                    break;
                case HorizontalUnits.Feet:
                    result.Value = distance.Value;
                    result.Units = VerticalUnits.Feet;
                    break;
                case HorizontalUnits.NauticalMiles:
                    result.Value = distance.ConvertTo(HorizontalUnits.Feet);
                    result.Units = VerticalUnits.Feet;
                    break;
                case HorizontalUnits.StatuteMiles:
                    result.Value = distance.ConvertTo(HorizontalUnits.Feet);
                    result.Units = VerticalUnits.Feet;
                    break;
                default:
                    Debug.Assert(distance.Units == HorizontalUnits.NotSpecified, "Unrecognised HorizontalUnits - " + distance.Units.ToString());
                    // Only Value is set here, so the result keeps whatever units the Value setter
                    // left on the fresh struct.
                    result.Value = distance.Value;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Built with DefaultUnits, so a Distance whose units are NotSpecified comes out in
        /// DefaultUnits rather than NotSpecified.
        /// </summary>
        public static implicit operator VerticalDistance(Distance distance)
        {
            VerticalDistance result = new VerticalDistance(distance.Value);
            switch (distance.Units)
            {
                case LinearUnits.Metres:
                    result.Units = VerticalUnits.Metres;
                    break;
                case LinearUnits.Feet:
                    result.Units = VerticalUnits.Feet;
                    break;
                default:
                    Debug.Assert(distance.Units == LinearUnits.NotSpecified, "Unrecognised LinearUnits - " + distance.Units.ToString());
                    break;
            }
            return result;
        }

        /// <summary>
        /// Distance has only metres and feet, so standard metres are rescaled to metres and flight
        /// levels to feet; e.g. FL 350 becomes 35000 ft.
        /// </summary>
        public static implicit operator Distance(VerticalDistance distance)
        {
            Distance result = new Distance(distance.Value);
            switch (distance.Units)
            {
                case VerticalUnits.Metres:
                    result.Units = LinearUnits.Metres;
                    break;
                case VerticalUnits.Feet:
                    result.Units = LinearUnits.Feet;
                    break;
                case VerticalUnits.StandardMetres:
                    result.Value = VerticalDistance.ConvertTo(distance._Value, distance._Units, VerticalUnits.Metres);
                    result.Units = LinearUnits.Metres;
                    break;
                case VerticalUnits.FlightLevel:
                    result.Value = VerticalDistance.ConvertTo(distance._Value, distance._Units, VerticalUnits.Feet);
                    result.Units = LinearUnits.Feet;
                    break;
                default:
                    // NotSpecified leaves whatever units Distance's single-argument constructor
                    // gives.
                    Debug.Assert(distance.Units == VerticalUnits.NotSpecified, "Unrecognised VerticalUnits - " + distance.Units.ToString());
                    break;
            }
            return result;
        }

        /// <summary>
        /// Converts a Double value to a VerticalDistance using the DefaultUnits for a value type.
        /// </summary>
        public static explicit operator VerticalDistance(Double value)
        {
            // Uses DefaultUnits as they are at the time of the cast.
            return new VerticalDistance(value, _DefaultUnits);
        }

        /// <summary>
        /// Converts a VerticalDistance to a Double value.
        /// </summary>
        public static explicit operator Double(VerticalDistance distance)
        {
            // Returns the raw magnitude without conversion; the number only has meaning together
            // with Units.
            return distance._Value;
        }

        /// <summary>
        /// Converts a string to a VerticalDistance value. The string representing the value to convert. It may end with a valid VerticalUnits string label, eg. "m" or "ft". No label leaves the DefaultUnits.
        /// </summary>
        public static implicit operator VerticalDistance(string distance)
        {
            // Accepts the same formats as Update and throws ArgumentException on text it cannot
            // parse.
            return new VerticalDistance(distance);
        }

        /// <summary>
        /// Converts a VerticalDistance to a string value.
        /// </summary>
        public static implicit operator String(VerticalDistance distance)
        {
            // A unitless distance formats as an empty string, so converting that string back
            // yields 0 with NotSpecified units.
            return distance.ToString();
        }
        #endregion

        #region Operand Operator Definitions
        /// <summary>
        /// Evaluates if the first VerticalDistance passed is equal in magnitude and units as the second VerticalDistance.
        /// </summary>
        /// <returns>True if distances are equal.</returns>
        public static bool operator ==(VerticalDistance distance1, VerticalDistance distance2)
        {
            // Compares raw fields without conversion, so the same height held in feet and in
            // metres is unequal here, while the ordering operators below compare converted
            // magnitudes.
            return ((distance1._Value == distance2._Value) && (distance1._Units == distance2._Units));
        }

        /// <summary>
        /// Evaluates if the first VerticalDistance passed is not equal in either magnitude or units as the second VerticalDistance.
        /// </summary>
        /// <returns>True if distances are not equal.</returns>
        public static bool operator !=(VerticalDistance distance1, VerticalDistance distance2)
        {
            return !(distance1 == distance2);
        }

        /// <summary>
        /// Evaluates if the first VerticalDistance passed is greater in magnitude as the second VerticalDistance.
        /// </summary>
        public static bool operator >(VerticalDistance distance1, VerticalDistance distance2)
        {
            // The right operand is converted into the left operand's units first, so 1000 ft > 300
            // m compares 1000 with 300 m expressed in feet.
            double newVal = distance2.ConvertTo(distance1.Units);
            return distance1.Value > newVal;
        }

        /// <summary>
        /// Evaluates if the first VerticalDistance passed is greater than or equal in magnitude as the second VerticalDistance.
        /// </summary>
        public static bool operator >=(VerticalDistance distance1, VerticalDistance distance2)
        {
            double newVal = distance2.ConvertTo(distance1.Units);
            return distance1.Value >= newVal;
        }

        /// <summary>
        /// Evaluates if the first VerticalDistance passed is less in magnitude as the second VerticalDistance.
        /// </summary>
        public static bool operator <(VerticalDistance distance1, VerticalDistance distance2)
        {
            double newVal = distance2.ConvertTo(distance1.Units);
            return distance1.Value < newVal;
        }

        /// <summary>
        /// Evaluates if the first VerticalDistance passed is less than or equal in magnitude as the second VerticalDistance.
        /// </summary>
        public static bool operator <=(VerticalDistance distance1, VerticalDistance distance2)
        {
            double newVal = distance2.ConvertTo(distance1.Units);
            return distance1.Value <= newVal;
        }

        /// <summary>
        /// Structs are passed by copy, so changing distance1 here leaves the caller's variable
        /// untouched; the result is in distance1's units.
        /// </summary>
        public static VerticalDistance operator +(VerticalDistance distance1, VerticalDistance distance2)
        {
            double newVal = distance2.ConvertTo(distance1.Units);
            distance1.Value += newVal;
            return distance1;
        }

        public static VerticalDistance operator +(VerticalDistance distance, double value)
        {
            distance.Value += value;
            return distance;
        }

        public static VerticalDistance operator +(double value, VerticalDistance distance)
        {
            // The plain number is taken to be in distance's units, and the result keeps them.
            distance.Value += value;
            return distance;
        }

        public static VerticalDistance operator -(VerticalDistance distance1, VerticalDistance distance2)
        {
            double newVal = distance2.ConvertTo(distance1.Units);
            distance1.Value -= newVal;
            return distance1;
        }

        public static VerticalDistance operator -(VerticalDistance distance, double value)
        {
            distance.Value -= value;
            return distance;
        }

        public static VerticalDistance operator -(double value, VerticalDistance distance)
        {
            // Computes value minus the distance: 10 - (3 ft) gives 7 ft.
            distance.Value = value - distance.Value;
            return distance;
        }

        public static VerticalDistance operator *(VerticalDistance distance, double factor)
        {
            distance.Value *= factor;
            return distance;
        }

        public static VerticalDistance operator *(double factor, VerticalDistance distance)
        {
            distance.Value *= factor;
            return distance;
        }

        public static VerticalDistance operator *(VerticalDistance distance1, VerticalDistance distance2)
        {
            // Multiplies magnitudes after converting to distance1's units; the result carries a
            // single length unit, not a squared one.
            double newVal = distance2.ConvertTo(distance1._Units);
            distance1.Value *= newVal;
            return distance1;
        }

        public static VerticalDistance operator /(VerticalDistance distance, double divisor)
        {
            distance.Value /= divisor;
            return distance;
        }

        public static VerticalDistance operator /(double dividend, VerticalDistance distance)
        {
            // Stores dividend divided by the magnitude, still labelled with distance's units.
            distance.Value = dividend / distance.Value;
            return distance;
        }

        /// <summary>
        /// Returns a plain ratio after bringing both operands to distance1's units, e.g. 600 ft /
        /// 100 ft = 6.
        /// </summary>
        public static double operator /(VerticalDistance distance1, VerticalDistance distance2)
        {
            double newVal = distance2.ConvertTo(distance1._Units);
            return distance1.Value / newVal;
        }

        #endregion

        /// <exception cref="System.ArgumentException"> exception will be thrown if parameter units are
        /// not valid for VerticalUnits Class.</exception>
        public static VerticalUnits GetVerticalUnits(string units)
        {
            // Null or empty input yields NotSpecified without throwing.
            VerticalUnits retVal = VerticalUnits.NotSpecified;
            if (!string.IsNullOrEmpty(units))
            {
                // Trimmed and lowered to match the stored keys; "fl" and "std m" are accepted here
                // as well, since the table holds them.
                units = units.Trim().ToLower();
                if (!_UnitLabels.ContainsKey(units))
                {
                    throw new ArgumentException("Invalid VerticalUnits specifier.", "units");
                }
                retVal = (VerticalUnits)_UnitLabels[units];
            }
            return retVal;
        }

        #region Implicit Override Definitions

        public override Int32 GetHashCode()
        {
            // Combines the same two fields that == compares, so distances equal under == hash
            // alike.
            return _Value.GetHashCode() ^ (int)_Units;
        }

        public override Boolean Equals(Object obj)
        {
            // Delegates to ==, so equality is by raw value and unit, not by converted magnitude.
            return ((obj is VerticalDistance) && this == (VerticalDistance)obj);
        }

        #endregion

        /// <summary>
        /// Changes the units of measurement for this instance to the specified units and adjusts the magnitude accordingly.
        /// </summary>
        /// <param name="to">Destination units.</param>
        /// <exception cref="System.ComponentModel.InvalidEnumArgumentException"> exception will be thrown if parameter to is
        /// not valid for the VerticalUnits Enum.</exception>
        public void
        ChangeTo(VerticalUnits to)
        {
            // Unlike the Units setter this rescales the magnitude too: 35000 ft changed to
            // FlightLevel becomes 350.
            Library.CheckIsValidEnum("to", to);
            if (_Units != to)
            {
                _Value = ConvertTo(_Value, _Units, to);
                _Units = to;
            }
        }

		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException"> exception will be thrown if parameter to is
		/// not valid for the PDToolkit.VerticalUnits Enum.</exception>
		public double
        ConvertTo(VerticalUnits to)
        {
            Library.CheckIsValidEnum("to", to);
            // Same units return the stored value directly, skipping the static conversion.
            return (to == _Units) ? _Value : ConvertTo(_Value, _Units, to);
        }

        public VerticalDistance
        Convert(VerticalUnits to)
        {
            Library.CheckIsValidEnum("to", to);
            // Returns a copy of this instance when already in the target units, otherwise a new
            // converted instance; this one is left as is.
            return (to == _Units) ? this : new VerticalDistance(ConvertTo( _Value, _Units, to), to);
        }

        public double
        ConvertTo(LinearUnits to)
        {
            return ConvertTo(to, false);
        }

        public double 
        ConvertTo(LinearUnits to, bool convertIfNotSpecified)
        {
            // Unitless values come back unscaled unless convertIfNotSpecified is set.
            double val = _Value;
            if (_Units != VerticalUnits.NotSpecified || convertIfNotSpecified)
            {
                // GetNearestVerticalUnits chooses the VerticalUnits to convert to from the
                // requested linear unit and the current units.
                VerticalUnits vt = EnumExtensions.GetNearestVerticalUnits(to, _Units);
                val = ConvertTo(_Value, _Units, vt);
            }
            return val;
        }

        public VerticalDistance
        Convert(LinearUnits to)
        {
            return Convert(to, false);
        }

        public VerticalDistance
        Convert(LinearUnits to, bool convertIfNotSpecified)
        {
            VerticalDistance distance = this;
            // For a unitless value with convertIfNotSpecified set, the static ConvertTo leaves the
            // magnitude alone because from is NotSpecified, so the returned distance only gains
            // the chosen units.
            if (_Units != VerticalUnits.NotSpecified || convertIfNotSpecified)
            {
                VerticalUnits vt = EnumExtensions.GetNearestVerticalUnits(to, _Units);
                distance = new VerticalDistance(ConvertTo(_Value, _Units, vt), vt);
            }
            return distance;
        }

        public double
        ConvertTo(Cad.DrawingUnits to)
        {
            double val = _Value;
            // There is no flag here: unitless values are always returned unscaled.
            if (_Units != VerticalUnits.NotSpecified)
            {
                VerticalUnits vt = EnumExtensions.GetNearestVerticalUnits(to);
                val = ConvertTo(_Value, _Units, vt);
            }
            return val;
        }

        public VerticalDistance
        Convert(Cad.DrawingUnits to)
        {
            VerticalDistance distance = this;
            if (_Units != VerticalUnits.NotSpecified)
            {
                VerticalUnits vt = EnumExtensions.GetNearestVerticalUnits(to);
                distance = new VerticalDistance(ConvertTo(_Value, _Units, vt), vt);
            }
            return distance;
        }

        #region Static
        /// <exception cref="System.ComponentModel.InvalidEnumArgumentException"> exception will be thrown if parameter from or to is
        /// not valid for the VerticalUnits Enum.</exception>
        public static double
        ConvertTo(double value, VerticalUnits from, VerticalUnits to)
        {
            // Both units must be defined members; when either is NotSpecified, or both are the
            // same, the value is returned unchanged.
            Library.CheckIsValidEnum("from", from);
            Library.CheckIsValidEnum("to", to);

            double v = value;
            if (from != VerticalUnits.NotSpecified && to != VerticalUnits.NotSpecified && from != to)
            {
                switch (from)
                {
                    // One standard metre is ten metres, as the factor to Metres shows; the
                    // conversions to feet and flight levels fold that factor into their divisors.
                    case VerticalUnits.StandardMetres:
                        switch (to)
                        {
                            case VerticalUnits.Metres:
                                v *= 10;
                                break;
                            case VerticalUnits.Feet:
                                // Dividing by MetresInFeet / 10 equals multiplying by 10 to get
                                // metres and then converting metres to feet.
                                v /= Core.Constants.MetresInFeet / 10;
                                break;
                            case VerticalUnits.FlightLevel:
                                v /= Core.Constants.MetresInFeet * 10;
                                break;
                            default:
                                break;
                        }
                        break;
                    case VerticalUnits.Metres:
                        switch (to)
                        {
                            case VerticalUnits.StandardMetres:
                                v /= 10;
                                break;
                            case VerticalUnits.Feet:
                                // Metres to feet divides by MetresInFeet, so that constant is
                                // metres per foot.
                                v /= Core.Constants.MetresInFeet;
                                break;
                            case VerticalUnits.FlightLevel:
                                // Metres to feet, then feet to flight level (hundreds of feet),
                                // combined in one divisor.
                                v /= Core.Constants.MetresInFeet * 100;
                                break;
                            default:
                                break;
                        }
                        break;
                    case VerticalUnits.Feet:
                        switch (to)
                        {
                            case VerticalUnits.Metres:
                                v *= Core.Constants.MetresInFeet;
                                break;
                            case VerticalUnits.StandardMetres:
                                v *= Core.Constants.MetresInFeet / 10;
                                break;
                            case VerticalUnits.FlightLevel:
                                // A flight level counts hundreds of feet: 35000 ft becomes 350.
                                v /= 100;
                                break;
                            default:
                                break;
                        }
                        break;
                    case VerticalUnits.FlightLevel:
                        switch (to)
                        {
                            case VerticalUnits.Metres:
                                // Flight level to feet (×100), then feet to metres
                                // (×MetresInFeet).
                                v *= Core.Constants.MetresInFeet * 100;
                                break;
                            case VerticalUnits.StandardMetres:
                                // Flight level to metres, then metres to standard metres (÷10),
                                // folded into ×MetresInFeet×10.
                                v *= Core.Constants.MetresInFeet * 10;
                                break;
                            case VerticalUnits.Feet:
                                v *= 100;
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            return v;
        }
        #endregion

        #region Implicit Override Definitions
        public override String ToString()
        {
            return ToString(_Value, _Units);
        }

        public static string
        ToString(double value, VerticalUnits units)
        {
            // Uses the shared NumberDecimalDigits.
            return ToString(value, units, _NumberDecimalDigits);
        }

		public static string
        ToString(double value, VerticalUnits units, int numberDecimalDigits)
        {
            // Each unit has its own format resource; CustomFormat applies the digit count to the
            // value.
            String result = string.Empty;
            switch (units)
            {
                case VerticalUnits.Metres:
                    result = CustomFormat.ToString(Properties.Resources.VerticalDistanceInMetres, numberDecimalDigits, value);
                    break;
                case VerticalUnits.StandardMetres:
                    result = CustomFormat.ToString(Properties.Resources.VerticalDistanceInStandardMetres, numberDecimalDigits, value);
                    break;
                case VerticalUnits.Feet:
                    result = CustomFormat.ToString(Properties.Resources.VerticalDistanceInFeet, numberDecimalDigits, value);
                    break;
                case VerticalUnits.FlightLevel:
                    result = CustomFormat.ToString(Properties.Resources.VerticalDistanceInFlightLevel, numberDecimalDigits, value);
                    break;
                // NotSpecified has no format, so the result is an empty string.
                default:
                    Debug.Assert(units == VerticalUnits.NotSpecified, "Unrecognised VerticalUnits value - " + units.ToString());
                    result = string.Empty;
                    break;
            }
            return result;
        }

        public int CompareTo(object obj)
        {
            int result = 0;
            // Null or any other type makes this instance compare greater.
            if (obj == null || !(obj is VerticalDistance))
            {
                result = 1;
            }
            else
            {
                VerticalDistance v = (VerticalDistance)obj;
                // The other distance is converted into this instance's units, so CompareTo orders
                // by magnitude even though Equals compares raw fields.
                result = _Value.CompareTo(v.ConvertTo(_Units));
            }
            return result;
        }
        #endregion
    }
}
