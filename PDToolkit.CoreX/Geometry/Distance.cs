/*
 * Classifies the toolkit's unit enums as metric or not and maps between them, and defines
 * Distance, a value paired with metres, feet or no unit. Distance reads strings with an optional
 * unit suffix through a regex that the static constructor builds once from a label table, and
 * writes them back through resource patterns using a shared decimal-digit setting. Comparisons and
 * arithmetic between two distances first convert the right operand into the left operand's units
 * through Convert. Convert only scales between metres and feet and leaves unitless values
 * untouched. The static DefaultUnits is read whenever a distance is created without units or has
 * its value set while unitless.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PDToolkit;
using PDToolkit.Cad;
using PDToolkit.Properties;
using PDToolkit.Utility;

namespace PDToolkit.Geometry
{
    #region Static Extension Methods

    /// <summary>
    /// Extension methods that classify unit enums as metric or not and map between the linear,
    /// drawing, horizontal, vertical and speed unit families.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// NotSpecified counts as metric. Any value not listed trips the Debug.Assert in debug
        /// builds only and is then also treated as metric.
        /// </summary>
        public static bool IsMetric(this LinearUnits units)
        {
            bool isMetric;
            switch (units)
            {
                case LinearUnits.Metres:
                case LinearUnits.NotSpecified:
                    isMetric = true;
                    break;
                case LinearUnits.Feet:
                    isMetric = false;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(units == LinearUnits.NotSpecified,
                        "Unrecognised LinearUnits enum - " + units.ToString());
                    isMetric = true;
                    break;
            }
            return isMetric;
        }

        /// <summary>
        /// There is no default branch and the result starts true, so NotSpecified or any unlisted
        /// DrawingUnits value reports metric without an assert. Nautical miles are grouped with
        /// feet as non-metric.
        /// </summary>
        public static bool IsMetric(this DrawingUnits units)
        {
            bool isMetric = true;

            switch (units)
            {
                case DrawingUnits.Metres:
                case DrawingUnits.Kilometres:
                    isMetric = true;
                    break;

                case DrawingUnits.Feet:
                case DrawingUnits.NauticalMiles:
                    isMetric = false;
                    break;
            }

            return isMetric;
        }

        /// <summary>
        /// Kilometres and NotSpecified are metric, while statute and nautical miles join feet as
        /// non-metric. Unlisted values assert in debug builds and fall back to metric.
        /// </summary>
        public static bool IsMetric(this HorizontalUnits units)
        {
            bool isMetric;
            switch (units)
            {
                case HorizontalUnits.Metres:
                case HorizontalUnits.Kilometres:
                case HorizontalUnits.NotSpecified:
                    isMetric = true;
                    break;
                case HorizontalUnits.Feet:
                case HorizontalUnits.StatuteMiles:
                case HorizontalUnits.NauticalMiles:
                    isMetric = false;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(units == HorizontalUnits.NotSpecified,
                        "Unrecognised HorizontalUnits value - " + units.ToString());
                    isMetric = true;
                    break;
            }
            return isMetric;
        }

        /// <summary>
        /// FlightLevel is grouped with feet and StandardMetres with metres. NotSpecified and
        /// unlisted values report metric.
        /// </summary>
        public static bool IsMetric(this VerticalUnits units)
        {
            bool isMetric;
            switch (units)
            {
                case VerticalUnits.Metres:
                case VerticalUnits.StandardMetres:
                case VerticalUnits.NotSpecified:
                    isMetric = true;
                    break;
                case VerticalUnits.Feet:
                case VerticalUnits.FlightLevel:
                    isMetric = false;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(units == VerticalUnits.NotSpecified,
                        "Unrecognised VerticalUnits value - " + units.ToString());
                    isMetric = true;
                    break;
            }
            return isMetric;
        }

        /// <summary>
        /// Knots, Mach and nautical miles per second are non-metric alongside the feet-based
        /// speeds. NotSpecified and unlisted values report metric.
        /// </summary>
        public static bool IsMetric(this SpeedUnits units)
        {
            bool isMetric;
            switch (units)
            {
                case SpeedUnits.KmPerHour:
                case SpeedUnits.KmPerSec:
                case SpeedUnits.MetresPerMin:
                case SpeedUnits.MetresPerSec:
                case SpeedUnits.NotSpecified:
                    isMetric = true;
                    break;
                case SpeedUnits.Knots:
                case SpeedUnits.Mach:
                case SpeedUnits.FeetPerMin:
                case SpeedUnits.FeetPerSec:
                case SpeedUnits.NMPerSec:
                    isMetric = false;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(units == SpeedUnits.NotSpecified,
                        "Unrecognised SpeedUnits value - " + units.ToString());
                    isMetric = true;
                    break;
            }
            return isMetric;
        }

        /// <summary>
        /// Returns the distance part of a speed unit and drops the time part, e.g. KmPerHour and
        /// KmPerSec both give Kilometres and Knots gives NauticalMiles. Unlike the other helpers it
        /// throws NotSupportedException for Mach, NotSpecified and any unlisted value instead of
        /// returning NotSpecified, so callers must filter those first.
        /// </summary>
        public static HorizontalUnits GetHorizontalUnits(this SpeedUnits units)
        {
            HorizontalUnits horizontalUnits = HorizontalUnits.NotSpecified;
            switch (units)
            {
                case SpeedUnits.KmPerHour:
                case SpeedUnits.KmPerSec:
                    horizontalUnits = HorizontalUnits.Kilometres;
                    break;
                case SpeedUnits.MetresPerMin:
                case SpeedUnits.MetresPerSec:
                    horizontalUnits = HorizontalUnits.Metres;
                    break;
                case SpeedUnits.Knots:
                case SpeedUnits.NMPerSec:
                    horizontalUnits = HorizontalUnits.NauticalMiles;
                    break;
                case SpeedUnits.FeetPerMin:
                case SpeedUnits.FeetPerSec:
                    horizontalUnits = HorizontalUnits.Feet;
                    break;
                case SpeedUnits.Mach:
                    throw new System.NotSupportedException("This SpeedUnit does not support horizontal units: " + units.ToString());
                case SpeedUnits.NotSpecified:
                default:
                    throw new System.NotSupportedException("Unspecified or unrecognized SpeedUnits: " + units.ToString());
            }
            return horizontalUnits;
        }

        /// <summary>
        /// StandardMetres maps to Metres and FlightLevel to Feet. NotSpecified and unlisted values
        /// give HorizontalUnits.NotSpecified.
        /// </summary>
        public static HorizontalUnits GetNearestHorizontalUnits(this VerticalUnits from)
        {
            HorizontalUnits to = HorizontalUnits.NotSpecified;
            switch (from)
            {
                case VerticalUnits.Metres:
                case VerticalUnits.StandardMetres:
                    to = HorizontalUnits.Metres;
                    break;
                case VerticalUnits.Feet:
                case VerticalUnits.FlightLevel:
                    to = HorizontalUnits.Feet;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(from == VerticalUnits.NotSpecified, "Unrecognised VerticalUnits - " + from.ToString());
                    break;
            }
            return to;
        }

        /// <summary>
        /// The receiver is the LinearUnits value being mapped. Metres and feet map directly.
        /// NotSpecified, and unlisted values after a debug assert, return the caller's defaultUnits
        /// rather than NotSpecified.
        /// </summary>
        public static HorizontalUnits GetNearestHorizontalUnits(this LinearUnits to, HorizontalUnits defaultUnits)
        { 
            HorizontalUnits horizontalUnits = defaultUnits;
            switch (to)
            {
                case LinearUnits.Metres:
                    horizontalUnits = HorizontalUnits.Metres;
                    break;
                case LinearUnits.Feet:
                    horizontalUnits = HorizontalUnits.Feet;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(to == LinearUnits.NotSpecified, "Unrecognised LinearUnits - " + to.ToString());
                    break;
            }
            return horizontalUnits;
        }

        /// <summary>
        /// Each listed DrawingUnits value maps to the horizontal unit of the same name. Anything
        /// else returns NotSpecified without asserting.
        /// </summary>
        public static HorizontalUnits GetNearestHorizontalUnits(this DrawingUnits to)
        {
            HorizontalUnits horizontalUnits = HorizontalUnits.NotSpecified;

            switch (to)
            {
                case DrawingUnits.Metres:
                    horizontalUnits = HorizontalUnits.Metres;
                    break;
                case DrawingUnits.Kilometres:
                    horizontalUnits = HorizontalUnits.Kilometres;
                    break;
                case DrawingUnits.Feet:
                    horizontalUnits = HorizontalUnits.Feet;
                    break;
                case DrawingUnits.NauticalMiles:
                    horizontalUnits = HorizontalUnits.NauticalMiles;
                    break;
                default:
                    break;
            }
            return horizontalUnits;
        }

        /// <summary>
        /// Horizontal units collapse to two vertical scales: metres and kilometres give Metres, and
        /// feet and both mile units give Feet. NotSpecified stays NotSpecified.
        /// </summary>
        public static VerticalUnits GetNearestVerticalUnits(this HorizontalUnits from)
        {
            VerticalUnits to = VerticalUnits.NotSpecified;
            switch (from)
            {
                case HorizontalUnits.Metres:
                case HorizontalUnits.Kilometres:
                    to = VerticalUnits.Metres;
                    break;
                case HorizontalUnits.Feet:
                case HorizontalUnits.StatuteMiles:
                case HorizontalUnits.NauticalMiles:
                    to = VerticalUnits.Feet;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(from == HorizontalUnits.NotSpecified, "Unrecognised HorizontalUnits - " + from.ToString());
                    break;
            }
            return to;
        }
        /// <summary>
        /// Mirrors the horizontal overload: metres and feet map directly, and NotSpecified returns
        /// defaultUnits.
        /// </summary>
        public static VerticalUnits GetNearestVerticalUnits(this LinearUnits to, VerticalUnits defaultUnits)
        {
            VerticalUnits verticalUnits = defaultUnits;
            switch (to)
            {
                case LinearUnits.Metres:
                    verticalUnits = VerticalUnits.Metres;
                    break;
                case LinearUnits.Feet:
                    verticalUnits = VerticalUnits.Feet;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(to == LinearUnits.NotSpecified, "Unrecognised LinearUnits - " + to.ToString());
                    break;
            }
            return verticalUnits;
        }

        /// <summary>
        /// Kilometres become Metres and nautical miles become Feet. Unlisted values give
        /// NotSpecified without an assert.
        /// </summary>
        public static VerticalUnits GetNearestVerticalUnits(this DrawingUnits to)
        {
            VerticalUnits verticalUnits = VerticalUnits.NotSpecified;

            switch (to)
            {
                case DrawingUnits.Metres:
                case DrawingUnits.Kilometres:
                    verticalUnits = VerticalUnits.Metres;
                    break;
                case DrawingUnits.Feet:
                case DrawingUnits.NauticalMiles:
                    verticalUnits = VerticalUnits.Feet;
                    break;
                default:
                    break;
            }
            return verticalUnits;
        }

        /// <summary>
        /// NotSpecified and unrecognised sources fall back to DrawingUnits.Metres, so the result is
        /// always metres or feet.
        /// </summary>
        public static DrawingUnits GetNearestDrawingUnits(this LinearUnits from)
        {
            DrawingUnits to = DrawingUnits.Metres;

            switch (from)
            {
                case LinearUnits.Metres:
                    to = DrawingUnits.Metres;
                    break;
                case LinearUnits.Feet:
                    to = DrawingUnits.Feet;
                    break;

                case LinearUnits.NotSpecified:
                    break;
                default:
                    System.Diagnostics.Debug.Assert(from == LinearUnits.NotSpecified, "Unrecognised LinearUnits - " + from.ToString());
                    break;
            }
            return to;
        }

        #endregion
    }

    /// <summary>
    /// A distance is represented by a value and a unit of measurement.
    /// </summary>
    public struct Distance
        : IComparable
    {
        #region Static data

        /// <summary>
        /// Runs once, before the first use of Distance. The decimal-digit count is copied from the
        /// current culture at that moment, so later culture changes are not seen until
        /// NumberDecimalDigits is set. Label keys are lower case because lookups lowercase the
        /// matched text. A duplicate key added here would throw and fail type initialisation.
        /// </summary>
        static Distance()
        {
            _DefaultUnits = LinearUnits.NotSpecified;
            _NumberDecimalDigits = NumberFormatInfo.CurrentInfo.NumberDecimalDigits;
            _UnitLabels = new Dictionary<object, object>();
            _UnitLabels.Add("m", LinearUnits.Metres);
            _UnitLabels.Add("mt", LinearUnits.Metres);
            _UnitLabels.Add("metre", LinearUnits.Metres);
            _UnitLabels.Add("metres", LinearUnits.Metres);
            _UnitLabels.Add("meter", LinearUnits.Metres);
            _UnitLabels.Add("meters", LinearUnits.Metres);
            _UnitLabels.Add("f", LinearUnits.Feet);
            _UnitLabels.Add("ft", LinearUnits.Feet);
            _UnitLabels.Add("feet", LinearUnits.Feet);
            StringBuilder sb = new StringBuilder();
            string prefix = "(";
            // The keys are joined into an alternation anchored at the end, such as
            // (m|mt|metre|...|feet)\s*$, and matched case-insensitively. The short label m is
            // tried first, but the engine backtracks to longer labels when the end does not
            // follow, e.g. '12 metres' still matches metres.
            foreach (object key in _UnitLabels.Keys)
            {
                sb.Append(prefix);
                sb.Append(key.ToString());
                prefix = "|";
            }
            sb.Append(@")\s*$");
            _Regex = new Regex(sb.ToString(), RegexOptions.IgnoreCase);
        }

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Takes DefaultUnits as it is at construction. A later change to DefaultUnits does not
        /// alter this instance.
        /// </summary>
        public Distance(double value)
        {
            _Value = value;
            _Units = _DefaultUnits;
        }

        /// <summary>
        /// The units argument is passed to Library.CheckIsValidEnum before any field is set.
        /// </summary>
        public Distance(double value, LinearUnits units)
        {
            Library.CheckIsValidEnum("units", units);
            _Value = value;
            _Units = units;
        }

        /// <summary>
        /// A struct constructor must assign every field before calling Update. Starting at 0 with
        /// DefaultUnits means a string without a suffix keeps DefaultUnits.
        /// </summary>
        public Distance(string distance)
        {
            _Value = 0.0;
            _Units = _DefaultUnits;
            Update(distance);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Parses text such as '12.5 ft' or '40' into value and units. A recognised suffix sets the
        /// units. Without one, existing units are kept and only unitless ones are replaced by
        /// DefaultUnits. Null or empty input resets to 0 with NotSpecified, not DefaultUnits, so
        /// the empty string that ToString gives for a unitless distance reads back as 0 with no
        /// units.
        /// </summary>
        public void Update(string distance)
        {
            if (!string.IsNullOrEmpty(distance))
            {
                // Is there a (optional) units specified with the distance
                Match match = _Regex.Match(distance);
                if (match.Success)
                {
                    // strip off the suffix (its the strings identifying the Units)
                    distance = _Regex.Replace(distance, "");

                    // Group 1 holds the label as typed, and lowercasing it matches the lower-case
                    // keys, e.g. 'FT' becomes ft and maps to Feet.
                    string unitsString = match.Groups[1].Value;
                    _Units = (LinearUnits)_UnitLabels[unitsString.ToLower()];
                }
                else
                {
                    // Keeps units set earlier, e.g. a distance in feet updated with '20' stays in
                    // feet.
                    if (_Units == LinearUnits.NotSpecified)
                    {
                        _Units = _DefaultUnits;
                    }
                }

                // convert the distance into our value
                try
                {
                    // The remaining text is parsed with the current culture, so the decimal
                    // separator depends on it. The whitespace left before a stripped suffix, as in
                    // '12 ' from '12 m', is accepted by this parse.
                    _Value = System.Convert.ToDouble(distance, CultureInfo.CurrentCulture);
                }
                catch
                {
                    // Any parse failure ends here, including an unknown suffix: '12 km' matches
                    // only the trailing m and leaves '12 k', which cannot be parsed.
                    throw new ArgumentException("Value is not a valid number or does not contain a valid LinearUnits specifier", "value");
                }
            }
            else
            {
                // Reached for null and empty input only.
                _Value = 0.0;
                _Units = LinearUnits.NotSpecified;
            }
        }

        #endregion

        #region Implicit/explicit/operators

        /// <summary>
        /// Explicit because the units come from DefaultUnits rather than from the number.
        /// </summary>
        public static explicit operator Distance(double value)
        {
            return new Distance(value, _DefaultUnits);
        }

        /// <summary>
        /// Drops the units and returns the raw value in whatever units this distance holds.
        /// </summary>
        public static explicit operator double(Distance distance)
        {
            return distance._Value;
        }

        public static implicit operator Distance(string distance)
        {
            return new Distance(distance);
        }

        /// <summary>
        /// A unitless distance converts to an empty string, because ToString formats only metres
        /// and feet.
        /// </summary>
        public static implicit operator string(Distance distance)
        {
            return distance.ToString();
        }

        /// <summary>
        /// Compares the raw value and units without conversion, so 1 m never equals its length
        /// expressed in feet, nor a unitless 1.
        /// </summary>
        public static bool operator ==(Distance distance1, Distance distance2)
        {
            return distance1._Value == distance2._Value &&
                distance1._Units == distance2._Units;
        }

        public static bool operator !=(Distance distance1, Distance distance2)
        {
            return !(distance1 == distance2);
        }

        /// <summary>
        /// The right operand is converted to the left operand's units before comparing. If either
        /// side is NotSpecified, the values are compared as stored.
        /// </summary>
        public static bool operator >(Distance distance1, Distance distance2)
        {
            double value2 = distance2.ConvertTo(distance1.Units);
            return distance1.Value > value2;
        }

        public static bool operator >=(Distance distance1, Distance distance2)
        {
            double value2 = distance2.ConvertTo(distance1.Units);
            return distance1.Value >= value2;
        }

        public static bool operator <(Distance distance1, Distance distance2)
        {
            double value2 = distance2.ConvertTo(distance1.Units);
            return distance1.Value < value2;
        }

        public static bool operator <=(Distance distance1, Distance distance2)
        {
            double value2 = distance2.ConvertTo(distance1.Units);
            return distance1.Value <= value2;
        }

        /// <summary>
        /// The result keeps the left operand's units. Writing through the Value property lets a
        /// unitless left operand pick up DefaultUnits. With DefaultUnits Feet, a unitless 5 plus 2
        /// m gives 7 ft, because 2 m is not converted to a unitless target.
        /// </summary>
        public static Distance operator +(Distance distance1, Distance distance2)
        {
            double value2 = distance2.ConvertTo(distance1.Units);
            distance1.Value += value2;
            return distance1;
        }

        /// <summary>
        /// The double is taken to be in this distance's units, so no conversion happens.
        /// </summary>
        public static Distance operator +(Distance distance, double value)
        {
            distance.Value += value;
            return distance;
        }

        public static Distance operator +(double value, Distance distance)
        {
            distance.Value += value;
            return distance;
        }

        public static Distance operator -(Distance distance1, Distance distance2)
        {
            double value2 = distance2.ConvertTo(distance1.Units);
            distance1.Value -= value2;
            return distance1;
        }

        public static Distance operator -(Distance distance, double value)
        {
            distance.Value -= value;
            return distance;
        }

        /// <summary>
        /// Subtracts the distance from the number, e.g. 10 - 3 m gives 7 m.
        /// </summary>
        public static Distance operator -(double value, Distance distance)
        {
            distance.Value = value - distance.Value;
            return distance;
        }

        public static Distance operator *(Distance distance, double factor)
        {
            distance.Value *= factor;
            return distance;
        }

        public static Distance operator *(double factor, Distance distance)
        {
            distance.Value *= factor;
            return distance;
        }

        /// <summary>
        /// The product stays a Distance in the left operand's units with no squared unit, e.g. 2 m
        /// * 3 m gives 6 m.
        /// </summary>
        public static Distance operator *(Distance distance1, Distance distance2)
        {
            double value2 = distance2.ConvertTo(distance1._Units);
            distance1.Value *= value2;
            return distance1;
        }

        /// <summary>
        /// Division by zero follows double arithmetic and yields infinity or NaN rather than
        /// throwing.
        /// </summary>
        public static Distance operator /(Distance distance, double divisor)
        {
            distance.Value /= divisor;
            return distance;
        }

        /// <summary>
        /// Gives dividend / value in this distance's units, e.g. 10 / 4 m gives 2.5 m.
        /// </summary>
        public static Distance operator /(double dividend, Distance distance)
        {
            distance.Value = dividend / distance.Value;
            return distance;
        }

        /// <summary>
        /// The right operand is converted to the left's units first, so two equal lengths in
        /// different units give 1 in the left's units.
        /// </summary>
        public static Distance operator /(Distance distance1, Distance distance2)
        {
            double value2 = distance2.ConvertTo(distance1._Units);
            distance1.Value /= value2;
            return distance1;
        }

        #endregion

        #region Public static methods

        /// <summary>
        /// Uses the strict &gt; operator, so on a tie the second argument is returned. The
        /// overloads below follow the same pattern.
        /// </summary>
        public static Distance Max(Distance distance1, Distance distance2)
        {
            return distance1 > distance2 ? distance1 : distance2;
        }
        public static HorizontalDistance Max(HorizontalDistance distance1, HorizontalDistance distance2)
        {
            return distance1 > distance2 ? distance1 : distance2;
        }
        public static VerticalDistance Max(VerticalDistance distance1, VerticalDistance distance2)
        {
            return distance1 > distance2 ? distance1 : distance2;
        }

        /// <exception cref="ArgumentException">if the <paramref name="units"/> is not a valid specifier</exception>
        public static LinearUnits GetLinearUnits(string units)
        {
            // Null or empty returns NotSpecified. Other input is trimmed and lowercased before
            // lookup, so '  FT ' gives Feet, while whitespace-only text trims to an empty label
            // that is not a key and throws.
            LinearUnits linearUnits = LinearUnits.NotSpecified;

            if (!string.IsNullOrEmpty(units))
            {
                units = units.Trim().ToLower();
                if (!_UnitLabels.ContainsKey(units))
                {
                    throw new ArgumentException("Invalid LinearUnits specifier.", "units");
                }
                linearUnits = (LinearUnits)_UnitLabels[units];
            }

            return linearUnits;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Setting a value on a unitless distance also adopts DefaultUnits. This is how the
        /// arithmetic operators can give a result units that its operands lacked.
        /// </summary>
        [DefaultValue(0d)]
        public double Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                if (_Units == LinearUnits.NotSpecified)
                {
                    _Units = _DefaultUnits;
                }
            }
        }

        [DefaultValue(LinearUnits.NotSpecified)]
        public LinearUnits Units
        {
            get { return _Units; }
            set
            {
                Library.CheckIsValidEnum("value", value);
                _Units = value;
            }
        }

        /// <summary>
        /// True only for Metres. Unlike the LinearUnits.IsMetric extension, NotSpecified reports
        /// false here.
        /// </summary>
        public bool IsMetric
        {
            get { return _Units == LinearUnits.Metres; }
        }
        #endregion

        #region Static properties

        /// <summary>
        /// Read when a distance is built from a double, or from a string without a suffix, and when
        /// Value or Update fills in missing units. Existing distances that already have units are
        /// not affected.
        /// </summary>
        public static LinearUnits DefaultUnits
        {
            get { return _DefaultUnits; }
            set
            {
                Library.CheckIsValidEnum("value", value);
                _DefaultUnits = value;
            }
        }

        /// <summary>
        /// Clamped to 0..16, e.g. 20 is stored as 16 and -1 as 0. All distances formatted through
        /// ToString share it.
        /// </summary>
        public static int NumberDecimalDigits
        {
            get { return _NumberDecimalDigits; }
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
        #endregion

        #region Operator overides

        /// <summary>
        /// Combines the same two fields that == compares, so equal distances hash equally.
        /// </summary>
        public override int GetHashCode()
        {
            return _Value.GetHashCode() ^ (int)_Units;
        }
        public override bool Equals(object obj)
        {
            return obj is Distance && this == (Distance)obj;
        }
        /// <summary>
        /// Delegates to the static formatter, so NotSpecified units yield an empty string.
        /// </summary>
        public override string ToString()
        {
            return ToString(_Value, _Units);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns only the converted number, not a Distance. A unitless source or target returns
        /// the value unchanged.
        /// </summary>
        public double ConvertTo(LinearUnits to)
        {
            return Distance.Convert(_Value, _Units, to);
        }

        /// <summary>
        /// Converts to the LinearUnits nearest the horizontal unit. Kilometres become metres and
        /// statute or nautical miles become feet, so the value is never scaled to the larger unit.
        /// A unitless distance, or a NotSpecified target, comes back with its units and value
        /// unchanged.
        /// </summary>
        public Distance ConvertTo(HorizontalUnits to)
        {
            Distance distance = this;
            if (_Units != LinearUnits.NotSpecified)
            {
                LinearUnits toUnits = _Units;
                switch (to)
                {
                    case HorizontalUnits.NotSpecified:
                        break;

                    case HorizontalUnits.Metres:
                    case HorizontalUnits.Kilometres:
                        toUnits = LinearUnits.Metres;
                        break;

                    case HorizontalUnits.Feet:
                    case HorizontalUnits.StatuteMiles:
                    case HorizontalUnits.NauticalMiles:
                        toUnits = LinearUnits.Feet;
                        break;

                    default:
                        System.Diagnostics.Debug.Assert(to == HorizontalUnits.NotSpecified, "Unrecognised HorizontalUnits - " + to.ToString());
                        break;
                }
                distance = new Distance(Distance.Convert(_Value, _Units, toUnits), toUnits);
            }
            return distance;
        }

        /// <summary>
        /// Same scheme for vertical units: StandardMetres converts to metres and FlightLevel to
        /// feet, with no flight-level scaling of the value.
        /// </summary>
        public Distance ConvertTo(VerticalUnits to)
        {
            Distance distance = this;
            if (_Units != LinearUnits.NotSpecified)
            {
                LinearUnits toUnits = _Units;
                switch (to)
                {
                    case VerticalUnits.NotSpecified:
                        break;

                    case VerticalUnits.Metres:
                    case VerticalUnits.StandardMetres:
                        toUnits = LinearUnits.Metres;
                        break;

                    case VerticalUnits.Feet:
                    case VerticalUnits.FlightLevel:
                        toUnits = LinearUnits.Feet;
                        break;

                    default:
                        System.Diagnostics.Debug.Assert(to == VerticalUnits.NotSpecified, "Unrecognised VerticalUnits - " + to.ToString());
                        break;
                }
                distance = new Distance(Distance.Convert(_Value, _Units, toUnits), toUnits);
            }
            return distance;
        }

        /// <summary>
        /// There is no default branch, so an unlisted DrawingUnits value keeps the current units.
        /// Kilometres and nautical miles again resolve to metres and feet.
        /// </summary>
        public Distance ConvertTo(DrawingUnits to)
        {
            Distance distance = this;
            if (_Units != LinearUnits.NotSpecified)
            {
                LinearUnits toUnits = _Units;

                switch (to)
                {
                    case DrawingUnits.Metres:
                    case DrawingUnits.Kilometres:
                        toUnits = LinearUnits.Metres;
                        break;

                    case DrawingUnits.Feet:
                    case DrawingUnits.NauticalMiles:
                        toUnits = LinearUnits.Feet;
                        break;
                }
                distance = new Distance(Distance.Convert(_Value, _Units, toUnits), toUnits);
            }
            return distance;
        }

        /// <summary>
        /// Checks both enums, then scales only between metres and feet using
        /// Constants.MetresInFeet: metres to feet divides by it, and feet to metres multiplies by
        /// it. Same units, or NotSpecified on either side, return the value untouched, e.g.
        /// Convert(10, Metres, NotSpecified) gives 10.
        /// </summary>
        public static double Convert(double value, LinearUnits from, LinearUnits to)
        {
            Library.CheckIsValidEnum("from", from);
            Library.CheckIsValidEnum("to", to);

            double toValue = value;
            if (from != LinearUnits.NotSpecified && to != LinearUnits.NotSpecified && from != to)
            {
                switch (from)
                {
                    case LinearUnits.Metres:
                        switch (to)
                        {
                            case LinearUnits.Feet:
                                toValue /= PDToolkit.Core.Constants.MetresInFeet;
                                break;
                        }
                        break;

                    case LinearUnits.Feet:
                        switch (to)
                        {
                            case LinearUnits.Metres:
                                toValue *= PDToolkit.Core.Constants.MetresInFeet;
                                break;
                        }
                        break;
                }
            }
            return toValue;
        }

        /// <summary>
        /// One-to-one mapping. Any unlisted value also gives NotSpecified.
        /// </summary>
        public static HorizontalUnits AsHorizontalUnits(LinearUnits from)
        {
            HorizontalUnits horizontalUnits = HorizontalUnits.NotSpecified;
            switch (from)
            {
                case LinearUnits.Metres:
                    horizontalUnits = HorizontalUnits.Metres;
                    break;
                case LinearUnits.Feet:
                    horizontalUnits = HorizontalUnits.Feet;
                    break;
                case LinearUnits.NotSpecified:
                    horizontalUnits = HorizontalUnits.NotSpecified;
                    break;
            }
            return horizontalUnits;
        }

        /// <summary>
        /// Vertical counterpart of AsHorizontalUnits, with the same NotSpecified fallback.
        /// </summary>
        public static VerticalUnits AsVerticalUnits(LinearUnits from)
        {
            VerticalUnits verticalUnits = VerticalUnits.NotSpecified;
            switch (from)
            {
                case LinearUnits.Metres:
                    verticalUnits = VerticalUnits.Metres;
                    break;
                case LinearUnits.Feet:
                    verticalUnits = VerticalUnits.Feet;
                    break;
                case LinearUnits.NotSpecified:
                    verticalUnits = VerticalUnits.NotSpecified;
                    break;
            }
            return verticalUnits;
        }

        /// <summary>
        /// Passes the metres or feet resource pattern and the shared NumberDecimalDigits to
        /// CustomFormat. NotSpecified yields an empty string. Other values assert in debug builds
        /// and also give an empty string.
        /// </summary>
        public static string ToString(double value, LinearUnits units)
        {
            string ret = string.Empty;
            switch (units)
            {
                case LinearUnits.Metres:
                    ret = CustomFormat.ToString(Resources.DistanceInMetres, _NumberDecimalDigits, value);
                    break;

                case LinearUnits.Feet:
                    ret = CustomFormat.ToString(Resources.DistanceInFeet, _NumberDecimalDigits, value);
                    break;

                default:
                    System.Diagnostics.Debug.Assert(units == LinearUnits.NotSpecified, "Unrecognised Units value - " + units.ToString());
                    ret = string.Empty;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns 1 for null or a non-Distance, ordering this instance after it. Otherwise the
        /// other distance is converted to this one's units before its value is compared. If either
        /// side is unitless, the raw values are compared.
        /// </summary>
        public int CompareTo(object obj)
        {
            int comparison = 0;
            if ((obj == null) || (!(obj is Distance)))
            {
                comparison = 1;
            }
            else
            {
                Distance distance = (Distance)obj;
                comparison = _Value.CompareTo(distance.ConvertTo(_Units));

            }
            return comparison;
        }

        #endregion

        #region Private data

        private double _Value;
        private LinearUnits _Units;

        /// <summary>
        /// Keys are lower-case labels and values are boxed LinearUnits, which readers cast back.
        /// </summary>
        private static Dictionary<object, object> _UnitLabels;
        /// <summary>
        /// Built once from the label keys in the static constructor and shared by every instance.
        /// Update uses it to find and strip the unit suffix.
        /// </summary>
        private static Regex _Regex;

        private static LinearUnits _DefaultUnits;
        private static int _NumberDecimalDigits;

        #endregion

    }
}
