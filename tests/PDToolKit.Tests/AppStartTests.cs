using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Device;
using Xunit;

namespace PDToolKit.Tests
{
	/// <summary>Tests that drive the app run alone: the phone and the app's settings are static.</summary>
	[CollectionDefinition("Phone", DisableParallelization = true)]
	public class PhoneCollection { }

	/// <summary>A test that drives the app on the phone stand-in, with its own settings folder.</summary>
	public abstract class PhoneTest : IDisposable
	{
		/// <summary>
		/// Each test gets its own fresh settings folder, so saved settings never carry over from
		/// one test to the next.
		/// </summary>
		protected readonly string _Prefs = Directory.CreateTempSubdirectory("pdt-prefs").FullName;
		protected readonly Phone _Phone = new Phone();

		/// <summary>
		/// The app's settings folder comes from this process-wide variable, which is why tests in
		/// the Phone collection must never run in parallel.
		/// </summary>
		protected PhoneTest() => Environment.SetEnvironmentVariable("PDT_PREFS_DIR", _Prefs);

		public virtual void Dispose() => Directory.Delete(_Prefs, true);

		/// <summary>Starts the app, skips the splash, opens tool N from the drawer and runs the commands.</summary>
		protected void Open(int tool, params string[] commands)
		{
			_Phone.Start();
			// The drawer has to be opened with the home button before one of its items can be
			// chosen; tool is the item's position, counted from 0.
			Do("click btnSkip", "menu home", "item left_drawer " + tool);
			Do(commands);
		}

		/// <summary>Runs the commands; an unknown view, a disabled one or a crash fails the test.</summary>
		protected void Do(params string[] commands)
		{
			foreach (var command in commands)
			{
				var screen = _Phone.Do(command);
				// The phone reports failures as screen text rather than throwing, so the test
				// checks that text for them.
				Assert.False(screen.StartsWith("error:") || screen.StartsWith("app stopped"), $"{command}: {screen}");
			}
		}

		/// <summary>Types text that is not a value and presses Enter: the field shows its error, with its icon.</summary>
		protected void Invalid(string id, string text)
		{
			Do($"type {id} {text}", $"enter {id}");
			Assert.Equal("Invalid Input", _Phone.Error(id));
			Assert.Contains($"{id} EditText \"{text}\" [error: Invalid Input, icon ", _Phone.Screen);
		}
	}

	/// <summary>The app on the phone stand-in: splash news screen, skip to the main screen, the tool drawer.
	/// The news URL is fixed in strings.xml (http://localhost:8080/news.html), so a page is served on port 8080.</summary>
	[Collection("Phone")]
	public class AppStartTests : PhoneTest
	{
		/// <summary>
		/// The page's h1 and p come back as two lines, and &amp;amp; is shown as a plain &amp;.
		/// </summary>
		const string News = "<html><head><title>x</title></head><body><h1>PANS-OPS news</h1><p>Amendment 9 &amp; more.</p></body></html>";

		static HttpListener Serve(string page)
		{
			var server = new HttpListener();
			// The port is fixed by the news URL; only one test at a time can listen on it.
			server.Prefixes.Add("http://localhost:8080/");
			server.Start();
			Task.Run(() =>
			{
				try
				{
					while (true)
					{
						var context = server.GetContext();
						context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(page));
						context.Response.Close();
					}
				}
				catch (Exception) { } // the listener was closed
			});
			return server;
		}

		[Fact]
		public void SplashShowsTheFallbackPageWhenNothingIsServed()
		{
			_Phone.Start();
			// With nothing listening on port 8080, the splash screen shows the app's own fallback
			// text.
			Assert.Equal("Live content Unavailable\nUnable to access server, please check your internet connection.", _Phone.Text("webView"));
		}

		[Fact]
		public void SplashShowsTheServedNewsPage()
		{
			using var server = Serve(News);
			_Phone.Start();
			Assert.Equal("PANS-OPS news\nAmendment 9 & more.", _Phone.Text("webView"));
		}

		[Fact]
		public void SkipOpensMainWhoseDrawerListsTheToolsAndHomeShowsTheNews()
		{
			using var server = Serve(News);
			_Phone.Start();
			_Phone.Do("click btnSkip");
			Assert.NotNull(_Phone.Find("drawer_layout"));

			_Phone.Do("menu home");
			var tools = _Phone.Items("left_drawer");
			Assert.Equal(12, tools.Length);
			// The drawer lists 12 tools, indexed 0 to 11, so "item left_drawer 11" opens About.
			Assert.Equal(("Home", "About"), (tools[0], tools[11]));

			_Phone.Do("item left_drawer 11");
			Assert.Equal("About", _Phone.Title);
			Assert.Null(_Phone.Find("left_drawer")); // choosing closes the drawer

			_Phone.Do("menu home");
			_Phone.Do("item left_drawer 0");
			Assert.Equal("Home", _Phone.Title);
			Assert.Equal("PANS-OPS news\nAmendment 9 & more.", _Phone.Text("webView"));
		}
	}
}
