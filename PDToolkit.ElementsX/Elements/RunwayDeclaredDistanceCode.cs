namespace PDToolkit.Elements
{
    /// <summary>
    /// Defines the publication mode of the used distances.
    /// </summary>
    public enum RunwayDeclaredDistanceCode
    {
        /// <summary>
        /// Landing distance available
        /// </summary>
        LDA = 1,
        /// <summary>
        /// Take-off run available
        /// </summary>
        TORA,
        /// <summary>
        /// Take-off distance available
        /// </summary>
        TODA,
        /// <summary>
        /// Accelerate-stop distance available
        /// </summary>
        ASDA,
        /// <summary>
        /// Displaced landing threshold
        /// </summary>
        DPLM,
        /// <summary>
        /// Other
        /// </summary>
        Other
    }
}
