namespace PDToolkit.Elements
{
    /// <summary>
    /// An enum detailing the geometry type of the element.
    /// </summary>
    public enum EtodGeometryType
    {
        /// <summary>
        /// A single point.
        /// </summary>
        Point = 0,
        /// <summary>
        /// A line.
        /// </summary>
        Line = 1,
        /// <summary>
        /// A polygon / area.
        /// </summary>
        Polygon = 2
    }
}
