/*
 * Drives the Airspeed, Unit conversion, Gradient, About and Settings screens through PhoneTest's
 * text commands and checks the text each view then shows, so each expected string fixes the value,
 * its units and its number of decimals at once. Each test reaches its screen from a fresh start
 * through Open, and Dispose restarts the main activity once the settings folder is gone, so a
 * Settings test does not leave its units behind for the tests that follow it in the collection.
 */
using System;
using System.IO;
using System.Linq;
using Device;
using PDToolkit.Geometry;
using Xunit;

namespace PDToolKit.Tests
{
	/// <summary>Settings, About, Airspeed, Unit conversion and Gradient, driven as a user on the phone stand-in.
	/// Expected values worked out by hand: PANS-OPS TAS = IAS·171233·√(288+VAR−0.00198H)/(288−0.00198H)^2.628 (H ft),
	/// rate of turn R = 3431·tan(bank)/(π·TAS) °/s (at most 3), radius r = TAS/(20πR) NM, ICAO wind 2h+47 kt (h in 1000 ft),
	/// 1 NM = 1852 m, 1 ft = 0.3048 m, 1 SM = 1609.344 m.</summary>
	[Collection("Phone")]
	public class BasicScreensTests : PhoneTest
	{
		public override void Dispose()
		{
			// Runs first, so the settings folder is already deleted when the app starts again on
			// the next line.
			base.Dispose();
			_Phone.Start("MainActivity"); // no settings file: the app's defaults are loaded again for the tests that follow
		}

		/// <summary>
		/// Only edtIas gets an Enter, so the results read next come from that one entry, with
		/// altitude and ISA deviation already typed in.
		/// </summary>
		void AirspeedAt1000m(string isa) => Do("type edtAltitude 1000", "type edtIsa " + isa, "type edtIas 200", "enter edtIas");

		[Fact]
		public void BasicScreensAboutShowsNameAndManifestVersion()
		{
			// Drawer position 11 is About, the last of the twelve tools.
			Open(11);
			Assert.Equal("PDToolKit Calculator Version:1.0", _Phone.Text("txtVersion"));
		}

		[Fact]
		public void BasicScreensAirspeedGivesTasTurnAndFttAndRejectsText()
		{
			Open(1);
			AirspeedAt1000m("15");
			// The expected turn values fit a 25° bank: R = 3431·tan 25°/(π·215.47) ≈ 2.36 °/s, and
			// r = 215.47/(20π·2.3635) ≈ 1.451 NM = 2687.2 m.
			Do("select spnAngleType 3");
			Assert.Equal(("1000.000 m", "200.000 kt", "215.470 kt"), (_Phone.Text("edtAltitude"), _Phone.Text("edtIas"), _Phone.Text("txtTas")));
			Assert.Equal(("2.36°/s", "2687.1550 m"), (_Phone.Text("txtTurnRate"), _Phone.Text("txtTurnRadius")));
			// 215.470 kt is 110.847 m/s, and 6 s of it give 665.085 m.
			Assert.Equal("665.0851 m", _Phone.Text("txtFtt")); // 6 s at TAS

			Invalid("edtIsa", "abc");
			// After the rejected text the field gets a number again, and ISA+0 lowers TAS to
			// 209.949 kt.
			Do("type edtIsa 0", "enter edtIsa");
			Assert.Equal("209.949 kt", _Phone.Text("txtTas"));
		}

		/// <summary>
		/// Wind spinner positions 0, 1 and 2 fill the wind themselves (30 kt, 10 kt, the ICAO wind)
		/// and 3 takes a typed value; FTT here is 6 s at TAS plus wind, e.g. (215.47 + 30) kt ·
		/// 1852/3600 · 6 = 757.685 m.
		/// </summary>
		[Theory]
		[InlineData(0, null, "30.000 kt", "757.6851 m")]
		[InlineData(1, null, "10.000 kt", "695.9518 m")]
		[InlineData(2, null, "53.562 kt", "830.4122 m")] // 2·3.28084+47
		[InlineData(3, "40", "40.000 kt", "788.5518 m")]
		public void BasicScreensAirspeedWindChoiceFillsWindAndFtt(int position, string typed, string wind, string ftt)
		{
			Open(1);
			AirspeedAt1000m("15");
			Do("check chkWind", "select spnWindTypes " + position);
			// The wind field is editable only for the typed choice.
			Assert.Equal(typed != null, _Phone.Find("edtWind").Enabled);
			if (typed != null) Do("type edtWind " + typed, "enter edtWind");
			Do("type edtAltitude 1000", "enter edtAltitude"); // the altitude again: a typed wind stays
			Assert.Equal((wind, ftt), (_Phone.Text("edtWind"), _Phone.Text("txtFtt")));
		}

		/// <summary>
		/// The radius is taken from the capped rate: at ISA+0 the radius is 209.949/(20π·3) ≈
		/// 1.1138 NM = 2062.79 m, not the one from 3.003 °/s.
		/// </summary>
		[Theory]
		[InlineData("15", "30", "2.93°/s", "2170.3306 m")]
		[InlineData("0", "30", "3.00°/s", "2062.7869 m")] // 3.003°/s is held to 3°/s
		public void BasicScreensAirspeedTypedBankAngle(string isa, string bank, string rate, string radius)
		{
			Open(1);
			AirspeedAt1000m(isa);
			Do("select spnAngleType 4");
			// Position 4 of the angle spinner is the one that enables a typed bank angle.
			Assert.True(_Phone.Find("edtBankAngle").Enabled);
			Invalid("edtBankAngle", "x");
			Do("type edtBankAngle " + bank, "enter edtBankAngle");
			Assert.Equal((rate, radius), (_Phone.Text("txtTurnRate"), _Phone.Text("txtTurnRadius")));
		}

		[Fact]
		public void BasicScreensUnitConversionRejectsTextAndConvertsDms()
		{
			Open(2);
			Invalid("uom_km", "abc");
			// Leaving the field converts as Enter does: 1.852 km is 1 NM, shown with three
			// decimals, and 1852 m with four.
			Do("type uom_km 1.852", "leave uom_km");
			Assert.Equal(("1.000", "1852.0000"), (_Phone.Text("uom_nm"), _Phone.Text("uom_mt")));

			// 10° 30' 36" is 10 + 30/60 + 36/3600 = 10.51°, and its 0.1834 rad shows as 0.18 with
			// two decimals.
			Do("tab angle", "type deg 10", "type min 30", "type sec 36", "enter sec");
			Assert.Equal(("10.510", "0.18"), (_Phone.Text("decdeg"), _Phone.Text("radians")));
			Do("type radians 0.523598775", "enter radians"); // 29° 59' 59.99999": the rounded seconds carry into minutes and degrees
			Assert.Equal(("30.000", "30", "0", "0.000"), (_Phone.Text("decdeg"), _Phone.Text("deg"), _Phone.Text("min"), _Phone.Text("sec")));
		}

		/// <summary>
		/// Each row types one unit and checks two others, e.g. 10 km / 1.852 = 5.3996 NM shown as
		/// 5.400, or 1 rad = 57.29578°, whose seconds are 44.806.
		/// </summary>
		[Theory]
		[InlineData("distance", "uom_km", "10", "uom_nm", "5.400", "uom_mt", "10000.0000")]
		[InlineData("distance", "uom_nm", "1", "uom_ft", "6076.1155", "uom_sm", "1.151")]
		[InlineData("distance", "uom_ft", "1000", "uom_mt", "304.8000", "uom_km", "0.305")]
		[InlineData("distance", "uom_mt", "1852", "uom_nm", "1.000", "uom_km", "1.852")]
		[InlineData("distance", "uom_sm", "1", "uom_mt", "1609.3440", "uom_ft", "5280.0000")]
		[InlineData("speed", "uom_kph", "100", "uom_knots", "53.996", "uom_mps", "27.778")]
		[InlineData("speed", "uom_knots", "100", "uom_kph", "185.200", "uom_mps", "51.444")]
		[InlineData("speed", "uom_mps", "10", "uom_kph", "36.000", "uom_knots", "19.438")]
		[InlineData("angle", "decdeg", "45.5", "min", "30", "radians", "0.79")]
		[InlineData("angle", "radians", "1", "decdeg", "57.296", "sec", "44.806")]
		public void BasicScreensUnitConversionFillsTheOthers(string tab, string field, string value, string id1, string want1, string id2, string want2)
		{
			Open(2);
			Do("tab " + tab, $"type {field} {value}", "enter " + field);
			Assert.Equal((want1, want2), (_Phone.Text(id1), _Phone.Text(id2)));
		}

		[Fact]
		public void BasicScreensGradientFindsDistanceAtStartAndRejectsText()
		{
			// At the start the gradient is 5 % and the distance is the result, so it cannot be
			// edited; 300 m at 5 % gives 300/0.05 = 6000 m.
			Open(3);
			Assert.Equal(("5", false), (_Phone.Text("edtPercent"), _Phone.Find("edtDistance").Enabled));
			Do("type edtHeight 300", "enter edtHeight");
			Assert.Equal("6000.0000 m", _Phone.Text("edtDistance"));
			Invalid("edtHeight", "abc");
			Do("type edtHeight 150", "enter edtHeight");
			Assert.Equal("3000.0000 m", _Phone.Text("edtDistance"));
			Do("type edtPercent", "enter edtPercent", "type edtHeight 300", "enter edtHeight"); // no gradient: nothing found
			Assert.Equal(("Invalid Input", "3000.0000 m"), (_Phone.Error("edtPercent"), _Phone.Text("edtDistance")));
		}

		/// <summary>
		/// The checked radio makes its field the result: 300/0.033 = 9090.909 m, 10000·0.033 = 330
		/// m, 500/20000 = 2.5 %.
		/// </summary>
		[Theory]
		[InlineData("radFindDistance", "edtHeight", "300", "edtPercent", "3.3", "edtDistance", "9090.9091 m")]
		[InlineData("radFindHeight", "edtDistance", "10000", "edtPercent", "3.3", "edtHeight", "330.000 m")]
		[InlineData("radFindPercent", "edtDistance", "20000", "edtHeight", "500", "edtPercent", "2.5")]
		public void BasicScreensGradientRadioChoosesWhatIsFound(string radio, string id1, string v1, string id2, string v2, string result, string want)
		{
			Open(3);
			Do("check " + radio, $"type {id1} {v1}", $"type {id2} {v2}", "enter " + id2);
			// The result field is disabled, being computed.
			Assert.False(_Phone.Find(result).Enabled);
			Assert.Equal(want, _Phone.Text(result));
		}

		static readonly string[] GradientFields = { "edtPercent", "edtSlopeDegree", "edtSlopeRatio", "edtFtNm", "edtFtKm", "edtMtNm", "edtMtKm" };

		/// <summary>
		/// Row one: 5 % is atan 0.05 = 2.86°, 1 in 20, and 0.05·1852/0.3048 = 303.806 ft/NM; ft/km,
		/// m/NM and m/km follow the same way from 1000 m and 1852 m.
		/// </summary>
		[Theory]
		[InlineData("edtPercent", "5", "5.00|2.86|20.000|303.8058|164.0420|92.6000|50.0000")]
		[InlineData("edtSlopeDegree", "3", "5.24|3.00|19.081|318.4357|171.9415|97.0592|52.4078")]
		[InlineData("edtSlopeRatio", "40", "2.50|1.43|40.000|151.9029|82.0210|46.3000|25.0000")]
		[InlineData("edtFtNm", "318", "5.23|3.00|19.107|318.0000|171.7063|96.9264|52.3361")]
		[InlineData("edtFtKm", "100", "3.05|1.75|32.808|185.2000|100.0000|56.4490|30.4800")]
		[InlineData("edtMtNm", "100", "5.40|3.09|18.520|328.0840|177.1512|100.0000|53.9957")]
		[InlineData("edtMtKm", "50", "5.00|2.86|20.000|303.8058|164.0420|92.6000|50.0000")]
		public void BasicScreensGradientConversionFillsEveryUnit(string field, string value, string want)
		{
			Open(3);
			Do("tab conversions", $"type {field} {value}", "enter " + field);
			Assert.Equal(want, string.Join("|", GradientFields.Select(_Phone.Text)));
			Do($"type {field} xx", "enter " + field); // not a number: the others stay as they were
			// Every field but the one holding bad text is compared with the values the row
			// expects.
			Assert.Equal(want.Split('|').Where((w, i) => GradientFields[i] != field), GradientFields.Where(f => f != field).Select(_Phone.Text));
		}

		[Fact]
		public void BasicScreensSettingsApplyToResultsAndHoldAfterRestart()
		{
			_Phone.Start();
			Do("click btnSkip", "menu action_settings");
			Assert.Equal("Settings", _Phone.Title);
			foreach (var (key, value) in new[] { ("HorizontalUnits", "NauticalMiles"), ("VerticalUnits", "Feet"), ("SpeedUnits", "FeetPerSec"),
				("SpeedDecimalDigits", "1"), ("HorizontalLargeDecimalDigits", "2"), ("VerticalDecimalDigits", "0") })
			{
				// Each preference is set in turn, and its line on the screen must then show the
				// chosen value.
				Do($"pref pref_List{key} {value}");
				Assert.Contains($"= {value} ({value})", _Phone.Screen.Split('\n').Single(l => l.Contains($"pref_List{key} ")));
			}
			Do("back", "menu home", "item left_drawer 1", "type edtIas 300", "enter edtIas");
			// With speed units in ft/s and one speed decimal, the typed IAS shows as 300.0 ft/s.
			Assert.Equal("300.0 ft/s", _Phone.Text("edtIas"));

			// a new start reads the settings file, whatever the running app held
			(HorizontalDistance.DefaultUnits, VerticalDistance.DefaultUnits, Speed.DefaultUnits) = (HorizontalUnits.Metres, VerticalUnits.Metres, SpeedUnits.Knots);
			// The library defaults were set back to metres and knots, so the feet, NM and
			// FeetPerSec seen next can only come from the saved file.
			_Phone.Start();
			Do("click btnSkip", "menu action_settings");
			Assert.Contains("pref_ListSpeedUnits \"Speed units\" = FeetPerSec (FeetPerSec)", _Phone.Screen);
			Do("pref pref_ListSpeedUnits Knots", "back", "menu home", "item left_drawer 1");
			Do("type edtAltitude 3281", "type edtIsa 15", "type edtIas 200", "enter edtIas");
			// 3281 ft is about 1000 m, so TAS matches the Airspeed test's 215.47 kt, shown as
			// 215.5 with the one saved decimal; the altitude shows none.
			Assert.Equal(("3281 ft", "215.5 kt"), (_Phone.Text("edtAltitude"), _Phone.Text("txtTas")));
			// The expected values fit a 15° bank: R = 3431·tan 15°/(π·215.47) ≈ 1.358 °/s gives r
			// ≈ 2.525 NM shown with two decimals, and 6 s at 215.47 kt is 0.359 NM.
			Assert.Equal(("2.53 NM", "0.36 NM"), (_Phone.Text("txtTurnRadius"), _Phone.Text("txtFtt")));
		}
	}
}
