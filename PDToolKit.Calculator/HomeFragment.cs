/*
 * Shows the news page named by the splash_news_url string resource in an embedded WebView with
 * zoom and JavaScript turned on. PdtWebViewClient is shared with SplashNewsActivity. It keeps
 * links inside that WebView and replaces the page with a local message when loading fails.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Uri = Android.Net.Uri;


namespace PDToolKit.Calculator
{
    public class HomeFragment : Library.PdtDialogFragment
    {
        private WebView webView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set before the base call so that TAG already holds this screen's name while
            // base.OnCreateView runs.
            TAG = "HOME";
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.HomeFragment, container, false);

            webView = view.FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.UseWideViewPort = true;
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetSupportZoom(true);
            webView.Settings.BuiltInZoomControls = true;
            // Handle redirects
            webView.SetWebViewClient(new PdtWebViewClient());
            webView.LoadUrl(Resources.GetString(Resource.String.splash_news_url));

            return view;
        }
    }

    public class PdtWebViewClient : WebViewClient
    {
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // Loading the URL here and returning true keeps redirects and links inside this
            // WebView instead of handing them to another app.
            view.LoadUrl(url);
            return true;
        }

        public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
            string html = "<html><body style=\"font-size:40px;text-align:center;vertical-align: middle;\"><h2>Live content Unavailable</h2><p>Unable to access server, please check your internet connection.</p></body></html>";
            // The inline HTML is loaded as the page content, so the connection message is what
            // stays on screen after the failure.
            view.LoadDataWithBaseURL("None", html, "text/html", "utf-8", "None");
        }
    }
}
