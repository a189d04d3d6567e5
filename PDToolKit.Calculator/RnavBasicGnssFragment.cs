/*
 * Looks up the cross-track and along-track tolerances and the half area width for basic GNSS from
 * a navigation specification and a flight phase. Both spinners are filled from enum names. Any
 * selection builds a fresh BasicGnss, applies ICAO PANS-OPS criteria with drawing units taken from
 * the default horizontal units, and shows the three results.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using PDToolkit;
using PDToolkit.Cad;
using PDToolKit.Calculator.Library;
using PdtGeometry = PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;

namespace PDToolKit.Calculator
{
	public class RnavBasicGnssFragment : PdtDialogFragment
	{
		private Spinner spnNavSpec;
		private Spinner spnFlightPhase;
		private TextView txtXtt;
		private TextView txtAtt;
		private TextView txtHalfAw;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			TAG = "RnavBasicGnss";
			base.OnCreateView(inflater, container, savedInstanceState);
			View view = inflater.Inflate(Resource.Layout.CalcRnavBasicGnss, container, false);

			spnNavSpec = view.FindViewById<Spinner>(Resource.Id.spnNavSpec);
			spnNavSpec.ItemSelected += (sender, args) =>
			{
				CalculateBasicGnss();
			};
			spnFlightPhase = view.FindViewById<Spinner>(Resource.Id.spnFlightPhase);
			spnFlightPhase.ItemSelected += (sender, args) =>
			{
				CalculateBasicGnss();
			};

			txtAtt = view.FindViewById<TextView>(Resource.Id.txtAtt);
			txtXtt = view.FindViewById<TextView>(Resource.Id.txtXtt);
			txtHalfAw = view.FindViewById<TextView>(Resource.Id.txtHalfAw);

			// Runs after the handlers are attached; CalculateBasicGnss needs both spinners to have
			// a selected item.
			LoadSpinners();

			return view;
		}

		private void LoadSpinners()
		{
			spnNavSpec.AddEntries(typeof(NavigationSpecifications_BasicGnss));
			spnFlightPhase.AddEntries(typeof(PhasesOfFlight_BasicGnss));
		}

		private void CalculateBasicGnss()
		{
			// A new instance is built on every selection, so no state carries over between
			// calculations.
			var rnav = new BasicGnss();
			var drawingSettings = new Library.DrawingSettingsTemp();
			drawingSettings.DrawingUnits = PdtGeometry.Utility.GetDrawingUnits(PdtGeometry.HorizontalDistance.DefaultUnits);
			drawingSettings.Criteria = Criteria.IcaoPansOps;
			rnav.ApplySettings(drawingSettings);

			// Spinner text must equal an enum member name, which holds because the spinners were
			// filled from these enum types.
			rnav.NavigationSpecification = (NavigationSpecifications_BasicGnss)Enum.Parse(typeof(PDToolkit.Tools.PansOps.NavigationSpecifications_BasicGnss), spnNavSpec.SelectedItem.ToString());
			rnav.PhaseOfFlight = (PhasesOfFlight_BasicGnss)Enum.Parse(typeof(PDToolkit.Tools.PansOps.PhasesOfFlight_BasicGnss), spnFlightPhase.SelectedItem.ToString());

			txtXtt.Text = rnav.Xtt.ToString();
			txtAtt.Text = rnav.Att.ToString();
			txtHalfAw.Text = rnav.HalfAreaWidth.ToString();
		}
	}
}
