/*
 * Computes DME tolerance and limiting distances from an altitude, a DME elevation, a nominal
 * distance, a calculation mode and, for the PansOps mode, a racetrack timing and a turn radius.
 * Edit boxes report accepted values through the base class's OnEditBoxValueChanged event, and both
 * spinners recalculate on selection, so every input path ends in CalculateParameters, which reads
 * all fields again and rewrites the result boxes. The turn radius comes from a
 * TurnRadiusRateFragment created in the constructor: a long click shows it with the current
 * altitude, and onDialogPositiveClick copies its turn radius and altitude back before
 * recalculating. That dialog also supplies the true airspeed.
 */
using System;
using Android.Support.V4.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PDToolKit.Calculator.Library;
using PDToolkit.Tools.PansOps;
using PDToolkit.Geometry;

namespace PDToolKit.Calculator
{
    /// <summary>
    /// A simple DialogFragment subclass.
    /// </summary>
    public class DmeToleranceFragment : PdtDialogFragment, IDialogListener
    {
        private Spinner spnCriteria;
        private EditText edtNominalDistance;
        private EditText edtAircraftAltitude;
        private EditText edtDmeElevation;
        private EditText edtAircraftTurnRadius;
        private EditText edtAircraftOutboundDistance;
        private Spinner spnTimings;
        private TextView txtDmeTolerance;
        private TextView txtSlantRange;
        private TextView txtGroundDistance;
        private TextView txtLimitingDistance;
        private TextView txtHLimitingDistance;
        private TextView txtAircraftHeight;
        private TextView txtTasPerSec;
        private TextView txtVt;
        /// <summary>
        /// Created once in the constructor with a 25 degree bank angle and reused for every long
        /// click; CalculateParameters reads its Tas, so results depend on its current state.
        /// </summary>
        TurnRadiusRateFragment turnRadiusFrag;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TAG = "DMETolerance";
            // Must run before the OnEditBoxValueChanged subscription below, because the base
            // override clears that event's handlers.
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflate the layout to use as dialog or embedded fragment
            View view = inflater.Inflate(Resource.Layout.DmeTolerance, container, false);

            this.spnCriteria = view.FindViewById<Spinner>(Resource.Id.spnCriteria);
            // Any selection, including the spinner's initial one, recalculates; failures stay
            // silent until the user has pressed a key.
            this.spnCriteria.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs e) => { CalculateParameters(); };
            // Entries are the enum's names, which CalculateParameters parses back with Enum.Parse.
            this.spnCriteria.AddEntries(typeof(DmeCalculationMode));

            this.edtNominalDistance = view.FindViewById<EditText>(Resource.Id.edtNominalDistance);
            // Enter or focus loss on this box validates it and then raises OnEditBoxValueChanged
            // with the box as sender.
            edtNominalDistance.SetValueChangeListener(this);

            this.edtAircraftAltitude = view.FindViewById<EditText>(Resource.Id.edtAltitude);
            edtAircraftAltitude.SetValueChangeListener(this);

            this.edtDmeElevation = view.FindViewById<EditText>(Resource.Id.edtElevation);
            edtDmeElevation.SetValueChangeListener(this);

            this.edtAircraftTurnRadius = view.FindViewById<EditText>(Resource.Id.edtTurnRadius);
            // Not focusable, so its value is set only through the turn radius dialog.
            this.edtAircraftTurnRadius.Focusable = false;
            // A long click opens the turn radius dialog with the current altitude and this
            // fragment as target; onDialogPositiveClick writes the chosen values back.
            this.edtAircraftTurnRadius.LongClick += (object sender, View.LongClickEventArgs e) =>
            {
                turnRadiusFrag.Altitude = (PDToolkit.Geometry.VerticalDistance)this.edtAircraftAltitude.Text;
                this.turnRadiusFrag.SetTargetFragment(this, 0);
                this.turnRadiusFrag.Show(this.FragmentManager, "TurnRadius");
            };

            this.spnTimings = view.FindViewById<Spinner>(Resource.Id.spnTimings);
            this.spnTimings.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs e) => { CalculateParameters(); };
            this.spnTimings.AddEntries(typeof(TurnTemplateRacetrackTimings));

            this.edtAircraftOutboundDistance = view.FindViewById<EditText>(Resource.Id.edtOutboundDistance);
            edtAircraftOutboundDistance.SetValueChangeListener(this);

            this.txtDmeTolerance = view.FindViewById<TextView>(Resource.Id.txtDmeTolerance);
            this.txtSlantRange = view.FindViewById<TextView>(Resource.Id.txtSlantRange);
            this.txtGroundDistance = view.FindViewById<TextView>(Resource.Id.txtGroundDistance);
            this.txtLimitingDistance = view.FindViewById<TextView>(Resource.Id.txtLimitingDistance);
            this.txtHLimitingDistance = view.FindViewById<TextView>(Resource.Id.txtHLimitingDistance);
            this.txtAircraftHeight = view.FindViewById<TextView>(Resource.Id.txtHeight);
            this.txtTasPerSec = view.FindViewById<TextView>(Resource.Id.txtTasPerSec);
            this.txtVt = view.FindViewById<TextView>(Resource.Id.txtVt);

            // Passing the sender lets CalculateParameters tell whether the outbound distance box
            // itself changed.
            this.OnEditBoxValueChanged += (sender, e) => { CalculateParameters(sender); };

            return view;
        }

        /// <summary>
        /// Parses every input, shows the height above the DME (altitude minus DME elevation), and
        /// fills the result boxes for the selected mode. Any exception, including a parse failure
        /// in any box, is caught; a toast appears only once _HasUserInteracted is set by a key
        /// press, so runs during setup with empty fields stay quiet.
        /// </summary>
        private void CalculateParameters(object sender = null)
        {
            try
            {
                var aircraftAltitude = (PDToolkit.Geometry.VerticalDistance)this.edtAircraftAltitude.Text;
                var dmeElevation = (PDToolkit.Geometry.VerticalDistance)this.edtDmeElevation.Text;
                var aircraftHeight = aircraftAltitude - dmeElevation;
                var nominalDistance = (PDToolkit.Geometry.HorizontalDistance)this.edtNominalDistance.Text;
                // Works because the spinner holds exactly the enum names added by AddEntries.
                var calculationMode = (DmeCalculationMode)Enum.Parse(typeof(DmeCalculationMode), this.spnCriteria.SelectedItem.ToString());
                
                this.txtAircraftHeight.Text = (string)aircraftHeight;
                // Per-second speed from the dialog's Tas, e.g. 180 per hour gives 0.05 per second;
                // read before branching so both modes display it.
                var tas = (turnRadiusFrag.Tas.Value / 3600);
                if (calculationMode == DmeCalculationMode.PansOps)
                {
                    var dmeTol = DmeDmeRnav.GetPansOpsDmeTolerance(nominalDistance).ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                    var dmeSlantRange = DmeDmeRnav.GetPansOpsDmeSlantRange(nominalDistance, aircraftHeight).ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                    // The slant range box shows nominal distance minus the computed distance,
                    // while the ground distance box shows the computed distance itself.
                    this.txtSlantRange.Text = (string)(nominalDistance - dmeSlantRange);
                    this.txtDmeTolerance.Text = (string)dmeTol;
                    this.txtGroundDistance.Text = (string)dmeSlantRange;

                    // The timing maps to seconds, so at 0.05 per second with Timing_1Minute (60)
                    // Vt becomes 3.
                    var time = GetTimingsValue((TurnTemplateRacetrackTimings)Enum.Parse(typeof(TurnTemplateRacetrackTimings), this.spnTimings.SelectedItem.ToString()));
                    PDToolkit.Geometry.HorizontalDistance Vt = new PDToolkit.Geometry.HorizontalDistance();
                    Vt.Value = tas * time;
                    // Unit follows the speed: kilometres if Tas is metric, nautical miles
                    // otherwise, then converted to the default horizontal units.
                    Vt.Units = (turnRadiusFrag.Tas.IsMetric()) ? PDToolkit.Geometry.HorizontalUnits.Kilometres : PDToolkit.Geometry.HorizontalUnits.NauticalMiles;
                    Vt.ChangeTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                    this.txtVt.Text = (string)Vt;

                    // An edit of the outbound box makes its value replace Vt; a value below Vt
                    // only shows a toast and is still used. Any other trigger writes the computed
                    // Vt into the box, overwriting what was there.
                    if (sender == edtAircraftOutboundDistance)
                    {
                        PDToolkit.Geometry.HorizontalDistance outboundDistance = (PDToolkit.Geometry.HorizontalDistance)edtAircraftOutboundDistance.Text;
                        if (outboundDistance < Vt)
                        {
                            Toast.MakeText(this.Activity, "'ds' cannot be less then 'v x t'", ToastLength.Short).Show();
                        }

                        Vt = outboundDistance;
                    }
                    else
                    {
                        edtAircraftOutboundDistance.Text = (string)Vt;
                    }

                    // Uses the computed ground distance, Vt or the entered outbound distance, the
                    // turn radius box and the height; the horizontal counterpart is then derived
                    // from this result and the height.
                    PDToolkit.Geometry.HorizontalDistance ldmeo = DmeDmeRnav.GetPansOpsDmeLimitingOutboundDistance(dmeSlantRange, Vt, (PDToolkit.Geometry.HorizontalDistance)this.edtAircraftTurnRadius.Text, aircraftHeight).ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                    PDToolkit.Geometry.HorizontalDistance hBarIndicator = DmeDmeRnav.GetPansOpsDmeHorizontalOutboundDistance(ldmeo, aircraftHeight).ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                    this.txtLimitingDistance.Text = (string)ldmeo;
                    this.txtHLimitingDistance.Text = (string)hBarIndicator;
                }
                else
                {
                    // Non-PansOps mode: only tolerance, ground distance and slant range are
                    // computed, and the outbound, Vt and limiting boxes are set to 0.
                    PDToolkit.Geometry.HorizontalDistance slantRange;
                    this.txtDmeTolerance.Text = (string)DmeDmeRnav.GetTerpsDmeTolerance(nominalDistance).ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                    this.txtGroundDistance.Text = (string)(slantRange = DmeDmeRnav.GetTerpsDmeSlantRange(nominalDistance, aircraftHeight).ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits));
                    this.txtSlantRange.Text = (string)(nominalDistance - slantRange).ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                    this.edtAircraftOutboundDistance.Text = this.txtVt.Text = "0";
                    this.txtLimitingDistance.Text = this.txtHLimitingDistance.Text = "0";
                }
                this.txtTasPerSec.Text = tas.ToString(PDToolkit.Geometry.Speed.NumberDecimalDigits);
            }
            catch
            {
                if (_HasUserInteracted)
                {
                    Toast.MakeText(this.Activity, "Invalid Input Parameter(s)", ToastLength.Short).Show();
                }
            }
        }

        /// <summary>
        /// Handles only the turn radius dialog: copies back both the turn radius and the altitude
        /// it holds, then recalculates with them. Other dialogs are ignored.
        /// </summary>
        public void onDialogPositiveClick(DialogFragment dialog)
        {
            if (dialog is TurnRadiusRateFragment)
            {
                var frag = (dialog as TurnRadiusRateFragment);
                this.edtAircraftTurnRadius.Text = (string)frag.TurnRadius;
                this.edtAircraftAltitude.Text = (string)frag.Altitude;
                CalculateParameters();
            }
        }

        /// <summary>
        /// Cancelling leaves every input unchanged.
        /// </summary>
        public void onDialogNegativeClick(DialogFragment dialog) { }
        
        /// <summary>
        /// The dialog is made once per fragment instance, so its settings persist between long
        /// clicks.
        /// </summary>
        public DmeToleranceFragment() 
        {
            this.turnRadiusFrag = new TurnRadiusRateFragment();
            this.turnRadiusFrag.BankAngle = 25;
        }

        /// <summary>
        /// Maps a racetrack timing to seconds, e.g. Timing_1Minute30Seconds gives 90. An unknown
        /// value calls DebugFail, whose body is empty, and returns 0, which makes Vt zero.
        /// </summary>
        public static double GetTimingsValue(TurnTemplateRacetrackTimings timing)
        {
            double result = 0;
            switch (timing)
            {
                case TurnTemplateRacetrackTimings.Timing_1Minute: result = 60; break;
                case TurnTemplateRacetrackTimings.Timing_1Minute30Seconds: result = 90; break;
                case TurnTemplateRacetrackTimings.Timing_2Minutes: result = 120; break;
                case TurnTemplateRacetrackTimings.Timing_2Minutes30Seconds: result = 150; break;
                case TurnTemplateRacetrackTimings.Timing_3Minutes: result = 180; break;
                default:
                    PdtDialogFragment.DebugFail("Unrecognized enum:" + timing.ToString());
                    break;
            }
            return result;
        }
    }
}
