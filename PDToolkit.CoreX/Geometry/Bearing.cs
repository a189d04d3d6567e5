using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using PDToolkit;
using PDToolkit.Properties;
using PDToolkit.Utility;

namespace PDToolkit.Geometry
{
    /// <summary>
    /// A timeless direction based on the geodetic system of latitudes and longitudes.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Bearings are used for navigation along the surface of the Earth
    /// and are based on either true or magnetic north.
    /// Bearings are specified in degrees clockwise, from north for true north bearings, and 
    /// the direction of magnetic north for magnetic bearings.<br/> 
    /// To use bearings, the observer needs a compass and a map of a magnetic field or knowledge of the dipole tilt.
    /// In aeronautics bearings are used for navigation towards ground based beacons (or angular groundbased-navigation) and thus are timeless, i.e. even if an aircraft approaches a VOR station by flying in a curve the radio receiver will not change its indication.  
    /// </para>
    /// <para>
    /// http://en.wikipedia.org/wiki/Bearing_(direction)
    /// </para>
    /// </remarks>
    public struct Bearing
        : IComparable
    {
        #region Static data/properties

        /// <summary>
        /// Shared by every Bearing: one value sets the decimal digits of all bearing text. Starts
        /// at 3 and is kept within 0..16 by the property setter.
        /// </summary>
        private static int _NumberDecimalDigitsForDegrees = 3;

        #endregion

        #region Construction/Destruction

        public Bearing(double angle, BearingType type)
        {
            Library.CheckIsValidEnum("type", type);
            _Angle = (SimpleAngle)angle;
            _Type = type;
        }

        public Bearing(SimpleAngle angle, BearingType type)
        {
            Library.CheckIsValidEnum("type", type);
            _Angle = angle;
            _Type = type;
        }

        #endregion

        #region Public methods

        public SimpleAngle Delta(Bearing bearing)
        {
            return _Angle.Delta(bearing._Angle);
        }

        public SimpleAngle AbsDelta(Bearing bearing)
        {
            return _Angle.AbsDelta(bearing._Angle);
        }
        #endregion

        #region Implicit/explicit/operators

        /// <summary>
        /// Bearings built from a number get the NotSpecified type. Because == also compares type,
        /// 90.0 equals new Bearing(90, t) only when t is NotSpecified.
        /// </summary>
        public static implicit operator Bearing(double bearing)
        {
            return new Bearing(bearing, BearingType.NotSpecified);
        }

        public static implicit operator Bearing(SimpleAngle bearing)
        {
            return new Bearing(bearing, BearingType.NotSpecified);
        }

        public static implicit operator double(Bearing bearing)
        {
            return bearing._Angle.Value;
        }

        public static implicit operator Bearing(string bearing)
        {
            return new Bearing(new SimpleAngle(bearing), BearingType.NotSpecified);
        }

        public static implicit operator string(Bearing bearing)
        {
            return bearing.ToString();
        }

        public static bool operator ==(Bearing bearing1, Bearing bearing2)
        {
            return bearing1._Angle == bearing2._Angle &&
                bearing1._Type == bearing2._Type;
        }

        public static bool operator !=(Bearing bearing1, Bearing bearing2)
        {
            return !(bearing1 == bearing2);
        }

        #endregion

        #region Public properties

        [DefaultValue(0d)]
        public double Angle
        {
            get { return _Angle.Value; }
            set { _Angle.Value = value; }
        }

        [XmlIgnore]
        public double ReverseAngle
        {
            get { return _Angle.ReverseAngle; }
        }

        [DefaultValue(0d)]
        [XmlIgnore]
        public double Radians
        {
            get { return _Angle.Radians; }
            // Stored in degrees. Assigning Math.PI sets Angle to 180.
            set { _Angle.Value = PDToolkit.Geometry.Angle.RadiansToDegrees(value); }
        }

        [XmlIgnore]
        public double ReverseRadians
        {
            // Adds π to the stored radians as is, so 270° gives 3π/2 + π = 5π/2.
            get { return _Angle.Radians + System.Math.PI; }
        }

        [DefaultValue(BearingType.NotSpecified)]
        public BearingType Type
        {
            get { return _Type; }
            set
            {
                Library.CheckIsValidEnum("Value", value);
                _Type = value;
            }
        }

        public bool IsNull
        {
            get { return _Angle.IsNull; }
        }
        #endregion

        #region Operator Overide Methods

        public override int GetHashCode()
        {
            // Combines the same two fields that == compares, so equal bearings hash alike.
            return _Angle.GetHashCode() ^ (int) _Type;
        }
        public override bool Equals(object obj)
        {
            return obj is Bearing && this == (Bearing)obj;
        }
        #endregion

        #region Private Data/properties

        public static int NumberDecimalDigitsForDegrees
        {
            get { return _NumberDecimalDigitsForDegrees; }
            // Clamps to 0..16. For example, -2 becomes 0 and 20 becomes 16.
            set { _NumberDecimalDigitsForDegrees = System.Math.Min(System.Math.Max(value, 0), 16); }
        }

        private BearingType _Type;
        private SimpleAngle _Angle;

        #endregion

        #region Operator overides

        public override string ToString()
        {
            return ToString(3);
        }

        // precision is ignored
        public string ToString(int precision)
        {
            // The digit count is read from the static setting at call time, so changing it alters
            // the text of existing bearings.
            return CustomFormat.ToString(Resources.BearingInDecimalDegrees, _NumberDecimalDigitsForDegrees, _Angle.Value);
        }

        #endregion

        #region IComparable

        public int CompareTo(object obj)
        {
            int comparison = 0;
            // Null or any non-Bearing sorts before this instance.
            if ((obj == null) || (!(obj is Bearing)))
            {
                comparison = 1;
            }
            else
            {
                Bearing bearing = (Bearing)obj;
                // Ordering looks only at the angle. Two bearings that differ only in type compare
                // as 0 but are not ==.
                comparison = _Angle.CompareTo(bearing.Angle);
            }
            return comparison;
        }

        #endregion

    }
}
