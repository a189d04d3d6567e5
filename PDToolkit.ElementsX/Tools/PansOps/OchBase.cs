using PDToolkit.Cad;
using PDToolkit.Geometry;
using PDToolkit.Utility;

namespace PDToolkit.Tools.PansOps
{
    public abstract class OchBase : Tool
    {
        /// <summary>
        /// Glide path angle for PANS PDG OCH 3.1.7
        /// </summary>
        protected Angle _GlidePath;

        /// <summary>
        /// Stays false, treated as non-metric, until ApplySettings runs.
        /// </summary>
        protected bool _IsMetric;

        public OchBase()
        {
            _GlidePath = new Angle(3);
        }

        #region Properties
        /// <summary>
        /// Gets updated to nominal glide path angle if not specifically defined by designer for PANS PDG OCH 2.4.3
        /// </summary>
        public Angle GlidePath
        {
            get { return _GlidePath; }
            set
            {
                _GlidePath = value;
                // Every assignment recalculates all outputs at once, so subclass state must be
                // ready before GlidePath is set.
                CalculateValues();
            }
        }

        #endregion

        /// <summary>
        /// updates constants to Metric or Nonmetric
        /// </summary>
        /// <param name="settings"></param>
        public override void ApplySettings(DrawingSettings settings)
        {
            _IsMetric = settings.MeasurementSystem == MeasurementSystem.Metric;

            if (_IsMetric)
            {
                Constants.IcaoOch.Table = Constants.IcaoPansOpsUnitsTable.Doc8168Si;
            }
            else
            {
                Constants.IcaoOch.Table = Constants.IcaoPansOpsUnitsTable.Doc8168NonSi;
            }

            // Runs after the table is switched so subclasses load their constants from the unit
            // table just selected.
            UpdateConstants();
        }

        public abstract void UpdateConstants();

        /// <summary>
        /// Calculate all outputs
        /// </summary>
        public abstract void CalculateValues();
    }
}
