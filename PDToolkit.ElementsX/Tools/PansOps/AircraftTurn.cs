/*
 * Holds the inputs for an aircraft turn (indicated airspeed, altitude, ISA temperature, bank
 * angle, wind setting) and derives the turn figures from them: true airspeed, V, v, rate and
 * radius of turn, h, wind and wind per second. Each input setter that changes a value raises a
 * change notification and reruns CalculateICAOParameters, so the derived values always follow the
 * last input. ApplySettings picks metric or imperial units, loads default inputs and stores the
 * drawing settings in a static field that all instances share. The ICAO-standard wind branch reads
 * those settings, so ApplySettings has to run before that branch is reached. Subclasses extend the
 * calculation by overriding CalculateICAOParameters.
 */
using System;
using System.Xml.Serialization;

using PDToolkit.Cad;
using PDToolkit.Geometry;

namespace PDToolkit.Tools.PansOps
{
    public abstract class AircraftTurn : Tool
    {

        #region Members

        private const string _DefaultInboundTrack = "0.0";
        private const string _DefaultGraphicsAltitude = "0.00 m";
        /// <summary>
        /// Static, so the settings from the most recent ApplySettings call on any instance are the
        /// ones every instance uses. It is null until ApplySettings runs.
        /// </summary>
        protected static DrawingSettings _DrawingSettings = null;
        #endregion

        #region Fields

        /// <summary>
        /// Set by ApplySettings. It decides whether derived speeds use km/h and m/s or knots and
        /// ft/s.
        /// </summary>
        protected bool _IsMetric;

        protected Speed _IAS;
        protected Speed _TAS;
        protected VerticalDistance _Altitude;
        protected Speed _V;
        protected Speed _v;
        protected RateOfTurn _R;
        protected HorizontalDistance _r;
        protected double _h;
        protected Speed _w;
        protected double _wPerSecond;
        protected SimpleAngle _AngleOfBank;
        protected bool _OverRule3deg;

        protected Speed _InputWind;
        protected AircraftTurnWindTypes _WindSetting;
        protected GraphicsModes _GraphicsMode = GraphicsModes.Mode2D;

        protected double _Isa = 15;
        protected Bearing _Track = 0.0;
        protected AircraftTurnDirection _TurnDirection = AircraftTurnDirection.Right;
        protected ConstructionType _ConstructionType;
        
        #endregion

        #region Tolerences

        protected int _KeyPointTestTolerence = 4;


        #endregion


        /// <summary>
        /// Track direction plus π/2, in radians. The Track setter keeps it updated.
        /// </summary>
        protected double _CompassAngle = Math.PI / 2;

        #region Constructors

        /// <summary>
        /// Only the unit types and a 25° bank are set here. Units and values come later from
        /// ApplySettings.
        /// </summary>
        public AircraftTurn()
        {
            Name = "Aircraft Turns";

            _IAS.Type = SpeedType.IndicatedAirSpeed;
            _TAS.Type = SpeedType.TrueAirSpeed;

            _v.Type = SpeedType.TrueAirSpeed;

            _AngleOfBank = new SimpleAngle(25.0);

            _w.Type = SpeedType.Other;

            _InputWind.Type = SpeedType.Other;
            // The other Units default to zero(0) 
            
        }

        /// <summary>
        /// Writes the fields directly, so no recalculation runs. Track goes through its setter so
        /// that _CompassAngle is rebuilt. The wind setting, input wind and every derived value are
        /// not copied and stay at their defaults.
        /// </summary>
        public AircraftTurn(AircraftTurn aircraftTurn)
        {
            this._Altitude = aircraftTurn.Altitude;
            this._AngleOfBank = aircraftTurn.AngleOfBank;
            this._IAS = aircraftTurn.Ias;
            this._Isa = aircraftTurn.Isa;
            this._TAS = aircraftTurn.Tas;
            this._TurnDirection = aircraftTurn.TurnDirection;
            this.Track = aircraftTurn.Track;
            this.Name = "Aircraft Turn";

            this._w.Type = SpeedType.Other;

            // The other Units default to zero(0) 
        }

        #endregion

        #region Properties
        public VerticalDistance Altitude
        {
            get { return _Altitude; }
            set
            {
                // An equal value returns early, with no notification and no recalculation. The
                // other input setters follow the same pattern.
                if (value == _Altitude) return;
                _Altitude = value;
                OnPropertyChanged("Altitude");
                CalculateICAOParameters();
            }
        }

        /// <summary>
        /// Unlike the other inputs, it never triggers CalculateICAOParameters.
        /// </summary>
        public Bearing Track
        {
            get { return _Track; }
            set
            {
                if (value != _Track)
                {
                    _Track = value;
                    OnPropertyChanged("Track");
                }

                // This runs even when the bearing has not changed. Example: 300° is 5.236 rad,
                // plus 1.571 gives 6.807, which is over 2π and wraps to 0.524. A track of 270°
                // gives exactly 2π, which is not wrapped.
                _CompassAngle = value.Radians + (Math.PI / 2);

                if (_CompassAngle > 2 * Math.PI)
                {
                    _CompassAngle -= 2 * Math.PI;
                }
            }
        }

        public AircraftTurnDirection TurnDirection
        {
            get { return _TurnDirection; }
            set 
            {
                if (value == _TurnDirection) return;
                _TurnDirection = value;
                OnPropertyChanged("TurnDirection");
            }
        }

        public Speed Ias
        {
            get { return _IAS; }
            set
            {
                if (value == _IAS) return;
                _IAS = value;
                OnPropertyChanged("Ias");
                CalculateICAOParameters();
            }
        }

        public double Isa
        {
            get { return _Isa; }
            set
            {
                if (value == _Isa) return;
                _Isa = value;
                OnPropertyChanged("Isa");
                CalculateICAOParameters();
            }
        }

        /// <summary>
        /// CalculateICAOParameters writes _TAS directly, so recalculated values do not pass through
        /// this setter and raise no notification.
        /// </summary>
        public Speed Tas
        {
            get { return _TAS; }
            private set
            {
                if (value == _TAS) return;
                _TAS = value;
                OnPropertyChanged("Tas");
            }
        }

        public AircraftTurnWindTypes WindSetting
        {
            get { return _WindSetting; }
            set 
            {
                if (value == _WindSetting) return;
                _WindSetting = value;
                OnPropertyChanged("WindSetting");
                CalculateICAOParameters();
            }
        }

        public Speed InputWind
        {
            get { return _InputWind; }
            set
            {
                if (value == _InputWind) return;
                _InputWind = value;
                OnPropertyChanged("InputWind");
                CalculateICAOParameters();
            }
        }

        public GraphicsModes GraphicsMode
        {
            get { return _GraphicsMode; }
            set
            {
                if (value == _GraphicsMode) return;
                _GraphicsMode = value;
                OnPropertyChanged("GraphicsMode");
                CalculateICAOParameters();
            }
        }

        public int KeyPointTolerence
        {
            get { return _KeyPointTestTolerence; }
            set
            {
                if (value == _KeyPointTestTolerence) return;
                _KeyPointTestTolerence = value;
                OnPropertyChanged("KeyPointTolerence");
            }
        }

        #region CalculatedValues

        /// <summary>
        /// Excluded from XML serialization. The protected setter recalculates everything that
        /// depends on the bank angle.
        /// </summary>
        [XmlIgnore]
        public SimpleAngle AngleOfBank
        {
            get { return _AngleOfBank; }
            protected set
            {
                if (value == _AngleOfBank) return;
                _AngleOfBank = value;
                OnPropertyChanged("AngleOfBank");
                CalculateICAOParameters();
            }
        }

        public Speed V //Expression: V = TAS
        {
            get { return _V; }
        }

        /// <summary>
        /// The code fills it with V converted to metres per second (metric) or feet per second
        /// (imperial).
        /// </summary>
        public Speed v //Expression: v = 3.6 * V
        {
            get { return _v; }
        }

        public RateOfTurn R  //Expression: V, Angle of Bank
        {
            get { return _R; }
        }

        public HorizontalDistance r //Expression: v, R
        {
            get { return _r; }
        }

        /// <summary>
        /// Altitude in thousands of the system unit. For example, 6000 ft gives 6.0 and 1850 m
        /// gives 1.85.
        /// </summary>
        public double h //Expression: Altitude
        {
            get { return _h; }
        }

        public Speed w
        {
            get { return _w; }
        }

        /// <summary>
        /// The numeric value of w divided by 3600. For example, 30 kt gives 0.00833.
        /// </summary>
        public double wPerSecond
        {
            get { return _wPerSecond; }
        }

        /// <summary>
        /// Has no equality check, so every assignment recalculates. The flag is passed to the
        /// rate-of-turn calculation.
        /// </summary>
        public bool OverRule3deg
        {
            get { return _OverRule3deg; }
            set
            {
                _OverRule3deg = value;
                CalculateICAOParameters();
            }
        }

        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// The double converts implicitly to SimpleAngle. Because it goes through the protected
        /// setter, the derived values are recalculated.
        /// </summary>
        public void SetAngleOfBank(double angleOfBank)
        {
            this.AngleOfBank = angleOfBank;
        }

        /// <summary>
        /// Writes the unit and default fields directly, without notifications. Metric gives 345
        /// km/h at 1850 m and imperial gives 185 kt at 6000 ft. Any previous input values are
        /// overwritten.
        /// </summary>
        public override void ApplySettings(DrawingSettings settings)
        {
            _DrawingSettings = settings;
            Boolean metric = settings.MeasurementSystem == MeasurementSystem.Metric;
            _IsMetric = metric;

            if (metric)
            {
                _IAS.Units = SpeedUnits.KmPerHour;
                _Altitude.Units = VerticalUnits.Metres;

                _IAS.Value = 345.0;             //Code defaults
                _Altitude.Value = 1850.0;  
                _InputWind.Units = SpeedUnits.KmPerHour;

            }
            else
            {
                _IAS.Units = SpeedUnits.Knots;
                _Altitude.Units = VerticalUnits.Feet;

                _IAS.Value = 185.0;
                _Altitude.Value = 6000.0;
                _InputWind.Units = SpeedUnits.Knots;
            }

            

            // Resets the wind to the ICAO omnidirectional wind every time settings are applied.
            WindSetting = AircraftTurnWindTypes.ICAOOmniWind;
            CalculateICAOParameters(); // the setter does not calculate when the wind setting is already ICAO
           
        }

        #region Portected Methods

        
        /// <summary>
        /// Works as a chain. TAS comes from IAS, altitude and ISA. V is TAS in knots or km/h. v is
        /// V per second. R comes from V and the bank angle. r comes from V and R. h comes from
        /// altitude, and w comes from the wind setting. Each step reads the fields set by the steps
        /// before it, so their order matters.
        /// </summary>
        protected virtual void CalculateICAOParameters()
        {
            _TAS = _IAS.TrueAirSpeed(_Altitude, _Isa);

            _V = _TAS;

            if (_IsMetric)
            {
                _V.Value = _TAS.ConvertTo(SpeedUnits.KmPerHour);
                _V.Units = SpeedUnits.KmPerHour;
            }
            else
            {
                _V.Value = _TAS.ConvertTo(SpeedUnits.Knots);
                _V.Units = SpeedUnits.Knots;
            }

            if (_IsMetric)
            {
                _v.Value = _V.ConvertTo(SpeedUnits.MetresPerSec);
                _v.Units = SpeedUnits.MetresPerSec;
            }
            else
            {
                _v.Value = _V.ConvertTo(SpeedUnits.FeetPerSec);
                _v.Units = SpeedUnits.FeetPerSec;
            }
            

            // The override flag goes with the bank angle into Speed.RateOfTurn. The radius on the
            // next line depends on this result.
            _R = _V.RateOfTurn(_AngleOfBank, _OverRule3deg);
            _r = _V.RadiusOfTurn(_R);

            if (_IsMetric)
            {
                _h = _Altitude.ConvertTo(VerticalUnits.Metres) / (1000.0);
            }
            else
            {
                _h = _Altitude.ConvertTo(VerticalUnits.Feet) / 1000.0;
            }

            // Input95PcWind uses the user's InputWind converted to the system unit.
            // Fixed_30kt_56kph uses a constant. Any other setting, including ICAOOmniWind, uses
            // the altitude-based standard wind.
            if (_WindSetting == AircraftTurnWindTypes.Input95PcWind)
            {
                if (_IsMetric)
                {
                    _w.Value = _InputWind.ConvertTo(SpeedUnits.KmPerHour);
                    _w.Units = SpeedUnits.KmPerHour;
                }
                else
                {
                    _w.Value = _InputWind.ConvertTo(SpeedUnits.Knots);
                    _w.Units = SpeedUnits.Knots;
                }
            }
            else if (_WindSetting == AircraftTurnWindTypes.Fixed_30kt_56kph)
            {
                if (_IsMetric)
                {
                    _w = new Speed(56.0, SpeedUnits.KmPerHour, SpeedType.Other);
                }
                else
                {
                    _w = new Speed(30.0, SpeedUnits.Knots, SpeedType.Other);
                }
            }
            else
            {
                _w = CalculateIcaoStandardWind(_Altitude, _DrawingSettings.DrawingUnits);
            }
            // Runs after w is set in any branch, so wPerSecond always matches the current wind.
            _wPerSecond = (_w / 3600.0).Value;
        }

        protected virtual void UpdateTimimg()
        {

        }

        #endregion

        /// <summary>
        /// Takes the metric flag from the drawing units. The overload below takes it from the
        /// altitude's own units instead.
        /// </summary>
        public static Speed CalculateIcaoStandardWind(VerticalDistance altitude, DrawingUnits units)
        {
            return Speed.CalculateIcaoStandardWind(altitude, units.IsMetric());
        }

        public static Speed CalculateIcaoStandardWind(VerticalDistance altitude)
        {
            return Speed.CalculateIcaoStandardWind(altitude, altitude.IsMetric);
        }

        #endregion
    }
}
