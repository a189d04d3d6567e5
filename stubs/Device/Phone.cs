// Stand-in for the phone (no Android device or emulator here): starts the app's launcher activity, takes the
// user's commands, runs the main-thread queue dry after each and prints the screen. Used by Program and by tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Preferences;
using Android.StandIn;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Device
{
	public class Phone
	{
		static readonly Assembly App = typeof(PDToolKit.Calculator.SplashNewsActivity).Assembly;

		/// <summary>Why the app stopped, if it crashed.</summary>
		public string Crash { get; private set; }

		/// <summary>Toasts shown since the last command.</summary>
		public IReadOnlyList<string> Toasts => Host.Toasts;

		public string Title => Host.Top?.Title;

		/// <summary>Starts the named [Activity(MainLauncher = true)] class and returns the screen.</summary>
		public string Start(string activity = "SplashNewsActivity")
		{
			var type = App.GetTypes().FirstOrDefault(t => (t.Name == activity || t.FullName == activity)
				&& t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			if (type == null) return $"error: no launcher activity '{activity}'";
			Host.Reset(App);
			Crash = null;
			Run(() => Host.Start(type));
			return Screen;
		}

		/// <summary>Runs one command line; returns the screen after it, or an error line.</summary>
		public string Do(string line)
		{
			Host.Toasts.Clear();
			var parts = line.Trim().Split(' ', 2);
			string cmd = parts[0], rest = parts.Length > 1 ? parts[1].Trim() : "";
			var args = rest.Split(' ', 2);
			string error = null;
			if (Host.Top == null && cmd != "show") return Crash != null ? Screen : "error: the app is not running";
			Run(() => error = Command(cmd, args[0], args.Length > 1 ? args[1] : "", rest));
			return error ?? Screen;
		}

		string Command(string cmd, string id, string arg, string rest)
		{
			switch (cmd)
			{
				case "show": return null;
				case "back": Back(); return null;
				case "quit": Host.Activities.Clear(); return null;
				case "tab":
					var host = Shown(Window).OfType<FragmentTabHost>().FirstOrDefault(h => h.Tabs.Any(t => t.Spec.Tag == id));
					if (host == null) return $"error: no tab '{id}' on screen";
					host.Select(host.Tabs.FindIndex(t => t.Spec.Tag == id));
					return null;
				case "menu": return Menu(id);
				case "pref": return Pref(id, arg);
				case "type": case "enter": case "leave": case "select": case "check": case "click": case "longclick": case "item":
					var view = Find(id);
					if (view == null) return $"error: no view '{id}' on screen";
					if (!view.Enabled) return $"error: '{id}' is disabled";
					return Act(cmd, view, cmd == "type" ? (rest.Length > id.Length ? rest.Substring(id.Length + 1) : "") : arg);
				default: return $"error: unknown command '{cmd}'";
			}
		}

		string Act(string cmd, View view, string arg)
		{
			int.TryParse(arg, out int position);
			switch (cmd)
			{
				case "type":
					if (!(view is EditText edit) || !view.RequestFocus()) return $"error: '{view.IdName}' does not take text";
					// Typing sets the field's whole text in one step, unlike the keyboard on a
					// real phone, which enters it character by character.
					edit.Text = arg;
					(edit.Error, edit.ErrorIcon) = (null, null); // typing clears the error, as on a phone
					return null;
				case "enter":
					view.RequestFocus();
					view.PerformKey(Keycode.Enter);
					return null;
				case "leave":
					if (view.Root?.Focused != view) return $"error: '{view.IdName}' has no focus";
					view.ClearFocus();
					return null;
				case "select":
					if (!(view is Spinner spinner) || position < 0 || position >= spinner.Count) return $"error: no position {arg} in '{view.IdName}'";
					spinner.SetSelection(position);
					return null;
				case "item":
					if (!(view is AdapterView list) || position < 0 || position >= list.Count) return $"error: no item {arg} in '{view.IdName}'";
					list.PerformItemClick(position);
					return null;
				case "check":
					if (!(view is CompoundButton)) return $"error: '{view.IdName}' is not a check box or radio button";
					view.PerformClick();
					return null;
				case "click": view.PerformClick(); return null;
				default: view.PerformLongClick(); return null;
			}
		}

		string Menu(string id)
		{
			var a = Host.Top;
			var item = id == "home" && a.HomeButton ? new MenuItem { IdName = "home", ItemId = Host.HomeId }
				: a.Menu.Items.FirstOrDefault(i => i.IdName == id);
			if (item == null || a.Dialogs.Count > 0) return $"error: no menu item '{id}'";
			a.OnOptionsItemSelected(item);
			return null;
		}

		string Pref(string key, string value)
		{
			var list = (Host.Top as PreferenceActivity)?.FindPreference(key) as ListPreference;
			if (list == null) return $"error: no preference '{key}' on screen";
			int i = Array.IndexOf(list.GetEntryValues(), value);
			if (i < 0) i = Array.IndexOf(list.GetEntries(), value);
			if (i < 0 || i >= list.GetEntryValues().Length) return $"error: '{value}' is not a choice of '{key}'";
			list.SetValue(list.GetEntryValues()[i]);
			return null;
		}

		void Back()
		{
			var a = Host.Top;
			var drawer = Shown(Window).OfType<DrawerLayout>().FirstOrDefault(d => d.IsOpen);
			if (a.Dialogs.Count > 0) a.Dialogs.Last().Dismiss();
			else if (drawer != null) drawer.IsOpen = false;
			else a.Finish();
		}

		void Run(Action action)
		{
			try
			{
				action();
				Host.RunQueue();
			}
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Console.Error.WriteLine(e);
				Crash = $"{e.GetType().Name}: {e.Message}";
				Host.Clear();
				Host.Activities.Clear();
			}
		}

		#region Screen

		/// <summary>The window the user touches: the open dialog, else the activity.</summary>
		ViewGroup Window => Host.Top?.Dialogs.LastOrDefault()?.Dialog.Root ?? Host.Top?.Content;

		static IEnumerable<View> Shown(View v)
		{
			if (v == null || v.Visibility != ViewStates.Visible) yield break;
			yield return v;
			if (v is ViewGroup g && !(v is AdapterView))
				foreach (var child in g.Children.Where(g.Shows).ToList())
					foreach (var x in Shown(child)) yield return x;
		}

		/// <summary>The view on screen with this id name (as in Resource.Id), or null.</summary>
		public View Find(string id) => Shown(Window).FirstOrDefault(v => v.IdName == id);

		/// <summary>What the view with this id shows: its text, a spinner's choice, a web page's text.</summary>
		public string Text(string id) => Find(id) switch
		{
			TextView t => t.Text,
			AdapterView a => a.SelectedItem?.ToString(),
			WebView w => w.Page,
			_ => null
		};

		/// <summary>Error shown on a field (SetError), or null.</summary>
		public string Error(string id) => (Find(id) as TextView)?.Error;

		/// <summary>A list's or spinner's entries.</summary>
		public string[] Items(string id) => (Find(id) as AdapterView)?.Items.Cast<object>().Select(o => o.ToString()).ToArray();

		public string Screen
		{
			get
			{
				if (Crash != null) return "app stopped: " + Crash;
				var a = Host.Top;
				if (a == null) return "(app closed)";
				var sb = new StringBuilder();
				foreach (var d in Enumerable.Reverse(a.Dialogs))
				{
					sb.AppendLine($"[dialog] {d.Dialog.Title}");
					Print(sb, d.Dialog.Root);
					sb.AppendLine("[beneath]");
				}
				sb.AppendLine($"== {a.Title} ==");
				var menu = (a.HomeButton ? new[] { "home" } : new string[0]).Concat(a.Menu.Items.Select(i => $"{i.IdName} \"{i.Title}\"")).ToList();
				if (menu.Count > 0) sb.AppendLine("  menu: " + string.Join(", ", menu));
				if (a is PreferenceActivity p && p.PreferenceScreen != null)
					foreach (var pref in p.PreferenceScreen.Items.OfType<ListPreference>())
						sb.AppendLine($"  {pref.Key} \"{pref.Title}\" = {pref.Value} ({pref.Summary}) of [{string.Join(" | ", pref.GetEntryValues())}]");
				Print(sb, a.Content);
				foreach (var t in Host.Toasts) sb.AppendLine($"  toast: {t}");
				return sb.ToString().TrimEnd();
			}
		}

		static void Print(StringBuilder sb, View root)
		{
			foreach (var v in Shown(root))
			{
				var line = new StringBuilder("  ").Append(v.IdName ?? "-").Append(' ').Append(v.Kind);
				if (v is TextView t)
				{
					line.Append($" \"{t.Text}\"");
					if (t.Icon != null) line.Append($" icon {t.Icon}");
					if (t.Error != null) line.Append($" [error: {t.Error}" + (t.ErrorIcon?.Shows == true ? $", icon {t.ErrorIcon.Name}]" : "]"));
				}
				if (v is Spinner s)
					line.Append($" \"{s.SelectedItem}\" of [{string.Join(" | ", s.Items.Cast<object>())}]");
				if (v is CompoundButton c && c.Checked) line.Append(" [checked]");
				if (!v.Enabled) line.Append(" [disabled]");
				if (v.Root?.Focused == v) line.Append(" [focused]");
				if (v is FragmentTabHost h)
					line.Append(" tabs: " + string.Join(", ", h.Tabs.Select((x, i) => $"{x.Spec.Tag} \"{x.Spec.Label}\"" + (i == h.Current ? " [current]" : ""))));
				if (v.IdName == null && v is ViewGroup && !(v is AdapterView || v is FragmentTabHost)) continue;
				sb.AppendLine(line.ToString());
				if (v is ListView l)
					for (int i = 0; i < l.Count; i++) sb.AppendLine($"    {i} {l.Items[i]}" + (i == l.CheckedItem ? " [checked]" : ""));
				if (v is WebView w)
					foreach (var text in w.Page.Split('\n').Where(x => x.Length > 0)) sb.AppendLine("    | " + text);
			}
		}

		#endregion
	}
}
