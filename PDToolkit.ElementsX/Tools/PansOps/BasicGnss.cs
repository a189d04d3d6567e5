using PDToolkit.Cad;
using PDToolkit.Utility;

namespace PDToolkit.Tools.PansOps
{
    /// <summary>
    /// This tool gives the XTT, ATT and half area width of basic GNSS RNAV from the PANS-OPS
    /// tables III-1-2-1 to III-1-2-14 for a navigation specification and phase of flight.
    /// Tool ID : 2000
    /// </summary>
    public class BasicGnss : Rnav
    {
        #region Private Fields

        private const int ToolVersion = 2000;
        private NavigationSpecifications_BasicGnss _NavigationSpecification;
        private PhasesOfFlight_BasicGnss _PhaseOfFlight;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// ctor for basic GNSS rnav: RNAV 1, en-route.
        /// </summary>
        public BasicGnss()
            : base()
        {
            Name = "Basic GNSS";
            Version = ToolVersion;
            // Set through the properties so the values are looked up at once. The units table is
            // only chosen in ApplySettings.
            NavigationSpecification = NavigationSpecifications_BasicGnss.Rnav1;
            PhaseOfFlight = PhasesOfFlight_BasicGnss.EN_STARSID_GT_56KM_from_ARP;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets/Sets the navigation specification; setting it looks the values up again.
        /// </summary>
        public NavigationSpecifications_BasicGnss NavigationSpecification
        {
            get { return _NavigationSpecification; }
            set
            {
                _NavigationSpecification = value;
                // The lookup must hold the new selection before CopyValues reads from it.
                Constants.IcaoPansOpsBasicGnss.NavigationSpecification = value;
                CopyValues();
            }
        }

        /// <summary>
        /// Gets/Sets the phase of flight; setting it looks the values up again.
        /// </summary>
        public PhasesOfFlight_BasicGnss PhaseOfFlight
        {
            get { return _PhaseOfFlight; }
            set
            {
                _PhaseOfFlight = value;
                Constants.IcaoPansOpsBasicGnss.PhaseOfFlight = value;
                CopyValues();
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Applies the drawing units: the SI table (km) when metric, else the non-SI table (NM).
        /// </summary>
        /// <param name="settings">The drawing settings.</param>
        public override void ApplySettings(DrawingSettings settings)
        {
            base.ApplySettings(settings);
            // The base call comes first, and _IsMetric is read after it to pick the table. This
            // tool's own selections are then written back to the lookup, so the copied values
            // match this instance.
            Constants.IcaoPansOpsBasicGnss.Table = _IsMetric
                ? Constants.IcaoPansOpsUnitsTable.Doc8168Si
                : Constants.IcaoPansOpsUnitsTable.Doc8168NonSi;
            Constants.IcaoPansOpsBasicGnss.NavigationSpecification = _NavigationSpecification;
            Constants.IcaoPansOpsBasicGnss.PhaseOfFlight = _PhaseOfFlight;
            CopyValues();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Copies a snapshot into the Rnav fields. Later changes to the lookup have no effect here
        /// until this runs again.
        /// </summary>
        private void CopyValues()
        {
            _Xtt = Constants.IcaoPansOpsBasicGnss.Xtt;
            _Att = Constants.IcaoPansOpsBasicGnss.Att;
            _HalfAreaWidth = Constants.IcaoPansOpsBasicGnss.HalfAreaWidth;
        }

        #endregion Private Methods
    }
}
