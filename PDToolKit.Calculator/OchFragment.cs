/*
 * Feeds three typed inputs into one Och instance and shows its results for categories A, B, C, D
 * and H. The inputs are glide path angle, highest obstacle height and airfield elevation. The
 * results are radio and pressure values, their margins and two altimeter figures. Editing any
 * input raises OnEditBoxValueChanged, which reruns CalculateParameters. That method reapplies
 * drawing settings to the Och instance, assigns the parsed inputs and copies each result into its
 * own TextView. A table of constants starts collapsed, and tapping its header expands or collapses
 * it.
 */
using System;
using PDToolkit;
using PDToolkit.Cad;
using PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;
using PDToolKit.Calculator.Library;
using Android.Util;
using Android.Views.InputMethods;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;


namespace PDToolKit.Calculator
{
    public class OchFragment : PdtDialogFragment
    {
        /// <summary>
        /// These three boxes are the only inputs. CalculateParameters casts their Text straight to
        /// VerticalDistance or Angle, so text that cannot be cast ends in its catch block.
        /// </summary>
        private EditText edtGlidePath;
        private EditText edtObstacleHeight;
        private EditText edtRunwayElevation;

        /// <summary>
        /// Header that toggles tblConstants; its leading arrow icon follows the value returned by
        /// each toggle.
        /// </summary>
        TextView txtConstants;
        TableLayout tblConstants;
        /// <summary>
        /// Each category, A to D and H, has six result views: radio and pressure values, their two
        /// margins, then the radio and pressure altimeter figures.
        /// </summary>
        TextView txtRadioA;
        TextView txtRadioMarginA;
        TextView txtPressureA;
        TextView txtPressureMarginA;
        TextView txtRadioAltA;
        TextView txtPressureAltA;
        TextView txtRadioB;
        TextView txtRadioMarginB;
        TextView txtPressureB;
        TextView txtPressureMarginB;
        TextView txtRadioAltB;
        TextView txtPressureAltB;
        TextView txtRadioC;
        TextView txtRadioMarginC;
        TextView txtPressureC;
        TextView txtPressureMarginC;
        TextView txtRadioAltC;
        TextView txtPressureAltC;
        TextView txtRadioD;
        TextView txtRadioMarginD;
        TextView txtPressureD;
        TextView txtPressureMarginD;
        TextView txtRadioAltD;
        TextView txtPressureAltD;
        TextView txtRadioH;
        TextView txtRadioMarginH;
        TextView txtPressureH;
        TextView txtPressureMarginH;
        TextView txtRadioAltH;
        TextView txtPressureAltH;

        /// <summary>
        /// A single Och instance is kept for the fragment's lifetime. Each pass overwrites its
        /// settings and inputs rather than creating a new one, so it holds whatever the latest pass
        /// assigned.
        /// </summary>
        private Och _Och;

        public OchFragment()
        {
            _Och = new Och();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Assigned before the base call so that TAG is already set while base.OnCreateView
            // runs.
            TAG = "OCH";
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.OCH, container, false);

            edtGlidePath = view.FindViewById<EditText>(Resource.Id.edtGlideSlope);
            edtGlidePath.SetValueChangeListener(this);

            edtObstacleHeight = view.FindViewById<EditText>(Resource.Id.edtObstacleHeight);
            edtObstacleHeight.SetValueChangeListener(this);

            edtRunwayElevation = view.FindViewById<EditText>(Resource.Id.edtRunwayElevation);
            edtRunwayElevation.SetValueChangeListener(this);

            // Each value change reported through the base class reruns the whole calculation, so
            // the results track the inputs as they are edited.
            OnEditBoxValueChanged += (sender, e) => CalculateParameters();

            // Layout ids put Margin before the kind (txtMarginRadioA) while the fields put it
            // after (txtRadioMarginA); keep this pairing when renaming either side.
            txtRadioA = view.FindViewById<TextView>(Resource.Id.txtRadioA);
            txtRadioMarginA = view.FindViewById<TextView>(Resource.Id.txtMarginRadioA);
            txtPressureA = view.FindViewById<TextView>(Resource.Id.txtPressureA);
            txtPressureMarginA = view.FindViewById<TextView>(Resource.Id.txtMarginPressureA);
            txtRadioAltA = view.FindViewById<TextView>(Resource.Id.txtRadioAltA);
            txtPressureAltA = view.FindViewById<TextView>(Resource.Id.txtPressureAltA);

            txtRadioB = view.FindViewById<TextView>(Resource.Id.txtRadioB);
            txtRadioMarginB = view.FindViewById<TextView>(Resource.Id.txtMarginRadioB);
            txtPressureB = view.FindViewById<TextView>(Resource.Id.txtPressureB);
            txtPressureMarginB = view.FindViewById<TextView>(Resource.Id.txtMarginPressureB);
            txtRadioAltB = view.FindViewById<TextView>(Resource.Id.txtRadioAltB);
            txtPressureAltB = view.FindViewById<TextView>(Resource.Id.txtPressureAltB);

            txtRadioC = view.FindViewById<TextView>(Resource.Id.txtRadioC);
            txtRadioMarginC = view.FindViewById<TextView>(Resource.Id.txtMarginRadioC);
            txtPressureC = view.FindViewById<TextView>(Resource.Id.txtPressureC);
            txtPressureMarginC = view.FindViewById<TextView>(Resource.Id.txtMarginPressureC);
            txtRadioAltC = view.FindViewById<TextView>(Resource.Id.txtRadioAltC);
            txtPressureAltC = view.FindViewById<TextView>(Resource.Id.txtPressureAltC);

            txtRadioD = view.FindViewById<TextView>(Resource.Id.txtRadioD);
            txtRadioMarginD = view.FindViewById<TextView>(Resource.Id.txtMarginRadioD);
            txtPressureD = view.FindViewById<TextView>(Resource.Id.txtPressureD);
            txtPressureMarginD = view.FindViewById<TextView>(Resource.Id.txtMarginPressureD);
            txtRadioAltD = view.FindViewById<TextView>(Resource.Id.txtRadioAltD);
            txtPressureAltD = view.FindViewById<TextView>(Resource.Id.txtPressureAltD);

            txtRadioH = view.FindViewById<TextView>(Resource.Id.txtRadioH);
            txtRadioMarginH = view.FindViewById<TextView>(Resource.Id.txtMarginRadioH);
            txtPressureH = view.FindViewById<TextView>(Resource.Id.txtPressureH);
            txtPressureMarginH = view.FindViewById<TextView>(Resource.Id.txtMarginPressureH);
            txtRadioAltH = view.FindViewById<TextView>(Resource.Id.txtRadioAltH);
            txtPressureAltH = view.FindViewById<TextView>(Resource.Id.txtPressureAltH);

            tblConstants = view.FindViewById<TableLayout>(Resource.Id.tblConstants);
            txtConstants = view.FindViewById<TextView>(Resource.Id.txtConstants);
            // ToggleExpandCollapse returns a bool that picks the arrow: expand_arrow_2 when true,
            // expand_arrow when false.
            txtConstants.Click += (sender, args) =>
            {
                if (tblConstants.ToggleExpandCollapse())
                    txtConstants.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.expand_arrow_2, 0, 0, 0);
                else
                    txtConstants.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.expand_arrow, 0, 0, 0);
            };

            // The table starts collapsed, so the header's first tap toggles it from that state.
            tblConstants.Collapse();

            return view;
        }

        private void CalculateParameters()
        {
            try
            {
                // Settings are rebuilt and reapplied on every pass, so a change to
                // VerticalDistance.DefaultUnits takes effect on the next edit.
                var settings = new DrawingSettingsTemp();

                // Metres as the default vertical unit selects Kilometres for drawing; any other
                // vertical unit selects NauticalMiles. With the Metres value that Settings.Load
                // sets, this gives Kilometres.
                settings.DrawingUnits = VerticalDistance.DefaultUnits == VerticalUnits.Metres ? DrawingUnits.Kilometres : DrawingUnits.NauticalMiles;
                settings.Criteria = Criteria.IcaoPansOps;

                _Och.ApplySettings(settings);

                // If one of these casts throws, control jumps to the catch before any result view
                // is written, so the views keep the text from the previous pass.
                _Och.HighestObstacle = (VerticalDistance)edtObstacleHeight.Text;
                _Och.AirfieldElevation = (VerticalDistance)edtRunwayElevation.Text;
                _Och.GlidePath = (Angle)edtGlidePath.Text;

                // Distances are converted to the default vertical unit and assigned to Text
                // through the type's string conversion. The altimeter figures are assigned as Och
                // returns them, without conversion.
                txtRadioA.Text = _Och.RadioA.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioMarginA.Text = _Och.RadioMarginA.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureA.Text = _Och.PressureA.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureMarginA.Text = _Och.PressureMarginA.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioAltA.Text = _Och.CatA_RadioAltimeter;
                txtPressureAltA.Text = _Och.CatA_PressureAltimeter;

                // Categories are written in the order A, B, C, D, H. If reading a property throws
                // partway, the views already written keep their new values and the rest keep their
                // old ones.
                txtRadioB.Text = _Och.RadioB.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioMarginB.Text = _Och.RadioMarginB.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureB.Text = _Och.PressureB.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureMarginB.Text = _Och.PressureMarginB.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioAltB.Text = _Och.CatB_RadioAltimeter;
                txtPressureAltB.Text = _Och.CatB_PressureAltimeter;

                txtRadioC.Text = _Och.RadioC.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioMarginC.Text = _Och.RadioMarginC.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureC.Text = _Och.PressureC.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureMarginC.Text = _Och.PressureMarginC.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioAltC.Text = _Och.CatC_RadioAltimeter;
                txtPressureAltC.Text = _Och.CatC_PressureAltimeter;

                txtRadioD.Text = _Och.RadioD.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioMarginD.Text = _Och.RadioMarginD.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureD.Text = _Och.PressureD.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureMarginD.Text = _Och.PressureMarginD.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioAltD.Text = _Och.CatD_RadioAltimeter;
                txtPressureAltD.Text = _Och.CatD_PressureAltimeter;

                txtRadioH.Text = _Och.RadioH.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioMarginH.Text = _Och.RadioMarginH.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureH.Text = _Och.PressureH.ConvertedTo(VerticalDistance.DefaultUnits);
                txtPressureMarginH.Text = _Och.PressureMarginH.ConvertedTo(VerticalDistance.DefaultUnits);
                txtRadioAltH.Text = _Och.CatH_RadioAltimeter;
                txtPressureAltH.Text = _Och.CatH_PressureAltimeter;
            }
            catch (Exception)
            {
                // The toast appears only when _HasUserInteracted, from the base class, is true;
                // otherwise the failure is silent and the views keep their earlier text.
                if (_HasUserInteracted) Toast.MakeText(Activity, "Invalid Input Parameter(s)", ToastLength.Short).Show();
            }
        }
    }
}
