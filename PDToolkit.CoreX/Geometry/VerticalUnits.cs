namespace PDToolkit.Geometry
{
    /// <summary>
    /// FlightLevel (3) and StandardMetres (4) have no counterpart in LinearUnits.
    /// </summary>
    public enum VerticalUnits
    {
        NotSpecified = 0,
        Metres = 1,
        Feet = 2,
        /// <summary>
        /// Use with standard atmosphere only.
        /// </summary>
        FlightLevel = 3,
        /// <summary>
        /// Used with standard atmosphere only.  Used with flight levels only (assumes barometric altimeter setting to standard).
        /// </summary>
        StandardMetres = 4
    }
}
