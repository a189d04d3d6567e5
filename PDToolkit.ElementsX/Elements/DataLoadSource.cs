using System.Linq;

namespace PDToolkit.Elements
{
    /// <summary>
    /// Indicates how the element was loaded.
    /// </summary>
    public enum DataLoadSource
    {
        /// <summary>
        /// The source was not specified.
        /// </summary>
        NotSpecified,
        /// <summary>
        /// Loaded from a file.
        /// </summary>
        File,
        /// <summary>
        /// Loaded from a database.
        /// </summary>
        Database
    }
}
