using System;
using System.Diagnostics;
using PDToolkit.Utility;

namespace PDToolkit.Cad
{
    /// <summary>
    /// Holds at most one handler, which supplies the current DrawingSettings when asked.
    /// </summary>
    public class DrawingSettingDelegate
    {
        private EventHandler<EventArgs<DrawingSettings>> _CurrentSettingsRequired;

        public event EventHandler<EventArgs<DrawingSettings>> CurrentSettingsRequired
        {
            add
            {
                // Only one implementation of this delegate is expected to exist at any time, and will be hooked
                // up right at the very beginning of the toolkit eg. in the static constructor of each tool.
                // If we define a static singleton class for this, we can happily rely
                // on the last guy to set up the CurrentSettingsRequired method to win.  On the other hand, if we
                // allow for multiple settings objects, we might think that an easy way to ensure that the right
                // settings will always be used.  In our case, we do NOT WANT this behaviour - having multiple event
                // subscribers causes problems with things like the units, criteria etc. regularly not reverting to
                // their expected values because the last guy to set them up wasn't who we expected it to be.

                Debug.Assert(_CurrentSettingsRequired == null, "An event handler has already been set up on the DrawingSettingDelegate - " +
                    "this will potentially result in multiple DrawingSettings being passed in (so last one set will win).");
                
                // With asserts compiled out, a second add is silently dropped, so the first
                // handler stays.
                if (_CurrentSettingsRequired == null)
                {
                    _CurrentSettingsRequired += value;
                }
            }
            remove
            {
                // Removing the handler empties the slot, which lets a new one be added.
                _CurrentSettingsRequired -= value;
            }
        }

        /// <summary>
        /// Returns the current settings via the delegate that was set up for the CurrentSettingsRequired event.
        /// </summary>
        public DrawingSettings GetCurrentSettings()
        {
            // Stays null when no handler is hooked up, so callers must cope with null.
            DrawingSettings val = null;
            Debug.Assert(_CurrentSettingsRequired != null, "No event handler has been set up on the " +
                "DrawingSettingDelegate - this will potentially result in crashes within the business " +
                "logic libraries if they depend on a value from the settings.\n\n(If you believe that an " +
                "event handler should have been set and it's in the static constructor of the derived " +
                "DrawingSettings class, make sure you've called something on that class to ensure that " +
                "the static constructor has been invoked.)");

            // Without the assert, this check keeps a missing handler from being invoked.
            if (_CurrentSettingsRequired != null)
            {
                var eventargs = new EventArgs<DrawingSettings>();
                _CurrentSettingsRequired(this, eventargs);
                // The result is whatever the handler stored in Value; nothing here checks it.
                val = eventargs.Value;
            }
            return val;
        }
    }
}
