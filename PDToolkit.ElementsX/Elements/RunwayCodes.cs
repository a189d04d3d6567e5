using System.Linq;

namespace PDToolkit.Elements
{
    /// <summary>
    /// RunwayCodes is a classification of the runway relative to its surrounding environment.
    /// </summary>
    public enum RunwayCodes
    {
        /// <summary>
        /// Clear out obstacles in runway environment
        /// </summary>
        User = 0,
        /// <summary>
        /// Clear out obstacles in runway environment
        /// </summary>
        Code1 = 1,
        /// <summary>
        /// Protect the flight in this runway environment from obstacles
        /// </summary>
        Code2 = 2,
        /// <summary>
        /// Operationally important to protect the flight. This means in other words that the obstacles must be shown as lighted.
        /// </summary>
        Code3 = 3,
        /// <summary>
        ///  Pilots should be told where to perform the enroute climb. 
        /// </summary>
        Code4 = 4
    }
}
