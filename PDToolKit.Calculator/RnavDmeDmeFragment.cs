/*
 * Shows DME/DME RNAV tolerance results and recomputes them whenever an input changes. OnCreateView
 * inflates the layout, looks up the controls, and attaches handlers: the two spinners and the
 * checkbox call CalculateParameters directly, and the altitude field reaches it through
 * SetValueChangeListener(this) and the OnEditBoxValueChanged subscription. CalculateParameters
 * builds a new DmeDmeRnav on every call, gives it the current inputs, and writes its results into
 * the text views. Nothing carries over between calculations except the control references.
 */
using System;
using PDToolKit.Calculator.Library;
using PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace PDToolKit.Calculator
{
    public class RnavDmeDmeFragment : PdtDialogFragment
    {
        #region Fields

        #region Spinners

        /// <summary>
        /// Both spinners are filled from enums in LoadSpinners, and their selected text is parsed
        /// back into those same enums.
        /// </summary>
        private Spinner spnNavSpec;
        private Spinner spnFlightPhase;

        #endregion

        #region CheckBoxes

        private CheckBox chkMoreThan2Dme;

        #endregion

        #region EditTexts

        private EditText edtAltitude;

        #endregion

        #region TextViews

        private TextView txtXtt;
        private TextView txtAtt;
        private TextView txtHalfAw;
        private TextView txtSystemTolerance;
        private TextView txtBufferValue;
        private TextView txtConstants;

        #endregion

        #region Tables

        private TableLayout tblConstants;

        #endregion

        #endregion

        #region Overrides

        public override Android.Views.View OnCreateView(
          Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // TAG is set before the base call, so it already holds this fragment's value when the
            // base OnCreateView runs.
            TAG = "RnavDmeDme";
            // The base result is discarded; the view inflated below is the one this fragment
            // returns.
            base.OnCreateView(inflater, container, savedInstanceState);

            // Use this to return your custom view for this Fragment
            var view = inflater.Inflate(Resource.Layout.fragment_rnav_dmedme, container, false);

            #region Initialize Controls

            spnNavSpec = view.FindViewById<Spinner>(Resource.Id.spnDmeDmeNavSpec);
            // Any change of navigation specification triggers a full recalculation.
            spnNavSpec.ItemSelected += ((sender, args) => CalculateParameters());

            spnFlightPhase = view.FindViewById<Spinner>(Resource.Id.spnDmeDmeFlightPhase);
            spnFlightPhase.ItemSelected += ((sender, args) => CalculateParameters());

            chkMoreThan2Dme = view.FindViewById<CheckBox>(Resource.Id.chkMoreThanTwoDme);
            chkMoreThan2Dme.CheckedChange += ((sender, args) => CalculateParameters());

            edtAltitude = view.FindViewById<EditText>(Resource.Id.edtDmeDmeAat);
            // Registering the altitude field makes its edits recalculate through the
            // OnEditBoxValueChanged handler added further down.
            edtAltitude.SetValueChangeListener(this);

            txtAtt = view.FindViewById<TextView>(Resource.Id.txtDmeDmeAtt);
            txtXtt = view.FindViewById<TextView>(Resource.Id.txtDmeDmeXtt);
            txtHalfAw = view.FindViewById<TextView>(Resource.Id.txtDmeDmeHalfAw);

            txtSystemTolerance = view.FindViewById<TextView>(Resource.Id.txtDmeDmeSystemTolerance);
            txtBufferValue = view.FindViewById<TextView>(Resource.Id.txtDmeDmeBufferValue);

            tblConstants = view.FindViewById<TableLayout>(Resource.Id.tblDmeDmeConstants);
            txtConstants = view.FindViewById<TextView>(Resource.Id.txtDmeDmeConstants);
            txtConstants.Click += ((sender, args) =>
            {
                // A true result from ToggleExpandCollapse selects the collapse icon and a false
                // one the expand icon, so the header icon follows the table's state.
                if (tblConstants.ToggleExpandCollapse())
                {
                    txtConstants.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_action_collapse, 0, 0, 0);
                    return;
                }

                txtConstants.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_action_expand, 0, 0, 0);
            });
            // The constants table starts collapsed.
            tblConstants.Collapse();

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
            // AddEntries takes the enum type. CalculateParameters depends on each entry's text
            // being an exact member name, because it parses that text back with Enum.Parse.
            spnNavSpec.AddEntries(typeof (NavigationSpecifications_DmeDme));
            spnFlightPhase.AddEntries(typeof (PhasesOfFlight_DmeDme));
        }

        #endregion

        #region Calculations

        private void CalculateParameters()
        {
            // A fresh calculator per call means no earlier input can leak into the new results.
            var dmeDme = new DmeDmeRnav();
            dmeDme.ApplySettings(new DrawingSettingsTemp
            {
                DrawingUnits = Utility.GetDrawingUnits(HorizontalDistance.DefaultUnits),
                Criteria = PDToolkit.Cad.Criteria.IcaoPansOps
            });

            // Enum.Parse throws unless the selected text matches a member name of the enum
            // exactly.
            dmeDme.NavigationSpecification = (NavigationSpecifications_DmeDme) Enum.Parse(
              typeof (NavigationSpecifications_DmeDme), spnNavSpec.SelectedItem.ToString());
            dmeDme.PhaseOfFlight = (PhasesOfFlight_DmeDme) Enum.Parse(
              typeof (PhasesOfFlight_DmeDme), spnFlightPhase.SelectedItem.ToString());

            // The altitude is passed as raw text, and DmeDmeRnav does the interpreting.
            dmeDme.Altitude = edtAltitude.Text;

            dmeDme.MoreThanTwoDme = chkMoreThan2Dme.Checked;

            // The results are read only after every input has been set, so they reflect the
            // complete current state of the form.
            txtXtt.Text = dmeDme.Xtt.ToString();
            txtAtt.Text = dmeDme.Att.ToString();
            txtHalfAw.Text = dmeDme.HalfAreaWidth.ToString();

            txtSystemTolerance.Text = dmeDme.SystemTolerance.ToString();
            txtBufferValue.Text = dmeDme.BufferValue.ToString();
        }
     
        #endregion
    }
}
