/*
 * Altimeter kind, pressure or radio; the default zero is Pressure.
 */
namespace PDToolkit.Elements
{
    public enum AltimeterType
    {
        Pressure,
        Radio
    }
}
