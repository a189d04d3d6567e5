/*
 * Checks the library's value types directly, with no phone: parsing unit text and its round trip
 * through ToString, conversions between units, angle forms and normalising, equality within
 * precision, enum values, and the PANS-OPS airspeed, turn and wind formulas. Each expected number
 * is a fixed worked value. The round trips compare the reparsed value to fewer decimals than the
 * first parse, as ToString may round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PDToolkit.Cad;
using PDToolkit.Elements;
using PDToolkit.Geometry;
using Xunit;

namespace PDToolKit.Tests
{
    // The geometry core (part 002): the rules the calculator screens rest on. In the Phone collection: the phone tests change the library's statics.
    [Collection("Phone")]
    public class GeometryTests
    {
        /// <summary>
        /// Each text parses to its value and units, and the text ToString gives back parses to the
        /// same units, its value held only to 2 decimals.
        /// </summary>
        [Theory]
        [InlineData("250 kt", 250, SpeedUnits.Knots)]
        [InlineData("463.5 km/h", 463.5, SpeedUnits.KmPerHour)]
        [InlineData("12.25 m/s", 12.25, SpeedUnits.MetresPerSec)]
        [InlineData("Mach 0.8", 0.8, SpeedUnits.Mach)]
        public void SpeedTextRoundTrips(string text, double value, SpeedUnits units)
        {
            Speed speed = new Speed(text);
            Assert.Equal(value, speed.Value, 6);
            Assert.Equal(units, speed.Units);
            Speed back = new Speed(speed.ToString());
            Assert.Equal(value, back.Value, 2);
            Assert.Equal(units, back.Units);
        }

        /// <summary>
        /// A space after the units still parses; the reparsed distance is held to 3 decimals.
        /// </summary>
        [Theory]
        [InlineData("1852.25 m", 1852.25, HorizontalUnits.Metres)]
        [InlineData("3.5 NM", 3.5, HorizontalUnits.NauticalMiles)]
        [InlineData("7.41 km", 7.41, HorizontalUnits.Kilometres)]
        [InlineData("100 ft", 100, HorizontalUnits.Feet)]
        [InlineData("2 SM", 2, HorizontalUnits.StatuteMiles)]
        [InlineData("5 km ", 5, HorizontalUnits.Kilometres)] // a space after the units
        public void HorizontalDistanceTextRoundTrips(string text, double value, HorizontalUnits units)
        {
            HorizontalDistance distance = new HorizontalDistance(text);
            Assert.Equal(value, distance.Value, 6);
            Assert.Equal(units, distance.Units);
            HorizontalDistance back = new HorizontalDistance(distance.ToString());
            Assert.Equal(value, back.Value, 3);
            Assert.Equal(units, back.Units);
        }

        /// <summary>
        /// FL100 keeps the level number 100 as its value, with FlightLevel as its units, not a
        /// height in feet.
        /// </summary>
        [Theory]
        [InlineData("900 m", 900, VerticalUnits.Metres)]
        [InlineData("3000 ft", 3000, VerticalUnits.Feet)]
        [InlineData("FL100", 100, VerticalUnits.FlightLevel)]
        public void VerticalDistanceTextRoundTrips(string text, double value, VerticalUnits units)
        {
            VerticalDistance distance = new VerticalDistance(text);
            Assert.Equal(value, distance.Value, 6);
            Assert.Equal(units, distance.Units);
            VerticalDistance back = new VerticalDistance(distance.ToString());
            Assert.Equal(value, back.Value, 3);
            Assert.Equal(units, back.Units);
        }

        [Fact]
        public void AngleDecimalDmsAndRadiansAgree()
        {
            // 45.5° splits into 45° 30' 0", and 45.5·π/180 = 0.794125 rad.
            Angle angle = new Angle("45.5");
            Assert.Equal(45, angle.Degrees);
            Assert.Equal(30, angle.Minutes);
            Assert.Equal(0, angle.Seconds, 6);
            Assert.Equal(0.794125, angle.Radians, 6);

            // The degrees, minutes and seconds sum to 45 + 30/60 + 15/3600 = 45.504167°.
            Assert.Equal(45.504167, new Angle(45, 30, 15).Value, 6);

            Angle fromRadians = new Angle();
            // Setting Radians updates the degree value: π/4 gives 45°.
            fromRadians.Radians = Math.PI / 4;
            Assert.Equal(45, fromRadians.Value, 9);
        }

        [Fact]
        public void AngleNormalizes()
        {
            // Normalize maps into 0..360: −10 + 360 = 350 and 370 − 360 = 10.
            Assert.Equal(350M, Angle.Normalize(-10M));
            Assert.Equal(10M, Angle.Normalize(370M));
            // NormalizeTo180 gives 190 − 360 = −170 and turns −180 into 180, so +180 stands for
            // that end of the range.
            Assert.Equal(-170M, Angle.NormalizeTo180(190M));
            Assert.Equal(180M, Angle.NormalizeTo180(-180M));
            Assert.Equal(90, Angle.CompassToCartesianDegrees(0), 9);
            Assert.Equal(0, Angle.CartesianToCompassDegrees(90), 9);
        }

        [Fact]
        public void UnitConversions()
        {
            // 1 NM is 1852 m exactly; in feet that is 1852/0.3048 = 6076.115.
            Assert.Equal(1852, new HorizontalDistance(1, HorizontalUnits.NauticalMiles).ConvertTo(HorizontalUnits.Metres), 6);
            Assert.Equal(6076.115, new HorizontalDistance(1, HorizontalUnits.NauticalMiles).ConvertTo(HorizontalUnits.Feet), 3);
            Assert.Equal(1.609344, new HorizontalDistance(1, HorizontalUnits.StatuteMiles).ConvertTo(HorizontalUnits.Kilometres), 6);
            Assert.Equal(304.8, new VerticalDistance(1000, VerticalUnits.Feet).ConvertTo(VerticalUnits.Metres), 6);
            // 100 kt · 1.852 = 185.2 km/h, and 36 km/h / 3.6 = 10 m/s.
            Assert.Equal(185.2, new Speed(100, SpeedUnits.Knots).ConvertTo(SpeedUnits.KmPerHour), 6);
            Assert.Equal(10, new Speed(36, SpeedUnits.KmPerHour).ConvertTo(SpeedUnits.MetresPerSec), 6);
        }

        [Fact]
        public void SpeedsPerSecondTakeTheTimeAndDistanceFactors()
        {
            // Per-time units scale both distance and time: 60 m/min is 1 m/s, that is 0.001 km/s;
            // 3600 km/h is 1 km/s, or 1/1.852 NM/s.
            Assert.Equal(0.001, new Speed(60, SpeedUnits.MetresPerMin).ConvertTo(SpeedUnits.KmPerSec), 12);
            Assert.Equal(1 / 1852.0, new Speed(1, SpeedUnits.MetresPerSec).ConvertTo(SpeedUnits.NMPerSec), 12);
            Assert.Equal(1 / 1.852, new Speed(3600, SpeedUnits.KmPerHour).ConvertTo(SpeedUnits.NMPerSec), 9);
            // 1 ft/s is 0.3048 m/s = 0.0003048 km/s; 60·1852/0.3048 ft/min is 1852 m/s, exactly 1
            // NM/s.
            Assert.Equal(0.0003048, new Speed(1, SpeedUnits.FeetPerSec).ConvertTo(SpeedUnits.KmPerSec), 12);
            Assert.Equal(1, new Speed(60 * 1852 / 0.3048, SpeedUnits.FeetPerMin).ConvertTo(SpeedUnits.NMPerSec), 9);
            Assert.Equal(1.852, new Speed(1, SpeedUnits.NMPerSec).ConvertTo(SpeedUnits.KmPerSec), 9);
            // IsMetric puts km/s with the metric units and NM/s with the others.
            Assert.True(SpeedUnits.KmPerSec.IsMetric());
            Assert.False(SpeedUnits.NMPerSec.IsMetric());
        }

        [Fact]
        public void DistancesEqualWithinTheirPrecisionHashAlike()
        {
            var a = new HorizontalDistance(100.00001, HorizontalUnits.Metres);
            var b = new HorizontalDistance(100.00002, HorizontalUnits.Metres);
            // The two values differ by 0.00001 m and still count as equal.
            Assert.True(a.Equals(b));
            // One entry in the set means the equal values also give the same hash code, which
            // HashSet needs to see them as one.
            Assert.Single(new HashSet<HorizontalDistance> { a, b });
        }

        [Fact]
        public void EnumMembersHaveValuesOfTheirOwn()
        {
            var datums = Enum.GetValues<HorizontalDatum>();
            // Every datum has a distinct number, so no two names share a value.
            Assert.Equal(datums.Length, datums.Select(d => (int)d).Distinct().Count());
            // entity types are flags: each is a bit of its own, and All holds them all
            var types = Enum.GetValues<CadEntityTypes>().Where(t => t != CadEntityTypes.None && t != CadEntityTypes.All).ToList();
            // For each type the only one sharing a bit with it is itself, so no two types overlap.
            Assert.All(types, t => Assert.Equal(t, types.Where(o => (o & t) != 0).Single()));
            // OR-ing them all gives exactly All, so All holds no bit beyond them.
            Assert.Equal(CadEntityTypes.All, types.Aggregate((x, y) => x | y));
        }

        [Fact]
        public void TrueAirSpeedFromIasAltitudeAndIsaDeviation()
        {
            // TAS = IAS · 171233 · √(288 + VAR − 0.006496 H) / (288 − 0.006496 H)^2.628, H in m.
            Speed ias = new Speed(300, SpeedUnits.KmPerHour, SpeedType.IndicatedAirSpeed);
            // 300 km/h at 1000 m, ISA+15: √(303 − 6.496) = 17.219 and 281.504^2.628 ≈ 2.7368·10⁶,
            // so TAS = 300·171233·17.219/2.7368·10⁶ ≈ 323.205 km/h.
            Speed tas = ias.TrueAirSpeed(new VerticalDistance(1000, VerticalUnits.Metres), 15);
            // The result is marked as a true airspeed, which RateOfTurn requires.
            Assert.Equal(SpeedType.TrueAirSpeed, tas.Type);
            Assert.Equal(323.205, tas.Value, 3);

            // The same in feet and knots (0.00198 per ft).
            Assert.Equal(239.152, Speed.GetTrueAirSpeed(200, SpeedUnits.Knots, 10000, VerticalUnits.Feet, 15).Value, 3);
        }

        [Fact]
        public void RateAndRadiusOfTurn()
        {
            // R = 3431 · tan(25°) / (π · 200 kt); r = V / (20 π R).
            Speed tas = new Speed(200, SpeedUnits.Knots, SpeedType.TrueAirSpeed);
            // tan 25° = 0.46631, so R = 3431·0.46631/(π·200) = 2.5463 °/s, and r =
            // 200/(20π·2.5463) = 1.2501 NM.
            double rate = tas.RateOfTurn(25);
            Assert.Equal(2.5463, rate, 4);
            Assert.Equal(1.2501, tas.RadiusOfTurn(rate).Value, 4);
            Assert.Equal(HorizontalUnits.NauticalMiles, tas.RadiusOfTurn(rate).Units);

            // Capped at 3°/s unless the cap is overruled.
            Speed slow = new Speed(100, SpeedUnits.Knots, SpeedType.TrueAirSpeed);
            // At 100 kt the same bank gives 5.0926 °/s, which is held to 3; passing true returns
            // the uncapped rate.
            Assert.Equal(3, slow.RateOfTurn(25));
            Assert.Equal(5.0926, slow.RateOfTurn(25, true), 4);

            // Only a true airspeed has a rate of turn.
            Assert.Throws<InvalidOperationException>(() => new Speed(200, SpeedUnits.Knots, SpeedType.IndicatedAirSpeed).RateOfTurn(25));
        }

        [Fact]
        public void IcaoStandardWind()
        {
            // w = 2h + 47 kt (h in thousands of feet); w = 12h + 87 km/h (h in thousands of metres).
            Speed knots = Speed.CalculateIcaoStandardWind(new VerticalDistance(10000, VerticalUnits.Feet), false);
            // 10000 ft is h = 10, so 2·10 + 47 = 67 kt; false selects the knots formula.
            Assert.Equal(67, knots.Value, 6);
            Assert.Equal(SpeedUnits.Knots, knots.Units);
            // 3000 m is h = 3, so 12·3 + 87 = 123 km/h; true selects the metric formula and km/h.
            Speed kmh = Speed.CalculateIcaoStandardWind(new VerticalDistance(3000, VerticalUnits.Metres), true);
            Assert.Equal(123, kmh.Value, 6);
            Assert.Equal(SpeedUnits.KmPerHour, kmh.Units);
        }

        [Fact]
        public void TextThatIsNotAValueThrows()
        {
            // Speed and the distances may fail with any exception type; Angle must throw
            // FormatException in particular.
            Assert.ThrowsAny<Exception>(() => new Speed("fast"));
            Assert.ThrowsAny<Exception>(() => new HorizontalDistance("far"));
            Assert.ThrowsAny<Exception>(() => new VerticalDistance("high"));
            Assert.Throws<FormatException>(() => new Angle("north-ish"));
        }
    }
}
