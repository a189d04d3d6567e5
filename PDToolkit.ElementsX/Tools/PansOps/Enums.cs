/*
 * Plain selector enumerations for the PansOps tools, with compiler warning 1591 (missing XML
 * comment) switched off around them. Members without an initializer take 0, 1, 2 in declaration
 * order, so inserting or reordering members changes any value that is stored, compared or cast as
 * an integer. Several enums line up with one another by value, as traced below.
 */
#pragma warning disable 1591

namespace PDToolkit.Tools.PansOps
{
    /// <summary>
    /// AdjustSplayGraphicAltitude enumeration.
    /// </summary>
    public enum AdjustSplayGraphicAltitude
    {
        /// <summary>
        /// Origin takes 0, so it is what an unset field of this type holds.
        /// </summary>
        Origin,
        DrawFrom,
        DrawTo
    }

    /// <summary>
    /// AircraftCategoryVisualCircling enumeration.
    /// </summary>
    public enum AircraftCategoryVisualCircling
    {
        Cat_A,
        Cat_B,
        Cat_C,
        Cat_D,
        Cat_E,
    }

    /// <summary>
    /// AircraftTurnWindTypes enumeration.
    /// </summary>
    public enum AircraftTurnWindTypes
    {
        /// <summary>
        /// These take 0, 1 and 2, the same values as the first three members of WindTypes, which
        /// adds Fixed_10kt_19kph as 3; Fixed_30kt_56kph is 2 in both.
        /// </summary>
        ICAOOmniWind,
        Input95PcWind,
        Fixed_30kt_56kph,
    }

    /// <summary>
    /// AngleOfBanks enumeration.
    /// </summary>
    public enum AngleOfBanks
    {
        /// <summary>
        /// Values are positions, not degrees: Degree_25 is 3, and Defined follows as 4.
        /// </summary>
        Degree_15,
        Degree_18,
        Degree_20,
        Degree_25,
        Defined
    }


    /// <summary>
    /// CrmIlsApproachCategory enumeration.
    /// </summary>
    public enum CrmIlsApproachCategory
    {
        /// <summary>
        /// Numbering starts at 1, so default(CrmIlsApproachCategory), the value of an unset field,
        /// is 0 and matches no member; the same holds for CrmObstacleClearance, CrmObstacleType,
        /// CrmReportFormatType, TurnPointWaypointTurnType, NumberOfThresholdsVisualCircling and
        /// IlsAircraftCategory.
        /// </summary>
        Cat_I = 1,
        Cat_II = 2,
        Cat_I_Rao = 3,
        Cat_II_Ao = 4
    }

    /// <summary>
    /// CrmObstacleClearance enumeration.
    /// </summary>
    public enum CrmObstacleClearance
    {
        OCA = 1,
        OCH = 2
    }

    /// <summary>
    /// CrmObstacleType enumeration.
    /// </summary>
    public enum CrmObstacleType
    {
        Runway_Coordinates = 1,
        Grid_Coordinates = 2,
        Geo_Coordinates = 3,
    }

    /// <summary>
    /// CrmReportFormatType enumeration.
    /// </summary>
    public enum CrmReportFormatType
    {
        Obstacles_HighestRisk = 1,
        Obstacles_Risk_GT_0000000001 = 2,
        Obstacles_All = 3,
    }

    public enum CrmUom
    {
        Metres,
        Feets
    }

    /// <summary>
    /// DmeCalculationMode enumeration.
    /// </summary>
    public enum DmeCalculationMode
    {
        PansOps,
        Terps
    }

    /// <summary>
    /// FixErrorNavigationType enumeration.
    /// </summary>
    public enum FixErrorNavigationType
    {
        VOR,
        NDB,
        LLZ
    }

    /// <summary>
    /// The available fix error types.
    /// </summary>
    public enum FixErrorType
    {
        Tracking,
        Intersection
    }

    /// <summary>
    /// GraphicsConstructionType enumeration.
    /// </summary>
    public enum GraphicsConstructionType
    {
        Polyline,
        Surface
    }

    public enum GraphicsOriginMode
    {
        // ReSharper disable once InconsistentNaming
        Top,
        Bottom
    }

    public enum HoldingAreaBuffer
    {
        Yes, No, CatH
    }

    public enum HoldingNavigationType
    {
        NDB = 0,
        VOR = 1
    }

    /// <summary>
    /// IlsAircraftCategory enumeration.
    /// </summary>
    public enum IlsAircraftCategory
    {
        /// <summary>
        /// Values are built from bit shifts: AB is 16 | 1 = 17, CD is 32 | 64 = 96, DL is 128 and
        /// Other is 32768. No two members share a bit, so a combination can be tested with a
        /// bitwise AND; without a Flags attribute, ToString on a combined value such as 17 | 96
        /// prints the number 113.
        /// </summary>
        AB = 1 << 4 | 1 << 0,
        CD = 1 << 5 | 1 << 6,
        DL = 1 << 7,
        Other = 1 << 15
    }

    public enum InitialNavigationTypes
    {
        // ReSharper disable InconsistentNaming
        NDB = 0, VOR = 1
        // ReSharper restore InconsistentNaming
    }


    /// <summary>
    /// Lighting enumeration.
    /// </summary>
    public enum Lighting
    {
        No_Lights,
        ALS_TDZ_CL,
        ALS,
        S_SALS_IV_RAIL,
        S_SALS,
        MALS_W_RAIL,
        MALS,
        RAIL,
        HIRL,
        ODALS
    }

    public enum MinimumDistancesTransitionType
    {
        FlyBy_to_FlyBy_SameDirection,
        FlyBy_to_FlyBy_OppDirection,
        FlyBy_to_FlyOver_FixedRadius,
        FlyOver_to_FlyOver_FixedRadius,
        FlyOver_to_FlyBy,
        FixedRadius_to_FlyBy
    }

    public enum NavigationSpecifications_BasicGnss
    {
        /// <summary>
        /// The eight members take 0 to 7, and NavigationSpecifications_DmeDme gives Rnav1, Rnav2
        /// and Rnav5 the same values 0, 1 and 2.
        /// </summary>
        Rnav1, Rnav2, Rnav5, RnpApchCatAtoE, RnpApchHeli, Rnp4, Rnp1Aeroplane, Rnp1Heli
    }

    public enum NavigationSpecifications_BasicGnssAmd6
    {
        Rnav1CatAtoE, Rnav2CatAtoE, Rnav5, RnpApchCatAtoE, RnpApchHeli, Rnp4, Rnp1Aeroplane, Rnp1Heli,
        /// <summary>
        /// The first eight members occupy the same positions 0 to 7 as
        /// NavigationSpecifications_BasicGnss, so an integer cast from it lands on the member in
        /// the same slot. Rnp2 and the members after it are appended at 8 to 14.
        /// </summary>
        Rnp2, Rnp03, AdvancedRnp1, AdvancedRnp2, AdvancedRnp03, Rnav1CatH, Rnav2CatH
    }

    public enum NavigationSpecifications_DmeDme
    {
        Rnav1, Rnav2, Rnav5
    }

    /// <summary>
    /// Navigation facility classification type.
    /// </summary>
    public enum NavigationType
    {
        NDB = 0,
        VOR = 1
    }

    /// <summary>
    /// Navigation facility classification type. Note the member order differs from <see cref="NavigationType"/>.
    /// </summary>
    public enum NavigationTypeRefined
    {
        /// <summary>
        /// VOR and NDB take the reverse of NavigationType's values, so converting between the two
        /// enums must go by name; an integer cast of NavigationType.NDB yields
        /// NavigationTypeRefined.VOR.
        /// </summary>
        VOR = 0,
        NDB = 1
    }

    public enum NominalTrackDistancesTransitionType
    {
        FlyBy_to_FlyBy,
        FlyBy_to_FlyOver_FixedRadius,
        FlyOver_to_FlyOver_FixedRadius,
        FlyOver_to_FlyBy,
        FixedRadius_to_FlyBy,
        FixedRadius
    }

    /// <summary>
    /// NumberOfThresholdsVisualCircling enumeration.
    /// </summary>
    public enum NumberOfThresholdsVisualCircling
    {
        /// <summary>
        /// Each member's value equals the count it names, so casting to int gives the number of
        /// thresholds directly, from 1 to 8.
        /// </summary>
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
    }

    /// <summary>
    /// OasAircraftCategory enumeration.
    /// </summary>
    public enum OasAircraftCategory
    {
        CAT_ABCD,
        CAT_H
    }

    /// <summary>
    /// OasApproachCategory enumeration.
    /// </summary>
    public enum OasApproachCategory
    {
        Category_I,
        Category_II,
        Category_II_Autopilot
    }

    public enum PhasesOfFlight_BasicGnss
    {
        STARSID_LT_56KM_from_ARP,
        EN_STARSID_GT_56KM_from_ARP,
        STARIFIAFSID_LT_56KM_from_ARP,
        SID_LT_28KM_from_ARP,
        IF_IAF_MA_LT_56KM_from_ARP,
        FAF,
        MAPt,
        MA_LT_28KM_from_ARP
        // ReSharper restore InconsistentNaming
    }

    public enum PhasesOfFlight_BasicGnssAmd6
    {
        STARSID_LT_56KM_from_ARP,

        EN_STARSID_GT_56KM_from_ARP,

        STARIFIAFSID_LT_56KM_from_ARP,

        SID_LT_28KM_from_ARP,

        IF_IAF_MA_LT_56KM_from_ARP,

        FAF,

        MAPt,

        MA_LT_28KM_from_ARP,

        /// <summary>
        /// The members above repeat PhasesOfFlight_BasicGnss in the same order at 0 to 7.
        /// EN_CONTINENTAL_REMOTE and the members after it are appended at 8 to 13.
        /// </summary>
        EN_CONTINENTAL_REMOTE,

        MAPt_INI_ST_MA_LP_LPV,

        STARSID_GT_56KM_from_ARP,

        SIDMA_LT_28KM_from_ARP,

        STARSIDIFIAFMA_LTE_56KM_from_ARP,

        STARSIDIFIAFMA_LT_56KM_from_ARP
    }

    // ReSharper disable InconsistentNaming
    public enum PhasesOfFlight_DmeDme
    {
        /// <summary>
        /// Members that share a name with PhasesOfFlight_BasicGnss sit at different values:
        /// EN_STARSID_GT_56KM_from_ARP is 0 here and 1 there, and FAF is 3 here and 5 there.
        /// Integer casts between the two enums therefore change meaning.
        /// </summary>
        EN_STARSID_GT_56KM_from_ARP,
        STARIFIAF_LT_56KM_from_ARP,
        SID_LT_28KM_from_ARP,
        FAF
    }

    /// <summary>
    /// RnavAircraftCategory enumeration.
    /// </summary>
    public enum RnavAircraftCategory
    {
        CAT_ABCDE,
        CAT_H
    }

    /// <summary>
    /// RnavTurnSegmentType enumeration.
    /// </summary>
    public enum RnavTurnSegmentType
    {
        IAF,
        FAF,
        IF,
        SID,
        MA
    }

    /// <summary>
    /// SbasApproachCategory enumeration.
    /// </summary>
    public enum SbasApproachCategory
    {
        APV_I,
        APV_II,
    }

    /// <summary>
    /// SectorAltitudeSweepAngleSetting enumeration.
    /// </summary>
    public enum SectorAltitudeSweepAngleSetting
    {
        /// <summary>
        /// Values are positions, not angles: Angle_360 is 1.
        /// </summary>
        Angle_0,
        Angle_360,
        Angle_User
    }
    /// <summary>
    /// TurnPointWaypointTurnType enumeration.
    /// </summary>
    public enum TurnPointWaypointTurnType
    {
        FlyBy = 1,
        FlyOver = 2
    }

    /// <summary>
    /// TurnTemplateAircraftCategory enumeration.
    /// </summary>
    public enum TurnTemplateAircraftCategory
    {
        CAT_AB,
        CAT_CDE
    }

    /// <summary>
    /// TurnTemplateBaseTurnTimings enumeration.
    /// </summary>
    public enum TurnTemplateBaseTurnTimings
    {
        /// <summary>
        /// Each step of 1 adds thirty seconds to the named timing, so the value is twice the
        /// minutes minus 2; for example, Timing_2Minutes30Seconds is 2 × 2.5 − 2 = 3.
        /// TurnTemplateRacetrackTimings and TurnTemplateTimings1To3 give the same names the same
        /// values from 0 to 4.
        /// </summary>
        Timing_1Minute = 0,
        Timing_1Minute30Seconds = 1,
        Timing_2Minutes = 2,
        Timing_2Minutes30Seconds = 3,
        Timing_3Minutes = 4,
        Timing_3Minutes30Seconds = 5,
        Timing_4Minutes = 6
    }

    /// <summary>
    /// TurnTemplateBaseturnNavigationTypes enumeration.
    /// </summary>
    public enum TurnTemplateBaseturnNavigationTypes
    {
        /// <summary>
        /// NDB and VOR keep 0 and 1 as in NavigationType and TurnTemplateNavigationTypes, and
        /// VORDME and NDBDME follow at 2 and 3.
        /// </summary>
        NDB = 0,
        VOR = 1,
        VORDME = 2,
        NDBDME = 3
    }

    /// <summary>
    /// TurnTemplateNavigationTypes enumeration.
    /// </summary>
    public enum TurnTemplateNavigationTypes
    {
        // ReSharper restore InconsistentNaming
        NDB = 0,
        VOR = 1
    }

    /// <summary>
    /// TurnTemplateRacetrackTimings enumeration.
    /// </summary>
    public enum TurnTemplateRacetrackTimings
    {
        Timing_1Minute = 0,
        Timing_1Minute30Seconds = 1,
        Timing_2Minutes = 2,
        Timing_2Minutes30Seconds = 3,
        Timing_3Minutes = 4
    }

    /// <summary>
    /// TurnTemplateTimings1To3 enumeration.
    /// </summary>
    public enum TurnTemplateTimings1To3
    {
        Timing_1Minute = 0,
        Timing_1Minute30Seconds = 1,
        Timing_2Minutes = 2,
        Timing_2Minutes30Seconds = 3,
        Timing_3Minutes = 4
    }

    /// <summary>
    /// VisibilityPenetrationSlope enumeration.
    /// </summary>
    public enum VisibilityPenetrationSlope
    {
        /// <summary>
        /// Yes_No sits between No and Yes at 1, so an ordered comparison such as value &gt; No
        /// covers both Yes_No and Yes.
        /// </summary>
        No = 0,
        Yes_No = 1,
        Yes = 2
    }

    public enum VisualSegmentType
    {
        StraigthIn,
        StraightIn_FAC_Intersects,
        StraightIn_FAC_NotIntersects,
        With_Localiser
    }

    public enum WindTypes
    {
        ICAO_Standard,
        Input_95_Percent,
        Fixed_30kt_56kph,
        Fixed_10kt_19kph,
    }
} // PDToolkit.Tools.PansOps
#pragma warning restore 1591
