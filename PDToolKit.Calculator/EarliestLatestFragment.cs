/*
 * Computes the earliest and latest turning-point distances, distance c and DTA for a turn fix,
 * using speed, wind, turn radius, ATT and reaction-time inputs, and shows them in default
 * horizontal units. Every edit-box change, spinner change or accepted helper dialog ends in
 * CalculateParameters, which builds a new TurnFix from the current text each time. Long-pressing
 * TAS or turn radius opens a dialog seeded from the fields below, and its results come back
 * through onDialogPositiveClick. CalculateWind fills the wind box from the wind-type spinner
 * before recalculating.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using PDToolKit.Calculator.Library;

using PDToolkit;
using PDToolkit.Geometry;
using PDToolkit.Elements;
using PDToolkit.Tools.PansOps;


namespace PDToolKit.Calculator
{
    public class EarliestLatestFragment : PdtDialogFragment, IDialogListener
    {
        #region Declaration(s)

        Spinner spnWaypointType;
        EditText edtTas;
        EditText edtCourseChange;
        EditText edtRadiusOfTurn;
        EditText edtAtt;
        Spinner spnWindType;
        EditText edtWind;
        EditText edtPilotTime;
        EditText edtBankTime;

        TextView txtEarliestDistance;
        TextView txtLatestDistance;
        TextView txtDta;
        TextView txtDistanceC;

        TextView txtIcaoTableHeader;
        TableLayout tblIcao;

        /// <summary>
        /// Altitude, ISA, IAS and bank angle are not shown on this screen. They are kept to seed
        /// the helper dialogs, and altitude also feeds the ICAO standard wind. ISA starts at 15 and
        /// bank angle at 25 until a dialog returns other values.
        /// </summary>
        VerticalDistance _Altitude;
        double _Isa = 15;
        Speed _Ias;
		double _BankAngle = 25;
        #endregion

        #region Listener Method(s) / Event Handler(s)

        //TAS Dialog
        public void onDialogPositiveClick(Android.Support.V4.App.DialogFragment dialog)
        {
            // A new TAS may come with a new altitude, and the standard-wind option depends on
            // altitude, so the wind is recomputed for the current wind type. CalculateWind then
            // recalculates the results itself, so no separate CalculateParameters call is needed
            // here.
            if (dialog is TasFragment)
            {
                TasFragment tasFrag = dialog as TasFragment;
                edtTas.Text = tasFrag.Tas;
                _Altitude = tasFrag.Altitude;
                _Ias = tasFrag.Ias;
                _Isa = tasFrag.Isa;
                CalculateWind(spnWindType.SelectedItemPosition);
                return;
            }
            else if (dialog is TurnRadiusRateFragment)
            {
                // The turn-radius dialog returns radius, bank angle and TAS. The bank angle is
                // kept so the next opening of the dialog starts from it.
                TurnRadiusRateFragment frag = dialog as TurnRadiusRateFragment;
                edtRadiusOfTurn.Text = frag.TurnRadius;
				_BankAngle = frag.BankAngle;
                edtTas.Text = frag.Tas;
                CalculateParameters();
            }
        }

        public void onDialogNegativeClick(Android.Support.V4.App.DialogFragment dialog)
        {
            // User touched the dialog's negative button
        }

        #endregion

        #region Fragment

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TAG = "EarliestLatestDistance";
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.EarliestLatestDistance, container, false);

            spnWaypointType = view.FindViewById<Spinner>(Resource.Id.spnWaypointType);
            spnWaypointType.ItemSelected += (sender, e) => 
            { 
                // The selected text is parsed back to WaypointTurnType, so the spinner entries
                // must be the enum names. Fly-by turns use no bank time, so the box is locked at
                // 0. Any other type unlocks the box and resets it to 5, which discards a value
                // typed earlier.
                if ((WaypointTurnType)(Enum.Parse(typeof(WaypointTurnType), spnWaypointType.SelectedItem.ToString())) == WaypointTurnType.FlyBy)
                {
                    edtBankTime.Enabled = false;
                    edtBankTime.Text = "0";
                }
                else
                {
                    edtBankTime.Enabled = true;
                    edtBankTime.Text = "5";
                }
                CalculateParameters();
            };
            spnWindType = view.FindViewById<Spinner>(Resource.Id.spnWindType);
            edtTas = view.FindViewById<EditText>(Resource.Id.edtTas);
            // Wind type is passed by position. Positions 0 to 3 select the cases handled in
            // CalculateWind.
            spnWindType.ItemSelected += (sender, e) => CalculateWind(e.Position);
            edtTas.SetValueChangeListener(this);
            edtTas.LongClick += delegate
            {
                // A new dialog is created on each long press and seeded with the kept altitude,
                // IAS and ISA. SetTargetFragment lets it report back to onDialogPositiveClick.
                var tasFrag = new TasFragment
                {
                    Altitude = _Altitude,
                    Ias = _Ias,
                    Isa = _Isa,
                };
                tasFrag.SetTargetFragment(this, 0);
                tasFrag.Show(FragmentManager, "TAS");
            };

            edtWind = view.FindViewById<EditText>(Resource.Id.edtWind);
            edtWind.SetValueChangeListener(this);
            edtCourseChange = view.FindViewById<EditText>(Resource.Id.edtCourseChange);
            edtCourseChange.SetValueChangeListener(this);
            edtRadiusOfTurn = view.FindViewById<EditText>(Resource.Id.edtRadiusOfTurn);
            edtRadiusOfTurn.SetValueChangeListener(this);
            edtRadiusOfTurn.LongClick += delegate
            {
                // The dialog gets the kept altitude, the TAS parsed from the box and the last bank
                // angle returned.
                var turnRadiusFrag = new TurnRadiusRateFragment
                {
                    Altitude = _Altitude,
                    Tas = (Speed)edtTas.Text,
					BankAngle = _BankAngle,
                };
                turnRadiusFrag.SetTargetFragment(this, 0);
                turnRadiusFrag.Show(FragmentManager, "TurnRadius");
            };
            edtAtt = view.FindViewById<EditText>(Resource.Id.edtAtt);
            edtAtt.SetValueChangeListener(this);
            edtPilotTime = view.FindViewById<EditText>(Resource.Id.edtPilotTime);
            edtPilotTime.SetValueChangeListener(this);
            // The defaults of 6 pilot time and 5 bank time are added together for non-fly-by turns
            // in CalculateParameters.
            edtPilotTime.Text = "6";
            edtBankTime = view.FindViewById<EditText>(Resource.Id.edtBankTime);
            edtBankTime.SetValueChangeListener(this);
            edtBankTime.Text = "5";

            txtEarliestDistance = view.FindViewById<TextView>(Resource.Id.txtEarliestDistance);
            txtLatestDistance = view.FindViewById<TextView>(Resource.Id.txtLatestDistance);
            txtDistanceC = view.FindViewById<TextView>(Resource.Id.txtDistanceC);
            txtDta = view.FindViewById<TextView>(Resource.Id.txtDta);

            // Any registered edit-box change triggers a full recalculation.
            OnEditBoxValueChanged += (sender, e) => CalculateParameters();

            // Entries are added only after every field that the ItemSelected handler and
            // CalculateParameters touch has been bound.
            AndroidExtensions.AddEntries(spnWaypointType, typeof(WaypointTurnType), WaypointTurnType.NotSpecified);

            //Drawing Information
            txtIcaoTableHeader = view.FindViewById<TextView>(Resource.Id.txtIcaoTableHeader);
            tblIcao = view.FindViewById<TableLayout>(Resource.Id.tblIcao);

            // The header toggles the ICAO table and swaps its icon: the collapse icon while
            // expanded, the expand icon while collapsed. The table starts collapsed.
            txtIcaoTableHeader.Click += (sender, args) =>
            {
                if (tblIcao.ToggleExpandCollapse())
                {
                    txtIcaoTableHeader.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.collapse, 0, 0, 0);
                }
                else
                {
                    txtIcaoTableHeader.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.expand, 0, 0, 0);
                }
            };
            tblIcao.Collapse();

            return view;
        }
        #endregion

        #region Methodss
        /// <summary>
        /// Cases 0 and 1 pick one of two fixed values, depending on whether a Speed parsed from the
        /// unit-less "0.0" is metric. Case 2 derives the wind from the kept altitude. Case 3
        /// unlocks the box for manual entry. Every case, the manual one included, overwrites the
        /// box, so choosing case 3 resets it to zero. Any other position leaves zero in a locked
        /// box.
        /// </summary>
        void CalculateWind(int windType)
        {
            var wind = new Speed("0.0");
            var altitude = _Altitude;
            edtWind.Enabled = false;
            switch (windType)
            {
                case 0: 
                    if (wind.IsMetric())
                    {
                        wind.Value = 56;
                    }
                    else
                    {
                        wind.Value = 30;
                    }
                    break;
                case 1: 
                    if (wind.IsMetric())
                    {
                        wind.Value = 19;
                    }
                    else
                    {
                        wind.Value = 10;
                    }
                    break;
                case 2: 
                    wind = Speed.CalculateIcaoStandardWind(altitude, wind.IsMetric());
                    break;
                case 3: 
                    edtWind.Enabled = true;
                    break;
            }
            edtWind.Text = wind;
            CalculateParameters();
        }
        void CalculateParameters()
        {
            try
            {
                Double pilotReactionTime = 0;
                TurnFix turnFix = new TurnFix("TurnFix");
                turnFix.WaypointType = (WaypointTurnType)(Enum.Parse(typeof(WaypointTurnType), spnWaypointType.SelectedItem.ToString()));
                int pilotTime = int.Parse(edtPilotTime.Text);
                int bankTime = int.Parse(edtBankTime.Text);

                // Fly-by turns use pilot time alone, and other types add the bank time. With the
                // defaults of 6 and 5, a fly-by gets 6 and a fly-over gets 11.
                pilotReactionTime = turnFix.WaypointType == WaypointTurnType.FlyBy ? pilotTime : pilotTime + bankTime;

                turnFix.Att = (HorizontalDistance)edtAtt.Text;
                // The inbound track is fixed at 0, so the outbound track equals the entered course
                // change. For example, entering 50 gives a turn of 50.
                turnFix.InboundTrack = (Bearing)0.0;
                turnFix.OutboundTrack = (Bearing)edtCourseChange.Text;
                // Distance c comes from TAS, wind and the reaction time chosen above. It is read
                // back from the TurnFix along with the other results.
                turnFix.Distance_c = Speed.GetFttDistanceC((Speed)edtTas.Text, (Speed)edtWind.Text, pilotReactionTime);
                turnFix.r = (HorizontalDistance)edtRadiusOfTurn.Text;

                HorizontalDistance earliest = turnFix.EarliestTurningPoint;
                HorizontalDistance latest = turnFix.LastestTurningPoint;
                HorizontalDistance distanceC = turnFix.Distance_c;
                HorizontalDistance dta = turnFix.Dta;

                // Each result is converted to the default horizontal units before it becomes
                // display text.
                earliest.ChangeTo(HorizontalDistance.DefaultUnits);
                latest.ChangeTo(HorizontalDistance.DefaultUnits);
                distanceC.ChangeTo(HorizontalDistance.DefaultUnits);
                dta.ChangeTo(HorizontalDistance.DefaultUnits);

                txtDta.Text = (String)dta;
                txtDistanceC.Text = (String)distanceC;
                txtEarliestDistance.Text = (String)earliest;
                txtLatestDistance.Text = (String)latest;
            }
            catch
            {
				// A failure while parsing or calculating leaves the previous results on screen,
				// because the text boxes are written last. The toast appears only after user
				// interaction, so recalculations fired during setup with incomplete fields stay
				// silent.
				if(_HasUserInteracted)
				{
	                Toast.MakeText(Activity, "Invalid Input Parameter(s)", ToastLength.Short).Show();
				}
            }
        }
        #endregion
    }
}
