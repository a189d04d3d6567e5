/*
 * Relates a horizontal distance, a vertical height gain and a gradient percentage through percent
 * = height / distance × 100. Each constructor takes two of the three and derives the third through
 * the matching static Calculate method. The property setters store values without recomputing, so
 * after changing one the caller must invoke the relevant Calculate method to keep the three in
 * step.
 */
namespace PDToolkit.Geometry
{
    public struct Gradient
    {
        #region Fields

        private HorizontalDistance _GradientDistance;
        private VerticalDistance _GradientHeightGain;
        private double _GradientPercent;

        #endregion

        #region Public properties

        public HorizontalDistance Distance
        {
            get { return _GradientDistance; }
            set { _GradientDistance = value; }
        }

        public VerticalDistance HeightGain
        {
            get { return _GradientHeightGain; }
            set { _GradientHeightGain = value; }
        }

        public double Percentage
        {
            get { return _GradientPercent; }
            set { _GradientPercent = value; }
        }
        #endregion

        #region Construction/Destruction

        public Gradient(HorizontalDistance distance, VerticalDistance heightGain)
        {
            _GradientDistance = distance;
            _GradientHeightGain = heightGain;
            // A struct constructor must assign every field before it can call an instance method,
            // hence this placeholder before CalculateGradientPercent.
            _GradientPercent = 0.0;
            CalculateGradientPercent();
        }

        public Gradient(HorizontalDistance distance, double gradientPercent)
        {
            _GradientDistance = distance;
            _GradientPercent = gradientPercent;
            _GradientHeightGain = new VerticalDistance();
            CalculateGradientHeight();
        }

        public Gradient(double gradientPercent, VerticalDistance heightGain)
        {
            _GradientHeightGain = heightGain;
            _GradientPercent = gradientPercent;
            _GradientDistance = new HorizontalDistance();
            CalculateGradientDistance();
        }

        #endregion

        #region Public methods

        public void CalculateGradientPercent()
        {
            _GradientPercent = CalculatePercent(_GradientDistance, _GradientHeightGain);
        }

        public void CalculateGradientDistance()
        {
            _GradientDistance = CalculateDistance(_GradientPercent, _GradientHeightGain);
        }

        public void CalculateGradientHeight()
        {
            _GradientHeightGain = CalculateHeight(_GradientDistance, _GradientPercent);
        }
        
        #endregion
        
        #region Public static methods
        
        /// <summary>
        /// Example: a gain of 30 over 1000 gives 3. The height is cast to HorizontalDistance so
        /// both operands share a type for division. Results above 100 are capped, so a gain larger
        /// than the distance reports 100.
        /// </summary>
        public static double CalculatePercent(HorizontalDistance distance, VerticalDistance heightGain)
        {
            double gradientPercent = ((HorizontalDistance)heightGain / distance) * 100.0;
            gradientPercent = gradientPercent > 100.0 ? 100.0 : gradientPercent;
            return gradientPercent;
        }

        /// <summary>
        /// Inverse of CalculatePercent, without the cap, e.g. a gain of 30 at 3 percent gives 1000.
        /// </summary>
        public static HorizontalDistance CalculateDistance(double gradientPercent, VerticalDistance heightGain)
        {
            return (HorizontalDistance)(heightGain / gradientPercent) * 100.0;
        }

        /// <summary>
        /// Example: 1000 at 3 percent gives (1000 / 100) * 3 = 30, returned as a VerticalDistance.
        /// </summary>
        public static VerticalDistance CalculateHeight(HorizontalDistance distance, double gradientPercent)
        {
            return (VerticalDistance)(distance / 100.0) * gradientPercent;
        }

        /// <summary>
        /// The same formula on plain numbers, with no units involved.
        /// </summary>
        public static double CalculateHeight(double distance, double gradientPercent)
        {
            return (distance / 100.0) * gradientPercent;
        }
        #endregion
    }
}
