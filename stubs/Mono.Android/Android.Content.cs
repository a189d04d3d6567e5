// Stand-in for Xamarin.Android's Android.Content, .Content.PM and .Content.Res (no Android SDK here):
// context, intents, shared preferences kept in a file, package info from the manifest, resources from the output folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.StandIn;

namespace Android.Content
{
	public abstract class Context
	{
		public virtual Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();
		public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();
		public virtual string PackageName => Host.Manifest("package");
		public virtual void StartActivity(Intent intent) => Host.Post(() => Host.Start(intent.Component));
		public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));
	}

	public class Intent
	{
		internal readonly Type Component;
		/// <summary>
		/// The packageContext argument is ignored here and only the type is kept. On Android the
		/// intent's component is built from that context's package and the class.
		/// </summary>
		public Intent(Context packageContext, Type type) { Component = type; }
	}

	public interface ISharedPreferences
	{
		string GetString(string key, string defValue);
		void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
		void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
	}

	public interface ISharedPreferencesOnSharedPreferenceChangeListener
	{
		void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key);
	}

	/// <summary>The default shared preferences: key=value lines in a file under $PDT_PREFS_DIR (else ~/.pdtoolkit).</summary>
	internal sealed class SharedPrefs : ISharedPreferences
	{
		internal static readonly Dictionary<string, SharedPrefs> Open = new Dictionary<string, SharedPrefs>();
		readonly string _File;
		readonly Dictionary<string, string> _Values = new Dictionary<string, string>();
		readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> _Listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();

		SharedPrefs(string file)
		{
			_File = file;
			if (File.Exists(file))
				foreach (var line in File.ReadAllLines(file).Where(l => l.Contains('=')))
					_Values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
		}

		internal static SharedPrefs Default
		{
			get
			{
				string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
				string dir = Environment.GetEnvironmentVariable("PDT_PREFS_DIR");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(string.IsNullOrEmpty(home) ? Path.GetTempPath() : home, ".pdtoolkit");
				string file = Path.Combine(dir, Host.Manifest("package") + "_preferences.txt");
				if (!Open.TryGetValue(file, out var prefs)) Open[file] = prefs = new SharedPrefs(file);
				return prefs;
			}
		}

		public string GetString(string key, string defValue) => _Values.TryGetValue(key, out var v) ? v : defValue;
		/// <summary>
		/// The listener is held strongly in this list until it is unregistered. Android's shared
		/// preferences keep no strong reference to a registered listener.
		/// </summary>
		public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener) => _Listeners.Add(listener);
		public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener) => _Listeners.Remove(listener);

		internal void Put(string key, string value)
		{
			if (_Values.TryGetValue(key, out var old) && old == value) return;
			_Values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(_File));
			File.WriteAllLines(_File, _Values.Select(p => p.Key + "=" + p.Value));
			foreach (var listener in _Listeners.ToList()) listener.OnSharedPreferenceChanged(this, key);
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

	public enum PackageInfoFlags { }

	public class PackageManager
	{
		internal PackageManager() { }

		/// <summary>
		/// An unknown package name gives an InvalidOperationException here, whereas Android throws
		/// PackageManager.NameNotFoundException. The flags argument is ignored.
		/// </summary>
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) =>
			packageName == Host.Manifest("package")
				? new PackageInfo { VersionName = Host.Manifest("versionName") }
				: throw new InvalidOperationException("NameNotFoundException: " + packageName);
	}

	public class PackageInfo
	{
		internal PackageInfo() { }
		public string VersionName { get; internal set; }
	}
}

namespace Android.Content.Res
{
	public class Configuration { }

	public class Resources
	{
		internal Resources() { }
		public string GetString(int id) => Host.String(Host.Name("String", id));
		public string[] GetStringArray(int id) => Host.Array(Host.Name("Array", id));

		public Android.Graphics.Drawables.Drawable GetDrawable(int id)
		{
			string name = Host.Name("Drawable", id);
			string file = Host.FindFile("drawable", name);
			return file != null ? new Android.Graphics.Drawables.Drawable(name, file)
				: throw new InvalidOperationException($"Resources.NotFoundException: drawable '{name}'");
		}
	}
}
