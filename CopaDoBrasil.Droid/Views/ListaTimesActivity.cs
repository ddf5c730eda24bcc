/*
 * Shows the list of participating teams and passes the tapped team on to SettingsActivity.
 * OnCreate sets up the toolbar, then CarregaTimes loads the teams into a field shared by the
 * adapter and the click handler. A tap serializes that team to JSON, starts SettingsActivity and
 * finishes this screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using CopaDoBrasil.Droid.Adapters;
using CopaDoBrasil.Model;
using MvvmCross.Droid.Support.V7.AppCompat;
using Newtonsoft.Json;

namespace CopaDoBrasil.Droid.Views
{
    /// <summary>
    /// Handling screen size and orientation changes here means rotation does not recreate the
    /// activity, so the loaded list and adapter stay in place.
    /// </summary>
    [Activity(Label = "Meu time", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, Theme = "@style/Theme.DesignDemo")]
	public class ListaTimesActivity : MvxAppCompatActivity
    {
		List<Time> listTimes;
		protected override void OnCreate(Bundle savedInstanceState)
		{
			Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
            base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.TimeView);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_times);
            SetSupportActionBar(toolbar);
            // The up arrow this enables arrives in OnOptionsItemSelected as
            // Android.Resource.Id.Home.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            CarregaTimes();

		}
        void CarregaTimes()
        {
            // A failure while loading data, finding the view or building the adapter shows a short
            // toast instead of crashing, and the list stays empty.
            try
            {
                listTimes = ListaTimes.TimesParticipantes();

                Android.Widget.ListView listView;
                listView = FindViewById<Android.Widget.ListView>(Resource.Id.timeList);
                listView.ItemClick += OnListItemClick;
                listView.Adapter = new CustomListAdapterTime(this, listTimes);
            }
            catch (Exception)
            {
                Android.Widget.Toast.MakeText(this, "Erro ao carregar dados!", Android.Widget.ToastLength.Short).Show();
            }
        }

         void OnListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // The position indexes listTimes directly, which relies on the adapter showing this
            // same list in the same order.
            Time item = listTimes[e.Position];

            var intent = new Intent(this, typeof(SettingsActivity));

            // SettingsActivity receives the team as a JSON string under the "TimeItem" key.
            intent.PutExtra("TimeItem", JsonConvert.SerializeObject(item));

            StartActivity(intent);
            // Finishing removes this screen from the back stack, so Back from settings does not
            // return to the list.
            Finish();
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // The up button opens SettingsActivity without the "TimeItem" extra.
                    var intent = new Intent(this, typeof(SettingsActivity));
                    StartActivity(intent);
                    Finish();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
