// Stand-in for the Android runtime (no Android SDK here): the phone's main-thread queue, activity stack,
// toasts, and the app's resources read from the output folder through the app's own Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.App;

[assembly: InternalsVisibleTo("Device")]

namespace Android.StandIn
{
	internal static class Host
	{
		internal const int HomeId = 16908332; // android.R.id.home, the action bar's home (drawer) button
		static readonly Queue<Action> _Queue = new Queue<Action>();
		static readonly Dictionary<string, int> _Synthetic = new Dictionary<string, int>();
		static Dictionary<string, string> _Strings;
		static Dictionary<string, string[]> _Arrays;
		static XElement _Manifest;
		internal static readonly List<Activity> Activities = new List<Activity>();
		internal static readonly List<string> Toasts = new List<string>();
		internal static Assembly App;

		internal static Activity Top => Activities.LastOrDefault();

		internal static void Reset(Assembly app)
		{
			App = app;
			_Queue.Clear(); Activities.Clear(); Toasts.Clear(); _Synthetic.Clear();
			_Strings = null; _Arrays = null; _Manifest = null;
			Android.Content.SharedPrefs.Open.Clear();
		}

		internal static void Post(Action work) => _Queue.Enqueue(work);

		internal static void RunQueue()
		{
			for (int n = 0; _Queue.Count > 0; n++)
			{
				// Android's main looper has no such limit; here a queue that keeps posting more
				// work fails after 100000 runs instead of hanging the test.
				if (n > 100000) throw new InvalidOperationException("main thread never idles");
				_Queue.Dequeue()();
			}
		}

		internal static void Clear() => _Queue.Clear();

		internal static void Start(Type activity)
		{
			Top?.Pause();
			var a = (Activity)Activator.CreateInstance(activity);
			Activities.Add(a);
			a.Create();
		}

		internal static void Finish(Activity a)
		{
			if (!Activities.Contains(a)) return;
			bool top = a == Top;
			if (top) a.Pause();
			Activities.Remove(a);
			if (top) Top?.Resume();
		}

		#region Resources

		static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

		static Type Kind(string kind) =>
			App.GetTypes().First(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Id") != null).GetNestedType(kind);

		/// <summary>Name of a resource id of the given kind (Layout, Id, String, ...), from the app's Resource class.</summary>
		internal static string Name(string kind, int id)
		{
			var field = Kind(kind)?.GetFields(BindingFlags.Public | BindingFlags.Static)
				.FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id);
			if (field != null) return field.Name;
			var synthetic = _Synthetic.FirstOrDefault(p => p.Value == id && kind == "Id").Key;
			// Android's Resources throws Resources.NotFoundException for an unknown id, where this
			// stub throws InvalidOperationException.
			return synthetic ?? throw new InvalidOperationException($"Resource ID #0x{id:x} ({kind}) not found");
		}

		/// <summary>Id value of a name in Resource.Id; an id the app never names gets a number of its own.</summary>
		internal static int IdOf(string name)
		{
			var field = Kind("Id")?.GetField(name, BindingFlags.Public | BindingFlags.Static);
			if (field != null) return (int)field.GetRawConstantValue();
			if (!_Synthetic.TryGetValue(name, out int id)) _Synthetic[name] = id = -1000 - _Synthetic.Count;
			return id;
		}

		internal static XElement Xml(string folder, string name)
		{
			var file = new[] { ".axml", ".xml" }.Select(x => Path.Combine(Root, folder, name + x)).FirstOrDefault(File.Exists);
			return XDocument.Load(file ?? throw new FileNotFoundException($"Resource file res/{folder}/{name} not found")).Root;
		}

		internal static string FindFile(string folder, string name) =>
			!Directory.Exists(Root) ? null : Directory.GetDirectories(Root, folder + "*")
				.SelectMany(d => Directory.GetFiles(d, name + ".*")).FirstOrDefault();

		static void LoadValues()
		{
			if (_Strings != null) return;
			_Strings = new Dictionary<string, string>(); _Arrays = new Dictionary<string, string[]>();
			var dir = Path.Combine(Root, "values");
			foreach (var file in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml") : new string[0])
				foreach (var e in XDocument.Load(file).Root.Elements())
				{
					string name = (string)e.Attribute("name");
					if (e.Name.LocalName == "string") _Strings[name] = Unescape(e.Value);
					else if (e.Name.LocalName.EndsWith("array")) _Arrays[name] = e.Elements("item").Select(i => Unescape(i.Value)).ToArray();
				}
		}

		static string Unescape(string s) => s.Trim().Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");

		internal static string String(string name)
		{
			LoadValues();
			return _Strings.TryGetValue(name, out var s) ? s : throw new InvalidOperationException($"String resource '{name}' not found");
		}

		internal static string[] Array(string name)
		{
			LoadValues();
			return (_Arrays.TryGetValue(name, out var a) ? a : throw new InvalidOperationException($"Array resource '{name}' not found"))
				.Select(Resolve).ToArray();
		}

		/// <summary>A literal, or the value of @string/name.</summary>
		internal static string Resolve(string value) =>
			value != null && value.StartsWith("@string/") ? String(value.Substring(8)) : value;

		internal static string Manifest(string attribute)
		{
			_Manifest ??= XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Root;
			return (string)_Manifest.Attributes().FirstOrDefault(a => a.Name.LocalName == attribute);
		}

		#endregion
	}
}
