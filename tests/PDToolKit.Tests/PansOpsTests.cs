/*
 * Checks the PANS-OPS tools of the library one at a time: each test applies settings to a tool,
 * sets its inputs as properties, then reads its computed properties and compares them with
 * hand-worked numbers. The private Settings picks SI or non-SI through its drawing units, and each
 * result is converted into kilometres or nautical miles to match, so a tool's own output units do
 * not matter. Near compares within an absolute tolerance of 1e-4 unless a test asks for another,
 * which covers the six decimals of the expected values.
 */
using System;
using PDToolkit.Cad;
using PDToolkit.Elements;
using PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;
using Xunit;

namespace PDToolKit.Tests
{
    // Expected values worked out by hand from the PANS-OPS (Doc 8168) formulas and tables. In the Phone collection: the tables are static.
    [Collection("Phone")]
    public class PansOpsTests
    {
        /// <summary>
        /// Save has an empty body, so a save made by a tool under test has no effect; the
        /// constructor only chooses kilometres or nautical miles as drawing units.
        /// </summary>
        private class Settings : DrawingSettings
        {
            public Settings(bool metric) { DrawingUnits = metric ? DrawingUnits.Kilometres : DrawingUnits.NauticalMiles; }
            public override void Save() { }
        }

        private const HorizontalUnits NM = HorizontalUnits.NauticalMiles, KM = HorizontalUnits.Kilometres;
        private static HorizontalDistance Nm(double v) => new HorizontalDistance(v, NM);
        /// <summary>
        /// The tolerance is absolute, the same in every unit, since every result is converted
        /// before it is compared.
        /// </summary>
        private static void Near(double expected, double actual, double tolerance = 1e-4) => Assert.InRange(actual, expected - tolerance, expected + tolerance);

        #region DmeDmeRnav: XTT = √(DTT²+FTE²+ST²), ATT = √(DTT²+ST²), ½AW = 1.5·XTT+BV, DTT = 2·√(2(σair²+σsis²))/sin 30°, σair = 0.125 % of the radio horizon

        /// <summary>
        /// Row one traced: RH = 1.23·√15000 = 150.643 NM, σair = 0.188304, σsis = 0.05, DTT =
        /// 4·√(2(0.035458 + 0.0025)) = 1.10212; XTT = √(1.21468 + 0.25 + 0.0625) = 1.23579 and ½AW
        /// = 1.5·1.23579 + 2 = 3.85368. These come from h = 15000 ft, not from the 5000 ft the row
        /// sets.
        /// </summary>
        [Theory]
        // non-SI, en-route: h = 15000 ft, RH = 1.23·√15000 NM, FTE 0.5, ST 0.25, BV 2
        [InlineData(false, NavigationSpecifications_DmeDme.Rnav1, PhasesOfFlight_DmeDme.EN_STARSID_GT_56KM_from_ARP, 5000, 1.235789, 1.130122, 3.853684, 0.25, 2)]
        // non-SI, terminal at 10000 ft: RH = 123 NM, FTE 1 (RNAV 2), BV 1
        [InlineData(false, NavigationSpecifications_DmeDme.Rnav2, PhasesOfFlight_DmeDme.STARIFIAF_LT_56KM_from_ARP, 10000, 1.378024, 0.948130, 3.067036, 0.25, 1)]
        // non-SI, SID below 3000 ft counts as 3000 ft: 0.125 %·1.23·√3000 = 0.0842 NM, so σair = 0.085 NM; FTE 0.5, BV 0.5
        [InlineData(false, NavigationSpecifications_DmeDme.Rnav1, PhasesOfFlight_DmeDme.SID_LT_28KM_from_ARP, 2000, 0.789747, 0.611310, 1.684620, 0.25, 0.5)]
        // SI, SID at 2000 m: RH = 4.11·√2000 km, BV 0.926 (missed approach)
        [InlineData(true, NavigationSpecifications_DmeDme.Rnav1, PhasesOfFlight_DmeDme.SID_LT_28KM_from_ARP, 2000, 1.742254, 1.475795, 3.539380, 0.463, 0.926)]
        public void DmeDmeRnavTolerances(bool metric, NavigationSpecifications_DmeDme spec, PhasesOfFlight_DmeDme phase, double altitude, double xtt, double att, double halfWidth, double st, double bv)
        {
            var rnav = new DmeDmeRnav();
            rnav.ApplySettings(new Settings(metric));
            rnav.NavigationSpecification = spec;
            rnav.PhaseOfFlight = phase;
            rnav.Altitude = new VerticalDistance(altitude, metric ? VerticalUnits.Metres : VerticalUnits.Feet);
            var u = metric ? KM : NM;
            // Converting to the unit of the chosen mode lets a row hold kilometres for SI and
            // nautical miles for non-SI.
            Near(xtt, rnav.Xtt.ConvertTo(u));
            Near(att, rnav.Att.ConvertTo(u));
            Near(halfWidth, rnav.HalfAreaWidth.ConvertTo(u));
            Near(st, rnav.SystemTolerance.ConvertTo(u));
            Near(bv, rnav.BufferValue.ConvertTo(u));
        }

        [Fact]
        public void PansOpsDmeToleranceSi() => Near(0.96, DmeDmeRnav.GetPansOpsDmeTolerance(new HorizontalDistance(40, KM)).ConvertTo(KM)); // 0.46 km + 1.25 % of 40 km

        [Fact]
        public void TerpsDmeToleranceMinimum() => Near(0.5, DmeDmeRnav.GetTerpsDmeTolerance(Nm(10)).ConvertTo(NM)); // 3 % is 0.3 NM, below the 0.5 NM minimum

        [Fact]
        public void DmeLimitingDistances()
        {
            var h = new VerticalDistance(6000, VerticalUnits.Feet);
            // The 6000 ft enters as 6 thousand feet: 0.027·6² = 0.972 and 4r² = 16, so DL =
            // √(10.375² + 16 + 0.972) ≈ 11.163 NM.
            var dl = DmeDmeRnav.GetPansOpsDmeLimitingOutboundDistance(Nm(10), Nm(0.375), Nm(2), h); // √((Ds+ds)² + 4r² + 0.027h²)
            Near(Math.Sqrt(10.375 * 10.375 + 16 + 0.972), dl.ConvertTo(NM));
            // The horizontal distance takes the height term back out of DL.
            Near(Math.Sqrt(10.375 * 10.375 + 16), DmeDmeRnav.GetPansOpsDmeHorizontalOutboundDistance(dl, h).ConvertTo(NM));
        }

        #endregion

        #region VorDmeRnav

        [Fact]
        public void VorDmeRnavTolerances()
        {
            // D1 = D2 = 10 NM: D = 14.1421, θ = 45°, α = 4.5°; DTT = 2√(σair²+0.05²), σair = 0.125 %·1.23·√15000;
            // VT = D1 − D·cos(θ+α), DT = DTT·cos θ, AVT = D2 − D·sin(θ−α), ADT = DTT·sin θ; FTE 2.5, ST 0.25, BV 2
            var rnav = new VorDmeRnav();
            rnav.ApplySettings(new Settings(false));
            rnav.Altitude = new VerticalDistance(5000, VerticalUnits.Feet);
            rnav.D1 = Nm(10);
            rnav.D2 = Nm(10);
            Near(14.142136, rnav.D.ConvertTo(NM));
            Near(45, rnav.Theta.Value);
            Near(0.389659, rnav.DTT.ConvertTo(NM));
            Near(0.815418, rnav.VT.ConvertTo(NM));
            Near(0.275531, rnav.DT.ConvertTo(NM));
            // With D1 = D2 and θ = 45°, cos θ = sin θ, so the along-track terms come out equal to
            // the across-track ones.
            Near(0.815418, rnav.AVT.ConvertTo(NM));
            Near(0.275531, rnav.ADT.ConvertTo(NM));
            // σair = 0.188304 gives DTT = 2·√(0.035458 + 0.0025) = 0.389659; VT = 10 − 14.1421·cos
            // 49.5° = 0.815418; XTT = √(VT² + DT² + 2.5² + 0.25²) = 2.655809, ATT = √(AVT² + ADT²
            // + 0.25²) = 0.896283, ½AW = 1.5·XTT + 2.
            Near(2.655809, rnav.Xtt.ConvertTo(NM));
            Near(0.896283, rnav.Att.ConvertTo(NM));
            Near(5.983714, rnav.HalfAreaWidth.ConvertTo(NM));
        }

        #endregion

        #region BasicGnss: the PANS-OPS tables III-1-2-x (ATT = 0.8·XTT, ½AW = 1.5·XTT + BV)

        /// <summary>
        /// BV follows from each row as ½AW − 1.5·XTT: 2, 0.5, 1 at the FAF, 0.5 at the MAPt, 0.7
        /// for helicopters and 2 for RNP 4; ATT is 0.8·XTT in every row. The tolerance is 1e-9, as
        /// table values are exact.
        /// </summary>
        [Theory]
        [InlineData(NavigationSpecifications_BasicGnss.Rnav1, PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP, false, 2, 1.6, 5)]
        [InlineData(NavigationSpecifications_BasicGnss.Rnav2, PhasesOfFlight_BasicGnss.SID_LT_28KM_from_ARP, false, 1, 0.8, 2)]
        [InlineData(NavigationSpecifications_BasicGnss.RnpApchCatAtoE, PhasesOfFlight_BasicGnss.FAF, false, 0.3, 0.24, 1.45)]
        [InlineData(NavigationSpecifications_BasicGnss.RnpApchCatAtoE, PhasesOfFlight_BasicGnss.MAPt, false, 0.3, 0.24, 0.95)]
        [InlineData(NavigationSpecifications_BasicGnss.RnpApchHeli, PhasesOfFlight_BasicGnss.FAF, false, 0.3, 0.24, 1.15)]
        [InlineData(NavigationSpecifications_BasicGnss.Rnp4, PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP, false, 4, 3.2, 8)]
        public void BasicGnssTableValues(NavigationSpecifications_BasicGnss spec, PhasesOfFlight_BasicGnss phase, bool metric, double xtt, double att, double halfWidth)
        {
            var gnss = new BasicGnss();
            gnss.ApplySettings(new Settings(metric));
            gnss.NavigationSpecification = spec;
            gnss.PhaseOfFlight = phase;
            var u = metric ? KM : NM;
            Near(xtt, gnss.Xtt.ConvertTo(u), 1e-9);
            Near(att, gnss.Att.ConvertTo(u), 1e-9);
            Near(halfWidth, gnss.HalfAreaWidth.ConvertTo(u), 1e-9);
        }

        [Fact]
        public void BasicGnssPhaseNotAllowedGivesNoValue()
        {
            var gnss = new BasicGnss();
            gnss.ApplySettings(new Settings(false));
            gnss.NavigationSpecification = NavigationSpecifications_BasicGnss.Rnav1;
            gnss.PhaseOfFlight = PhasesOfFlight_BasicGnss.FAF;
            // RNAV 1 has no value at the FAF: the tool gives a distance whose units are
            // NotSpecified rather than throwing.
            Assert.Equal(HorizontalUnits.NotSpecified, gnss.Xtt.Units);
            Assert.Equal(HorizontalUnits.NotSpecified, gnss.HalfAreaWidth.Units);
        }

        #endregion

        #region MinimumDistances: TAS 180 kt, bank 15° (R = 3431·tan15/(π·180) = 1.62574 °/s, r = V/(20πR) = 1.76215 NM), DTA = r·tan(A/2), roll 5 s (H: 3 s) = V·t/3600

        /// <summary>
        /// Row one: 30° counts as 50°, DTA = 1.762146·tan 25° = 0.821702, and twice that is
        /// 1.643404. Row two keeps 30°: DTA = 1.762146·tan 15° = 0.472169, roll 180·3/3600 = 0.15
        /// NM, and 2·(0.472169 + 0.15) ≈ 1.24434.
        /// </summary>
        [Theory]
        [InlineData(MinimumDistancesTransitionType.FlyBy_to_FlyBy_SameDirection, 30, false, 1.643404)]  // 2·DTA, A below 50° counts as 50°
        [InlineData(MinimumDistancesTransitionType.FlyBy_to_FlyBy_OppDirection, 30, true, 1.244331)]    // 2·(DTA + roll), Cat H: 30° kept, roll 3 s
        public void MinimumStabilisationDistance(MinimumDistancesTransitionType type, double angle, bool catH, double expected)
        {
            var md = new MinimumDistances();
            md.ApplySettings(new Settings(false));
            md.TransitionType = type;
            md.Tas = new Speed(180, SpeedUnits.Knots, SpeedType.TrueAirSpeed);
            md.IsCategoryH = catH;
            md.TrackAngleChangeIn = angle;
            md.TrackAngleChangeOut = angle;
            // The results are read only after this explicit call, with every input already set.
            md.CalculateValues();
            // The radius is the same in both rows, Cat H included, for TAS 180 kt and 15° bank.
            Near(1.762146, md.RadiusOfTurn_WP_A.ConvertTo(NM));
            Near(expected, md.MinimumDistance.ConvertTo(NM));
        }

        #endregion

        #region TurnFix: ATT 1 NM, r 2 NM, c 0.5 NM

        /// <summary>
        /// Row one: DTA = 2·tan 30° = 1.154701, earliest 1 + 1.154701, latest 1.154701 − 1 − 0.5 =
        /// −0.345299. Row two: DTA = 2·tan 50° = 2.383507, and latest is 2 − 1 − 0.5 = 0.5.
        /// </summary>
        [Theory]
        [InlineData(WaypointTurnType.FlyBy, 60, 1.154701, 2.154701, -0.345299)]  // DTA = r·tan30; earliest ATT+DTA; latest DTA−ATT−c
        [InlineData(WaypointTurnType.FlyBy, 100, 2.383507, 3.383507, 0.5)]       // 90°..120°: latest r−ATT−c
        [InlineData(WaypointTurnType.FlyOver, 60, 0, 1, 1.5)]                    // earliest ATT, latest ATT+c
        public void TurnFixEarliestLatest(WaypointTurnType type, double course, double dta, double earliest, double latest)
        {
            var fix = new TurnFix("TurnFix");
            fix.WaypointType = type;
            fix.Att = Nm(1);
            fix.InboundTrack = (Bearing)0.0;
            fix.OutboundTrack = (Bearing)course;
            fix.Distance_c = Nm(0.5);
            fix.r = Nm(2);
            Near(dta, fix.Dta.ConvertTo(NM));
            Near(earliest, fix.EarliestTurningPoint.ConvertTo(NM));
            Near(latest, fix.LastestTurningPoint.ConvertTo(NM));
        }

        #endregion

        #region WindSpiral: TAS = IAS·171233·√(288+VAR−k·h)/(288−k·h)^2.628, R = c·tan φ/(πV) ≤ 3, r = V/(20πR), ICAO wind, E = (θ/R)·w/3600

        /// <summary>
        /// Only DrawToAngle is set on the spiral, so the IAS, altitude, ISA+15 and 25° bank written
        /// here must match the defaults that ApplySettings gives it; the expected values are worked
        /// out below with the same formulas.
        /// </summary>
        [Theory]
        // non-SI defaults: IAS 185 kt, 6000 ft, ISA+15, 25°: w = 2·6+47 = 59 kt, v in ft/s
        [InlineData(false, 185, 6000, 0.00198, 3431, 1852 / 0.3048, 59)]
        // SI defaults: IAS 345 km/h, 1850 m: w = 12·1.85+87 = 109.2 km/h, v in m/s
        [InlineData(true, 345, 1850, 0.006496, 6355, 1000, 109.2)]
        public void WindSpiralParameters(bool metric, double ias, double altitude, double k, double c, double unitsPerSecond, double w)
        {
            // k·h is the temperature term in each mode: 0.00198·6000 = 11.88 and 0.006496·1850 =
            // 12.02.
            var tas = ias * 171233 * Math.Sqrt(288 + 15 - k * altitude) / Math.Pow(288 - k * altitude, 2.628);
            // c is 3431 for knots and 6355 for km/h, and the rate is held to 3 °/s.
            var rate = Math.Min(3, c * Math.Tan(25 * Math.PI / 180) / (Math.PI * tas));
            var spiral = new WindSpiral();
            spiral.ApplySettings(new Settings(metric));
            spiral.DrawToAngle = 90.0;
            Near(tas, spiral.V.Value, 1e-3);
            // v is TAS per second: knots times 1852/0.3048 ft per NM over 3600 s, or km/h times
            // 1000 m over 3600 s.
            Near(tas * unitsPerSecond / 3600, spiral.v.Value, 1e-3);
            Near(rate, spiral.R.Value);
            Near(tas / (20 * Math.PI * rate), spiral.r.ConvertTo(metric ? KM : NM));
            Near(w, spiral.w.Value);
            Near(w / 3600, spiral.wPerSecond, 1e-9);
            // E is the wind drift over the time to turn 90°: 90/R seconds times w/3600 per second.
            Near(90 / rate * w / 3600, spiral.E.ConvertTo(metric ? KM : NM));
        }

        #endregion

        #region Och: margins (Table II-1-1-2, radio/pressure A 13/40, B 18/43, C 22/46, D 26/49, H 8/35 m),
        // + 2 % of the radio margin per 300 m of aerodrome elevation above 900 m, + 5 % per 0.1° of glide path above 3.2°, rounded up

        [Theory]
        // 1200 m, 3.5°: +0.08 + 0.15 = 23 % of the radio margin
        [InlineData('A', 1200, 3.5, 16, 43)]  // 13·0.23 = 2.99 → 3
        [InlineData('B', 1200, 3.5, 23, 48)]  // 4.14 → 5
        [InlineData('C', 1200, 3.5, 28, 52)]  // 5.06 → 6
        [InlineData('D', 1200, 3.5, 32, 55)]  // 5.98 → 6
        [InlineData('H', 1200, 3.5, 10, 37)]  // 1.84 → 2
        public void OchMarginsPerCategory(char cat, double elevation, double glidePath, double radioMargin, double pressureMargin)
        {
            // The increase is worked on the radio margin, rounded up to a whole metre and added to
            // the pressure margin as well: for A, 13·0.23 = 2.99 → 3, so 13 + 3 = 16 and 40 + 3 =
            // 43.
            var och = new Och();
            och.ApplySettings(new Settings(true));
            och.HighestObstacle = new VerticalDistance(100, VerticalUnits.Metres);
            och.AirfieldElevation = new VerticalDistance(elevation, VerticalUnits.Metres);
            och.GlidePath = new Angle(glidePath);
            // Reads a property named by its prefix and the category letter, as RadioMarginA or
            // PressureH, through reflection.
            VerticalDistance Get(string name) => (VerticalDistance)typeof(Och).GetProperty(name + cat).GetValue(och);
            Near(radioMargin, Get("RadioMargin").ConvertTo(VerticalUnits.Metres));
            Near(pressureMargin, Get("PressureMargin").ConvertTo(VerticalUnits.Metres));
            // Radio and Pressure are the 100 m obstacle plus the margin.
            Near(100 + radioMargin, Get("Radio").ConvertTo(VerticalUnits.Metres));
            Near(100 + pressureMargin, Get("Pressure").ConvertTo(VerticalUnits.Metres));
        }

        [Fact]
        public void OchApproachObstacleHeights()
        {
            // ha = (hma·cot Z + (Xz + x)) / (cot Z + cot θ), Z = 2.5 %, θ = 3°, hma 50 m, x 3000 m, Xz 900 m (A-D) / 700 m (H)
            var och = new OchApproachObstacle();
            och.ApplySettings(new Settings(true));
            och.HeightOfMaObs = new VerticalDistance(50, VerticalUnits.Metres);
            // 2.5 is a gradient in percent, so cot Z = 1/0.025 = 40, the 40 added below.
            och.AngleOfMaSurface = 2.5;
            och.RangeObstacleThr = new HorizontalDistance(3000, HorizontalUnits.Metres);
            och.GlidePath = new Angle(3.0);
            var cot = 40 + 1 / Math.Tan(3 * Math.PI / 180);
            // A-D: (50·40 + 900 + 3000)/(40 + cot 3°) = 5900/59.081 ≈ 99.86 m; H uses Xz = 700 m:
            // 5700/59.081 ≈ 96.48 m.
            Near((50 * 40 + 3900) / cot, och.ObstacleHeightCatAD.ConvertTo(VerticalUnits.Metres));
            Near((50 * 40 + 3700) / cot, och.ObstacleHeightCatH.ConvertTo(VerticalUnits.Metres));
        }

        #endregion
    }
}
