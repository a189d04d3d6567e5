/*
 * Metric or imperial system; zero-based, so the default is Metric.
 */
namespace PDToolkit.Geometry
{
    public enum MeasurementSystem
    {
        Metric,
        Imperial
    }
}
