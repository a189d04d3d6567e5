// Stand-in for the Android Support library v4 (Android.Support.V4.App / .Widget; no Android SDK here):
// fragments and their manager, dialog fragments, the fragment tab host, the drawer layout and its toggle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.StandIn;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
	public class Fragment
	{
		FragmentManager _Child;
		internal View View;

		public FragmentActivity Activity => FragmentManager?.Activity;
		public Resources Resources => Activity.Resources;
		public FragmentManager FragmentManager { get; internal set; }
		public FragmentManager ChildFragmentManager => _Child ??= new FragmentManager(Activity, this);
		public string Tag { get; internal set; }
		public Fragment TargetFragment { get; private set; }

		/// <summary>
		/// The request code is dropped here, while Android keeps it as the fragment's target
		/// request code.
		/// </summary>
		public void SetTargetFragment(Fragment fragment, int requestCode) => TargetFragment = fragment;

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
	}

	public class DialogFragment : Fragment
	{
		public Android.App.Dialog Dialog { get; private set; }

		public void Show(FragmentManager manager, string tag) => Host.Post(() =>
		{
			Dialog = new Android.App.Dialog(manager.Activity);
			manager.Attach(this, Dialog.Root, tag);
			manager.Activity.Dialogs.Add(this);
		});

		public void Dismiss()
		{
			if (Dialog == null) return;
			Activity.Dialogs.Remove(this);
			Dialog.Root.RemoveAllViews();
			FragmentManager.Added.Remove(this);
			Dialog = null;
		}
	}

	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager _Manager;
		public FragmentManager SupportFragmentManager => _Manager ??= new FragmentManager(this, null);
	}

	public class FragmentManager
	{
		readonly Fragment _Parent;
		internal readonly FragmentActivity Activity;
		internal readonly Dictionary<Fragment, ViewGroup> Added = new Dictionary<Fragment, ViewGroup>();
		readonly Dictionary<Fragment, Dictionary<int, object>> _Saved = new Dictionary<Fragment, Dictionary<int, object>>();

		internal FragmentManager(FragmentActivity activity, Fragment parent) { Activity = activity; _Parent = parent; }

		public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

		/// <summary>Creates the fragment's view into the container (the fragment is attached first).</summary>
		internal void Attach(Fragment fragment, ViewGroup container, string tag)
		{
			fragment.FragmentManager = this;
			fragment.Tag = tag;
			Added[fragment] = container;
			var view = fragment.View = fragment.OnCreateView(new LayoutInflater(Activity), container, null);
			if (view == null) return;
			container.AddView(view);
			fragment.OnViewCreated(view, null);
			if (!_Saved.Remove(fragment, out var saved)) return;
			foreach (var (v, state) in Views(view).Where(v => saved.ContainsKey(v.Id)).Select(v => (v, saved[v.Id])))
				if (v is EditText edit) (edit.Text, edit.Error, edit.ErrorIcon) = ((string, string, Android.Graphics.Drawables.Drawable))state;
				else if (v is RadioButton radio && radio.Parent is RadioGroup group) { if ((bool)state) group.Check(radio); }
				else if (v is CompoundButton button) button.SetChecked((bool)state);
				else if (v is Spinner spinner && (int)state != spinner.Selected) spinner.SetSelection((int)state);
		}

		/// <summary>Removes the fragment's view, keeping what the user entered to put back when it is attached again.</summary>
		internal void Detach(Fragment fragment)
		{
			if (!Added.Remove(fragment, out var container) || fragment.View == null) return;
			_Saved[fragment] = Views(fragment.View).Where(v => v.Id != 0 && (v is EditText || v is CompoundButton || v is Spinner))
				.GroupBy(v => v.Id).ToDictionary(g => g.Key, g => g.First() switch
				{
					EditText e => (object)(e.Text, e.Error, e.ErrorIcon), CompoundButton b => b.Checked, Spinner sp => sp.Selected, _ => null
				});
			container.RemoveView(fragment.View);
		}

		static IEnumerable<View> Views(View v) =>
			new[] { v }.Concat(v is ViewGroup g ? g.Children.SelectMany(Views) : Enumerable.Empty<View>());

		internal void Replace(int containerViewId, Fragment fragment)
		{
			var root = _Parent == null ? Activity.Content : _Parent.View;
			var container = root?.FindViewById<ViewGroup>(containerViewId)
				?? throw new InvalidOperationException($"No view found for id 0x{containerViewId:x} for fragment {fragment.GetType().Name}");
			foreach (var old in Added.Where(p => p.Value == container).Select(p => p.Key).ToList()) Detach(old);
			Attach(fragment, container, null);
		}
	}

	public class FragmentTransaction
	{
		readonly FragmentManager _Manager;
		readonly List<Action> _Ops = new List<Action>();
		internal FragmentTransaction(FragmentManager manager) { _Manager = manager; }

		public FragmentTransaction Replace(int containerViewId, Fragment fragment)
		{
			_Ops.Add(() => _Manager.Replace(containerViewId, fragment));
			return this;
		}

		/// <summary>
		/// Returns a fixed 0, whereas Android returns a negative number when the transaction was
		/// not added to the back stack.
		/// </summary>
		public int Commit()
		{
			var ops = _Ops.ToList();
			Host.Post(() => ops.ForEach(op => op()));
			return 0;
		}
	}

	public class FragmentTabHost : TabHost
	{
		internal sealed class Tab { internal TabSpec Spec; internal Type Type; internal Fragment Fragment; }
		internal readonly List<Tab> Tabs = new List<Tab>();
		internal int Current = -1;
		FragmentManager _Manager;
		FrameLayout _Content;

		public FragmentTabHost(Context context) : base(context) { }

		public void Setup(Context context, FragmentManager manager, int containerId)
		{
			_Manager = manager;
			_Content = new FrameLayout(context) { Id = containerId };
			AddView(_Content);
		}

		public void AddTab(TabSpec tabSpec, Java.Lang.Class clss, Bundle args)
		{
			// The args bundle is ignored, so the tab's fragment gets no arguments. Android's
			// FragmentTabHost passes it to the fragment it creates.
			Tabs.Add(new Tab { Spec = tabSpec, Type = clss.Type });
			if (Tabs.Count == 1) Host.Post(() => { if (Current < 0) Select(0); });
		}

		/// <summary>Shows tab i: the current tab's fragment is detached, tab i's is made once and attached.</summary>
		internal void Select(int index)
		{
			if (index == Current) return;
			if (Current >= 0) _Manager.Detach(Tabs[Current].Fragment);
			var tab = Tabs[index];
			tab.Fragment ??= (Fragment)Activator.CreateInstance(tab.Type);
			Current = index;
			_Manager.Attach(tab.Fragment, _Content, tab.Spec.Tag);
		}
	}

	public class ActionBarDrawerToggle : Android.Support.V4.Widget.DrawerLayout.IDrawerListener
	{
		readonly Android.Support.V4.Widget.DrawerLayout _Drawer;

		/// <summary>
		/// Only the drawer is kept. The icon and content-description resource ids, which Android
		/// uses for the home indicator and its accessibility text, are ignored.
		/// </summary>
		public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout,
			int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes) { _Drawer = drawerLayout; }

		/// <summary>
		/// Both methods do nothing here. On Android they update the home indicator to match the
		/// drawer's state and the new configuration.
		/// </summary>
		public void SyncState() { }
		public void OnConfigurationChanged(Configuration newConfig) { }

		public bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId != Host.HomeId) return false;
			_Drawer.IsOpen = !_Drawer.IsOpen;
			return true;
		}
	}
}

namespace Android.Support.V4.Widget
{
	public class DrawerLayout : ViewGroup
	{
		internal bool IsOpen;

		public DrawerLayout(Context context) : base(context) { }

		/// <summary>
		/// The listener is dropped, so it never hears the drawer open, close or slide, as it would
		/// on Android.
		/// </summary>
		public void SetDrawerListener(IDrawerListener listener) { }
		public void CloseDrawer(View drawerView) => IsOpen = false;

		internal override bool Shows(View child) => IsOpen || Children.IndexOf(child) == 0;

		public interface IDrawerListener { }
	}
}
