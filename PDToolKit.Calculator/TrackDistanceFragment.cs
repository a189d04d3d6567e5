/*
 * Computes a track distance from a segment length, two turn radii and two turn angles through
 * MinimumDistances.GetTrackDistance, and recomputes it on every edit. A long press on either
 * radius box opens a TurnRadiusRateFragment dialog. When that dialog is confirmed,
 * onDialogPositiveClick tells the two dialogs apart by tag, copies the returned radius into the
 * matching box and recalculates.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using PDToolkit.Geometry;
using PDToolkit.Tools.PansOps;
using PDToolKit.Calculator.Library;

namespace PDToolKit.Calculator
{
    public class TrackDistanceFragment : PdtDialogFragment, IDialogListener
    {
        private EditText edtSegmentLength;
        private EditText edtTurnAngleA;
        private EditText edtTurnAngleB;
        private EditText edtRadiusA;
        private EditText edtRadiusB;
        private TextView txtTrd;
        /// <summary>
        /// There is one dialog per radius, created up front, so each keeps its own TAS, bank angle
        /// and results between openings.
        /// </summary>
        private TurnRadiusRateFragment _TurnRadiusA;
        private TurnRadiusRateFragment _TurnRadiusB;

        public TrackDistanceFragment()
        {
            _TurnRadiusA = new TurnRadiusRateFragment();
            _TurnRadiusB = new TurnRadiusRateFragment();

            // Both dialogs start with a bank angle of 25. The dialog selects a spinner item only
            // when its text equals BankAngle.ToString(), here "25".
            _TurnRadiusA.BankAngle = _TurnRadiusB.BankAngle = 25;
        }

        public void onDialogPositiveClick(Android.Support.V4.App.DialogFragment dialog)
        {
            if (dialog is TurnRadiusRateFragment)
            {
                // The tag is the name passed to Show in the long-press handlers. The strings must
                // match exactly, or the returned result is ignored.
                if (dialog.Tag == "TurnRadiusA")
                {
                    // Keeping the returned dialog means the next long press reopens it with the
                    // TAS and bank angle it just stored.
                    _TurnRadiusA = dialog as TurnRadiusRateFragment;
                    edtRadiusA.Text = _TurnRadiusA.TurnRadius;
                    CalculateParameters();
                }
                else if (dialog.Tag == "TurnRadiusB")
                {
                    _TurnRadiusB = dialog as TurnRadiusRateFragment;
                    edtRadiusB.Text = _TurnRadiusB.TurnRadius;
                    CalculateParameters();
                }
            }
        }

        public void onDialogNegativeClick(Android.Support.V4.App.DialogFragment dialog)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            TAG = "TrackDistance";
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.TrackDistance, container, false);

            edtSegmentLength = view.FindViewById<EditText>(Resource.Id.edtSegmentLength);
            edtSegmentLength.SetValueChangeListener(this);

            edtTurnAngleA = view.FindViewById<EditText>(Resource.Id.edtTurnAngleA);
            edtTurnAngleA.SetValueChangeListener(this);

            edtTurnAngleB = view.FindViewById<EditText>(Resource.Id.edtTurnAngleB);
            edtTurnAngleB.SetValueChangeListener(this);

            edtRadiusA = view.FindViewById<EditText>(Resource.Id.edtRadiusA);
            edtRadiusA.SetValueChangeListener(this);
            edtRadiusA.LongClick += (sender, e) => {
                // Targeting this fragment lets the dialog cast TargetFragment to IDialogListener
                // and report OK or Cancel back here.
                _TurnRadiusA.SetTargetFragment(this, 0);
                _TurnRadiusA.Show(FragmentManager, "TurnRadiusA");
            };

            edtRadiusB = view.FindViewById<EditText>(Resource.Id.edtRadiusB);
            edtRadiusB.SetValueChangeListener(this);
            edtRadiusB.LongClick += (sender, e) => {
                _TurnRadiusB.SetTargetFragment(this, 0);
                _TurnRadiusB.Show(FragmentManager, "TurnRadiusB");
            };

            txtTrd = view.FindViewById<TextView>(Resource.Id.txtTrd);

            OnEditBoxValueChanged += (sender, e) => CalculateParameters();

            return view;
        }

        private void CalculateParameters()
        {
            // Reset first, so a failed parse or calculation leaves a dash rather than the previous
            // result.
            txtTrd.Text = "-";

            try
            {
                var trd = MinimumDistances.GetTrackDistance(
                    (HorizontalDistance)edtSegmentLength.Text,
                    (HorizontalDistance)edtRadiusA.Text,
                    (HorizontalDistance)edtRadiusB.Text,
                    (SimpleAngle)edtTurnAngleA.Text,
                    (SimpleAngle)edtTurnAngleB.Text
                );

                // The result is converted to the default horizontal unit (Metres after
                // Settings.Load) before being shown.
                txtTrd.Text = trd.ConvertedTo(HorizontalDistance.DefaultUnits);
            }
            catch (Exception ) 
            {
                if (_HasUserInteracted) Toast.MakeText(Activity, "Invalid Input Parameter(s)", ToastLength.Short).Show();
            }
        }
    }
}
