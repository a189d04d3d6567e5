// Stand-in for Xamarin.Android's Android.Preferences (no Android SDK here): a preference screen read from the
// app's Resources/xml/*.xml, list preferences kept in the default shared preferences.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.StandIn;
using Android.Views;

namespace Android.Preferences
{
	/// <summary>
	/// Imitates Android preferences, with every preference read and written through one shared
	/// store whatever context is passed; AddPreferencesFromResource keeps only the ListPreference
	/// elements of the XML, unlike Android, which inflates every preference type, and gives each
	/// list its stored value or else stores its default.
	/// </summary>
	public class Preference
	{
		internal string Key, Title;
		internal Preference() { }
		public string Summary { get; set; }
		public ISharedPreferences SharedPreferences => SharedPrefs.Default;
	}

	public class PreferenceScreen : Preference
	{
		internal readonly List<Preference> Items = new List<Preference>();
		internal PreferenceScreen() { }
	}

	public class ListPreference : Preference
	{
		string[] _Entries = new string[0], _EntryValues = new string[0];
		internal string Value;
		internal ListPreference() { }

		public void SetEntries(string[] entries) => _Entries = entries;
		public void SetEntryValues(string[] entryValues) => _EntryValues = entryValues;
		public string[] GetEntries() => _Entries;
		public string[] GetEntryValues() => _EntryValues;
		public void SetValueIndex(int index) => SetValue(_EntryValues[index]);

		internal void SetValue(string value)
		{
			Value = value;
			SharedPrefs.Default.Put(Key, value);
		}
	}

	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences(Context context) => SharedPrefs.Default;
	}

	public class PreferenceActivity : Activity
	{
		public PreferenceScreen PreferenceScreen { get; private set; }

		public void AddPreferencesFromResource(int preferencesResId)
		{
			PreferenceScreen ??= new PreferenceScreen();
			var prefs = SharedPrefs.Default;
			foreach (var e in Host.Xml("xml", Host.Name("Xml", preferencesResId)).Descendants().Where(e => e.Name.LocalName == "ListPreference"))
			{
				string A(string name) => LayoutInflater.Attr(e, name);
				string[] Values(string name) => A(name) is string a ? Host.Array(a.Split('/').Last()) : new string[0];
				var list = new ListPreference { Key = A("key"), Title = Host.Resolve(A("title")), Summary = Host.Resolve(A("summary")) };
				list.SetEntries(Values("entries"));
				list.SetEntryValues(Values("entryValues"));
				// a preference attached to the screen takes its stored value, else its default, which it stores
				string stored = prefs.GetString(list.Key, null), def = Host.Resolve(A("defaultValue"));
				if (stored != null) list.Value = stored;
				else if (def != null) list.SetValue(def);
				PreferenceScreen.Items.Add(list);
			}
		}

		public Preference FindPreference(string key) => PreferenceScreen?.Items.FirstOrDefault(p => p.Key == key);
	}
}
