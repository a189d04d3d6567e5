namespace PDToolkit.Elements
{
    /// <summary>
    /// ARINC IF Coding
    /// </summary>
    public enum ArincIfCoding
    {
        /// <summary>
        /// IF is 0, so an unset field reads as IF.
        /// </summary>
        IF,
        Other
    }
}
