/*
 * Two-state projection override switch; the default zero means None.
 */
namespace PDToolkit.Cad
{
    public enum ProjectionOverride
    {
        None,
        All
    }
}
