/*
 * Builds a tab host in code with three RNAV calculator tabs (Basic GNSS, DME/DME and VOR/DME). The
 * tab host itself is returned as this fragment's view.
 */
using Android.Support.V4.App;
using Android.Views;

namespace PDToolKit.Calculator
{
    public class RnavFragment : Fragment
    {
        #region Test

        private FragmentTabHost _TabHost;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            _TabHost = new FragmentTabHost(Activity);
            // Setup has to run before AddTab. It passes ChildFragmentManager, so each tab's
            // fragment is nested inside this fragment rather than added to the activity.
            _TabHost.Setup(Activity, ChildFragmentManager, Resource.Layout.fragment_rnav_tabview);
            _TabHost.AddTab(_TabHost.NewTabSpec("basicGnss").SetIndicator("Basic Gnss"), 
                Java.Lang.Class.FromType(typeof(RnavBasicGnssFragment)), null);
            _TabHost.AddTab(_TabHost.NewTabSpec("dmeDme").SetIndicator("DME/DME"),
                Java.Lang.Class.FromType(typeof(RnavDmeDmeFragment)), null);
            _TabHost.AddTab(_TabHost.NewTabSpec("vorDme").SetIndicator("VOR/DME"),
                Java.Lang.Class.FromType(typeof(RnavVorDmeFragment)), null);

            return _TabHost;
        }

        #endregion
    }
}
