/*
 * Departure procedure kinds; zero-based, so the default is EngineOut.
 */
namespace PDToolkit.Elements
{
    public enum SidType
    {
        EngineOut,
        Conventional,
        RNAV,
        FlightManagementSystem,
        Other
    }
}
