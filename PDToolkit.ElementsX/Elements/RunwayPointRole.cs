namespace PDToolkit.Elements
{
    /// <summary>
    /// Defines the role of the runway start or threshold.
    /// </summary>
    public enum RunwayPointRole
    {
        /// <summary>
        /// Not specified
        /// </summary>
        NotSpecified,
        /// <summary>
        /// Abeam elevation
        /// </summary>
        AbeamElevation,
        /// <summary>
        /// Abeam glideslope
        /// </summary>
        AbeamGlideslope,
        /// <summary>
        /// Abeam PAR
        /// </summary>
        AbeamPar,
        /// <summary>
        /// Abeam RER
        /// </summary>
        AbeamRer,
        /// <summary>
        /// Abeam TD
        /// </summary>
        AbeamTdr,
        /// <summary>
        /// End of Displaced Runway Threshold
        /// </summary>
        DisThr,
        /// <summary>
        /// End of Runway
        /// </summary>
        End,
        /// <summary>
        /// Land And Hold Short Operation Point
        /// </summary>
        Lahso,
        /// <summary>
        /// Mid Point of Runway
        /// </summary>
        Mid,
        /// <summary>
        /// Starting point
        /// </summary>
        Start,
        /// <summary>
        /// Start of Runway
        /// </summary>
        StartRun,
        /// <summary>
        /// Touchdown Zone
        /// </summary>
        Tdz,
        /// <summary>
        /// Runway Threshold
        /// </summary>
        Thr,
        /// <summary>
        /// Other
        /// </summary>
        Other
    }
}
