// Stand-in for Xamarin.Android's Android.Webkit (no Android SDK here): a WebView that fetches its page over
// HTTP(S) and shows the page's text; when it cannot fetch, it reports the error to its WebViewClient.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Android.Content;
using Android.StandIn;
using Android.Views;

namespace Android.Webkit
{
	public enum ClientError { Unknown = -1 }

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
			string html;
			try { html = _Http.GetAsync(url).Result.Content.ReadAsStringAsync().Result; }
			catch (Exception e)
			{
				Page = "Webpage not available";
				_Client?.OnReceivedError(this, ClientError.Unknown, e.GetBaseException().Message, url);
				return;
			}
			if (Url == url) Page = Text(html);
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
