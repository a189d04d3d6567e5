using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using PDToolkit.Cad;
using PDToolkit.Utility;
using PDToolkit.Core;

namespace PDToolkit.Geometry
{
	/// <summary>
	/// This structure represents a distance as measured on the earth's surface.
	/// </summary>
	public struct HorizontalDistance : IComparable
	{

		#region Fields

		/// <summary>
		/// Decimal places used when rounding for ==, the relational operators, EquivalentTo and
		/// GetHashCode. Display uses the NumberDecimalDigits settings instead. With metres at 1,
		/// 12.34 m and 12.26 m both round to 12.3 and compare equal.
		/// </summary>
		const int PrecisionForFeet = 1;
		const int PrecisionForKilometres = 4;
		const int PrecisionForMetres = 1;
		const int PrecisionForNauticalMiles = 5;
		const int PrecisionForStatuteMiles = 5;

		static Dictionary<object,object> _UnitLabels;
		static Regex _Regex;
		static HorizontalUnits _DefaultUnits = HorizontalUnits.NotSpecified;
		/// <summary>
		/// Read once from the culture that is current when the type initialises. Later culture
		/// changes do not update them.
		/// </summary>
		static int _NumberDecimalDigitsForLargeUnits = NumberFormatInfo.CurrentInfo.NumberDecimalDigits;
		static int _NumberDecimalDigitsForSmallUnits = NumberFormatInfo.CurrentInfo.NumberDecimalDigits;

		double _Value;
		HorizontalUnits _Units;

		#endregion


		#region Static constructor

		static HorizontalDistance()
		{

			// Setup the dictionary of units.
			_UnitLabels = new Dictionary<object, object>();
			// All keys are lowercase because every lookup lowercases the text first. A key
			// containing capitals could never be found.
			_UnitLabels.Add("m", HorizontalUnits.Metres);
			_UnitLabels.Add("mt", HorizontalUnits.Metres);
			_UnitLabels.Add("metre", HorizontalUnits.Metres);
			_UnitLabels.Add("metres", HorizontalUnits.Metres);
			_UnitLabels.Add("meter", HorizontalUnits.Metres);
			_UnitLabels.Add("meters", HorizontalUnits.Metres);
			_UnitLabels.Add("f", HorizontalUnits.Feet);
			_UnitLabels.Add("ft", HorizontalUnits.Feet);
			_UnitLabels.Add("feet", HorizontalUnits.Feet);
			_UnitLabels.Add("mile", HorizontalUnits.StatuteMiles);
			_UnitLabels.Add("miles", HorizontalUnits.StatuteMiles);
			_UnitLabels.Add("nm", HorizontalUnits.NauticalMiles);
			_UnitLabels.Add("km", HorizontalUnits.Kilometres);
			_UnitLabels.Add("kilometre", HorizontalUnits.Kilometres);
			_UnitLabels.Add("kilometres", HorizontalUnits.Kilometres);
			_UnitLabels.Add("kilometer", HorizontalUnits.Kilometres);
			_UnitLabels.Add("kilometers", HorizontalUnits.Kilometres);
			_UnitLabels.Add("sm", HorizontalUnits.StatuteMiles);

			// Build the pattern
			StringBuilder regexString = new StringBuilder();
			// The pattern is an alternation of every label, anchored only at the end, so the label
			// must be the trailing token and needs no separator ("12m" works). The leftmost match
			// wins, so "12 nm" matches "nm" rather than "m", and "12 metres" backtracks past "m"
			// to "metres".
			String symbol = "(";
			foreach (Object key in _UnitLabels.Keys)
			{
				regexString.Append(symbol);
				regexString.Append(key.ToString());
				symbol = "|";
			}
			regexString.Append(")\\s*$");

			// Create the regular expression parser.
			_Regex = new Regex(regexString.ToString(), RegexOptions.IgnoreCase);
		}

		#endregion


		#region Static properties

		/// <summary>
		/// Gets/sets NumberDecimalDigitsForLargeUnits used in the decimal-based output formpat.
		/// </summary>
		public static int NumberDecimalDigitsForLargeUnits
		{
			get
			{
				return _NumberDecimalDigitsForLargeUnits;
			}
			set
			{
				// Clamped to the range 0..16. For example, -2 becomes 0 and 20 becomes 16.
				_NumberDecimalDigitsForLargeUnits = Math.Min(Math.Max(value, 0), 16);
			}
		}

		/// <summary>
		/// Gets/sets NumberDecimalDigitsForSmallUnits used in the decimal-based output formpat.
		/// </summary>
		public static int NumberDecimalDigitsForSmallUnits
		{
			get
			{
				return _NumberDecimalDigitsForSmallUnits;
			}
			set
			{
				_NumberDecimalDigitsForSmallUnits = Math.Min(Math.Max(value, 0), 16);
			}
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="value">Distance</param>
		public HorizontalDistance(double value)
		{
			_Value = value;
			_Units = _DefaultUnits;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="value">Distance</param>
		/// <param name="units">Distance units</param>
		public HorizontalDistance(double value, HorizontalUnits units)
		{
			Library.CheckIsValidEnum("units", units);
			_Value = value;
			_Units = units;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="value">Distance</param>
		/// <param name="units">Distance units</param>
		public HorizontalDistance(double value, LinearUnits units)
		{
			Library.CheckIsValidEnum("units", units);
			_Value = value;
			// LinearUnits only has metres and feet to map; any other value becomes NotSpecified.
			switch (units)
			{
				case LinearUnits.Metres:
					_Units = HorizontalUnits.Metres;
					break;
				case LinearUnits.Feet:
					_Units = HorizontalUnits.Feet;
					break;
				default:
					Debug.Assert(units == LinearUnits.NotSpecified, "Unrecognised LinearUnits enum - " + units.ToString());
					_Units = HorizontalUnits.NotSpecified;
					break;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="distance">Distance</param>
		public HorizontalDistance(string distance)
		{
			// Units start as DefaultUnits because Update keeps the existing units when the text
			// has no suffix.
			_Value = 0;
			_Units = _DefaultUnits;
			Update(distance);
		}

		/// <summary>
		///  Updates the object with the given distance.
		/// </summary>
		/// <param name="distance">Distance</param>
		public void Update(string distance)
		{           
			// Null or empty text resets the value to 0 with NotSpecified units. Text without a
			// suffix keeps the current units, or takes DefaultUnits if there are none. The number
			// is parsed with the current culture, and a non-number throws ArgumentException.
			if (!string.IsNullOrEmpty(distance))
			{
				Match m = _Regex.Match(distance);
				if (m.Success)
				{
					// Removes the suffix and any trailing whitespace, leaving only the number.
					distance = _Regex.Replace(distance, string.Empty);
					string s = (m.Groups[1].Value);
					// The regex ignores case, but the key table holds lowercase labels, so the
					// match is lowercased before the lookup.
					_Units = (HorizontalUnits)_UnitLabels[s.ToLower()];
				}
				else
				{
					if (this._Units == HorizontalUnits.NotSpecified)
						this._Units = _DefaultUnits;
				}
				try
				{
					_Value = System.Convert.ToDouble(distance, CultureInfo.CurrentCulture);
				}
				catch
				{
					throw new ArgumentException("Value is not a valid number or does not contain a valid HorizontalUnits specifier", "value");
				}
                    
			}
			else
			{
				_Value = 0d;
				_Units = HorizontalUnits.NotSpecified;
			}
		}

		#endregion


		#region Public properties

		/// <summary>
		/// Gets/sets the distance value.
		/// </summary>
		[DefaultValue(0d)]
		public double Value
		{
			get
			{
				return _Value;
			}
			set
			{
				// Every arithmetic operator writes through this setter, so a result computed from
				// a distance without units picks up DefaultUnits.
				_Value = value;
				if (this._Units == HorizontalUnits.NotSpecified)
					this._Units = _DefaultUnits;
			}
		}


		/// <summary>
		/// Gets the absolute distance value.
		/// </summary>
		public HorizontalDistance Abs()
		{
			return new HorizontalDistance(Math.Abs(_Value), this._Units);
		}

		/// <summary>
		/// Gets the value in the current units rounded according to it's precision.
		/// </summary>
		private double RoundedValue
		{
			get
			{
				// NotSpecified units round to a whole number.
				int precision = GetPrecisionForUnits(this._Units);
				return Math.Round(_Value, precision);
			}
		}

		/// <summary>
		/// Rounds the given value according the given units precision. 
		/// </summary>
		static double GetRoundedValue(double value, HorizontalUnits units)
		{
			int precision = GetPrecisionForUnits(units);
			return Math.Round(value, precision);
		}

		/// <summary>
		/// Gets the decimal precision for the given units.
		/// </summary>
		static int GetPrecisionForUnits(HorizontalUnits units)
		{
			int precision;
			switch (units)
			{
				case HorizontalUnits.Feet:
					precision = PrecisionForFeet;
					break;
				case HorizontalUnits.Kilometres:
					precision = PrecisionForKilometres;
					break;
				case HorizontalUnits.Metres:
					precision = PrecisionForMetres;
					break;
				case HorizontalUnits.NauticalMiles:
					precision = PrecisionForNauticalMiles;
					break;
				case HorizontalUnits.StatuteMiles:
					precision = PrecisionForStatuteMiles;
					break;
				default:
					Debug.Assert(units == HorizontalUnits.NotSpecified, "Unrecognised HorizontalUnits enum - " + units.ToString());
					precision = 0;
					break;
			}
			return precision;
		}

		/// <summary>
		///  Gets/sets the distance units.
		/// </summary>
		[DefaultValue(HorizontalUnits.NotSpecified)]
		public HorizontalUnits Units
		{
			get
			{
				return _Units;
			}
			set
			{
				Library.CheckIsValidEnum("value", value);
				this._Units = value;
			}
		}

		/// <summary>
		/// Determines whether this object is in metric units.
		/// </summary>
		public bool IsMetric
		{
			get
			{
				// Only metres and kilometres count as metric; NotSpecified does not.
				return this._Units == HorizontalUnits.Metres || this._Units == HorizontalUnits.Kilometres;
			}
		}

		/// <summary>
		/// Gets/sets the default distance units used when no units suffix is provided and none are explicitly specified.
		/// </summary>
		public static HorizontalUnits DefaultUnits
		{
			get
			{
				return _DefaultUnits;
			}
			set
			{
				Library.CheckIsValidEnum("value", value);
				_DefaultUnits = value;
			}
		}


		#endregion


		#region Explicit conversions

		/// <summary>
		/// Converts a speed to a distance.
		/// </summary>
		public static explicit operator HorizontalDistance(Speed speed)
		{
			// Keeps the magnitude and the length part of the speed's units, dropping the time
			// part. Value is set before Units so that the switch decides the final units. Mach and
			// any other units throw NotSupportedException.
			HorizontalDistance d = new HorizontalDistance();
			d.Value = speed.Value;
			switch (speed.Units)
			{
				case SpeedUnits.KmPerHour:
				case SpeedUnits.KmPerSec:
					d.Units = HorizontalUnits.Kilometres;
					break;
				case SpeedUnits.Knots:
				case SpeedUnits.NMPerSec:
					d.Units = HorizontalUnits.NauticalMiles;
					break;
				case SpeedUnits.FeetPerMin:
				case SpeedUnits.FeetPerSec:
					d.Units = HorizontalUnits.Feet;
					break;
				case SpeedUnits.MetresPerMin:
				case SpeedUnits.MetresPerSec:
					d.Units = HorizontalUnits.Metres;
					break;
				default:
					throw new NotSupportedException("Cast for this unit not suppported" + speed.Units.ToString());
			}
			return d;
		}
		/// <summary>
		/// Coerces a vertical distance to a HorizontalDistance.
		/// </summary>
		public static explicit operator HorizontalDistance(VerticalDistance distance)
		{
			HorizontalDistance d = new HorizontalDistance();
			switch (distance.Units)
			{
				case VerticalUnits.Metres:
					d.Value = distance.Value;
					d.Units = HorizontalUnits.Metres;
					break;
				case VerticalUnits.StandardMetres:
					// Standard metres and flight levels have no horizontal equivalent, so they are
					// converted to plain metres and feet first.
					d.Value = distance.ConvertTo(VerticalUnits.Metres);
					d.Units = HorizontalUnits.Metres;
					break;
				case VerticalUnits.Feet:
					d.Value = distance.Value;
					d.Units = HorizontalUnits.Feet;
					break;
				case VerticalUnits.FlightLevel:
					d.Value = distance.ConvertTo(VerticalUnits.Feet);
					d.Units = HorizontalUnits.Feet;
					break;
				default:
					Debug.Assert(distance.Units == VerticalUnits.NotSpecified, "Unrecognised VerticalUnits - " + distance.Units.ToString());
					d.Value = distance.Value;
					break;
			}
			return d;
		}

		#endregion

		#region Implicit conversions

		/// <summary>
		/// Converts a distance to a horizonal distance.
		/// </summary>
		public static implicit operator HorizontalDistance(Distance distance)
		{
			// This constructor applies DefaultUnits, so a Distance with NotSpecified units comes
			// out in DefaultUnits rather than NotSpecified.
			HorizontalDistance hd = new HorizontalDistance(distance.Value);
			switch (distance.Units)
			{
				case LinearUnits.Metres:
					hd.Units = HorizontalUnits.Metres;
					break;
				case LinearUnits.Feet:
					hd.Units = HorizontalUnits.Feet;
					break;
				default:
					Debug.Assert(distance.Units == LinearUnits.NotSpecified, "Unrecognised LinearUnits - " + distance.Units.ToString());
					break;
			}
			return hd;
		}

		/// <summary>
		/// Converts a horizontal distance to a Distance.
		/// </summary>
		public static implicit operator Distance(HorizontalDistance distance)
		{
			// Distance only carries metres and feet, so kilometres become metres and both kinds of
			// mile become feet.
			Distance d = new Distance(distance.Value);
			switch (distance.Units)
			{
				case HorizontalUnits.Metres:
					d.Units = LinearUnits.Metres;
					break;
				case HorizontalUnits.Feet:
					d.Units = LinearUnits.Feet;
					break;
				case HorizontalUnits.Kilometres:
					d.Value = HorizontalDistance.ConvertTo(distance._Value, distance._Units, HorizontalUnits.Metres);
					d.Units = LinearUnits.Metres;
					break;
				case HorizontalUnits.StatuteMiles:
				case HorizontalUnits.NauticalMiles:
					d.Value = HorizontalDistance.ConvertTo(distance._Value, distance._Units, HorizontalUnits.Feet);
					d.Units = LinearUnits.Feet;
					break;
				default:
					Debug.Assert(distance.Units == HorizontalUnits.NotSpecified, "Unrecognised HorizontalUnits - " + distance.Units.ToString());
					break;
			}
			return d;
		}

		/// <summary>
		/// Coerces a double to a distance in the default units.
		/// </summary>
		/// <param name="value">Distance value</param>
		public static explicit operator HorizontalDistance(double value)
		{
			return new HorizontalDistance(value, _DefaultUnits);
		}

		/// <summary>
		///  Coerces a distance to a double.
		/// </summary>
		/// <param name="distance">Distance</param>
		public static explicit operator double(HorizontalDistance distance)
		{
			// Returns the raw value and discards the units.
			return distance._Value;
		}

		#endregion


		#region Interoperability

		/// <summary>
		/// Converts a string to a distance.
		/// </summary>
		public static implicit operator HorizontalDistance(string distance)
		{
			return new HorizontalDistance(distance);
		}

		/// <summary>
		/// Converts a distance to a string in the current culture.
		/// </summary>
		public static implicit operator string(HorizontalDistance distance)
		{
			// Formats with the current decimal-digit settings. NotSpecified units give an empty
			// string.
			return distance.ToString();
		}

		#endregion


		#region Equality

		/// <summary>
		/// Tests whether two distances are equal.
		/// </summary>
		public static bool operator ==(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			// Compares the rounded values exactly and also requires the same units, so 1000 m != 1
			// km. Use EquivalentTo or the relational operators to compare across units.
			return distance1.RoundedValue == distance2.RoundedValue && distance1._Units == distance2._Units;
		}

		/// <summary>
		/// Tests whether two distances are different.
		/// </summary>
		public static bool operator !=(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			return !(distance1 == distance2);
		}

		#endregion


		#region Relational

		/// <summary>
		/// Tests transitions of a distance across another distance.
		/// </summary>
		public static bool operator >(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			// The right operand is converted into the left's units and rounded to the left's
			// precision. For example, 1 km > 999 m compares 1.0 with 0.999.
			double value = distance2.ConvertTo(distance1.Units, true);
			return distance1.RoundedValue > value;
		}
		/// <summary>
		/// Tests transitions of a distance across another or equal to distance.
		/// </summary>
		public static bool operator >=(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			double value = distance2.ConvertTo(distance1.Units, true);
			return distance1.RoundedValue >= value;
		}
		/// <summary>
		/// Tests transitions of a distance across another distance.
		/// </summary>
		public static bool operator <(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			double value = distance2.ConvertTo(distance1.Units, true);
			return distance1.RoundedValue < value;
		}
		/// <summary>
		/// Tests transitions of a distance across another or equal to distance.
		/// </summary>
		public static bool operator <=(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			double value = distance2.ConvertTo(distance1.Units, true);
			return distance1.RoundedValue <= value;
		}

		#endregion


		#region Arithmetic

		/// <summary>
		/// Creates a new distance by summing two distances.
		/// </summary>
		public static HorizontalDistance operator +(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			// The result keeps the left operand's units. A right operand without units is added
			// without scaling.
			double value = distance2.ConvertTo(distance1.Units);
			distance1.Value += value;
			return distance1;
		}

		/// <summary>
		/// Creates a new distance by summing a distance and a value. The value is assumed to be in the same units as the distance.
		/// </summary>
		public static HorizontalDistance operator +(HorizontalDistance distance, double value)
		{
			// distance is a copy, so changing it here leaves the caller's value untouched.
			distance.Value += value;
			return distance;
		}

		/// <summary>
		/// Creates a new distance by summing a value and a distance. The value is assumed to be in the same units as the distance.
		/// </summary>
		public static HorizontalDistance operator +(double value, HorizontalDistance distance)
		{
			distance.Value += value;
			return distance;
		}

		/// <summary>
		/// Creates a new distance by subtracting two distances.
		/// </summary>
		public static HorizontalDistance operator -(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			double value = distance2.ConvertTo(distance1.Units);
			distance1.Value -= value;
			return distance1;
		}

		/// <summary>
		/// Creates a new distance by subtracting a value from a distance. The value is assumed to be in the same units as the distance.
		/// </summary>
		public static HorizontalDistance operator -(HorizontalDistance distance, double value)
		{
			distance.Value -= value;
			return distance;
		}

		/// <summary>
		/// Creates a new distance by subtracting a distance from a value. The value is assumed to be in the same units as the distance.
		/// </summary>
		public static HorizontalDistance operator -(double value, HorizontalDistance distance)
		{
			// Computes value minus distance and keeps the distance's units.
			distance.Value = value - distance.Value;
			return distance;
		}

		/// <summary>
		///  Creates a new distance by multiplying a distance by a factor.
		/// </summary>
		public static HorizontalDistance operator *(HorizontalDistance distance, double factor)
		{
			distance.Value *= factor;
			return distance;
		}

		/// <summary>
		/// Creates a new distance by multiplying a factor by a distance.
		/// </summary>
		public static HorizontalDistance operator *(double factor, HorizontalDistance distance)
		{
			distance.Value *= factor;
			return distance;
		}

		/// <summary>
		/// Creates a new distance by multiplying a distance by another distance.
		/// </summary>
		public static HorizontalDistance operator *(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			// The product keeps the left operand's units.
			double value = distance2.ConvertTo(distance1._Units);
			distance1.Value *= value;
			return distance1;
		}

		/// <summary>
		/// Creates a new distance by dividing a distance by a divisor.
		/// </summary>
		public static HorizontalDistance operator /(HorizontalDistance distance, double divisor)
		{
			distance.Value /= divisor;
			return distance;
		}

		/// <summary>
		/// Creates a new distance by dividing a dividend by a distance.
		/// </summary>
		public static HorizontalDistance operator /(double dividend, HorizontalDistance distance)
		{
			// The quotient keeps the distance's units.
			distance.Value = dividend / distance.Value;
			return distance;
		}

		/// <summary>
		/// Creates a new value by dividing a distance by another distance.
		/// </summary>
		public static double operator /(HorizontalDistance distance1, HorizontalDistance distance2)
		{
			// Returns a dimensionless ratio after converting the right operand into the left's
			// units. For example, 1 km / 500 m gives 1 / 0.5 = 2.0.
			double value = distance2.ConvertTo(distance1._Units);
			return distance1.Value / value;
		}

		/// <summary>
		/// Calculates the time taken to travel a distance at a speed.
		/// </summary>
		/// <param name="distance">Distance</param>
		/// <param name="speed">Speed</param>
		public static TimeSpan operator /(HorizontalDistance distance, Speed speed)
		{
			// The distance is converted into the speed's length unit and the quotient is read in
			// the speed's time unit. For example, 10 nm at 120 knots is 0.0833 hours, or 5
			// minutes. Units that are neither listed nor Mach return TimeSpan.Zero.
			TimeSpan ts = TimeSpan.Zero;
			double time;
			switch (speed.Units)
			{
				case SpeedUnits.KmPerHour:
					time = distance.ConvertTo(HorizontalUnits.Kilometres) / speed.Value;
					ts = TimeSpan.FromHours(time);
					break;
				case SpeedUnits.KmPerSec:
					time = distance.ConvertTo(HorizontalUnits.Kilometres) / speed.Value;
					ts = TimeSpan.FromSeconds(time);
					break;
				case SpeedUnits.Knots:
					time = distance.ConvertTo(HorizontalUnits.NauticalMiles) / speed.Value;
					ts = TimeSpan.FromHours(time);
					break;
				case SpeedUnits.NMPerSec:
					time = distance.ConvertTo(HorizontalUnits.NauticalMiles) / speed.Value;
					ts = TimeSpan.FromSeconds(time);
					break;
				case SpeedUnits.MetresPerMin:
					time = distance.ConvertTo(HorizontalUnits.Metres) / speed.Value;
					ts = TimeSpan.FromMinutes(time);
					break;
				case SpeedUnits.MetresPerSec:
					time = distance.ConvertTo(HorizontalUnits.Metres) / speed.Value;
					ts = TimeSpan.FromSeconds(time);
					break;
				case SpeedUnits.FeetPerMin:
					time = distance.ConvertTo(HorizontalUnits.Feet) / speed.Value;
					ts = TimeSpan.FromMinutes(time);
					break;
				case SpeedUnits.FeetPerSec:
					time = distance.ConvertTo(HorizontalUnits.Feet) / speed.Value;
					ts = TimeSpan.FromSeconds(time);
					break;
				case SpeedUnits.Mach:
					throw new InvalidOperationException("Calculation of times at Mach speeds is not supported.");
			}
			return ts;
		}
		#endregion


		#region Utilities

		/// <summary>
		/// Gets the HorizontalUnits enum decribed by the given string.
		/// </summary>
		public static HorizontalUnits GetHorizontalUnits(string units)
		{
			// Null or empty text gives NotSpecified. Otherwise the text is trimmed and lowercased,
			// and an unknown label throws ArgumentException.
			HorizontalUnits hunits = HorizontalUnits.NotSpecified;
			if (!string.IsNullOrEmpty(units))
			{
				units = units.Trim().ToLower();
				if (!_UnitLabels.ContainsKey(units))
				{
					throw new ArgumentException("Invalid HorizontalUnits specifier.", "units");
				}
				hunits = (HorizontalUnits)_UnitLabels[units];
			}
			return hunits;
		}

		#endregion


		#region object overloads

		/// <summary>
		///  Gets hash code.
		/// </summary>
		public override int GetHashCode()
		{
			// Built from the rounded value and the units, the same two things == compares, so
			// equal distances always hash alike.
			return RoundedValue.GetHashCode() ^ (int)this._Units;
		}

		/// <summary>
		/// Override to establish if an object is the same as another object.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Follows ==, so distances in different units are never Equal.
			return obj is HorizontalDistance && this == (HorizontalDistance)obj;
		}

		/// <summary>
		/// Determines if two distances are equivalent.
		/// </summary>
		/// <param name="distance">Distance</param>
		public bool EquivalentTo(HorizontalDistance distance)
		{
			// Converts the other distance into this one's units and rounds it to this precision,
			// so 1 km is equivalent to 1000 m.
			double value = distance.ConvertTo(_Units, true);
			return this.RoundedValue == value;
		}

		#endregion


		#region Methods

		/// <summary>
		/// Converts this distance into new units.
		/// </summary>
		/// <param name="to">Target units</param>
		public void ChangeTo(HorizontalUnits to)
		{
			Library.CheckIsValidEnum("to", to);
			// Converting to or from NotSpecified leaves the number unchanged, so this only
			// relabels it. For example, 5 with no units becomes 5 m.
			if (this.Units != to)
			{
				_Value = ConvertTo(_Value, _Units, to);
				_Units = to;
			}
		}

		/// <summary>
		///  Converts a distance value to a new set of units without altering the given distance.
		/// </summary>
		public double ConvertTo(HorizontalUnits to)
		{
			return ConvertTo(to, false);
		}

		/// <summary>
		///  Converts a distance value to a new set of units without altering the given distance.
		/// </summary>
		/// <param name="to">Target units</param>
		/// <param name="round">Whether to round according to the given units precision.</param>
		double ConvertTo(HorizontalUnits to, bool round)
		{
			Library.CheckIsValidEnum("to", to);
			// With rounding, the result is rounded to the target units' precision whether or not a
			// conversion happened. Without rounding, the raw or converted value is returned.
			return round ? to == _Units ?
					this.RoundedValue : HorizontalDistance.GetRoundedValue(HorizontalDistance.ConvertTo(_Value, this._Units, to), to) : to == _Units ? _Value : HorizontalDistance.ConvertTo(_Value, this._Units, to);
		}

		/// <summary>
		/// Converts a distance value to a new set of units and returns as a new distance.
		/// </summary>
		/// <param name="to">Metres, Feet, Kilometres, Nautical Miles, or Statute Miles</param>
		/// <returns>HorizontalDistance</returns>
		public HorizontalDistance Convert(HorizontalUnits to)
		{
			Library.CheckIsValidEnum("to", to);
			// If the units are the same, a copy of this distance is returned.
			return to == _Units ? this : new HorizontalDistance(HorizontalDistance.ConvertTo(_Value, this._Units, to), to);
		}

		/// <summary>
		///  Converts a distance to new units without altering the given distance.
		/// </summary>
		/// <param name="to">Target units</param>
		public double ConvertTo(LinearUnits to)
		{
			return ConvertTo(to, false);
		}

		/// <summary>
		/// Converts a distance value to the nearest horizontal units of the given linear units and returns the value.
		/// </summary>
		/// <param name="to">Metres or Feet</param>
		/// <param name="convertIfNotSpecified">bool</param>
		public double ConvertTo(LinearUnits to, bool convertIfNotSpecified)
		{
			double value = _Value;
			// A value without units is returned as it is unless convertIfNotSpecified is set.
			if (_Units != HorizontalUnits.NotSpecified || convertIfNotSpecified)
			{
				HorizontalUnits hunits = to.GetNearestHorizontalUnits(_Units);
				value = ConvertTo(_Value, this._Units, hunits);
			}
			return value;
		}

		/// <summary>
		/// Converts a distance value to a new set of units and returns as a new distance.
		/// </summary>
		/// <param name="to">Metres or Feet</param>
		/// <returns>HorizontalDistance</returns>
		public HorizontalDistance Convert(LinearUnits to)
		{
			return Convert(to, false);
		}

		/// <summary>
		/// Converts a distance value to a new set of units and returns as a new distance.
		/// </summary>
		/// <param name="to">Metres or Feet</param>
		/// <param name="convertIfNotSpecified">bool</param>
		/// <returns>HorizontalDistance</returns>
		public HorizontalDistance Convert(LinearUnits to, bool convertIfNotSpecified)
		{

			HorizontalDistance h = this;
			// With convertIfNotSpecified, a distance without units keeps its number but is
			// relabelled with the nearest horizontal units.
			if (_Units != HorizontalUnits.NotSpecified || convertIfNotSpecified)
			{
				HorizontalUnits hunits = to.GetNearestHorizontalUnits(_Units);
				h = new HorizontalDistance(ConvertTo(_Value, this._Units, hunits), hunits);
			}
			return h;
		}

		/// <summary>
		///  Converts a distance to new units without altering the given distance.
		/// </summary>
		/// <param name="to">Target drawing units</param>
		public double ConvertTo(DrawingUnits to)
		{
			double value = _Value;
			// A distance without units is returned unchanged.
			if (_Units != HorizontalUnits.NotSpecified)
			{
				HorizontalUnits hunits = to.GetNearestHorizontalUnits();
				value = ConvertTo(_Value, this._Units, hunits);
			}
			return value;
		}

		/// <summary>
		/// Converts a distance value to a new set of units and returns as a new distance.
		/// </summary>
		/// <param name="to">Target drawing units</param>
		/// <returns>HorizontalDistance</returns>
		public HorizontalDistance Convert(DrawingUnits to)
		{

			HorizontalDistance h = this;
			if (_Units != HorizontalUnits.NotSpecified)
			{
				HorizontalUnits hunits = to.GetNearestHorizontalUnits();
				h = new HorizontalDistance(ConvertTo(_Value, this._Units, hunits), hunits);
			}
			return h;
		}
		
		/// <summary>
		/// Converts a value from one horizontal unit to another.
		/// </summary>
		static public double ConvertTo(double value, HorizontalUnits from, HorizontalUnits to)
		{
			Library.CheckIsValidEnum("from", from);
			Library.CheckIsValidEnum("to", to);
			double val = value;
			// Both enums are validated first. If either side is NotSpecified, or both units are
			// the same, the value is returned unchanged.
			if (from != HorizontalUnits.NotSpecified && to != HorizontalUnits.NotSpecified && from != to)
			{
				switch (from)
				{
					case HorizontalUnits.Metres:
						switch (to)
						{
							case HorizontalUnits.Kilometres:
								val = val / 1000.0;
								break;
							case HorizontalUnits.Feet:
								val = val / Constants.MetresInFeet;
								break;
							case HorizontalUnits.NauticalMiles:
								val = val / Constants.MetresInNauticalMile;
								break;
							case HorizontalUnits.StatuteMiles:
								val = val / Constants.MetresInMile;
								break;
						}
						break;
					case HorizontalUnits.Kilometres:
						switch (to)
						{
							case HorizontalUnits.Metres:
								val = val * 1000.0;
								break;
							case HorizontalUnits.Feet:
								val = val / (Constants.MetresInFeet / 1000.0);
								break;
							case HorizontalUnits.NauticalMiles:
								val = val / (Constants.MetresInNauticalMile / 1000.0);
								break;
							case HorizontalUnits.StatuteMiles:
								val = val / (Constants.MetresInMile / 1000.0);
								break;
						}
						break;
					case HorizontalUnits.Feet:
						switch (to)
						{
							case HorizontalUnits.Metres:
								val = val * Constants.MetresInFeet;
								break;
							case HorizontalUnits.Kilometres:
								val = val * (Constants.MetresInFeet / 1000.0);
								break;
							case HorizontalUnits.NauticalMiles:
								val = val / Constants.FeetInNauticalMile;
								break;
							case HorizontalUnits.StatuteMiles:
								val = val / Constants.FeetInMile;
								break;
						}
						break;
					case HorizontalUnits.NauticalMiles:
						switch (to)
						{
							case HorizontalUnits.Metres:
								val = val * Constants.MetresInNauticalMile;
								break;
							case HorizontalUnits.Kilometres:
								val = val * (Constants.MetresInNauticalMile / 1000.0);
								break;
							case HorizontalUnits.Feet:
								val = val * Constants.FeetInNauticalMile;
								break;
							case HorizontalUnits.StatuteMiles:
								// Conversions between nautical and statute miles go through
								// metres.
								val = val * Constants.MetresInNauticalMile;
								val = val / Constants.MetresInMile;
								break;
						}
						break;
					case HorizontalUnits.StatuteMiles:
						switch (to)
						{
							case HorizontalUnits.Metres:
								val = val * Constants.MetresInMile;
								break;
							case HorizontalUnits.Kilometres:
								val = val * (Constants.MetresInMile / 1000.0);
								break;
							case HorizontalUnits.Feet:
								val = val * Constants.FeetInMile;
								break;
							case HorizontalUnits.NauticalMiles:
								val = val * Constants.MetresInMile;
								val = val / Constants.MetresInNauticalMile;
								break;
						}
						break;
				}
			}
			return val;
		}

		/// <summary>
		/// Gets a string representation of a distance.</summary>
		/// <returns>
		/// A text representation of the distance.</returns>
		public override string ToString()
		{
			return ToString(_Value, _Units);
		}

		/// <summary>
		/// Takes a value and it's units and returns the formatted string.
		/// </summary>
		public static string ToString(double value, HorizontalUnits units)
		{
			return HorizontalDistance.ToString(value, units, _NumberDecimalDigitsForSmallUnits, _NumberDecimalDigitsForLargeUnits);
		}

		/// <summary>
		/// Takes a value and it's units and returns the formatted string.
		/// </summary>
		public static string ToString(double value, HorizontalUnits units, int numberDecimalDigitsForSmallUnits, int numberDecimalDigitsForLargeUnits)
		{
			string s = string.Empty;
			// Feet and metres use the small-unit digit count; every other unit uses the large-unit
			// count.
			int n = (units == HorizontalUnits.Feet || units == HorizontalUnits.Metres) ? numberDecimalDigitsForSmallUnits : numberDecimalDigitsForLargeUnits;
			switch (units)
			{
				case HorizontalUnits.Metres:
					s = CustomFormat.ToString(Properties.Resources.DistanceInMetres, n, new object[] { value });
					break;
				case HorizontalUnits.Feet:
					s = CustomFormat.ToString(Properties.Resources.DistanceInFeet, n, new object[] { value });
					break;
				case HorizontalUnits.StatuteMiles:
					s = CustomFormat.ToString(Properties.Resources.DistanceInStatuteMiles, n, new object[] { value });
					break;
				case HorizontalUnits.NauticalMiles:
					s = CustomFormat.ToString(Properties.Resources.DistanceInNauticalMiles, n, new object[] { value });
					break;
				case HorizontalUnits.Kilometres:
					s = CustomFormat.ToString(Properties.Resources.DistanceInKilometres, n, new object[] { value });
					break;
				default:
					Debug.Assert(units == HorizontalUnits.NotSpecified, "Unrecognised Units value - " + units.ToString());
					s = string.Empty;
					break;
			}
			return s;
		}

		#endregion


		#region IComparable Members

		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their relative values. Implemented for <see cref="System.Array.Sort()"/>
		/// and <see cref="System.Collections.IComparable"/>
		/// </summary>
		/// <param name="obj">compareTo</param>
		/// <returns>A signed number indicating the relative values of this instance and value.</returns>
		public int CompareTo(object obj)
		{
			int i = 0;
			// Null or an object of another type sorts this instance after it.
			if (obj == null || !(obj is HorizontalDistance))
			{
				i = 1;
			}
			else
			{
				HorizontalDistance hanother = (HorizontalDistance)obj;
				// Compares raw, unrounded values after converting the other distance into this
				// unit. Near a rounding boundary it can therefore give a different answer from ==
				// and the relational operators.
				i = this._Value.CompareTo(hanother.ConvertTo(this.Units));
			}
			return i;
		}
		#endregion
	}
}
