namespace PDToolkit.Elements
{
    /// <summary>
    /// NorthReferenceType is an enumeration for the type of a north reference.
    /// </summary>
    public enum NorthReferenceType
    {
        /// <summary>
        /// True North.
        /// </summary>
        TrueNorth = 1,
        /// <summary>
        /// Magnetic North
        /// </summary>
        MagneticNorth,
        /// <summary>
        /// Grid North.
        /// </summary>
        Grid,
        /// <summary>
        /// Other.
        /// </summary>
        Other
    }
}
