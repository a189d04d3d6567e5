/*
 * KML view choice numbered from one, so zero matches no member.
 */
namespace PDToolkit.Cad
{
    public enum KmlMode
    {
        PilotView = 1,
        TrackView = 2
    }
}
