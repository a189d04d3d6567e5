/*
 * Holds shared lookup values for procedure design as nested static classes, each driven by an
 * IcaoPansOpsUnitsTable choice. The two GNSS classes return Xtt, Att and half area width for a
 * navigation specification and a phase of flight. The DME, OCH and RNAV classes return fixed
 * tolerances, margins and buffers. Every class follows one path: its static constructor assigns
 * Table, the Table setter checks the enum and calls a private ObtainValues, and ObtainValues
 * overwrites private static fields that read-only properties expose. In the GNSS classes the
 * PhaseOfFlight and NavigationSpecification setters also rerun ObtainValues. All state is static,
 * so a change made by one caller is seen by every other caller.
 */
using System;
using System.Collections.Generic;
using PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;




namespace PDToolkit.Utility
{
    /// <summary>
    /// Groups the nested static classes and the IcaoPansOpsUnitsTable enum under one name, so
    /// callers write Constants.IcaoOch.CatA_RadioAltimeter and similar paths. It has no fields or
    /// methods of its own beyond these nested types.
    /// </summary>
    public static class Constants
    {
        #region IcaoPansOpsBasicGnssAmd6
    /// <summary>
    /// Finds Xtt, Att and half area width from three inputs: the units table, the navigation
    /// specification and the phase of flight. The specification decides which phases go into
    /// AvailablePhases and which pair of table methods runs. The units table picks the metre or
    /// nautical-mile member of that pair, and the phase picks the row inside it. Setting any of the
    /// three inputs reruns the whole lookup at once, so the three results always reflect the latest
    /// inputs.
    /// </summary>
    public static class IcaoPansOpsBasicGnssAmd6
        {
        /// <summary>
        /// Selected units table. Only Doc8168Si and Doc8168NonSi lead to a table method; the two
        /// override values and any other value leave the three distances at their -1 placeholders.
        /// </summary>
        private static IcaoPansOpsUnitsTable _Table;
        /// <summary>
        /// Current phase. It is never checked against _AvailablePhases, so a phase the
        /// specification does not offer simply matches no row in the chosen table.
        /// </summary>
        private static PhasesOfFlight_BasicGnssAmd6 _PhaseOfFlight;
        /// <summary>
        /// Current specification; it is read only by the outer switch in ObtainValues and decides
        /// both the phase list and the table pair.
        /// </summary>
        private static NavigationSpecifications_BasicGnssAmd6 _NavigationSpecification;
        /// <summary>
        /// Phases that apply to the current specification, rebuilt by every ObtainValues run. It
        /// holds PhasesOfFlight_BasicGnssAmd6 members stored as Enum.
        /// </summary>
        private static SelectiveList<Enum> _AvailablePhases;
        /// <summary>
        /// Results of the last lookup. Each run first sets all three to -1 with
        /// HorizontalUnits.NotSpecified, so that pair is what a caller sees when no row matched.
        /// </summary>
        private static HorizontalDistance _Att;
        private static HorizontalDistance _Xtt;
        private static HorizontalDistance _HalfAreaWidth;
        /// <summary>
        /// Gives the phases offered for the current specification, for example to fill a choice
        /// list before PhaseOfFlight is set.
        /// </summary>
        public static SelectiveList<Enum> AvailablePhases
            {
            get
                {
                // A new list object is built and filled from the field on every read, so a caller
                // that adds to or clears the returned list does not alter the class state, and a
                // later lookup does not alter a list already handed out.
                SelectiveList<Enum> phases = new SelectiveList<Enum>();
                phases.AddRange(_AvailablePhases);
                return phases;
                }
            }
        /// <summary>
        /// Runs once before the first use of any member of this class and sets the defaults:
        /// Rnav1CatAtoE, EN_STARSID_GT_56KM_from_ARP and the SI table.
        /// </summary>
        static IcaoPansOpsBasicGnssAmd6()
            {
            // Specification and phase are written before Table because the Table setter calls
            // ObtainValues, which reads both of them.
            _PhaseOfFlight = PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP;
            _NavigationSpecification = NavigationSpecifications_BasicGnssAmd6.Rnav1CatAtoE;
            // Must exist before the Table assignment below: ObtainValues calls Clear on it as one
            // of its first steps, and a null list there would throw inside the static constructor.
            _AvailablePhases = new SelectiveList<Enum>();
            // Goes through the setter, so the first lookup runs here. Trace: Rnav1CatAtoE offers
            // three phases and, with the SI table, calls TableIII_1_2_17, whose
            // EN_STARSID_GT_56KM_from_ARP row gives Xtt 3704 m, Att 2963 m and HalfAreaWidth 9260
            // m.
            Table = IcaoPansOpsUnitsTable.Doc8168Si;
            _PhaseOfFlight = PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP;
            _NavigationSpecification = NavigationSpecifications_BasicGnssAmd6.Rnav1CatAtoE;
            }
        /// <summary>
        /// Changing the table is how callers switch between metre and nautical-mile results; the
        /// specification and phase stay as they are and are reused by the new lookup.
        /// </summary>
        public static IcaoPansOpsUnitsTable Table
            {
            get { return _Table; }
            set
                {
                // Runs before the field is written, so whatever the check does with an
                // out-of-range value happens before _Table changes.
                Library.CheckIsValidEnum("value", value);
                _Table = value;
                // Recomputes immediately, so reading Att right after setting Table already returns
                // the value in the new units.
                ObtainValues();
                }
            }
        #region Private Functions
        /// <summary>
        /// Two-level dispatch with no return value. The outer switch on the specification fills
        /// _AvailablePhases and picks a pair of table methods; the inner switch on _Table picks the
        /// metre or nautical-mile member; that method's own switch on _PhaseOfFlight writes the
        /// three distances. Results live only in the static fields.
        /// </summary>
        private static void ObtainValues()
            {
            // Resets the results first so values from an earlier specification or phase can never
            // survive a lookup that finds no row; -1 with NotSpecified is the sentinel callers can
            // test for.
            _Att = new HorizontalDistance(-1, HorizontalUnits.NotSpecified);
            _Xtt = new HorizontalDistance(-1, HorizontalUnits.NotSpecified);
            _HalfAreaWidth = new HorizontalDistance(-1, HorizontalUnits.NotSpecified);
            // Cleared and refilled on each call, so the list matches the specification just set
            // instead of growing across calls.
            _AvailablePhases.Clear();
            // The table method names below belong to this class only. For example the
            // Rnp1Aeroplane pair here is TableIII_1_2_5 and _6, while IcaoPansOpsBasicGnss maps
            // its own Rnp1Aeroplane to its own TableIII_1_2_3 and _4, which hold the same numbers.
            switch (_NavigationSpecification)
                {
                // 0.3 Rnp4
                case NavigationSpecifications_BasicGnssAmd6.Rnp4:
                    // Rnp4 offers a single phase, the one row that TableIII_1_2_1 and _2 know; any
                    // other phase leaves the placeholders.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP);
                    // Every specification uses this same inner switch. The SI table calls the
                    // metre method, the non-SI table calls the nautical-mile method, and the two
                    // override values and any other value fall through with no call, so Xtt, Att
                    // and HalfAreaWidth stay at -1.
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_1();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_2();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 0.3 Rnp 1 aeroplane
                case NavigationSpecifications_BasicGnssAmd6.Rnp1Aeroplane:
                    // Aeroplane and helicopter RNP 1 offer the same three phases but read
                    // different tables, 5/6 here and 7/8 below; the helicopter tables give
                    // narrower half widths for the same phase.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARSID_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_5();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_6();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 0.3 Rnp 1 helicopter
                case NavigationSpecifications_BasicGnssAmd6.Rnp1Heli:
                    // Same phase list as Rnp1Aeroplane, so a phase chosen for one of these two
                    // specifications still matches a row after switching to the other; only the
                    // numbers change.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARSID_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_7();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_8();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 0.3 Rnp 2
                case NavigationSpecifications_BasicGnssAmd6.Rnp2:
                    // Rnp2 has one en-route phase and uses the 2 NM tolerance rows of
                    // TableIII_1_2_3 and _4.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_3();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_4();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 0.3 Rnp 0.3
                case NavigationSpecifications_BasicGnssAmd6.Rnp03:
                    // Rnp03 offers the LTE member STARSIDIFIAFMA_LTE_56KM_from_ARP, which is a
                    // separate enum member from the LT member that AdvancedRnp1 offers; each table
                    // matches only its own member.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARSIDIFIAFMA_LTE_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.SIDMA_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_11();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_12();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 0.4 Advanced Rnp 2
                case NavigationSpecifications_BasicGnssAmd6.AdvancedRnp2:
                    // AdvancedRnp2 offers only EN_CONTINENTAL_REMOTE, the single row its two
                    // tables contain.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.EN_CONTINENTAL_REMOTE);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_9_I();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_10_I();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 0.4 Advanced Rnp 1
                case NavigationSpecifications_BasicGnssAmd6.AdvancedRnp1:
                    // AdvancedRnp1 offers four phases and reads the _II tables, in which the
                    // continental row and the STARSID_GT_56KM_from_ARP row hold identical values.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.EN_CONTINENTAL_REMOTE);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARSIDIFIAFMA_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.SIDMA_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_9_II();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_10_II();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 0.4 Advanced Rnp 0.3
                case NavigationSpecifications_BasicGnssAmd6.AdvancedRnp03:
                    // AdvancedRnp03 offers only the FAF and MAPt approach phases; both rows share
                    // Xtt 556 m and Att 444 m and differ only in half width.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.FAF);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.MAPt);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_9_III();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_10_III();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                case NavigationSpecifications_BasicGnssAmd6.RnpApchCatAtoE:
                    // RnpApchCatAtoE offers four approach-related phases read from TableIII_1_2_13
                    // or _14; the MAPt member here carries the LP/LPV suffix in its name.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.IF_IAF_MA_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.FAF);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.MAPt_INI_ST_MA_LP_LPV);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.MA_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_13();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_14();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                case NavigationSpecifications_BasicGnssAmd6.RnpApchHeli:
                    // Same four phases as RnpApchCatAtoE, but TableIII_1_2_15 and _16 give
                    // narrower half widths, e.g. 4074 m instead of 4630 m for
                    // IF_IAF_MA_LT_56KM_from_ARP.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.IF_IAF_MA_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.FAF);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.MAPt_INI_ST_MA_LP_LPV);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.MA_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_15();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_16();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 1.0 RNAV 1, RNAV 2
                case NavigationSpecifications_BasicGnssAmd6.Rnav1CatAtoE:
                // Stacked case labels: Rnav1CatAtoE and Rnav2CatAtoE share one branch, so they
                // produce identical phase lists and identical distances.
                case NavigationSpecifications_BasicGnssAmd6.Rnav2CatAtoE:
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARIFIAFSID_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_17();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_18();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 1.0 RNAV 1, RNAV 2 for helicopters
                case NavigationSpecifications_BasicGnssAmd6.Rnav1CatH:
                // The helicopter RNAV 1 and RNAV 2 labels also share a branch with the same phase
                // list as the CatAtoE branch, but read TableIII_1_2_19 and _20.
                case NavigationSpecifications_BasicGnssAmd6.Rnav2CatH:
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.STARIFIAFSID_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_19();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_20();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 5.0 Rnav 5
                case NavigationSpecifications_BasicGnssAmd6.Rnav5:
                    // Rnav5 offers one en-route phase and gets the widest tolerances in this
                    // class, Xtt 4650 m.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_21();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_22();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // A specification not listed above leaves _AvailablePhases empty and all three
                // distances at -1 NotSpecified.
                default:
                    break;
                }
            }
        private static void TableErrorLogMessage()
            {
            }
        #region PANS-OPS Table III-1-2-1
        /// <summary>
        /// Each table method has the same shape: switch on the current phase; for a listed phase
        /// write Xtt, Att and HalfAreaWidth together, otherwise take the default branch and leave
        /// the -1 placeholders from ObtainValues. This metre row gives 7408 m, 5926 m and 14820 m.
        /// </summary>
        private static void TableIII_1_2_1()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(7408, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(5926, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(14820, HorizontalUnits.Metres);
                    break;
                // An unlisted phase lands here. None of the three fields is written, so the
                // placeholders set at the start of ObtainValues remain.
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-2
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_1: 4 NM × 1852 m = 7408 m and 3.2 × 1852 ≈ 5926 m, so
        /// both tables describe the same row in different units; changing only one of them would
        /// make SI and non-SI results disagree.
        /// </summary>
        private static void TableIII_1_2_2()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(4, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(3.2d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(8, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-3
        /// <summary>
        /// Rnp2 in metres. The half width works out as 1.5 × 3704 + 3704 = 9260 m, and Att is about
        /// 0.8 × Xtt, as in the other rows of this class.
        /// </summary>
        private static void TableIII_1_2_3()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(3704, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(2963, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(9260, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-4
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_3: 2 NM, 1.6 NM and 5 NM, where 5 = 1.5 × 2 + 2.
        /// </summary>
        private static void TableIII_1_2_4()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(2, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(1.6d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(5, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-5
        /// <summary>
        /// RNP 1 aeroplane in metres. Xtt 1852 m and Att 1482 m repeat in all three rows; only the
        /// half width narrows: 6482 = 1.5 × 1852 + 3704, 4630 = 1.5 × 1852 + 1852 and 3704 = 1.5 ×
        /// 1852 + 926.
        /// </summary>
        private static void TableIII_1_2_5()
            {
            switch (_PhaseOfFlight)
                {
                // STAR/SID (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(6482, HorizontalUnits.Metres);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(4630, HorizontalUnits.Metres);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(3704, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-6
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_5. The half widths 3.5, 2.5 and 2 NM are 1.5 × 1 NM
        /// plus 2, 1 and 0.5 NM.
        /// </summary>
        private static void TableIII_1_2_6()
            {
            switch (_PhaseOfFlight)
                {
                // STAR/SID (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(3.5d, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5d, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-7
        /// <summary>
        /// Helicopter RNP 1 in metres. The half widths 4630, 4074 and 3426 m are 1.5 × 1852 plus
        /// 1852, 1296 and 648 m, the same amounts IcaoPansOpsRnav stores as its CatH buffer values.
        /// </summary>
        private static void TableIII_1_2_7()
            {
            switch (_PhaseOfFlight)
                {
                // STAR/SID (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(4630, HorizontalUnits.Metres);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(4074, HorizontalUnits.Metres);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(3426, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-8
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_7: 2.5, 2.2 and 1.85 NM equal 1.5 NM plus 1, 0.7 and
        /// 0.35 NM.
        /// </summary>
        private static void TableIII_1_2_8()
            {
            switch (_PhaseOfFlight)
                {
                // STAR/SID (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5d, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.2d, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.85d, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-9 - I
        /// <summary>
        /// Advanced RNP 2 in metres with one continental row; any other phase takes the empty
        /// default branch and keeps the placeholders.
        /// </summary>
        private static void TableIII_1_2_9_I()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (Continental)
                case PhasesOfFlight_BasicGnssAmd6.EN_CONTINENTAL_REMOTE:
                    _Xtt = new HorizontalDistance(3704, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(2964, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(9260, HorizontalUnits.Metres);
                    break;
                default:
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-10 - I
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_9_I with the same 2 / 1.6 / 5 NM values as
        /// TableIII_1_2_4.
        /// </summary>
        private static void TableIII_1_2_10_I()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (Continental)
                case PhasesOfFlight_BasicGnssAmd6.EN_CONTINENTAL_REMOTE:
                    _Xtt = new HorizontalDistance(2, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(1.6d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(5, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-9 - II
        /// <summary>
        /// Advanced RNP 1 in metres. The continental and STARSID_GT_56KM_from_ARP rows are
        /// identical with a 6482 m half width; the two terminal rows narrow to 4630 and 3704 m.
        /// </summary>
        private static void TableIII_1_2_9_II()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (Continental)
                case PhasesOfFlight_BasicGnssAmd6.EN_CONTINENTAL_REMOTE:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(6482, HorizontalUnits.Metres);
                    break;
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(6482, HorizontalUnits.Metres);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnssAmd6.STARSIDIFIAFMA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(4630, HorizontalUnits.Metres);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnssAmd6.SIDMA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(3704, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-10 - II
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_9_II with rows in the same order: 3.5, 3.5, 2.5 and 2
        /// NM half widths.
        /// </summary>
        private static void TableIII_1_2_10_II()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (Continental)
                case PhasesOfFlight_BasicGnssAmd6.EN_CONTINENTAL_REMOTE:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(3.5d, HorizontalUnits.NauticalMiles);
                    break;
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(3.5d, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnssAmd6.STARSIDIFIAFMA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5d, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnssAmd6.SIDMA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-9 - III
        /// <summary>
        /// Advanced RNP 0.3 in metres. FAF gives 2685 m, about 1.5 × 556 + 1852, and MAPt 1759 m,
        /// about 1.5 × 556 + 926.
        /// </summary>
        private static void TableIII_1_2_9_III()
            {
            switch (_PhaseOfFlight)
                {
                // Approach Segments/ Enroute segment (VOR & NDB <56KM) +
                // Approach Segments (with start of RNAV approach before 12NM)
                case PhasesOfFlight_BasicGnssAmd6.FAF:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(2685, HorizontalUnits.Metres);
                    break;
                case PhasesOfFlight_BasicGnssAmd6.MAPt:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(1759, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-10 - III
        /// <summary>
        /// Nautical-mile twin: 1.45 NM = 0.45 + 1 and 0.95 NM = 0.45 + 0.5, where 0.45 is 1.5 × 0.3
        /// NM.
        /// </summary>
        private static void TableIII_1_2_10_III()
            {
            switch (_PhaseOfFlight)
                {
                // Approach Segments/ Enroute segment (VOR & NDB <56KM) +
                // Approach Segments (with start of RNAV approach before 12NM)
                case PhasesOfFlight_BasicGnssAmd6.FAF:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.45d, HorizontalUnits.NauticalMiles);
                    break;
                case PhasesOfFlight_BasicGnssAmd6.MAPt:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(0.95d, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-11
        /// <summary>
        /// RNP 0.3 in metres for the three phases Rnp03 offers. Xtt 556 m and Att 444 m throughout;
        /// the half width steps down 2685, 2130, 1482 m.
        /// </summary>
        private static void TableIII_1_2_11()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP) and Approach segments
                // until distance of 12NM [Note]
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(2685, HorizontalUnits.Metres);
                    break;
                // STAR/SID (ARP – 56 KM) and
                // Approach segment (with RNAV start before 12NM*)
                case PhasesOfFlight_BasicGnssAmd6.STARSIDIFIAFMA_LTE_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(2130, HorizontalUnits.Metres);
                    break;
                // SID (ARP – 28 KM) and Approach segment (VOR & NDB <56KM)
                case PhasesOfFlight_BasicGnssAmd6.SIDMA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-12
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_11: 1.45, 1.15 and 0.80 NM, each 0.45 NM plus 1, 0.7
        /// and 0.35 NM.
        /// </summary>
        private static void TableIII_1_2_12()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP) and Approach segments
                // until distance of 12NM [Note]
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.45d, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM) and
                // Approach segment (with RNAV start before 12NM*)
                case PhasesOfFlight_BasicGnssAmd6.STARSIDIFIAFMA_LTE_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.15d, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM) and Approach segment (VOR & NDB <56KM)
                case PhasesOfFlight_BasicGnssAmd6.SIDMA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(0.80d, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-13
        /// <summary>
        /// RNP APCH aeroplane in metres. The IF/IAF and missed-approach rows use 1852 m Xtt and the
        /// FAF and MAPt rows 556 m, so moving between these phases changes all three values, not
        /// only the width.
        /// </summary>
        private static void TableIII_1_2_13()
            {
            switch (_PhaseOfFlight)
                {
                // IF - IAF - MA (START – ARP)
                // and Approach segments
                // (BARO-VNAV and CONVENTIONAL RNAV)
                case PhasesOfFlight_BasicGnssAmd6.IF_IAF_MA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(4630, HorizontalUnits.Metres);
                    break;
                // Approach segments (BARO-VNAV and CONVENTIONAL RNAV)
                case PhasesOfFlight_BasicGnssAmd6.FAF:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(2685, HorizontalUnits.Metres);
                    break;
                // Approach Segments (MAP – Start
                // and Missed Approach (BARO-VNAV,
                // Conventional RNAV, LNAV/VNAV and LP))
                case PhasesOfFlight_BasicGnssAmd6.MAPt_INI_ST_MA_LP_LPV:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(1759, HorizontalUnits.Metres);
                    break;
                // Missed Approach (LNAV/VNAV and LP <28 KM)
                case PhasesOfFlight_BasicGnssAmd6.MA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(3704, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-14
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_13 row for row: 1 NM Xtt for the outer rows and 0.3
        /// NM for FAF and MAPt.
        /// </summary>
        private static void TableIII_1_2_14()
            {
            switch (_PhaseOfFlight)
                {
                // IF - IAF - MA (START – ARP)
                // and Approach segments
                // (BARO-VNAV and CONVENTIONAL RNAV)
                case PhasesOfFlight_BasicGnssAmd6.IF_IAF_MA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5d, HorizontalUnits.NauticalMiles);
                    break;
                // Approach segments (BARO-VNAV and CONVENTIONAL RNAV)
                case PhasesOfFlight_BasicGnssAmd6.FAF:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.45d, HorizontalUnits.NauticalMiles);
                    break;
                // Approach Segments (MAP – Start
                // and Missed Approach (BARO-VNAV,
                // Conventional RNAV, LNAV/VNAV and LP))
                case PhasesOfFlight_BasicGnssAmd6.MAPt_INI_ST_MA_LP_LPV:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(0.95d, HorizontalUnits.NauticalMiles);
                    break;
                // Missed Approach (LNAV/VNAV and LP <28 KM)
                case PhasesOfFlight_BasicGnssAmd6.MA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2d, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-15
        /// <summary>
        /// Helicopter RNP APCH in metres: the same Xtt and Att as TableIII_1_2_13 but narrower half
        /// widths of 4074, 2130, 1482 and 3426 m.
        /// </summary>
        private static void TableIII_1_2_15()
            {
            switch (_PhaseOfFlight)
                {
                // IF - IAF - MA (START – ARP)
                // and Approach segments
                // (BARO-VNAV and CONVENTIONAL RNAV)
                case PhasesOfFlight_BasicGnssAmd6.IF_IAF_MA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(4074, HorizontalUnits.Metres);
                    break;
                // Approach segments (BARO-VNAV and CONVENTIONAL RNAV)
                case PhasesOfFlight_BasicGnssAmd6.FAF:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(2130, HorizontalUnits.Metres);
                    break;
                // Approach Segments (MAP – Start
                // and Missed Approach (BARO-VNAV,
                // Conventional RNAV, LNAV/VNAV and LP))
                case PhasesOfFlight_BasicGnssAmd6.MAPt_INI_ST_MA_LP_LPV:
                    _Xtt = new HorizontalDistance(556, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(444, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    break;
                // Missed Approach (LNAV/VNAV and LP <28 KM)
                case PhasesOfFlight_BasicGnssAmd6.MA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(3426, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-16
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_15: 2.2, 1.15, 0.80 and 1.85 NM.
        /// </summary>
        private static void TableIII_1_2_16()
            {
            switch (_PhaseOfFlight)
                {
                // IF - IAF - MA (START – ARP)
                // and Approach segments
                // (BARO-VNAV and CONVENTIONAL RNAV)
                case PhasesOfFlight_BasicGnssAmd6.IF_IAF_MA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.2d, HorizontalUnits.NauticalMiles);
                    break;
                // Approach segments (BARO-VNAV and CONVENTIONAL RNAV)
                case PhasesOfFlight_BasicGnssAmd6.FAF:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.15d, HorizontalUnits.NauticalMiles);
                    break;
                // Approach Segments (MAP – Start
                // and Missed Approach (BARO-VNAV,
                // Conventional RNAV, LNAV/VNAV and LP))
                case PhasesOfFlight_BasicGnssAmd6.MAPt_INI_ST_MA_LP_LPV:
                    _Xtt = new HorizontalDistance(0.3d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(0.80d, HorizontalUnits.NauticalMiles);
                    break;
                // Missed Approach (LNAV/VNAV and LP <28 KM)
                case PhasesOfFlight_BasicGnssAmd6.MA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.85d, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-17
        /// <summary>
        /// RNAV 1/2 aeroplane in metres, and the table the class reads at start-up: Rnav1CatAtoE
        /// with the SI table and EN_STARSID_GT_56KM_from_ARP lands on the first case. The en-route
        /// row uses 3704 m Xtt, the two terminal rows 1852 m.
        /// </summary>
        private static void TableIII_1_2_17()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP) and Approach segments
                // until distance of 12NM [Note]
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(3704, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(2963, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(9260, HorizontalUnits.Metres);
                    break;
                // STAR/SID (ARP – 56 KM) and
                // Approach segment (with RNAV start before 12NM*)
                case PhasesOfFlight_BasicGnssAmd6.STARIFIAFSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(4630, HorizontalUnits.Metres);
                    break;
                // SID (ARP – 28 KM) and Approach segment (VOR & NDB <56KM)
                case PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1852, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1482, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(3704, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-18
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_17: 2 / 1.6 / 5 NM en route, then 1 / 0.8 NM with 2.5
        /// and 2 NM half widths.
        /// </summary>
        private static void TableIII_1_2_18()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP) and Approach segments
                // until distance of 12NM [Note]
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(2d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(1.6d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(5d, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM) and
                // Approach segment (with RNAV start before 12NM*)
                case PhasesOfFlight_BasicGnssAmd6.STARIFIAFSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5d, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM) and Approach segment (VOR & NDB <56KM)
                case PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-19
        /// <summary>
        /// RNAV 1/2 helicopter in metres. Values here are given to the nearest ten metres, e.g.
        /// 1850 m where the other tables in this class write 1852 m; the half width 7400 = 1.5 ×
        /// 3700 + 1850.
        /// </summary>
        private static void TableIII_1_2_19()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP) and Approach segments
                // until distance of 12NM [Note]
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(3700, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(2960, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(7400, HorizontalUnits.Metres);
                    break;
                // STAR/SID (ARP – 56 KM) and
                // Approach segment (with RNAV start before 12NM*)
                case PhasesOfFlight_BasicGnssAmd6.STARIFIAFSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1850, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1480, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(4070, HorizontalUnits.Metres);
                    break;
                // SID (ARP – 28 KM) and Approach segment (VOR & NDB <56KM)
                case PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1850, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(1480, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(3420, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-20
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_19. The en-route half width is 4 NM (1.5 × 2 + 1),
        /// against 5 NM in the aeroplane table.
        /// </summary>
        private static void TableIII_1_2_20()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP) and Approach segments
                // until distance of 12NM [Note]
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(2d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(1.6d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(4, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM) and
                // Approach segment (with RNAV start before 12NM*)
                case PhasesOfFlight_BasicGnssAmd6.STARIFIAFSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.2d, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM) and Approach segment (VOR & NDB <56KM)
                case PhasesOfFlight_BasicGnssAmd6.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.85d, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-21
        /// <summary>
        /// RNAV 5 in metres: Xtt 4650, Att 3720 and half width 10690, the largest figures in this
        /// class.
        /// </summary>
        private static void TableIII_1_2_21()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(4650, HorizontalUnits.Metres);
                    _Att = new HorizontalDistance(3720, HorizontalUnits.Metres);
                    _HalfAreaWidth = new HorizontalDistance(10690, HorizontalUnits.Metres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-22
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_21 with two-decimal values 2.51, 2.01 and 5.77 NM.
        /// </summary>
        private static void TableIII_1_2_22()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnssAmd6.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(2.51d, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(2.01d, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(5.77d, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion

        #region Default Values
        /// <summary>
        /// Setting a phase reruns the whole lookup, including the rebuild of _AvailablePhases.
        /// Example: with AdvancedRnp03 selected and the phase still EN_STARSID_GT_56KM_from_ARP the
        /// values read -1; setting FAF with the SI table then yields 556 m, 444 m and 2685 m.
        /// </summary>
        public static PhasesOfFlight_BasicGnssAmd6 PhaseOfFlight
            {
            get { return _PhaseOfFlight; }
            set { _PhaseOfFlight = value; ObtainValues(); }
            }
        /// <summary>
        /// Changing the specification keeps the old phase. If the new specification does not offer
        /// that phase, the tables find no row and the three distances stay at -1 until
        /// PhaseOfFlight is set to a member of AvailablePhases.
        /// </summary>
        public static NavigationSpecifications_BasicGnssAmd6 NavigationSpecification
            {
            get { return _NavigationSpecification; }
            set { _NavigationSpecification = value; ObtainValues(); }
            }
        /// <summary>
        /// Returns the field written by the last lookup. Each lookup assigns a new instance, so a
        /// value read earlier is not changed by later changes to the inputs.
        /// </summary>
        public static HorizontalDistance Att
            {
            get { return _Att; }
            }
        /// <summary>
        /// Same sentinel rule as Att: -1 with NotSpecified units means no row matched or an
        /// override table is selected.
        /// </summary>
        public static HorizontalDistance Xtt
            {
            get { return _Xtt; }
            }
        /// <summary>
        /// Half width from the selected row, in metres for Doc8168Si and nautical miles for
        /// Doc8168NonSi. The unit travels inside the HorizontalDistance, so a caller comparing
        /// values taken under different tables has to look at it.
        /// </summary>
        public static HorizontalDistance HalfAreaWidth
            {
            get { return _HalfAreaWidth; }
            }
        #endregion
        #endregion
        }
        #endregion
        #region IcaoPansOpsBasicGnss
    /// <summary>
    /// Same lookup scheme as IcaoPansOpsBasicGnssAmd6 with its own enums and a smaller set of
    /// specifications. Its SI tables are in kilometres to two decimals instead of metres, its
    /// AvailablePhases returns the live list, and an unmatched phase writes a log entry.
    /// </summary>
    public static class IcaoPansOpsBasicGnss
        {
        /// <summary>
        /// Units table; as in the Amd6 class only the two Doc8168 values lead to a table method.
        /// </summary>
        private static IcaoPansOpsUnitsTable _Table;
        /// <summary>
        /// Current phase; an unmatched phase produces the log message in TableErrorLogMessage when
        /// a table method runs.
        /// </summary>
        private static PhasesOfFlight_BasicGnss _PhaseOfFlight;
        private static NavigationSpecifications_BasicGnss _NavigationSpecification;
        /// <summary>
        /// Unlike the Amd6 class, this exact object is what AvailablePhases hands out.
        /// </summary>
        private static SelectiveList<Enum> _AvailablePhases;
        /// <summary>
        /// Results of the last lookup, reset to -1 NotSpecified at the start of each ObtainValues
        /// run.
        /// </summary>
        private static HorizontalDistance _Att;
        private static HorizontalDistance _Xtt;
        private static HorizontalDistance _HalfAreaWidth;
        /// <summary>
        /// This is the final list of phases of flights to be used based on the 
        /// Units Table and Navigation specification values.
        /// </summary>
        public static SelectiveList<Enum> AvailablePhases
            {
            // Returns the field itself. ObtainValues clears and refills this same object, so a
            // reference kept by a caller changes whenever Table, PhaseOfFlight or
            // NavigationSpecification is set, and edits a caller makes through it stay until the
            // next lookup.
            get { return _AvailablePhases; }
            }
        /// <summary>
        /// Defaults are Rnav1, EN_STARSID_GT_56KM_from_ARP and the SI table; the Table assignment
        /// runs TableIII_1_2_11 and yields 3.7 km, 2.96 km and 9.26 km.
        /// </summary>
        static IcaoPansOpsBasicGnss()
            {
            _PhaseOfFlight = PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP;
            _NavigationSpecification = NavigationSpecifications_BasicGnss.Rnav1;
            // Created before Table is assigned because ObtainValues clears it during that
            // assignment.
            _AvailablePhases = new SelectiveList<Enum>();
            Table = IcaoPansOpsUnitsTable.Doc8168Si;
            _PhaseOfFlight = PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP;
            _NavigationSpecification = NavigationSpecifications_BasicGnss.Rnav1;
            }
        #region Primary Parameters
        /// <summary>
        /// Same order as the Amd6 setter: check the enum, store it, recompute all results.
        /// </summary>
        public static IcaoPansOpsUnitsTable Table
            {
            get { return _Table; }
            set
                {
                Library.CheckIsValidEnum("value", value);
                _Table = value;
                ObtainValues();
                }
            }
        #endregion
        #region Private Functions

        /// <summary>
        /// Specification to table pair here: Rnp4 1/2, Rnp1Aeroplane 3/4, Rnp1Heli 5/6,
        /// RnpApchCatAtoE 7/8, RnpApchHeli 9/10, Rnav1 and Rnav2 11/12, Rnav5 13/14. Override
        /// tables and unlisted specifications leave -1 NotSpecified in all three results.
        /// </summary>
        private static void ObtainValues()
            {
            // Placeholders are written before the switch, so no earlier result survives a lookup
            // that matches nothing.
            _Att = new HorizontalDistance(-1, HorizontalUnits.NotSpecified);
            _Xtt = new HorizontalDistance(-1, HorizontalUnits.NotSpecified);
            _HalfAreaWidth = new HorizontalDistance(-1, HorizontalUnits.NotSpecified);
            _AvailablePhases.Clear();
            switch (_NavigationSpecification)
                {
                // 2.0 Rnp4
                case NavigationSpecifications_BasicGnss.Rnp4:
                    // Rnp4 offers only the en-route phase, the single row of TableIII_1_2_1 and
                    // _2.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_1();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_2();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 2.0 Rnp 1 aeroplane
                case NavigationSpecifications_BasicGnss.Rnp1Aeroplane:
                    // Here Rnp1Aeroplane lists EN_STARSID_GT_56KM_from_ARP as its first phase, and
                    // TableIII_1_2_3 gives that row a 6.48 km half width.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.STARSID_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_3();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_4();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 2.0 Rnp 1 helicopter
                case NavigationSpecifications_BasicGnss.Rnp1Heli:
                    // Same three phases as Rnp1Aeroplane, read from the narrower helicopter tables
                    // 5 and 6.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.STARSID_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_5();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_6();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                case NavigationSpecifications_BasicGnss.RnpApchCatAtoE:
                    // RNP APCH offers four phases; MAPt in this enum is a plain member without the
                    // LP/LPV suffix used by the Amd6 enum.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.IF_IAF_MA_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.FAF);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.MAPt);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.MA_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_7();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_8();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                case NavigationSpecifications_BasicGnss.RnpApchHeli:
                    // Helicopter RNP APCH: the same phase list as RnpApchCatAtoE, read from tables
                    // 9 and 10.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.IF_IAF_MA_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.FAF);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.MAPt);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.MA_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_9();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_10();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 2.0 RNAV 1, RNAV 2
                case NavigationSpecifications_BasicGnss.Rnav1:
                // Rnav1 and Rnav2 share one branch, so they give identical phase lists and
                // distances.
                case NavigationSpecifications_BasicGnss.Rnav2:
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.STARIFIAFSID_LT_56KM_from_ARP);
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_11();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_12();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // 5.0 Rnav 5
                case NavigationSpecifications_BasicGnss.Rnav5:
                    // Rnav5 offers one phase; tables 13 and 14 hold the same numbers as the Amd6
                    // Rnav5 tables, here in kilometres and nautical miles.
                    _AvailablePhases.Add(PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP);
                    switch (_Table)
                        {
                        case IcaoPansOpsUnitsTable.Doc8168Si:
                            TableIII_1_2_13();
                            break;
                        case IcaoPansOpsUnitsTable.Doc8168NonSi:
                            TableIII_1_2_14();
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideSi:
                            break;
                        case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                            break;
                        default:
                            break;
                        }
                    break;
                // An unlisted specification leaves the phase list empty and the placeholders in
                // place.
                default:
                    break;
                }
            }
        #region Logging Functions
        /// <summary>
        /// Called from the default branch of each table method in this class, after the
        /// placeholders are already set, so writing the log entry does not change the results.
        /// </summary>
        private static void TableErrorLogMessage()
            {
            // Writes an Information entry through MessageLog with a null first argument. String
            // concatenation calls ToString on both enums, so the text shows the phase and
            // specification member names.
            MessageLog.LogMessage(null, LogType.Information,
                "Phase of flight ("
                + _PhaseOfFlight
                + ") not application for Navigation Specification ("
                + _NavigationSpecification
                + ")");
            }
        #endregion
        #region PANS-OPS Table III-1-2-1
        /// <summary>
        /// Rnp4 in kilometres: 7.41, 5.93 and 14.82 km, the Amd6 metre values to two decimals of a
        /// kilometre, e.g. 7408 m becomes 7.41 km.
        /// </summary>
        private static void TableIII_1_2_1()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(7.41, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(5.93, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(14.82, HorizontalUnits.Kilometres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-2
        /// <summary>
        /// Nautical-mile values identical to Amd6 TableIII_1_2_2: 4, 3.2 and 8 NM.
        /// </summary>
        private static void TableIII_1_2_2()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(4.0, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(3.2, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(8.0, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-3
        /// <summary>
        /// RNP 1 aeroplane in kilometres. Xtt 1.85 km and Att 1.48 km in all three rows; the half
        /// widths are 6.48, 4.63 and 3.70 km.
        /// </summary>
        private static void TableIII_1_2_3()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85D, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48D, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(6.48D, HorizontalUnits.Kilometres);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnss.STARSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48D, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(4.63D, HorizontalUnits.Kilometres);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85D, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48D, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(3.70D, HorizontalUnits.Kilometres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-4
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_3 with 3.5, 2.5 and 2 NM half widths.
        /// </summary>
        private static void TableIII_1_2_4()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(3.5D, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnss.STARSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5D, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2D, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-5
        /// <summary>
        /// Helicopter RNP 1 in kilometres with half widths 4.63, 4.07 and 3.43 km.
        /// </summary>
        private static void TableIII_1_2_5()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(4.63, HorizontalUnits.Kilometres);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnss.STARSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(4.07, HorizontalUnits.Kilometres);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(3.43, HorizontalUnits.Kilometres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-6
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_5: 2.5, 2.2 and 1.85 NM.
        /// </summary>
        private static void TableIII_1_2_6()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5D, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM)
                case PhasesOfFlight_BasicGnss.STARSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.2D, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM)
                case PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.85D, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-7
        /// <summary>
        /// RNP APCH aeroplane in kilometres: the outer rows use 1.85 km Xtt, FAF and MAPt use 0.56
        /// km.
        /// </summary>
        private static void TableIII_1_2_7()
            {
            switch (_PhaseOfFlight)
                {
                case PhasesOfFlight_BasicGnss.IF_IAF_MA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(4.63, HorizontalUnits.Kilometres);
                    break;
                case PhasesOfFlight_BasicGnss.FAF:
                    _Xtt = new HorizontalDistance(0.56, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(0.44, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(2.69, HorizontalUnits.Kilometres);
                    break;
                case PhasesOfFlight_BasicGnss.MAPt:
                    _Xtt = new HorizontalDistance(0.56, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(0.44, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(1.76, HorizontalUnits.Kilometres);
                    break;
                case PhasesOfFlight_BasicGnss.MA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(3.70, HorizontalUnits.Kilometres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-8
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_7 with the same four rows in the same order.
        /// </summary>
        private static void TableIII_1_2_8()
            {
            switch (_PhaseOfFlight)
                {
                case PhasesOfFlight_BasicGnss.IF_IAF_MA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5, HorizontalUnits.NauticalMiles);
                    break;
                case PhasesOfFlight_BasicGnss.FAF:
                    _Xtt = new HorizontalDistance(0.3D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.45D, HorizontalUnits.NauticalMiles);
                    break;
                case PhasesOfFlight_BasicGnss.MAPt:
                    _Xtt = new HorizontalDistance(0.3D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(0.95D, HorizontalUnits.NauticalMiles);
                    break;
                case PhasesOfFlight_BasicGnss.MA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.0D, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-9
        /// <summary>
        /// Helicopter RNP APCH in kilometres with narrower half widths: 4.07, 2.13, 1.48 and 3.43
        /// km.
        /// </summary>
        private static void TableIII_1_2_9()
            {
            switch (_PhaseOfFlight)
                {
                case PhasesOfFlight_BasicGnss.IF_IAF_MA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(4.07, HorizontalUnits.Kilometres);
                    break;
                case PhasesOfFlight_BasicGnss.FAF:
                    _Xtt = new HorizontalDistance(0.56, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(0.44, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(2.13, HorizontalUnits.Kilometres);
                    break;
                case PhasesOfFlight_BasicGnss.MAPt:
                    _Xtt = new HorizontalDistance(0.56, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(0.44, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    break;
                case PhasesOfFlight_BasicGnss.MA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(3.43, HorizontalUnits.Kilometres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-10
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_9: 2.2, 1.15, 0.8 and 1.85 NM.
        /// </summary>
        private static void TableIII_1_2_10()
            {
            switch (_PhaseOfFlight)
                {
                case PhasesOfFlight_BasicGnss.IF_IAF_MA_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.2D, HorizontalUnits.NauticalMiles);
                    break;
                case PhasesOfFlight_BasicGnss.FAF:
                    _Xtt = new HorizontalDistance(0.3D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.15D, HorizontalUnits.NauticalMiles);
                    break;
                case PhasesOfFlight_BasicGnss.MAPt:
                    _Xtt = new HorizontalDistance(0.3D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.24D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    break;
                case PhasesOfFlight_BasicGnss.MA_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1D, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8D, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(1.85D, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-11
        /// <summary>
        /// RNAV 1/2 in kilometres, reached at start-up with the default inputs: 9.26 km half width
        /// en route, 4.63 and 3.7 km in the two terminal rows.
        /// </summary>
        private static void TableIII_1_2_11()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP) and Approach segments
                // until distance of 12NM [Note]
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(3.7, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(2.96, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(9.26, HorizontalUnits.Kilometres);
                    break;
                // STAR/SID (ARP – 56 KM) and
                // Approach segment (with RNAV start before 12NM*)
                case PhasesOfFlight_BasicGnss.STARIFIAFSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(4.63, HorizontalUnits.Kilometres);
                    break;
                // SID (ARP – 28 KM) and Approach segment (VOR & NDB <56KM)
                case PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.85, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(1.48, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(3.7, HorizontalUnits.Kilometres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-12
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_11: 5, 2.5 and 2 NM half widths.
        /// </summary>
        private static void TableIII_1_2_12()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP) and Approach segments
                // until distance of 12NM [Note]
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(2.0, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(1.6, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(5.0, HorizontalUnits.NauticalMiles);
                    break;
                // STAR/SID (ARP – 56 KM) and
                // Approach segment (with RNAV start before 12NM*)
                case PhasesOfFlight_BasicGnss.STARIFIAFSID_LT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.0, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.5, HorizontalUnits.NauticalMiles);
                    break;
                // SID (ARP – 28 KM) and Approach segment (VOR & NDB <56KM)
                case PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP:
                    _Xtt = new HorizontalDistance(1.0, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(0.8, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(2.0, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-13
        /// <summary>
        /// RNAV 5 in kilometres: 4.65, 3.72 and 10.69 km.
        /// </summary>
        private static void TableIII_1_2_13()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(4.65, HorizontalUnits.Kilometres);
                    _Att = new HorizontalDistance(3.72, HorizontalUnits.Kilometres);
                    _HalfAreaWidth = new HorizontalDistance(10.69, HorizontalUnits.Kilometres);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region PANS-OPS Table III-1-2-14
        /// <summary>
        /// Nautical-mile twin of TableIII_1_2_13 with 2.51, 2.01 and 5.77 NM.
        /// </summary>
        private static void TableIII_1_2_14()
            {
            switch (_PhaseOfFlight)
                {
                // En-route (START – ARP)
                case PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP:
                    _Xtt = new HorizontalDistance(2.51, HorizontalUnits.NauticalMiles);
                    _Att = new HorizontalDistance(2.01, HorizontalUnits.NauticalMiles);
                    _HalfAreaWidth = new HorizontalDistance(5.77, HorizontalUnits.NauticalMiles);
                    break;
                default:
                    TableErrorLogMessage();
                    break;
                }
            }
        #endregion
        #region Default Values
        /// <summary>
        /// Each set reruns ObtainValues. With a phase the specification does not offer, and one of
        /// the two Doc8168 tables selected, a log entry is written and the results stay at -1.
        /// </summary>
        public static PhasesOfFlight_BasicGnss PhaseOfFlight
            {
            get { return _PhaseOfFlight; }
            set { _PhaseOfFlight = value; ObtainValues(); }
            }
        /// <summary>
        /// A new specification keeps the current phase; reading AvailablePhases and then setting
        /// PhaseOfFlight gives real values when the old phase is not offered.
        /// </summary>
        public static NavigationSpecifications_BasicGnss NavigationSpecification
            {
            get { return _NavigationSpecification; }
            set { _NavigationSpecification = value; ObtainValues(); }
            }
        /// <summary>
        /// Returns the last result; -1 NotSpecified means no row matched.
        /// </summary>
        public static HorizontalDistance Att
            {
            get { return _Att; }
            }
        public static HorizontalDistance Xtt
            {
            get { return _Xtt; }
            }
        public static HorizontalDistance HalfAreaWidth
            {
            get { return _HalfAreaWidth; }
            }
        #endregion
        #endregion
        }
        #endregion
        #region IcaoDmeDme
        /// <summary>
        /// DME/DME tolerance constants for the selected units table. It has no other inputs, so the
        /// values change only when Table is set.
        /// </summary>
        public static class IcaoDmeDme
            {
            private static IcaoPansOpsUnitsTable _Table;
            /// <summary>
            /// Constant part of the DME position tolerance: 0.46 km in the SI table and 0.25 NM in
            /// the non-SI table.
            /// </summary>
            private static HorizontalDistance _PansopsDmeToleranceConst;
            /// <summary>
            /// Kept in nautical miles, 0.5 NM, under both built-in tables.
            /// </summary>
            private static HorizontalDistance _TerpsDmeToleranceMinValue;
            /// <summary>
            /// Stored as a whole percentage, 3.0, not as the fraction 0.03.
            /// </summary>
            private static double _NominalDistancePercentage;
            /// <summary>
            /// Runs the SI lookup once on first use of the class.
            /// </summary>
            static IcaoDmeDme()
                {
                Table = IcaoPansOpsUnitsTable.Doc8168Si;
                }
            #region Primary Parameters
            /// <summary>
            /// Setting the table is the only way to change the values of this class.
            /// </summary>
            public static IcaoPansOpsUnitsTable Table
                {
                get { return _Table; }
                set
                    {
                    Library.CheckIsValidEnum("value", value);
                    _Table = value;
                    ObtainValues();
                    }
                }
            #endregion
            #region Private Functions
            /// <summary>
            /// Fills the two distances from the table switch and then sets the percentage after it,
            /// so even an override table gets 3.0 while the two distances keep the values of the
            /// previously selected table.
            /// </summary>
            private static void ObtainValues()
                {
                switch (_Table)
                    {
                    case IcaoPansOpsUnitsTable.Doc8168Si:
                        // 463 for aircraft that meet the MOPS DME/DME standard
                        _PansopsDmeToleranceConst = new HorizontalDistance(0.46, HorizontalUnits.Kilometres);
                        // The minimum is the same 0.5 NM here and in the non-SI branch, so
                        // switching tables does not change it.
                        _TerpsDmeToleranceMinValue = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        break;
                    case IcaoPansOpsUnitsTable.Doc8168NonSi:
                        // 463 for aircraft that meet the MOPS DME/DME standard
                        _PansopsDmeToleranceConst = new HorizontalDistance(0.25, HorizontalUnits.NauticalMiles);
                        _TerpsDmeToleranceMinValue = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        break;
                    // No assignment: the tolerances from the previously selected table stay in
                    // place.
                    case IcaoPansOpsUnitsTable.UserOverrideSi:
                        break;
                    case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                        break;
                    default:
                        break;
                    }
                // 3% 
                _NominalDistancePercentage = 3.0D;
                }
            #endregion
            #region Default Values
            /// <summary>
            /// 463 for aircraft that meet the
            ///	MOPS DME/DME standard
            /// </summary>
            public static PDToolkit.Geometry.HorizontalDistance PansopsDmeToleranceConst
                {
                // Returned as stored, in kilometres or nautical miles depending on the table.
                get { return _PansopsDmeToleranceConst; }
                }
            /// <summary>
            /// Minimum Tolerance
            /// </summary>
            public static PDToolkit.Geometry.HorizontalDistance TerpsDmeToleranceMinValue
                {
                get { return _TerpsDmeToleranceMinValue; }
                }
            /// <summary>
            /// Tolerances for en-route, arrivals and IFs are a composite of
            /// the DME position tolerance and 3 percent of the computed IF distance.
            /// 
            /// Get [3% of the computed IF distance]
            /// </summary>
            public static double NominalDistancePercentage
                {
                // Example: for a computed IF distance of 20 km the percentage part is 20 × 3.0 /
                // 100 = 0.6 km; callers divide by 100 because the value is 3.0, not 0.03.
                get { return _NominalDistancePercentage; }
                }
            #endregion
            }
        #endregion
        #region IcaoDmeDmeRnav

        /// <summary>
        /// DME/DME RNAV constants for the selected units table: a radio horizon value, a maximum
        /// distance and a system tolerance.
        /// </summary>
        public static class IcaoPansOpsDmeDmeRnav
            {
            private static IcaoPansOpsUnitsTable _Table;
            private static HorizontalDistance _RadioHorizon;
            private static HorizontalDistance _MaxDistance;
            private static HorizontalDistance _SystemTolerance;
            /// <summary>
            /// Loads the SI values on first use of the class.
            /// </summary>
            static IcaoPansOpsDmeDmeRnav()
                {
                Table = IcaoPansOpsUnitsTable.Doc8168Si;
                }
            #region Primary Parameters
            public static IcaoPansOpsUnitsTable Table
                {
                get { return _Table; }
                set
                    {
                    Library.CheckIsValidEnum("value", value);
                    _Table = value;
                    ObtainValues();
                    }
                }
            /// <summary>
            /// Writes all three fields for the two built-in tables; override tables leave the
            /// previous table's values in place.
            /// </summary>
            private static void ObtainValues()
                {
                switch (_Table)
                    {
                    case IcaoPansOpsUnitsTable.Doc8168Si:
                        _RadioHorizon = new HorizontalDistance(4.11D, HorizontalUnits.Kilometres);
                        // 370.4 km equals 200 × 1.852 km, the same reach as the 200 NM written in
                        // the non-SI branch.
                        _MaxDistance = new HorizontalDistance(370.4D, HorizontalUnits.Kilometres);
                        // 463 m is the metre form of the 0.25 NM non-SI tolerance (0.25 × 1852).
                        _SystemTolerance = new HorizontalDistance(463, HorizontalUnits.Metres);
                        break;
                    case IcaoPansOpsUnitsTable.Doc8168NonSi:
                        // Non-SI branch: all three values in nautical miles.
                        _RadioHorizon = new HorizontalDistance(1.23D, HorizontalUnits.NauticalMiles);
                        _MaxDistance = new HorizontalDistance(200, HorizontalUnits.NauticalMiles);
                        _SystemTolerance = new HorizontalDistance(0.25D, HorizontalUnits.NauticalMiles);
                        break;
                    case IcaoPansOpsUnitsTable.UserOverrideSi:
                        break;
                    case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                        break;
                    default:
                        break;
                    }
                }
            #endregion
            #region Default Values
            /// <summary>
            /// Returned as stored, in the unit of the selected table.
            /// </summary>
            public static PDToolkit.Geometry.HorizontalDistance RadioHorizon
                {
                get { return _RadioHorizon; }
                }
            public static PDToolkit.Geometry.HorizontalDistance MaxDistance
                {
                get { return _MaxDistance; }
                }
            public static PDToolkit.Geometry.HorizontalDistance SystemTolerance
                {
                get { return _SystemTolerance; }
                }
            #endregion
            }
        #endregion
        #region IcaoOch

        /// <summary>
        /// OCH-related margins for the selected units table: per-category radio-altimeter and
        /// pressure-altimeter heights, airfield elevation and glide path thresholds with their
        /// percentage and fixed increases, and horizontal distance thresholds.
        /// </summary>
        public static class IcaoOch
            {
            private static IcaoPansOpsUnitsTable _Table;
            /// <summary>
            /// Category A to D and H margins for a radio altimeter; the H value is the smallest in
            /// both tables (8 m, 25 ft).
            /// </summary>
            private static VerticalDistance _CatA_RadioAltimeter;
            private static VerticalDistance _CatB_RadioAltimeter;
            private static VerticalDistance _CatC_RadioAltimeter;
            private static VerticalDistance _CatD_RadioAltimeter;
            private static VerticalDistance _CatH_RadioAltimeter;
            /// <summary>
            /// Category margins for a pressure altimeter, larger than the radio margins in every
            /// category, e.g. 40 m against 13 m for category A.
            /// </summary>
            private static VerticalDistance _CatA_PressureAltimeter;
            private static VerticalDistance _CatB_PressureAltimeter;
            private static VerticalDistance _CatC_PressureAltimeter;
            private static VerticalDistance _CatD_PressureAltimeter;
            private static VerticalDistance _CatH_PressureAltimeter;
            /// <summary>
            /// Elevation threshold: 900 m or 2953 ft (900 / 0.3048 ≈ 2952.8).
            /// </summary>
            private static VerticalDistance _AirfieldElevationThreshold;
            /// <summary>
            /// Plain percentage, 2 in both tables.
            /// </summary>
            private static double _AirfieldMarginIncreasePercent;
            private static VerticalDistance _AirfieldRadioMarginIncrease;
            /// <summary>
            /// Angle threshold paired with a 5 percent increase; it holds the same Angle value in
            /// both tables since it does not depend on the units choice.
            /// </summary>
            private static Angle _GlidePathThreshold;
            private static double _GlidePathIncreasePercent;
            private static Angle _GlidePathRadioMarginIncrease;
            /// <summary>
            /// Negative horizontal distances; the positive counterparts of the same size are the
            /// DistanceThresholdToZ fields.
            /// </summary>
            private static HorizontalDistance _ClimbThreshold;
            private static HorizontalDistance _ClimbThresholdCatH;
            private static HorizontalDistance _DistanceThresholdToZCatAD;
            private static HorizontalDistance _DistanceThresholdToZCatH;
            /// <summary>
            /// Runs the SI lookup once on first use.
            /// </summary>
            static IcaoOch()
                {
                Table = IcaoPansOpsUnitsTable.Doc8168Si;
                }
            #region Primary Parameters
            public static IcaoPansOpsUnitsTable Table
                {
                get { return _Table; }
                set
                    {
                    Library.CheckIsValidEnum("value", value);
                    _Table = value;
                    ObtainValues();
                    }
                }
            #endregion
            #region Private Functions
            /// <summary>
            /// Both built-in branches write all twenty fields that follow _Table; override tables
            /// write nothing and keep the previous table's values.
            /// </summary>
            private static void ObtainValues()
                {
                switch (_Table)
                    {
                    case IcaoPansOpsUnitsTable.Doc8168Si:
                        // SI branch: vertical values in metres.
                        _CatA_RadioAltimeter = new VerticalDistance(13, VerticalUnits.Metres);
                        _CatB_RadioAltimeter = new VerticalDistance(18, VerticalUnits.Metres);
                        _CatC_RadioAltimeter = new VerticalDistance(22, VerticalUnits.Metres);
                        _CatD_RadioAltimeter = new VerticalDistance(26, VerticalUnits.Metres);
                        _CatH_RadioAltimeter = new VerticalDistance(8, VerticalUnits.Metres);
                        // Pressure-altimeter margins rise by 3 m per category from A to D: 40, 43,
                        // 46, 49.
                        _CatA_PressureAltimeter = new VerticalDistance(40, VerticalUnits.Metres);
                        _CatB_PressureAltimeter = new VerticalDistance(43, VerticalUnits.Metres);
                        _CatC_PressureAltimeter = new VerticalDistance(46, VerticalUnits.Metres);
                        _CatD_PressureAltimeter = new VerticalDistance(49, VerticalUnits.Metres);
                        _CatH_PressureAltimeter = new VerticalDistance(35, VerticalUnits.Metres);
                        _AirfieldElevationThreshold = new VerticalDistance(900, VerticalUnits.Metres);
                        _AirfieldMarginIncreasePercent = 2;
                        _AirfieldRadioMarginIncrease = new VerticalDistance(300, VerticalUnits.Metres);
                        // Angles and percentages are identical in both branches.
                        _GlidePathThreshold = new Angle(3.2);
                        _GlidePathIncreasePercent = 5;
                        _GlidePathRadioMarginIncrease = new Angle(0.1);
                        // The climb and Z distance thresholds are in metres here and also in the
                        // non-SI branch.
                        _ClimbThreshold = new HorizontalDistance(-900, HorizontalUnits.Metres); // value as negative
                        _ClimbThresholdCatH = new HorizontalDistance(-700, HorizontalUnits.Metres); // value as negative;
                        _DistanceThresholdToZCatAD = new HorizontalDistance(900, HorizontalUnits.Metres);
                        _DistanceThresholdToZCatH = new HorizontalDistance(700, HorizontalUnits.Metres);
                        break;
                    case IcaoPansOpsUnitsTable.Doc8168NonSi:
                        // Non-SI branch: vertical values in feet, e.g. 42 ft for category A
                        // against 13 m in SI.
                        _CatA_RadioAltimeter = new VerticalDistance(42, VerticalUnits.Feet);
                        _CatB_RadioAltimeter = new VerticalDistance(59, VerticalUnits.Feet);
                        _CatC_RadioAltimeter = new VerticalDistance(71, VerticalUnits.Feet);
                        _CatD_RadioAltimeter = new VerticalDistance(85, VerticalUnits.Feet);
                        _CatH_RadioAltimeter = new VerticalDistance(25, VerticalUnits.Feet);
                        _CatA_PressureAltimeter = new VerticalDistance(130, VerticalUnits.Feet);
                        _CatB_PressureAltimeter = new VerticalDistance(142, VerticalUnits.Feet);
                        _CatC_PressureAltimeter = new VerticalDistance(150, VerticalUnits.Feet);
                        _CatD_PressureAltimeter = new VerticalDistance(161, VerticalUnits.Feet);
                        _CatH_PressureAltimeter = new VerticalDistance(115, VerticalUnits.Feet);
                        _AirfieldElevationThreshold = new VerticalDistance(2953, VerticalUnits.Feet);
                        _AirfieldMarginIncreasePercent = 2;
                        // 984 ft against 300 m in SI (300 / 0.3048 ≈ 984.3).
                        _AirfieldRadioMarginIncrease = new VerticalDistance(984, VerticalUnits.Feet);
                        _GlidePathThreshold = new Angle(3.2);
                        _GlidePathIncreasePercent = 5;
                        _GlidePathRadioMarginIncrease = new Angle(0.1);
                        // Horizontal thresholds stay in metres under the non-SI table; only the
                        // vertical values switch to feet.
                        _ClimbThreshold = new HorizontalDistance(-900, HorizontalUnits.Metres); // value as negative
                        _ClimbThresholdCatH = new HorizontalDistance(-700, HorizontalUnits.Metres); // value as negative;
                        _DistanceThresholdToZCatAD = new HorizontalDistance(900, HorizontalUnits.Metres);
                        _DistanceThresholdToZCatH = new HorizontalDistance(700, HorizontalUnits.Metres);
                        break;
                    // No assignment; the previous table's values stay.
                    case IcaoPansOpsUnitsTable.UserOverrideSi:
                        break;
                    case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                        break;
                    default:
                        break;
                    }
                }
            #endregion
            #region Default Values
            /// <summary>
            /// Getters return the stored values; vertical units follow the table, metres or feet.
            /// </summary>
            public static PDToolkit.Geometry.VerticalDistance CatA_RadioAltimeter
                {
                get { return _CatA_RadioAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatB_RadioAltimeter
                {
                get { return _CatB_RadioAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatC_RadioAltimeter
                {
                get { return _CatC_RadioAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatD_RadioAltimeter
                {
                get { return _CatD_RadioAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatH_RadioAltimeter
                {
                get { return _CatH_RadioAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatA_PressureAltimeter
                {
                get { return _CatA_PressureAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatB_PressureAltimeter
                {
                get { return _CatB_PressureAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatC_PressureAltimeter
                {
                get { return _CatC_PressureAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatD_PressureAltimeter
                {
                get { return _CatD_PressureAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance CatH_PressureAltimeter
                {
                get { return _CatH_PressureAltimeter; }
                }
            public static PDToolkit.Geometry.VerticalDistance AirfieldElevationThreshold
                {
                get { return _AirfieldElevationThreshold; }
                }
            public static double AirfieldMarginIncreasePercent
                {
                get { return _AirfieldMarginIncreasePercent; }
                }
            public static PDToolkit.Geometry.VerticalDistance AirfieldRadioMarginIncrease
                {
                get { return _AirfieldRadioMarginIncrease; }
                }
            public static PDToolkit.Geometry.Angle GlidePathThreshold
                {
                get { return _GlidePathThreshold; }
                }
            public static double GlidePathIncreasePercent
                {
                get { return _GlidePathIncreasePercent; }
                }
            public static PDToolkit.Geometry.Angle GlidePathRadioMarginIncrease
                {
                get { return _GlidePathRadioMarginIncrease; }
                }
            /// <summary>
            /// Returns -900 m under both built-in tables; the sign is part of the stored value.
            /// </summary>
            public static PDToolkit.Geometry.HorizontalDistance ClimbThreshold
                {
                get { return _ClimbThreshold; }
                }
            /// <summary>
            /// Returns -700 m, the category H counterpart of ClimbThreshold.
            /// </summary>
            public static PDToolkit.Geometry.HorizontalDistance ClimbThresholdCatH
                {
                get { return _ClimbThresholdCatH; }
                }
            /// <summary>
            /// Positive 900 m, the same magnitude as ClimbThreshold.
            /// </summary>
            public static PDToolkit.Geometry.HorizontalDistance DistanceThresholdToZCatAD
                {
                get { return _DistanceThresholdToZCatAD; }
                }
            public static PDToolkit.Geometry.HorizontalDistance DistanceThresholdToZCatH
                {
                get { return _DistanceThresholdToZCatH; }
                }
            #endregion
            }
        #endregion
        #region IcaoPansOpsRnav

        /// <summary>
        /// Flight technical error and buffer value distances for RNAV phases, per units table. Each
        /// name pairs a phase group (EnrouteDepArp, Terminal, FinalApproach, MissedApproach) with
        /// either an Fte value for a specification or a Bv value for category group AE or H.
        /// </summary>
        public static class IcaoPansOpsRnav
            {
            private static IcaoPansOpsUnitsTable _Table;
            /// <summary>
            /// Fte values by phase group and specification. The SI numbers are multiples of 463 m,
            /// e.g. 4630 = 10 × 463 and 926 = 2 × 463.
            /// </summary>
            private static HorizontalDistance _EnrouteDepArp_FteRnav5;
            private static HorizontalDistance _EnrouteDepArp_FteRnav4;
            private static HorizontalDistance _EnrouteDepArp_FteRnav2;
            private static HorizontalDistance _EnrouteDepArp_FteRnav1;
            private static HorizontalDistance _EnrouteDepArp_FteBasicRnp1;
            private static HorizontalDistance _Terminal_FteRnav2;
            private static HorizontalDistance _Terminal_FteRnav1;
            private static HorizontalDistance _Terminal_FteBasicRnp1;
            private static HorizontalDistance _Terminal_FteRnpApch;
            private static HorizontalDistance _FinalApproach_FteRnpApch;
            private static HorizontalDistance _MissedApproach_FteRnpApch;
            /// <summary>
            /// Bv values; the CatAE entry exceeds the CatH entry in each phase group, e.g. 1852 m
            /// against 1296 m in the terminal group.
            /// </summary>
            private static HorizontalDistance _EnrouteDepArp_BvCatAE;
            private static HorizontalDistance _EnrouteDepArp_BvCatH;
            private static HorizontalDistance _Terminal_BvCatAE;
            private static HorizontalDistance _Terminal_BvCatH;
            private static HorizontalDistance _FinalApproach_BvCatAE;
            private static HorizontalDistance _FinalApproach_BvCatH;
            private static HorizontalDistance _MissedApproach_BvCatAE;
            private static HorizontalDistance _MissedApproach_BvCatH;
            /// <summary>
            /// Runs the SI lookup once on first use.
            /// </summary>
            static IcaoPansOpsRnav()
                {
                Table = IcaoPansOpsUnitsTable.Doc8168Si;
                }
            #region Primary Parameters
            public static IcaoPansOpsUnitsTable Table
                {
                get { return _Table; }
                set
                    {
                    Library.CheckIsValidEnum("value", value);
                    _Table = value;
                    ObtainValues();
                    }
                }
            #endregion
            #region Private Functions
            /// <summary>
            /// Each built-in branch writes all nineteen fields; override tables leave the previous
            /// table's values.
            /// </summary>
            private static void ObtainValues()
                {
                switch (_Table)
                    {
                    case IcaoPansOpsUnitsTable.Doc8168Si:
                        // SI branch in metres. Each value matches its non-SI counterpart through 1
                        // NM = 1852 m, e.g. 4630 m and 2.5 NM, 1296 m and 0.7 NM.
                        _EnrouteDepArp_FteRnav5 = new HorizontalDistance(4630, HorizontalUnits.Metres);
                        _EnrouteDepArp_FteRnav4 = new HorizontalDistance(3704, HorizontalUnits.Metres);
                        _EnrouteDepArp_FteRnav2 = new HorizontalDistance(1852, HorizontalUnits.Metres);
                        _EnrouteDepArp_FteRnav1 = new HorizontalDistance(926, HorizontalUnits.Metres);
                        _EnrouteDepArp_FteBasicRnp1 = new HorizontalDistance(926, HorizontalUnits.Metres);
                        _Terminal_FteRnav2 = new HorizontalDistance(1852, HorizontalUnits.Metres);
                        _Terminal_FteRnav1 = new HorizontalDistance(926, HorizontalUnits.Metres);
                        _Terminal_FteBasicRnp1 = new HorizontalDistance(926, HorizontalUnits.Metres);
                        _Terminal_FteRnpApch = new HorizontalDistance(926, HorizontalUnits.Metres);
                        _FinalApproach_FteRnpApch = new HorizontalDistance(463, HorizontalUnits.Metres);
                        _MissedApproach_FteRnpApch = new HorizontalDistance(926, HorizontalUnits.Metres);
                        // These Bv amounts are the same ones found inside the GNSS half widths,
                        // e.g. 6482 = 1.5 × 1852 + 3704 in the RNP 1 table.
                        _EnrouteDepArp_BvCatAE = new HorizontalDistance(3704, HorizontalUnits.Metres);
                        _EnrouteDepArp_BvCatH = new HorizontalDistance(1852, HorizontalUnits.Metres);
                        _Terminal_BvCatAE = new HorizontalDistance(1852, HorizontalUnits.Metres);
                        _Terminal_BvCatH = new HorizontalDistance(1296, HorizontalUnits.Metres);
                        _FinalApproach_BvCatAE = new HorizontalDistance(926, HorizontalUnits.Metres);
                        _FinalApproach_BvCatH = new HorizontalDistance(648, HorizontalUnits.Metres);
                        _MissedApproach_BvCatAE = new HorizontalDistance(926, HorizontalUnits.Metres);
                        _MissedApproach_BvCatH = new HorizontalDistance(648, HorizontalUnits.Metres);
                        break;
                    case IcaoPansOpsUnitsTable.Doc8168NonSi:
                        // Non-SI branch in nautical miles.
                        _EnrouteDepArp_FteRnav5 = new HorizontalDistance(2.5, HorizontalUnits.NauticalMiles);
                        _EnrouteDepArp_FteRnav4 = new HorizontalDistance(2, HorizontalUnits.NauticalMiles);
                        _EnrouteDepArp_FteRnav2 = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                        _EnrouteDepArp_FteRnav1 = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        _EnrouteDepArp_FteBasicRnp1 = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        _Terminal_FteRnav2 = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                        _Terminal_FteRnav1 = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        _Terminal_FteBasicRnp1 = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        _Terminal_FteRnpApch = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        _FinalApproach_FteRnpApch = new HorizontalDistance(0.25, HorizontalUnits.NauticalMiles);
                        _MissedApproach_FteRnpApch = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        _EnrouteDepArp_BvCatAE = new HorizontalDistance(2, HorizontalUnits.NauticalMiles);
                        _EnrouteDepArp_BvCatH = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                        _Terminal_BvCatAE = new HorizontalDistance(1, HorizontalUnits.NauticalMiles);
                        _Terminal_BvCatH = new HorizontalDistance(0.7, HorizontalUnits.NauticalMiles);
                        _FinalApproach_BvCatAE = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        _FinalApproach_BvCatH = new HorizontalDistance(0.35, HorizontalUnits.NauticalMiles);
                        _MissedApproach_BvCatAE = new HorizontalDistance(0.5, HorizontalUnits.NauticalMiles);
                        _MissedApproach_BvCatH = new HorizontalDistance(0.35, HorizontalUnits.NauticalMiles);
                        break;
                    // No assignment; values from the previous table remain.
                    case IcaoPansOpsUnitsTable.UserOverrideSi:
                        break;
                    case IcaoPansOpsUnitsTable.UserOverrideNonSi:
                        break;
                    default:
                        break;
                    }
                }
            #endregion
            #region Default Values
            public static PDToolkit.Geometry.HorizontalDistance EnrouteDepArp_FteRnav5
                {
                get { return _EnrouteDepArp_FteRnav5; }
                }
            public static PDToolkit.Geometry.HorizontalDistance EnrouteDepArp_FteRnav4
                {
                get { return _EnrouteDepArp_FteRnav4; }
                }
            public static PDToolkit.Geometry.HorizontalDistance EnrouteDepArp_FteRnav2
                {
                get { return _EnrouteDepArp_FteRnav2; }
                }
            public static PDToolkit.Geometry.HorizontalDistance EnrouteDepArp_FteRnav1
                {
                get { return _EnrouteDepArp_FteRnav1; }
                }
            public static PDToolkit.Geometry.HorizontalDistance EnrouteDepArp_FteBasicRnp1
                {
                get { return _EnrouteDepArp_FteBasicRnp1; }
                }
            /// <summary>
            /// Terminal_FteRnav1 and Terminal_FteRnav2 hold 926 m and 1852 m under the SI table.
            /// </summary>
            public static PDToolkit.Geometry.HorizontalDistance Terminal_FteRnav1
                {
                get { return _Terminal_FteRnav1; }
                }
            public static PDToolkit.Geometry.HorizontalDistance Terminal_FteRnav2
                {
                get { return _Terminal_FteRnav2; }
                }
            public static PDToolkit.Geometry.HorizontalDistance Terminal_FteBasicRnp1
                {
                get { return _Terminal_FteBasicRnp1; }
                }
            public static PDToolkit.Geometry.HorizontalDistance Terminal_FteRnpApch
                {
                get { return _Terminal_FteRnpApch; }
                }
            public static PDToolkit.Geometry.HorizontalDistance FinalApproach_FteRnpApch
                {
                get { return _FinalApproach_FteRnpApch; }
                }
            public static PDToolkit.Geometry.HorizontalDistance MissedApproach_FteRnpApch
                {
                get { return _MissedApproach_FteRnpApch; }
                }
            public static PDToolkit.Geometry.HorizontalDistance EnrouteDepArp_BvCatAE
                {
                get { return _EnrouteDepArp_BvCatAE; }
                }
            public static PDToolkit.Geometry.HorizontalDistance EnrouteDepArp_BvCatH
                {
                get { return _EnrouteDepArp_BvCatH; }
                }
            public static PDToolkit.Geometry.HorizontalDistance Terminal_BvCatAE
                {
                get { return _Terminal_BvCatAE; }
                }
            public static PDToolkit.Geometry.HorizontalDistance Terminal_BvCatH
                {
                get { return _Terminal_BvCatH; }
                }
            public static PDToolkit.Geometry.HorizontalDistance FinalApproach_BvCatAE
                {
                get { return _FinalApproach_BvCatAE; }
                }
            public static PDToolkit.Geometry.HorizontalDistance FinalApproach_BvCatH
                {
                get { return _FinalApproach_BvCatH; }
                }
            public static PDToolkit.Geometry.HorizontalDistance MissedApproach_BvCatAE
                {
                get { return _MissedApproach_BvCatAE; }
                }
            /// <summary>
            /// The only property in this class with a setter.
            /// </summary>
            public static PDToolkit.Geometry.HorizontalDistance MissedApproach_BvCatH
                {
                get { return _MissedApproach_BvCatH; }
                // A value set here is replaced on the next assignment of Doc8168Si or Doc8168NonSi
                // to Table, because ObtainValues rewrites the field; under an override table it is
                // kept.
                set { _MissedApproach_BvCatH = value; }
                }
            #endregion
            }
        #endregion
        #region IcaoPansOpsUnitsTable
        /// <summary>
        /// Selects the unit system for every class above. Only the first two members make an
        /// ObtainValues load table values; the override members fall through each table switch
        /// without assignment.
        /// </summary>
        public enum IcaoPansOpsUnitsTable
            {
            /// <summary>
            /// Based on Doc 8168 Volume 2 41.75 LatDD as of 11February2010
            /// </summary>
            Doc8168Si,
            /// <summary>
            /// Based on Doc 8168 Volume 2 41.75 LatDD as of 11February2010
            /// </summary>
            Doc8168NonSi,
            /// <summary>
            /// User override of default values
            /// </summary>
            UserOverrideSi,
            /// <summary>
            /// User override of default values
            /// </summary>
            UserOverrideNonSi
            }
        #endregion
        }
    }
