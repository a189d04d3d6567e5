/*
 * Computes RNAV DME/DME tolerances (DTT, XTT, ATT and half area width) from the chosen navigation
 * specification, phase of flight, aircraft category, altitude and DME-count option. Each setter
 * that changes one of these inputs reruns ToleranceCalculation. That method derives the radio
 * horizon, then DTT, combines DTT with the FTE and system tolerance into XTT and ATT, and adds a
 * buffer value to get the half area width. The list of offered phases is rebuilt for each
 * specification, and its selection-change event routes back into the recalculation. ApplySettings
 * picks SI or non-SI constant tables through the shared Constants types before recalculating.
 * Static helpers compute PANS-OPS and TERPS DME tolerance, slant range and outbound distances from
 * their arguments alone, but they also switch the shared Constants.IcaoDmeDme table.
 */
using PDToolkit.Cad;
using PDToolkit.Geometry;
using PDToolkit.Utility;

using System;
using System.Linq;

namespace PDToolkit.Tools.PansOps
{
    /// <summary>
    /// This tool is used to create performance based RNAV which will be conducted using dme 
    /// /dme facility for navigation.
    /// Tool ID : 2000
    /// </summary>
    public class DmeDmeRnav : Rnav
    {
        #region Private Fields

        private const int ToolVersion = 2000;
        private DrawingUnits _DrawingUnits;
        private PhasesOfFlight_DmeDme _PhaseOfFlight;
        private NavigationSpecifications_DmeDme _NavigationSpecification;
        private RnavAircraftCategory _AircraftCategory;
        /// <summary>
        /// When true, CalculateDtt uses a 90 degree included angle instead of 30; since sin 90 = 1
        /// and sin 30 = 0.5, this halves the DTT.
        /// </summary>
        private bool _MoreThanTwoDmeStation;

        /// <summary>
        /// Phases offered for the current navigation specification; UpdatePhaseOfFlights rebuilds
        /// it, and its selection-change handler updates _PhaseOfFlight and recalculates.
        /// </summary>
        private SelectiveList<Enum> _PhasesOfFlight;
        /// <summary>
        /// These hold intermediate results of the last ToleranceCalculation and back the read-only
        /// properties; they change only when a recalculation runs.
        /// </summary>
        private HorizontalDistance _SystemTolerance;
        private HorizontalDistance _Fte;
        private HorizontalDistance _Dtt;
        private HorizontalDistance _Bv;
        private HorizontalDistance _RadioHorizon;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// ctor for dme rnav
        /// </summary>
        public DmeDmeRnav()
            : base()
        {
            Name = "DME/DME";
            Version = ToolVersion;
            // A zero altitude is raised by ToleranceCalculation to its 900 m or 3000 ft minimum.
            _Altitude = new VerticalDistance(0d, VerticalUnits.Metres);
            _PhasesOfFlight = new SelectiveList<Enum>();
            // Subscribed before the property assignments below, so selection changes they cause
            // already reach the handler.
            _PhasesOfFlight.SelectedValueChanged += new EventHandler<PDToolkit.Utility.EventArgs<Enum>>(_PhasesOfFlight_SelectedValueChanged);
            // Seeding the backing field with a different value makes the next assignment pass the
            // setter's change check, so the phase list is built and the tolerances computed.
            _NavigationSpecification = NavigationSpecifications_DmeDme.Rnav5;
            NavigationSpecification = NavigationSpecifications_DmeDme.Rnav1;
            // Same seeding for the phase, so the PhaseOfFlight setter below pushes its value into
            // the list selection.
            _PhaseOfFlight = PhasesOfFlight_DmeDme.SID_LT_28KM_from_ARP;
            PhaseOfFlight = PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP;
            AircraftCategory = RnavAircraftCategory.CAT_ABCDE;
        }

        #endregion Public Constructors

        #region Public Properties

        public bool MoreThanTwoDme
        {
            get { return _MoreThanTwoDmeStation; }
            set
            {
                // Only a real change triggers ToleranceCalculation; assigning the current value
                // does nothing.
                if (value != _MoreThanTwoDmeStation)
                {
                    _MoreThanTwoDmeStation = value;
                    ToleranceCalculation();
                }
            }
        }

        public NavigationSpecifications_DmeDme NavigationSpecification
        {
            get { return _NavigationSpecification; }
            set
            {
                if (value != _NavigationSpecification)
                {
                    _NavigationSpecification = value;
                    // The phase list is rebuilt first, so the phase selected from it is the one
                    // the FTE and buffer lookups read during the recalculation that follows.
                    UpdatePhaseOfFlights();
                    ToleranceCalculation();
                }
            }
        }

        public PhasesOfFlight_DmeDme PhaseOfFlight
        {
            get { return _PhaseOfFlight; }
            set
            {
                if (value != _PhaseOfFlight)
                {
                    _PhaseOfFlight = value;
                    // No direct recalculation here: the list's selection handler stores the phase
                    // again and runs ToleranceCalculation.
                    PhasesOfFlight.SelectedValue = value;
                }
            }
        }
        /// <summary>
        /// Gets the collection list for Phases of flight according to the navigation specification.
        /// </summary>
        /// <value>
        /// The phases of flight.
        /// </value>
        public virtual SelectiveList<Enum> PhasesOfFlight
        {
            get { return _PhasesOfFlight; }
            set
            {
                // Assignments are ignored; the list is only rebuilt internally, and Debug.Assert
                // reports the attempt in debug builds only.
                System.Diagnostics.Debug.Assert(
                    false,
                    "Set is not available for on this property,it gets the list implicity from within the class."
                    );
            }
        }

        /// <summary>
        /// Aircraft category when used to calculate serial area width
        /// </summary>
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

        public override VerticalDistance Altitude
        {
            get
            {
                return base.Altitude;
            }
            set
            {
                // There is no change check, so every assignment recalculates, and
                // ToleranceCalculation then applies its minimum to _Altitude.
                base.Altitude = value;
                ToleranceCalculation();
            }
        }

        /// <summary>
        /// Gets the System tolerance allowed for a specified PhasesOfflight_DmeDme<see cref="PhasesOfFlight_DmeDme"/>.
        /// </summary>
        /// <value>
        /// The ST.
        /// </value>
        public HorizontalDistance SystemTolerance { get { return _SystemTolerance; } }

        /// <summary>
        /// Gets the value of FTE according to the Navigation Specification <see cref="NavigationSpecifications_DmeDme"/>
        /// </summary>
        /// <value>
        /// The fte.
        /// </value>
        public HorizontalDistance FlightTechnicalError { get { return _Fte; } }

        /// <summary>
        /// Gets the Distance to Tolerance Threshold for a specified PhasesOfflight_DmeDme <see cref="PhasesOfFlight_DmeDme"/>
        /// </summary>
        /// <value>
        /// The DTT.
        /// </value>
        public HorizontalDistance DTT { get { return _Dtt; } }

        /// <summary>
        /// Gets the value of Buffer value from inner boundary
        /// </summary>
        /// <value>
        /// The bv.
        /// </value>
        public HorizontalDistance BufferValue { get { return _Bv; } }

        /// <summary>
        /// Gets the radio horizon of aircraft
        /// </summary>
        /// <value>
        /// The radio horizon.
        /// </value>
        public HorizontalDistance RadioHorizon { get { return _RadioHorizon; } }
        #endregion Public Properties

        #region Private Methods

        private void _PhasesOfFlight_SelectedValueChanged(object sender, PDToolkit.Utility.EventArgs<Enum> e)
        {
            // A null value leaves the current phase and results unchanged.
            if (e.Value != null)
            {
                // The cast holds because UpdatePhaseOfFlights adds only PhasesOfFlight_DmeDme
                // values to the list.
                _PhaseOfFlight = (PhasesOfFlight_DmeDme)e.Value;
                ToleranceCalculation();
            }
        }

        /// <summary>
        /// Calculates the DTT, system tolerance, FTE and buffer value and from them the XTT, ATT and 
        /// half area width for the selected PhasesOfFlight <see cref="PhasesOfFlight_DmeDme"/>.
        /// </summary>
        private void ToleranceCalculation()
        {
            // Altitudes below 900 m (metric) or 3000 ft (otherwise) are replaced by that minimum,
            // e.g. 500 m becomes 900 m while 1200 m is kept. The value is converted before
            // comparing, so its stored units do not matter.
            if (_IsMetric)
            {
                _Altitude = _Altitude.ConvertTo(VerticalUnits.Metres) < 900d ? new VerticalDistance(900, VerticalUnits.Metres) : _Altitude;
            }
            else
            {
                _Altitude = _Altitude.ConvertTo(VerticalUnits.Feet) < 3000 ? new VerticalDistance(3000, VerticalUnits.Feet) : _Altitude;
            }
            // CalculateDtt runs first: it also refreshes _RadioHorizon, and its units become the
            // units of XTT and ATT.
            HorizontalDistance dtt = CalculateDtt();
            _Dtt = dtt;
            HorizontalDistance st = Constants.IcaoPansOpsDmeDmeRnav.SystemTolerance;
            _SystemTolerance = st;
            // Metric drawings work in kilometres. The tolerance is stored first and then changed
            // to kilometres before it enters the root-sum-square steps.
            if (_IsMetric)
            {
                st.ChangeTo(HorizontalUnits.Kilometres);
            }
            HorizontalDistance fte = GetFlightTechnicalError();
            _Fte = fte;
            if (_IsMetric)
            {
                fte.ChangeTo(HorizontalUnits.Kilometres);
            }

            // XTT is the root-sum-square of DTT, FTE and system tolerance; ATT leaves out the FTE.
            HorizontalDistance xtt = CalculateXtt(dtt, fte, st);
            HorizontalDistance att = CalculateAtt(dtt, st);

            HorizontalDistance bv = GetBufferValue();
            _Bv = bv;
            if (_IsMetric)
            {
                bv.ChangeTo(HorizontalUnits.Kilometres);
            }
            // Half width is 1.5 × XTT plus the buffer, e.g. XTT 2.0 NM and buffer 1.0 NM give 4.0
            // NM.
            HorizontalDistance halfwidth = CalculateHalfWidth(xtt, bv);
            // The chained assignment gives ATT and the half width the DTT units, and XTT then
            // takes the same units, so all three published values share one unit.
            att.Units = halfwidth.Units = dtt.Units;
            xtt.Units = halfwidth.Units;
            // For RNAV 5 the computed XTT, ATT and half width are replaced by fixed figures in
            // kilometres or nautical miles. The stored DTT, FTE, buffer and radio horizon still
            // come from the computation above.
            if (NavigationSpecification == NavigationSpecifications_DmeDme.Rnav5)
            {
                if (_IsMetric)
                {
                    _Xtt = new HorizontalDistance(6.11, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(3.98, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(12.86, HorizontalUnits.Kilometres);
                }
                else
                {
                    _Xtt = new HorizontalDistance(3.3, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(2.15, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(6.95, HorizontalUnits.NauticalMiles);
                }
            }
            else
            {
                _Xtt = xtt;
                _Att = att;
                _HalfAreaWidth = halfwidth;
            }
        }

        private HorizontalDistance CalculateDtt()
        {
            HorizontalDistance dtt = new HorizontalDistance();
            HorizontalDistance pbe_dme, pbe_coll;
            // 30 degrees applies with two stations; the more-than-two option raises it to 90,
            // which gives the smallest DTT for the same errors.
            double includedAngle = 30;
            if (_MoreThanTwoDmeStation)
            {
                includedAngle = 90;
            }
            HorizontalDistance rh = CalculateRadioHorizon();
            // Stored here as a side effect, so the RadioHorizon property is refreshed only through
            // this method.
            _RadioHorizon = rh;
            // The DME error is 0.125 % of the radio horizon, with a floor of 0.085 NM. E.g. 100 NM
            // gives 0.125 NM, but 40 NM gives 0.05 NM, which is raised to 0.085 NM.
            pbe_dme = rh * 0.00125;
            pbe_dme = pbe_dme < new HorizontalDistance(0.085, HorizontalUnits.NauticalMiles) ? new HorizontalDistance(0.085, HorizontalUnits.NauticalMiles).Convert(rh.Units) : pbe_dme; // max(0.085 NM, 0.125 % D)
            pbe_coll = new HorizontalDistance(0.05, HorizontalUnits.NauticalMiles);
            if (_IsMetric)
            {
                pbe_coll.ChangeTo(HorizontalUnits.Kilometres);
            }
            // Both terms repeat the first two, so the result is 2·√(2(a²+b²))/sin(angle). E.g. a =
            // 0.125 and b = 0.05 give 2·√0.03625 ≈ 0.381, divided by sin 30 = 0.5 gives ≈ 0.762,
            // or ≈ 0.381 at 90 degrees.
            HorizontalDistance ram_dme = (pbe_dme);
            HorizontalDistance rep_dme = (pbe_coll);
            double dttValue = 2 *
                (
                    (
                    Math.Sqrt(
                        Math.Pow(pbe_dme.Value, 2) +
                        Math.Pow(pbe_coll.Value, 2) +
                        (
                        Math.Pow(ram_dme.Value, 2) + Math.Pow(rep_dme.Value, 2)))
                    ) / Math.Sin(Geometry.Angle.DegreesToRadians(includedAngle))
                );
            dtt.Value = dttValue;
            // The result takes the units of the DME error, which are the radio horizon's units.
            dtt.Units = pbe_dme.Units;
            return dtt;
        }

        private HorizontalDistance CalculateXtt(HorizontalDistance dtt, HorizontalDistance fte, HorizontalDistance st)
        {
            HorizontalUnits targetUnit = dtt.Units;
            // FTE and system tolerance are converted to DTT units before squaring. E.g. DTT 0.76,
            // FTE 0.5 and ST 0.25 give √0.8901 ≈ 0.94.
            double _fte = fte.ConvertTo(targetUnit);
            double _st = st.ConvertTo(targetUnit);
            double _xtt = System.Math.Sqrt(System.Math.Pow(dtt.Value, 2) + System.Math.Pow(_fte, 2) + System.Math.Pow(_st, 2));
            return new HorizontalDistance(_xtt, targetUnit);
        }

        private HorizontalDistance CalculateAtt(HorizontalDistance dtt, HorizontalDistance st)
        {
            HorizontalUnits targetUnit = dtt.Units;
            double _st = st.ConvertTo(targetUnit);
            // E.g. DTT 0.76 and ST 0.25 give √0.6401 ≈ 0.80, in DTT units.
            double _att = System.Math.Sqrt(System.Math.Pow(dtt.Value, 2) + System.Math.Pow(_st, 2));
            return new HorizontalDistance(_att, targetUnit);
        }

        private HorizontalDistance CalculateHalfWidth(HorizontalDistance xtt, HorizontalDistance bv)
        {
            return (1.5 * xtt) + bv;
        }

        private HorizontalDistance CalculateRadioHorizon()
        {
            VerticalDistance height = _Altitude;
            // The en-route phase ignores the aircraft altitude and always uses 4500 m or 15000 ft.
            if (PhaseOfFlight == PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP)
            {
                height = _IsMetric ? new VerticalDistance(4500, VerticalUnits.Metres) : new VerticalDistance(15000, VerticalUnits.Feet);
            }
            // The constant is scaled by the square root of the height: in feet when it is in
            // nautical miles, in metres when it is in kilometres, and left unscaled for any other
            // unit. A 10000 ft height multiplies it by 100. The result is then capped at
            // MaxDistance.
            HorizontalDistance rhz = Constants.IcaoPansOpsDmeDmeRnav.RadioHorizon;
            if (rhz.Units == HorizontalUnits.NauticalMiles)
            {
                rhz *= System.Math.Sqrt(height.ConvertTo(VerticalUnits.Feet));
            }
            else if (rhz.Units == HorizontalUnits.Kilometres)
            {
                rhz *= System.Math.Sqrt(height.ConvertTo(VerticalUnits.Metres));
            }
            else { }
            if (rhz > Constants.IcaoPansOpsDmeDmeRnav.MaxDistance)
            {
                rhz = Constants.IcaoPansOpsDmeDmeRnav.MaxDistance;
            }
            return rhz;
        }

        /// <summary>
        /// To update the list count of PhasesOfFlight <see cref="PhasesOfFlight_DmeDme"/> to be shown for the 
        /// selected Navigation Specification <see cref="NavigationSpecifications_DmeDme"/>
        /// </summary>
        private void UpdatePhaseOfFlights()
        {
            // Clearing first drops phases that the new specification does not offer.
            _PhasesOfFlight.Clear();
            switch (_NavigationSpecification)
            {
                case NavigationSpecifications_DmeDme.Rnav1:
                case NavigationSpecifications_DmeDme.Rnav2:
                    _PhasesOfFlight.Add(PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP);
                    _PhasesOfFlight.Add(PhasesOfFlight_DmeDme.FAF);
                    _PhasesOfFlight.Add(PhasesOfFlight_DmeDme.SID_LT_28KM_from_ARP);
                    _PhasesOfFlight.Add(PhasesOfFlight_DmeDme.STARIFIAF_LT_56KM_from_ARP);
                    break;

                case NavigationSpecifications_DmeDme.Rnav5:
                    _PhasesOfFlight.Add(PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP);
                    _PhasesOfFlight.Add(PhasesOfFlight_DmeDme.FAF);
                    break;
            }
            // First throws InvalidOperationException if no case matched and the list is empty.
            // Setting the selection hands the first phase (en-route) to the selection handler.
            _PhasesOfFlight.SelectedValue = _PhasesOfFlight.First();
        }

        /// <summary>
        /// Gets the fte value according to the combination of chosen Navigation specification and Phase of Flight
        /// </summary>
        /// <returns></returns>
        private HorizontalDistance GetFlightTechnicalError()
        {
            // A specification and phase pair with no case below keeps this zero FTE.
            HorizontalDistance fte = new HorizontalDistance(0);
            switch (_NavigationSpecification)
            {
                case NavigationSpecifications_DmeDme.Rnav1:
                    switch (_PhaseOfFlight)
                    {
                        case PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP:
                            fte = Constants.IcaoPansOpsRnav.EnrouteDepArp_FteRnav1;
                            break;

                        case PhasesOfFlight_DmeDme.STARIFIAF_LT_56KM_from_ARP:
                            fte = Constants.IcaoPansOpsRnav.Terminal_FteRnav1;
                            break;

                        case PhasesOfFlight_DmeDme.SID_LT_28KM_from_ARP:
                            fte = Constants.IcaoPansOpsRnav.Terminal_FteRnav1;
                            break;

                        case PhasesOfFlight_DmeDme.FAF:
                            // The final approach fix uses the same final-approach FTE under every
                            // specification.
                            fte = Constants.IcaoPansOpsRnav.FinalApproach_FteRnpApch;
                            break;
                    }
                    break;

                case NavigationSpecifications_DmeDme.Rnav2:
                    switch (_PhaseOfFlight)
                    {
                        case PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP:
                            fte = Constants.IcaoPansOpsRnav.EnrouteDepArp_FteRnav2;
                            break;

                        case PhasesOfFlight_DmeDme.STARIFIAF_LT_56KM_from_ARP:
                            fte = Constants.IcaoPansOpsRnav.Terminal_FteRnav2;
                            break;

                        case PhasesOfFlight_DmeDme.SID_LT_28KM_from_ARP:
                            fte = Constants.IcaoPansOpsRnav.Terminal_FteRnav2;
                            break;

                        case PhasesOfFlight_DmeDme.FAF:
                            fte = Constants.IcaoPansOpsRnav.FinalApproach_FteRnpApch;
                            break;
                    }
                    break;

                case NavigationSpecifications_DmeDme.Rnav5:
                    switch (_PhaseOfFlight)
                    {
                        case PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP:
                            fte = Constants.IcaoPansOpsRnav.EnrouteDepArp_FteRnav5;
                            break;

                        case PhasesOfFlight_DmeDme.FAF:
                            fte = Constants.IcaoPansOpsRnav.FinalApproach_FteRnpApch;
                            break;
                    }
                    break;
            }
            return fte;
        }

        /// <summary>
        /// To get the buffer value buffered from the inner boundary according to the Phase of Flight
        /// </summary>
        /// <returns></returns>
        private HorizontalDistance GetBufferValue()
        {
            // Categories other than CAT_ABCDE and CAT_H, and unmatched phases, keep a zero buffer.
            HorizontalDistance bv = new HorizontalDistance(0);
            if (_AircraftCategory == RnavAircraftCategory.CAT_ABCDE)
            {
                switch (_PhaseOfFlight)
                {
                    case PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP:
                        bv = Constants.IcaoPansOpsRnav.EnrouteDepArp_BvCatAE;
                        break;

                    case PhasesOfFlight_DmeDme.STARIFIAF_LT_56KM_from_ARP:
                        bv = Constants.IcaoPansOpsRnav.Terminal_BvCatAE;
                        break;

                    case PhasesOfFlight_DmeDme.SID_LT_28KM_from_ARP:
                        // Under categories A–E this phase takes the missed-approach buffer, while
                        // CAT_H takes the terminal buffer for it.
                        bv = Constants.IcaoPansOpsRnav.MissedApproach_BvCatAE;
                        break;

                    case PhasesOfFlight_DmeDme.FAF:
                        bv = Constants.IcaoPansOpsRnav.FinalApproach_BvCatAE;
                        break;
                }
            }
            else if (_AircraftCategory == RnavAircraftCategory.CAT_H)
            {
                switch (_PhaseOfFlight)
                {
                    case PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP:
                        bv = Constants.IcaoPansOpsRnav.EnrouteDepArp_BvCatH;
                        break;

                    case PhasesOfFlight_DmeDme.STARIFIAF_LT_56KM_from_ARP:
                        bv = Constants.IcaoPansOpsRnav.Terminal_BvCatH;
                        break;

                    case PhasesOfFlight_DmeDme.SID_LT_28KM_from_ARP:
                        bv = Constants.IcaoPansOpsRnav.Terminal_BvCatH;
                        break;

                    case PhasesOfFlight_DmeDme.FAF:
                        bv = Constants.IcaoPansOpsRnav.FinalApproach_BvCatH;
                        break;
                }
            }
            else { }
            return bv;
        }

        #endregion Private Methods

        #region Public Methods

        public override void ApplySettings(DrawingSettings settings)
        {
            // Base settings are applied first; the table choice below then depends on _IsMetric.
            base.ApplySettings(settings);
            this._DrawingUnits = settings.DrawingUnits;
            if (_IsMetric)
            {
                Constants.IcaoPansOpsDmeDmeRnav.Table = Constants.IcaoPansOpsUnitsTable.Doc8168Si;
            }
            else
            {
                Constants.IcaoPansOpsDmeDmeRnav.Table = Constants.IcaoPansOpsUnitsTable.Doc8168NonSi;
            }
            // The RNAV constants share the DME/DME table, and both are set before recalculating.
            // The assignment goes through the Constants types, so it affects every reader of those
            // constants.
            Constants.IcaoPansOpsRnav.Table = Constants.IcaoPansOpsDmeDmeRnav.Table;
            ToleranceCalculation();
        }

        private bool Validate()
        {
            return true;
        }

        #endregion Public Methods

        #region Pansops Dme Methods

        /// <summary>
        /// Used to find the pansops DME tolerance from the reference station
        /// SEGMENTS DEFINED FROM DME(s) TO FIX: The sum of fixed and percentage error 
        /// values added together, calculated to the nearest 0.1 nautical mile equal the dme 
        /// performance.
        /// </summary>
        /// <param name="nominalDistance">nominal Distance</param>
        /// <returns></returns>
        public static HorizontalDistance GetPansOpsDmeTolerance(HorizontalDistance nominalDistance)
        {
            // This static method changes the shared IcaoDmeDme table to match the unit system of
            // its argument before reading the tolerance constant.
            if (nominalDistance.IsMetric)
            {
                Constants.IcaoDmeDme.Table = Constants.IcaoPansOpsUnitsTable.Doc8168Si;
            }
            else { Constants.IcaoDmeDme.Table = Constants.IcaoPansOpsUnitsTable.Doc8168NonSi; }
            HorizontalDistance TOLERANCE_CONSTANT =
                Constants.IcaoDmeDme.PansopsDmeToleranceConst;

            // The tolerance is the fixed constant plus 1.25 % of the nominal distance, e.g. 20
            // units add 0.25 to the constant.
            HorizontalDistance D_TOLERANCE =
                TOLERANCE_CONSTANT + (0.0125) * nominalDistance;

            return D_TOLERANCE;
        }

        /// <summary>
        /// The slant range to an aircraft whose height above the reference DME (hl) is known or can
        /// be altimetrically determined (Pansops)
        /// </summary>
        /// <param name="D"></param>
        /// <param name="hl"></param>
        /// <returns></returns>
        public static HorizontalDistance GetPansOpsDmeSlantRange(HorizontalDistance D, VerticalDistance hl)
        {
            HorizontalDistance dslant = new HorizontalDistance(0, D.Units);
            double hHeight;

            // Outside nautical miles the height is converted through its explicit conversion to
            // HorizontalDistance and subtracted as a right triangle. The nautical-mile branch uses
            // the scaled-height form.
            if (D.Units != HorizontalUnits.NauticalMiles)
            {
                hHeight = ((HorizontalDistance)hl).ConvertTo(D.Units);
                // A height greater than D makes the square root argument negative, and Math.Sqrt
                // then returns NaN.
                dslant.Value = Math.Sqrt(D.Value * D.Value - hHeight * hHeight);
            }
            else
            {
                // Height is taken in thousands of feet. E.g. D 10 NM at 10000 ft gives h = 10 and
                // √(100 − 2.7) ≈ 9.86 NM.
                hHeight = hl.ConvertTo(VerticalUnits.Feet) / 1000;
                dslant.Value = Math.Sqrt(D.Value * D.Value - 0.027 * hHeight * hHeight);
            }
            return dslant;
        }

        /// <summary>
        /// The limiting out bound distance DL beyond which, navigation using the inbound and outbound 
        /// signals from a DME gives rise to an area where erroneous coverage occurs.
        /// </summary>
        /// <param name="Ds">Available horizontal range of the reference DME from which the slant range can be calculated.</param>
        /// <param name="ds">Tolerance ± ds of the reference DME is given in 299789</param>
        /// <param name="r">Distance to another fix used in conjunction with the left reference DME.</param>
        /// <param name="hl">Height above DME 1</param>
        /// <returns></returns>
        public static HorizontalDistance GetPansOpsDmeLimitingOutboundDistance
            (
            HorizontalDistance Ds,
            HorizontalDistance ds,
            HorizontalDistance r,
            VerticalDistance hl
            )
        {
            HorizontalDistance dDL =
                new HorizontalDistance(0, Ds.Units);
            // The tolerance and the fix distance are converted to the units of Ds, which are also
            // the result's units.
            double secondTerm = ds.ConvertTo(Ds.Units);
            double thirdTerm = r.ConvertTo(Ds.Units);

            double hHeight;

            // E.g. Ds 20 NM, ds 0.5 NM, r 3 NM at 10000 ft give √(420.25 + 36 + 2.7) ≈ 21.42 NM.
            // The height term is added here, not subtracted.
            if (Ds.Units != HorizontalUnits.NauticalMiles)
            {
                hHeight = ((HorizontalDistance)hl).ConvertTo(Ds.Units);
                dDL.Value = Math.Sqrt(
                    Math.Pow(Ds.Value + (secondTerm), 2) +
                    4 * thirdTerm * thirdTerm +
                    hHeight * hHeight
                    );
            }
            else
            {
                hHeight = hl.ConvertTo(VerticalUnits.Feet) / 1000;
                dDL.Value = Math.Sqrt(
                    Math.Pow(Ds.Value + (secondTerm), 2) +
                    4 * thirdTerm * thirdTerm +
                    0.027 * hHeight * hHeight
                    );
            }

            return dDL;
        }

        /// <summary>
        /// The horizontal outbound distance corresponding to the limiting outbound distance DL for an 
        /// aircraft whose height above the reference DME (hl) is known (Pansops)
        /// </summary>
        /// <param name="DL"></param>
        /// <param name="hl"></param>
        /// <returns></returns>
        public static HorizontalDistance GetPansOpsDmeHorizontalOutboundDistance(HorizontalDistance DL, VerticalDistance hl)
        {
            HorizontalDistance dDLH = new HorizontalDistance(0, DL.Units);
            double hHeight;
            // This uses the same two forms as GetPansOpsDmeSlantRange, applied to DL in DL's
            // units.
            if (DL.Units != HorizontalUnits.NauticalMiles)
            {
                hHeight = ((HorizontalDistance)hl).ConvertTo(dDLH.Units);
                dDLH.Value = Math.Sqrt(DL.Value * DL.Value -
                                 hHeight * hHeight);
            }
            else
            {
                // E.g. DL 21.42 NM at 10000 ft gives √(458.8 − 2.7) ≈ 21.36 NM.
                hHeight = hl.ConvertTo(VerticalUnits.Feet) / 1000; // /1000 is for the conversion factor of 1/1000 used in formulae.
                dDLH.Value = Math.Sqrt(DL.Value * DL.Value -
                                 0.027 * hHeight * hHeight);
            }
            return dDLH;
        }

        #endregion Pansops Dme Methods

        #region Terps Dme Methods

        /// <summary>
        /// Used to find the terps DME tolerance from the reference station: a percentage of the 
        /// nominal distance, but not less than the minimum tolerance value.
        /// </summary>
        /// <param name="nominalDistance">nominal Distance</param>
        /// <returns></returns>
        public static HorizontalDistance GetTerpsDmeTolerance(HorizontalDistance nominalDistance)
        {
            // Like the PANS-OPS helper, this switches the shared IcaoDmeDme table to match the
            // argument's units.
            if (nominalDistance.IsMetric)
            {
                Constants.IcaoDmeDme.Table = Constants.IcaoPansOpsUnitsTable.Doc8168Si;
            }
            else
            {
                Constants.IcaoDmeDme.Table = Constants.IcaoPansOpsUnitsTable.Doc8168NonSi;
            }
            HorizontalDistance TERPS_DME_TOLERANCE_MIN_VALUE =
                Constants.IcaoDmeDme.TerpsDmeToleranceMinValue;
            double multiplier = Constants.IcaoDmeDme.NominalDistancePercentage;
            // The percentage is read from the table as a whole number, e.g. p gives p/100 × 10 for
            // a 10-unit distance. A result below the minimum is replaced by the minimum.
            HorizontalDistance percentageError = multiplier / 100 * nominalDistance;
            if (percentageError < TERPS_DME_TOLERANCE_MIN_VALUE)
            {
                percentageError = TERPS_DME_TOLERANCE_MIN_VALUE;
            }
            return percentageError;
        }

        /// <summary>
        /// Used to find the slant range from the aircraft to the station
        /// </summary>
        /// <param name="nominalDistance"></param>
        /// <param name="aircraftHeightAboveDme"></param>
        /// <returns></returns>
        public static HorizontalDistance GetTerpsDmeSlantRange(HorizontalDistance nominalDistance, VerticalDistance aircraftHeightAboveDme)
        {
            HorizontalDistance slantRange = new HorizontalDistance(0, nominalDistance.Units);
            // There is no nautical-mile special case: the height is converted to the distance's
            // units and subtracted as a right triangle, e.g. 5 km at 3 km height gives 4 km.
            double height = ((HorizontalDistance)aircraftHeightAboveDme).ConvertTo(nominalDistance.Units);
            slantRange.Value = Math.Sqrt
                (
                nominalDistance.Value * nominalDistance.Value - height * height
                );
            return slantRange;
        }

        #endregion Terps Dme Methods
    }
}
