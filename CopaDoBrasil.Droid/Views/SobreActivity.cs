/*
 * Shows the About screen, where each card logs an analytics event and then hands a link or message
 * to another app. SetEvents wires the cards once the layout is set, and OnResume logs the screen
 * view. The two store cards try the market scheme first and fall back to the web store page when
 * no app handles it. Failures in the other cards are ignored.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Firebase.Analytics;
using MvvmCross.Droid.Support.V7.AppCompat;
using System;
using AndroidX.CardView.Widget;
using AndroidX.AppCompat.Widget;
using MvvmCross;
using Java.Interop;

namespace CopaDoBrasil.Droid.Views
{
    [Activity(Label = "Sobre", Theme = "@style/Theme.DesignDemo", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SobreActivity : MvxAppCompatActivity
    {
        private string TrackerId = "UA-00000000-0";
        FirebaseAnalytics firebaseAnalytics;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(savedInstanceState);
            
            // The layout must be set before SetEvents looks up the cards and before the toolbar
            // lookup.
            SetContentView(Resource.Layout.Sobre);

            // Firebase Analytics
            firebaseAnalytics = FirebaseAnalytics.GetInstance(this);

            SetEvents();

            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarSobre);
            SetSupportActionBar(toolbar);
            // The up arrow this enables is handled in OnOptionsItemSelected, which finishes the
            // activity.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        /// <summary>
        /// Logs the screen view on every resume, so coming back from a link opened in another app
        /// counts again.
        /// </summary>
        protected override void OnResume()
        {
            UtilDroid.SetAnalyticsEvents("About", "AboutView", this);
            base.OnResume();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Android.Resource.Id.Home is the toolbar's up arrow; finishing goes back to the
            // previous activity.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Each card looked up here must exist in the Sobre layout; a missing one makes
        /// FindViewById return null and the event subscription throw.
        /// </summary>
        private void SetEvents()
        {
            // Hiperlink
            TextView tvLinkDalteto = FindViewById<TextView>(Resource.Id.tvLinkDalteto);
            // LinkMovementMethod makes links inside the text respond to taps so they can be
            // followed.
            tvLinkDalteto.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;

            CardView cdvRate = FindViewById<CardView>(Resource.Id.cdvRate);
            cdvRate.Click += CdvRate_Click;

            CardView cdvShare = FindViewById<CardView>(Resource.Id.cdvShare);
            cdvShare.Click += CdvShare_Click;

            CardView cdvInstagram = FindViewById<CardView>(Resource.Id.cdvInstagram);
            cdvInstagram.Click += CdvInstagram_Click;

            CardView cdvTwitter = FindViewById<CardView>(Resource.Id.cdvTwitter);
            cdvTwitter.Click += CdvTwitter_Click;

            CardView cdvFacebook = FindViewById<CardView>(Resource.Id.cdvFacebook);
            cdvFacebook.Click += CdvFacebook_Click;

            CardView cdvFeedback = FindViewById<CardView>(Resource.Id.cdvFeedback);
            cdvFeedback.Click += CdvFeedback_Click;

            CardView cdvOutrosApps = FindViewById<CardView>(Resource.Id.cdvOutrosApps);
            cdvOutrosApps.Click += CdvOutrosApps_Click;

            CardView cdvDalteto = FindViewById<CardView>(Resource.Id.cdvDalteto);
            cdvDalteto.Click += CdvDalteto_Click;
        }

        /// <summary>
        /// The market URI, with PackageName appended as the id, opens the store app on this app's
        /// page; without a store app StartActivity throws ActivityNotFoundException, and the
        /// store's web page for the same id is opened instead.
        /// </summary>
        private void CdvRate_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "AboutRateClick", this);
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + this.PackageName)));
            }
            catch (Android.Content.ActivityNotFoundException)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + this.PackageName)));
            }
        }
        private async void CdvShare_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "AboutShareClickNULL", this);
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Opens the profile with ACTION_VIEW, in a browser or the service's own app; any exception
        /// is ignored.
        /// </summary>
        private void CdvInstagram_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "AboutInstagramClick", this);
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://instagram.com/examplevendor")));
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Same pattern as the Instagram card, with its own event name and profile link.
        /// </summary>
        private void CdvTwitter_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "AboutTwitterClick", this);
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://mobile.twitter.com/examplevendor")));
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Same pattern as the Instagram card, with its own event name and profile link.
        /// </summary>
        private void CdvFacebook_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "AboutFacebookClick", this);
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://m.facebook.com/examplevendor")));
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Builds a plain-text ACTION_SEND; ExtraEmail is passed as a string array, the form mail
        /// apps read for recipients. The chooser lets the user pick the sending app and has an
        /// empty title.
        /// </summary>
        private void CdvFeedback_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "AboutFeedbackClick", this);
                Intent emailIntent = new Intent(Android.Content.Intent.ActionSend);
                emailIntent.SetType("text/plain");
                emailIntent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { "support@vendor.example" });
                emailIntent.PutExtra(Android.Content.Intent.ExtraSubject, "Feedback - Copa do Brasil (Android)");
                StartActivity(Android.Content.Intent.CreateChooser(emailIntent, ""));
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Same market-then-web fallback as CdvRate_Click, pointed at the developer page instead of
        /// this package.
        /// </summary>
        private void CdvOutrosApps_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "AboutOtherAppsClick", this);
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://developer?id=ExampleVendor")));
            }
            catch (Android.Content.ActivityNotFoundException)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/developer?id=ExampleVendor")));
            }
        }

        /// <summary>
        /// Opens the same site as the settings screen's card but logs it under an About event name;
        /// failures are ignored.
        /// </summary>
        private void CdvDalteto_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "AboutDaltetoClick", this);
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.vendor.example")));
            }
            catch (System.Exception ex)
            {
            }
        }
    }
}
