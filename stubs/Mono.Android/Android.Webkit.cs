// Stand-in for Xamarin.Android's Android.Webkit (no Android SDK here): a WebView that fetches its page over
// HTTP(S) and shows the page's text; when it cannot fetch, it reports the error to its WebViewClient.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.StandIn;
using Android.Views;

namespace Android.Webkit
{
	public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8, UnsupportedScheme = -10, BadUrl = -12 }

	public class WebSettings
	{
		internal WebSettings() { }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool JavaScriptEnabled { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public void SetSupportZoom(bool support) { }
	}

	public class WebViewClient
	{
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
		public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
	}

	public class WebView : View
	{
		static readonly HttpClient _Http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		WebViewClient _Client;
		internal string Page = "", Url;

		public WebView(Context context) : base(context) { }

		public WebSettings Settings { get; } = new WebSettings();

		public void SetWebViewClient(WebViewClient client) => _Client = client;

		public void LoadUrl(string url)
		{
			Url = url;
			Page = "";
			Host.Post(() => Fetch(url));
		}

		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) =>
			Page = Text(data);

		void Fetch(string url)
		{
			if (!Uri.TryCreate(url, UriKind.Absolute, out var uri)) { Fail(ClientError.BadUrl, "net::ERR_INVALID_URL", url); return; }
			if (uri.Scheme != "http" && uri.Scheme != "https") { Fail(ClientError.UnsupportedScheme, "net::ERR_UNKNOWN_URL_SCHEME", url); return; }
			string html;
			try { html = _Http.GetAsync(uri).Result.Content.ReadAsStringAsync().Result; }
			catch (AggregateException e) when (e.InnerException is HttpRequestException h)
			{
				bool lookup = h.HttpRequestError == HttpRequestError.NameResolutionError;
				Fail(lookup ? ClientError.HostLookup : ClientError.Connect, lookup ? "net::ERR_NAME_NOT_RESOLVED" : "net::ERR_CONNECTION_REFUSED", url);
				return;
			}
			catch (AggregateException e) when (e.InnerException is TaskCanceledException)
			{
				Fail(ClientError.Timeout, "net::ERR_TIMED_OUT", url);
				return;
			}
			if (Url == url) Page = Text(html);
		}

		void Fail(ClientError error, string description, string url)
		{
			Page = "Webpage not available\n" + description;
			_Client?.OnReceivedError(this, error, description, url);
		}

		/// <summary>The text a reader sees on the page: no head, scripts or tags; one line per block.</summary>
		static string Text(string html)
		{
			html = Regex.Replace(html ?? "", @"<(head|script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			html = Regex.Replace(html, @"<(br|/p|/h\d|/div|/li|/tr|/title)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
			html = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " "));
			return string.Join("\n", html.Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l.Length > 0));
		}
	}
}
