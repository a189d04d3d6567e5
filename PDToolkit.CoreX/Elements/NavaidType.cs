/*
 * Navigation aid kinds; zero-based, so the default is Dme.
 */
namespace PDToolkit.Elements
{
    public enum NavaidType
    {
        Dme,
        Ndb,
        Vor
    }
}
