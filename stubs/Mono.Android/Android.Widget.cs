// Stand-in for Xamarin.Android's Android.Widget (no Android SDK here): text fields, buttons, check boxes,
// radio groups, spinners, lists, layouts, tab host and toasts, keeping state and raising the app's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.StandIn;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		string _Text = "";
		internal string Error, Icon;
		internal Android.Graphics.Drawables.Drawable ErrorIcon;

		public TextView(Context context) : base(context) { }

		public string Text { get => _Text; set => _Text = value ?? ""; }

		public void SetError(string error, Android.Graphics.Drawables.Drawable icon) => (Error, ErrorIcon) = (error, icon);

		public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) =>
			Icon = string.Join(",", new[] { left, top, right, bottom }.Where(i => i != 0).Select(i => Host.Name("Drawable", i)));
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { Focusable = true; }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
	}

	public class CompoundButton : Button
	{
		internal bool IsOn;

		public CompoundButton(Context context) : base(context) { }

		/// <summary>
		/// This property is read-only here, so the app can change the state only through clicks. On
		/// Android, Checked can also be set.
		/// </summary>
		public bool Checked => IsOn;

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		internal void SetChecked(bool value)
		{
			if (IsOn == value) return;
			IsOn = value;
			CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
		}

		internal override void PerformClick()
		{
			if (this is RadioButton && Parent is RadioGroup group) group.Check(this);
			else if (this is RadioButton) SetChecked(true);
			else SetChecked(!IsOn);
			base.PerformClick();
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			internal CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton(Context context) : base(context) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }
	}

	public class TableLayout : LinearLayout
	{
		public TableLayout(Context context) : base(context) { }
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
	}

	public class RadioGroup : LinearLayout
	{
		IOnCheckedChangeListener _Listener;

		public RadioGroup(Context context) : base(context) { }

		public int CheckedRadioButtonId { get; internal set; } = -1;

		public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) => _Listener = listener;

		internal void Check(CompoundButton button)
		{
			if (button.Id == CheckedRadioButtonId) return;
			foreach (var other in Children.OfType<RadioButton>().Where(b => b != button)) other.SetChecked(false);
			button.SetChecked(true);
			CheckedRadioButtonId = button.Id;
			_Listener?.OnCheckedChanged(this, button.Id);
		}

		public interface IOnCheckedChangeListener { void OnCheckedChanged(RadioGroup group, int checkedId); }
	}

	public interface IListAdapter { }

	public interface ISpinnerAdapter { }

	internal interface IItemSource { IList Items { get; } }

	public class ArrayAdapter<T> : IListAdapter, ISpinnerAdapter, IItemSource
	{
		readonly List<T> _Objects;
		/// <summary>
		/// The context and textViewResourceId are ignored, and the items are copied into a new
		/// list. On Android the resource id gives the layout used for each item's view.
		/// </summary>
		public ArrayAdapter(Context context, int textViewResourceId, T[] objects) { _Objects = new List<T>(objects); }
		/// <summary>
		/// This does nothing here. On Android it sets the layout used for the drop-down items.
		/// </summary>
		public void SetDropDownViewResource(int resource) { }
		IList IItemSource.Items => _Objects;
	}

	public class AdapterView : ViewGroup
	{
		internal IList Items = new object[0];
		internal int Selected = -1, Reported = -1, CheckedItem = -1;

		public AdapterView(Context context) : base(context) { }

		public int Count => Items.Count;
		public object GetItemAtPosition(int position) => Items[position];
		public object SelectedItem => Selected >= 0 && Selected < Count ? Items[Selected] : null;
		public int SelectedItemPosition => Selected;

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;
		public event EventHandler<ItemClickEventArgs> ItemClick;

		internal virtual void SetItems(object adapter) => Items = ((IItemSource)adapter)?.Items ?? new object[0];

		/// <summary>As on a phone, the spinner reports its selection later, at layout, and only when it changed.</summary>
		internal void PostSelection() => Host.Post(() =>
		{
			if (Selected == Reported || Selected < 0) return;
			Reported = Selected;
			ItemSelected?.Invoke(this, new ItemSelectedEventArgs(Selected));
		});

		internal void PerformItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(position));

		public class ItemSelectedEventArgs : EventArgs
		{
			internal ItemSelectedEventArgs(int position) { Position = position; }
			public int Position { get; }
		}

		public class ItemClickEventArgs : EventArgs
		{
			internal ItemClickEventArgs(int position) { Position = position; }
			public int Position { get; }
		}
	}

	public class Spinner : AdapterView
	{
		public Spinner(Context context) : base(context) { }

		public ISpinnerAdapter Adapter { get => (ISpinnerAdapter)_Adapter; set => SetItems(value); }
		object _Adapter;

		internal override void SetItems(object adapter)
		{
			_Adapter = adapter;
			base.SetItems(adapter);
			Selected = Count > 0 ? 0 : -1;
			Reported = -1;
			PostSelection();
		}

		public void SetSelection(int position)
		{
			Selected = position;
			PostSelection();
		}
	}

	public class ListView : AdapterView
	{
		public ListView(Context context) : base(context) { }

		public IListAdapter Adapter { get => (IListAdapter)_Adapter; set => SetItems(_Adapter = value); }
		object _Adapter;

		/// <summary>
		/// The checked position is recorded whatever the list's choice mode. On Android this does
		/// nothing when the choice mode is none.
		/// </summary>
		public void SetItemChecked(int position, bool value)
		{
			if (value) CheckedItem = position;
			else if (CheckedItem == position) CheckedItem = -1;
		}
	}

	public class TabHost : FrameLayout
	{
		public TabHost(Context context) : base(context) { }

		public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

		public class TabSpec
		{
			internal readonly string Tag;
			internal string Label;
			internal TabSpec(string tag) { Tag = tag; }
			public TabSpec SetIndicator(string label) { Label = label; return this; }
		}
	}

	public enum ToastLength { Short = 0 }

	public class Toast
	{
		readonly string _Text;
		Toast(string text) { _Text = text; }
		/// <summary>
		/// The duration is ignored, and Show only adds the text to Host.Toasts. Android displays
		/// the text on screen for a while.
		/// </summary>
		public static Toast MakeText(Context context, string text, ToastLength duration) =>
			context == null ? throw new NullReferenceException("Toast needs a context") : new Toast(text);
		public void Show() => Host.Toasts.Add(_Text);
	}
}
