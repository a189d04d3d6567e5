// Stand-in for Xamarin.Android's Android.App (no Android SDK here): activities, action bar, dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	/// <summary>
	/// Imitates Android activities: Create builds a FrameLayout content root, then calls OnCreate,
	/// OnPostCreate and OnResume with a null bundle and no OnStart step, which Android does call;
	/// SetResult and SetDisplayHomeAsUpEnabled do nothing here, unlike Android.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public enum Result { Ok = -1 }

	public class Activity : Context
	{
		ActionBar _ActionBar;
		internal FrameLayout Content;
		internal readonly List<Android.Support.V4.App.DialogFragment> Dialogs = new List<Android.Support.V4.App.DialogFragment>();
		internal readonly Menu Menu = new Menu();

		public ActionBar ActionBar => _ActionBar ??= new ActionBar();
		public MenuInflater MenuInflater => new MenuInflater();

		protected internal virtual void OnCreate(Bundle savedInstanceState) { }
		protected internal virtual void OnPostCreate(Bundle savedInstanceState) { }
		protected internal virtual void OnResume() { }
		protected internal virtual void OnPause() { }
		public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
		public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

		public void SetContentView(int layoutResID)
		{
			Content.RemoveAllViews();
			Content.AddView(new LayoutInflater(this).Inflate(layoutResID, Content, false));
		}

		public T FindViewById<T>(int id) where T : View => Content.FindViewById<T>(id);

		public void Finish() => Host.Post(() => Host.Finish(this));

		public void SetResult(Result resultCode) { }

		internal void Create()
		{
			Content = new FrameLayout(this);
			OnCreate(null);
			OnPostCreate(null);
			OnResume();
			OnCreateOptionsMenu(Menu);
		}

		internal void Pause() => OnPause();
		internal void Resume() => OnResume();

		internal string Title => _ActionBar?.Title ?? GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? GetType().Name;
		internal bool HomeButton => _ActionBar?.HomeEnabled == true;
	}

	public class ActionBar
	{
		internal bool HomeEnabled;
		internal ActionBar() { }
		public string Title { get; set; }
		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
		public void SetHomeButtonEnabled(bool enabled) => HomeEnabled = enabled;
	}

	public class Dialog
	{
		internal readonly FrameLayout Root;
		internal string Title;
		internal Dialog(Context context) { Root = new FrameLayout(context); }
		public void SetTitle(string title) => Title = title;
	}
}
