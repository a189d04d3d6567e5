/*
 * Computes the RNAV VOR/DME fix tolerances and protection-area half width for a tool derived from
 * Rnav. Changing D1, D2, the aircraft category or the altitude runs ToleranceCalculation, which
 * derives the combined VOR distance, the DME tolerance from the radio horizon, the angle theta and
 * the VOR and DME tolerance components. It then combines them with the flight technical error,
 * system tolerance and buffer value into XTT, ATT and the half area width, fields inherited from
 * the base class. ApplySettings picks metric or non-metric defaults and constant tables, and the
 * intermediate values are exposed through read-only properties.
 */
using System;
using PDToolkit.Cad;
using PDToolkit.Elements;
using PDToolkit.Geometry;
using PDToolkit.Utility;
using static PDToolkit.Utility.Constants;

namespace PDToolkit.Tools.PansOps
{
	public class VorDmeRnav : Rnav
	{
		#region "Constants & Fields"
		private const int ToolVersion = 2000;

		private DrawingUnits _DrawingUnits;
		private RnavAircraftCategory _AircraftCategory;
		private HorizontalDistance _D1;
		private HorizontalDistance _D2;
		private HorizontalDistance _Dtt;
		private HorizontalDistance _SystemTolerance;
		private HorizontalDistance _Fte;
		private HorizontalDistance _Bv;
		private HorizontalDistance _RadioHorizon;
		private Bearing _VorAccuracy;
		/// <summary>
		/// Held in radians; the Theta property converts it to degrees for display.
		/// </summary>
		private Angle _Theta;
		private HorizontalDistance _Vt;
		private HorizontalDistance _Dt;
		private HorizontalDistance _Avt;
		private HorizontalDistance _Adt;
		private HorizontalDistance _D;
		#endregion

		#region "Constructor"
        /// <summary>
        /// Sets the tool's display name and version.
        /// </summary>
        public VorDmeRnav()
        {
			this.Name = "RNAV VOR/DME";
			this.Version = ToolVersion;
		}
		#endregion

		#region "Properties"
        /// <summary>
        /// Altitude of waypoint
        /// </summary>
		public override VerticalDistance Altitude
        {
			get
            {
				return base.Altitude;
			}
			set
            {
				// Recalculates only when the altitude actually changes; D1, D2 and
				// AircraftCategory below follow the same rule, so assigning an equal value leaves
				// the derived tolerances as they are.
				if (value != base.Altitude)
                {
					base.Altitude = value;
					this.ToleranceCalculation();
				}
			}
		}

        public HorizontalDistance D1
        {
            get { return _D1; }
            set
            {
                if (value != _D1)
                {
                    _D1 = value;
                    ToleranceCalculation();
                }
            }
        }

        public HorizontalDistance D2
        {
            get { return _D2; }
            set
            {
                if (value != _D2)
                {
                    _D2 = value;
                    ToleranceCalculation();
                }
            }
        }

        public RnavAircraftCategory AircraftCategory
        {
            get { return _AircraftCategory; }
            set
            {
                if (value != _AircraftCategory)
                {
                    _AircraftCategory = value;
                    ToleranceCalculation();
                }
            }
        }

        public HorizontalDistance D
        {
            get { return _D; }
        }

        public HorizontalDistance DTT
        {
            get { return _Dtt; }
        }

        public HorizontalDistance SystemTolerance
        {
            get { return _SystemTolerance; }
        }

        public HorizontalDistance FlightTechnicalError
        {
            get { return _Fte; }
        }

        public HorizontalDistance BufferValue
        {
            get { return _Bv; }
        }

        public Bearing VorAccuracy
        {
            get { return _VorAccuracy; }
        }

        public Angle Theta
        {
            get { return Angle.RadiansToDegrees(_Theta); }
        }

        public HorizontalDistance VT
        {
            get { return _Vt; }
        }

        public HorizontalDistance DT
        {
            get { return _Dt; }
        }

        public HorizontalDistance AVT
        {
            get { return _Avt; }
        }

        public HorizontalDistance ADT
        {
            get { return _Adt; }
        }

        public HorizontalDistance RadioHorizon
        {
            get { return _RadioHorizon; }
        }
		#endregion

		#region "Public and Private Methods"
        private void ToleranceCalculation()
        {
            // The VOR tolerance is set to 4.5 degrees on every run, so it has no outside input.
            _VorAccuracy = new Bearing(4.5, BearingType.MagneticBearing);

            var convD1 = _D1;
            var convD2 = _D2;
            // Both inputs are brought into kilometres in metric mode or nautical miles otherwise,
            // so the arithmetic below runs in a single unit.
            if (_IsMetric)
            {
                convD1.ChangeTo(HorizontalUnits.Kilometres);
                convD2.ChangeTo(HorizontalUnits.Kilometres);
            }
            else
            {
                convD1.ChangeTo(HorizontalUnits.NauticalMiles);
                convD2.ChangeTo(HorizontalUnits.NauticalMiles);
            }

            //Distance from the monitored INT to the reference VOR (D)
            _D.Value = Math.Sqrt(Math.Pow(convD1.Value, 2) + Math.Pow(convD2.Value, 2));
            // D takes the converted D1 units; with D1 = D2 = 1 NM it is sqrt(1 + 1) ≈ 1.414 NM.
            _D.Units = convD1.Units;
            _Dtt = CalculateDtt();
            // Theta is atan(D2/D1) in radians; a zero D1 takes 90 degrees instead of dividing by
            // zero. For D1 = D2 = 1 NM theta is 45 degrees.
            _Theta.Value = convD1.Value == 0 ? Angle.DegreesToRadians(90) : Math.Atan(convD2.Value / convD1.Value);
            // VT is the shift along D1 when the bearing is off by the VOR tolerance: with D ≈
            // 1.414 NM and theta 45 degrees, cos(49.5°) ≈ 0.649 gives VT ≈ 1 − 0.918 = 0.082 NM.
            _Vt = convD1 - (_D * Math.Cos(_Theta + (Angle)Angle.DegreesToRadians(_VorAccuracy.Angle)));
            // DT and ADT split the DME tolerance into the D1 and D2 directions using the cosine
            // and sine of theta.
            _Dt = _Dtt * Math.Cos(_Theta);
            // AVT mirrors VT on the D2 side with theta reduced by the VOR tolerance; in the same
            // example sin(40.5°) ≈ 0.649 also gives about 0.082 NM.
            _Avt = convD2 - (_D * Math.Sin(_Theta - (Angle)Angle.DegreesToRadians(_VorAccuracy.Angle)));
            _Adt = _Dtt * Math.Sin(_Theta);

            // FTE, system tolerance and buffer value are assigned to their fields before the
            // metric conversion; the converted locals feed the XTT, ATT and half width
            // calculations.
            var convFte = IcaoPansOpsRnav.EnrouteDepArp_FteRnav5;
            _Fte = convFte;
            if (_IsMetric)
            {
                convFte.ChangeTo(HorizontalUnits.Kilometres);
            }

            var convSt = IcaoPansOpsDmeDmeRnav.SystemTolerance;
            _SystemTolerance = convSt;
            if (_IsMetric)
            {
                convSt.ChangeTo(HorizontalUnits.Kilometres);
            }

            var convBv = GetBufferValue();
            _Bv = convBv;
            if (_IsMetric)
            {
                convBv.ChangeTo(HorizontalUnits.Kilometres);
            }

            // XTT and ATT are root-sum-square combinations, and the half width adds the buffer
            // value to 1.5 times XTT.
            _Xtt = CalculateXtt(_Vt, _Dt, convFte, convSt);
            _Att = CalculateAtt(_Avt, _Adt, convSt);
            _HalfAreaWidth = CalculateHalfWidth(_Xtt, convBv);
            // All three results are labelled with the units of DT.
            _Xtt.Units = _Att.Units = _HalfAreaWidth.Units = _Dt.Units;
        }

        private HorizontalDistance CalculateDtt()
        {
            var value = new HorizontalDistance();
            // The DME tolerance is 1.25 per thousand of the radio horizon distance; the larger raw
            // value of that and the 0.085 NM cut-off is kept.
            var p1 = CalculateRadioHorizon();
            var dme = p1 * (1.25 / 1000);
            var cutOff = new HorizontalDistance(0.085, HorizontalUnits.NauticalMiles);
            dme = dme.Value < cutOff.Value ? cutOff : dme; //Greater of dme or cut-off

            var p2 = new HorizontalDistance(0.05, HorizontalUnits.NauticalMiles);
            if (_IsMetric)
            {
                p2.ChangeTo(HorizontalUnits.Kilometres);
                dme.ChangeTo(HorizontalUnits.Kilometres);
            }

            // DTT is twice the root-sum-square of the DME tolerance and 0.05 NM; at the 0.085 NM
            // cut-off this is 2 × sqrt(0.007225 + 0.0025) ≈ 0.197 NM.
            var p = 2 * Math.Sqrt(Math.Pow(dme.Value, 2) + Math.Pow(p2.Value, 2));
            value.Value = p;
            value.Units = dme.Units;
            return value;
        }

        private HorizontalDistance CalculateRadioHorizon()
        {
            // Reference height is 4500 m in metric mode or 15000 ft otherwise.
            var h1 = _IsMetric ? new VerticalDistance(4500, VerticalUnits.Metres) : new VerticalDistance(15000, VerticalUnits.Feet);
            var rad = IcaoPansOpsDmeDmeRnav.RadioHorizon;
            // The radio horizon constant is scaled by the square root of the height in feet when
            // it is in nautical miles, or in metres when it is in kilometres; any other unit
            // leaves it unscaled.
            if (rad.Units == HorizontalUnits.NauticalMiles)
            {
                rad *= Math.Sqrt(h1.ConvertTo(VerticalUnits.Feet));
            }
            else if (rad.Units == HorizontalUnits.Kilometres)
            {
                rad *= Math.Sqrt(h1.ConvertTo(VerticalUnits.Metres));
            }
            else
            {
                //Not a valid value
            }
            // The result is capped at the table's maximum distance and cached for the RadioHorizon
            // property.
            if (rad > IcaoPansOpsDmeDmeRnav.MaxDistance)
            {
                rad = IcaoPansOpsDmeDmeRnav.MaxDistance;
            }
            _RadioHorizon = rad;
            return rad;
        }

        private HorizontalDistance CalculateXtt(HorizontalDistance vt, HorizontalDistance dt, HorizontalDistance ftt,
            HorizontalDistance st)
        {
            // Every input is converted to VT's units before combining, so mixed-unit inputs are
            // summed on one scale.
            var units = vt.Units;
            var dtConv = dt.ConvertTo(units);
            var fttConv = ftt.ConvertTo(units);
            var sttConv = st.ConvertTo(units);

            var value = Math.Sqrt(Math.Pow(vt.Value, 2) + Math.Pow(dtConv, 2) + Math.Pow(fttConv, 2) + Math.Pow(sttConv, 2));
            return new HorizontalDistance(value, units);
        }

        private HorizontalDistance CalculateAtt(HorizontalDistance avt, HorizontalDistance adt, HorizontalDistance st)
        {
            // Same approach as XTT, without the flight technical error term.
            var units = avt.Units;
            var adtConv = adt.ConvertTo(units);
            var sttConv = st.ConvertTo(units);

            var value = Math.Sqrt(Math.Pow(avt.Value, 2) + Math.Pow(adtConv, 2) + Math.Pow(sttConv, 2));
            return new HorizontalDistance(value, units);
        }

        private HorizontalDistance CalculateHalfWidth(HorizontalDistance xtt, HorizontalDistance bv)
        {
            return (1.5 * xtt) + bv;
        }

        private HorizontalDistance GetBufferValue()
        {
            var value = new HorizontalDistance();
            // CAT_ABCDE and CAT_H take their buffer from the RNAV table; any other category
            // returns a default-constructed distance.
            if (_AircraftCategory == RnavAircraftCategory.CAT_ABCDE)
            {
                value = IcaoPansOpsRnav.EnrouteDepArp_BvCatAE;
            }
            else if (_AircraftCategory == RnavAircraftCategory.CAT_H)
            {
                value = IcaoPansOpsRnav.EnrouteDepArp_BvCatH;
            }
            else
            {

            }
            return value;
        }

        public override void ApplySettings(DrawingSettings settings)
        {
            // Drawing units are read after the base settings are applied; D1 and D2 are then reset
            // to 1 NM or its kilometre equivalent, and each assignment that changes a value runs
            // the tolerance calculation.
            base.ApplySettings(settings);
            _DrawingUnits = settings.DrawingUnits;

            if (_IsMetric)
            {
                D1 = "1.852 KM";
                D2 = "1.852 KM";
                IcaoPansOpsRnav.Table = IcaoPansOpsUnitsTable.Doc8168Si;
            }
            else
            {
                D1 = "1 NM";
                D2 = "1 NM";
                IcaoPansOpsRnav.Table = IcaoPansOpsUnitsTable.Doc8168NonSi;
            }
            // The DME/DME table always follows the RNAV table, so both use the same unit system.
            IcaoPansOpsDmeDmeRnav.Table = IcaoPansOpsRnav.Table;
        }

        private bool Validate()
        {
            var valid = true;
            // Both inputs must be at least 1 NM; each shortfall logs its own warning, and the
            // method returns false if either check fails.
            if (_D1 < "1 NM")
            {
                MessageLog.LogMessage(null, LogType.Warning, "D1 must be larger or equal to 1 Nautical Miles");
                valid = false;
            }

            if (_D2 < "1 NM")
            {
                MessageLog.LogMessage(null, LogType.Warning, "D2 must be larger or equal to 1 Nautical Miles");
                valid = false;
            }
            return valid;
        }
		#endregion
    }
}
