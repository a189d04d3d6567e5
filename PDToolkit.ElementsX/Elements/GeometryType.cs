/*
 * Geometry kinds with explicit codes; None (0) marks no geometry.
 */
namespace PDToolkit.Elements
{
    public enum GeometryType
    {
        None = 0,
        Point = 1,
        Line = 2,
        Polygon = 3
    }
}
