/*
 * Shows one news item, passed as JSON in the intent extra "NoticiaItem", inside a WebView, and
 * manages an ad area under it. OnCreate starts an asynchronous in-app purchase check that sets
 * comprouApp and then calls SetBannerAppodeal. When nothing was bought, SetBannerAppodeal reads
 * the online config, which fills bannerAdmob and urlBanner, and shows either an AdMob banner or a
 * partner HTML banner in a second WebView. Touching that second WebView opens urlBanner. Both back
 * paths finish the screen, and they open MainView first unless the item's Pn flag is false.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using CopaDoBrasil.Data;
using Firebase.Analytics;
using MvvmCross.Base;
using MvvmCross.Droid.Support.V7.AppCompat;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CurrentActivityPlugin = Plugin.CurrentActivity.CrossCurrentActivity;
using android = global::Android;
using Plugin.InAppBilling;

namespace CopaDoBrasil.Droid.Views
{
    /// <summary>
    /// Rotation and screen-size changes are handled without recreating the activity, so the loaded
    /// page and banner survive a turn of the device.
    /// </summary>
    [Activity(Label = "Copa do Brasil", Theme = "@style/Theme.DesignDemo", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class NoticiaItemActivity : MvxAppCompatActivity
    {
        /// <summary>
        /// Lifecycle notifications for subscribers; the overrides below raise the destroy, resume
        /// and start ones through MvvmCross's Raise helper.
        /// </summary>
        public event EventHandler DisposeCalled;
        public event EventHandler DestroyCalled;
        public event EventHandler ResumeCalled;
        public event EventHandler PauseCalled;
        public event EventHandler StartCalled;
        public event EventHandler RestartCalled;
        public event EventHandler StopCalled;

        /// <summary>
        /// Defaults to AdMob until a readable online config says otherwise.
        /// </summary>
        private bool bannerAdmob = true;
        /// <summary>
        /// Filled from the config key "urlBannerNoticia" and opened when the partner banner is
        /// touched.
        /// </summary>
        private string urlBanner = String.Empty;
        /// <summary>
        /// Stays false until the purchase check finds the product; it gates both the banner and the
        /// interstitial.
        /// </summary>
        private bool comprouApp = false;
        private CopaDoBrasil.Model.Noticia noticiaItem;
        private InterstitialAd FinalAd;

        FirebaseAnalytics firebaseAnalytics;

        protected override void OnCreate(android.OS.Bundle savedInstanceState)
        {
            // The window flag is set before base.OnCreate and the layout, so the window draws its
            // own system bar backgrounds from the start.
            this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.noticia_item);
            // Registers this activity with the current-activity plugin before the billing check
            // below begins.
            CurrentActivityPlugin.Current.Activity = this;

            //Initialize the Firebase Analytics
            firebaseAnalytics = FirebaseAnalytics.GetInstance(this);

            // VerificaCompraApp is async void: it returns at its first await, so the toolbar and
            // page load go ahead while billing connects, and the banner is chosen later.
            VerificaCompraApp();
            SetEvents();
            
			var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            string noticia = this.Intent.GetStringExtra("NoticiaItem");

            CarregaNoticia(noticia);

            SetAnalytics();
        }

        /// <summary>
        /// Returns true only for a non-empty config, after setting both fields. For example,
        /// {"bannerAdmob": false, ...} sets bannerAdmob to false and returns true, which leads to
        /// the partner banner. Parse or cast errors are thrown to the caller.
        /// </summary>
        private async Task<bool> GetConfigOnline()
        {
            var utilDataService = new UtilDataService();

            JObject json = null;

            var data = await utilDataService.BuscaConfigOnlineAsync();

            if (!String.IsNullOrEmpty(data))
            {
                json = JObject.Parse(data);

                bannerAdmob = (bool)json["bannerAdmob"];
                urlBanner = (string)json["urlBannerNoticia"];
                return true;
            }
            else
                return false;
        }

        protected override void OnResume()
        {
            base.OnResume();
            ResumeCalled.Raise(this);
        }

        protected override void OnStart()
        {
            // Logged before base.OnStart on every start, including returns from other screens.
            UtilDroid.SetAnalyticsEvents("NewsItem", "NewsItemView", this);
            base.OnStart();
            StartCalled.Raise(this);
        }

        protected override void OnRestart()
        {
            // Runs the banner choice again each time the activity comes back from stopped, so the
            // config is read again using the last known comprouApp.
            SetBannerAppodeal();
            base.OnRestart();
        }

        private void SetEvents()
        {
            try
            {
                // If the lookup or subscription fails, it is swallowed and the banner simply has
                // no touch handler.
                WebView webViewBanner = FindViewById<WebView>(Resource.Id.webViewBanner);
                webViewBanner.Touch += BannerWebView_Touch;
            }
            catch (Exception)
            {
            }
        }

        private void BannerWebView_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {
                // Reacts only to the Down action, so one tap starts a single view intent. Failures
                // to parse or start it are swallowed.
                if (e.Event.Action == MotionEventActions.Down && urlBanner != null)
                {
                    var uri = android.Net.Uri.Parse(urlBanner);
                    var intent = new android.Content.Intent(android.Content.Intent.ActionView, uri);
                    StartActivity(intent);
                    UtilDroid.SetAnalyticsEvents("Banner", "BannerClickNewsItem", this);
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// There are three outcomes. With no billing service or no network, the AdMob view is
        /// hidden and no banner is loaded. On connection, comprouApp comes from the purchase list.
        /// On a failed connection or an exception, a banner is chosen with comprouApp as it stands.
        /// The service is disconnected in every case where it exists.
        /// </summary>
        async void VerificaCompraApp()
        {
            var inAppBillingService = CrossInAppBilling.Current;
            try
            {
                if (inAppBillingService != null && Util.NetWorkAvailable())
                {
                    var productId = "remover_anuncios_copadobrasil_parasempre";

                    var connected = await inAppBillingService.ConnectAsync();
                    if (connected)
                    {
                        var purchases = await inAppBillingService.GetPurchasesAsync(ItemType.InAppPurchase);
                        // A null purchase list counts as not bought.
                        comprouApp = purchases?.Any(p => p.ProductId == productId) ?? false;

                        SetBannerAppodeal();
                    }
                    else
                    {
                        comprouApp = false;
                        SetBannerAppodeal();
                    }
                }
                else
                    RemoveMargin();
            }
            catch (Exception)
            {
                SetBannerAppodeal();
            }
            finally
            {
                if (inAppBillingService != null)
                    await inAppBillingService.DisconnectAsync();
            }
        }

        /// <summary>
        /// Hides only the AdMob view; the partner WebView keeps whatever visibility it had.
        /// </summary>
        public void RemoveMargin()
        {
            try
            {
                AdView adMob = FindViewById<AdView>(Resource.Id.adView);
                adMob.Visibility = ViewStates.Gone;
            }
            catch (Exception)
            {
            }

        } 

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case android.Resource.Id.Home:
                    {
                        UtilDroid.SetAnalyticsEvents("Events", "NewsItemGobackVirtualClick", this);
                        // Pn false just closes the screen and returns to the previous activity. Pn
                        // true, or no item at all (empty extra or failed load), opens MainView
                        // first so the user lands on the main screen.
                        if (noticiaItem != null && noticiaItem.Pn==false)
                        {
                            this.Finish();
                        }
                        else
                        {
                            var intentMain = new android.Content.Intent(this, typeof(MainView));
                            this.StartActivity(intentMain);
                            this.Finish();
                        }

                        break;
                    }
            }

            // Base handling still runs after Home is processed.
            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            UtilDroid.SetAnalyticsEvents("Events", "NewsItemGobackDeviceClick", this);
            // Same rule as the toolbar Home button; base.OnBackPressed is not called because each
            // branch finishes the activity itself.
            if (noticiaItem != null && noticiaItem.Pn == false)
            {
                this.Finish();
            }
            else
            {
                var intentMain = new android.Content.Intent(this, typeof(MainView));
                this.StartActivity(intentMain);
                this.Finish();
            }

        }

        #region Ads

        public void MostraInterstitial()
        {
            try
            {
                // The interstitial is requested only when the ad-removal product was not found.
                if (!comprouApp)
                {
                    var adUnitId = "ADMOB_INTERSTITIAL_AD_UNIT_ID";
                    InterstitialAd.Load(this, adUnitId, new AdRequest.Builder().Build(), new InterstitialCallbackinherit());

                }
            }
            catch (Exception)
            {
            }
        }

        private void SetAnalytics()
        {
            try
            {
                // Uses Firebase's standard select_content event with its content_type and item_id
                // parameters.
                var tracker = new android.OS.Bundle();
                tracker.PutString("content_type", "Noticia");
                tracker.PutString("item_id", "NoticiaView");
                firebaseAnalytics.LogEvent("select_content", tracker);
            }
            catch (Exception)
            {

            }
        }

        #endregion

        private void CarregaNoticia(string noticia)
        {
            try
            {
                // An empty extra leaves noticiaItem null and loads nothing.
                if (!String.IsNullOrEmpty(noticia))
                {
                    // The extra is read again here instead of using the parameter; both hold the
                    // same string.
                    noticiaItem = JsonConvert.DeserializeObject<CopaDoBrasil.Model.Noticia>(this.Intent.GetStringExtra("NoticiaItem"));

                    WebView webView = FindViewById<WebView>(Resource.Id.webView);

                    webView.SetWebViewClient(new MyWebViewClient());
                    webView.Settings.JavaScriptEnabled = true;
                    // Field L holds the address that is loaded.
                    webView.LoadUrl(noticiaItem.L);
                }
            }
            catch (Exception)
            {
                // A bad JSON or missing view closes the screen.
                this.Finish();
            }
        }

        #region WebViewClient

        public class MyWebViewClient : WebViewClient
        {
            /// <summary>
            /// Returning true after loading in the same view keeps followed links inside this
            /// WebView instead of handing them to another app.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }

            /// <summary>
            /// These overrides only pass through to the base class.
            /// </summary>
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
            }

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }

        #endregion

        public void LoadProgressBar(bool status)
        {
        }

        /// <summary>
        /// Buyers get the AdMob view hidden. Everyone else gets the partner banner or AdMob, by the
        /// rule below.
        /// </summary>
        private async Task SetBannerAppodeal()
        {
            if (!comprouApp)
            {
                bool status = false;
                try
                {
                    // Fetch or parse failures leave status false, which selects AdMob.
                    status = await GetConfigOnline();
                }
                catch (Exception)
                {
                }
                // The partner banner is used only when the online config was read and explicitly
                // turned AdMob off. An empty config, or one whose keys can't be read, falls back to
                // AdMob.
                if (status && bannerAdmob==false)
                {
                    CarregaBannerPartner();
                }
                else
                {
                    CarregaBannerAdmob();
                }
            }
            else
            {
                RemoveMargin();
            }
        }

        private void CarregaBannerAdmob()
        {
            try
            {
                AdView adMob = FindViewById<AdView>(Resource.Id.adView);
                WebView webViewBanner = FindViewById<WebView>(Resource.Id.webViewBanner);

                // Only one banner is visible at a time: AdMob is shown and the partner WebView is
                // hidden.
                adMob.Visibility = ViewStates.Visible;
                webViewBanner.Visibility = ViewStates.Gone;

                AdRequest adRequest = new AdRequest.Builder().Build();
                adMob.LoadAd(adRequest);
                UtilDroid.SetAnalyticsEvents("Ads", "AdsLoadAdmobNewsItem", this);
            }
            catch (Exception)
            {
                // If AdMob setup fails, the partner banner is tried instead.
                CarregaBannerPartner();
            }

        }

        private void CarregaBannerPartner()
        {
            try
            {
                AdView adMob = FindViewById<AdView>(Resource.Id.adView);
                WebView webViewBanner = FindViewById<WebView>(Resource.Id.webViewBanner);

                adMob.Visibility = ViewStates.Gone;
                webViewBanner.Visibility = ViewStates.Visible;
                // A new GUID in the query gives every load a distinct URL, so an earlier response
                // is not reused.
                webViewBanner.LoadUrl("https://banners.example/json/data/assets/bannerNoticia.html?id=" + System.Guid.NewGuid().ToString());
                UtilDroid.SetAnalyticsEvents("Ads", "AdsLoadPartnerNewsItem", this);
            }
            catch (Exception)
            {
                // If this fails, the screen is closed; reached from the AdMob fallback, a failure
                // of both banners ends the activity.
                this.Finish();
            }
        }

        protected override void OnDestroy()
        {
            // Starts an interstitial load for non-buyers, then shows FinalAd if one is held,
            // before raising DestroyCalled.
            MostraInterstitial();
            if (FinalAd != null)
            {
                FinalAd?.Show(this);
            }
            DestroyCalled.Raise(this);
            base.OnDestroy();
        }

        #region InterstitialCallback

        /// <summary>
        /// Empty interstitial hooks with no behaviour.
        /// </summary>
        public void OnInterstitialLoaded(bool b)
        {
        }

        public void OnInterstitialFailedToLoad()
        {
        }

        public void OnInterstitialShown()
        {
        }

        public void OnInterstitialClosed()
        {
        }

        public void OnInterstitialClicked()
        {
        }

        #endregion
    }
}
