namespace PDToolkit.Elements
{
    /// <summary>
    /// An enum defining the different classifications of obstacle identification surface types.
    /// </summary>
    public enum AsmSurfaceType
    {
        /// <summary>
        /// A surface type based on Annex 14, Cap 168.
        /// </summary>
        Annex14Cap168 = 1,
        /// <summary>
        /// A VFR surface type.
        /// </summary>
        Vfr,
    }
}
