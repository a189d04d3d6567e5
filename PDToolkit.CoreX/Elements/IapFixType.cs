namespace PDToolkit.Elements
{
    /// <summary>
    /// Instrument approach procedure fix type.
    /// </summary>
    public enum IapFixType
    {
        /// <summary>
        /// Zero is NotSpecified, so an unset value is never an initial approach fix.
        /// </summary>
        NotSpecified = 0,
        /// <summary>
        /// Initial Approach Fix.
        /// </summary>
        InitialApproachFix = 1,
        /// <summary>
        /// Intermediate Approach Fix.
        /// </summary>
        IntermediateApproachFix = 2,
        /// <summary>
        /// Final Approach Fix.
        /// </summary>
        FinalApproachFix = 3,
        /// <summary>
        /// Missed Approach Point.
        /// </summary>
        MissedApproachPoint = 4,
        Other = 5
    }
}
