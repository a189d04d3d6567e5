/*
 * Computes minimum distances between two consecutive waypoints, A and B, for a selected transition
 * type. For each waypoint it shows turn radius, rate of turn, turn-initiation, roll-out or
 * roll-in, and stabilization distances, plus the overall minimum distance. Every input change ends
 * in CalculateParameters, which builds a new MinimumDistances calculator with ICAO PANS-OPS
 * criteria from the current text and writes all results. The transition type decides which
 * waypoint table is editable. Each waypoint's bank-angle spinner either supplies a preset angle or
 * unlocks its edit box. A single TasFragment is kept and reused, so its altitude, IAS and ISA
 * persist between openings.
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
using PDToolkit.Cad;
using PDToolkit.Geometry;
using PDToolkit.Elements;
using PDToolkit.Tools.PansOps;
using Android.Graphics;

namespace PDToolKit.Calculator
{
    public class MinimumDistanceFragment : PdtDialogFragment, IDialogListener
    {
        #region Declaration(s)

        /// <summary>
        /// Kept across long presses so the dialog reopens with the last accepted altitude, IAS and
        /// ISA. The constructor creates it with ISA 15.
        /// </summary>
        TasFragment _TasFrag;

        Spinner spnTransitionType;
        EditText edtTas;
        CheckBox chkAircraftCatH;

        //Waypoint A
        TextView txtHeaderWaypointA;
        TableLayout tblWaypointA;
        EditText edtCourseChangeA;
        Spinner spnBankAngleA;
        EditText edtBankAngleA;
        TextView txtRadiusOfTurnA;
        TextView txtRateOfTurnA;
        TextView txtTurnInitDistanceA;
        TextView txtRollOutDistanceA;
        TextView txtMinStabDistanceA;

        //Waypoint B
        TextView txtHeaderWaypointB;
        TableLayout tblWaypointB;
        EditText edtCourseChangeB;
        Spinner spnBankAngleB;
        EditText edtBankAngleB;
        TextView txtRadiusOfTurnB;
        TextView txtRateOfTurnB;
        TextView txtTurnInitDistanceB;
        TextView txtRollInDistanceB;
        TextView txtMinStabDistanceB;

        //Results
        TextView txtMinimumDistance;
        #endregion

        #region Constructor(s)
        public MinimumDistanceFragment()
        {
            _TasFrag = new TasFragment();
            _TasFrag.Isa = 15;
        }
        #endregion

        #region Listener Method(s) / Event Handler(s)

        //TAS Dialog
        public void onDialogPositiveClick(Android.Support.V4.App.DialogFragment dialog)
        {
            if (dialog is TasFragment)
            {
                // Only TasFragment results are handled. The returned dialog is stored so its
                // values seed the next opening.
                _TasFrag = dialog as TasFragment;
                edtTas.Text = _TasFrag.Tas;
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
            TAG = "MinimumDistance";
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.MinimumDistance, container, false);

            spnTransitionType = view.FindViewById<Spinner>(Resource.Id.spnTransitionType);
            // Changing the transition type re-enables the tables and reapplies the bank-angle
            // state, which ends in a recalculation.
            spnTransitionType.ItemSelected += (sender, args) => TransitionType_Changed();
            edtTas = view.FindViewById<EditText>(Resource.Id.edtTas);
            edtTas.SetValueChangeListener(this);
            edtTas.LongClick += delegate
            {
                // The same dialog instance is shown each time, re-targeted at this fragment so
                // onDialogPositiveClick receives it.
                _TasFrag.SetTargetFragment(this, 0);
                _TasFrag.Show(FragmentManager, "Tas");
            };
            chkAircraftCatH = view.FindViewById<CheckBox>(Resource.Id.chkAircraftCatH);
            // Category H is passed straight to the calculator, so toggling the box recalculates.
            chkAircraftCatH.CheckedChange += (sender, args) =>CalculateParameters();

            edtCourseChangeA = view.FindViewById<EditText>(Resource.Id.edtCourseChangeA);
            edtCourseChangeA.SetValueChangeListener(this);
            spnBankAngleA = view.FindViewById<Spinner>(Resource.Id.spnBankAngleA);
            // Bank angle is handled by spinner position. BankAngleHandler decides whether that
            // position means a preset or manual entry.
            spnBankAngleA.ItemSelected += (sender, args) => BankAngleA_Changed(args.Position);
            edtBankAngleA = view.FindViewById<EditText>(Resource.Id.edtBankAngleA);
            edtBankAngleA.SetValueChangeListener(this);
            txtRadiusOfTurnA = view.FindViewById<TextView>(Resource.Id.txtRadiusOfTurnA);
            txtRateOfTurnA = view.FindViewById<TextView>(Resource.Id.txtRateOfTurnA);
            txtTurnInitDistanceA = view.FindViewById<TextView>(Resource.Id.txtTurnInitDistanceA);
            txtRollOutDistanceA = view.FindViewById<TextView>(Resource.Id.txtRollOutDistanceA);
            txtMinStabDistanceA = view.FindViewById<TextView>(Resource.Id.txtMinStabDistanceA);

            edtCourseChangeB = view.FindViewById<EditText>(Resource.Id.edtCourseChangeB);
            edtCourseChangeB.SetValueChangeListener(this);
            spnBankAngleB = view.FindViewById<Spinner>(Resource.Id.spnBankAngleB);
            spnBankAngleB.ItemSelected += (sender, args) => BankAngleB_Changed(args.Position);
            edtBankAngleB = view.FindViewById<EditText>(Resource.Id.edtBankAngleB);
            edtBankAngleB.SetValueChangeListener(this);
            txtRadiusOfTurnB = view.FindViewById<TextView>(Resource.Id.txtRadiusOfTurnB);
            txtRateOfTurnB = view.FindViewById<TextView>(Resource.Id.txtRateOfTurnB);
            txtTurnInitDistanceB = view.FindViewById<TextView>(Resource.Id.txtTurnInitDistanceB);
            txtRollInDistanceB = view.FindViewById<TextView>(Resource.Id.txtRollInDistanceB);
            txtMinStabDistanceB = view.FindViewById<TextView>(Resource.Id.txtMinStabDistanceB);

            txtMinimumDistance = view.FindViewById<TextView>(Resource.Id.txtMinimumDistance);

            //Header Implementation && assign default width and height here
            tblWaypointA = view.FindViewById<TableLayout>(Resource.Id.tblWaypointA);
            txtHeaderWaypointA = view.FindViewById<TextView>(Resource.Id.txtHeaderWaypointA);
            // Each header toggles its waypoint table and swaps the icon: collapse while expanded,
            // expand while collapsed. Both tables start collapsed.
            txtHeaderWaypointA.Click += (sender, args) =>
                {
                    if (tblWaypointA.ToggleExpandCollapse())
                    {
                        txtHeaderWaypointA.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.collapse, 0, 0, 0);
                    }
                    else
                    {
                        txtHeaderWaypointA.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.expand, 0, 0, 0);
                    }
                };
            tblWaypointA.Collapse();

            tblWaypointB = view.FindViewById<TableLayout>(Resource.Id.tblWaypointB);
            txtHeaderWaypointB = view.FindViewById<TextView>(Resource.Id.txtHeaderWaypointB);
            txtHeaderWaypointB.Click += (sender, args) =>
            {
                if (tblWaypointB.ToggleExpandCollapse())
                {
                    txtHeaderWaypointB.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.collapse, 0, 0, 0);
                }
                else
                {
                    txtHeaderWaypointB.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.expand, 0, 0, 0);
                }
            };
            tblWaypointB.Collapse();

            // Any registered edit-box change triggers a full recalculation.
            OnEditBoxValueChanged += (sender, args) => CalculateParameters();

            //Loadup Defaults
            edtCourseChangeA.Text = "50";
            // Both course changes default to 50.
            edtCourseChangeB.Text = "50";

            // Transition types are loaded last, after every view that the selection handler
            // reaches has been bound.
            LoadSpinners();

            return view;
        }
        #endregion

        #region Methods(s)

        void LoadSpinners()
        {
            // Entries are the enum names. TransitionType_Changed and CalculateParameters parse the
            // selected text back with Enum.Parse, so the two must match.
            spnTransitionType.AddEntries(typeof(MinimumDistancesTransitionType));
        }

        private void TransitionType_Changed()
        {
            // Both tables are re-enabled first, so a table disabled by an earlier selection does
            // not stay disabled. The switch then locks table B for the two FixedRadius-ending
            // types and table A for FixedRadius_to_FlyBy. Any other type leaves both tables
            // editable.
            tblWaypointA.EnableChildControls(true);
            tblWaypointB.EnableChildControls(true);

            MinimumDistancesTransitionType transitionType = (MinimumDistancesTransitionType)(Enum.Parse(typeof(MinimumDistancesTransitionType),
                                                                                          spnTransitionType.SelectedItem.ToString()));
            switch (transitionType)
            { 
                case MinimumDistancesTransitionType.FlyBy_to_FlyOver_FixedRadius:
                    tblWaypointB.EnableChildControls(false);
                    break;
                case MinimumDistancesTransitionType.FlyOver_to_FlyOver_FixedRadius:
                    tblWaypointB.EnableChildControls(false);
                    break;
                case MinimumDistancesTransitionType.FixedRadius_to_FlyBy:
                    tblWaypointA.EnableChildControls(false);
                    break;
            }
            // Rerunning both handlers sets each bank-angle box's enabled state and value from its
            // spinner again. Each call recalculates, so one type change recalculates twice.
            BankAngleA_Changed(spnBankAngleA.SelectedItemPosition);
            BankAngleB_Changed(spnBankAngleB.SelectedItemPosition);
        }

        private void BankAngleA_Changed(int index)
        {
            BankAngleHandler(index, spnBankAngleA, edtBankAngleA);
        }

        private void BankAngleB_Changed(int index)
        {
            BankAngleHandler(index, spnBankAngleB, edtBankAngleB);
        }

        /// <summary>
        /// Shared by both waypoints. When the position equals AngleOfBanks.Defined, the box is
        /// unlocked, focused and reset to 0 for manual entry. For any other position, the spinner's
        /// text is parsed as the angle and shown in the locked box.
        /// </summary>
        private void BankAngleHandler(int index, Spinner spnBankAngle, EditText edtBankAngle)
        {
            SimpleAngle value = (SimpleAngle)"0";
            edtBankAngle.Enabled = false;
            switch (index)
            {
                case (int)AngleOfBanks.Defined:
                    edtBankAngle.Enabled = true;
                    edtBankAngle.RequestFocus();
                    break;
                default:
                    value = (SimpleAngle)spnBankAngle.SelectedItem.ToString();
                    break;
            }
            // Only the numeric value is written, so the box holds a plain number for
            // CalculateParameters to parse back.
            edtBankAngle.Text = value.Value.ToString();
            CalculateParameters();
        }

        private void CalculateParameters()
        {
            try
            {
                // A new calculator is built on each run, so no value from an earlier input set
                // carries over. Drawing units follow the default horizontal units, and PANS-OPS
                // criteria are selected.
                MinimumDistances mdCal = new MinimumDistances();
                DrawingSettingsTemp settings = new DrawingSettingsTemp();
                settings.DrawingUnits = Utility.GetDrawingUnits(HorizontalDistance.DefaultUnits);
                settings.Criteria = Criteria.IcaoPansOps;
                mdCal.ApplySettings(settings);

                mdCal.TransitionType = (MinimumDistancesTransitionType)(Enum.Parse(typeof(MinimumDistancesTransitionType), spnTransitionType.SelectedItem.ToString()));
                // The text is converted to a Speed and marked as true airspeed before the
                // calculator gets it.
                Speed tas = (Speed)edtTas.Text;
                tas.Type = SpeedType.TrueAirSpeed;
                mdCal.Tas = tas;
                mdCal.IsCategoryH = chkAircraftCatH.Checked;
                mdCal.TrackAngleChangeIn = (SimpleAngle)edtCourseChangeA.Text;
                mdCal.AngleOfBank_WP_A = (SimpleAngle)edtBankAngleA.Text;
                // Roll-out time at A and roll-in time at B are fixed at 5 rather than taken from
                // the screen.
                mdCal.RollOutTime = 5;
                mdCal.TrackAngleChangeOut = (Angle)edtCourseChangeB.Text;
                mdCal.AngleOfBank_WP_B = (SimpleAngle)edtBankAngleB.Text;
                mdCal.RollInTime = 5;
                // Result properties are read only after CalculateValues has run on the inputs set
                // above.
                mdCal.CalculateValues();

                // Distances are shown in the default horizontal units. Rates of turn are shown as
                // the calculator returns them.
                txtRadiusOfTurnA.Text = mdCal.RadiusOfTurn_WP_A.ConvertedTo(HorizontalDistance.DefaultUnits);
                txtRateOfTurnA.Text = mdCal.RateOfTurn_WP_A;
                txtTurnInitDistanceA.Text = mdCal.TurnInitiationDistance_WP_A.ConvertedTo(HorizontalDistance.DefaultUnits);
                txtRollOutDistanceA.Text = mdCal.RollOutDistance.ConvertedTo(HorizontalDistance.DefaultUnits);
                txtMinStabDistanceA.Text = mdCal.StabilizationDistanceA.ConvertedTo(HorizontalDistance.DefaultUnits);

                txtRadiusOfTurnB.Text = mdCal.RadiusOfTurn_WP_B.ConvertedTo(HorizontalDistance.DefaultUnits);
                txtRateOfTurnB.Text = mdCal.RateOfTurn_WP_B;
                txtTurnInitDistanceB.Text = mdCal.TurnInitiationDistance_WP_B.ConvertedTo(HorizontalDistance.DefaultUnits);
                txtRollInDistanceB.Text = mdCal.RollInDistance.ConvertedTo(HorizontalDistance.DefaultUnits);
                txtMinStabDistanceB.Text = mdCal.StabilizationDistanceB.ConvertedTo(HorizontalDistance.DefaultUnits);

                txtMinimumDistance.Text = mdCal.MinimumDistance.ConvertedTo(HorizontalDistance.DefaultUnits);
                
            }
            catch (Exception)
            {
				// A failure before or inside CalculateValues leaves all earlier results on screen.
				// The toast is held back until the user has interacted, so setup-time
				// recalculations with incomplete inputs stay silent.
				if(_HasUserInteracted)
				{
                	Toast.MakeText(Activity, "Invalid Parameter(s)", ToastLength.Short).Show();
				}
            }
        }

        #endregion
    }
}
