/*
 * ATC reporting codes one to four, zero meaning not specified.
 */
namespace PDToolkit.Elements
{
    public enum AtcReportType
    {
        NotSpecified = 0,
        Compulsory = 1,
        OnRequest = 2,
        NoReport = 3,
        Other = 4
    }
}
