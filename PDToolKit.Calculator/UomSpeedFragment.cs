/*
 * Converts a speed between kilometres per hour, knots and metres per second shown in three text
 * fields. When a field loses focus or gets Enter, ControlValidation confirms it holds a number.
 * CalculateAll then converts it through a Speed value into the other two fields, all formatted
 * with Speed.NumberDecimalDigits.
 */
using System;

using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Support.V4.App;
using PDToolkit.Geometry;

namespace PDToolKit.Calculator
{
    public class UomSpeedFragment : Android.Support.V4.App.Fragment, Android.Views.View.IOnKeyListener, Android.Views.View.IOnFocusChangeListener
    {
        private const string TAG = "UnitConversionSpeed";

        /// <summary>
        /// Each of the three fields is an input when edited and an output when another field is
        /// edited.
        /// </summary>
        private EditText edtKph;
        private EditText edtKnots;
        private EditText edtMeterPerSec;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The layout is inflated with attachToRoot set to false, because the fragment manager
            // attaches the returned view.
            View view = inflater.Inflate(Resource.Layout.speedconversions, container, false);
            edtKph = view.FindViewById<EditText>(Resource.Id.uom_kph);
            edtKph.SetOnKeyListener(this);
            edtKph.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtKnots = view.FindViewById<EditText>(Resource.Id.uom_knots);
            edtKnots.SetOnKeyListener(this);
            edtKnots.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtMeterPerSec = view.FindViewById<EditText>(Resource.Id.uom_mps);
            edtMeterPerSec.SetOnKeyListener(this);
            edtMeterPerSec.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            return view;
        }

        #region Helper functions

        /// <summary>
        /// Accepts only a "Numeric" tag whose text parses as a double. Any exception, including a
        /// missing tag, sets the error icon and message, while an unknown tag is only logged.
        /// </summary>
        private bool ControlValidation(EditText edit)
        {
            bool result = true;

            try
            {
                switch (edit.Tag.ToString())
                {
                    case "Numeric":
                        double num = double.Parse(edit.Text);
                        break;
                    default:
                        Log.Debug(TAG, "Unrecognized EditTex Tag:" + edit.Tag.ToString());
                        result = false;
                        break;
                }
            }
            catch
            {
                var icon = Resources.GetDrawable(Resource.Drawable.ic_error);
                icon.SetBounds(0, 0, icon.IntrinsicWidth, icon.IntrinsicHeight);
                edit.SetError("Invalid Input", icon);
                result = false;
            }

            return result;
        }
        /// <summary>
        /// The Speed is created from the edited text and marked as ground speed before any
        /// conversion. The id branch then sets the source units, and only the other two fields are
        /// written. An id outside the three leaves every field unchanged.
        /// </summary>
        private void CalculateAll(EditText edit)
        {
            Speed speed = new Speed(edit.Text);
            speed.Type = SpeedType.GroundSpeed;

            if (edit.Id == Resource.Id.uom_kph)
            {
                speed.Units = SpeedUnits.KmPerHour;

                edtKnots.Text = speed.ConvertTo(SpeedUnits.Knots).ToString(Speed.NumberDecimalDigits);
                edtMeterPerSec.Text = speed.ConvertTo(SpeedUnits.MetresPerSec).ToString(Speed.NumberDecimalDigits);
            }
            else if (edit.Id == Resource.Id.uom_knots)
            {
                speed.Units = SpeedUnits.Knots;

                edtKph.Text = speed.ConvertTo(SpeedUnits.KmPerHour).ToString(Speed.NumberDecimalDigits);
                edtMeterPerSec.Text = speed.ConvertTo(SpeedUnits.MetresPerSec).ToString(Speed.NumberDecimalDigits);
            }
            else if (edit.Id == Resource.Id.uom_mps)
            {
                speed.Units = SpeedUnits.MetresPerSec;

                edtKnots.Text = speed.ConvertTo(SpeedUnits.Knots).ToString(Speed.NumberDecimalDigits);
                edtKph.Text = speed.ConvertTo(SpeedUnits.KmPerHour).ToString(Speed.NumberDecimalDigits);
            }
        }
        #endregion

        #region IOnKeyListener
        public bool OnKey(View v, Android.Views.Keycode keyCode, KeyEvent e)
        {
            bool handled = false;

            // Consumes the Enter key-down only when validation fails, so an invalid entry stops
            // Enter from being handled further; valid input is converted and the key is passed on.
            if (e.KeyCode == Keycode.Enter && e.Action == KeyEventActions.Down)
            {
                EditText edit = v as EditText;
                if (ControlValidation(edit))
                {
                    CalculateAll(edit);
                }
                else
                {
                    handled = true;
                }

            }
            return handled;
        }
        #endregion IOnKeyListener

        #region IOnFocusChangeListener
        public void OnFocusChange(View v, bool hasFocus)
        {
            // Gaining focus is ignored. Losing focus with a valid number converts it, while an
            // invalid one only keeps its error mark.
            if (hasFocus == false)
            {
                EditText edit = v as EditText;
                if (ControlValidation(edit))
                {
                    CalculateAll(edit);
                }
            }
        }

        #endregion IOnFocusChangeListener

    }
}
