using System;

namespace PDToolkit.Elements
{
    /// <summary>
    /// Classification of the runway accodring to the approaches available.
    /// </summary>
    public enum RunwayClassifications
    {
        /// <summary>
        /// Runway with visual approach procedures.
        /// </summary>
        Visual = 1,
        /// <summary>
        /// A runway served by a nonprecision approach procedure.
        /// </summary>
        NonPrecisionApproach,
        /// <summary>
        /// A runway served by a precision approach procedure and associated with a CAT I operational landing minima as defined by Annex 6.
        /// </summary>
        PrecisionApproachCAT_I,
        /// <summary>
        /// A runway served by a precision approach procedure and associated with:
        /// (a)A CAT II or CAT III operational landing minima as defined by Annex 6; or
        /// (b)a Type A or B surface as defined by Annex 14, PANS-OPS.
        /// </summary>
        PrecisionApproachCAT_II_III
    }
}
