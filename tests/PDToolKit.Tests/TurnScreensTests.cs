using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Device;
using PDToolkit.Elements;
using PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;
using Xunit;

namespace PDToolKit.Tests
{
	/// <summary>Minimum distance, Earliest/latest TP, Track distance and DME tolerance, with the TAS and turn radius/rate
	/// dialogs, driven as a user does. Defaults: distances in m, altitudes in m, speeds in kt. Expected values from
	/// Doc 8168: R = 3431·tanφ/(πV) ≤ 3 °/s (km/h: 6355), r = V/(20πR), TAS = IAS·171233·√(288+VAR−0.006496h)/(288−0.006496h)^2.628.</summary>
	[Collection("Phone")]
	public class TurnScreensTests : PhoneTest
	{
		static double Rad(double deg) => deg * Math.PI / 180;
		/// <summary>
		/// Rate is capped at 3 °/s. c is 3431 for kt and 6355 for km/h. For example, 200 kt at 15°
		/// gives 3431·tan15/(200π) ≈ 1.463 °/s.
		/// </summary>
		static double Rate(double v, double bank, double c = 3431) => Math.Min(3, c * Math.Tan(Rad(bank)) / (Math.PI * v));
		/// <summary>Radius of turn in metres for a TAS in kt (or km/h when metric).</summary>
		static double Radius(double v, double bank, bool metric = false) => v / (20 * Math.PI * Rate(v, bank, metric ? 6355 : 3431)) * (metric ? 1000 : 1852);
		static double Tas(double ias, double h, double var) => ias * 171233 * Math.Sqrt(288 + var - 0.006496 * h) / Math.Pow(288 - 0.006496 * h, 2.628);
		static double Kt(double kt, double s) => kt * s / 3600 * 1852; // metres flown in s seconds

		/// <summary>
		/// The text must start with the number. Any unit suffix such as " m" is dropped, and an
		/// exponent or thousands separator would not be matched.
		/// </summary>
		double N(string id) => double.Parse(Regex.Match(_Phone.Text(id), @"^-?[0-9.]+").Value, CultureInfo.InvariantCulture);

		void Near(double expected, string id, double tolerance = 0.01) => Assert.InRange(N(id), expected - tolerance, expected + tolerance);

		[Fact]
		public void MinimumDistanceGivesTurnAndStabilisationDistances()
		{
			Open(5, "click txtHeaderWaypointA", "click txtHeaderWaypointB", "type edtTas 200", "enter edtTas");
			double r15 = Radius(200, 15), r25 = Radius(200, 25);
			Near(r15, "txtRadiusOfTurnA");
			Near(Rate(200, 15), "txtRateOfTurnA", 0.005);
			// The factor tan25 means the default course change is 50°.
			Near(r15 * Math.Tan(Rad(25)), "txtTurnInitDistanceB");
			Near(2 * r15 * Math.Tan(Rad(25)), "txtMinimumDistance"); // fly-by to fly-by: r·tan(A/2) at A and B

			Invalid("edtCourseChangeA", "abc");
			Do("type edtCourseChangeA 90", "enter edtCourseChangeA", "select spnBankAngleA 4", "type edtBankAngleA 25", "enter edtBankAngleA");
			Near(r25, "txtRadiusOfTurnA");
			// tan(90°/2) = 1, so waypoint A now adds its radius itself.
			Near(r25 + r15 * Math.Tan(Rad(25)), "txtMinimumDistance");
		}

		[Theory]
		[InlineData(0, true, true, 0, 0)]   // fly-by → fly-by same direction: DTA(A) + DTA(B)
		[InlineData(1, true, true, 1, 0)]   // opposite direction: + 5 s roll-out at A and roll-in at B
		[InlineData(2, true, false, 0.5, 0)] // fly-by → fly-over: DTA(A) + roll-out; B unused
		[InlineData(3, true, false, 0, 1)]  // fly-over → fly-over: fly-over distance at A; B unused
		[InlineData(4, true, true, 0.5, 1)] // fly-over → fly-by: fly-over distance + DTA(B) + roll-in
		[InlineData(5, false, true, 0.5, 0)] // fixed radius → fly-by: DTA(B) + roll-in; A unused
		public void MinimumDistanceTransitionDisablesTheWaypointItDoesNotUse(int transition, bool a, bool b, double rolls, double flyOvers)
		{
			Open(5, "click txtHeaderWaypointA", "click txtHeaderWaypointB", "type edtTas 200", "enter edtTas", "select spnTransitionType " + transition);
			Assert.Equal((a, b), (_Phone.Find("edtCourseChangeA").Enabled, _Phone.Find("spnBankAngleB").Enabled));
			double r = Radius(200, 15), dta = r * Math.Tan(Rad(25)), roll = Kt(200, 5), c50 = Math.Cos(Rad(50));
			// fly-over (A = 50°): r·sinA + r·cosA·tan30 + r(1/sin30 − 2cosA/sin60) + r(15°)·tan15 + 10 s roll
			double flyOver = r * Math.Sin(Rad(50)) + r * c50 * Math.Tan(Rad(30)) + r * (2 - 2 * c50 / Math.Sin(Rad(60))) + r * Math.Tan(Rad(15)) + Kt(200, 10);
			// Both fly-by ends add a DTA, fly-over to fly-over adds none, and the other
			// transitions add one.
			double dtas = transition == 3 ? 0 : transition == 0 || transition == 1 ? 2 : 1;
			// rolls counts pairs of 5 s rolls, so 0.5 adds one roll and 1 adds two. flyOvers
			// switches the whole fly-over distance on or off.
			Near(dtas * dta + 2 * rolls * roll + flyOvers * flyOver, "txtMinimumDistance");
		}

		[Fact]
		public void TasDialogPutsItsTasIntoTheScreenOnOkOnly()
		{
			Open(5, "type edtTas 200", "enter edtTas", "longclick edtTas");
			Assert.StartsWith("[dialog] Calculate TAS", _Phone.Screen);
			Do("type edtAltitude 3000", "type edtIas 150", "enter edtIas");
			double tas = Tas(150, 3000, 15);
			// No ISA value is typed yet, so the default is expected to match a deviation of 15.
			Near(tas, "txtTas", 0.001);

			Invalid("edtIsa", "x");
			Do("type edtIsa 15", "enter edtIsa", "click btnOk");
			Assert.DoesNotContain("[dialog]", _Phone.Screen);
			Near(tas, "edtTas", 0.001);
			Near(2 * Radius(tas, 15) * Math.Tan(Rad(25)), "txtMinimumDistance", 0.05);

			Do("longclick edtTas", "type edtIas 250", "enter edtIas");
			Near(Tas(250, 3000, 15), "txtTas", 0.001);
			Do("click btnCancel");
			// Cancel keeps the TAS set by the earlier OK, not the 250 kt one.
			Near(tas, "edtTas", 0.001);
		}

		[Fact]
		public void EarliestLatestGivesTurningPointsAndTakesBothDialogs()
		{
			Open(6, "click txtIcaoTableHeader", "type edtTas 200", "type edtCourseChange 60", "type edtRadiusOfTurn 4000", "type edtAtt 1000", "enter edtAtt");
			// Example: dta = 4000·tan30 ≈ 2309.4 m and c = 230 kt·6 s ≈ 709.9 m, so the latest
			// distance is about 599.5 m.
			double dta = 4000 * Math.Tan(Rad(30)), c = Kt(200 + 30, 6); // fly-by: c = (TAS + 30 kt)·6 s
			Near(c, "txtDistanceC");
			Near(dta, "txtDta");
			Near(1000 + dta, "txtEarliestDistance");   // ATT + DTA
			Near(dta - 1000 - c, "txtLatestDistance"); // DTA − ATT − c

			Invalid("edtPilotTime", "abc");
			Do("type edtPilotTime 10", "enter edtPilotTime");
			Near(dta - 1000 - Kt(230, 10), "txtLatestDistance");

			Do("longclick edtTas", "type edtAltitude 10000ft", "type edtIas 200", "enter edtIas", "click btnOk");
			// 10000 ft is 3048 m, because Tas takes the altitude in metres.
			double tas = Tas(200, 3048, 15);
			Near(tas, "edtTas", 0.001);
			Do("longclick edtRadiusOfTurn");
			Near(Radius(tas, 25), "txtTurnRadius", 0.05); // the dialog opens with the screen's TAS and bank 25°
			Do("select spnAngleTypes 0", "click btnOk");
			double r = Radius(tas, 15);
			Near(r, "edtRadiusOfTurn", 0.05);
			Near(1000 + r * Math.Tan(Rad(30)), "txtEarliestDistance", 0.05);

			Do("select spnWaypointType 1"); // fly-over: earliest ATT, latest ATT + c, c over pilot + bank time
			// Switching to fly-over fills in a bank time of 5 s.
			Assert.Equal("5", _Phone.Text("edtBankTime"));
			Near(1000, "txtEarliestDistance");
			// c runs over 15 s, which is the pilot time of 10 s typed above plus the 5 s bank
			// time.
			Near(1000 + Kt(tas + 30, 15), "txtLatestDistance", 0.02);
		}

		[Theory]
		[InlineData(0, 30, false)] // fixed 30 kt
		[InlineData(1, 10, false)] // fixed 10 kt
		[InlineData(2, 47, false)] // ICAO 2h + 47 kt, h = 0 (no altitude from the TAS dialog)
		[InlineData(3, 50, true)]  // typed by the user
		public void EarliestLatestWindChoices(int choice, double wind, bool typed)
		{
			Open(6, "select spnWaypointType 1", "type edtTas 200", "type edtCourseChange 60", "type edtRadiusOfTurn 4000", "type edtAtt 1000", "enter edtAtt",
				"select spnWindType " + choice);
			// Only the typed choice lets the user edit the wind.
			Assert.Equal(typed, _Phone.Find("edtWind").Enabled);
			if (typed) Do("type edtWind 50", "enter edtWind");
			Near(wind, "edtWind", 0.001);
			// Example for fixed 30 kt: 230 kt·11 s ≈ 1301.5 m, so the latest distance is about
			// 2301.5 m.
			Near(1000 + Kt(200 + wind, 11), "txtLatestDistance"); // fly-over: ATT + (TAS + w)·(6 + 5 s)
		}

		[Fact]
		public void TrackDistanceAndTurnRadiusDialog()
		{
			Open(7, "type edtSegmentLength 10000", "type edtTurnAngleA 60", "type edtTurnAngleB 40", "type edtRadiusA 3000", "type edtRadiusB 3000", "enter edtRadiusB");
			// d − r1·tan(A1/2) − r2·tan(A2/2) + r1·A1/2 + r2·A2/2 (radians)
			double Trd(double r1, double r2) => 10000 - r1 * Math.Tan(Rad(30)) - r2 * Math.Tan(Rad(20)) + r1 * Rad(30) + r2 * Rad(20);
			// Example: 10000 − 1732.1 − 1091.9 + 1570.8 + 1047.2 ≈ 9794.0 m.
			Near(Trd(3000, 3000), "txtTrd");
			Do("type edtRadiusB 4000", "enter edtRadiusB");
			Near(Trd(3000, 4000), "txtTrd");
			Invalid("edtTurnAngleA", "xyz");
			Do("type edtTurnAngleA 60", "enter edtTurnAngleA");
			// Invalid text leaves the earlier angle in place, so retyping 60 gives the same
			// result.
			Near(Trd(3000, 4000), "txtTrd");

			Do("longclick edtRadiusA");
			Assert.StartsWith("[dialog] Calculate Turn Radius/Rate", _Phone.Screen);
			Invalid("edtTas", "abc");
			Do("type edtTas 300km/h", "enter edtTas");
			Near(3, "txtTurnRate");                          // 6355·tan25/(300π) > 3: capped
			Near(Radius(300, 25, true), "txtTurnRadius");    // km/h gives kilometres
			Do("select spnAngleTypes 4", "type edtBankAngle 20", "enter edtBankAngle");
			// Bank 20° is under the cap: 6355·tan20/(300π) ≈ 2.454 °/s.
			Near(Rate(300, 20, 6355), "txtTurnRate", 0.005);
			double r = Radius(300, 20, true);
			Near(r, "txtTurnRadius");
			Do("click btnOk");
			Near(r, "edtRadiusA");
			Near(Trd(r, 4000), "txtTrd");
			Do("longclick edtRadiusB", "click btnCancel");
			Assert.Equal("4000.0000 m", _Phone.Text("edtRadiusB"));
		}

		[Fact]
		public void DmeTolerancePansOpsAndTerps()
		{
			Open(10, "type edtNominalDistance 90000ft", "type edtAltitude 8000ft", "type edtElevation 500ft", "enter edtElevation");
			Near(Math.Sqrt(90000.0 * 90000 - 7500 * 7500) * 0.3048, "txtGroundDistance"); // in feet: √(D² − h²), h above the DME
			Do("type edtNominalDistance 10NM", "type edtAltitude 6000ft", "type edtElevation 0", "enter edtElevation");
			// h is 6000 ft in metres. Here 0.027·36 = 0.972, so g = √99.028 ≈ 9.9513 NM ≈ 18430 m.
			double h = 1828.8, g = Math.Sqrt(100 - 0.027 * 36) * 1852; // √(D² − 0.027·(h/1000 ft)²) NM
			Near((0.25 + 0.0125 * 10) * 1852, "txtDmeTolerance");      // 0.25 NM + 1.25 % of D
			Near(g, "txtGroundDistance");
			Near(10 - g / 1852, "txtSlantRange", 0.001);               // shown in NM, the nominal distance's unit

			Do("longclick edtTurnRadius", "type edtTas 200", "enter edtTas", "click btnOk");
			double r = Radius(200, 25);
			Near(r, "edtTurnRadius");
			double Dl(double ds) => Math.Sqrt(Math.Pow(g + ds, 2) + 4 * r * r + h * h); // √((Ds + ds)² + 4r² + h²)
			// Default timing is 60 s: 200 kt·60 s ≈ 6173.3 m.
			Near(Kt(200, 60), "txtVt");
			Near(Dl(Kt(200, 60)), "txtLimitingDistance");
			Near(Math.Sqrt(Math.Pow(Dl(Kt(200, 60)), 2) - h * h), "txtHLimitingDistance");
			Do("select spnTimings 2");
			Near(Kt(200, 120), "txtVt");
			Near(Dl(Kt(200, 120)), "txtLimitingDistance");
			Do("type edtOutboundDistance 5000", "enter edtOutboundDistance");
			Assert.Contains("'ds' cannot be less then 'v x t'", _Phone.Toasts);
			// The warning is only a toast, and the typed 5000 m is still used.
			Near(Dl(5000), "txtLimitingDistance");

			Invalid("edtNominalDistance", "zz");
			Do("type edtNominalDistance 20NM", "enter edtNominalDistance");
			// At 20 NM: 0.25 + 1.25 % of 20 = 0.5 NM.
			Near(0.5 * 1852, "txtDmeTolerance");
			Do("select spnCriteria 1"); // TERPS: 3 % of D, ground √(D² − h²)
			double terps = Math.Sqrt(Math.Pow(20 * 1852, 2) - h * h);
			Near(0.03 * 20 * 1852, "txtDmeTolerance");
			Near(terps, "txtGroundDistance");
			Near(20 * 1852 - terps, "txtSlantRange");
			// Under TERPS the outbound distance v·t is not used and shows 0.
			Assert.Equal("0", _Phone.Text("txtVt"));
		}
	}

	/// <summary>Rules these screens rest on that the screen tests leave out. In the Phone collection: the library's statics are shared.</summary>
	[Collection("Phone")]
	public class TurnScreensRulesTests
	{
		/// <summary>
		/// Example: 356 km/h for 11 s ≈ 1.0878 km.
		/// </summary>
		[Fact]
		public void DistanceCInKilometres() // c = (TAS + w)·t
			=> Assert.Equal(356 * 11 / 3600.0, Speed.GetFttDistanceC(new Speed(300, SpeedUnits.KmPerHour, SpeedType.TrueAirSpeed), new Speed(56, SpeedUnits.KmPerHour, SpeedType.Other), 11).ConvertTo(HorizontalUnits.Kilometres), 6);

		/// <summary>
		/// Example: 180 kt for 5 s = 0.25 NM.
		/// </summary>
		[Fact]
		public void FlyOverRollInOutForCategoryH() // 5 s (10 s for the others)
			=> Assert.Equal(180 * 5 / 3600.0, MinimumDistances.RollInOutDistance(TurnPointWaypointTurnType.FlyOver, new Speed(180, SpeedUnits.Knots, SpeedType.TrueAirSpeed), true).ConvertTo(HorizontalUnits.NauticalMiles), 6);
	}
}
