/*
 * Length units, metres or feet, sharing HorizontalUnits numbers one and two.
 */
namespace PDToolkit.Geometry
{
    public enum LinearUnits
    {
        NotSpecified = 0,
        Metres = 1,
        Feet = 2
    }
}
