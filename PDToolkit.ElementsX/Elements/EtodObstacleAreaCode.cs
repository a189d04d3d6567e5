namespace PDToolkit.Elements
{
    /// <summary>
    /// Defines the code for the obstacle area.
    /// </summary>
    public enum EtodObstacleAreaCode
    {
        /// <summary>
        /// No member is 0, so a default value matches no area.
        /// </summary>
        Area1 = 1,
        Area2 = 2,
        Area3 = 3,
        Area4 = 4
    }
}
