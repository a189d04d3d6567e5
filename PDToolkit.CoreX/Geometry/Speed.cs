using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using PDToolkit.Properties;
using PDToolkit.Utility;

namespace PDToolkit.Geometry
{
    /// <summary>
    /// Represents a speed and provides methods for wind calculations, conversions, etc. Also 
    /// provides static methods to perform some of the calculations without requiring a
    /// Speed instance.
    /// </summary>
    public struct Speed : IComparable
    {
        #region Private Data Members
        /// <summary>
        /// This is the default var for the altitude-based TAS overloads, and the pressure-based
        /// overload always adds it to the temperature.
        /// </summary>
        public const double TasVarValue = 15; // C.FTT.NAV.010, 4.2 and C.FTT.NAV.062, 4.7

        /// <summary>
        /// Provides a relationship between the string literal used to denote SpeedUnits
        /// and the associated SpeedUnits value.  
        /// NOTE: The string literals are used to build the regular expression held in 
        /// _Regex.
        /// </summary>
        static Dictionary<object, object> _UnitLabels;

        /// <summary>
        /// Used to identify the SpeedUnits portion of a valid Speed string.  Flags any
        /// unknown units as an error, which flows through to GetSpeedUnits().  
        /// </summary>
        static Regex _Regex;

        /// <summary>
        /// This starts as NotSpecified, so until it is set, unlabelled numbers and Value
        /// assignments leave the units unspecified.
        /// </summary>
        static SpeedUnits _DefaultUnits;
        /// <summary>
        /// This is read once when the type is initialised, so later changes to the current culture
        /// do not alter it; only the setter does.
        /// </summary>
        static int _NumberDecimalDigits = NumberFormatInfo.CurrentInfo.NumberDecimalDigits;
		
		private double _Value;
        private SpeedUnits _Units;
        private SpeedType _Type;
        /// <summary>
        /// The altitude-based GetTrueAirSpeed sets this to the IAS-to-TAS factor; the constructors
        /// store 0.
        /// </summary>
        private double _K;
        
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes static members.
        /// </summary>
        static Speed()
        {
            _DefaultUnits = SpeedUnits.NotSpecified;

            #region Construct Lookup and regular expression.

            // Keys must be lowercase, because Update and GetSpeedUnits lowercase the text before
            // lookup and the dictionary compares strings case-sensitively. A duplicate key makes
            // Add throw inside the static constructor, which surfaces as
            // TypeInitializationException on every later use of Speed.
            _UnitLabels = new Dictionary<object, object>();

            _UnitLabels.Add("kph", SpeedUnits.KmPerHour);
            _UnitLabels.Add("km/h", SpeedUnits.KmPerHour);
            _UnitLabels.Add("km/hr", SpeedUnits.KmPerHour);
            _UnitLabels.Add("km/hour", SpeedUnits.KmPerHour);
            _UnitLabels.Add("km per hr", SpeedUnits.KmPerHour);
            _UnitLabels.Add("km per hour", SpeedUnits.KmPerHour);

            _UnitLabels.Add("kn", SpeedUnits.Knots);
            _UnitLabels.Add("kt", SpeedUnits.Knots);
            _UnitLabels.Add("kts", SpeedUnits.Knots);
            _UnitLabels.Add("knot", SpeedUnits.Knots);
            _UnitLabels.Add("knots", SpeedUnits.Knots);

            _UnitLabels.Add("m/min", SpeedUnits.MetresPerMin);
            _UnitLabels.Add("metres/min", SpeedUnits.MetresPerMin);
            _UnitLabels.Add("meters/min", SpeedUnits.MetresPerMin);
            _UnitLabels.Add("metres per min", SpeedUnits.MetresPerMin);
            _UnitLabels.Add("meters per min", SpeedUnits.MetresPerMin);

            _UnitLabels.Add("m/s", SpeedUnits.MetresPerSec);
            _UnitLabels.Add("metres/sec", SpeedUnits.MetresPerSec);
            _UnitLabels.Add("meters/sec", SpeedUnits.MetresPerSec);
            _UnitLabels.Add("metres per sec", SpeedUnits.MetresPerSec);
            _UnitLabels.Add("meters per sec", SpeedUnits.MetresPerSec);

            _UnitLabels.Add("ft/min", SpeedUnits.FeetPerMin);
            _UnitLabels.Add("feet/min", SpeedUnits.FeetPerMin);
            _UnitLabels.Add("ft per min", SpeedUnits.FeetPerMin);

            _UnitLabels.Add("ft/s", SpeedUnits.FeetPerSec);
            _UnitLabels.Add("ft/sec", SpeedUnits.FeetPerSec);
            _UnitLabels.Add("feet/sec", SpeedUnits.FeetPerSec);
            _UnitLabels.Add("ft per sec", SpeedUnits.FeetPerSec);

            _UnitLabels.Add("kps", SpeedUnits.KmPerSec);
            _UnitLabels.Add("km/s", SpeedUnits.KmPerSec);
            _UnitLabels.Add("km/sec", SpeedUnits.KmPerSec);
            _UnitLabels.Add("km per s", SpeedUnits.KmPerSec);
            _UnitLabels.Add("km per sec", SpeedUnits.KmPerSec);

            _UnitLabels.Add("nm/s", SpeedUnits.NMPerSec);
            _UnitLabels.Add("nm/sec", SpeedUnits.NMPerSec);
            _UnitLabels.Add("nm per s", SpeedUnits.NMPerSec);
            _UnitLabels.Add("nm per sec", SpeedUnits.NMPerSec);

			// Build Regex.
            StringBuilder allTheKeys = new StringBuilder(@"^\s*[\d\W]+\s*(?<units>");			
			string divider = string.Empty;
			foreach (Object key in _UnitLabels.Keys)
			{				
				allTheKeys.Append(divider);
				allTheKeys.Append(key.ToString());
				divider = @"|";
			}			
			
			// The first alternative expects the value before the label; the second expects Mach
			// with the value after it. Both capture into the same named group, so Update reads one
			// group either way. [\d\W]+ needs at least one digit or non-word character such as
			// '.', ',', '-' or a space, so a bare label does not match.
			allTheKeys.Append(@")\s*$|^\s*(?<units>ma|mach)\s*[\d\W]+\s*$");
			
			// Mach units precede the value, so they are added to the lookup only
			// after the regular expression has been built and have their own pattern.
            _UnitLabels.Add("ma", SpeedUnits.Mach);
            _UnitLabels.Add("mach", SpeedUnits.Mach);
			
			// IgnoreCase lets "250 KTS" match, but the captured text keeps the caller's case,
			// which is why Update lowercases it before the lookup.
			_Regex = new Regex(allTheKeys.ToString(), RegexOptions.IgnoreCase);

            #endregion
        }        
        
        /// <summary>
        /// Initializes with the specified value as a double, speed units, and 
        /// speed type.
        /// </summary>
        public Speed(double value, SpeedUnits units)
            : this(value, units, SpeedType.NotSpecified, 0)
        {
        }

        /// <summary>
        /// Initializes with the specified value as a double, speed units, and 
        /// speed type.
        /// </summary>
        public Speed(double value, SpeedUnits units, SpeedType type)
            : this(value, units, type, 0)
        {
            if (value < 0)
                throw new ArgumentOutOfRangeException("value", "Value cannot be negative.");
            Library.CheckIsValidEnum("units", units);
            Library.CheckIsValidEnum("type", type);
        }

        /// <summary>
        /// Initializes with the string representation of the speed (in Double format and default speed units), and speed type.
        /// </summary>
        public Speed(string speed, SpeedType speedType)
            : this(0, _DefaultUnits, speedType, 0)
        {
            Update(speed);
        }

        /// <summary>
        /// Initializes with the string representation of the speed (in Double format and default speed units).
        /// </summary>
        public Speed(string speed)
            : this(0, _DefaultUnits, SpeedType.NotSpecified, 0)
        {
            Update(speed);
        }
        
        /// <summary>
        /// Initializes with the specified value, speed units, speed type, and K (used for TAS calculations).
        /// </summary>
        private Speed(double value, SpeedUnits units, SpeedType type, double k)
        {
            _Value = value;
            _Units = units;
            _Type = type;
            _K = k;
        }
        
        #endregion

        #region Public Methods and Properties       

		#region Update(string speed)
        /// <summary>
        /// Updates Value and Speed units on the basis of the supplied values.  
        /// If no Speed is supplied (null or blank) then sets value to 0.  
        /// If no units are supplied then uses default units.
        /// </summary>
		/// <exception cref="ArgumentException">Thrown if speed is not null or blank, and not a valid number, or supplied units are invalid</exception>
        public void Update(string speed)
        {
            if (!string.IsNullOrEmpty(speed))
            {
                Match theMatch = _Regex.Match(speed);

                if (theMatch.Success)
                {
                    string units = theMatch.Groups["units"].Value;
                    _Units = (SpeedUnits)_UnitLabels[units.ToLower()];
                    // Replace removes the label exactly as typed, so "250 KTS" becomes "250 " and
                    // parses as 250. Every occurrence of that text is removed, not just the
                    // matched one.
                    speed = speed.Replace(units, string.Empty);
                }
                else
                {
                    // Text without a recognised label, such as "250", keeps the instance's current
                    // units and uses the default units only when none are set. Text with an
                    // unknown label also lands here and then fails to parse below.
                    if (_Units == SpeedUnits.NotSpecified)
                    {
                        _Units = _DefaultUnits;
                    }
                }

                try
                {
                    _Value = System.Convert.ToDouble(speed, CultureInfo.CurrentCulture); // validate that can be converted to double.
                }
                catch
                {
                    throw new ArgumentException("Value is not a valid number or does not contain a valid " + typeof(SpeedUnits).Name + " specifier", "speed");
                }
            }
            else
            {
                // Null or empty input clears the units to NotSpecified rather than to the default
                // units, so the speed then formats as an empty string.
                _Value = 0;
                _Units = SpeedUnits.NotSpecified;
            }
        }
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the value of the speed as double.
		/// 
		/// Throws an exception if Value being assigned is negative.
		/// 
		/// Returns 0 if the value has not been set.
		/// </summary>
		[DefaultValue(0d)]
		public double Value
		{
			get { return _Value; }
			set 
			{ 
                // Every arithmetic operator below writes through this setter, so any result below
                // zero throws ArgumentOutOfRangeException. One example is a larger speed
                // subtracted from a smaller one. NaN and infinities pass, since only values below
                // zero are rejected.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "Value cannot be negative.");
                
                _Value = value;
                // A value assigned to an instance without units takes the default units at that
                // moment. Later changes to DefaultUnits do not reach it.
                if (_Units == SpeedUnits.NotSpecified)
                    _Units = _DefaultUnits;
            }
		}

		/// <summary>
		/// Gets or sets the speed units. 
		/// 
		/// Throws an exception if the units supplied to Set are invalid
		/// 
		/// Returns NotSpecified if the units have not been set
		/// </summary>
		[DefaultValue(SpeedUnits.NotSpecified)]
		public SpeedUnits Units
        {
			get{ return _Units; }
			set
			{
                Library.CheckIsValidEnum("value", value);
				_Units = value;
			}						
        }

		/// <summary>
		/// Gets or sets speed type.
		/// </summary>
		[DefaultValue(SpeedType.NotSpecified)]
		public SpeedType Type
        {
			get {return _Type;}
			set
			{
                Library.CheckIsValidEnum("value", value);
                _Type = value;
			}
        }

		/// <summary>
		/// The K variable used for speed calculations.  Only valid after Speed has been initialized as TAS.
		/// </summary>
		[DefaultValue(0)]
		public double K
		{
			get{ return _K; }
			set{ _K = value; }						
        }

		/// <summary>
		/// Gets or sets default speed units. 
		/// 
		/// Throws an exception if the specified units are invalid.
		/// </summary>
		public static SpeedUnits DefaultUnits
		{
			get{return _DefaultUnits;}
			set
			{
                Library.CheckIsValidEnum("value", value);
				_DefaultUnits = value;
			}
		}

		/// <summary>
		/// Gets or sets the number of decimal digits in the string representation of the speed. 
		/// 
		/// Use 0 to 16 inclusively. Other values are coerced into this range.
		/// </summary>
		/// <returns>The number of decimal digits. </returns>
		public static int NumberDecimalDigits
		{
            get
            {
                return _NumberDecimalDigits;
            }
			// Example: -2 becomes 0 and 20 becomes 16.
			set
            {
                if (value < 0)
                    _NumberDecimalDigits = 0;
                else if (value > 16)
                    _NumberDecimalDigits = 16;
                else
				    _NumberDecimalDigits = value;
            }
        }

		/// <summary>
		/// If units are metric returns true.  
		/// 
		/// False for non-metric.
		/// </summary>
		private bool IsMetric
        {
            get
            {
                bool isMetric = false;
                switch (_Units)
                {
                    #region Matric
                    
                    case SpeedUnits.KmPerHour:
                    case SpeedUnits.MetresPerMin:
                    case SpeedUnits.MetresPerSec:
                    case SpeedUnits.KmPerSec:
                        isMetric = true;
                        break;

                    #endregion

                    #region Non-Matric                    
                
                    case SpeedUnits.Knots:                    
                    case SpeedUnits.Mach:
                    case SpeedUnits.FeetPerMin:
                    case SpeedUnits.FeetPerSec:
                    case SpeedUnits.NMPerSec:
                        isMetric = false;
                        break;
                    #endregion

                    #region catch - all
                    
                    default:
                        // NotSpecified counts as metric, so GetRfRadiusOfTurn works in km/h and
                        // kilometres for a speed without units.
                        Debug.Assert(_Units == SpeedUnits.NotSpecified, "Unrecognised " + typeof(SpeedUnits).Name + " value - " + _Units.ToString());
                        isMetric = true;
                        break;
                    #endregion
                }
                return isMetric;
            }
        }
		#endregion

        #region Operator Overloads

        /// <summary>
        /// No range check runs, so casting a negative double gives a negative Speed.
        /// </summary>
        public static explicit operator Speed(double value)
        {
            return new Speed(value, _DefaultUnits);
        }

        public static explicit operator double(Speed speed)
        {
            return speed._Value;
        }

        /// <summary>
        /// This implicit conversion can throw: text that fails to parse raises ArgumentException
        /// from Update.
        /// </summary>
        public static implicit operator Speed(string speed)
        {
            return new Speed(speed);
        }

        public static implicit operator string(Speed speed)
        {
            return speed.ToString();
        }

        public static bool operator ==(Speed speed1, Speed speed2)
        {
            // Raw values are compared without conversion, along with units and type, while K is
            // ignored. So 1 m/s and 3.6 km/h are unequal here although they describe the same
            // speed.
            return ((speed1._Value == speed2._Value) && (speed1._Units == speed2._Units) && (speed1._Type == speed2._Type));
        }

        public static bool operator !=(Speed speed1, Speed speed2)
        {
            return !(speed1 == speed2);
        }

        /// <summary>
        /// The right operand is converted into the left operand's units before comparing. This
        /// throws NotSupportedException when one side is Mach and the units differ. It compares raw
        /// numbers when either side has no units.
        /// </summary>
        public static bool operator >(Speed speed1, Speed speed2)
        {
            double speed2Value = speed2.ConvertTo(speed1.Units);
            return (speed1.Value > speed2Value);
        }

        public static bool operator >=(Speed speed1, Speed speed2)
        {
            double speed2Value = speed2.ConvertTo(speed1.Units);
            return (speed1.Value >= speed2Value);
        }

        public static bool operator <(Speed speed1, Speed speed2)
        {
            double speed2Value = speed2.ConvertTo(speed1.Units);
            return (speed1.Value < speed2Value);
        }

        public static bool operator <=(Speed speed1, Speed speed2)
        {
            double speed2Value = speed2.ConvertTo(speed1.Units);
            return (speed1.Value <= speed2Value);
        }

        /// <summary>
        /// Operands are struct copies, so neither argument changes. The result keeps the left
        /// operand's units and type.
        /// </summary>
        public static Speed operator +(Speed speed1, Speed speed2)
        {
            speed1.Value += speed2.ConvertTo(speed1.Units);
            return speed1;
        }

        /// <summary>
        /// The double is taken to be in the speed's own units, with no conversion.
        /// </summary>
        public static Speed operator +(Speed speed, double value)
        {
            speed.Value += value;
            return speed;
        }

        public static Speed operator +(double value, Speed speed)
        {
            speed.Value += value;
            return speed;
        }

        public static Speed operator -(Speed speed1, Speed speed2)
        {
            double speed2Value = speed2.ConvertTo(speed1.Units);
            speed1.Value -= speed2Value;
            return speed1;
        }

        public static Speed operator -(Speed speed, double value)
        {
            speed.Value -= value;
            return speed;
        }

        public static Speed operator -(double value, Speed speed)
        {
            // This throws unless value is at least speed.Value, because the result may not be
            // negative.
            speed.Value = value - speed.Value;
            return speed;
        }

        public static Speed operator *(Speed speed, double factor)
        {
            speed.Value *= factor;
            return speed;
        }

        public static Speed operator *(double factor, Speed speed)
        {
            speed.Value *= factor;
            return speed;
        }

        /// <summary>
        /// The product keeps the left operand's units after the right operand is converted into
        /// them.
        /// </summary>
        public static Speed operator *(Speed speed1, Speed speed2)
        {
            double speed2Value = speed2.ConvertTo(speed1._Units);
            speed1.Value *= speed2Value;
            return speed1;
        }

        /// <summary>
        /// Knots and NM/s yield feet through FeetInNauticalMile. Example: 120 kt for 30 minutes is
        /// 60 nautical miles, returned as 60 × FeetInNauticalMile feet. NotSpecified matches no
        /// case and returns a default Distance.
        /// </summary>
        public static Distance operator *(Speed speed, TimeSpan time)
        {
            Distance dist = new Distance();

            switch (speed.Units)
            {
                case SpeedUnits.KmPerHour:
                    dist = new Distance(speed.Value * time.TotalHours * 1000, LinearUnits.Metres);
                    break;
                case SpeedUnits.KmPerSec:
                    dist = new Distance(speed.Value * time.TotalSeconds * 1000, LinearUnits.Metres);
                    break;
                case SpeedUnits.Knots:
                    dist = new Distance(speed.Value * time.TotalHours * Core.Constants.FeetInNauticalMile, LinearUnits.Feet);
                    break;
                case SpeedUnits.NMPerSec:
                    dist = new Distance(speed.Value * time.TotalSeconds * Core.Constants.FeetInNauticalMile, LinearUnits.Feet);
                    break;
                case SpeedUnits.MetresPerMin:
                    dist = new Distance(speed.Value * time.TotalMinutes, LinearUnits.Metres);
                    break;
                case SpeedUnits.MetresPerSec:
                    dist = new Distance(speed.Value * time.TotalSeconds, LinearUnits.Metres);
                    break;
                case SpeedUnits.FeetPerMin:
                    dist = new Distance(speed.Value * time.TotalMinutes, LinearUnits.Feet);
                    break;
                case SpeedUnits.FeetPerSec:
                    dist = new Distance(speed.Value * time.TotalSeconds, LinearUnits.Feet);
                    break;
                case SpeedUnits.Mach:
                    throw new InvalidOperationException("Calculation of distance at Mach speeds is not supported.");
            }

            return dist;
        }

        public static Distance operator *(TimeSpan time, Speed speed)
        {
            return (speed * time);
        }

        public static Speed operator /(Speed speed, double divisor)
        {
            speed.Value /= divisor;
            return speed;
        }

        public static Speed operator /(double dividend, Speed speed)
        {
            // A zero speed gives an infinite value (NaN for 0 / 0), and the Value setter accepts
            // either.
            speed.Value = dividend / speed.Value;
            return speed;
        }

        public static double operator /(Speed speed1, Speed speed2)
        {
            // The result of a division of two Speeds is a double and not a Speed

            double speed2Value = speed2.ConvertTo(speed1._Units);
            // The ratio has no units because speed2 is first converted into speed1's units.
            // Example: 20 knots / 10 knots = 2.
            return speed1.Value / speed2Value;
        }
        #endregion

        #region Static Methods and Properties

        public static SpeedUnits GetSpeedUnits(string units)
        {
            SpeedUnits speedUnits = SpeedUnits.NotSpecified;
            if (!string.IsNullOrEmpty(units))
            {
                // The text is trimmed and lowercased before lookup, and null or empty gives
                // NotSpecified. Unlike the parsing regex, this lookup also accepts "ma" and
                // "mach".
                units = units.Trim().ToLower();
                if (!_UnitLabels.ContainsKey(units))
                {
                    throw new ArgumentException("Invalid " + typeof(SpeedUnits).Name + " specifier.", "units");
                }
                speedUnits = (SpeedUnits)_UnitLabels[units];
            }
            return speedUnits;
        }

		#endregion

		#region override GetHashCode, Equals, ToString, and static ToString

		public override int GetHashCode()
		{
            // The hash uses the same fields as ==, so equal speeds hash alike; K is left out of
            // both.
            return _Value.GetHashCode() ^ (int)_Units ^ (int)_Type;
		}

        public override bool Equals(object obj)
        {
            // Unlike CompareTo, equality does not convert units.
            return (obj is Speed) && (this == (Speed)obj);
        }

        /// <summary>
		/// Returns the string representation of this Speed.
		/// 
		/// Returns an empty string for NotSpecified values, otherwise uses designated format for the specific units type.
		/// </summary>
		/// <returns>A string representation of the Speed</returns>
		public override string ToString()
		{
			return ToString(_Value, _Units);
		}

        /// <summary>
        /// Returns a string representation of Speed formatted using the value and units supplied.
        /// </summary>
        /// <param name="value">The value of the speed as a double</param>
        /// <param name="units">The units of the speed</param>
        /// <returns>A string representation of the Speed</returns>
        public static string ToString(double value, SpeedUnits units)
        {
			string speedAsString = string.Empty;
            switch (units)
            {
                case SpeedUnits.KmPerHour:
					speedAsString = CustomFormat.ToString(Resources.SpeedInKmPerHour, _NumberDecimalDigits, value);
					break;
				
				case SpeedUnits.KmPerSec:					
					speedAsString = CustomFormat.ToString(Resources.SpeedInKmPerSec, _NumberDecimalDigits, value);
					break;
				
				case SpeedUnits.Knots:
					speedAsString = CustomFormat.ToString(Resources.SpeedInKnots, _NumberDecimalDigits, value);
					break;

                case SpeedUnits.NMPerSec:                    
                    speedAsString = CustomFormat.ToString(Resources.SpeedInNMPerSec, _NumberDecimalDigits, value);
                    break;

				case SpeedUnits.Mach:
					speedAsString = CustomFormat.ToString(Resources.SpeedInMach, _NumberDecimalDigits, value);
					break;
						
				case SpeedUnits.MetresPerMin:
					speedAsString = CustomFormat.ToString(Resources.SpeedInMetresPerMin, _NumberDecimalDigits, value);
					break;
						
				case SpeedUnits.MetresPerSec:
					speedAsString = CustomFormat.ToString(Resources.SpeedInMetresPerSec, _NumberDecimalDigits, value);
					break;

				case SpeedUnits.FeetPerMin:
					speedAsString = CustomFormat.ToString(Resources.SpeedInFeetPerMin, _NumberDecimalDigits, value);
					break;

				case SpeedUnits.FeetPerSec:
					speedAsString = CustomFormat.ToString(Resources.SpeedInFeetPerSec, _NumberDecimalDigits, value);
					break;

                default:
                    // NotSpecified formats as an empty string, and so does the implicit string
                    // conversion.
                    Debug.Assert(units == SpeedUnits.NotSpecified, "Unrecognised " + typeof(SpeedUnits).Name + " value - " + units.ToString());
					speedAsString = string.Empty;
					break;
            }
		
			return speedAsString;
		}
		#endregion

		#region Unit Conversions
		/// <summary>
		/// Changes speed value to equivalent value using the specified units.
		/// </summary>
		/// <param name="to">The units to convert to</param>
		public void ChangeTo(SpeedUnits to)
		{
            Library.CheckIsValidEnum("to", to);
			// Converting to the same units leaves the value untouched, so no rounding is
			// introduced.
			if (_Units != to)
			{
				_Value = Convert(_Value, _Units, to);
				_Units = to;
			}
		}
		
		/// <summary>
		/// Returns the value of this Speed in the units specified.
		/// </summary>
		/// <param name="to">The units to convert to</param>
        /// <returns>The value of this Speed in the units specified</returns>		
        public double ConvertTo(SpeedUnits to)
        {
            Library.CheckIsValidEnum("to", to);
			return to == _Units ? _Value : Convert(_Value, _Units, to);
        }
		
		/// <summary>
		/// Takes the value supplied, 'from' specified units, 'to' specified units and returns
		/// the supplies value converted in this fashion.
		/// </summary>
		/// <param name="value">The value being converted</param>
		/// <param name="from">The units the value is currently in</param>
		/// <param name="to">The units to convert to</param>
		/// <returns>The supplied value converted to the 'to' units</returns>
		public static double Convert(double value, SpeedUnits from, SpeedUnits to)
		{
            Library.CheckIsValidEnum("from", from);
            Library.CheckIsValidEnum("to", to);

            double answer = value;

			//Handle exception cases
			if (from != SpeedUnits.NotSpecified && to != SpeedUnits.NotSpecified && from != to)
			{
				#region Mach
				if(from==SpeedUnits.Mach || to==SpeedUnits.Mach)
				{
					throw new NotSupportedException();
				}
				#endregion
				else
				{
					// Conversion runs in two independent stages. This switch rescales the time
					// base (per second, per minute, per hour). The next switch rescales the length
					// base (metres, kilometres, feet, nautical miles). Every unit sits in one
					// group in each stage, so both stages must run. Example: 36 km/h to m/s is 36
					// / 3600 = 0.01 here, then × 1000 = 10 in the second stage.
					switch (from)
					{
						#region Sec
						case SpeedUnits.MetresPerSec:
						case SpeedUnits.FeetPerSec:
						case SpeedUnits.KmPerSec:
                        case SpeedUnits.NMPerSec:
						{
							switch (to)
							{
								#region Min
                                case SpeedUnits.MetresPerMin:
                                case SpeedUnits.FeetPerMin:
                                    answer *= 60;
									break;
								#endregion
						
								#region Hour
								case SpeedUnits.KmPerHour:
								case SpeedUnits.Knots:
                                    answer *= 3600;
									break;
								#endregion
						
								#region Sec
								case SpeedUnits.MetresPerSec:
								case SpeedUnits.FeetPerSec:
                                case SpeedUnits.KmPerSec:
                                case SpeedUnits.NMPerSec:
                                default:
									Debug.Assert(to == SpeedUnits.MetresPerSec || to == SpeedUnits.FeetPerSec || to == SpeedUnits.KmPerSec || to == SpeedUnits.NMPerSec, "Unrecognised " + typeof(SpeedUnits).Name + " - " + to.ToString());
									break;
								#endregion
							}
							break;
						}
						#endregion
				
						#region Min
						case SpeedUnits.MetresPerMin:
						case SpeedUnits.FeetPerMin:
						{
							switch (to)
							{
								#region Sec
								case SpeedUnits.MetresPerSec:
								case SpeedUnits.FeetPerSec:
								case SpeedUnits.KmPerSec:
								case SpeedUnits.NMPerSec:
                                    answer /= 60;
									break;
								#endregion
						
								#region Hour
								case SpeedUnits.KmPerHour:
								case SpeedUnits.Knots:
                                    answer *= 60;
									break;
								#endregion
						
								#region Min
								default:
									Debug.Assert(to == SpeedUnits.MetresPerMin || to == SpeedUnits.FeetPerMin, "Unrecognised " + typeof(SpeedUnits).Name + " - " + to.ToString());
									break;
								#endregion
							}
							break;
						}
						#endregion
				
						#region Hour
						case SpeedUnits.KmPerHour:
						case SpeedUnits.Knots:
						{
							switch (to)
							{
								#region Sec
								case SpeedUnits.MetresPerSec:
								case SpeedUnits.FeetPerSec:
                                case SpeedUnits.KmPerSec:
                                case SpeedUnits.NMPerSec:
                                    answer /= 3600;
                                    break;
                                #endregion

                                #region Min
                                case SpeedUnits.MetresPerMin:
                                case SpeedUnits.FeetPerMin:
                                    answer /= 60;
									break;
								#endregion
				
								#region Hour
                                default:
                                    Debug.Assert( to == SpeedUnits.KmPerHour || to == SpeedUnits.Knots, "Unrecognised " + typeof(SpeedUnits).Name + " - " + to.ToString());
									break;
								#endregion
							}
							break;
						}
						#endregion
					}

					// This is the length-base stage, and it assumes the time base was already
					// handled above. Example: 600 m/min to km/h is × 60 = 36000 above, then / 1000
					// = 36 here.
					switch (from)
					{
						#region Matric "min" or Sec
						case SpeedUnits.MetresPerMin:
						case SpeedUnits.MetresPerSec:                            
                            {
							switch (to)
							{						
								#region nautical
								case SpeedUnits.KmPerHour:
								case SpeedUnits.KmPerSec:
									answer /= 1000;
									break;
								
								case SpeedUnits.FeetPerMin:
								case SpeedUnits.FeetPerSec:
									// MetresInFeet is used here as the number of metres in one
									// foot, so dividing a metre figure gives feet.
									answer /= Core.Constants.MetresInFeet;
									break;
								
                                case SpeedUnits.Knots:
                                case SpeedUnits.NMPerSec:
                                    answer /= Core.Constants.MetresInNauticalMile;
									break;
								#endregion

								#region matric "min" or Sec
								case SpeedUnits.MetresPerMin:
								case SpeedUnits.MetresPerSec:
								default:
									Debug.Assert(to == SpeedUnits.MetresPerSec || to == SpeedUnits.MetresPerMin, "Unrecognised " + typeof(SpeedUnits).Name + " - " + to.ToString());
									break;
								#endregion
							}
							break;
                            }
						#endregion
				
						#region KM "h" or Sec
						case SpeedUnits.KmPerHour:
						case SpeedUnits.KmPerSec:
							{
							switch (to)
							{
								#region Matric
								case SpeedUnits.MetresPerMin:
								case SpeedUnits.MetresPerSec:
									answer *= 1000;
									break;
								#endregion
						
								#region nautical
								case SpeedUnits.FeetPerMin:
								case SpeedUnits.FeetPerSec:
                                    // Kilometres to feet in one step. × 1000 gives metres and ÷
                                    // MetresInFeet gives feet, folded into a single division by
                                    // (MetresInFeet / 1000).
                                    answer /= Core.Constants.MetresInFeet / 1000;
									break;
						
								case SpeedUnits.Knots:
								case SpeedUnits.NMPerSec:
                                    answer /= Core.Constants.MetresInNauticalMile / 1000;
                                    break;						                                
                                #endregion

                                #region code - all
                                default:
                                    Debug.Assert(to == SpeedUnits.KmPerHour || to == SpeedUnits.KmPerSec, "Unrecognised " + typeof(SpeedUnits).Name + " - " + to.ToString());
									break;
								#endregion
							}
							break;
							}
						#endregion
				
						#region Non matric "min" or Sec
						case SpeedUnits.FeetPerMin:
						case SpeedUnits.FeetPerSec:
							{
							switch (to)
							{
								#region Matric
								case SpeedUnits.MetresPerMin:
								case SpeedUnits.MetresPerSec:
									answer *= Core.Constants.MetresInFeet;
									break;
						
								case SpeedUnits.KmPerHour:
								case SpeedUnits.KmPerSec:
                                    // Feet to kilometres: × MetresInFeet gives metres, and the /
                                    // 1000 inside the factor turns that into kilometres.
                                    answer *= Core.Constants.MetresInFeet / 1000;
									break;
								#endregion
						
								#region nautical
								case SpeedUnits.Knots:
								case SpeedUnits.NMPerSec:
                                    answer /= Core.Constants.FeetInNauticalMile;
									break;
								#endregion
						
								#region non matric "min" or Sec
								default:
									Debug.Assert(to == SpeedUnits.FeetPerSec || to == SpeedUnits.FeetPerMin, "Unrecognised " + typeof(SpeedUnits).Name + " - " + to.ToString());
									break;
								#endregion
							}
							break;
							}
						#endregion
				
						#region Non matric Hour or NM/sec
						case SpeedUnits.Knots:
						case SpeedUnits.NMPerSec:
							{
							switch (to)
							{
								#region Matric
								case SpeedUnits.MetresPerMin:
								case SpeedUnits.MetresPerSec:
                                    answer *= Core.Constants.MetresInNauticalMile;
									break;
						
								case SpeedUnits.KmPerHour:
								case SpeedUnits.KmPerSec:
                                    answer *= Core.Constants.MetresInNauticalMile / 1000;
									break;
								#endregion
						
								#region nautical
								case SpeedUnits.FeetPerMin:
								case SpeedUnits.FeetPerSec:
                                    answer *= Core.Constants.FeetInNauticalMile;
									break;
								#endregion
						
								#region Nautical hour or NM/sec
								default:
									Debug.Assert(to == SpeedUnits.Knots || to == SpeedUnits.NMPerSec, "Unrecognised " + typeof(SpeedUnits).Name + " - " + to.ToString());
									break;
								#endregion
							}
							break;
							}
						#endregion
					}
				}
			}

			return answer;
        }

		#endregion

		#region RadiusOfTurn and RateOfTurn		

        /// <summary>
        /// Calculates the radius of turn for this Speed, given the specified rate of turn.
        /// 
        /// Only available for speeds of type TrueAirSpeed.
        /// 
        /// Throws an exception if speed type is not TrueAirSpeed.
        /// </summary>
        /// <param name="rateOfTurn">The specified rate of turn.</param>
        /// <returns>The calculated radius of turn</returns>
        public HorizontalDistance RadiusOfTurn(double rateOfTurn)
        {
            // Only the type is checked; the units are passed through without conversion.
            if (_Type != SpeedType.TrueAirSpeed)
            {
                throw new InvalidOperationException("This method is only available for " + typeof(Speed).Name + "s of type " + SpeedType.TrueAirSpeed.ToString() + ".");
            }            
            return GetRadiusOfTurn(this, rateOfTurn);
        }

        /// <summary>
        /// Calculates the radius of turn for the specified Speed, given the specified rate of turn.
        /// 
        /// NOTE:  This method does not validate or convert the TrueAirSpeed, and assumes it has
        /// already been validated and converted if required.
        /// </summary>
        /// <param name="trueAirSpeed">The true air speed</param>
        /// <param name="rateOfTurn">The specified rate of turn.</param>
        /// <returns>The calculated radius of turn</returns>
        public static HorizontalDistance GetRadiusOfTurn(Speed trueAirSpeed, double rateOfTurn)
        {
            double answer = 0;

            if (trueAirSpeed.Value > 0 && rateOfTurn > 0)
            {
                // With the rate in degrees per second and the speed per hour, a full turn takes
                // 360 / rate seconds, which is 0.1 / rate hours. So radius = V × (0.1 / rate) /
                // (2π) = V / (20π × rate). Example: 180 at rate 3 gives 180 / 188.5 ≈ 0.955. A
                // speed or rate that isn't positive gives 0.
                answer = trueAirSpeed.Value / (20 * Core.Constants.Pi * rateOfTurn);
            }

            return new HorizontalDistance(answer, trueAirSpeed.Units.GetHorizontalUnits());
        }

        /// <summary>
        /// Calculatesthe rate of turn for this Speed, given the specified bank angle, and 
        /// makes the assumption that the rate of turn can not exceed 3. 
        /// 
        /// Only available for speeds of type TrueAirSpeed.
        /// 
        /// Throws an exception if speed type is not TrueAirSpeed.
        /// </summary>
        /// <param name="bankAngle">The bank angle</param>
        /// <returns>The rate of turn as a double.</returns>
        public double RateOfTurn(double bankAngle)
        {
        	return this.RateOfTurn(bankAngle, false);
        }

        /// <summary>
        /// Calculatesthe rate of turn for this Speed, given the specified bank angle, and 
        /// with a parameter to determine if the rate of turn is to assume a maximum rate 
        /// of turn of 3. Permits the rate of turn calculation to be greater than 3 when
        /// overRule3Deg = true.
        /// 
        /// Only available for speeds of type TrueAirSpeed.
        /// 
        /// Throws an exception if speed type is not TrueAirSpeed.
        /// </summary>
        /// <param name="bankAngle">The bank angle</param>
        /// <param name="overRule3Deg">If true, the rate of turn is not forced to a max. of 3. If false, the rate of
        /// turn will not exceed 3 even if the calculation yeilds a higher value.</param>
        /// <returns>The rate of turn as a double.</returns>
        public double RateOfTurn(double bankAngle, bool overRule3Deg)
        {
            if (_Type != SpeedType.TrueAirSpeed)
            {
                throw new InvalidOperationException("This method is only available for " + typeof(Speed).Name + "s of type " + SpeedType.TrueAirSpeed.ToString() + ".");
            }
            return GetRateOfTurn(_Value, _Units, bankAngle, overRule3Deg).Value;
        }

        /// <summary>
        /// Calculates the rate of turn for the specified True Air Speed, using the specified 
        /// units and bank angle, and assumes a maximum rate of turn of 3.
        /// </summary>
        /// <param name="trueAirSpeed">The true air speed.</param>
        /// <param name="units">The units of the value.</param>
        /// <param name="bankAngle">The bank angle.</param>
        /// <returns>The RateOfTurn.</returns>
        public static RateOfTurn GetRateOfTurn(double trueAirSpeed, SpeedUnits units, double bankAngle)
        {
        	return (GetRateOfTurn(trueAirSpeed, units, bankAngle, false));
        }

        /// <summary>
        /// Calculates the rate of turn for the specified True Air Speed, using the specified 
        /// units and bank angle, and with a parameter to determine if the rate of turn is to 
        /// assume a maximum rate of turn of 3.
        /// </summary>
        /// <param name="trueAirSpeed">The true air speed.</param>
        /// <param name="units">The units of the value.</param>
        /// <param name="bankAngle">The bank angle.</param>
        /// <param name="overRule3Deg">If true, the rate of turn is not forced to a max. of 3. If false, the rate of
        /// turn will not exceed 3 even if the calculation yeilds a higher value.</param>
        /// <returns>The RateOfTurn.</returns>
        public static RateOfTurn GetRateOfTurn(double trueAirSpeed, SpeedUnits units, double bankAngle, bool overRule3Deg)
        {
            double answer = 0;
			
			Library.CheckIsValidEnum("units", units);

            // Only calculated for km/h or knots
            if (trueAirSpeed > 0 && bankAngle > 0)
            {
                // The bank angle is taken in degrees.
                double tanA = Math.Tan(bankAngle * (Core.Constants.Pi / 180)); //Convert bank angle to radians
                double rateOfTurn = 0;

                switch (units)
                {
                    case SpeedUnits.KmPerHour:
                        rateOfTurn = Core.Constants.Navigation.RateOfTurnKmPerHour;
                        break;
                    case SpeedUnits.Knots:
                        rateOfTurn = Core.Constants.Navigation.RateOfTurnKnots;
                        break;
                }

				// Units other than km/h and knots leave rateOfTurn at 0, so the answer is 0 rather
				// than an exception.
				if (rateOfTurn != 0)
				{
					answer = (rateOfTurn * tanA) / (Core.Constants.Pi * trueAirSpeed);
				}
            }

            // The cap works only on the upper side. By default anything above 3 is returned as 3.
            if (overRule3Deg == false)
            {
                if (answer > 3) answer = 3;
            }

            return (RateOfTurn)answer;
        }
		#endregion

		#region TAS/IAS methods

        /// <summary>
        /// Assumes this Speed is an Indicated Air Speed, and uses the altitude supplied
        /// to convert this value to a True Air Speed.  If the Speed is not an Indicated Air
        /// Speed, then an exception is thrown.
        /// </summary>
        /// <param name="altitude">The altitude - used in the calculation of expected temp/press.</param>
        public Speed TrueAirSpeed(VerticalDistance altitude)
        {
			return TrueAirSpeed(altitude, TasVarValue);
		}

		/// <summary>
		/// Assumes this Speed is an Indicated Air Speed, and uses the altitude and var variable supplied
		/// to convert this value to a True Air Speed.  If the Speed is not an Indicated Air
		/// Speed, then an exception is thrown.
		/// </summary>
		/// <param name="altitude">The altitude - used in the calculation of expected temp/press</param>
        /// <param name="var">The variable used in the calculation.</param>
		public Speed TrueAirSpeed(VerticalDistance altitude, double var)
        {
            Speed answer;
			switch (_Type)
            {
                case SpeedType.TrueAirSpeed:
                    // A speed that is already TAS is returned as it is, and the altitude is not
                    // used.
                    answer = this;
                    break;
                case SpeedType.IndicatedAirSpeed:
					answer = GetTrueAirSpeed(_Value, _Units, altitude.Value, altitude.Units, var);
                    break;
				default:
					throw new InvalidOperationException("This method is only available for " + typeof(Speed).Name + "s of type " + SpeedType.IndicatedAirSpeed.ToString() + " or " + SpeedType.TrueAirSpeed.ToString() + ".");
            }

            return answer;
        }

		public Speed TrueAirSpeedHoldingArea(VerticalDistance altitude, double temperature, double pressure)
		{
			Speed answer;
			switch (_Type)
			{
				case SpeedType.TrueAirSpeed:
					answer = this;
					break;
				case SpeedType.IndicatedAirSpeed:
					answer = GetTrueAirSpeed(_Value, _Units, temperature, pressure);
					break;
				default:
					throw new InvalidOperationException("This method is only available for " + typeof(Speed).Name + "s of type " + SpeedType.IndicatedAirSpeed.ToString() + " or " + SpeedType.TrueAirSpeed.ToString() + ".");
			}

			return answer;
		}

        /// <summary>
        /// Returns a Speed containing the True Air Speed equivalent of the supplied
        /// Indicated Air Speed.
        /// </summary>
        /// <param name="indicatedAirSpeed">The Indicated air speed</param>
        /// <param name="speedUnits">The speed units - Knots or KmPerHour, otherwise no value is calculated</param>
        /// <param name="altitude">The altitude (temp and pressure are calculated from this)</param>
        /// <param name="altitudeUnits">The altitude units</param>
        public static Speed GetTrueAirSpeed(double indicatedAirSpeed, SpeedUnits speedUnits, double altitude, VerticalUnits altitudeUnits)
        {
            return GetTrueAirSpeed(indicatedAirSpeed, speedUnits, altitude, altitudeUnits, TasVarValue);
        }

        public static Speed GetTrueAirSpeed(double indicatedAirSpeed, SpeedUnits speedUnits, double altitude, VerticalUnits altitudeUnits, double var)
        {
            #region Validate Parameters

            Library.CheckIsValidEnum("speedUnits", speedUnits);
            Library.CheckIsValidEnum("altitudeUnits", altitudeUnits);

            #endregion

			double rho = 0;
			bool validUnits = true;

			switch (speedUnits)
			{
				case SpeedUnits.Knots:
					switch (altitudeUnits)
					{
						case VerticalUnits.Metres:
							// The knots formula works in feet, so a metre altitude is divided by
							// the metres in one foot.
							altitude = altitude / Core.Constants.MetresInFeet;
							break;
						case VerticalUnits.Feet:
							break;
						default:
							validUnits = false;
							break;
					}

					rho = 0.00198;
					break;
				case SpeedUnits.KmPerHour:
					switch (altitudeUnits)
					{
						case VerticalUnits.Feet:
							// The km/h formula works in metres.
							altitude = altitude * Core.Constants.MetresInFeet;
							break;
						case VerticalUnits.Metres:
							break;
						default:
							validUnits = false;
							break;
					}

					rho = 0.006496;
					break;
				default:
					validUnits = false;
					break;
			}

            // Units other than knots and km/h return this zero-valued TAS with no units instead of
            // throwing. Type is set first so that even this result is marked as TAS.
            Speed result = new Speed(0, SpeedUnits.NotSpecified);
            result.Type = SpeedType.TrueAirSpeed;

            if (validUnits)
            {
				// Worked example at altitude 0 with var 15: tas = √303 ≈ 17.41 and k = 288^2.628 ≈
				// 2.906e6. That makes factor = 171233 × 17.41 / 2.906e6 ≈ 1.026, so an IAS of 200
				// gives about 205. Once rho × altitude exceeds 288, k is a negative base raised to
				// a fractional power, so it becomes NaN and the result does too.
				double tas = Math.Sqrt(288 + var - rho * altitude);
				double k = Math.Pow((288 - rho * altitude), 2.628);
				double factor = 171233 * tas / k;
				
				// Value is set before Units, so the setter briefly gives the result the default
				// units, and the next line replaces them.
				result.Value = indicatedAirSpeed * factor;
				result.Units = speedUnits;
				result.Type = SpeedType.TrueAirSpeed;
                // K keeps the IAS-to-TAS ratio, about 1.026 in the sea-level example.
                result.K = factor;
            }
            return result;
        }

        /// <summary>
        /// Returns a Speed containing the True Air Speed equivalent of the supplied
        /// Indicated Air Speed, using the supplied temperature and pressure.
        /// </summary>
        /// <param name="indicatedAirSpeed">The Indicated air speed</param>
        /// <param name="speedUnits">The speed units - Knots or KmPerHour, otherwise no value is calculated</param>
        /// <param name="temperature">The temperature for this calculation</param>
        /// <param name="pressure">The pressure for this calculation</param>
        public static Speed GetTrueAirSpeed(double indicatedAirSpeed, SpeedUnits speedUnits, double temperature, double pressure)
        {
            #region Validate Parameters

            Library.CheckIsValidEnum("speedUnits", speedUnits);

            #endregion

			bool validUnits = true;
			double a = 0;
            double b = 0;
            double c = 0;
            
			switch (speedUnits)
			{
				case SpeedUnits.Knots:
		            a = 55.1088;
		            b = 0.0023157;
                    c = 1.7502e+06;
					break;
				case SpeedUnits.KmPerHour:
		            a = 102.06;
		            b = 0.00067515;
                    c = 6.003025e+06;
					break;
				default:
					validUnits = false;
					break;
			}
			
            Speed result = new Speed(0, SpeedUnits.NotSpecified);
            result.Type = SpeedType.TrueAirSpeed;

            if(validUnits)
            {
                double vSquared = indicatedAirSpeed * indicatedAirSpeed;
                // With positive b, c and pressure, left is at least 1, so right stays real. A zero
                // pressure divides by zero.
                double left = Math.Sqrt(1 + (b * (vSquared / pressure)) * (1 + vSquared / c));
                double right = Math.Sqrt(left - 1);

                // TasVarValue is always added to the temperature here, since this overload takes
                // no var. K is left at 0.
                result.Value = a * Math.Sqrt(temperature + TasVarValue) * right;
                result.Units = speedUnits;
                result.Type = SpeedType.TrueAirSpeed;
            }
            return result;
        }
		#endregion
		
		#region Misc static methods

		/// <summary>
		/// Calculates the ICAO Standard Wind for the given altitude, in either metric or nonmetric
		/// units.  Result returned in standard wind constants units.
		/// </summary>
		/// <param name="altitude">Altitude being climbed or descended to / from.</param>
		/// <param name="isMetric">True if we are calculating in metric units, otherwise false.</param>
		/// <returns></returns>
		public static Speed CalculateIcaoStandardWind(VerticalDistance altitude, bool isMetric)
		{
			Speed icaoStandardWind = new Speed();
			icaoStandardWind.Type = SpeedType.Other;
			// The formulas take altitude in thousands of units. Example: 10,000 ft gives 2 × 10 +
			// 47 = 67 knots, and 3,000 m gives 12 × 3 + 87 = 123 km/h.
			altitude = altitude / 1000;

			if (isMetric)
			{
				altitude.ChangeTo(VerticalUnits.Metres);
				icaoStandardWind.Units = SpeedUnits.KmPerHour;
				icaoStandardWind.Value = 12.0 * altitude.Value + 87.0;
			}

			else
			{
				altitude.ChangeTo(VerticalUnits.Feet);
				icaoStandardWind.Units = SpeedUnits.Knots;
				icaoStandardWind.Value = 2.0 * altitude.Value + 47.0;
			}

			return icaoStandardWind;
		}

        /// <summary>
        /// For use when we have TAS, Wind Speed, and Turn Radius and need the bank angle.
        /// </summary>
        /// <param name="tas">True air speed</param>
        /// <param name="wind">wind as a speed (+ve headwind)</param>
        /// <param name="turnRadius">Turn radius</param>
        /// <returns>The angle</returns>
        /// <remarks>PDR C.FTT.NAV.057, 2.X</remarks>
        public static SimpleAngle GetBankAngle(Speed tas, Speed wind, HorizontalDistance turnRadius)
        {
            bool isMetric = turnRadius.IsMetric;
            // A metric radius is taken in kilometres with constant 127094; otherwise it is taken
            // in nautical miles with 68625. Which system applies follows the radius, not the
            // speeds. Example: V = 200 km/h and r = 1 km give atan(40000 / 127094) ≈ atan(0.315) ≈
            // 17.5°.
            double r = turnRadius.ConvertTo(isMetric ? HorizontalUnits.Kilometres : HorizontalUnits.NauticalMiles);
            double c = isMetric ? 127094 : 68625;
            // Wind is added through operator +, so it is first converted into the TAS units, and a
            // sum below zero throws.
            Speed v = tas + wind;
            // vKmh holds knots when the radius is not metric.
            double vKmh = v.ConvertTo(isMetric ? SpeedUnits.KmPerHour : SpeedUnits.Knots);
            SimpleAngle answer = (SimpleAngle)Angle.RadiansToDegrees(Math.Atan(Math.Pow(vKmh, 2) / (c * r)));

            return answer;
        }

        /// <summary>
        /// For use when we have TAS, Wind Speed, and FTT Seconds and need the Maximum Manoeuvring Distance.
        /// </summary>
        /// <param name="tas">True air speed</param>
        /// <param name="wind">wind as a speed (+ve headwind)</param>
        /// <param name="fttSec">Flight path time in seconds</param>
        /// <returns>The HorizontalDistance</returns>
        /// <remarks>PDR C.FTT.NAV.037, 2.X</remarks>
        public static HorizontalDistance GetFttDistanceC(Speed tas, Speed wind, double fttSec)
        {
            // fttSec / 3600 gives hours. Example: a combined value of 200 over 36 s scales by 0.01
            // to 2.
            HorizontalDistance answer = (HorizontalDistance)(tas + wind) * (fttSec / 3600);
            
            return answer;
        }

        /// <summary>
        /// For use when we have TAS, Wind Speed, and Bank Angle and need the Radius of Turn.
        /// </summary>
        /// <param name="tas">True air speed</param>
        /// <param name="wind">wind as a speed (+ve headwind)</param>
        /// <param name="bankAngle">Bank Angle</param>
        /// <returns>The HorizontalDistance required to turn at the passed airspeed and bank angle</returns>
        /// <remarks>PDR C.FTT.NAV.036, 2.X</remarks>
        public static HorizontalDistance GetRfRadiusOfTurn(Speed tas, Speed wind, SimpleAngle bankAngle)
        {
            // Convert TAS and Wind into Speed in Km/h or Knots
            bool isMetric = tas.IsMetric;
            HorizontalDistance rfRadiusOfTurn = new HorizontalDistance();
            // Which system applies follows tas, unlike GetBankAngle, which follows the radius. A
            // tas without units counts as metric. Example: 200 km/h at a bank whose tangent is
            // 0.315 gives 40000 / (127094 × 0.315) ≈ 1 km.
            if (isMetric)
            {
                // Each value is converted before its units are relabelled. Reversing the two lines
                // would relabel the number without converting it.
                tas.Value = tas.ConvertTo(SpeedUnits.KmPerHour);
                tas.Units = SpeedUnits.KmPerHour;

                wind.Value = wind.ConvertTo(SpeedUnits.KmPerHour);
                wind.Units = SpeedUnits.KmPerHour;

                rfRadiusOfTurn.Value = Math.Pow((tas.Value + wind.Value), 2) / (127094 * Math.Tan(bankAngle.Radians));
                rfRadiusOfTurn.Units = HorizontalUnits.Kilometres;
            }
            else
            {
                tas.Value = tas.ConvertTo(SpeedUnits.Knots);
                tas.Units = SpeedUnits.Knots;

                wind.Value = wind.ConvertTo(SpeedUnits.Knots);
                wind.Units = SpeedUnits.Knots;

                rfRadiusOfTurn.Value = Math.Pow((tas.Value + wind.Value), 2) / (68626 * Math.Tan(bankAngle.Radians));
                rfRadiusOfTurn.Units = HorizontalUnits.NauticalMiles;
            }

            return rfRadiusOfTurn;
        }

		#endregion

        #region IComparable Members

        /// <summary>
        /// Compares this instance with a specified Speed object and indicates whether
        /// this instance precedes, follows, or appears in the same position in the sort
        /// order as the specified Speed.
        /// </summary>
        /// <param name="obj">A Speed object to compare to this instance.</param>
        /// <returns>
        ///     A signed number indicating the relative values of this instance and 
        ///     the value parameter
        ///     0: this instance and value are equal
        ///     Less than 0: This instance is less than value.
        ///     Greater than 0: this instance is greater than value, or value is a null 
        ///     reference.
        /// </returns>
        public int CompareTo(object obj)
        {
            int result = 0;

            // A null or non-Speed argument sorts this instance after it. Type is ignored, unlike
            // ==, and comparing a Mach speed with another unit throws.
            if (obj == null || !(obj is Speed))
            {
                result = 1;
            }
            else
            {
                Speed speed = (Speed)obj;
                result = _Value.CompareTo(speed.ConvertTo(_Units));
            }

            return result;
        }

        #endregion

        #endregion
    }
}
