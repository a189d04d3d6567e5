namespace PDToolkit.Elements
{
    /// <summary>
    /// Class for <see cref="DesignatedPoint"/> type.
    /// </summary>
    public enum DesignatedPointType
    {
        /// <summary>
        /// Significant point designator.
        /// </summary>
        Icao = 1,
        /// <summary>
        /// A designator for points used to identify aerodrome control and reporting points.
        /// </summary>
        AdHp = 2,
        /// <summary>
        /// The designator is not a point name from a standard list. Rather it identifies a 
        /// point by a compass direction and a distance from a navigation aid or a pair of 
        /// compass directions and the distance from two navigation aids. GPS-defined point.
        /// </summary>
        Coordinate = 3,
        /// <summary>
        /// Other type of designated point.
        /// </summary>
        Other = 4
    }
}
