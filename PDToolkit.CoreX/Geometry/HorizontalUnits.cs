/*
 * Horizontal distance units one to five; zero means not specified.
 */
namespace PDToolkit.Geometry
{
    public enum HorizontalUnits
    {
        NotSpecified = 0,
        Metres = 1,
        Feet = 2,
        StatuteMiles = 3,
        NauticalMiles = 4,
        Kilometres = 5
    }
}
