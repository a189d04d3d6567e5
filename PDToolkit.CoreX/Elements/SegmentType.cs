namespace PDToolkit.Elements
{
    public enum SegmentType
    {
        /// <summary>
        /// Zero is NotSpecified; values 1 to 5 run from Arrival to MissedApproach, and Departure
        /// takes 6.
        /// </summary>
        NotSpecified = 0,
        /// <summary>
        /// Arrival segment of an IFP.
        /// </summary>
        Arrival = 1,
        /// <summary>
        /// Initial Approach segment of an IFP.
        /// </summary>
        Initial = 2,
        /// <summary>
        /// Intermediate Approach segment of an IFP.
        /// </summary>
        Intermediate = 3,
        /// <summary>
        /// Final Approach segment of an IFP.
        /// </summary>
        Final = 4,
        /// <summary>
        /// Climb segment after a go-around.
        /// </summary>
        MissedApproach = 5,
        /// <summary>
        /// Departure route.
        /// </summary>
        Departure = 6
    }
}
