namespace PDToolkit.Core
{
    /// <summary>
    /// Unit factors and navigation constants, following ICAO Annex 5.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The table the constants follow.
        /// </summary>
        public static ConstantsTable Table { get; set; }

        /// <summary>
        /// Metres in one foot.
        /// </summary>
        public const double MetresInFeet = 0.3048;

        /// <summary>
        /// Metres in one nautical mile.
        /// </summary>
        public const double MetresInNauticalMile = 1852.0;

        /// <summary>
        /// Feet in one nautical mile.
        /// </summary>
        public const double FeetInNauticalMile = MetresInNauticalMile / MetresInFeet;

        /// <summary>
        /// Metres in one statute mile.
        /// </summary>
        public const double MetresInMile = 1609.344;

        /// <summary>
        /// Feet in one statute mile.
        /// </summary>
        public const double FeetInMile = 5280.0;

        /// <summary>
        /// The ratio of a circle's circumference to its diameter.
        /// </summary>
        public const double Pi = System.Math.PI;

        /// <summary>
        /// Navigation constants of PANS-OPS.
        /// </summary>
        public static class Navigation
        {
            /// <summary>
            /// Rate of turn constant k of R = k·tan(bank) / (π·V), V in km/h.
            /// </summary>
            public const double RateOfTurnKmPerHour = 6355.0;

            /// <summary>
            /// Rate of turn constant k of R = k·tan(bank) / (π·V), V in knots.
            /// </summary>
            public const double RateOfTurnKnots = 3431.0;
        }
    }
}
