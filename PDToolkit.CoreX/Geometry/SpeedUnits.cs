/*
 * Speed units one to nine, mixing per-hour, per-minute and per-second rates; zero is unspecified.
 */
namespace PDToolkit.Geometry
{
    public enum SpeedUnits
    {
        NotSpecified = 0,
        KmPerHour = 1,
        Knots = 2,
        Mach = 3,
        MetresPerMin = 4,
        MetresPerSec = 5,
        FeetPerMin = 6,
        FeetPerSec = 7,
        KmPerSec = 8,
        NMPerSec = 9
    }
}
