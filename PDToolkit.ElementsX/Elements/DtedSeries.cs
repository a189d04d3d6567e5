namespace PDToolkit.Elements
{
    /// <summary>
    /// Indicates the DTED data series.
    /// </summary>
    public enum DtedSeries
    {
        /// <summary>
        /// DTED level 1
        /// </summary>
        Level1 = 1,
        /// <summary>
        /// DTED level 2
        /// </summary>
        Level2
    }

}
