/*
 * Arrival procedure kinds; zero-based, so the default is Conventional.
 */
namespace PDToolkit.Elements
{
    public enum StarType
    {
        Conventional,
        RNAV,
        FlightManagementSystem,
        Other
    }
}
