/*
 * Shows VOR/DME RNAV tolerances plus a set of interim values, recomputing them on every input
 * change. OnCreateView wires one aircraft-category spinner and three text fields (altitude, D1,
 * D2) so that each change runs CalculateParameters. It also sets up two independently collapsible
 * tables, constants and interim, both starting collapsed. CalculateParameters builds a new
 * VorDmeRnav on every call, feeds it the inputs, and writes fifteen result values. Any exception
 * during that work is caught and reported as a short toast.
 */
using PDToolKit.Calculator.Library;
using PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace PDToolKit.Calculator
{
    public class RnavVorDmeFragment : PdtDialogFragment
    {
        #region Fields

        #region Spinners

        private Spinner spnAircraftCat;

        #endregion

        #region TextViews

        /// <summary>
        /// These views take the calculator's outputs. txtSt shows SystemTolerance, txtBv
        /// BufferValue, txtFtt FlightTechnicalError and txtSystemAccuracy VorAccuracy.
        /// </summary>
        private TextView txtXtt;
        private TextView txtAtt;
        private TextView txtHalfAw;
        private TextView txtSt;
        private TextView txtBv;
        private TextView txtFtt;
        private TextView txtSystemAccuracy;
        private TextView txtDtt;
        private TextView txtRadioHorizon;
        private TextView txtD;
        private TextView txtTheta;
        private TextView txtVt;
        private TextView txtDt;
        private TextView txtAvt;
        private TextView txtAdt;

        #endregion

        #region EditTexts

        private EditText edtAltitude;
        /// <summary>
        /// D1 and D2 are handed to VorDmeRnav as raw text, exactly like the altitude.
        /// </summary>
        private EditText edtD1;
        private EditText edtD2;

        #endregion        

        #region Other

        private TextView txtConstants;
        private TextView txtInterim;

        #endregion

        #region Tables

        private TableLayout tblConstants;
        private TableLayout tblInterim;

        #endregion

        #endregion

        #region Overrides

        public override Android.Views.View OnCreateView(
          Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // TAG is assigned before the base call, so the base OnCreateView already sees this
            // fragment's value.
            TAG = "RnavVorDme";
            base.OnCreateView(inflater, container, savedInstanceState);

            // Use this to return your custom view for this Fragment
            var view = inflater.Inflate(Resource.Layout.fragment_rnav_vordme, container, false);

            #region Initialize Controls

            spnAircraftCat = view.FindViewById<Spinner>(Resource.Id.spnVorDmeAircraftCat);
            // A category change recalculates immediately.
            spnAircraftCat.ItemSelected += ((sender, args) => CalculateParameters());

            txtAtt = view.FindViewById<TextView>(Resource.Id.txtVorDmeAtt);
            txtXtt = view.FindViewById<TextView>(Resource.Id.txtVorDmeXtt);
            txtHalfAw = view.FindViewById<TextView>(Resource.Id.txtVorDmeHalfAw);
            txtSt = view.FindViewById<TextView>(Resource.Id.txtVorDmeSt);
            txtBv = view.FindViewById<TextView>(Resource.Id.txtVorDmeBv);
            txtFtt = view.FindViewById<TextView>(Resource.Id.txtVorDmeFtt);
            txtSystemAccuracy = view.FindViewById<TextView>(Resource.Id.txtVorDmeSystemAccuracy);
            txtDtt = view.FindViewById<TextView>(Resource.Id.txtVorDmeDtt);
            txtRadioHorizon = view.FindViewById<TextView>(Resource.Id.txtVorDmeRadioHorizon);
            txtD = view.FindViewById<TextView>(Resource.Id.txtVorDmeD);
            txtTheta = view.FindViewById<TextView>(Resource.Id.txtVorDmeTheta);
            txtVt = view.FindViewById<TextView>(Resource.Id.txtVorDmeVT);
            txtDt = view.FindViewById<TextView>(Resource.Id.txtVorDmeDT);
            txtAvt = view.FindViewById<TextView>(Resource.Id.txtVorDmeAVT);
            txtAdt = view.FindViewById<TextView>(Resource.Id.txtVorDmeADT);

            edtAltitude = view.FindViewById<EditText>(Resource.Id.edtVorDmeAat);
            // All three edit fields are registered with the same listener, so the single
            // OnEditBoxValueChanged subscription below covers every one of them.
            edtAltitude.SetValueChangeListener(this);

            edtD1 = view.FindViewById<EditText>(Resource.Id.edtVorDmeD1);
            edtD1.SetValueChangeListener(this);

            edtD2 = view.FindViewById<EditText>(Resource.Id.edtVorDmeD2);
            edtD2.SetValueChangeListener(this);

            tblConstants = view.FindViewById<TableLayout>(Resource.Id.tblVorDmeConstants);
            txtConstants = view.FindViewById<TextView>(Resource.Id.txtVorDmeConstants);
            txtConstants.Click += ((sender, args) =>
            {
                // The header icon follows the toggle result: a true result shows the collapse
                // icon, a false one the expand icon.
                if (tblConstants.ToggleExpandCollapse())
                {
                    txtConstants.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_action_collapse, 0, 0, 0);
                    return;
                }

                txtConstants.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_action_expand, 0, 0, 0);
            });
            tblConstants.Collapse();

            // The interim table uses the same toggle pattern but keeps its own state, separate
            // from the constants table.
            tblInterim = view.FindViewById<TableLayout>(Resource.Id.tblVorDmeInterim);
            txtInterim = view.FindViewById<TextView>(Resource.Id.txtVorDmeInterim);
            txtInterim.Click += ((sender, args) =>
            {
                if (tblInterim.ToggleExpandCollapse())
                {
                    txtInterim.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_action_collapse, 0, 0, 0);
                    return;
                }

                txtInterim.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_action_expand, 0, 0, 0);
            });
            // Both tables start collapsed, so at first only the main results are visible.
            tblInterim.Collapse();            

            #endregion            

            #region Initialize EventHandlers

            OnEditBoxValueChanged += ((sender, e) => CalculateParameters());

            #endregion

            #region Load Spinners

            LoadSpinners();

            #endregion

            return view;
        }

        #endregion

        #region Setup

        private void LoadSpinners()
        {
            // Entries come from RnavAircraftCategory, and CalculateParameters parses the selected
            // text back into it.
            spnAircraftCat.AddEntries(typeof(RnavAircraftCategory));
        }

        #endregion

        #region Calculations

        private void CalculateParameters()
        {
            // The catch covers everything in this block: enum parsing, assigning the text inputs
            // and reading each result. If, say, reading Theta throws, the views above it already
            // show new values while txtTheta and the views after it keep their previous text.
            try
            {
                var vorDme = new VorDmeRnav();
                vorDme.ApplySettings(
                  new DrawingSettingsTemp
                  {
                      DrawingUnits = Utility.GetDrawingUnits(HorizontalDistance.DefaultUnits),
                      Criteria = PDToolkit.Cad.Criteria.IcaoPansOps
                  });

                vorDme.AircraftCategory = (RnavAircraftCategory)Enum.Parse(
                    typeof(RnavAircraftCategory), spnAircraftCat.SelectedItem.ToString());

                // The inputs are assigned as strings, so any problem with their content shows up
                // only inside VorDmeRnav.
                vorDme.Altitude = edtAltitude.Text;
                vorDme.D1 = edtD1.Text;
                vorDme.D2 = edtD2.Text;

                txtAtt.Text = vorDme.Att.ToString();
                txtXtt.Text = vorDme.Xtt.ToString();
                txtHalfAw.Text = vorDme.HalfAreaWidth.ToString();

                txtSt.Text = vorDme.SystemTolerance.ToString();
                txtBv.Text = vorDme.BufferValue.ToString();
                txtFtt.Text = vorDme.FlightTechnicalError.ToString();
                txtSystemAccuracy.Text = vorDme.VorAccuracy.ToString();

                // These interim values fill the collapsible interim table.
                txtDtt.Text = vorDme.DTT.ToString();
                txtRadioHorizon.Text = vorDme.RadioHorizon.ToString();
                txtD.Text = vorDme.D.ToString();
                txtTheta.Text = vorDme.Theta.ToString();
                txtVt.Text = vorDme.VT.ToString();
                txtDt.Text = vorDme.DT.ToString();
                txtAvt.Text = vorDme.AVT.ToString();
                txtAdt.Text = vorDme.ADT.ToString();
            }
            catch
            {
                // The catch clause takes no exception variable, so every failure produces the same
                // generic message.
                Toast.MakeText(Activity, "Invalid Parameter(s)", ToastLength.Short).Show();
            }
        }

        #endregion
    }
}
