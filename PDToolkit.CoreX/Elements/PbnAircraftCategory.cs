/*
 * Combinable PBN category flags sharing AircraftCategory's bit values for A, B, C, D and H.
 */
namespace PDToolkit.Elements
{
    /// <summary>
    /// PBN aircraft type.
    /// </summary>
    [System.Flags]
    public enum PbnAircraftCategory
    {
        NotSpecified = 0,
        A = 1,
        B = 16,
        C = 32,
        D = 64,
        Dl = 128,

        H = 512
    }
}
