/*
 * Shows the app name and installed version name on the about screen, reading the version from the
 * package manager for the running package.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Support.V4.App;

namespace PDToolKit.Calculator
{
	public class AboutFragment : Fragment
	{
		private TextView txtVersion;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			View view = inflater.Inflate(Resource.Layout.CalcAbout, container, false);
			txtVersion = view.FindViewById<TextView>(Resource.Id.txtVersion);
			// Text is the app name, then " Version:", then the package's VersionName; flag 0 asks
			// for no extra package details.
			txtVersion.Text = Resources.GetString(Resource.String.app_name) + " Version:" + view.Context.PackageManager.GetPackageInfo(view.Context.PackageName, 0).VersionName;
			return view;
		}
	}
}
