namespace PDToolkit.Elements
{
    /// <summary>
    /// Type of an aerodrome.
    /// </summary>
    public enum AerodromeType
    {
        /// <summary>
        /// Aerodrome
        /// </summary>
        AerodromeOnly = 1,

        /// <summary>
        /// Aerodrome and heliport
        /// </summary>
        AerodromeHeliport,

        /// <summary>
        /// Heliport
        /// </summary>
        HeliportOnly,

        /// <summary>
        /// Landing site
        /// </summary>
        LandingSite
    }
}
