/*
 * Bearing reference kinds one to seven; zero is NotSpecified and the default.
 */
namespace PDToolkit.Geometry
{
    public enum BearingType
    {
        NotSpecified = 0,
        TrueTrack = 1,
        MagneticTrack = 2,
        TrueBearing = 3,
        MagneticBearing = 4,
        Heading = 5,
        VorRadial = 6,
        Other = 7
    }
}
