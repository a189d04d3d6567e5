using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.ComponentModel;
using PDToolkit.Core;

namespace PDToolkit.Geometry
{
	/// <summary>
	/// This structure represents a rate of turn as measured on the earth's surface.
	/// </summary>
	public struct RateOfTurn
	{

		#region Fields

		/// <summary>
		/// Stored in degrees per second and kept non-negative by every constructor and the setter;
		/// default(RateOfTurn) holds 0.
		/// </summary>
		double _Value;

		/// <summary>
		/// A standard rate turn is three degrees per second.
		/// </summary>
		public static RateOfTurn Standard = new RateOfTurn(3.0);

		static List<string> _UnitLabels;
		static Regex _Regex;

		#endregion


		#region Static constructor

		static RateOfTurn()
		{
			// Setup the collection of units.
			_UnitLabels = new List<string>();
			_UnitLabels.Add("\\u00B0 per second");
			_UnitLabels.Add("\\u00B0 per sec");
			_UnitLabels.Add("\\u00B0\\s*/\\s*second");
			_UnitLabels.Add("\\u00B0\\s*/\\s*sec");
			_UnitLabels.Add("\\u00B0\\s*/\\s*s");
			_UnitLabels.Add("degrees per second");
			_UnitLabels.Add("degrees per sec");
			_UnitLabels.Add("degrees\\s*/\\s*second");
			_UnitLabels.Add("degrees\\s*/\\s*sec");
			_UnitLabels.Add("degrees\\s*/\\s*s");
			_UnitLabels.Add("deg per second");
			_UnitLabels.Add("deg per sec");
			_UnitLabels.Add("deg\\s*/\\s*second");
			_UnitLabels.Add("deg\\s*/\\s*sec");
			_UnitLabels.Add("deg\\s*/\\s*s");

			// Build the pattern.
			StringBuilder regexString = new StringBuilder(@"^\s*(?<value>\S+)\s*(?:");
			string symbol = string.Empty;
			foreach (string value in _UnitLabels)
			{
				regexString.Append(symbol);
				regexString.Append(value);
				symbol = "|";
			}
			regexString.Append(@")\s*$");

			// Create the regular expression parser.
			_Regex = new Regex(regexString.ToString(), RegexOptions.IgnoreCase);
		}


		#endregion


		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="value">Rate of Turn</param>
		public RateOfTurn(double value)
		{
			if (value < 0.0)
				throw new ArgumentOutOfRangeException("value", "Value cannot be negative.");
			_Value = value;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="rateOfTurn">Rate of Turn</param>
		public RateOfTurn(string rateOfTurn)
		{
			// Null or empty yields zero rather than an error; whitespace-only text is not empty
			// and fails the number conversion.
			if (!string.IsNullOrEmpty(rateOfTurn))
			{
				rateOfTurn = Angle.StandardizeDegreesSymbol(rateOfTurn);
				Match m = _Regex.Match(rateOfTurn);
				if (m.Success)
				{
					rateOfTurn = m.Groups["value"].Value;
				}
				try
				{
					// Parsed with the current culture, so "2,5 deg/s" reads as 2.5 where the comma
					// is the decimal separator.
					_Value = Convert.ToDouble(rateOfTurn, CultureInfo.CurrentCulture);
				}
				catch
				{
					// Any conversion failure is reported as ArgumentException naming the
					// parameter.
					throw new ArgumentException("Value is not a valid number or in is an unrecognised format.", "rateOfTurn");
				}
				// Negative text such as "-3 deg/s" parses but is rejected here, as in the numeric
				// constructor.
				if (_Value < 0.0)
					throw new ArgumentOutOfRangeException("rateOfTurn", "Value cannot be negative.");
			}
			else
			{
				_Value = 0.0;
			}
		}
		#endregion


		#region Public properties

		/// <summary>
		/// Gets/sets rate of turn value - degrees per second.
		/// </summary>
		[DefaultValue(0.0)]
		public double Value
		{
			get
			{
				return _Value;
			}
			set
			{
				if (value < 0.0)
					throw new ArgumentOutOfRangeException("value", "Value cannot be negative.");
				_Value = value;
			}
		}
		#endregion


		#region Implicit conversions

		/// <summary>
		/// Converts a double to a rate of turn.
		/// </summary>
		/// <param name="value">Rate of turn value</param>
		public static implicit operator RateOfTurn(double value)
		{
			// Goes through the checking constructor, so implicitly converting a negative double
			// throws.
			return new RateOfTurn(value);
		}

		/// <summary>
		/// Converts a rate of turn to a double.
		/// </summary>
		/// <param name="rateOfTurn">Rate of turn</param>
		public static implicit operator double(RateOfTurn rateOfTurn)
		{
			return rateOfTurn._Value;
		}

		#endregion


		#region Interoperability

		/// <summary>
		/// Converts a string to a rate of turn.
		/// </summary>
		/// <param name="rateOfTurn">Rate of turn</param>
		public static implicit operator RateOfTurn(string rateOfTurn)
		{
			return new RateOfTurn(rateOfTurn);
		}

		/// <summary>
		/// Converts a rate of turn to a string in the current culture.
		/// </summary>
		/// <param name="rateOfTurn">Rate of turn</param>
		public static implicit operator string(RateOfTurn rateOfTurn)
		{
			return rateOfTurn.ToString();
		}

		#endregion


		#region Equality

		/// <summary>
		/// Tests whether two rate of turns are equal.
		/// </summary>
		public static bool operator ==(RateOfTurn rateOfTurn1, RateOfTurn rateOfTurn2)
		{
			// Exact comparison with no tolerance, consistent with GetHashCode.
			return rateOfTurn1._Value == rateOfTurn2._Value;
		}

		/// <summary>
		/// Tests whether two rate of turns are different.
		/// </summary>
		public static bool operator !=(RateOfTurn rateOfTurn1, RateOfTurn rateOfTurn2)
		{
			return !(rateOfTurn1._Value == rateOfTurn2._Value);
		}
		#endregion


		#region object overloads

		/// <summary>
		///  Overrides object.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is RateOfTurn && this == (RateOfTurn)obj;
		}

		/// <summary>
		///  Overrides object.GetHashCode.
		/// </summary>
		public override int GetHashCode()
		{
			return _Value.GetHashCode();
		}

		/// <summary>
		/// Gets a string representation of rate of turn.
		/// </summary>
		/// <returns>
		/// A text representation of the rate of turn.</returns>
		public override string ToString()
		{
			return String.Format(CultureInfo.CurrentCulture, Properties.Resources.RateOfTurnInDegreesPerSecond, _Value);
		}
		#endregion
	}
}
