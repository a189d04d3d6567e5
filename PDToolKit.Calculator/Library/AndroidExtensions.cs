/*
 * Extension helpers for the calculator screens: filling a spinner with enum names, animating a
 * view open or shut by changing its layout height, enabling or collecting views through a view
 * tree recursively, and wiring an EditText's key and focus events to a fragment implementing
 * IEditBoxValueChanged. Expand and Collapse both build their animation through SlideAnimator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.Views;
using Android.Widget;

namespace PDToolKit.Calculator.Library
{
    /// <summary>
    /// Extension methods for Android views and widgets.
    /// </summary>
    public static class AndroidExtensions
    {
        /// <summary>
        /// Entries follow Enum.GetNames, ordered by underlying value; names in skipEnums are
        /// removed by their text, and any that match no name are ignored. Callers parse the
        /// selected text back with Enum.Parse or compare positions with enum values.
        /// </summary>
        public static void AddEntries(this Spinner spinner, Type enumType, params object[] skipEnums)
        {
            var enumData = Enum.GetNames(enumType);

            if (skipEnums.Count() > 0)
            {
                var list = enumData.ToList();
                foreach (var item in skipEnums)
                {
                    list.Remove(item.ToString());
                }
                enumData = list.ToArray();
            }

            var spinnerAdapter = new ArrayAdapter<string>(spinner.Context, Android.Resource.Layout.SimpleSpinnerItem, enumData);
            spinnerAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

            spinner.Adapter = spinnerAdapter;
        }

        public static bool ToggleExpandCollapse(this View view)
        {
            // Returns true when the hidden view is now expanding, false when it is collapsing.
            if (view.Visibility == ViewStates.Gone)
            {
                Expand(view);
                return true;
            }
            else
            {
                Collapse(view);
                return false;
            }
        }

        public static void Expand(this View view)
        {
            view.Visibility = ViewStates.Visible;
            // Measuring with unspecified specs gives the content's natural height, which becomes
            // the animation's end value.
            int widthSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            int heightSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            view.Measure(widthSpec, heightSpec);

            var animator = view.SlideAnimator(0, view.MeasuredHeight);
            animator.Start();
        }

        public static void Collapse(this View view)
        {
            // Starts from the current laid-out height; Visibility becomes Gone only when the
            // animation ends, so the view stays in the layout while shrinking.
            int finalHeight = view.Height;
            var animator = view.SlideAnimator(finalHeight, 0);
            animator.Start();
            animator.AnimationEnd += delegate { view.Visibility = ViewStates.Gone; };
        }

        private static ValueAnimator SlideAnimator(this View view, int start, int end)
        {
            ValueAnimator animator = ValueAnimator.OfInt(start, end);
            // Each frame writes the animated integer into the layout height and reassigns
            // LayoutParameters so the view is laid out again.
            animator.Update += delegate
            {
                int value = (int) animator.AnimatedValue;
                var layoutParams = view.LayoutParameters;
                layoutParams.Height = value;
                view.LayoutParameters = layoutParams;
            };
            return animator;
        }

        public static void EnableChildControls(this ViewGroup layout, bool enable)
        {
            // Nested groups get Enabled set by the recursive call, so every view in the tree ends
            // with the same state.
            layout.Enabled = enable;

            for (int x = 0; x < layout.ChildCount; ++x)
            {
                var child = layout.GetChildAt(x);
                if (child is ViewGroup)
                {
                    EnableChildControls((ViewGroup) child, enable);
                }
                else
                {
                    child.Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Depth-first: groups are searched but never added themselves, even when they are of type
        /// T. The cast goes through object because T is unconstrained.
        /// </summary>
        public static void GetViews<T>(this ViewGroup view, List<T> outViews)
        {
            if (outViews == null)
            {
                outViews = new List<T>();
            }

            for (int x = 0; x < view.ChildCount; ++x)
            {
                var child = view.GetChildAt(x);
                if (child is ViewGroup)
                {
                    (child as ViewGroup).GetViews<T>(outViews);
                } 
                else if (child is T)
                {
                    outViews.Add((T)(object)child);
                }
            }
        }

        public static void SetValueChangeListener(this EditText edt, IEditBoxValueChanged frag)
        {
            // Key events go to the fragment's OnKey and focus changes to its OnFocusChange, with
            // this edit box as the view.
            edt.SetOnKeyListener(frag);
            edt.FocusChange += (sender, args) => {
                frag.OnFocusChange(edt, args.HasFocus);
            };
        }
    }
}
