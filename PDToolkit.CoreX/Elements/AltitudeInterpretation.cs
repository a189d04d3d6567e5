/*
 * Altitude interpretation codes one to five, zero meaning not specified.
 */
namespace PDToolkit.Elements
{
    public enum AltitudeInterpretation
    {
        NotSpecified = 0,
        LA = 1,
        BH = 2,
        L = 3,
        B = 4,
        Other = 5
    }
}
