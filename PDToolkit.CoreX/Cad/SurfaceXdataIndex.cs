/*
 * Surface extended data positions: application, description, then data from index two.
 */
namespace PDToolkit.Cad
{
    public enum SurfaceXdataIndex
    {
        RegApp = 0,
        Description = 1,
        StartOfData = 2
    }
}
