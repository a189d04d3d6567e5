/*
 * Computes true airspeed from indicated airspeed, altitude and ISA deviation, then derives turn
 * rate, turn radius and the distance flown during a reaction time, with an optional wind added.
 * Edit boxes feed the shared OnEditBoxValueChanged event, which runs CalculateAll: TAS first, then
 * turn and distance only if TAS succeeded, since both read the stored _Tas. The wind and bank
 * spinners each recalculate their own value and then the output that depends on it. _Tas and _Wind
 * hold the last computed speeds between calls.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using PDToolKit.Calculator.Library;
using Pdt = PDToolkit.Geometry;

namespace PDToolKit.Calculator
{
	public class AirspeedFragment : PdtDialogFragment
	{
		private EditText edtAltitude;
		private EditText edtIsa;
		private CheckBox chkWind;
		private Spinner spnWindTypes;
		private EditText edtWind;
		private EditText edtIas;
		private TextView txtTas;
		private Spinner spnAngleTypes;
		private EditText edtBankAngle;
		private TextView txtTurnRate;
		private TextView txtTurnRadius;
		private EditText edtTimings;
		private TextView txtFtt;
		/// <summary>
		/// Last TAS computed; the turn and FTT calculations read this field rather than the text
		/// box.
		/// </summary>
		private Pdt.Speed _Tas;
		/// <summary>
		/// Wind speed that CalculateFtt adds to TAS when the wind box is checked.
		/// </summary>
		private Pdt.Speed _Wind;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			TAG = "Airspeed";
			base.OnCreateView(inflater, container, savedInstanceState);
			View view = inflater.Inflate(Resource.Layout.CalcAirspeed, container, false);

			edtAltitude = view.FindViewById<EditText>(Resource.Id.edtAltitude);
			edtAltitude.SetValueChangeListener(this);
			edtIsa = view.FindViewById<EditText>(Resource.Id.edtIsa);
			edtIsa.SetValueChangeListener(this);

			chkWind = view.FindViewById<CheckBox>(Resource.Id.chkWind);
			chkWind.CheckedChange += (sender, args) =>
			{
				ToggleWindControls(args.IsChecked);
			};

			spnWindTypes = view.FindViewById<Spinner>(Resource.Id.spnWindTypes);
			spnWindTypes.ItemSelected += (sender, args) =>
			{
				CalculateWind(args.Position);
			};

			edtWind = view.FindViewById<EditText>(Resource.Id.edtWind);
			edtWind.SetValueChangeListener(this);

			edtIas = view.FindViewById<EditText>(Resource.Id.edtIas);
			edtIas.SetValueChangeListener(this);
			txtTas = view.FindViewById<TextView>(Resource.Id.txtTas);

			spnAngleTypes = view.FindViewById<Spinner>(Resource.Id.spnAngleType);
			spnAngleTypes.ItemSelected += (sender, args) =>
			{
				CalculateBankAngle(args.Position);
			};

			edtBankAngle = view.FindViewById<EditText>(Resource.Id.edtBankAngle);
			edtBankAngle.SetOnKeyListener(this);
			edtBankAngle.FocusChange += (sender, args) =>
			{
				OnFocusChange(sender as EditText, args.HasFocus);
			};

			txtTurnRate = view.FindViewById<TextView>(Resource.Id.txtTurnRate);
			txtTurnRadius = view.FindViewById<TextView>(Resource.Id.txtTurnRadius);

			edtTimings = view.FindViewById<EditText>(Resource.Id.edtTimings);
			edtTimings.SetValueChangeListener(this);
			// CalculateFtt divides the product by 3600, treating this value as seconds against an
			// hourly speed.
			edtTimings.Text = "6";

			txtFtt = view.FindViewById<TextView>(Resource.Id.txtFtt);

			// Runs only after every control is found, because it reads the spinner and writes the
			// wind box; it also sets the initial wind value.
			ToggleWindControls(chkWind.Checked);

			// event sub-systems
			OnEditBoxValueChanged += (sender, e) =>
			{
				//	determines if wind values are going to be recalculated
				if (sender == edtAltitude && spnWindTypes.SelectedItemPosition != 3) CalculateWind(spnWindTypes.SelectedItemPosition);
				// The altitude check above recomputes wind for every type except own value
				// (position 3); a typed wind is stored into _Wind through the Speed conversion
				// before everything is recalculated.
				if (sender == edtWind) _Wind = edtWind.Text;
				CalculateAll();
			};

			return view;
		}

		/// <summary>
		/// Parses IAS, altitude and ISA deviation; any exception from parsing or from the TAS
		/// calculation lands in catch and returns false, and the toast appears only once the user
		/// has interacted.
		/// </summary>
		private bool CalculateTas()
		{
			var validates = true;
			try
			{
				Pdt.Speed ias = edtIas.Text;
				ias.Type = Pdt.SpeedType.IndicatedAirSpeed;
				Pdt.VerticalDistance altitude = edtAltitude.Text;
				var isa = double.Parse(edtIsa.Text);

				// Writes the parsed values back, so the boxes show the text form their types
				// convert to.
				edtAltitude.Text = altitude;
				edtIas.Text = ias;

				txtTas.Text = _Tas = ias.TrueAirSpeed(altitude, isa);
			}
			catch
			{
				if (_HasUserInteracted) Toast.MakeText(Activity, "Invalid Parameter(s) for TAS", ToastLength.Short).Show();
				validates = false;
			}
			return validates;
		}

		/// <summary>
		/// The check box enables only the wind type spinner; the wind box is disabled here and
		/// CalculateWind decides whether to enable it again.
		/// </summary>
		private void ToggleWindControls(bool enable)
		{
			spnWindTypes.Enabled = enable;
			edtWind.Enabled = false;
			CalculateWind(spnWindTypes.SelectedItemPosition);
		}

		/// <summary>
		/// Picks the wind by spinner position: fixed values chosen by IsMetric of a speed parsed
		/// from "0.0", an ICAO standard wind from altitude, or at position 3 the user's own value,
		/// editable only while wind is checked.
		/// </summary>
		private void CalculateWind(int windType)
		{
			Pdt.Speed speed = "0.0";
			Pdt.VerticalDistance altitude = edtAltitude.Text;

			edtWind.Enabled = false;
			switch (windType)
			{
				case 0: //	No Wind
					if (speed.IsMetric()) speed.Value = 56.0;
					else speed.Value = 30.0;
					break;
				case 1: //	Minimal Wind
					if (speed.IsMetric()) speed.Value = 19.0;
					else speed.Value = 10.0;
					break;
				case 2: //	ICAO Standard Wind
					speed = Pdt.Speed.CalculateIcaoStandardWind(altitude, speed.IsMetric());
					break;
				case 3: //	Enter Own Wind Value
					edtWind.Enabled = chkWind.Checked;
					break;
			}
			// For position 3 the box is reset to the "0.0" speed before the user types a value.
			edtWind.Text = _Wind = speed;

			CalculateFtt();
		}

		private void CalculateBankAngle(int angleType)
		{
			Pdt.SimpleAngle bank = "0";//  0 degree = rectilinear flight
			Pdt.VerticalDistance altitude = edtAltitude.Text;

			edtBankAngle.Enabled = false;
			switch (angleType)
			{
				// The Defined position lets the user type a bank angle and focuses the box; every
				// other position takes the angle from the spinner item's text.
				case (int)PDToolkit.Tools.PansOps.AngleOfBanks.Defined: //	Enter Angle
					edtBankAngle.Enabled = true;
					edtBankAngle.RequestFocus();
					break;
				default:
					bank = spnAngleTypes.SelectedItem.ToString();
					break;
			}

			edtBankAngle.Text = bank.Value.ToString();
			CalculateTurnRateRadius();

		}

		/// <summary>
		/// Turn rate comes from _Tas and the bank angle, and the radius from _Tas and that rate;
		/// the radius is tagged km or NM to match the TAS units, then converted to the default
		/// horizontal units.
		/// </summary>
		private void CalculateTurnRateRadius()
		{
			try
			{
				Pdt.SimpleAngle bank = double.Parse(edtBankAngle.Text);
				Pdt.RateOfTurn rate = 0.0;
				Pdt.HorizontalDistance radius = (Pdt.HorizontalDistance)0.0;

				txtTurnRate.Text = rate = _Tas.RateOfTurn(bank);
				radius = _Tas.RadiusOfTurn(rate);
				radius.Units = _Tas.IsMetric() ? Pdt.HorizontalUnits.Kilometres : Pdt.HorizontalUnits.NauticalMiles;
				radius.ChangeTo(Pdt.HorizontalDistance.DefaultUnits);
				txtTurnRadius.Text = radius;
			}
			catch
			{
				if (_HasUserInteracted) Toast.MakeText(Activity, "Invalid Parameter(s) for Rate/Radius Turn", ToastLength.Short).Show();
			}
		}

		private void CalculateFtt()
		{
			try
			{
				var reactionTime = double.Parse(edtTimings.Text);
				// Wind is added to TAS only while the wind box is checked.
				var speed = chkWind.Checked ? _Tas + _Wind : _Tas;

				var dfltUnits = Pdt.HorizontalDistance.DefaultUnits;
				Pdt.HorizontalUnits units = speed.IsMetric() ? Pdt.HorizontalUnits.Kilometres : Pdt.HorizontalUnits.NauticalMiles;

				// An hourly speed times seconds over 3600 gives distance: 180 kt with a 6 second
				// reaction gives 180 × 6 / 3600 = 0.3 NM, which is then converted to the default
				// units.
				Pdt.HorizontalDistance ftt = (Pdt.HorizontalDistance)(speed.Value * reactionTime / 3600.0);
				ftt.Units = units;
				ftt.ChangeTo(dfltUnits);
				txtFtt.Text = ftt;
			}
			catch
			{
				if (_HasUserInteracted) Toast.MakeText(Activity, "Invalid Parameter(s) for FTT", ToastLength.Short).Show();
			}
		}

		private void CalculateAll()
		{
			// Turn and FTT both use _Tas, so they are skipped when TAS fails.
			if (!CalculateTas()) return;
			CalculateTurnRateRadius();
			CalculateFtt();
		}
	}
}
