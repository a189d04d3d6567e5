/*
 * Solves one of distance, height or gradient percent from the other two, with a radio group
 * choosing which value is computed. The computed box is disabled, so only the two inputs can be
 * edited. Edits and radio changes both run the calculation, but only after all three boxes pass
 * IsControlValidates.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using PDToolKit.Calculator.Library;
using PdtGeometry = PDToolkit.Geometry;

namespace PDToolKit.Calculator
{
	public class GradientCalculationsFragment : PdtDialogFragment, RadioGroup.IOnCheckedChangeListener
	{
		/// <summary>
		/// Kept so onRadioButtonClicked can look up a radio button by its id.
		/// </summary>
		private View _ViewMain;
		private EditText edtDistance;
		private EditText edtHeight;
		private EditText edtPercentage;
		private RadioGroup radGroup;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			TAG = "GradientCalculations";
			base.OnCreateView(inflater, container, savedInstanceState);
			View view = _ViewMain = inflater.Inflate(Resource.Layout.CalcGradientCalculations, container, false);

			edtDistance = view.FindViewById<EditText>(Resource.Id.edtDistance);
			edtDistance.SetValueChangeListener(this);
			edtHeight = view.FindViewById<EditText>(Resource.Id.edtHeight);
			edtHeight.SetValueChangeListener(this);
			edtPercentage = view.FindViewById<EditText>(Resource.Id.edtPercent);
			edtPercentage.SetValueChangeListener(this);

			radGroup = view.FindViewById<RadioGroup>(Resource.Id.radGroup);
			radGroup.SetOnCheckedChangeListener(this);

			// Sets the initial enabled boxes; it changes them only if the find-distance button is
			// already checked in the layout.
			onRadioButtonClicked(Resource.Id.radFindDistance);

			// event sub-systems
			OnEditBoxValueChanged += (sender, e) =>
			{
				if (IsControlValidates(edtDistance) && IsControlValidates(edtHeight) && IsControlValidates(edtPercentage))
					CalculateGradient();
			};

			return view;
		}

		/// <summary>
		/// Reads all three boxes on every call and overwrites only the one the checked radio button
		/// selects; with no button checked, nothing is written.
		/// </summary>
		private void CalculateGradient()
		{
			var percent = double.Parse(edtPercentage.Text);
			PdtGeometry.VerticalDistance height = edtHeight.Text;
			PdtGeometry.HorizontalDistance distance = edtDistance.Text;

			switch (radGroup.CheckedRadioButtonId)
			{
				case Resource.Id.radFindDistance:
					edtDistance.Text = PdtGeometry.Gradient.CalculateDistance(percent, height);
					break;
				case Resource.Id.radFindHeight:
					edtHeight.Text = PdtGeometry.Gradient.CalculateHeight(distance, percent);
					break;
				case Resource.Id.radFindPercent:
					edtPercentage.Text = PdtGeometry.Gradient.CalculatePercent(distance, height).ToString();
					break;
			}
		}

		public void onRadioButtonClicked(int radId)
		{
			// A button that is not checked leaves the enabled states as they are.
			bool isChecked = _ViewMain.FindViewById<RadioButton>(radId).Checked;

			switch (radId)
			{
				case Resource.Id.radFindDistance:
					if (isChecked)
					{
						edtDistance.Enabled = false;
						edtHeight.Enabled = true;
						edtPercentage.Enabled = true;
					}
					break;
				case Resource.Id.radFindHeight:
					if (isChecked)
					{
						edtDistance.Enabled = true;
						edtHeight.Enabled = false;
						edtPercentage.Enabled = true;
					}
					break;
				case Resource.Id.radFindPercent:
					if (isChecked)
					{
						edtDistance.Enabled = true;
						edtHeight.Enabled = true;
						edtPercentage.Enabled = false;
					}
					break;
			}
			// Recalculates at once, so the newly selected output reflects the current inputs.
			if (IsControlValidates(edtDistance) && IsControlValidates(edtHeight) && IsControlValidates(edtPercentage))
			{
				CalculateGradient();
			}
		}

		/// <summary>
		/// RadioGroup callback registered in OnCreateView; it passes the checked id to
		/// onRadioButtonClicked.
		/// </summary>
		public void OnCheckedChanged(RadioGroup group, int checkedId)
		{
			onRadioButtonClicked(checkedId);
		}
	}
}
