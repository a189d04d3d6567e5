namespace PDToolkit.Elements
{
    /// <summary>
    /// An enumeration of the day periods available.
    /// </summary>
    public enum DayPeriodCode
    {
        /// <summary>
        /// Daytime
        /// </summary>
        Day = 1,
        /// <summary>
        /// Nighttime
        /// </summary>
        Night,
        /// <summary>
        /// Daytime and nighttime
        /// </summary>
        DayAndNight,
        /// <summary>
        /// Other
        /// </summary>
        Other
    }
}
