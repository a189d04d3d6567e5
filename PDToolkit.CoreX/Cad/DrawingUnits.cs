/*
 * Drawing length units whose numbers equal the same-named HorizontalUnits members.
 */
namespace PDToolkit.Cad
{
    public enum DrawingUnits
    {
        NauticalMiles = 4,
        Kilometres = 5,
        Feet = 2,
        Metres = 1
    }
}
