/*
 * Fix roles, zero-based with no unspecified member, so the default is ArrivalFix.
 */
namespace PDToolkit.Elements
{
    public enum WaypointType
    {
        ArrivalFix,
        InitialApproachFix,
        IntermediateApproachFix,
        FinalApproachFix,
        OcaOch,
        StartOfClimb,
        MissedApproachFix,
        DepartureFix
    }
}
