/*
 * Computes obstacle clearance heights for aircraft categories A, B, C, D and H, for both radio and
 * pressure altimeters, from a highest obstacle, an airfield elevation and the glide path angle
 * held by OchBase. Each category's margin starts from a per-category base value loaded from
 * Constants.IcaoOch by UpdateConstants. Extra amounts are added when the airfield elevation or the
 * glide path is above its threshold. The margin is then added to the obstacle height.
 * ApplySettings should run first: it chooses the unit table and the metric flag and loads the
 * constants, and every setter that changes an input recalculates straight away.
 */
using System;
using PDToolkit.Cad;
using PDToolkit.Geometry;
using PDToolkit.Utility;

namespace PDToolkit.Tools.PansOps
{
    public class Och : OchBase
    {
        /// <summary>
        /// Assigned to the inherited Version in the constructor.
        /// </summary>
        private const int ToolVersion = 2000;
        
        /// <summary>
        /// Height that every clearance height is built on; CalculateStartOfClimb also converts it
        /// to a horizontal distance to place the start of climb.
        /// </summary>
        private VerticalDistance _HighestObstacle;
        
        /// <summary>
        /// Only compared against the static elevation threshold; when it is above the threshold,
        /// its whole value, not just the part above, scales the airfield increment.
        /// </summary>
        private VerticalDistance _AirfieldElevation;

        #region Margins

        /// <summary>
        /// Outputs: the obstacle height plus the matching radio margin, one per category, converted
        /// to metres or feet by the metric flag.
        /// </summary>
        private VerticalDistance _RadioA;
        private VerticalDistance _RadioB;
        private VerticalDistance _RadioC;
        private VerticalDistance _RadioD;
        private VerticalDistance _RadioH;

        /// <summary>
        /// Radio margins: the category base plus the rounded-up airfield and glide path increments.
        /// </summary>
        private VerticalDistance _RadioMarginA;
        private VerticalDistance _RadioMarginB;
        private VerticalDistance _RadioMarginC;
        private VerticalDistance _RadioMarginD;
        private VerticalDistance _RadioMarginH;

        /// <summary>
        /// Horizontal start-of-climb distances; the H variant uses the category H climb threshold,
        /// and the other uses the shared threshold.
        /// </summary>
        private HorizontalDistance _StartOfClimb;
        private HorizontalDistance _StartOfClimbH;

        /// <summary>
        /// Pressure-altimeter counterparts of the radio outputs, built the same way from the
        /// pressure bases.
        /// </summary>
        private VerticalDistance _PressureA;
        private VerticalDistance _PressureB;
        private VerticalDistance _PressureC;
        private VerticalDistance _PressureD;
        private VerticalDistance _PressureH;

        private VerticalDistance _PressureMarginA;
        private VerticalDistance _PressureMarginB;
        private VerticalDistance _PressureMarginC;
        private VerticalDistance _PressureMarginD;
        private VerticalDistance _PressureMarginH;
        #endregion

        #region ICAO Constants
        /// <summary>
        /// Per-category base values, copied in by UpdateConstants; until then they hold their
        /// default values, so any calculation done before ApplySettings works on them.
        /// </summary>
        private VerticalDistance _CatA_RadioAltimeter;
        private VerticalDistance _CatB_RadioAltimeter;
        private VerticalDistance _CatC_RadioAltimeter;
        private VerticalDistance _CatD_RadioAltimeter;
        private VerticalDistance _CatH_RadioAltimeter;

        private VerticalDistance _CatA_PressureAltimeter;
        private VerticalDistance _CatB_PressureAltimeter;
        private VerticalDistance _CatC_PressureAltimeter;
        private VerticalDistance _CatD_PressureAltimeter;
        private VerticalDistance _CatH_PressureAltimeter;
        /// <summary>
        /// These fields are static, so UpdateConstants on any Och instance overwrites them for all
        /// instances, even though the base values above are held per instance.
        /// </summary>
        private static VerticalDistance _AirfieldElevationThreshold;
        private static double _AirfieldMarginIncreasePercent;
        private static VerticalDistance _AirfieldRadioMarginIncrease;
        private static Angle _GlidePathThreshold;
        private static double _GlidePathIncreasePercent;
        private static Angle _GlidePathRadioMarginIncrease;
        private static HorizontalDistance _ClimbThreshold;
        private static HorizontalDistance _ClimbThresholdCatH;

        #endregion

        /// <summary>
        /// Both inputs start at 100 metres, but no calculation is run here, so the output
        /// properties stay unset until a setter or CalculateValues runs.
        /// </summary>
        public Och()
        {
            Version = ToolVersion;
            _AirfieldElevation = new VerticalDistance(100, VerticalUnits.Metres);
            _HighestObstacle = new VerticalDistance(100, VerticalUnits.Metres);
        }
        
        #region Properties

        /// <summary>
        /// Assigning recalculates every output at once; assigning the same value still triggers a
        /// full recalculation.
        /// </summary>
        public VerticalDistance HighestObstacle
        {
            get { return _HighestObstacle; }
            set
            {
                _HighestObstacle = value;
                CalculateValues();
            }
        }

        /// <summary>
        /// Like HighestObstacle, assigning recalculates all outputs, so the constants must already
        /// be loaded.
        /// </summary>
        public VerticalDistance AirfieldElevation
        {
            get { return _AirfieldElevation; }
            set
            {
                _AirfieldElevation = value;
                CalculateValues();
            }
        }

        /// <summary>
        /// The read-only outputs below reflect the inputs only as of the last CalculateValues call;
        /// nothing recalculates them when read.
        /// </summary>
        public VerticalDistance RadioA
        {
            get { return _RadioA; }
        }

        public VerticalDistance RadioB
        {
            get { return _RadioB; }
        }

        public VerticalDistance RadioC
        {
            get { return _RadioC; }
        }

        public VerticalDistance RadioD
        {
            get { return _RadioD; }
        }

        public VerticalDistance RadioH
        {
            get { return _RadioH; }
        }

        public VerticalDistance RadioMarginA
        {
            get { return _RadioMarginA; }
        }

        public VerticalDistance RadioMarginB
        {
            get { return _RadioMarginB; }
        }

        public VerticalDistance RadioMarginC
        {
            get { return _RadioMarginC; }
        }

        public VerticalDistance RadioMarginD
        {
            get { return _RadioMarginD; }
        }

        public VerticalDistance RadioMarginH
        {
            get { return _RadioMarginH; }
        }

        /// <summary>
        /// Distance from the sOC term plus the climb threshold; it keeps its previous value
        /// whenever the glide path is not positive.
        /// </summary>
        public HorizontalDistance StartOfClimb
        {
            get { return _StartOfClimb; }
        }

        public HorizontalDistance StartOfClimbH
        {
            get { return _StartOfClimbH; }
        }

        public VerticalDistance PressureA
        {
            get { return _PressureA; }
        }

        public VerticalDistance PressureB
        {
            get { return _PressureB; }
        }

        public VerticalDistance PressureC
        {
            get { return _PressureC; }
        }

        public VerticalDistance PressureD
        {
            get { return _PressureD; }
        }

        public VerticalDistance PressureH
        {
            get { return _PressureH; }
        }

        public VerticalDistance PressureMarginA
        {
            get { return _PressureMarginA; }
        }

        public VerticalDistance PressureMarginB
        {
            get { return _PressureMarginB; }
        }

        public VerticalDistance PressureMarginC
        {
            get { return _PressureMarginC; }
        }

        public VerticalDistance PressureMarginD
        {
            get { return _PressureMarginD; }
        }

        public VerticalDistance PressureMarginH
        {
            get { return _PressureMarginH; }
        }
        
        //##############################################
        // ICAO Constant Properies:
        //##############################################

        public VerticalDistance CatA_RadioAltimeter
        {
            get { return _CatA_RadioAltimeter; }
        }

        public VerticalDistance CatB_RadioAltimeter
        {
            get { return _CatB_RadioAltimeter; }
        }

        public VerticalDistance CatC_RadioAltimeter
        {
            get { return _CatC_RadioAltimeter; }
        }

        public VerticalDistance CatD_RadioAltimeter
        {
            get { return _CatD_RadioAltimeter; }
        }

        public VerticalDistance CatH_RadioAltimeter
        {
            get { return _CatH_RadioAltimeter; }
        }

        public VerticalDistance CatA_PressureAltimeter
        {
            get { return _CatA_PressureAltimeter; }
        }

        public VerticalDistance CatB_PressureAltimeter
        {
            get { return _CatB_PressureAltimeter; }
        }

        public VerticalDistance CatC_PressureAltimeter
        {
            get { return _CatC_PressureAltimeter; }
        }

        public VerticalDistance CatD_PressureAltimeter
        {
            get { return _CatD_PressureAltimeter; }
        }

        public VerticalDistance CatH_PressureAltimeter
        {
            get { return _CatH_PressureAltimeter; }
        }

        /// <summary>
        /// Static getters expose values shared by all instances and reloaded by any instance's
        /// UpdateConstants.
        /// </summary>
        public static VerticalDistance AirfieldElevationThreshold
        {
            get { return _AirfieldElevationThreshold; }
        }

        public static double AirfieldMarginIncreasePercent
        {
            get { return _AirfieldMarginIncreasePercent; }
        }

        public static VerticalDistance AirfieldRadioMarginIncrease
        {
            get { return _AirfieldRadioMarginIncrease; }
        }

        public static Angle GlidePathThreshold
        {
            get { return _GlidePathThreshold; }
        }

        public static double GlidePathIncreasePercent
        {
            get { return _GlidePathIncreasePercent; }
        }

        public static Angle GlidePathRadioMarginIncrease
        {
            get { return _GlidePathRadioMarginIncrease; }
        }

        public static HorizontalDistance ClimbThreshold
        {
            get { return _ClimbThreshold; }
        }

        public static HorizontalDistance ClimbThresholdCatH
        {
            get { return _ClimbThresholdCatH; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the current values from Constants.IcaoOch, whose Table was set to the SI or
        /// non-SI unit table by ApplySettings just before this call. Nothing is recalculated here,
        /// so the outputs stay stale until CalculateValues is next called.
        /// </summary>
        public override void UpdateConstants()
        {
            _CatA_RadioAltimeter = Constants.IcaoOch.CatA_RadioAltimeter;
            _CatB_RadioAltimeter = Constants.IcaoOch.CatB_RadioAltimeter;
            _CatC_RadioAltimeter = Constants.IcaoOch.CatC_RadioAltimeter;
            _CatD_RadioAltimeter = Constants.IcaoOch.CatD_RadioAltimeter;
            _CatH_RadioAltimeter = Constants.IcaoOch.CatH_RadioAltimeter;

            _CatA_PressureAltimeter = Constants.IcaoOch.CatA_PressureAltimeter;
            _CatB_PressureAltimeter = Constants.IcaoOch.CatB_PressureAltimeter;
            _CatC_PressureAltimeter = Constants.IcaoOch.CatC_PressureAltimeter;
            _CatD_PressureAltimeter = Constants.IcaoOch.CatD_PressureAltimeter;
            _CatH_PressureAltimeter = Constants.IcaoOch.CatH_PressureAltimeter;
            _AirfieldElevationThreshold = Constants.IcaoOch.AirfieldElevationThreshold;
            _AirfieldMarginIncreasePercent = Constants.IcaoOch.AirfieldMarginIncreasePercent;
            _AirfieldRadioMarginIncrease = Constants.IcaoOch.AirfieldRadioMarginIncrease;
            _GlidePathThreshold = Constants.IcaoOch.GlidePathThreshold;
            _GlidePathIncreasePercent = Constants.IcaoOch.GlidePathIncreasePercent;
            _GlidePathRadioMarginIncrease = Constants.IcaoOch.GlidePathRadioMarginIncrease;
            _ClimbThreshold = Constants.IcaoOch.ClimbThreshold;
            _ClimbThresholdCatH = Constants.IcaoOch.ClimbThresholdCatH;
        }

        /// <summary>
        /// Runs the radio, then the pressure, then the start-of-climb calculation. The radio step
        /// also converts the start-of-climb fields, but CalculateStartOfClimb recomputes and
        /// converts them again afterwards, so its result is the one that remains.
        /// </summary>
        public override void CalculateValues()
        {
            CalculateOchRadioMargin();
            CalculateOchPressureMargin();
            CalculateStartOfClimb();
            
        }

        /// <summary>
        /// Each category margin is its radio base plus two optional increments, added together and
        /// rounded up. The OCH is the obstacle height plus that margin.
        /// </summary>
        private void CalculateOchRadioMargin()
        {
            // Zero increments are the result whenever neither threshold is exceeded, leaving the
            // margin equal to the base.
            var airFieldMarginA = new VerticalDistance(0);
            var airFieldMarginB = new VerticalDistance(0);
            var airFieldMarginC = new VerticalDistance(0);
            var airFieldMarginD = new VerticalDistance(0);
            var airFieldMarginH = new VerticalDistance(0);
            var glidePathMarginA = new VerticalDistance(0);
            var glidePathMarginB = new VerticalDistance(0);
            var glidePathMarginC = new VerticalDistance(0);
            var glidePathMarginD = new VerticalDistance(0);
            var glidePathMarginH = new VerticalDistance(0);

            // Strictly greater, so an elevation exactly at the threshold adds nothing. Each
            // increment is base × percent/100 × elevation/increment-step. For example, a base of
            // 40, percent 2 and a step of 300 give 40 × 0.02 × 6 = 4.8 at an elevation of 1800.
            if (_AirfieldElevation > _AirfieldElevationThreshold)
            {
                airFieldMarginA = _CatA_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
                airFieldMarginB = _CatB_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
                airFieldMarginC = _CatC_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
                airFieldMarginD = _CatD_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
                airFieldMarginH = _CatH_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
            }
            // Unlike the airfield term, only the excess over the threshold counts. For example, a
            // base of 40, percent 5, a glide path 0.3 above the threshold and a step of 0.1 give
            // 40 × 0.05 × 3 = 6.
            if (_GlidePath > _GlidePathThreshold)
            {
                glidePathMarginA = _CatA_RadioAltimeter * (_GlidePathIncreasePercent / 100) *
                                  ((_GlidePath - _GlidePathThreshold) / _GlidePathRadioMarginIncrease);
                glidePathMarginB = _CatB_RadioAltimeter * (_GlidePathIncreasePercent / 100) *
                                  ((_GlidePath - _GlidePathThreshold) / _GlidePathRadioMarginIncrease);
                glidePathMarginC = _CatC_RadioAltimeter * (_GlidePathIncreasePercent / 100) *
                                  ((_GlidePath - _GlidePathThreshold) / _GlidePathRadioMarginIncrease);
                glidePathMarginD = _CatD_RadioAltimeter * (_GlidePathIncreasePercent / 100) *
                                  ((_GlidePath - _GlidePathThreshold) / _GlidePathRadioMarginIncrease);
                glidePathMarginH = _CatH_RadioAltimeter * (_GlidePathIncreasePercent / 100) *
                                   ((_GlidePath - _GlidePathThreshold) / _GlidePathRadioMarginIncrease);
            }
            // The two increments are summed first and rounded up once with MathEx.Ceiling, so 4.8
            // + 6 is rounded as 10.8 rather than each part separately. The result is then added to
            // the unrounded base.
            _RadioMarginA = _CatA_RadioAltimeter + MathEx.Ceiling(airFieldMarginA + glidePathMarginA);
            _RadioMarginB = _CatB_RadioAltimeter + MathEx.Ceiling(airFieldMarginB + glidePathMarginB);
            _RadioMarginC = _CatC_RadioAltimeter + MathEx.Ceiling(airFieldMarginC + glidePathMarginC);
            _RadioMarginD = _CatD_RadioAltimeter + MathEx.Ceiling(airFieldMarginD + glidePathMarginD);
            _RadioMarginH = _CatH_RadioAltimeter + MathEx.Ceiling(airFieldMarginH + glidePathMarginH);

            // The clearance height for each category is the obstacle height plus that category's
            // margin.
            _RadioA = _HighestObstacle + _RadioMarginA;
            _RadioB = _HighestObstacle + _RadioMarginB;
            _RadioC = _HighestObstacle + _RadioMarginC;
            _RadioD = _HighestObstacle + _RadioMarginD;
            _RadioH = _HighestObstacle + _RadioMarginH;
            

            // Outputs are shown in metres or feet according to the flag set by ApplySettings; the
            // flag is false until then, so results come out in feet.
            if (_IsMetric)
            {
                _RadioA.ChangeTo(VerticalUnits.Metres);
                _RadioB.ChangeTo(VerticalUnits.Metres);
                _RadioC.ChangeTo(VerticalUnits.Metres);
                _RadioD.ChangeTo(VerticalUnits.Metres);
                _RadioH.ChangeTo(VerticalUnits.Metres);
                _RadioMarginA.ChangeTo(VerticalUnits.Metres);
                _RadioMarginB.ChangeTo(VerticalUnits.Metres);
                _RadioMarginC.ChangeTo(VerticalUnits.Metres);
                _RadioMarginD.ChangeTo(VerticalUnits.Metres);
                _RadioMarginH.ChangeTo(VerticalUnits.Metres);
                _StartOfClimb.ChangeTo(HorizontalUnits.Metres);
                _StartOfClimbH.ChangeTo(HorizontalUnits.Metres);
            } 
            else
            {
                _RadioA.ChangeTo(VerticalUnits.Feet);
                _RadioB.ChangeTo(VerticalUnits.Feet);
                _RadioC.ChangeTo(VerticalUnits.Feet);
                _RadioD.ChangeTo(VerticalUnits.Feet);
                _RadioH.ChangeTo(VerticalUnits.Feet);
                _RadioMarginA.ChangeTo(VerticalUnits.Feet);
                _RadioMarginB.ChangeTo(VerticalUnits.Feet);
                _RadioMarginC.ChangeTo(VerticalUnits.Feet);
                _RadioMarginD.ChangeTo(VerticalUnits.Feet);
                _RadioMarginH.ChangeTo(VerticalUnits.Feet);
                _StartOfClimb.ChangeTo(HorizontalUnits.Feet);
                _StartOfClimbH.ChangeTo(HorizontalUnits.Feet);
            }
        }

        /// <summary>
        /// Same structure as the radio calculation, but the base added at the end is the
        /// pressure-altimeter value for each category.
        /// </summary>
        private void CalculateOchPressureMargin()
        {
            var airFieldMarginA = new VerticalDistance(0);
            var airFieldMarginB = new VerticalDistance(0);
            var airFieldMarginC = new VerticalDistance(0);
            var airFieldMarginD = new VerticalDistance(0);
            var airFieldMarginH = new VerticalDistance(0);
            var glidePathMarginA = new VerticalDistance(0);
            var glidePathMarginB = new VerticalDistance(0);
            var glidePathMarginC = new VerticalDistance(0);
            var glidePathMarginD = new VerticalDistance(0);
            var glidePathMarginH = new VerticalDistance(0);

            // The airfield increments here scale the radio-altimeter bases, so only the final base
            // differs from the radio margins.
            if (_AirfieldElevation > _AirfieldElevationThreshold)
            {
                airFieldMarginA = _CatA_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
                airFieldMarginB = _CatB_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
                airFieldMarginC = _CatC_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
                airFieldMarginD = _CatD_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
                airFieldMarginH = _CatH_RadioAltimeter * (_AirfieldMarginIncreasePercent / 100) *
                                 (_AirfieldElevation / _AirfieldRadioMarginIncrease);
            }
            // The glide path factor is the same for every category, so it is computed once. For a
            // percent of 5 and an excess of three steps, it is 0.05 × 3 = 0.15.
            if (_GlidePath > _GlidePathThreshold)
            {
                var multiplier = _GlidePathIncreasePercent / 100 *
                                 ((_GlidePath - _GlidePathThreshold) / _GlidePathRadioMarginIncrease);
                glidePathMarginA = _CatA_RadioAltimeter * multiplier;
                glidePathMarginB = _CatB_RadioAltimeter * multiplier;
                glidePathMarginC = _CatC_RadioAltimeter * multiplier;
                glidePathMarginD = _CatD_RadioAltimeter * multiplier;
                glidePathMarginH = _CatH_RadioAltimeter * multiplier;
            }
            // Pressure base plus the rounded-up sum of both increments, as for the radio margins.
            _PressureMarginA = _CatA_PressureAltimeter + MathEx.Ceiling(airFieldMarginA + glidePathMarginA);
            _PressureMarginB = _CatB_PressureAltimeter + MathEx.Ceiling(airFieldMarginB + glidePathMarginB);
            _PressureMarginC = _CatC_PressureAltimeter + MathEx.Ceiling(airFieldMarginC + glidePathMarginC);
            _PressureMarginD = _CatD_PressureAltimeter + MathEx.Ceiling(airFieldMarginD + glidePathMarginD);
            _PressureMarginH = _CatH_PressureAltimeter + MathEx.Ceiling(airFieldMarginH + glidePathMarginH);

            // Each pressure OCH is the obstacle height plus the category's pressure margin.
            _PressureA = _HighestObstacle + _PressureMarginA;
            _PressureB = _HighestObstacle + _PressureMarginB;
            _PressureC = _HighestObstacle + _PressureMarginC;
            _PressureD = _HighestObstacle + _PressureMarginD;
            _PressureH = _HighestObstacle + _PressureMarginH;
            

            // Converts to the display units chosen by ApplySettings, as in the radio calculation.
            if (_IsMetric)
            {
                _PressureA.ChangeTo(VerticalUnits.Metres);
                _PressureB.ChangeTo(VerticalUnits.Metres);
                _PressureC.ChangeTo(VerticalUnits.Metres);
                _PressureD.ChangeTo(VerticalUnits.Metres);
                _PressureH.ChangeTo(VerticalUnits.Metres);
                _PressureMarginA.ChangeTo(VerticalUnits.Metres);
                _PressureMarginB.ChangeTo(VerticalUnits.Metres);
                _PressureMarginC.ChangeTo(VerticalUnits.Metres);
                _PressureMarginD.ChangeTo(VerticalUnits.Metres);
                _PressureMarginH.ChangeTo(VerticalUnits.Metres);
            }
            else
            {
                _PressureA.ChangeTo(VerticalUnits.Feet);
                _PressureB.ChangeTo(VerticalUnits.Feet);
                _PressureC.ChangeTo(VerticalUnits.Feet);
                _PressureD.ChangeTo(VerticalUnits.Feet);
                _PressureH.ChangeTo(VerticalUnits.Feet);
                _PressureMarginA.ChangeTo(VerticalUnits.Feet);
                _PressureMarginB.ChangeTo(VerticalUnits.Feet);
                _PressureMarginC.ChangeTo(VerticalUnits.Feet);
                _PressureMarginD.ChangeTo(VerticalUnits.Feet);
                _PressureMarginH.ChangeTo(VerticalUnits.Feet);
            }
            
        }

        /// <summary>
        /// Finds the horizontal distance at which the glide path reaches the obstacle height, then
        /// offsets it by the climb thresholds.
        /// </summary>
        private void CalculateStartOfClimb()
        {
            // The guard keeps Math.Tan at zero or negative angles out of the division; in that
            // case the previous distances are kept and only reconverted below.
            if (_GlidePath > new Angle(0))
            {
                // For example, an obstacle of 100 and a 3° glide path give 100 / tan 3° ≈ 100 /
                // 0.0524 ≈ 1908 in the same length unit.
                var sOC = (HorizontalDistance)_HighestObstacle / Math.Tan(_GlidePath.Radians);
                // Both branches add the threshold to sOC, so the comparison does not change the
                // result. A threshold of −900 with sOC 1908 gives 1008.
                if (sOC > _ClimbThreshold.Abs())  
                {
                    _StartOfClimb = sOC + _ClimbThreshold;
                    _StartOfClimbH = sOC + _ClimbThresholdCatH;
                }
                else
                {
                    _StartOfClimb = _ClimbThreshold + sOC;
                    _StartOfClimbH = _ClimbThresholdCatH + sOC;
                }
            }
            // Converts the two distances to metres or feet by the metric flag.
            if (_IsMetric)
            {
                _StartOfClimb.ChangeTo(HorizontalUnits.Metres); 
                _StartOfClimbH.ChangeTo(HorizontalUnits.Metres);
            }
            else
            {
                _StartOfClimb.ChangeTo(HorizontalUnits.Feet);
                _StartOfClimbH.ChangeTo(HorizontalUnits.Feet);
            }
        }
        #endregion
    }
}
