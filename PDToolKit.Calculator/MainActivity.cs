/*
 * Hosts the navigation drawer and shows one tool fragment at a time in the fragment_area
 * container. OnCreate wires up the drawer list and toggle, loads saved preferences and then shows
 * the last chosen tool. A drawer tap goes through SelectItem, which picks a fragment by list
 * position and hands it to SetFragment. The chosen position is kept in a static field, so it
 * outlives the activity instance for as long as the process runs. The home button opens the drawer
 * through the toggle, and the settings item starts SettingActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace PDToolKit.Calculator
{
	[Activity(MainLauncher = true)]
	public class MainActivity : FragmentActivity
	{
        private DrawerLayout _DrawerLayout;
        private ListView _DrawerList;
        private ActionBarDrawerToggle _DrawerToggle;
        private string[] _DrawerItems;
        /// <summary>
        /// Because this field is static, a new instance of the activity reopens the last tool
        /// chosen in this process. It starts at 0, which SelectItem maps to HomeFragment.
        /// </summary>
        private static int _SelectedTool;

        protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.main);

            _DrawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _DrawerList = FindViewById<ListView>(Resource.Id.left_drawer);
            _DrawerItems = Resources.GetStringArray(Resource.Array.drawer_items);

            // The drawer entries come from the drawer_items array, and their order must match the
            // case numbers in SelectItem, because both the title and the fragment are chosen by
            // the same position.
            _DrawerList.Adapter = new ArrayAdapter<string>(this, Resource.Layout.drawer_list_item, _DrawerItems);
            _DrawerList.ItemClick += _DrawerList_ItemClick;
     
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetHomeButtonEnabled(true);

            // The toggle links the action-bar home icon to the drawer; registering it as the
            // drawer listener lets it track the open and closed state.
            _DrawerToggle = new ActionBarDrawerToggle(this, _DrawerLayout,
                Resource.Drawable.ic_drawer, Resource.String.drawer_open, Resource.String.drawer_close);

            _DrawerLayout.SetDrawerListener(_DrawerToggle);

            SettingActivity settings = new SettingActivity();
            // Preferences are loaded through a SettingActivity instance created only for this
            // call, before the first tool is shown.
            settings.LoadPreferences(this);             
            
            SelectItem(_SelectedTool); 

        }
                
        private void _DrawerList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            SelectItem(e.Position);
        }

        /// <summary>
        /// Maps a drawer position to its tool fragment: 0 is Home, 3 is the gradient tabs, 11 is
        /// About, and so on. The title is read from _DrawerItems before the switch, so position
        /// must be a valid index into that array. A position past 11 goes to default, which
        /// finishes the activity and leaves the fragment, the checked item and _SelectedTool
        /// unchanged.
        /// </summary>
        private void SelectItem(int position)
        {
            Android.Support.V4.App.Fragment fragment = null;
            string title = _DrawerItems[position];

            switch(position)
            {
                case 0:
                    fragment = new HomeFragment();
                    title = _DrawerItems[position];
                    break;
                case 1:
                    fragment = new AirspeedFragment();
                    title = _DrawerItems[position];
                    break;
                case 2:
                    fragment = new UomFragment();
                    title = _DrawerItems[position];
                    break;
                case 3:
                    fragment = new GradientFragment();
                    title = _DrawerItems[position];
                    break;
                case 4:
                    fragment = new RnavFragment();
                    title = _DrawerItems[position];
                    break;
                case 5:
                    fragment = new MinimumDistanceFragment();
                    title = _DrawerItems[position];
                    break;
                case 6:
                    fragment = new EarliestLatestFragment();
                    title = _DrawerItems[position];
                    break;
                case 7:
                    fragment = new TrackDistanceFragment();
                    title = _DrawerItems[position];
                    break;
                case 8:
                    fragment = new OchFragment();
                    title = _DrawerItems[position];
                    break;
                case 9:
                    fragment = new WindSpiralFragment();
                    title = _DrawerItems[position];
                    break;
                case 10:
                    fragment = new DmeToleranceFragment();
                    title = _DrawerItems[position];
                    break;
                case 11:
                    fragment = new AboutFragment();
                    title = _DrawerItems[position];
                    break;
                default:
                    Finish();
                    return;
                     
            }

            // Only a matched position gets here: it is marked checked, the drawer closes, the
            // fragment is shown, and then the position is stored for the next OnCreate.
            _DrawerList.SetItemChecked(position, true);
            _DrawerLayout.CloseDrawer(_DrawerList);
            SetFragment(title, fragment);
            _SelectedTool = position;
        }     

        /// <summary>
        /// Replaces whatever fragment is in fragment_area with the new one, so only one tool is on
        /// screen at a time, then sets the action-bar title to match.
        /// </summary>
        private void SetFragment(string title, Android.Support.V4.App.Fragment fragment)
        {
            Android.Support.V4.App.FragmentManager fragmentManager = this.SupportFragmentManager;
            Android.Support.V4.App.FragmentTransaction fragmentTransaction = fragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.fragment_area, fragment); 
            fragmentTransaction.Commit();

            ActionBar.Title = title;
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Runs after state is restored so the drawer indicator shows whether the drawer is
            // open.
            _DrawerToggle.SyncState();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _DrawerToggle.OnConfigurationChanged(newConfig);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.activity_main_actions, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            // The toggle gets the first chance, so a tap on the home button opens or closes the
            // drawer and handling stops here.
            if (_DrawerToggle.OnOptionsItemSelected(item))
            {
                return true;
            }

            switch(item.ItemId)
            {
                case Resource.Id.action_settings:
                    // Settings opens as a separate activity, and the item still goes on to the
                    // base handler below.
                    Intent intent = new Intent(this, typeof(SettingActivity));
                    StartActivity(intent);
                    break;                
            }
            return base.OnOptionsItemSelected(item);
        }       
    }
}
