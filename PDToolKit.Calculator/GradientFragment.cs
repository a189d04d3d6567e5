/*
 * Builds a two-tab screen in code: a FragmentTabHost whose tabs show GradientCalculationsFragment
 * and GradientConversionsFragment as child fragments. A new host is created on each OnCreateView
 * and returned as the fragment's whole view.
 */
using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

namespace PDToolKit.Calculator
{
    public class GradientFragment : Android.Support.V4.App.Fragment
    {
        private FragmentTabHost _TabHost;

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {

            _TabHost = new FragmentTabHost(Activity);
            // Setup has to run before AddTab, and passing ChildFragmentManager nests the tab
            // fragments inside this fragment.
            _TabHost.Setup(Activity, ChildFragmentManager, Resource.Layout.gradient);

            _TabHost.AddTab(
                _TabHost.NewTabSpec("calculations").SetIndicator("Calculations"), 
                Java.Lang.Class.FromType (typeof (GradientCalculationsFragment)), null);

            _TabHost.AddTab(
                _TabHost.NewTabSpec("conversions").SetIndicator("Conversions"), 
                Java.Lang.Class.FromType (typeof (GradientConversionsFragment)), null);

            return _TabHost;
        }
    }

}
