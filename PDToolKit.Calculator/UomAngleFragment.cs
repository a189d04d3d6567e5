/*
 * Converts an angle between decimal degrees, radians and degrees-minutes-seconds shown in five
 * text fields. Each field is checked and recalculated when it loses focus or when Enter is
 * pressed. ControlValidation checks that the edited field holds a number, then CalculateAll builds
 * an Angle from that field and rewrites the other forms. Parsing and formatting are left to the
 * Angle type.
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
    public class UomAngleFragment : Android.Support.V4.App.Fragment, Android.Views.View.IOnKeyListener, Android.Views.View.IOnFocusChangeListener
    {
        private const string TAG = "UnitConversionSpeed";

        private EditText edtDecDeg;
        private EditText edtRadians;
        private EditText edtDeg;
        private EditText edtMin;
        private EditText edtSec; 

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.angleconversion, container, false);
            edtDecDeg = view.FindViewById<EditText>(Resource.Id.decdeg);
            edtDecDeg.SetOnKeyListener(this);            
            // Focus loss is sent to OnFocusChange through the FocusChange event rather than a
            // registered listener, and the same wiring is repeated for each of the five fields.
            edtDecDeg.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtRadians = view.FindViewById<EditText>(Resource.Id.radians);
            edtRadians.SetOnKeyListener(this);
            edtRadians.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtDeg = view.FindViewById<EditText>(Resource.Id.deg);
            edtDeg.SetOnKeyListener(this);
            edtDeg.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtMin = view.FindViewById<EditText>(Resource.Id.min);
            edtMin.SetOnKeyListener(this);
            edtMin.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtSec = view.FindViewById<EditText>(Resource.Id.sec);
            edtSec.SetOnKeyListener(this);
            edtSec.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            return view;
        }

        #region Helper functions

        /// <summary>
        /// Returns true only when the field's Tag is "Numeric" and its text parses as a double. An
        /// unknown tag is logged and rejected without an error mark. A parse failure, or any other
        /// exception such as a missing Tag, shows the ic_error icon with "Invalid Input" on the
        /// field.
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
        /// Recomputes only the fields other than the one edited; the source field is never
        /// rewritten, so the user's text stays as typed.
        /// </summary>
        private void CalculateAll(EditText edit)
        {
            if (edit.Id == Resource.Id.decdeg)
            {
                Angle angle = new Angle(edit.Text);
                edtRadians.Text = angle.Radians.ToString(Angle.NumberDecimalDigitsForDegrees);

                edtDeg.Text = angle.Degrees.ToString();
                edtMin.Text = angle.Minutes.ToString();
                edtSec.Text = angle.Seconds.ToString(Angle.NumberDecimalDigitsForSeconds);
            }
            else if(edit.Id == Resource.Id.radians)
            {
                // Radians are set through the property on an empty Angle, and the decimal value
                // and degree parts below are then read back from it.
                Angle angle = new Angle();
                angle.Radians = double.Parse(edit.Text);

                edtDecDeg.Text = angle.Value.ToString(Angle.NumberDecimalDigitsForSeconds);

                edtDeg.Text = angle.Degrees.ToString();
                edtMin.Text = angle.Minutes.ToString();
                edtSec.Text = angle.Seconds.ToString(Angle.NumberDecimalDigitsForSeconds);
            }
            else if( edit.Id == Resource.Id.deg ||
                edit.Id == Resource.Id.min ||
                edit.Id == Resource.Id.sec )
            {
                // All three parts are read together because validation only checked the field that
                // changed. If any one is empty or not a number, the method returns and leaves the
                // decimal and radian fields as they were. For example, 30, 15 and 0 give new
                // Angle(30, 15, 0).
                int deg = 0;
                int min = 0;
                double sec = 0;

                try
                {
                    deg = int.Parse(edtDeg.Text);
                    min = int.Parse(edtMin.Text);
                    sec = Double.Parse(edtSec.Text);
                }
                catch
                {
                    return;
                }
           
                Angle angle = new Angle(deg, min, sec);
                edtDecDeg.Text = angle.Value.ToString(Angle.NumberDecimalDigitsForSeconds);
                edtRadians.Text = angle.Radians.ToString(Angle.NumberDecimalDigitsForDegrees);
            }
        }
        #endregion

        #region IOnKeyListener
        public bool OnKey(View v, Android.Views.Keycode keyCode, KeyEvent e)
        {
            bool handled = false;
 
            // Acts only on the Enter key-down. An invalid entry returns true, which consumes the
            // key so Enter does nothing more; a valid one recalculates and returns false, leaving
            // Enter to its default handling.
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
            // Only losing focus triggers work; an invalid field keeps its error mark and no other
            // field changes.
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
