/*
 * Frequency units from hertz to gigahertz, one to four; zero is unspecified.
 */
namespace PDToolkit.Geometry
{
    public enum FrequencyUnits
    {
        NotSpecified = 0,
        Hertz = 1,
        KiloHertz = 2,
        MegaHertz = 3,
        GigaHertz = 4
    }
}
