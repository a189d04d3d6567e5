/*
 * Speed kinds one to four; zero means not specified.
 */
namespace PDToolkit.Geometry
{
    public enum SpeedType
    {
        NotSpecified = 0,
        IndicatedAirSpeed = 1,
        TrueAirSpeed = 2,
        GroundSpeed = 3,
        Other = 4
    }
}
