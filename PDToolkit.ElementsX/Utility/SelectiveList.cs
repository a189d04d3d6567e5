using System;
using System.Collections.Generic;

namespace PDToolkit.Utility
{
    /// <summary>
    /// A list with one selected value.
    /// </summary>
    /// <typeparam name="T">Type of the items.</typeparam>
    public class SelectiveList<T> : List<T>
    {
        /// <summary>
        /// No check ties this to the items, so a value not in the list can be selected.
        /// </summary>
        private T _SelectedValue;

        /// <summary>
        /// Raised each time <see cref="SelectedValue"/> is set.
        /// </summary>
        public event EventHandler<EventArgs<T>> SelectedValueChanged;

        /// <summary>
        /// Gets/Sets the selected value; setting it raises <see cref="SelectedValueChanged"/>.
        /// </summary>
        public T SelectedValue
        {
            get { return _SelectedValue; }
            set
            {
                _SelectedValue = value;
                // This is raised even when the value is unchanged, and handlers run before the
                // setter returns.
                SelectedValueChanged?.Invoke(this, new EventArgs<T>(value));
            }
        }
    }
}
