/*
 * Contract converting horizontal and vertical distances into drawing units, one overload each.
 */
using PDToolkit.Geometry;

namespace PDToolkit.Cad
{
    public interface IDrawingSettings
    {
        double ConvertToDwgUnits(HorizontalDistance distance);
        double ConvertToDwgUnits(VerticalDistance distance);
    }
}
