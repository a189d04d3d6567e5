/*
 * Combines key and focus listeners with an event raised when an edit box's value has been
 * accepted.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace PDToolKit.Calculator.Library
{

	public interface IEditBoxValueChanged : View.IOnKeyListener, View.IOnFocusChangeListener
	{
		event EventHandler OnEditBoxValueChanged;
	}
}
