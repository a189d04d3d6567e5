/*
 * A normalized angle held as a decimal in degrees, with a display format and a flag that tells a
 * set value apart from a default struct. Values come from numbers, radians, a gradient or parsed
 * text, and every setter and constructor passes them through Angle.Normalize. Equality and hashing
 * compare values rounded to six places, while ordering and CompareTo use the raw decimal. Text
 * output depends on the stored format and on a static digit count that is seeded from the current
 * culture.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using PDToolkit.Properties;
using PDToolkit.Utility;

namespace PDToolkit.Geometry
{
    /// <summary>
    /// Simple angle object, holding a normalized angle in decimal degrees.
    /// </summary>
    public struct SimpleAngle : System.IComparable
    {
        #region // Constants and static fields

        // The number of digits precision we use for double values representing decimal degrees.
        private const int PrecisionForDecimalAngles = 6;

        /// <summary>
        /// Matches an optional minus sign, digits, an optional fraction and an optional degree
        /// sign, and captures the number in the "Deg" group that the string constructor reads when
        /// no direction is found.
        /// </summary>
        internal const string DegreesSigned = @"(?<Deg>\-?\d+(?:\.\d+)?)\u00B0?";

        /// <summary>
        /// Array of regular expressions used to validate degree definitions.
        /// </summary>
        private static Regex[] _DegRegexes;

        /// <summary>
        /// Number of decimal digits passed to CustomFormat by every ToString overload except
        /// ToString(string). It is shared by all instances and kept within 0..16 by the property
        /// setter.
        /// </summary>
        private static int _NumberDecimalDigitsForDegrees;

        #endregion

        #region Fields

        /// <summary>
        /// Angle in degrees, stored after Angle.Normalize; a default struct holds 0.
        /// </summary>
        private decimal _Value;

        private AngularFormat _Format;

        /// <summary>
        /// Stays false in a default-constructed struct so that IsNull can tell "never set" apart
        /// from a genuine zero angle; the constructors and the Value, Radians and Gradient setters
        /// set it, but the Format setter does not.
        /// </summary>
        private bool _HasBeenSet;

        #endregion

        #region Constructors, Factories & Destructor

        static SimpleAngle()
        {
            // Update our decimal digit field to the correct value for the current culture. This is important because 
            // this class contains angles that might be passed to externals applications like AutoCAD (which have their own 
            // assumed/set culture and the angle might parsed and rejected as a result.
            SimpleAngle._NumberDecimalDigitsForDegrees = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalDigits;

            // The order matters because the string constructor stops at the first pattern that
            // matches: the plain signed form is tried first, then a leading E/W letter, then a
            // trailing one. The E/W forms accept longitudes of at most 180 in the "LongDeg" group.
            string[] expresssions = new string[]{
                                                    DegreesSigned,

                                                    // Format: E123.65486401406590
                                                    @"(?<EW>[EW])\s*(?<LongDeg>0?\d?\d(?:\.\d+)?|1[0-7]\d(?:\.\d+)?|180(?:\.0+)?)\u00B0?",

                                                    // Format: 123.65486401406590E
                                                    @"(?<LongDeg>0?\d?\d(?:\.\d+)?|1[0-7]\d(?:\.\d+)?|180(?:\.0+)?)\u00B0?\s*(?<EW>[EW])"
                                                };

            _DegRegexes = Angle.BuildRegexArray(expresssions);
        }

        public static int NumberDecimalDigitsForDegrees
        {
            get
            {
                return SimpleAngle._NumberDecimalDigitsForDegrees;
            }
            set
            {
                // Clamps to 0..16, so -3 stores 0 and 20 stores 16.
                SimpleAngle._NumberDecimalDigitsForDegrees = System.Math.Min(System.Math.Max(value, 0), 16);
            }
        }

        public static SimpleAngle FromRadians(double radians)
        {
            return new SimpleAngle(Angle.RadiansToDegrees(radians));
        }

        /// <summary>
        /// Casting a double to decimal throws OverflowException for NaN, infinities or values
        /// outside the decimal range; the same cast appears in the Value and Radians setters and in
        /// the * and / operators.
        /// </summary>
        public SimpleAngle(double angle) : this((Decimal)angle) { }

        public SimpleAngle(decimal angle) : this()
        {
            _Value = Angle.Normalize(angle);
            _Format = AngularFormat.DecimalDegrees;
            _HasBeenSet = true;
        }

        /// <summary>
        /// Throws FormatException when no degree pattern and no gradient pattern matches.
        /// </summary>
        public SimpleAngle(string angle) : this()
        {
            // First we standardize the degrees symbology.
            angle = Angle.StandardizeDegreesSymbol(angle);
            // Rewrites the culture's decimal separator to "." so that the invariant-culture
            // conversions below can parse it, e.g. "12,5" becomes "12.5" under a comma culture.
            angle = angle.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");

            foreach (Regex expression in _DegRegexes)
            {
                // Try each of our degree definition regular expressions until we find a match.
                Match match = expression.Match(angle);
                if (match.Success)
                {
                    Angle.Direction dir;
                    decimal deg;
                    switch (dir = Angle.CheckMatchForDirection(match))
                    {
                        case Angle.Direction.North:
                        case Angle.Direction.South:
                            {
                                deg = Convert.ToDecimal(match.Groups["LatDeg"].Value, CultureInfo.InvariantCulture);
                            }
                            break;

                        case Angle.Direction.East:
                        case Angle.Direction.West:
                            {
                                deg = Convert.ToDecimal(match.Groups["LongDeg"].Value, CultureInfo.InvariantCulture);
                            }
                            break;

                        case Angle.Direction.None:
                        default:
                            {
                                Debug.Assert(dir == Angle.Direction.None, "Unrecognised Angle.Direction enum -" + dir.ToString());
                                deg = Convert.ToDecimal(match.Groups["Deg"].Value, CultureInfo.InvariantCulture);
                            }
                            break;

                    };

                    // If we are a southern or western one, make it negative.
                    if (dir == Angle.Direction.South || dir == Angle.Direction.West)
                        deg *= -1.0M;

                    _Value = Angle.Normalize(deg);
                    // A parsed E/W angle remembers that format, so ToString() gives the text back
                    // in the same style.
                    _Format = dir == Angle.Direction.None ? AngularFormat.DecimalDegrees : AngularFormat.DecimalDegreesWestEast;
                    _HasBeenSet = true;
                    break;
                }
            }

            // Falls back to a percentage gradient, e.g. "5%" gives per = 5 and a gradient of 0.05,
            // which the Gradient setter turns into degrees and marks as set; the format is left
            // unchanged here.
            if (!_HasBeenSet)
            {
                Regex expression = new Regex(@"^\s*(?<Gradient>-?\d+(\.\d+)?)\s*(%)\s*$");
                Match match = expression.Match(angle);
                if (match.Success)
                {
                    double per = Double.Parse(match.Groups["Gradient"].Value, CultureInfo.InvariantCulture);
                    this.Gradient = per / 100;
                }
            }

            // If we haven't set the value, then the passed in definition is invalid.
            if (!_HasBeenSet)
                throw new System.FormatException("Invalid angle format.");

        }
        #endregion

        #region Public Properties

        [DefaultValue(0.0)]
        public double Value 
        {
            get { return (double) this._Value; }
            // Both setters route through Angle.Normalize and mark the struct as set, so assigning
            // 0 still makes IsNull false.
            set { _Value = Angle.Normalize((decimal) value); _HasBeenSet = true; }
        }

        /// <summary>
        /// Radians, Gradient and the derived properties below are excluded from XML, so only Value
        /// and Format carry the angle's state through XmlSerializer.
        /// </summary>
        [DefaultValue(0.0)]
        [XmlIgnore]
        public double Radians
        {
            get { return Angle.DegreesToRadians((double) this._Value); }
            set { _Value = Angle.Normalize((decimal) Angle.RadiansToDegrees(value)); _HasBeenSet = true; }
        }

        [DefaultValue(0.0)]
        [XmlIgnore]
        public double Gradient
        {
            // Returns the tangent of the angle, the inverse of what the setter does through
            // Angle.GradientToDegrees; 45° reads back as about 1.0.
            get { return System.Math.Tan(Angle.DegreesToRadians((double) this._Value)); }
            set { _Value = Angle.GradientToDegrees(value); _HasBeenSet = true; }
        }

        [XmlIgnore]
        public SimpleAngle Abs
        {
            get { return new SimpleAngle(System.Math.Abs(_Value)); }
        }

        [XmlIgnore]
        public double ReverseAngle
        {
            // Adds half a turn and wraps with decimal %, so 270 gives 90 and 90 gives 270.
            get { return ((double) ((this._Value + 180.0M) % 360.0M)); }
        }

        [XmlIgnore]
        public double ReverseRadians
        {
            get { return Angle.DegreesToRadians(this.ReverseAngle); }
        }

        [DefaultValue(AngularFormat.NotSpecified)]
        public AngularFormat Format
        {
            get { return _Format; }
            set
            {
                Library.CheckIsValidEnum("value", value);

                _Format = value;
            }
        }

        public bool IsNull
        {
            get { return !this._HasBeenSet; }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Rounding to six places makes ==, != and GetHashCode treat 10.0000001 and 10 as equal,
        /// which keeps equal values hashing alike.
        /// </summary>
        private decimal RoundedValue
        {
            get
            {
                return System.Math.Round(this._Value, SimpleAngle.PrecisionForDecimalAngles);
            }
        }
        #endregion

        #region Public members

        /// <summary>
        /// Changes this instance in place; because this is a struct, it only affects the copy the
        /// call is made on.
        /// </summary>
        public void NormalizeTo180()
        {
            _Value = Angle.NormalizeTo180(_Value);
        }

        public SimpleAngle CompassToCartesianAngle()
        {
            return new SimpleAngle(Angle.CompassToCartesianDegrees((double) _Value));
        }

        public SimpleAngle CartesianToCompassAngle()
        {
            return new SimpleAngle(Angle.CartesianToCompassDegrees((double) _Value));
        }
        #endregion

        #region Operators
        public static implicit operator SimpleAngle(Angle angle)
        {
            return new SimpleAngle(angle.Value);
        }

        public static implicit operator Angle(SimpleAngle angle)
        {
            return new Angle(angle._Value);
        }

        public static implicit operator SimpleAngle(double angle)
        {
            return new SimpleAngle(angle);
        }

        public static implicit operator double(SimpleAngle angle)
        {
            return (double) angle._Value;
        }

        public static implicit operator SimpleAngle(decimal angle)
        {
            return new SimpleAngle(angle);
        }

        public static implicit operator SimpleAngle(int angle)
        {
            return new SimpleAngle((decimal) angle);
        }

        public static implicit operator decimal(SimpleAngle angle)
        {
            return angle._Value;
        }

        /// <summary>
        /// Parses through the string constructor, so an implicit conversion from bad text throws
        /// FormatException.
        /// </summary>
        public static implicit operator SimpleAngle(string angle)
        {
            return new SimpleAngle(angle);
        }

        public static implicit operator string(SimpleAngle angle)
        {
            return angle.ToString();
        }

        public static bool operator ==(SimpleAngle angle1, SimpleAngle angle2)
        {
            return angle1.RoundedValue == angle2.RoundedValue;
        }

        public static bool operator !=(SimpleAngle angle1, SimpleAngle angle2)
        {
            return angle1.RoundedValue != angle2.RoundedValue;
        }

        /// <summary>
        /// Ordering compares raw values, not RoundedValue, so 10.0000001 &gt; 10 is true even
        /// though == also reports them equal.
        /// </summary>
        public static bool operator <(SimpleAngle angle1, SimpleAngle angle2)
        {
            return angle1._Value < angle2._Value;
        }

        public static bool operator <=(SimpleAngle angle1, SimpleAngle angle2)
        {
            return angle1._Value <= angle2._Value;
        }

        public static bool operator >(SimpleAngle angle1, SimpleAngle angle2)
        {
            return angle1._Value > angle2._Value;
        }

        public static bool operator >=(SimpleAngle angle1, SimpleAngle angle2)
        {
            return angle1._Value >= angle2._Value;
        }

        /// <summary>
        /// The decimal sum goes back through the implicit decimal conversion and so through
        /// Angle.Normalize, e.g. 350 + 20 is normalized from 370.
        /// </summary>
        public static SimpleAngle operator +(SimpleAngle angle1, SimpleAngle angle2)
        {
            return (SimpleAngle) (angle1._Value + angle2._Value);
        }

        public static SimpleAngle operator -(SimpleAngle angle1, SimpleAngle angle2)
        {
            return (SimpleAngle) (angle1._Value - angle2._Value);
        }

        public static SimpleAngle operator *(SimpleAngle angle, double factor)
        {
            return (SimpleAngle) (angle._Value * (decimal) factor);
        }

        public static SimpleAngle operator /(SimpleAngle angle, double factor)
        {
            // Decimal division by zero throws DivideByZeroException, here and in the other two
            // division operators.
            return (SimpleAngle) (angle._Value / (decimal) factor);
        }

        public static SimpleAngle operator /(SimpleAngle angle, int divisor)
        {
            return (SimpleAngle) (angle._Value / divisor);
        }

        /// <summary>
        /// Returns the plain ratio of the two stored values rather than an angle.
        /// </summary>
        public static double operator /(SimpleAngle angle1, SimpleAngle angle2)
        {
            return (double) (angle1._Value / angle2._Value);
        }
        #endregion

        #region Methods overridden from base class
        public override int GetHashCode()
        {
            return RoundedValue.GetHashCode();
        }

        /// <summary>
        /// Uses the rounded comparison of ==, consistent with GetHashCode.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is SimpleAngle && this == (SimpleAngle) obj;
        }

        public SimpleAngle Delta(SimpleAngle angle)
        {
            return new SimpleAngle(Delta(angle._Value));
        }

        /// <summary>
        /// Tests whether this angle lies on the arc that runs from a to b with increasing degrees,
        /// after reducing all three to [0, 360) rounded to six places.
        /// </summary>
        public bool IsBetween(double a, double b)
        {
            double c = Value;

            // normalize
            c = Math.Round((360 + (c % 360)) % 360, 6);
            // Adding 3600000, which is 10000 turns, makes negative bounds down to that size
            // positive before %, since double % keeps the dividend's sign; for example a = -10
            // becomes 350.
            a = Math.Round((3600000 + a) % 360, 6);
            b = Math.Round((3600000 + b) % 360, 6);

            // When a > b the arc wraps through 0: with a = 350 and b = 10, c = 5 passes the second
            // test. When a equals b, the reversed test is true for every c.
            if (a < b)
                return a <= c && c <= b; /* straight interval */

            // reversed interval
            return a <= c || c <= b;
        }

        /// <summary>
        /// Gives the size of the shortest turn between the two angles, for example 20 for 350 and
        /// 10.
        /// </summary>
        public SimpleAngle AbsDelta(SimpleAngle angle)
        {
            decimal delta = Delta(angle._Value);
            return new SimpleAngle(System.Math.Abs(Angle.NormalizeTo180(delta)));
        }
        
        // Pseudo Angle.Delta() - for duck typing
        private decimal Delta(decimal angle)
        {
            // Gives the shortest signed turn from this angle to the argument. For this = 350 and
            // angle = 10, delta = -340, so it returns (360 - 340) * 1 = 20; for this = 10 and
            // angle = 350 it returns -20.
            decimal delta = angle - this._Value;
            return (Math.Abs(delta) <= 180.0M) 
                        ? delta 
                        : (360.0M - Math.Abs(delta)) * ((angle > this._Value) ? -1.0M : 1.0M);
        }

        /// <summary>
        /// Uses the stored format, which is DecimalDegrees after numeric construction and may be
        /// DecimalDegreesWestEast after parsing.
        /// </summary>
        public override string ToString()
        {
            return this.ToString(_Format);
        }

        /// <summary>
        /// Applies a .NET numeric format string to the raw decimal, ignoring both the stored format
        /// and NumberDecimalDigitsForDegrees.
        /// </summary>
        public string ToString(string format)
        {
            return this._Value.ToString(format);
        }

        #endregion

        #region Methods

        public string ToString(AngularFormat format)
        {
             string output = String.Empty;
            switch (format)
            {
                case AngularFormat.DecimalDegrees:
                    output = CustomFormat.ToString(Resources.SimpleAngleInDecimalDegrees, _NumberDecimalDigitsForDegrees, _Value);
                    break;

                case AngularFormat.DecimalDegreesWestEast:
                    decimal deg = Angle.Normalize(_Value);
                    string direction = "E";

                    // Angles past 180 are shown as a westward amount, e.g. 270 becomes 90 W, while
                    // 90 stays 90 E.
                    if (deg > 180.0M)
                    {
                        deg = 360.0M - deg;
                        direction = "W";
                    }

                    output = CustomFormat.ToString(Resources.SimpleAngleInDecimalDegreesWestEast, _NumberDecimalDigitsForDegrees, deg, direction);
                    break;

                case AngularFormat.DecimalDegreesPlusMinus:
                    decimal angle = Angle.NormalizeTo180(_Value);
                    output = CustomFormat.ToString(Resources.SimpleAngleInDecimalDegreesPlusMinus, _NumberDecimalDigitsForDegrees, angle);
                    break;

                // The degree-minute and degree-minute-second styles are produced by converting to
                // Angle and letting it format the value.
                case AngularFormat.DegreesDecimalMinutes:
                case AngularFormat.DegreesMinutesSeconds:
                case AngularFormat.CadDegreesMinutesSeconds:
                    Angle angl = new Angle(this._Value);
                    output = angl.ToString(format, true);
                    break;

                default:
                    Debug.Assert(format == AngularFormat.NotSpecified, "Unrecognised AngularFormat value - " + format.ToString());
                    output = CustomFormat.ToString(Resources.SimpleAngleWithNoFormat, _NumberDecimalDigitsForDegrees, _Value);
                    break;
            };

            return output; 
        }

        /// <summary>
        /// Passes both the gradient and the degree value to the resource format, with the shared
        /// digit count.
        /// </summary>
        public string ToGradientString()
        {
            return CustomFormat.ToString(Resources.SimpleAngleAsGradient, _NumberDecimalDigitsForDegrees, this.Gradient, _Value); 
        }

        #endregion

        #region IComparable Members
        public int CompareTo(object obj)
        {
            int result = 0;

            // Null or any object that is not a SimpleAngle compares as smaller, so this instance
            // sorts after it.
            if (obj == null || (!(obj is SimpleAngle)))
            {
              result = 1;
            }
            else
            {
                SimpleAngle rhsAngle = (SimpleAngle) obj;

                // Compares unrounded values, so CompareTo can return non-zero for two angles that
                // == reports as equal.
                result = this._Value.CompareTo(rhsAngle._Value);
            }
            
            return result;
        }
        #endregion
    }
}
