/*
 * Extended data positions: six header slots, with the payload starting at index six.
 */
namespace PDToolkit.Cad
{
    public enum XdataIndex
    {
        RegApp = 0,
        ClassName = 1,
        Criteria = 2,
        UniqueId = 3,
        DateTime = 4,
        Handle = 5,
        StartOfData = 6
    }
}
