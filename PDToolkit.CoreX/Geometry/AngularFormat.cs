namespace PDToolkit.Geometry
{
    /// <summary>
    /// Angular unit format.
    /// </summary>
    public enum AngularFormat
    {
        NotSpecified = 0,
        DecimalDegrees = 1,
        DegreesDecimalMinutes = 2,
        /// <summary>
        /// AIXM compliant format; DDMMSS.ssssN.
        /// </summary>
        DegreesMinutesSeconds = 3,
        /// <summary>
        /// CAD format; DD°MM'SS.ss".
        /// </summary>
        CadDegreesMinutesSeconds = 4,
        /// <summary>
        /// PANS-AIM compliant format; DDMMSSNDDDMMSSW.
        /// </summary>
        CompactDegreesMinutesSeconds = 6,
        /// <summary>
        /// Declaration order differs from numeric order: 5 and 7 sit around
        /// CompactDegreesMinutesSeconds, which is 6.
        /// </summary>
        DecimalDegreesWestEast = 5,
        DecimalDegreesPlusMinus = 7
    }
}
