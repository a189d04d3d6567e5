/*
 * Base dialog fragment for the calculators: edit boxes wired through SetValueChangeListener send
 * their key and focus events here, each value is checked and normalized according to the box's
 * Tag, and OnEditBoxValueChanged is raised with the box as sender when it passes.
 * _HasUserInteracted lets subclasses stay silent about bad input until the first key press.
 * Subclasses set TAG and subscribe to the event after calling the base OnCreateView.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using PDToolkit;
using PDToolkit.Cad;

namespace PDToolKit.Calculator.Library
{
	public class PdtDialogFragment : DialogFragment, IEditBoxValueChanged
	{
		protected bool _HasUserInteracted = false;
		private Context _Context;

		/// <summary>
		/// Tags VerticalDistance, HorizontalDistance and Speed parse and rewrite the text in
		/// normalized form; Numeric only parses. A parse error, or a missing Tag, shows an error
		/// icon; an unknown tag only logs and returns false.
		/// </summary>
		protected bool IsControlValidates(EditText edit)
		{
			bool success = true;
			try
			{
				switch (edit.Tag.ToString())
				{
					case "VerticalDistance":
						var d = (PDToolkit.Geometry.VerticalDistance)edit.Text;
						edit.Text = d.ToString();
						break;
					case "HorizontalDistance":
						var hd = (PDToolkit.Geometry.HorizontalDistance)edit.Text;
						edit.Text = hd.ToString();
						break;
					case "Speed":
						var s = (PDToolkit.Geometry.Speed)(edit.Text);
						edit.Text = s.ToString();
						break;
					case "Numeric":
						double test = double.Parse(edit.Text);
						break;
					default:
						Log.Debug(TAG, "Unrecognized EditText Tag:" + edit.Tag.ToString());
						success = false;
						break;
				}
			}
			catch (Exception)
			{
				var icon = this.Resources.GetDrawable(PDToolKit.Calculator.Resource.Drawable.WarningSmall);
				icon.SetBounds(0, 0, icon.IntrinsicWidth, icon.IntrinsicHeight);
				edit.SetError("Invalid Input", icon);
				success = false;
			}
			return success;
		}

		public event EventHandler OnEditBoxValueChanged;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			OnEditBoxValueChanged = null; // the view is made again (tab chosen again, dialog shown again): its handlers are added again
			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			_Context = view.Context;
		}

		public bool OnKey(View v, Keycode keyCode, KeyEvent e)
		{
			_HasUserInteracted = true; // any key press counts as user interaction.
			bool handled = false;
			// Only an Enter key-down validates; an invalid value returns true so Enter is
			// consumed, and other keys return false and are processed normally.
			if (e.KeyCode == Keycode.Enter && e.Action == KeyEventActions.Down)
			{
				if (IsControlValidates(v as EditText))
				{
					this.OnEditBoxValueChanged?.Invoke(v, null);
				}
				else
				{
					handled = true;
				}
			}
			return handled;
		}

		public void OnFocusChange(View v, bool hasFocus)
		{
			if (!hasFocus)
			{
				if (IsControlValidates(v as EditText))
				{
					this.OnEditBoxValueChanged?.Invoke(v, null);
				}
			}
		}

		protected static void DebugFail(string message)
		{
		}

		protected string TAG = string.Empty;
	}
}
