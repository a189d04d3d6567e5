/*
 * Waypoint turn behaviour, fly-by or fly-over; zero means not specified.
 */
namespace PDToolkit.Elements
{
    public enum WaypointTurnType
    {
        NotSpecified = 0,
        FlyBy = 1,
        FlyOver = 2
    }
}
