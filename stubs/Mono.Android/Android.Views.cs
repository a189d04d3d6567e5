// Stand-in for Xamarin.Android's Android.Views (no Android SDK here): views that keep their state and raise
// their events, the layout inflater that builds views from the app's Resources/layout/*.axml, menus, keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.StandIn;
using Android.Widget;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public enum MeasureSpecMode { Unspecified = 0 }

	public enum Keycode { Enter = 66 }

	public enum KeyEventActions { Down = 0, Up = 1 }

	public class View
	{
		internal const int FixedSize = 100; // what measuring gives on this phone
		internal string Kind, IdName;
		internal ViewGroup Parent;
		IOnKeyListener _KeyListener;

		public View(Context context) { Context = context; Kind = GetType().Name; }

		public Context Context { get; }
		public int Id { get; set; }
		public object Tag { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Focusable { get; set; }
		public ViewStates Visibility { get; set; }
		/// <summary>
		/// Every view here starts with wrap_content layout parameters. On Android LayoutParameters
		/// stays null until parameters are set or the view is added to a parent.
		/// </summary>
		public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams();
		public int MeasuredHeight { get; private set; }
		/// <summary>
		/// Taken from the layout parameters, not from a layout pass. A height of 0 or more is
		/// returned as set, and wrap_content (-2) gives 100. Android reports the height the view
		/// was laid out at.
		/// </summary>
		public int Height => LayoutParameters.Height >= 0 ? LayoutParameters.Height : FixedSize;

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<FocusChangeEventArgs> FocusChange;

		/// <summary>
		/// Both specs are ignored and the height is always 100, with no measured width. Android
		/// measures the view against the specs and its content.
		/// </summary>
		public void Measure(int widthMeasureSpec, int heightMeasureSpec) => MeasuredHeight = FixedSize;
		public T FindViewById<T>(int id) where T : View => (T)Find(id);
		public void SetOnKeyListener(IOnKeyListener l) => _KeyListener = l;

		public bool RequestFocus()
		{
			if (!Focusable || !Enabled || Visibility != ViewStates.Visible) return false;
			var root = Root;
			if (root == null) return false;
			if (root.Focused == this) return true;
			var old = root.Focused;
			root.Focused = this;
			old?.FocusChange?.Invoke(old, new FocusChangeEventArgs(false));
			FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
			return true;
		}

		internal void ClearFocus()
		{
			Root.Focused = null;
			FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
		}

		internal virtual View Find(int id) => Id == id ? this : null;
		internal ViewGroup Root => Parent?.Root ?? this as ViewGroup;
		internal virtual void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
		internal void PerformLongClick() => LongClick?.Invoke(this, new LongClickEventArgs());
		/// <summary>A key press, as on a phone: the listener gets the key going down, then coming up.</summary>
		internal void PerformKey(Keycode key)
		{
			_KeyListener?.OnKey(this, key, new KeyEvent(key, KeyEventActions.Down));
			_KeyListener?.OnKey(this, key, new KeyEvent(key, KeyEventActions.Up));
		}

		public interface IOnKeyListener { bool OnKey(View v, Keycode keyCode, KeyEvent e); }
		public interface IOnFocusChangeListener { void OnFocusChange(View v, bool hasFocus); }

		public class FocusChangeEventArgs : EventArgs
		{
			internal FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}

		public class LongClickEventArgs : EventArgs { internal LongClickEventArgs() { } }

		public static class MeasureSpec
		{
			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int)mode;
		}
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View>();
		internal View Focused; // on a window's root: its focused view

		public ViewGroup(Context context) : base(context) { }

		public int ChildCount => Children.Count;
		public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

		internal void AddView(View child) { child.Parent = this; Children.Add(child); }

		internal void RemoveView(View child)
		{
			var root = Root;
			for (var v = root.Focused; v != null; v = v.Parent) if (v == child) { root.Focused = null; break; }
			Children.Remove(child);
			child.Parent = null;
		}

		internal void RemoveAllViews() { foreach (var c in Children.ToList()) RemoveView(c); }

		internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

		/// <summary>Whether a child is on screen (a closed drawer's content is not).</summary>
		internal virtual bool Shows(View child) => true;

		public class LayoutParams
		{
			public int Height { get; set; } = -2; // wrap_content
		}
	}

	public class KeyEvent
	{
		internal KeyEvent(Keycode keyCode, KeyEventActions action) { KeyCode = keyCode; Action = action; }
		public Keycode KeyCode { get; }
		public KeyEventActions Action { get; }
	}

	public interface IMenu { }

	public interface IMenuItem { int ItemId { get; } }

	internal sealed class MenuItem : IMenuItem
	{
		internal string IdName, Title;
		public int ItemId { get; internal set; }
	}

	internal sealed class Menu : IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem>();
	}

	public class MenuInflater
	{
		internal MenuInflater() { }

		public void Inflate(int menuRes, IMenu menu)
		{
			foreach (var e in Host.Xml("menu", Host.Name("Menu", menuRes)).Elements().Where(e => e.Name.LocalName == "item"))
			{
				string id = LayoutInflater.Attr(e, "id")?.Split('/').Last();
				((Menu)menu).Items.Add(new MenuItem { IdName = id, ItemId = id == null ? 0 : Host.IdOf(id), Title = Host.Resolve(LayoutInflater.Attr(e, "title")) });
			}
		}
	}

	public class LayoutInflater
	{
		readonly Context _Context;
		internal LayoutInflater(Context context) { _Context = context; }

		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Build(Host.Xml("layout", Host.Name("Layout", resource)));
			// When root is given but attachToRoot is false, root is ignored here. Android uses it
			// to make layout parameters for the inflated view.
			if (root == null || !attachToRoot) return view;
			root.AddView(view);
			return root;
		}

		internal static string Attr(XElement e, string name) => (string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == name && !a.IsNamespaceDeclaration);

		View Build(XElement e)
		{
			string kind = e.Name.LocalName.Split('.').Last();
			var c = _Context;
			// Only these tags are built, with TableRow and ScrollView made as plain view groups,
			// and any other tag gives InvalidOperationException. Android inflates any view class
			// and throws InflateException when it fails.
			View v = kind switch
			{
				"TextView" => new TextView(c), "EditText" => new EditText(c), "Button" => new Button(c),
				"CheckBox" => new CheckBox(c), "RadioButton" => new RadioButton(c), "RadioGroup" => new RadioGroup(c),
				"Spinner" => new Spinner(c), "ListView" => new ListView(c), "Android.Webkit.WebView" or "WebView" => new Android.Webkit.WebView(c),
				"TableLayout" => new TableLayout(c), "LinearLayout" => new LinearLayout(c), "FrameLayout" => new FrameLayout(c),
				"TableRow" or "ScrollView" => new ViewGroup(c),
				"TabHost" or "FragmentTabHost" => new Android.Support.V4.App.FragmentTabHost(c),
				"DrawerLayout" => new Android.Support.V4.Widget.DrawerLayout(c),
				_ => throw new InvalidOperationException($"InflateException: Error inflating class {e.Name.LocalName}")
			};
			v.Kind = kind;
			string id = Attr(e, "id");
			if (id != null) { v.IdName = id.Split('/').Last(); v.Id = Host.IdOf(v.IdName); }
			if (Attr(e, "tag") is string tag) v.Tag = Host.Resolve(tag);
			if (Attr(e, "enabled") == "false") v.Enabled = false;
			if (Attr(e, "focusable") is string focusable) v.Focusable = focusable == "true";
			v.Visibility = Attr(e, "visibility") switch { "gone" => ViewStates.Gone, "invisible" => ViewStates.Invisible, _ => ViewStates.Visible };
			if (v is TextView t) t.Text = Host.Resolve(Attr(e, "text"));
			if (v is CompoundButton b) b.IsOn = Attr(e, "checked") == "true";
			if (Attr(e, "entries") is string entries && v is AdapterView a)
				a.SetItems(new ArrayAdapter<string>(c, 0, Host.Array(entries.Split('/').Last())));
			if (v is ViewGroup g)
				foreach (var child in e.Elements()) g.AddView(Build(child));
			if (v is RadioGroup r) r.CheckedRadioButtonId = r.Children.OfType<RadioButton>().FirstOrDefault(x => x.Checked)?.Id ?? -1;
			return v;
		}
	}
}
