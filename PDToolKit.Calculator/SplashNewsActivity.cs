/*
 * Launcher activity that shows the same news page as HomeFragment in a WebView through the shared
 * PdtWebViewClient. A Skip button opens MainActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Content.PM;
using Uri = Android.Net.Uri;


namespace PDToolKit.Calculator
{
    /// <summary>
    /// Because the activity handles Orientation and ScreenSize changes itself, rotating the device
    /// does not recreate it. The WebView is therefore not rebuilt and the page is not reloaded.
    /// </summary>
    [Activity(Label = "PDToolKit", MainLauncher = true, Icon = "@drawable/icon", Theme = "@android:style/Theme.DeviceDefault.Wallpaper.NoTitleBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SplashNewsActivity : Activity
    {
        private WebView webView;
        private Button btnSkip;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.SplashNews);

            webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.UseWideViewPort = true;
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetSupportZoom(true);
            webView.Settings.BuiltInZoomControls = true;
            // Handle redirects
            webView.SetWebViewClient(new PdtWebViewClient());
            webView.LoadUrl(this.Resources.GetString(Resource.String.splash_news_url));

            // Register button click for skip
            btnSkip = FindViewById<Button>(Resource.Id.btnSkip);
            // StartActivity leaves this activity on the back stack, so pressing Back from
            // MainActivity returns here.
            btnSkip.Click += (sender, e) => StartActivity(typeof(MainActivity));
        }
    }
}
