/*
 * Callbacks a host fragment implements to receive a dialog's positive or negative result;
 * DmeToleranceFragment copies values back on the positive one.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace PDToolKit.Calculator.Library
{
    public interface IDialogListener
    {
        void onDialogPositiveClick(DialogFragment dialog);

        void onDialogNegativeClick(DialogFragment dialog);
    }
}
