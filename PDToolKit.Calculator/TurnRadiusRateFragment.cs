/*
 * Dialog that turns a true airspeed and a bank angle into a rate and radius of turn. The bank
 * angle comes from a spinner of preset values or, when the Defined entry is chosen, from an
 * editable box. Every edit or selection reruns CalculateTurnRateRadius, which updates the public
 * properties only if the whole calculation succeeds. OK reports to the target fragment only after
 * a successful calculation.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using PDToolkit.Geometry;
using PDToolKit.Calculator.Library;

namespace PDToolKit.Calculator
{
    public class TurnRadiusRateFragment : PdtDialogFragment
    {
        private EditText edtTas;
        private Spinner spnAngleTypes;
        private EditText edtBankAngle;
        private TextView txtTurnRate;
        private TextView txtTurnRadius;
        private Button btnOk;
        private Button btnCancel;
        private IDialogListener _Callback;

        public VerticalDistance Altitude { get; set; }
        public Speed Tas { get; set; }
        /// <summary>
        /// Seeds the spinner and the bank-angle box when the dialog opens, and receives the last
        /// value that went through a successful calculation.
        /// </summary>
        public double BankAngle { get; set; }
        public HorizontalDistance TurnRadius { get; private set; }
        public RateOfTurn TurnRate { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TAG = "TurnRadiusRate";
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.TurnRadiusRate, container, false);
            // Callers must call SetTargetFragment with an IDialogListener before Show, as
            // TrackDistanceFragment does; otherwise this cast or the later callbacks fail.
            _Callback = (IDialogListener) TargetFragment;

            Dialog.SetTitle("Calculate Turn Radius/Rate");

            edtTas = view.FindViewById<EditText>(Resource.Id.edtTas);
            edtTas.SetValueChangeListener(this);
            edtTas.Text = Tas;

            spnAngleTypes = view.FindViewById<Spinner>(Resource.Id.spnAngleTypes);
            spnAngleTypes.ItemSelected += (sender, args) => CalculateBankAngle(args.Position);

            // Defined is selected first as a fallback. The loop then moves the selection to any
            // item whose text equals BankAngle.ToString(), for example "25" for 25; the last match
            // wins.
            spnAngleTypes.SetSelection((int)PDToolkit.Tools.PansOps.AngleOfBanks.Defined);
            for (int i = 0; i < spnAngleTypes.Count; i++)
            {
                if (spnAngleTypes.GetItemAtPosition(i).ToString() == BankAngle.ToString())
                    spnAngleTypes.SetSelection(i);
            }

            edtBankAngle = view.FindViewById<EditText>(Resource.Id.edtBankAngle);
            edtBankAngle.SetValueChangeListener(this);
            edtBankAngle.Text = BankAngle.ToString();

            txtTurnRate = view.FindViewById<TextView>(Resource.Id.txtTurnRate);
            txtTurnRadius = view.FindViewById<TextView>(Resource.Id.txtTurnRadius);

            OnEditBoxValueChanged += (sender, e) => CalculateTurnRateRadius();

            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            btnOk.Click += (sender, e) =>
            {
                // A failed calculation keeps the dialog open and does not notify the caller.
                if (CalculateTurnRateRadius())
                {
                    _Callback.onDialogPositiveClick(this);
                    Dismiss();
                }
            };

            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            btnCancel.Click += (sender, e) =>
            {
                _Callback.onDialogNegativeClick(this);
                Dismiss();
            };

            return view;
        }

        private void CalculateBankAngle(int angleType)
        {
            // Starting from the stored BankAngle means that choosing Defined restores the last
            // valid value rather than a preset.
            var angle = (SimpleAngle)BankAngle;

            // The box is editable only for Defined. Preset choices parse the spinner text, so item
            // "25" gives 25, and leave the box locked.
            edtBankAngle.Enabled = false;
            if (angleType == (int)PDToolkit.Tools.PansOps.AngleOfBanks.Defined)
            {
                edtBankAngle.Enabled = true;
                edtBankAngle.RequestFocus();
            }
            else
                angle = (SimpleAngle)spnAngleTypes.SelectedItem.ToString();

            edtBankAngle.Text = angle.Value.ToString();
            CalculateTurnRateRadius();
        }

        private bool CalculateTurnRateRadius()
        {
            bool ret = false;
            try
            {
                var bankAngle = (SimpleAngle) double.Parse(edtBankAngle.Text);
                var turnRate = (RateOfTurn)0; 
                var turnRadius = (HorizontalDistance)0;
                var tas = (Speed)edtTas.Text;

                tas.Type = SpeedType.TrueAirSpeed;
                // The chained assignment stores the rate and displays it in one step. That rate
                // then drives the radius calculation.
                txtTurnRate.Text = turnRate = tas.RateOfTurn(bankAngle);

                turnRadius = tas.RadiusOfTurn(turnRate);
                // Kilometres for a metric speed, NauticalMiles otherwise; ChangeTo then moves the
                // radius to the default horizontal unit. For example, a speed in KmPerHour gives
                // Kilometres, which then become Metres after Settings.Load.
                turnRadius.Units = (tas.IsMetric())
                                    ? HorizontalUnits.Kilometres
                                    : HorizontalUnits.NauticalMiles;
                turnRadius.ChangeTo(HorizontalDistance.DefaultUnits);

                txtTurnRadius.Text = turnRadius;

                // Properties are written only after every step above has succeeded, so an
                // exception leaves the previous results in place for the caller to read.
                BankAngle = double.Parse(edtBankAngle.Text);
                TurnRate = turnRate;
                TurnRadius = turnRadius;
                Tas = (Speed)edtTas.Text;

                ret = true;
            }
            catch
            {
                if (_HasUserInteracted) Toast.MakeText(Activity, "Invalid Parameter(s) for Rate/Radius Turn", ToastLength.Short).Show();
            }

            return ret;
        }
    }
}
