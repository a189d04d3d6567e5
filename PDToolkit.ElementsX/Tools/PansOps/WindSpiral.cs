/*
 * Extends the aircraft turn for wind-spiral construction. It adds a preset bank-angle selector, a
 * draw-to angle that must be at least the 15° spiral accuracy, and the gross error margin E. E is
 * computed after the base parameters as draw-to angle divided by rate of turn, times wind per
 * second. ApplySettings first runs the base setup, then sets the code units of r and E, then
 * recalculates.
 */
using System;
using PDToolkit.Geometry;
using PDToolkit.Cad;
using PDToolkit.Elements;
using PDToolkit.Utility;

namespace PDToolkit.Tools.PansOps
{
    public class WindSpiral : AircraftTurn
    {
        private const int ToolVersion = 2000;


        private SimpleAngle _DrawToAngle;
        private HorizontalDistance _E; //Gross Error Margin

        private const int _Version = 2000;

        private AngleOfBanks _SelectAngleOfBank;

        /// <summary>
        /// Fixed at 15° with no setter. It is the lowest DrawToAngle that Validate accepts.
        /// </summary>
        private SimpleAngle _SpiralAccuracy = 15;

        private bool _ShowConstructionPoints = false;
        private bool _ShowTangentPoints = false;


        #region Constructors

        /// <summary>
        /// SelectAngleOfBank goes through its setter, so the 25° bank is applied and a
        /// recalculation runs.
        /// </summary>
        public WindSpiral()
        {
            Name = "Wind Spiral";
            Version = ToolVersion;

            _IAS.Type = SpeedType.IndicatedAirSpeed;
            _TAS.Type = SpeedType.TrueAirSpeed;

            _DrawToAngle = 90;
            SelectAngleOfBank = AngleOfBanks.Degree_25;

        }

        #endregion

        #region Properties

        /// <summary>
        /// The selection is always stored. Defined sets no angle, which keeps whatever AngleOfBank
        /// was set directly.
        /// </summary>
        public AngleOfBanks SelectAngleOfBank
        {

            get { return _SelectAngleOfBank; }
            set
            {
                _SelectAngleOfBank = value;

                switch (value)
                {

                    case AngleOfBanks.Degree_15:
                        {
                            AngleOfBank = 15.0;
                            break;
                        }

                    case AngleOfBanks.Degree_18:
                        {
                            AngleOfBank = 18.0;
                            break;
                        }

                    case AngleOfBanks.Degree_20:
                        {
                            AngleOfBank = 20.0;
                            break;
                        }

                    case AngleOfBanks.Degree_25:
                        {
                            AngleOfBank = 25.0;
                            break;
                        }

                    case AngleOfBanks.Defined:
                        break;
                }
            }
        }
        #endregion

        #region CalulatedValues
        /// <summary>
        /// Hides the base property to make the setter public. Assignments still go through the base
        /// setter, so the values are recalculated.
        /// </summary>
        public new SimpleAngle AngleOfBank
        {
            get { return base.AngleOfBank; }
            set { base.AngleOfBank = value; }
        }


        #endregion

        #region Inputs

        /// <summary>
        /// The old value is kept so it can be restored. For example, 10° fails validation against
        /// 15°, an error is logged and the previous angle stays in place.
        /// </summary>
        public SimpleAngle DrawToAngle
        {
            get { return _DrawToAngle; }
            set
            {
                if (value == _DrawToAngle) return;

                var storedValue = _DrawToAngle;

                _DrawToAngle = value;

                if (Validate())
                {
                    CalculateICAOParameters();
                }
                else
                {
                    _DrawToAngle = storedValue;
                }
            }
        }

        #endregion

        public bool ShowConstructionPoints
        {
            get { return _ShowConstructionPoints; }
            set
            {
                if (value == _ShowConstructionPoints) return;
                _ShowConstructionPoints = value;
            }
        }



        #region Temp

        public HorizontalDistance E
        {
            get { return _E; }
        }

        #endregion

        public SimpleAngle SpiralAccuracy
        {
            get
            {
                return _SpiralAccuracy;
            }
        }

        #region Methods

        #region overrides

       
        public override void ApplySettings(DrawingSettings settings)
        {
            base.ApplySettings(settings);

            setToCodeUnits();

            CalculateICAOParameters();
        }

        #endregion

        /// <summary>
        /// Only units are set here. The base call to ApplySettings has already set _IsMetric, which
        /// this method reads.
        /// </summary>
        private void setToCodeUnits()
        {
            if (_IsMetric)
            {
                _r.Units = HorizontalUnits.Kilometres;
                _E.Units = HorizontalUnits.Kilometres;
            }
            else
            {
                _r.Units = HorizontalUnits.NauticalMiles;
                _E.Units = HorizontalUnits.NauticalMiles;
            }

        }

      

        /// <summary>
        /// The base results must exist first because E reads _R and _wPerSecond. For example, a
        /// draw-to angle of 90 and R converting to 3 give 30, and 30 times 0.00833 gives 0.25.
        /// </summary>
        protected override void CalculateICAOParameters()
        {
            base.CalculateICAOParameters();

            _E.Value = (double)((_DrawToAngle / (double)(_R)) * (_wPerSecond));
        }

        /// <summary>
        /// With convertValues false, only the unit labels change and the numbers stay as they are.
        /// </summary>
        private void setToDrawingUnits(DrawingSettings settings, bool convertValues)
        {
            if (convertValues)
            {
                _r.Value = settings.ConvertToDwgUnits(_r);
                _E.Value = settings.ConvertToDwgUnits(_E);
            }

            _r.Units = settings.HorizontalUnits;
            _E.Units = settings.HorizontalUnits;
        }

        private Boolean Validate()
        {
          

            // Clears earlier messages, so the log shows only the result of this check.
            MessageLog.Reset();

            if (_DrawToAngle < _SpiralAccuracy)
            {
                LogMessage("'Draw To Angle' must be equal to or greater than the default Spiral Accuracy(15°)", LogType.Error);
                return false;
            }


            return true;
        }

        #endregion

    }
}
