/*
 * Builds a three-tab unit-conversion screen in code instead of inflating a layout, showing
 * distance, speed and angle converter fragments under one tab host that becomes this fragment's
 * view.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace PDToolKit.Calculator
{
	public class UomFragment : Android.Support.V4.App.Fragment
	{
		FragmentTabHost _TabHost;

		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			_TabHost = new Android.Support.V4.App.FragmentTabHost(Activity);
			// Setup has to run before any AddTab call, and the child fragment manager makes the
			// tab fragments nested under this one.
			_TabHost.Setup(Activity, ChildFragmentManager, Resource.Layout.UnitConversion);

			// Each tab fragment is created with no arguments bundle.
			_TabHost.AddTab(
				_TabHost.NewTabSpec("distance").SetIndicator("Distance"),
				Java.Lang.Class.FromType(typeof(UomDistanceFragment)), null);
			_TabHost.AddTab(
				_TabHost.NewTabSpec("speed").SetIndicator("Speed"),
				Java.Lang.Class.FromType(typeof(UomSpeedFragment)), null);
			_TabHost.AddTab(
				_TabHost.NewTabSpec("angle").SetIndicator("Angle"),
				Java.Lang.Class.FromType(typeof(UomAngleFragment)), null);

			return _TabHost;
		}
	}
}
