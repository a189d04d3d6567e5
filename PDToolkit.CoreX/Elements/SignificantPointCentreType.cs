/*
 * Centre facility types for a significant point; the default zero is NotSpecified.
 */
namespace PDToolkit.Elements
{
    public enum SignificantPointCentreType
    {
        NotSpecified,
        Dpn,
        Dme,
        Mkr,
        Ndb,
        Tacan,
        Vor
    }
}
