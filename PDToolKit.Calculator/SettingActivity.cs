/*
 * Keeps unit and decimal-digit settings in shared preferences and copies them onto the static
 * defaults of HorizontalDistance, VerticalDistance, Speed and Angle. OnCreate loads the preference
 * XML, then LoadPreferences reads each stored value (or its resource default) into the statics,
 * then SetPreferences fills the list preferences' entries, selection and summary from those
 * statics; that order matters because SetPreferences reads the statics LoadPreferences sets. While
 * the activity is resumed, OnSharedPreferenceChanged refreshes the summary and the matching static
 * for each edited setting and sets an Ok result. The calculator fragments read these statics, such
 * as HorizontalDistance.DefaultUnits, the next time they recalculate.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using PDToolkit;
using PDToolkit.Geometry;
using System;
using System.Linq;

namespace PDToolKit.Calculator
{
    [Activity(Label = "Settings")]
    public class SettingActivity : PreferenceActivity, ISharedPreferencesOnSharedPreferenceChangeListener
    {
        #region Fields

        /// <summary>
        /// Each key must match a preference key in the XML resource. SetPreferences casts the
        /// FindPreference result for each key and calls methods on it.
        /// </summary>
        public const String PREF_KEY_LIST_HORIZONTALUNITS = "pref_ListHorizontalUnits";
        public const String PREF_KEY_LIST_VERTICALUNITS = "pref_ListVerticalUnits";
        public const String PREF_KEY_LIST_SPEEDUNITS = "pref_ListSpeedUnits";

        public const String PREF_KEY_LIST_HORIZONTALSMALLDIGITS = "pref_ListHorizontalSmallDecimalDigits";
        public const String PREF_KEY_LIST_HORIZONTALLARGEDIGITS = "pref_ListHorizontalLargeDecimalDigits";

        public const String PREF_KEY_LIST_VERTICALDIGITS = "pref_ListVerticalDecimalDigits";
        public const String PREF_KEY_LIST_SPEEDDIGITS = "pref_ListSpeedDecimalDigits";
        public const String PREF_KEY_LIST_ANGLEDEGREEDIGITS = "pref_ListAngleDegreeDecimalDigits";
        public const String PREF_KEY_LIST_ANGLESECONDDIGITS = "pref_ListAngleSecondDecimalDigits";

        #endregion

        #region Overrides

        #region OnCreate

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Load the preferences from an XML resource
            AddPreferencesFromResource(Resource.Xml.preferences);
            // LoadPreferences takes a context parameter, and here the activity itself serves as
            // that context.
            LoadPreferences(this);
            SetPreferences();
        }

        #endregion

        #region OnResume

        protected override void OnResume()
        {
            base.OnResume();
            // Registering here and unregistering in OnPause means changes are only handled while
            // this screen is in the foreground.
            PreferenceScreen.SharedPreferences.RegisterOnSharedPreferenceChangeListener(this);
        }

        #endregion

        #region OnPause

        protected override void OnPause()
        {
            base.OnPause();
            PreferenceScreen.SharedPreferences.UnregisterOnSharedPreferenceChangeListener(this);
        }

        #endregion

        #region OnSharedPreferenceChanged

        /// <summary>
        /// Each branch stores the new string as the summary and then parses that summary into the
        /// static. For example, a stored "3" for the vertical digits key sets
        /// VerticalDistance.NumberDecimalDigits to 3. Unit values must be exact enum member names
        /// and digit values must be integers, because Enum.Parse and int.Parse throw otherwise.
        /// </summary>
        public void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key)
        {
            // This is assigned only inside a matching branch, so the final check still sees the
            // initial empty string when the key matched none of them.
            var defaultValue = string.Empty;
            // The lookup happens before the key is checked, but the result is only dereferenced
            // inside a matching branch.
            var pref = FindPreference(key);

            if (key.Equals(PREF_KEY_LIST_HORIZONTALUNITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_unitBasedHorizontalDistance);
                // The default passed to GetString is the resource string used by LoadPreferences,
                // so a missing value resolves the same way in both places.
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                HorizontalDistance.DefaultUnits = (HorizontalUnits)Enum.Parse(typeof(HorizontalUnits), pref.Summary);
            }
            else if (key.Equals(PREF_KEY_LIST_VERTICALUNITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_unitBasedVerticalDistance);
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                VerticalDistance.DefaultUnits = (VerticalUnits)Enum.Parse(typeof(VerticalUnits), pref.Summary);
            }
            else if (key.Equals(PREF_KEY_LIST_SPEEDUNITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_unitBasedSpeed);
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                Speed.DefaultUnits = (SpeedUnits)Enum.Parse(typeof(SpeedUnits), pref.Summary);
            }
            else if (key.Equals(PREF_KEY_LIST_HORIZONTALSMALLDIGITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_distanceSmallUnits);
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                HorizontalDistance.NumberDecimalDigitsForSmallUnits = int.Parse(pref.Summary);
            }
            else if (key.Equals(PREF_KEY_LIST_HORIZONTALLARGEDIGITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_distanceLargeUnits);
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                HorizontalDistance.NumberDecimalDigitsForLargeUnits = int.Parse(pref.Summary);
            }
            else if (key.Equals(PREF_KEY_LIST_VERTICALDIGITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_vertical);
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                VerticalDistance.NumberDecimalDigits = int.Parse(pref.Summary);
            }
            else if (key.Equals(PREF_KEY_LIST_SPEEDDIGITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_speed);
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                Speed.NumberDecimalDigits = int.Parse(pref.Summary);
            }
            else if (key.Equals(PREF_KEY_LIST_ANGLEDEGREEDIGITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_angle_Degree);
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                Angle.NumberDecimalDigitsForDegrees = int.Parse(pref.Summary);
            }
            else if (key.Equals(PREF_KEY_LIST_ANGLESECONDDIGITS))
            {
                defaultValue = Resources.GetString(Resource.String.pref_def_angle_Second);
                pref.Summary = sharedPreferences.GetString(key, defaultValue);
                Angle.NumberDecimalDigitsForSeconds = int.Parse(pref.Summary);
            }

            // Any recognised key sets an Ok result, so an activity that started this one for a
            // result can tell a setting was changed. Several changes just set the same result
            // again.
            if (!string.IsNullOrEmpty(defaultValue))
            {
                SetResult(Result.Ok);
            }
        }

        #endregion

        #endregion

        #region Methods

        #region LoadPreferences

        /// <summary>
        /// The method reads from the default shared preferences and falls back to the resource
        /// defaults. It writes only to the static properties and leaves the preference UI alone. A
        /// stored value that cannot be parsed throws here, as it does in OnSharedPreferenceChanged.
        /// </summary>
        public void LoadPreferences(Android.Content.Context context)
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);

            var value = sharedPreferences.GetString(PREF_KEY_LIST_HORIZONTALUNITS,
                context.Resources.GetString(Resource.String.pref_def_unitBasedHorizontalDistance));
            // The stored string has to be a HorizontalUnits member name, for example whatever
            // SetMeasurementUnits put into the list's entry values.
            HorizontalDistance.DefaultUnits = (HorizontalUnits)Enum.Parse(typeof(HorizontalUnits), value);

            value = sharedPreferences.GetString(PREF_KEY_LIST_VERTICALUNITS,
                context.Resources.GetString(Resource.String.pref_def_unitBasedVerticalDistance));
            VerticalDistance.DefaultUnits = (VerticalUnits)Enum.Parse(typeof(VerticalUnits), value);

            value = sharedPreferences.GetString(PREF_KEY_LIST_SPEEDUNITS,
                context.Resources.GetString(Resource.String.pref_def_unitBasedSpeed));
            Speed.DefaultUnits = (SpeedUnits)Enum.Parse(typeof(SpeedUnits), value);

            HorizontalDistance.NumberDecimalDigitsForSmallUnits = int.Parse(
                sharedPreferences.GetString(PREF_KEY_LIST_HORIZONTALSMALLDIGITS,
                context.Resources.GetString(Resource.String.pref_def_distanceSmallUnits)));

            HorizontalDistance.NumberDecimalDigitsForLargeUnits = int.Parse(
                sharedPreferences.GetString(PREF_KEY_LIST_HORIZONTALLARGEDIGITS,
                context.Resources.GetString(Resource.String.pref_def_distanceLargeUnits)));

            VerticalDistance.NumberDecimalDigits = int.Parse(
                sharedPreferences.GetString(PREF_KEY_LIST_VERTICALDIGITS,
                context.Resources.GetString(Resource.String.pref_def_vertical)));

            Speed.NumberDecimalDigits = int.Parse(
                sharedPreferences.GetString(PREF_KEY_LIST_SPEEDDIGITS,
                context.Resources.GetString(Resource.String.pref_def_speed)));

            Angle.NumberDecimalDigitsForDegrees = int.Parse(
                sharedPreferences.GetString(PREF_KEY_LIST_ANGLEDEGREEDIGITS,
                context.Resources.GetString(Resource.String.pref_def_angle_Degree)));

            Angle.NumberDecimalDigitsForSeconds = int.Parse(
                sharedPreferences.GetString(PREF_KEY_LIST_ANGLESECONDDIGITS,
                context.Resources.GetString(Resource.String.pref_def_angle_Second)));
        }

        #endregion

        #region SetPreferences

        /// <summary>
        /// This method fills the list preferences from the statics, so LoadPreferences must have
        /// run first.
        /// </summary>
        private void SetPreferences()
        {
            SetMeasurementUnits(typeof(HorizontalUnits), PREF_KEY_LIST_HORIZONTALUNITS,
              HorizontalDistance.DefaultUnits.ToString());
            SetMeasurementUnits(typeof(VerticalUnits), PREF_KEY_LIST_VERTICALUNITS,
              VerticalDistance.DefaultUnits.ToString());

            var speedList = (ListPreference)FindPreference(PREF_KEY_LIST_SPEEDUNITS);
            // Speed offers only two choices, FeetPerSec and Knots, unlike the other unit lists,
            // which list every enum member. The entry values reuse the display text, so the stored
            // value is the member name.
            speedList.SetEntries(new string[] { SpeedUnits.FeetPerSec.ToString(), SpeedUnits.Knots.ToString() });
            speedList.SetEntryValues(speedList.GetEntries());
            // The selection is the entry whose text equals the current default speed unit.
            speedList.SetValueIndex(speedList.GetEntryValues().ToList().FindIndex(s => s == Speed.DefaultUnits.ToString()));
            speedList.Summary = Speed.DefaultUnits.ToString();

            SetDecimalDigits(PREF_KEY_LIST_HORIZONTALSMALLDIGITS, HorizontalDistance.NumberDecimalDigitsForSmallUnits);
            SetDecimalDigits(PREF_KEY_LIST_HORIZONTALLARGEDIGITS, HorizontalDistance.NumberDecimalDigitsForLargeUnits);
            SetDecimalDigits(PREF_KEY_LIST_VERTICALDIGITS, VerticalDistance.NumberDecimalDigits);
            SetDecimalDigits(PREF_KEY_LIST_SPEEDDIGITS, Speed.NumberDecimalDigits);
            SetDecimalDigits(PREF_KEY_LIST_ANGLEDEGREEDIGITS, Angle.NumberDecimalDigitsForDegrees);
            SetDecimalDigits(PREF_KEY_LIST_ANGLESECONDDIGITS, Angle.NumberDecimalDigitsForSeconds);
        }

        #endregion

        #region SetDecimalDigits

        /// <summary>
        /// The entries come from the preference XML. The value is matched by its string form, so a
        /// value of 2 selects the entry whose value is "2".
        /// </summary>
        private void SetDecimalDigits(string prefKey, int value)
        {
            var list = (ListPreference)FindPreference(prefKey);
            list.SetValueIndex(list.GetEntryValues().ToList().FindIndex(s => s == value.ToString()));
            list.Summary = value.ToString();
        }

        #endregion

        #region SetMeasurementUnits

        /// <summary>
        /// Entries are the enum's names and entry values are each member's ToString. Both
        /// Enum.GetNames and Enum.GetValues list members in value order, so an entry and its value
        /// line up at the same index.
        /// </summary>
        private void SetMeasurementUnits(Type type, string prefKey, string unitValue)
        {
            var list = (ListPreference)FindPreference(prefKey);
            list.SetEntries(Enum.GetNames(type));
            list.SetEntryValues(Enum.GetValues(type).OfType<object>().Select(o => o.ToString()).ToArray());
            // Callers pass DefaultUnits.ToString(), which matches one of the entry values built on
            // the previous line.
            list.SetValueIndex(list.GetEntryValues().ToList().FindIndex(s => s == unitValue));
            // The summary shows the current unit beneath the preference title.
            list.Summary = unitValue;
        }

        #endregion

        #endregion       
    }
}
