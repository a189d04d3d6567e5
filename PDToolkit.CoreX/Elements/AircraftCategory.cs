namespace PDToolkit.Elements
{
    /// <summary>
    /// Aircraft type, facilitates the design of instrument flight procedures.
    /// </summary>
    [System.Flags]
    public enum AircraftCategory
    {
        NotSpecified = 0,

        /// <summary>
        /// Up to 169 km/h.
        /// </summary>
        A = 1,
        /// <summary>
        /// The shifts give 2, 4 and 8, filling the bits below B (16).
        /// </summary>
        A20 = A << 1,
        A30 = A << 2,
        A35 = A << 3,
        /// <summary>
        /// 170 to 224 km/h.
        /// </summary>
        B = 16,
        /// <summary>
        /// 225 to 260 km/h.
        /// </summary>
        C = 32,
        /// <summary>
        /// 261 to 307 km/h.
        /// </summary>
        D = 64,
        /// <summary>
        /// 308 to 391 km/h.
        /// </summary>
        E = 256,

        H = 512,

        /// <summary>
        /// These masks include plain A only, not A20, A30 or A35; e.g. ABC is 1|16|32 = 49.
        /// </summary>
        AB = A | B,
        ABC = A | B | C,
        ABCD = A | B | C | D,
        BCD = B | C | D,
        CD = C | D,
        CDE = C | D | E,
        DE = D | E,

        Other = 32768
    }
}
