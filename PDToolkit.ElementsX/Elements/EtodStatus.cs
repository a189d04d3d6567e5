/*
 * Construction status codes: planned, under construction, completed, numbered 0 to 2.
 */
namespace PDToolkit.Elements
{
    public enum EtodStatus
    {
        Planned = 0,
        UnderConstruction = 1,
        Completed = 2
    }
}
