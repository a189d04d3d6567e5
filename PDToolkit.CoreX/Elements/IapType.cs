/*
 * Instrument approach types numbered from zero, so the default is LlzBackcourse, with Other last
 * at eighteen.
 */
namespace PDToolkit.Elements
{
    public enum IapType
    {
        LlzBackcourse,
        RNAV,
        FlightManagementSystem,
        InstrumentGuidanceSystem,
        HelicopterToRunway,
        InstrumentLandingSystem,
        LaasGpsGls,
        WaasGps,
        LocalizerOnly,
        MicrowaveLandingSystem,
        NDB,
        GlobalPositioningSystem,
        /// <summary>
        /// A separate value from RNAV, 12 here against 1.
        /// </summary>
        AreaNavigation,
        TACAN,
        SimplifiedDirectionalFacility,
        VOR,
        MlsTypeA,
        MlsTypeBC,
        Other
    }
}
