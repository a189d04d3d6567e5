/*
 * Vertical reference codes one to seven, with zero meaning not specified.
 */
namespace PDToolkit.Elements
{
    public enum VerticalDistanceReference
    {
        NotSpecified = 0,
        HEI = 1,
        ALT = 2,
        W84 = 3,
        QFE = 4,
        QNH = 5,
        STD = 6,
        Other = 7
    }
}
