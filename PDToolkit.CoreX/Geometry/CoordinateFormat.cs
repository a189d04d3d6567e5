/*
 * Formats one to six after NotSpecified; the numbers differ from AngularFormat, e.g.
 * DegreesMinutesSeconds is 4 here, 3 there.
 */
namespace PDToolkit.Geometry
{
    public enum CoordinateFormat
    {
        NotSpecified = 0,
        Cartesian,
        DecimalDegrees,
        DegreesDecimalMinutes,
        DegreesMinutesSeconds,
        CadDegreesMinutesSeconds,
        CompactDegreesMinutesSeconds
    }
}
