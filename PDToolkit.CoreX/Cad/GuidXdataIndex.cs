/*
 * Extended data positions: registered application, identifier, then payload from index two.
 */
namespace PDToolkit.Cad
{
    public enum GuidXdataIndex
    {
        RegApp = 0,
        UniqueId = 1,
        StartOfData = 2
    }
}
