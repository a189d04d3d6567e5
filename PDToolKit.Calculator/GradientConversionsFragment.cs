/*
 * Converts a gradient between seven forms: percent, slope in degrees, slope ratio, and four
 * height-per-distance ratios in feet or metres per NM or km. Each box stores its unit name as its
 * Tag. Pressing Enter in a box, or leaving it, parses its text, reads the unit from that Tag and
 * rewrites all seven boxes from one GradientConversion. Any box can therefore be the source, and
 * the others follow.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using PDToolKit.Calculator.Library;
using PdtGeometry = PDToolkit.Geometry;
using PDToolkit.Geometry;

namespace PDToolKit.Calculator
{
	public class GradientConversionsFragment : PdtDialogFragment,
		View.IOnKeyListener, View.IOnFocusChangeListener
	{
		private EditText edtPercent;
		private EditText edtSlopeDegree;
		private EditText edtSlopeRatio;
		private EditText edtFtNm;
		private EditText edtFtKm;
		private EditText edtMtNm;
		private EditText edtMtKm;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			View view = inflater.Inflate(Resource.Layout.CalcGradientConversions, container, false);

			edtPercent = view.FindViewById<EditText>(Resource.Id.edtPercent);
			edtPercent.SetOnKeyListener(this);
			edtPercent.FocusChange += (sender, args) =>
			{
				OnFocusChange(sender as EditText, args.HasFocus);
			};
			// The Tag holds the enum name; CalculateAll parses it back with Enum.Parse, so it must
			// match a GradientConversionUnits member.
			edtPercent.Tag = GradientConversionUnits.Gradient.ToString();

			edtSlopeDegree = view.FindViewById<EditText>(Resource.Id.edtSlopeDegree);
			edtSlopeDegree.SetOnKeyListener(this);
			edtSlopeDegree.FocusChange += (sender, args) =>
			{
				OnFocusChange(sender as EditText, args.HasFocus);
			};
			edtSlopeDegree.Tag = GradientConversionUnits.Slope.ToString();

			edtSlopeRatio = view.FindViewById<EditText>(Resource.Id.edtSlopeRatio);
			edtSlopeRatio.SetOnKeyListener(this);
			edtSlopeRatio.FocusChange += (sender, args) =>
			{
				OnFocusChange(sender as EditText, args.HasFocus);
			};
			edtSlopeRatio.Tag = GradientConversionUnits.Slope1X.ToString();

			edtFtNm = view.FindViewById<EditText>(Resource.Id.edtFtNm);
			edtFtNm.SetOnKeyListener(this);
			edtFtNm.FocusChange += (sender, args) =>
			{
				OnFocusChange(sender as EditText, args.HasFocus);
			};
			edtFtNm.Tag = GradientConversionUnits.FeetPerNM.ToString();

			edtFtKm = view.FindViewById<EditText>(Resource.Id.edtFtKm);
			edtFtKm.SetOnKeyListener(this);
			edtFtKm.FocusChange += (sender, args) =>
			{
				OnFocusChange(sender as EditText, args.HasFocus);
			};
			edtFtKm.Tag = GradientConversionUnits.FeetPerKM.ToString();

			edtMtNm = view.FindViewById<EditText>(Resource.Id.edtMtNm);
			edtMtNm.SetOnKeyListener(this);
			edtMtNm.FocusChange += (sender, args) =>
			{
				OnFocusChange(sender as EditText, args.HasFocus);
			};
			edtMtNm.Tag = GradientConversionUnits.MetrePerNM.ToString();

			edtMtKm = view.FindViewById<EditText>(Resource.Id.edtMtKm);
			edtMtKm.SetOnKeyListener(this);
			edtMtKm.FocusChange += (sender, args) =>
			{
				OnFocusChange(sender as EditText, args.HasFocus);
			};
			edtMtKm.Tag = GradientConversionUnits.MetrePerKM.ToString();

			return view;
		}

		/// <summary>
		/// Text that does not parse as a double is ignored and every box stays unchanged. The
		/// source box is rewritten too, so it shows its own value reformatted.
		/// </summary>
		private void CalculateAll(EditText edit)
		{
			double value = 0.0;
			if (double.TryParse(edit.Text, out value))
			{
				var fromUnits = (GradientConversionUnits)Enum.Parse(typeof(GradientConversionUnits), edit.Tag.ToString());
				var conversion = new GradientConversion(value, fromUnits);
				// Percent and slope degrees use the degree digit count, the ratio uses the seconds
				// digit count, and the four distance ratios use the small-unit digit count.
				edtPercent.Text = conversion.ConvertTo(PdtGeometry.GradientConversionUnits.Gradient).ToString(PdtGeometry.Angle.NumberDecimalDigitsForDegrees);
				edtSlopeDegree.Text = conversion.ConvertTo(PdtGeometry.GradientConversionUnits.Slope).ToString(PdtGeometry.Angle.NumberDecimalDigitsForDegrees);
				edtSlopeRatio.Text = conversion.ConvertTo(PdtGeometry.GradientConversionUnits.Slope1X).ToString(PdtGeometry.Angle.NumberDecimalDigitsForSeconds);
				edtFtNm.Text = conversion.ConvertTo(PdtGeometry.GradientConversionUnits.FeetPerNM).ToString(PdtGeometry.HorizontalDistance.NumberDecimalDigitsForSmallUnits);
				edtFtKm.Text = conversion.ConvertTo(PdtGeometry.GradientConversionUnits.FeetPerKM).ToString(PdtGeometry.HorizontalDistance.NumberDecimalDigitsForSmallUnits);
				edtMtNm.Text = conversion.ConvertTo(PdtGeometry.GradientConversionUnits.MetrePerNM).ToString(PdtGeometry.HorizontalDistance.NumberDecimalDigitsForSmallUnits);
				edtMtKm.Text = conversion.ConvertTo(PdtGeometry.GradientConversionUnits.MetrePerKM).ToString(PdtGeometry.HorizontalDistance.NumberDecimalDigitsForSmallUnits);
			}
		}

		/// <summary>
		/// Acts only on Enter key-down; it returns false in every case, so the key event is not
		/// marked consumed and normal handling continues.
		/// </summary>
		public bool OnKey(View v, Android.Views.Keycode keyCode, KeyEvent e)
		{
			var handled = false;
			if (e.KeyCode == Keycode.Enter && e.Action == KeyEventActions.Down)
			{
				EditText edit = v as EditText;
				CalculateAll(edit);
			}
			return handled;
		}

		/// <summary>
		/// Called through each box's FocusChange lambda; it recalculates when focus leaves, so
		/// typed values convert without pressing Enter.
		/// </summary>
		public void OnFocusChange(View v, bool hasFocus)
		{
			if (!hasFocus)
			{
				EditText edit = v as EditText;
				CalculateAll(edit);
			}
		}
	}
}
