namespace PDToolkit.Utility
{
    /// <summary>
    /// Event data carrying one value.
    /// </summary>
    /// <typeparam name="T">Type of the value.</typeparam>
    public class EventArgs<T> : System.EventArgs
    {
        /// <summary>
        /// Creates event data with a default value.
        /// </summary>
        public EventArgs()
        {
        }

        /// <summary>
        /// Creates event data with the given value.
        /// </summary>
        /// <param name="value">The value.</param>
        public EventArgs(T value)
        {
            // Stored as given, null included; the parameterless constructor instead leaves Value
            // at default(T).
            Value = value;
        }

        /// <summary>
        /// Gets/Sets the value.
        /// </summary>
        public T Value { get; set; }
    }
}
