using PDToolkit.Cad;
using PDToolkit.Geometry;

namespace PDToolkit.Tools.PansOps
{
    /// <summary>
    /// Base of the RNAV tolerance tools. It holds the altitude, the track, the along-track and
    /// cross-track tolerances and the primary area half width. Derived tools compute the three
    /// distances and read _IsMetric.
    /// </summary>
    public abstract class Rnav : Tool
    {
        #region Fields

        /// <summary>
        /// Vertical Distance component associated with the distance measurement from the aircraft flight path to the centre of the obstacle with the greatest height.
        /// </summary>
        protected VerticalDistance _Altitude;

        /// <summary>
        /// Bearing component of the distance measurement from the aircraft flight path to the centre of the obstacle with the greatest height.
        /// </summary>
        protected Bearing _Track;

        /// <summary>
        /// Along-track tolerance, constant. PANS-OPS Doc 9613, B2, 2.2.24
        /// </summary>
        protected HorizontalDistance _Att;

        /// <summary>
        /// Cross-track tolerance, constant. PANS-OPS Doc 9613, B2, 2.2.25
        /// </summary>
        protected HorizontalDistance _Xtt;

        /// <summary>
        /// Half width of the primary obstacle clearance area evaluated PANS-OPS Doc 9613, B2, 3.2
        /// </summary>
        protected HorizontalDistance _HalfAreaWidth;

        /// <summary>
        /// Flag to alert tool if it needs to calculate all its variables in metric
        /// </summary>
        protected bool _IsMetric;

        #endregion

        public Rnav()
        {
        }

        #region Properties

        /// <summary>
        /// Gets/Sets the vertical distance component of the distance measurement from the aircraft flight path to the centre of the obstacle with the greatest height.
        /// </summary>
        public virtual VerticalDistance Altitude
        {
            get { return _Altitude; }
            set
            {
                // The value is assigned only when it differs. This base raises no change event. A
                // derived override can add a recalculation, as VorDmeRnav does.
                if (value != _Altitude)
                {
                    _Altitude = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the bearing component of the distance measurement from the aircraft flight path to the centre of the obstacle with the greatest height.
        /// </summary>
        public Bearing Track
        {
            get { return _Track; }
            set
            {
                if (value != _Track)
                {
                    _Track = value;
                }
            }
        }

        /// <summary>
        /// Gets along-track tolerance, constant. PANS-OPS Doc 9613, B2, 2.2.24
        /// </summary>
        public virtual HorizontalDistance Att
        {
            get { return _Att; }
            // Protected setter: only a derived tool writes the along-track tolerance, normally as
            // the result of its own calculation.
            protected set
            {
                if (value != _Att)
                {
                    _Att = value;
                }
            }
        }

        /// <summary>
        /// Gets cross-track tolerance, constant. PANS-OPS Doc 9613, B2, 2.2.25
        /// </summary>
        public virtual HorizontalDistance Xtt
        {
            get { return _Xtt; }
            protected set
            {
                if (value != _Xtt)
                {
                    _Xtt = value;
                }
            }
        }

        /// <summary>
        /// Gets half width of the primary obstacle clearance area evaluated PANS-OPS Doc 9613, B2, 3.2
        /// </summary>
        public virtual HorizontalDistance HalfAreaWidth
        {
            get { return _HalfAreaWidth; }
            protected set
            {
                if (value != _HalfAreaWidth)
                {
                    _HalfAreaWidth = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Takes the current drawing settings and applies the relevant tool settings in terms of Feet/Meters
        /// </summary>
        /// <param name="settings"></param>
        public override void ApplySettings(DrawingSettings settings)
        {
            // Cached for derived tools, whose tolerance calculations pick kilometres or nautical
            // miles from this flag. Derived overrides must call this base method before they
            // calculate.
            _IsMetric = settings.DrawingUnits.IsMetric();

            if (_IsMetric)
            {
                // Metric drawings use metres for height and kilometres for distances. All others
                // use feet and nautical miles. Only the Units member is assigned.
                _Altitude.Units = VerticalUnits.Metres;
                _Att.Units = HorizontalUnits.Kilometres;
                _Xtt.Units = HorizontalUnits.Kilometres;
                _HalfAreaWidth.Units = HorizontalUnits.Kilometres;
            }
            else
            {
                _Altitude.Units = VerticalUnits.Feet;
                _Att.Units = HorizontalUnits.NauticalMiles;
                _Xtt.Units = HorizontalUnits.NauticalMiles;
                _HalfAreaWidth.Units = HorizontalUnits.NauticalMiles;
            }
        }
    }
}
