/*
 * Holds the inputs for a waypoint turn: along-track and across-track tolerances, inbound and
 * outbound tracks, turn radius r and distance c. From these it derives the course change, the turn
 * direction, the turn initiation distance and the earliest and latest turning points. Every public
 * input setter that changes a value reruns the private CalculateICAOParameters. The derived
 * properties have protected setters that do not recalculate. ApplySettings only assigns metric or
 * imperial units to the distance fields; it neither converts values nor recalculates. Fly-by and
 * fly-over waypoints use different formulas, and any other waypoint type updates only the angle
 * and the direction.
 */
using PDToolkit.Geometry;
using System;

using PDToolkit.Cad;


namespace PDToolkit.Tools.PansOps
{
    public class TurnFix : Tool
    {
        #region Variables

        protected VerticalDistance _Altitude;

        protected PDToolkit.Elements.WaypointTurnType _WaypointType;
        protected HorizontalDistance _Att;                          //Along Track Tolerence
        protected HorizontalDistance _Xtt;                          //Across Track Tolerence
        protected HorizontalDistance _BV;
        protected HorizontalDistance _HalfAreaWidth;
        /// <summary>
        /// The turn radius. Only the fly-by calculation reads it.
        /// </summary>
        private HorizontalDistance _r;                              //Radius of TurnFix
        /// <summary>
        /// Added to the earliest-point basis for fly-over turns and subtracted for fly-by turns.
        /// </summary>
        private HorizontalDistance _Distance_c;
        protected Bearing _InboundTrack;
        protected Bearing _OutboundTrack;
        protected HorizontalDistance _Dta;
        protected HorizontalDistance _EarliestTurningPoint;
        protected HorizontalDistance _LastestTurningPoint;
        protected SimpleAngle _CourseChangeAngle;
        private AircraftTurnDirection _TurnDirection;
        protected bool _IsMetric;

        private PDToolkit.Cad.DrawingSettings _DrawingSettings;
        #endregion

        #region Constructors

        public TurnFix()
            : this("UnTitled")
        {

        }

        public TurnFix(string fixName)
        {
            this.Name = fixName;
        }

        /// <summary>
        /// Assigns through the public setters, so the calculation reruns after each assignment.
        /// WaypointType is copied first so that every later run uses the source's type. The name
        /// and the unit system are not copied.
        /// </summary>
        public TurnFix(TurnFix source)
        {
            WaypointType = source.WaypointType;
            Altitude = source.Altitude;
            Att = source.Att;
            Xtt = source.Xtt;
            HalfAreaWidth = source.HalfAreaWidth;
            InboundTrack = source.InboundTrack;
            OutboundTrack = source.OutboundTrack;
            r = source.r;

            Distance_c = source.Distance_c;
        }
        #endregion

        #region Properties

        public PDToolkit.Elements.WaypointTurnType WaypointType
        {
            get { return _WaypointType; }
            set
            {
                if (value == _WaypointType) return;
                _WaypointType = value;
                CalculateICAOParameters();
            }
        }

        [Obsolete("Property no longer needed")]
        public VerticalDistance Altitude
        {
            get { return _Altitude; }
            set
            {
                if (value == _Altitude) return;
                _Altitude = value;
                CalculateICAOParameters();
            }
        }

        public HorizontalDistance Att
        {
            get { return _Att; }
            set
            {
                if (value == _Att) return;
                _Att = value;
                CalculateICAOParameters();
            }
        }

        public HorizontalDistance Xtt
        {
            get { return _Xtt; }
            set
            {
                if (value == _Xtt) return;
                _Xtt = value;
                CalculateICAOParameters();
            }
        }

        public HorizontalDistance HalfAreaWidth
        {
            get { return _HalfAreaWidth; }
            set
            {
                if (value == _HalfAreaWidth) return;
                _HalfAreaWidth = value;
                CalculateICAOParameters();
            }
        }

        /// <summary>
        /// The protected setters below only store the value. CalculateICAOParameters is their
        /// writer in this class.
        /// </summary>
        public HorizontalDistance Dta
        {
            get {return _Dta;}
            protected set 
            {
                if (value == _Dta) return;
                _Dta = value;
            }
        }

        public HorizontalDistance EarliestTurningPoint
        {
            get { return _EarliestTurningPoint; }
            protected set
            {
                if (value == _EarliestTurningPoint) return;
                _EarliestTurningPoint = value;
            }
        }

        public HorizontalDistance LastestTurningPoint
        {
            get { return _LastestTurningPoint; }
            protected set
            {
                if (value == _LastestTurningPoint) return;
                _LastestTurningPoint = value;
            }
        }

        /// <summary>
        /// Derived from the two tracks. CalculateICAOParameters writes the field directly rather
        /// than using this setter.
        /// </summary>
        public AircraftTurnDirection TurnDirection
        {
            get { return _TurnDirection; }
            protected set 
            {
                if (value == _TurnDirection) return;
                _TurnDirection = value;
            }
        }

        public Bearing InboundTrack
        {
            get { return _InboundTrack; }
            set
            {
                if (value == _InboundTrack) return;
                _InboundTrack = value;
                CalculateICAOParameters();
            }
        }

        public Bearing OutboundTrack
        {
            get { return _OutboundTrack; }
            set
            {
                if (value == _OutboundTrack) return;
                _OutboundTrack = value;
                CalculateICAOParameters();
            }
        }

        public HorizontalDistance r
        {
            get { return _r; }
            set
            {
                if (value == _r) return;
                _r = value;
                CalculateICAOParameters();
            }
        }

        public HorizontalDistance Distance_c
        {
            get { return _Distance_c; }
            set
            {
                if (value == _Distance_c) return;
                _Distance_c = value;
                CalculateICAOParameters();
            }
        }

        /// <summary>
        /// The absolute angle between the inbound and outbound tracks, recomputed on every input
        /// change.
        /// </summary>
        public SimpleAngle CourseChangeAngle
        {
            get { return _CourseChangeAngle; }
        }
        #endregion

        #region Methods

        #region Overrides
        /// <summary>
        /// Only the Units of the fields change. Existing values are neither converted nor
        /// recalculated, and r and Distance_c are left as they are.
        /// </summary>
        public override void ApplySettings(PDToolkit.Cad.DrawingSettings settings)
        {
            _IsMetric = (settings.MeasurementSystem == MeasurementSystem.Metric);
            _DrawingSettings = settings;

            if (_IsMetric)
            {
                _Altitude.Units = VerticalUnits.Metres;
                _Att.Units = HorizontalUnits.Kilometres;
                _Xtt.Units = HorizontalUnits.Kilometres;
                _BV.Units = HorizontalUnits.Kilometres;
                _HalfAreaWidth.Units = HorizontalUnits.Kilometres;
                _Dta.Units = HorizontalUnits.Kilometres;
                _EarliestTurningPoint.Units = HorizontalUnits.Kilometres;
                _LastestTurningPoint.Units = HorizontalUnits.Kilometres;
            }

            else
            {
                _Altitude.Units = VerticalUnits.Feet;
                _Att.Units = HorizontalUnits.NauticalMiles;
                _Xtt.Units = HorizontalUnits.NauticalMiles;
                _BV.Units = HorizontalUnits.NauticalMiles;
                _HalfAreaWidth.Units = HorizontalUnits.NauticalMiles;
                _Dta.Units = HorizontalUnits.NauticalMiles;
                _EarliestTurningPoint.Units = HorizontalUnits.NauticalMiles;
                _LastestTurningPoint.Units = HorizontalUnits.NauticalMiles;
            }


        }
        #endregion

        /// <summary>
        /// Runs on every input change in any order, so it may see a partly filled set of inputs,
        /// for example while the copy constructor is running.
        /// </summary>
        private void CalculateICAOParameters()
        {
            _CourseChangeAngle = _InboundTrack.AbsDelta(_OutboundTrack);

            // The track difference is normalised into ±180°, and a negative result means a left
            // turn. For example, inbound 90° and outbound 45° give −45°, which is a left turn. A
            // difference of exactly 0 counts as a right turn.
            _TurnDirection = (Angle.NormalizeTo180(Convert.ToDecimal(_OutboundTrack.Angle - _InboundTrack.Angle)) < 0) ? AircraftTurnDirection.Left : AircraftTurnDirection.Right;
            

            if (this._WaypointType == PDToolkit.Elements.WaypointTurnType.FlyBy)
            {
                // The fly-by initiation distance comes from the radius and the course change.
                Dta = MinimumDistances.FlybyTurnInitiationDistance(_r, (Angle)_CourseChangeAngle);

                EarliestTurningPoint = _Att + _Dta;
                // Below 90° the latest point is Dta − ATT − c. From 90° to 120° it is r − ATT − c.
                // Above 120° neither branch runs, so LastestTurningPoint keeps whatever value it
                // had before.
                if (_CourseChangeAngle < 90)
                {
                    LastestTurningPoint = _Dta - Att - _Distance_c;
                }
                else if (_CourseChangeAngle >= 90 && _CourseChangeAngle <= 120)
                {
                    LastestTurningPoint = _r - Att - _Distance_c;
                }
            }

            else if (this._WaypointType == PDToolkit.Elements.WaypointTurnType.FlyOver)
            {
                // A fly-over turn starts at the fix itself, so the initiation distance is zero.
                Dta = new HorizontalDistance(0.0);

                EarliestTurningPoint = _Att;
                // For example, ATT 1.0 and c 2.0 give an earliest point of 1.0 and a latest point
                // of 3.0.
                LastestTurningPoint = _Att + _Distance_c;
            }

         

        }
        #endregion
    }
}
