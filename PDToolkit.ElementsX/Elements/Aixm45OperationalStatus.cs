namespace PDToolkit.Elements
{
    /// <summary>
    /// The current operational status of the aerodrome.
    /// </summary>
    public enum Aixm45OperationalStatus
    {
        /// <summary>
        /// NotSpecified is 0, so an unset field reads as NotSpecified.
        /// </summary>
        NotSpecified,
        WorkInProgress,
        Parked,
        Closed,
        Failure,
        SecondaryPowerInOperation,
        Other
    }
}
