using System.ComponentModel;
using PDToolkit.Cad;
using PDToolkit.Utility;

namespace PDToolkit.Tools
{
    /// <summary>
    /// Base class of every PANS-OPS tool: its name, version, settings and change notification.
    /// </summary>
    public abstract class Tool : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when a property of the tool changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets/Sets the name of the tool.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets/Sets the version (tool id) of the tool.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Applies the drawing settings (units, criteria) to the tool.
        /// </summary>
        /// <param name="settings">The drawing settings.</param>
        public virtual void ApplySettings(DrawingSettings settings)
        {
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the named property.
        /// </summary>
        /// <param name="propertyName">Name of the property that changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional reads the event field once. With no handler nothing is called,
            // and a handler removed meanwhile cannot cause a null reference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Writes a message of the tool to the <see cref="MessageLog"/>.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="type">The kind of message.</param>
        protected void LogMessage(string message, LogType type)
        {
            // Passes this tool as the message source; the static tables log with a null source.
            MessageLog.LogMessage(this, type, message);
        }
    }
}
