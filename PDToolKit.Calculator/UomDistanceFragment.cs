/*
 * Converts a horizontal distance between kilometres, nautical miles, feet, metres and statute
 * miles shown in five text fields. On Enter or focus loss, ControlValidation checks the edited
 * field. CalculateAll then builds a HorizontalDistance from its text, tags it with that field's
 * unit and writes the converted value into the other four fields. The conversion factors and
 * decimal places come from HorizontalDistance.
 */
using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Support.V4.App;
using PDToolkit.Geometry;

namespace PDToolKit.Calculator
{
    public class UomDistanceFragment : Android.Support.V4.App.Fragment, Android.Views.View.IOnKeyListener, Android.Views.View.IOnFocusChangeListener
    {
        private const string TAG = "UnitConversionDistance";

        /// <summary>
        /// These are the fields for the five units; each acts as input or output depending on which
        /// one the user last edited.
        /// </summary>
        private EditText edtKm;
        private EditText edtNm;
        private EditText edtFt;
        private EditText edtMt;
        private EditText edtSm;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The layout is inflated without attaching to the container, because the fragment
            // manager adds the returned view.
            View view = inflater.Inflate(Resource.Layout.distanceconversions, container, false);
            edtKm = view.FindViewById<EditText>(Resource.Id.uom_km);
            edtKm.SetOnKeyListener(this);
            // Each field reports focus loss to OnFocusChange through its FocusChange event, while
            // Enter keys go to OnKey.
            edtKm.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtNm = view.FindViewById<EditText>(Resource.Id.uom_nm);
            edtNm.SetOnKeyListener(this);
            edtNm.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtFt = view.FindViewById<EditText>(Resource.Id.uom_ft);
            edtFt.SetOnKeyListener(this);
            edtFt.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtMt = view.FindViewById<EditText>(Resource.Id.uom_mt);
            edtMt.SetOnKeyListener(this);
            edtMt.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            edtSm = view.FindViewById<EditText>(Resource.Id.uom_sm);
            edtSm.SetOnKeyListener(this);
            edtSm.FocusChange += (sender, args) => { OnFocusChange(sender as EditText, args.HasFocus); };

            return view;
        }

        #region Helper functions

        /// <summary>
        /// Returns true only when Tag is "Numeric" and the text parses as a double. An unrecognised
        /// tag is logged and rejected with no error mark, while a parse failure or any other
        /// exception marks the field with the error icon and "Invalid Input".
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
                        Log.Debug(TAG, "Unrecognized EditText Tag:" + edit.Tag.ToString());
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
        /// The HorizontalDistance is built from the edited text before its unit is known, and each
        /// branch then sets Units from the field id so ConvertTo starts from the edited field's
        /// unit. Kilometres, nautical miles and statute miles use the large-unit decimal places,
        /// and feet and metres use the small-unit ones. The edited field is never rewritten, and an
        /// id that matches no branch writes nothing.
        /// </summary>
        private void CalculateAll(EditText edit)
        {
            // The text is passed to the constructor as typed; ControlValidation has already
            // confirmed that it parses as a double.
            HorizontalDistance distance = new HorizontalDistance(edit.Text);
            if(edit.Id == Resource.Id.uom_ft)
            {
                distance.Units = HorizontalUnits.Feet;
                
                edtKm.Text = distance.ConvertTo(HorizontalUnits.Kilometres).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
                edtNm.Text = distance.ConvertTo(HorizontalUnits.NauticalMiles).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
                edtMt.Text = distance.ConvertTo(HorizontalUnits.Metres).ToString(HorizontalDistance.NumberDecimalDigitsForSmallUnits);
                edtSm.Text = distance.ConvertTo(HorizontalUnits.StatuteMiles).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);

            }
            else if(edit.Id == Resource.Id.uom_km)
            {
                // A kilometre entry refreshes all four other fields, and the other branches follow
                // the same pattern, each skipping its own field.
                distance.Units = HorizontalUnits.Kilometres;   

                edtNm.Text = distance.ConvertTo(HorizontalUnits.NauticalMiles).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
                edtFt.Text = distance.ConvertTo(HorizontalUnits.Feet).ToString(HorizontalDistance.NumberDecimalDigitsForSmallUnits);
                edtMt.Text = distance.ConvertTo(HorizontalUnits.Metres).ToString(HorizontalDistance.NumberDecimalDigitsForSmallUnits);
                edtSm.Text = distance.ConvertTo(HorizontalUnits.StatuteMiles).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
            }
            else if(edit.Id == Resource.Id.uom_mt)
            {
                distance.Units = HorizontalUnits.Metres;

                edtKm.Text = distance.ConvertTo(HorizontalUnits.Kilometres).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
                edtNm.Text = distance.ConvertTo(HorizontalUnits.NauticalMiles).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
                edtFt.Text = distance.ConvertTo(HorizontalUnits.Feet).ToString(HorizontalDistance.NumberDecimalDigitsForSmallUnits);
                edtSm.Text = distance.ConvertTo(HorizontalUnits.StatuteMiles).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
            }
            else if(edit.Id == Resource.Id.uom_nm)
            {
                distance.Units = HorizontalUnits.NauticalMiles;

                edtKm.Text = distance.ConvertTo(HorizontalUnits.Kilometres).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
                edtFt.Text = distance.ConvertTo(HorizontalUnits.Feet).ToString(HorizontalDistance.NumberDecimalDigitsForSmallUnits);
                edtMt.Text = distance.ConvertTo(HorizontalUnits.Metres).ToString(HorizontalDistance.NumberDecimalDigitsForSmallUnits);
                edtSm.Text = distance.ConvertTo(HorizontalUnits.StatuteMiles).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
            }
            else if(edit.Id == Resource.Id.uom_sm)
            {
                distance.Units = HorizontalUnits.StatuteMiles;

                edtKm.Text = distance.ConvertTo(HorizontalUnits.Kilometres).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
                edtNm.Text = distance.ConvertTo(HorizontalUnits.NauticalMiles).ToString(HorizontalDistance.NumberDecimalDigitsForLargeUnits);
                edtFt.Text = distance.ConvertTo(HorizontalUnits.Feet).ToString(HorizontalDistance.NumberDecimalDigitsForSmallUnits);
                edtMt.Text = distance.ConvertTo(HorizontalUnits.Metres).ToString(HorizontalDistance.NumberDecimalDigitsForSmallUnits);
            }
        }
        #endregion

        #region IOnKeyListener
        public bool OnKey(View v, Android.Views.Keycode keyCode, KeyEvent e)
        {
            bool handled = false;

            // Handles only the Enter key-down. An invalid field consumes the key by returning
            // true, while a valid one updates the other fields and passes Enter on by returning
            // false. Key-up and all other keys are never handled.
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
            // Runs only on focus loss, so leaving a valid field is enough to refresh the other
            // four units.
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
