/*
 * Computes, for categories A–D and H, the height at which a missed-approach surface with a given
 * gradient meets the glide path, from the missed-approach obstacle's height and its range from the
 * threshold. A constant threshold distance per category is added to that range. Setting the inputs
 * does not recalculate; CalculateValues must be called, or GlidePath set, for the outputs to
 * change.
 */
using System;
using PDToolkit.Cad;
using PDToolkit.Geometry;
using PDToolkit.Utility;

namespace PDToolkit.Tools.PansOps
{
    public class OchApproachObstacle : OchBase
    {
        private const int ToolVersion = 2000;
        /// <summary>
        /// Inputs are set through properties; the outputs are written only by CalculateValues, and
        /// the threshold distances only by UpdateConstants.
        /// </summary>
        private VerticalDistance _HeightOfMaObs;
        private double _AngleOfMaSurface;
        private HorizontalDistance _RangeObstacleThr;
        private VerticalDistance _ObstacleHeightCatAD;    
        private VerticalDistance _ObstacleHeightCatH; 
        private HorizontalDistance _DistanceThresholdToZCatAD;
        private HorizontalDistance _DistanceThresholdToZCatH;
    

        public OchApproachObstacle()
        {
        }

        #region Properties

        /// <summary>
        /// These setters only store the value, unlike the Och inputs, so the outputs stay stale
        /// until the next CalculateValues.
        /// </summary>
        public VerticalDistance HeightOfMaObs
        {
            get { return _HeightOfMaObs; }
            set { _HeightOfMaObs = value; }
        }
        
        public double AngleOfMaSurface
        {
            get { return _AngleOfMaSurface; }
            set { _AngleOfMaSurface = value; }
        }

        public HorizontalDistance RangeObstacleThr
        {
            get { return _RangeObstacleThr; }
            set { _RangeObstacleThr = value; }
        }

        public VerticalDistance ObstacleHeightCatAD  
        {
            get { return _ObstacleHeightCatAD; }
        }

        public VerticalDistance ObstacleHeightCatH 
        {
            get { return _ObstacleHeightCatH; }
        }

        public HorizontalDistance DistanceThresholdToZCatAD 
        {
            get { return _DistanceThresholdToZCatAD; }
        }

        public HorizontalDistance DistanceThresholdToZCatH
        {
            get { return _DistanceThresholdToZCatH; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads only the two category threshold distances from the table chosen by ApplySettings.
        /// </summary>
        public override void UpdateConstants()
        {
            _DistanceThresholdToZCatAD = Constants.IcaoOch.DistanceThresholdToZCatAD;
            _DistanceThresholdToZCatH = Constants.IcaoOch.DistanceThresholdToZCatH;
        }

        public override void CalculateValues()
        {
            // A non-positive gradient or glide path would make a cotangent infinite or negative,
            // so the method returns and leaves the previous outputs untouched.
            if(_AngleOfMaSurface <= 0|| _GlidePath.Value <= 0)
                {return;}
            double mCotanX, slopeAngle, mCotanT;
            // The gradient is a percent: 2.5 gives atan(0.025), whose cotangent is 40. A 3° glide
            // path gives a cotangent of about 19.08.
            slopeAngle = Math.Atan(_AngleOfMaSurface / 100);
            mCotanX = 1 / Math.Tan(slopeAngle);
            mCotanT = 1 / Math.Tan(_GlidePath.Radians);
            
            // Height = (obstacle height × cotX + threshold distance + range) / (cotX + cotT). For
            // example, 50 × 40 + 1000 = 3000, and 3000 / 59.08 ≈ 50.8, with the horizontal sum
            // cast to a vertical distance.
            _ObstacleHeightCatAD  = ((_HeightOfMaObs * mCotanX) + (VerticalDistance)(_DistanceThresholdToZCatAD + _RangeObstacleThr)) /
                                    (mCotanX + mCotanT);
            _ObstacleHeightCatH  = ((_HeightOfMaObs * mCotanX) + (VerticalDistance)(_DistanceThresholdToZCatH + _RangeObstacleThr)) /
                                   (mCotanX + mCotanT);
            // Results are converted to metres or feet by the flag set in ApplySettings.
            if (_IsMetric)
            {
                _ObstacleHeightCatAD.ChangeTo(VerticalUnits.Metres);
                _ObstacleHeightCatH.ChangeTo(VerticalUnits.Metres);
            }
            else
            {
                _ObstacleHeightCatAD.ChangeTo(VerticalUnits.Feet);
                _ObstacleHeightCatH.ChangeTo(VerticalUnits.Feet);
            }
        }

        #endregion
    }
}
