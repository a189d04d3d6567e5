/*
 * Computes wind spiral values from IAS, ISA deviation, altitude, a wind choice, a bank angle
 * choice and a turn angle, and shows the results. Spinner selections first set the wind or bank
 * angle box and then recalculate; edit box changes arrive through OnEditBoxValueChanged, and an
 * altitude change also refreshes a computed wind. CalculateParameters builds a new WindSpiral on
 * each run from the current boxes and spinners. A header toggles an ICAO table open and shut.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PDToolKit.Calculator.Library;

namespace PDToolKit.Calculator
{
    /// <summary>
    /// A simple DialogFragment subclass.
    /// </summary>
    public class WindSpiralFragment : PdtDialogFragment
    {
        private EditText edtIas;
        private EditText edtIsa;
        private EditText edtAltitude;
        private Spinner spnWindTypes;
        private EditText edtWind;
        private Spinner spnAngleTypes;
        private EditText edtBankAngle;
        private EditText edtTurnAngle;
        private TextView txtTurnRate;
        private TextView txtTurnRadius;
        private TextView txtV;
        private TextView txtv;
        private TextView txtwPsec;
        private TextView txtETheta;
        private TextView txtIcaoTableHeader;
        private TableLayout tblIcao;

        /// <summary>
        /// Holds the last wind written by CalculateWind.
        /// </summary>
        private PDToolkit.Geometry.Speed _Wind;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TAG = "WindSpiral";
            // Must run before the OnEditBoxValueChanged subscription below, because the base
            // override clears that event.
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflate the layout to use as dialog or embedded fragment
            View view = inflater.Inflate(Resource.Layout.WindSpiral, container, false);

            edtIas = view.FindViewById<EditText>(Resource.Id.edtIas);
            edtIas.SetValueChangeListener(this);

            edtAltitude = view.FindViewById<EditText>(Resource.Id.edtAltitude);
            edtAltitude.SetValueChangeListener(this);

            edtIsa = view.FindViewById<EditText>(Resource.Id.edtIsa);
            edtIsa.SetValueChangeListener(this);

            spnWindTypes = view.FindViewById<Spinner>(Resource.Id.spnWindTypes);
            // The selected position is compared with AircraftTurnWindTypes values cast to int, so
            // spinner order must match those values.
            spnWindTypes.ItemSelected += (sender, args) => { CalculateWind(args.Position); };

            edtWind = view.FindViewById<EditText>(Resource.Id.edtWind);
            edtWind.SetValueChangeListener(this);

            spnAngleTypes = view.FindViewById<Spinner>(Resource.Id.spnAngleTypes);
            // Same position-to-enum comparison, against AngleOfBanks values.
            spnAngleTypes.ItemSelected += (sender, args) => { CalculateBankAngle(args.Position); };

            edtBankAngle = view.FindViewById<EditText>(Resource.Id.edtBankAngle);
            edtBankAngle.SetValueChangeListener(this);

            edtTurnAngle = view.FindViewById<EditText>(Resource.Id.edtTurnAngle);
            edtTurnAngle.SetValueChangeListener(this);

            txtETheta = view.FindViewById<TextView>(Resource.Id.edtDiameter);
            txtTurnRadius = view.FindViewById<TextView>(Resource.Id.edtTurnRadius);
            txtTurnRate = view.FindViewById<TextView>(Resource.Id.edtTurnRate);
            txtV = view.FindViewById<TextView>(Resource.Id.edtV);
            txtv = view.FindViewById<TextView>(Resource.Id.edtv);
            txtwPsec = view.FindViewById<TextView>(Resource.Id.edtwPsec);

            this.OnEditBoxValueChanged += (sender, e) => {
                // The ICAO wind depends on altitude, so an altitude change recomputes the wind
                // unless it is entered by hand; CalculateWind already recalculates, so the
                // parameters are then computed twice.
                if (sender == edtAltitude && spnWindTypes.SelectedItemPosition != (int)PDToolkit.Tools.PansOps.AircraftTurnWindTypes.Input95PcWind) { CalculateWind(spnWindTypes.SelectedItemPosition); }
                CalculateParameters();
            };

            txtIcaoTableHeader = view.FindViewById<TextView>(Resource.Id.icaoTableHeader);
            tblIcao = view.FindViewById<TableLayout>(Resource.Id.tableIcao);
            txtIcaoTableHeader.Click += (object sender, EventArgs args) =>
            {
                // Shows the collapse arrow when the table was just expanded, the expand arrow when
                // it is collapsing.
                if (tblIcao.ToggleExpandCollapse())
                {
                    txtIcaoTableHeader.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.DrkGrayCollapseDrawable, 0, 0, 0);
                }
                else
                {
                    txtIcaoTableHeader.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.DrkGrayExpandDrawable, 0, 0, 0);
                }
            };

            // The table starts shut; Collapse hides it when its animation ends.
            tblIcao.Collapse();

            // Filled after the ItemSelected handlers are attached, so the spinners' initial
            // selections run CalculateWind and CalculateBankAngle.
            LoadSpinners();

            return view;
        }

        private void LoadSpinners()
        {
            spnWindTypes.AddEntries(typeof(PDToolkit.Tools.PansOps.AircraftTurnWindTypes));
            spnAngleTypes.AddEntries(typeof(PDToolkit.Tools.PansOps.AngleOfBanks));
        }

        private void CalculateWind(int windType)
        {
            // Starts from a zero wind whose metric flag decides between the fixed 56 and 30
            // values.
            var wind = (PDToolkit.Geometry.Speed)"0.0";
            var altitude = (PDToolkit.Geometry.VerticalDistance)edtAltitude.Text;

            // The wind box is disabled unless the hand-entered wind is selected.
            this.edtWind.Enabled = false;
            switch (windType)
            {
                case (int)PDToolkit.Tools.PansOps.AircraftTurnWindTypes.Fixed_30kt_56kph:
                    if (wind.IsMetric())
                    {
                        wind.Value = 56;
                    }
                    else
                    {
                        wind.Value = 30;
                    }
                    break;

                case (int)PDToolkit.Tools.PansOps.AircraftTurnWindTypes.ICAOOmniWind:
                    // Computed from the current altitude.
                    wind = PDToolkit.Geometry.Speed.CalculateIcaoStandardWind(altitude, wind.IsMetric());
                    break;

                case (int)PDToolkit.Tools.PansOps.AircraftTurnWindTypes.Input95PcWind:
                    this.edtWind.Enabled = true;
                    break;
            }

            // For Input95PcWind this still writes the zero wind into the box the user then edits.
            edtWind.Text = (string)(_Wind = wind);
            CalculateParameters();
        }

        private void CalculateBankAngle(int angleType)
        {
            var bankAngle = (PDToolkit.Geometry.SimpleAngle)"0";
            var altitude = (PDToolkit.Geometry.VerticalDistance)edtAltitude.Text;

            // The box is editable only for Defined, which also focuses it; fixed choices write
            // their degrees into the box for display.
            this.edtBankAngle.Enabled = false;
            switch (angleType)
            {
                case (int)PDToolkit.Tools.PansOps.AngleOfBanks.Degree_15:
                    edtBankAngle.Text = "15";
                    break;

                case (int)PDToolkit.Tools.PansOps.AngleOfBanks.Degree_18:
                    edtBankAngle.Text = "18";
                    break;

                case (int)PDToolkit.Tools.PansOps.AngleOfBanks.Degree_20:
                    edtBankAngle.Text = "20";
                    break;

                case (int)PDToolkit.Tools.PansOps.AngleOfBanks.Degree_25:
                    edtBankAngle.Text = "25";
                    break;

                case (int)PDToolkit.Tools.PansOps.AngleOfBanks.Defined:
                    this.edtBankAngle.Enabled = true;
                    this.edtBankAngle.RequestFocus();
                    break;
            }
            CalculateParameters();
        }

        /// <summary>
        /// Returns false after any exception; the callers shown here ignore the result. A toast
        /// appears only once the user has pressed a key, so runs during setup with empty boxes stay
        /// silent.
        /// </summary>
        private bool CalculateParameters()
        {
            bool success = true;
            try
            {
                // The settings give the tool the default horizontal units and ICAO PANS-OPS
                // criteria; their Save does nothing.
                var settings = new PDToolKit.Calculator.Library.DrawingSettingsTemp();
                settings.DrawingUnits = PDToolkit.Geometry.Utility.GetDrawingUnits(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                settings.Criteria = PDToolkit.Cad.Criteria.IcaoPansOps;

                var windSpiral = new PDToolkit.Tools.PansOps.WindSpiral();
                windSpiral.ApplySettings(settings);

                var ias = (PDToolkit.Geometry.Speed)edtIas.Text;
                // The parsed speed is marked as indicated airspeed before it reaches the tool.
                ias.Type = PDToolkit.Geometry.SpeedType.IndicatedAirSpeed;
                windSpiral.Ias = ias;
                windSpiral.Isa = double.Parse(edtIsa.Text);
                windSpiral.Altitude = (PDToolkit.Geometry.VerticalDistance)edtAltitude.Text;
                windSpiral.DrawToAngle = (PDToolkit.Geometry.SimpleAngle)edtTurnAngle.Text;

                // Wind Calculation
                windSpiral.WindSetting = (PDToolkit.Tools.PansOps.AircraftTurnWindTypes)Enum.Parse(typeof(PDToolkit.Tools.PansOps.AircraftTurnWindTypes), spnWindTypes.SelectedItem.ToString());
                // The wind box is read only for Input95PcWind; other settings leave the wind to
                // the tool.
                if (windSpiral.WindSetting == PDToolkit.Tools.PansOps.AircraftTurnWindTypes.Input95PcWind)
                {
                    windSpiral.InputWind = (PDToolkit.Geometry.Speed)edtWind.Text;
                }

                // Bank Angle
                windSpiral.SelectAngleOfBank = (PDToolkit.Tools.PansOps.AngleOfBanks)Enum.Parse(typeof(PDToolkit.Tools.PansOps.AngleOfBanks), spnAngleTypes.SelectedItem.ToString());
                // The bank angle text is read only for Defined; fixed choices pass just the enum.
                if (windSpiral.SelectAngleOfBank == PDToolkit.Tools.PansOps.AngleOfBanks.Defined)
                {
                    windSpiral.AngleOfBank = (PDToolkit.Geometry.SimpleAngle)Convert.ToDouble(edtBankAngle.Text);
                }

                // Distances and V are converted to the default units; v and wPerSecond are
                // formatted with Speed.NumberDecimalDigits.
                this.txtETheta.Text = (string)windSpiral.E.ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                this.txtTurnRadius.Text = (string)windSpiral.r.ConvertedTo(PDToolkit.Geometry.HorizontalDistance.DefaultUnits);
                this.txtTurnRate.Text = windSpiral.R.ToString();
                this.txtV.Text = (string)windSpiral.V.ConvertedTo(PDToolkit.Geometry.Speed.DefaultUnits);
                this.txtv.Text = windSpiral.v.Value.ToString(PDToolkit.Geometry.Speed.NumberDecimalDigits);
                this.txtwPsec.Text = windSpiral.wPerSecond.ToString(PDToolkit.Geometry.Speed.NumberDecimalDigits);
            }
            catch (Exception)
            {
                if (_HasUserInteracted)
                {
                    Toast.MakeText(this.Activity, "Invalid Input Parameter(s)", ToastLength.Short).Show();
                }
                success = false;
            }
            return success;
        }
	}
}
