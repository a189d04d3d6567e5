/*
 * A dialog that converts an indicated airspeed at a given altitude and ISA value into a true
 * airspeed, recomputing live as the boxes change. Callers set Altitude, Isa and Ias, then call
 * SetTargetFragment with an IDialogListener before showing it. OK reports back only when the
 * current inputs convert, after which the caller reads Tas and the updated inputs.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PDToolKit.Calculator.Library;

using PDToolkit;
using PDToolkit.Elements;
using PDToolkit.Geometry;


namespace PDToolKit.Calculator
{
	public class TasFragment : PdtDialogFragment
    {
        #region Declaration(s)

        EditText edtAltitude;
        EditText edtIsa;
        EditText edtIas;
        TextView txtTas;
        Button btnOk;
        Button btnCancel;

        IDialogListener _Callback;

        public VerticalDistance Altitude { get; set; }
        public double Isa { get; set; }
        public Speed Ias { get; set; }
        /// <summary>
        /// Set only by CalculateTas, and read by the target after a positive click.
        /// </summary>
        public Speed Tas { get; private set; }

        #endregion

        #region Fragment

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TAG = "Tas";
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.CalculateTas, container, false);
            // The target fragment must implement IDialogListener, since both buttons report
            // through it.
            _Callback = (IDialogListener)TargetFragment;
            Dialog.SetTitle("Calculate TAS");

            edtAltitude = view.FindViewById<EditText>(Resource.Id.edtAltitude);
            edtAltitude.SetValueChangeListener(this);
            // The boxes are prefilled from the properties the caller set before showing the
            // dialog.
            edtAltitude.Text = Altitude;

            edtIsa = view.FindViewById<EditText>(Resource.Id.edtIsa);
            edtIsa.SetValueChangeListener(this);
            edtIsa.Text = Isa.ToString();

            edtIas = view.FindViewById<EditText>(Resource.Id.edtIas);
            edtIas.SetValueChangeListener(this);
            edtIas.Text = Ias;

            txtTas = view.FindViewById<TextView>(Resource.Id.txtTas);

            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            btnOk.Click += (sender, e) =>
            {
                // The TAS is recomputed on OK so the reported Tas matches the boxes. Invalid input
                // keeps the dialog open and sends nothing.
                if (CalculateTas())
                {
                    _Callback.onDialogPositiveClick(this);
                    this.Dismiss();
                }
            };

            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            btnCancel.Click += (sender, e) =>
            {
                _Callback.onDialogNegativeClick(this);
                this.Dismiss();
            };

            OnEditBoxValueChanged += (sender, e) =>
            {
                CalculateTas();
            };

            return view;
        }

        #endregion

        #region Method(s)

        private Boolean CalculateTas()
        {
            Boolean result = true;
            try
            {
                // All three inputs are parsed before any property changes, so a parse failure
                // leaves Tas, Ias, Altitude and Isa at their last good values.
                Speed ias = (Speed)edtIas.Text;
				ias.Type = SpeedType.IndicatedAirSpeed;
                VerticalDistance elevation = (VerticalDistance)edtAltitude.Text;
                double isa = double.Parse(edtIsa.Text);

                // The parsed IAS is written back to its box in the Speed's own text form.
                edtIas.Text = (string)(Ias = ias);
                txtTas.Text = (string)(Tas = ias.TrueAirSpeed(elevation, isa));
                this.Altitude = elevation;
                this.Ias = ias;
                this.Isa = double.Parse(edtIsa.Text);
            }
            catch
            {
				// The toast only shows once the user has interacted. In every failure the method
				// returns false, so OK neither reports nor dismisses.
				if(_HasUserInteracted)
				{
	                Toast.MakeText(Activity, "Invalid Parameter(s) for TAS", ToastLength.Short).Show();
				}
                result = false;
            }
            return result;
        }
        #endregion
    }
}
