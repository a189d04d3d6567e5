namespace PDToolkit.Geometry
{
    public enum GradientConversionUnits
    {
        NotSpecified = 0,
        Gradient = 1,
        /// <summary>
        /// Metres per nautical mile.
        /// </summary>
        MetrePerNM = 2,
        /// <summary>
        /// Feet per nautical mile.
        /// </summary>
        FeetPerNM = 3,
        /// <summary>
        /// Metres per kilometre.
        /// </summary>
        MetrePerKM = 4,
        /// <summary>
        /// Feet per kilometre.
        /// </summary>
        FeetPerKM = 5,
        /// <summary>
        /// Slope1X is the reciprocal: a slope of 0.05 becomes 20, written 1 in 20.
        /// </summary>
        Slope = 6,
        /// <summary>
        /// Reciprocal of slope e.g. 1 in 20. Expressed as 1x.
        /// </summary>
        Slope1X = 7
    }
}
