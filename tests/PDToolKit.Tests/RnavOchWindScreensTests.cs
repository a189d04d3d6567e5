using System;
using System.IO;
using Device;
using PDToolkit.Cad;
using PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;
using Xunit;

namespace PDToolKit.Tests
{
	/// <summary>RNAV (Basic GNSS, DME/DME, VOR/DME), OCH and Wind spiral driven from their screens (SI defaults: m, km, kt).
	/// Expected values worked out by hand from the PANS-OPS formulas and tables.</summary>
	[Collection("Phone")]
	public class RnavOchWindScreensTests : PhoneTest
	{
		void Enter(string id, string text)
		{
			// The text is typed first, and only the enter applies it.
			_Phone.Do($"type {id} {text}");
			_Phone.Do("enter " + id);
		}

		void Shows(params string[] idsThenTexts)
		{
			// The ids come first, then the texts in the same order, paired by position.
			int n = idsThenTexts.Length / 2;
			for (int i = 0; i < n; i++) Assert.Equal(idsThenTexts[n + i], _Phone.Text(idsThenTexts[i]));
		}

		/// <summary>
		/// Only the number before the first space is compared, so the units are dropped. The
		/// tolerance is relative, 1e-5.
		/// </summary>
		void Near(string id, double expected) => Assert.InRange(double.Parse(_Phone.Text(id).Split(' ')[0]), expected * (1 - 1e-5), expected * (1 + 1e-5)); // shown digits are rounded

		[Fact]
		public void BasicGnssShowsTheTableValuesAndBlanksForAPhaseTheSpecDoesNotAllow()
		{
			Open(4);
			Assert.Equal("RNAV", _Phone.Title);
			Shows("txtXtt", "txtAtt", "txtHalfAw", "", "", ""); // RNAV 1 has no "STAR/SID < 56 km" row (its row is STAR/IF/IAF/SID)
			_Phone.Do("select spnFlightPhase 1");                // en-route: XTT 2 NM, ATT 0.8·XTT, ½AW 1.5·XTT + BV 2 NM
			// 2 NM = 3.704 km, and ½AW = 5 NM = 9.26 km.
			Shows("txtXtt", "txtAtt", "txtHalfAw", "3.700 km", "2.960 km", "9.260 km");
			_Phone.Do("select spnNavSpec 3");                    // RNP APCH has no en-route row
			Shows("txtXtt", "txtAtt", "txtHalfAw", "", "", "");
			_Phone.Do("select spnFlightPhase 5");                // FAF: XTT 0.3 NM, ½AW 1.5·0.56 + 1.85 km
			Shows("txtXtt", "txtAtt", "txtHalfAw", "0.560 km", "0.440 km", "2.690 km");
			// A phase without a row must blank the results, not crash or raise a toast.
			Assert.Null(_Phone.Crash);
			Assert.Empty(_Phone.Toasts);
		}

		[Fact]
		public void DmeDmeComputesFromSpecPhaseAltitudeAndDmeCount()
		{
			// DTT = 2·√(2(σair²+σsis²))/sin α, σair = 0.125 %·4.11·√h km (h 4500 m en-route), σsis 0.05 NM; α 30°, 90° for more than two DMEs
			// XTT = √(DTT²+FTE²+ST²), ATT = √(DTT²+ST²), ½AW = 1.5·XTT + BV; RNAV 1 FTE 0.5 NM, ST 0.25 NM, BV 2 NM en-route, 1 NM terminal
			Open(4);
			_Phone.Do("tab dmeDme");
			Shows("txtDmeDmeXtt", "txtDmeDmeAtt", "txtDmeDmeHalfAw", "2.269 km", "2.071 km", "7.107 km");
			Enter("edtDmeDmeAat", "16000ft"); // en-route the height is 4500 m whatever the altitude
			Shows("txtDmeDmeXtt", "txtDmeDmeAtt", "txtDmeDmeHalfAw", "2.269 km", "2.071 km", "7.107 km");
			Assert.Null(_Phone.Find("tblDmeDmeConstants"));
			_Phone.Do("click txtDmeDmeConstants");
			// ST 0.25 NM = 463 m, and BV 2 NM = 3704 m.
			Shows("txtDmeDmeSystemTolerance", "txtDmeDmeBufferValue", "463.0000 m", "3704.0000 m");
			_Phone.Do("check chkMoreThanTwoDme");
			// With more than two DMEs, α = 90°, so DTT is divided by sin 90 = 1 instead of sin 30
			// = 0.5.
			Shows("txtDmeDmeXtt", "txtDmeDmeAtt", "txtDmeDmeHalfAw", "1.446 km", "1.110 km", "5.873 km");
			_Phone.Do("select spnDmeDmeFlightPhase 1");
			Enter("edtDmeDmeAat", "3000");
			// 3000 typed without units is taken as metres.
			Assert.Equal("3000.000 m", _Phone.Text("edtDmeDmeAat"));
			// The terminal phase uses BV 1 NM = 1852 m.
			Shows("txtDmeDmeXtt", "txtDmeDmeAtt", "txtDmeDmeHalfAw", "txtDmeDmeBufferValue", "1.332 km", "0.957 km", "3.850 km", "1852.0000 m");
			_Phone.Do("click txtDmeDmeConstants");
			Assert.Null(_Phone.Find("tblDmeDmeConstants"));

			Invalid("edtDmeDmeAat", "abc");
			Enter("edtDmeDmeAat", "1000");
			Shows("txtDmeDmeXtt", "txtDmeDmeAtt", "txtDmeDmeHalfAw", "1.163 km", "0.703 km", "3.596 km");
			Enter("edtDmeDmeAat", "2000ft"); // 609.6 m counts as 900 m: σair = 0.085 NM, DTT = 0.516572
			Shows("txtDmeDmeXtt", "txtDmeDmeAtt", "txtDmeDmeHalfAw", "1.157 km", "0.694 km", "3.588 km");
		}

		[Fact]
		public void VorDmeShowsItsFifteenResults()
		{
			// D1 20 km, D2 10 km: D = √500, θ = atan(10/20), α = 4.5°, DTT = 2√(σair²+σsis²) with σair = 0.125 %·4.11·√4500 km;
			// VT = D1 − D·cos(θ+α), DT = DTT·cos θ, AVT = D2 − D·sin(θ−α), ADT = DTT·sin θ;
			// XTT = √(VT²+DT²+FTT²+ST²), FTT 4.63 km, ST 0.463 km; ATT = √(AVT²+ADT²+ST²); ½AW = 1.5·XTT + BV (3.704 km, H 1.852 km)
			Open(4);
			_Phone.Do("tab vorDme");
			Enter("edtVorDmeAat", "3000");
			Enter("edtVorDmeD1", "20 km");
			Enter("edtVorDmeD2", "10 km");
			Shows("txtVorDmeAtt", "txtVorDmeXtt", "txtVorDmeHalfAw", "1.696 km", "4.772 km", "10.862 km");
			Assert.Null(_Phone.Find("tblVorDmeInterim"));
			_Phone.Do("click txtVorDmeInterim");
			_Phone.Do("click txtVorDmeConstants");
			// D = √(20² + 10²) ≈ 22.361 km, θ = atan 0.5 ≈ 26.57°, RH = 4.11·√4500 ≈ 275.707 km
			// and DTT = 2√(0.3446² + 0.0926²) ≈ 0.714 km.
			Shows("txtVorDmeDtt", "txtVorDmeRadioHorizon", "txtVorDmeD", "txtVorDmeTheta", "txtVorDmeVT", "txtVorDmeDT", "txtVorDmeAVT", "txtVorDmeADT",
				"0.714 km", "275.707 km", "22.361 km", "26.57°", "0.846 km", "0.638 km", "1.600 km", "0.319 km");
			Shows("txtVorDmeSt", "txtVorDmeBv", "txtVorDmeFtt", "txtVorDmeSystemAccuracy", "463.0000 m", "3704.0000 m", "4630.0000 m", "4.500°");
			Enter("edtVorDmeAat", "16000ft"); // the height is 4500 m whatever the altitude
			Shows("txtVorDmeRadioHorizon", "txtVorDmeDtt", "275.707 km", "0.714 km");
			_Phone.Do("select spnVorDmeAircraftCat 1");
			// This category's BV is 1852 m, so ½AW drops by 1.852 km: 10.862 → 9.010.
			Shows("txtVorDmeHalfAw", "txtVorDmeBv", "9.010 km", "1852.0000 m");
			_Phone.Do("click txtVorDmeInterim");
			Assert.Null(_Phone.Find("tblVorDmeInterim"));

			Invalid("edtVorDmeD1", "xyz");
			Enter("edtVorDmeD1", "20000"); // metres, the default unit: the same point
			// The category chosen above still applies, so ½AW stays at 9.010 km.
			Shows("txtVorDmeAtt", "txtVorDmeXtt", "txtVorDmeHalfAw", "1.696 km", "4.772 km", "9.010 km");
		}

		[Fact]
		public void OchGivesMarginsAndOchPerCategory()
		{
			// Table II-1-1-2 radio/pressure margins A 13/40, B 18/43, C 22/46, D 26/49, H 8/35 m; OCH = obstacle + margin;
			// 3.5° glide path: + 5 % of the radio margin per 0.1° above 3.2° (15 %), rounded up, added to both
			Open(8);
			Assert.Equal("OCH", _Phone.Title);
			Enter("edtGlideSlope", "3");
			Enter("edtObstacleHeight", "100");
			Enter("edtRunwayElevation", "20");
			// At 3° and 20 m elevation nothing is added: the OCH is 100 m plus the table margin.
			Shows("txtRadioA", "txtMarginRadioA", "txtPressureA", "txtMarginPressureA", "113.000 m", "13.000 m", "140.000 m", "40.000 m");
			Shows("txtRadioH", "txtMarginRadioH", "txtPressureH", "txtMarginPressureH", "108.000 m", "8.000 m", "135.000 m", "35.000 m");
			Assert.Null(_Phone.Find("tblConstants"));
			_Phone.Do("click txtConstants");
			Shows("txtRadioAltB", "txtPressureAltB", "txtRadioAltD", "txtPressureAltD", "18.000 m", "43.000 m", "26.000 m", "49.000 m");
			_Phone.Do("click txtConstants");
			Assert.Null(_Phone.Find("tblConstants"));

			Invalid("edtGlideSlope", "abc");
			Enter("edtGlideSlope", "3.5");
			Shows("txtMarginRadioA", "txtMarginPressureA", "txtRadioC", "txtMarginPressureC", "txtMarginRadioD", "txtMarginRadioH",
				"15.000 m", "42.000 m", "126.000 m", "50.000 m", "30.000 m", "10.000 m"); // 1.95→2, 3.3→4, 3.9→4, 1.2→2
		}

		[Fact]
		public void WindSpiralGivesETurnValuesAndWind()
		{
			// IAS 200 kt, 3000 m, ISA+15: TAS = IAS·171233·√(303−0.006496·h)/(288−0.006496·h)^2.628 = 238.554 kt = 441.80 km/h;
			// R = 6355·tan φ/(π·V km/h), r = V/(20πR), w = 12·3 + 87 = 123 km/h (2·9.8425 + 47 = 66.685 kt), E = (90/R)·w/3600
			Open(9);
			Assert.Equal("Wind Spiral", _Phone.Title);
			Enter("edtIas", "200");
			Enter("edtAltitude", "3000");
			Enter("edtIsa", "15");
			Enter("edtTurnAngle", "90");
			// 2·(3000/304.8) + 47 ≈ 66.685 kt.
			Shows("edtWind", "edtBankAngle", "66.685 kt", "15");
			Near("edtDiameter", 2506.424);
			Assert.Null(_Phone.Find("tableIcao"));
			_Phone.Do("click icaoTableHeader");
			// v = 441.80/3.6 ≈ 122.723 m/s, and w = 123/3600 ≈ 0.034 km/s.
			Shows("edtTurnRate", "edtV", "edtv", "edtwPsec", "1.23°/s", "238.554 kt", "122.723", "0.034"); // v in m/s, w in km/s
			Near("edtTurnRadius", 5731.353);
			_Phone.Do("select spnAngleTypes 2");
			Shows("edtBankAngle", "edtTurnRate", "20", "1.67°/s");
			Near("edtTurnRadius", 4219.332);
			Near("edtDiameter", 1845.190);
			_Phone.Do("click icaoTableHeader");
			Assert.Null(_Phone.Find("tableIcao"));
			_Phone.Do("select spnWindTypes 2"); // fixed 56 km/h (30 kt)
			Assert.Equal("30.000 kt", _Phone.Text("edtWind"));
			Near("edtDiameter", 840.087);

			Invalid("edtIas", "abc");
			Enter("edtIas", "200");
			// Re-entering the same IAS after the rejected text gives the same result.
			Near("edtDiameter", 840.087);
			_Phone.Do("select spnWindTypes 1"); // typed wind, kept when the altitude changes
			Enter("edtWind", "40");
			Enter("edtAltitude", "2000");
			Assert.Equal("40.000 kt", _Phone.Text("edtWind"));
		}
	}

	/// <summary>Library branches the RNAV, OCH and wind spiral screens rest on. In the Phone collection: the PANS-OPS tables are static.</summary>
	[Collection("Phone")]
	public class RnavOchWindLibraryTests
	{
		private class Settings : DrawingSettings
		{
			public Settings(bool metric) { DrawingUnits = metric ? DrawingUnits.Kilometres : DrawingUnits.NauticalMiles; }
			public override void Save() { }
		}

		const HorizontalUnits NM = HorizontalUnits.NauticalMiles, KM = HorizontalUnits.Kilometres;
		static void Near(double expected, double actual, double tolerance = 1e-4) => Assert.InRange(actual, expected - tolerance, expected + tolerance);

		[Theory]
		// more than two DMEs: α = 90°; 10000 ft: D = 1.23·√10000 = 123 NM, σair = 0.15375, DTT = 2√(2(σair²+0.05²)) = 0.457290;
		// terminal RNAV 1: FTE 0.5, ST 0.25, BV 1 NM
		[InlineData(NavigationSpecifications_DmeDme.Rnav1, true, 0.722225, 0.521163, 2.083338)]
		// RNAV 5: the fixed values (½AW = 1.5·3.3 + 2)
		[InlineData(NavigationSpecifications_DmeDme.Rnav5, false, 3.3, 2.15, 6.95)]
		public void DmeDmeMoreThanTwoDmesAndRnav5(NavigationSpecifications_DmeDme spec, bool moreThanTwo, double xtt, double att, double halfWidth)
		{
			var rnav = new DmeDmeRnav();
			rnav.ApplySettings(new Settings(false));
			rnav.NavigationSpecification = spec;
			// RNAV 5 takes fixed values, so only RNAV 1 needs a phase.
			if (spec == NavigationSpecifications_DmeDme.Rnav1) rnav.PhaseOfFlight = PhasesOfFlight_DmeDme.STARIFIAF_LT_56KM_from_ARP;
			rnav.Altitude = new VerticalDistance(10000, VerticalUnits.Feet);
			rnav.MoreThanTwoDme = moreThanTwo;
			Near(xtt, rnav.Xtt.ConvertTo(NM));
			Near(att, rnav.Att.ConvertTo(NM));
			Near(halfWidth, rnav.HalfAreaWidth.ConvertTo(NM));
		}

		[Theory]
		// IAS 200 kt, 3000 m, ISA+15 (V = 441.8019 km/h = 238.5539 kt), bank entered 15°: R = 6355·tan15/(πV) = 1.226847 °/s;
		// (non-SI: 3431·tan15/(π·238.5539 kt) = 1.226695); E = (90/R)·w/3600: fixed 56 km/h or 30 kt, entered 100 km/h
		[InlineData(true, AircraftTurnWindTypes.Fixed_30kt_56kph, 0, 1.226847, 1.141136)]
		[InlineData(false, AircraftTurnWindTypes.Fixed_30kt_56kph, 0, 1.226695, 0.611399)]
		[InlineData(true, AircraftTurnWindTypes.Input95PcWind, 100, 1.226847, 2.037743)]
		public void WindSpiralWindChoicesAndEnteredBank(bool metric, AircraftTurnWindTypes wind, double input, double rate, double e)
		{
			var spiral = new WindSpiral();
			spiral.ApplySettings(new Settings(metric));
			spiral.Ias = new Speed(200, SpeedUnits.Knots, SpeedType.IndicatedAirSpeed);
			spiral.Isa = 15;
			spiral.Altitude = new VerticalDistance(3000, VerticalUnits.Metres);
			spiral.DrawToAngle = 90.0;
			spiral.WindSetting = wind;
			// Only the entered-wind row sets a wind; the fixed choice ignores it.
			if (input > 0) spiral.InputWind = new Speed(input, SpeedUnits.KmPerHour, SpeedType.Other);
			// Without Defined, the 15° typed next would not be the bank used.
			spiral.SelectAngleOfBank = AngleOfBanks.Defined;
			spiral.AngleOfBank = 15.0;
			Near(rate, spiral.R.Value);
			Near(e, spiral.E.ConvertTo(metric ? KM : NM));
		}
	}
}
