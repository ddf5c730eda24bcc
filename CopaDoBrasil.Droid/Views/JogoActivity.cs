/*
 * Shows one cup match in an Android screen: OnCreate reads the match from the intent's "ObjJogo"
 * JSON extra, picks which leg to show and hands it to one JogoViewModel that backs both the events
 * tab and the lineup tab. The leg buttons, the refresh menu item and the auto-selection all reload
 * that same view model through LoadData or AtualizaDadosAsync. Advertising depends on shared
 * state: VerificaCompraApp sets comprouApp from the billing check, GetConfigOnline fills
 * bannerAdmob and urlBanner, and SetBannerAppodeal reads both to choose between the AdMob view and
 * the partner WebView. Back navigation goes through ShowInterstitial and GoBack, and the lifecycle
 * overrides raise the MvvmCross event-source events around the base calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using System.Threading.Tasks;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using Android.Widget;
using CopaDoBrasil.Data;
using Android.Content;
using Android.OS;
using Android.Views;
using CopaDoBrasil.Droid.Adapters;
using MvvmCross.Droid.Support.V7.AppCompat;
using CopaDoBrasil.ViewModel;
using Xamarin.Essentials;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Base;
using MvvmCross.Base;
using Plugin.CurrentActivity;
using Newtonsoft.Json;
using CopaDoBrasil.Model;
using Plugin.InAppBilling;
using Newtonsoft.Json.Linq;
using Android.Content.Res;
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using Android.Util;
using Android.Gms.Common.Apis;
using Plugin.Share;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Firebase.Analytics;
using Android.Graphics;
using Android.Net;
using Android.Runtime;
using Android.Webkit;
using AndroidX.CardView.Widget;

namespace CopaDoBrasil.Droid.Views
{
    /// <summary>
    /// Orientation and screen-size changes are handled by the activity itself, so rotating the
    /// device does not recreate it and OnCreate, the purchase check and the banner choice do not
    /// run again.
    /// </summary>
    [Activity(Label = "Copa do Brasil", Theme = "@style/Theme.DesignDemo", Icon = "@drawable/ic_launcher", ConfigurationChanges = (ConfigChanges.ScreenSize | ConfigChanges.Orientation))]
    public class JogoActivity : MvxAppCompatActivity, IMvxEventSourceActivity, IMvxDisposeSource
    {
        TabLayout tabLayout;
        ViewPager _viewPager;
        MvxViewPagerFragmentAdapter _adapter;
        /// <summary>
        /// Defaults to AdMob until a readable online config says otherwise.
        /// </summary>
        bool bannerAdmob = true;
        /// <summary>
        /// Filled by GetConfigOnline and opened when the partner banner WebView is touched.
        /// </summary>
        string urlBanner = String.Empty;
        /// <summary>
        /// Starts false, so ads are assumed until VerificaCompraApp finds the purchase.
        /// </summary>
        bool comprouApp = false;
        /// <summary>
        /// Set once in OnCreate and reused by the leg buttons, AtualizaDados and GoBack.
        /// </summary>
        Jogo jogo;
        JogoDetalhe jogoDetalhe;
        InterstitialAd FinalAd;
        private FirebaseAnalytics firebaseAnalytics;

        /// <summary>
        /// Typed view over the MvvmCross ViewModel property; the getter casts, so it only works
        /// while ViewModel holds a JogoViewModel.
        /// </summary>
        public JogoViewModel _JogoViewModel
        {
            get
            {
                return (JogoViewModel)ViewModel;
            }
            set
            {
                ViewModel = value;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            // Listeners get CreateWillBeCalled before the base activity is created and
            // CreateCalled after it.
            CreateWillBeCalled?.Raise(this, bundle);

            base.OnCreate(bundle);
            
            CreateCalled?.Raise(this, bundle);

            // Registers this activity with the CurrentActivity plugin, which the billing and share
            // plugins used below rely on to find the foreground activity.
            CrossCurrentActivity.Current.Activity = this;

            SetContentView(Resource.Layout.activity_jogo);
            this.Window.AddFlags(WindowManagerFlags.Fullscreen);

            // Async void and not awaited: it runs up to its first await and OnCreate carries on,
            // so the banner decision usually lands after the view pager is set up.
            VerificaCompraApp();

            firebaseAnalytics = FirebaseAnalytics.GetInstance(this);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // A missing or empty extra, or JSON that deserializes to null, ends in the toast and
            // Finish below; the return keeps the rest of OnCreate from touching a null jogo.
            var jogoString = this.Intent.GetStringExtra("ObjJogo");
            jogo = !string.IsNullOrEmpty(jogoString) ? JsonConvert.DeserializeObject<Jogo>(jogoString) : null;

            if (jogo == null)
            {
                Toast.MakeText(this, "Erro ao carregar dados!", ToastLength.Short).Show();
                Finish();
                return;
            }

            // Picks the leg by Brasília time elapsed since the first-leg kickoff. Example: kickoff
            // 16:00, now 10:00 next day gives 1080 minutes, at least 720, so the second leg is
            // shown if T1J2 is set. At 03:00 next day it is 660 minutes, and before kickoff the
            // value is negative, so the first leg stays.
            DateTime dataJogoIda = Convert.ToDateTime(jogo.DhJ1);
            DateTime dataAtual = UtilDroid.GetDateTimeBrasilia();
            TimeSpan tempoSpan = dataAtual.Subtract(dataJogoIda);
            double diferencaTempo = tempoSpan.TotalMinutes;
            bool mostraJogoIda = true;
            // The int cast truncates, so 719.9 minutes still counts as 719 and keeps the first
            // leg.
            if ((int)diferencaTempo >= 720 && !string.IsNullOrEmpty(jogo.T1J2))
            {
                mostraJogoIda = false;
            }

            // The view model is built here instead of by MvvmCross navigation, and this one
            // instance is passed to both fragments below.
            _JogoViewModel = new JogoViewModel();

            _JogoViewModel.LoadData(jogo, mostraJogoIda);

            // The same T1J2 test as above: without a second-leg team there is only one leg, so no
            // leg buttons.
            bool existeJogoVolta = !string.IsNullOrEmpty(jogo.T1J2);

            SetEvents(mostraJogoIda, existeJogoVolta);

            // The order sets tab positions: 0 is events and 1 is lineup, which ChangeIcon relies
            // on.
            var viewPagerList = new List<MvxViewPagerFragmentAdapter.FragmentInfo>
            {
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof(Fragments.JogoEventosFragment),
                    Title = "Teste",
                    ViewModel = _JogoViewModel
                },
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof(Fragments.JogoEscalacaoFragment),
                    Title = "Escalação",
                    ViewModel = _JogoViewModel
                }
            };

            _viewPager = FindViewById<ViewPager>(Resource.Id.viewPager1);
            _adapter = new MvxViewPagerFragmentAdapter(this, SupportFragmentManager, viewPagerList);
            _viewPager.Adapter = _adapter;

            tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);
            // SetupWithViewPager builds the tabs from the adapter titles, so tab 0's text is
            // replaced right after. The handler is attached after setup, so the initial icons are
            // set by hand with ChangeIcon(0).
            tabLayout.SetupWithViewPager(_viewPager);
            tabLayout.TabSelected += (sender, e) => ChangeIcon(e.Tab.Position);
            tabLayout.GetTabAt(0).SetText("Lances");
            ChangeIcon(0);
            // Only informs the user; nothing else in OnCreate depends on connectivity.
            var connectivity = Util.NetWorkAvailable();
            if (!connectivity)
            {
                Toast.MakeText(this, "Sem conexão com a internet!", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Returns true only after both banner fields were read from the fetched JSON. A null or
        /// empty response returns false and leaves bannerAdmob and urlBanner at their previous
        /// values. Malformed JSON makes JObject.Parse throw to the caller.
        /// </summary>
        private async Task<bool> GetConfigOnline()
        {
            UtilDataService utilDataService = new UtilDataService();
            JObject jObj = null;
            string strJson = await utilDataService.BuscaConfigOnlineAsync();
            if (!string.IsNullOrEmpty(strJson))
            {
                jObj = JObject.Parse(strJson);
                

                // The explicit casts throw if a key is missing or has the wrong type. That
                // exception reaches SetBannerAppodeal, which then falls back to AdMob.
                bannerAdmob = (bool)jObj["bannerAdmob"];
                urlBanner = (string)jObj["urlBannerJogo"];
                return true;
            }
            return false;
        }

        /// <summary>
        /// With a second leg, both leg buttons are wired and the leg on screen is green while the
        /// other is grey; otherwise the button bar is hidden. Any exception from a view lookup
        /// skips the wiring that follows it, including the video card and the banner touch handler.
        /// </summary>
        private void SetEvents(bool mostraJogoIda, bool existeJogoVolta)
        {
            try
            {
                var llBtnTabsResult = FindViewById<LinearLayout>(Resource.Id.llBtnTabsResult);
                if (existeJogoVolta)
                {
                    var btnJogoIda = FindViewById<Button>(Resource.Id.btnJogoIda);
                    btnJogoIda.Click += BtnJogoIda_Click;

                    var btnJogoVolta = FindViewById<Button>(Resource.Id.btnJogoVolta);
                    btnJogoVolta.Click += BtnJogoVolta_Click;

                    if (mostraJogoIda)
                    {
                        btnJogoIda.SetBackgroundColor(Android.Graphics.Color.ParseColor("#00A859"));
                        btnJogoVolta.SetBackgroundColor(Android.Graphics.Color.ParseColor("#d3d3d3"));
                    }
                    else
                    {
                        btnJogoIda.SetBackgroundColor(Android.Graphics.Color.ParseColor("#d3d3d3"));
                        btnJogoVolta.SetBackgroundColor(Android.Graphics.Color.ParseColor("#00A859"));
                    }
                }
                else
                {
                    llBtnTabsResult.Visibility = ViewStates.Gone;
                }
                var cdvLinkVideoStreaming = FindViewById<CardView>(Resource.Id.cdvLinkVideoStreaming);
                cdvLinkVideoStreaming.Click += CdvLinkVideo_Click;

                var bannerWebView = FindViewById<WebView>(Resource.Id.banner_web_view);
                bannerWebView.Touch += BannerWebView_Touch;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Acts only on the Down action, so one tap opens the banner link once rather than once per
        /// move or up event.
        /// </summary>
        private void BannerWebView_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {
                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (urlBanner != null)
                    {
                        var uri = Android.Net.Uri.Parse(urlBanner);
                        var intent = new Android.Content.Intent(Intent.ActionView, uri);
                        this.StartActivity(intent);

                        UtilDroid.SetAnalyticsEvents("Banner", "BannerClickMatch", this);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The analytics event is logged before the check, so it is recorded even when neither a
        /// YouTube id nor an external URL exists and nothing opens. A YouTube id wins over the
        /// external URL when both are set.
        /// </summary>
        private void CdvLinkVideo_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "MatchWatchVideoClick", this);

                var idYoutubeVideo = _JogoViewModel.VideoIdYoutube;
                var urlVideoExt = _JogoViewModel.VideoUrlExt;

                if (!string.IsNullOrEmpty(idYoutubeVideo))
                {
                    this.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://www.youtube.com/watch?v=" + idYoutubeVideo)));
                }
                else if (!string.IsNullOrEmpty(urlVideoExt))
                {
                    this.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(urlVideoExt)));
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Looks the buttons up again rather than keeping references; the colors match the ones
        /// SetEvents uses for the leg being shown.
        /// </summary>
        private void BtnJogoIda_Click(object sender, EventArgs e)
        {
            UtilDroid.SetAnalyticsEvents("Events", "MatchButtonMatchGoClick", this);

            var btnJogoIda = FindViewById<Button>(Resource.Id.btnJogoIda);
            btnJogoIda.SetBackgroundColor(Android.Graphics.Color.ParseColor("#00A859"));
            var btnJogoVolta = FindViewById<Button>(Resource.Id.btnJogoVolta);
            btnJogoVolta.SetBackgroundColor(Android.Graphics.Color.ParseColor("#d3d3d3"));

            // true reloads the first leg, the same flag OnCreate passes when the first leg is
            // chosen.
            _JogoViewModel.LoadData(jogo, true);
        }

        private void BtnJogoVolta_Click(object sender, EventArgs e)
        {
            UtilDroid.SetAnalyticsEvents("Events", "MatchButtonMatchReturnClick", this);

            var btnJogoIda = FindViewById<Button>(Resource.Id.btnJogoIda);
            btnJogoIda.SetBackgroundColor(Android.Graphics.Color.ParseColor("#d3d3d3"));
            var btnJogoVolta = FindViewById<Button>(Resource.Id.btnJogoVolta);
            btnJogoVolta.SetBackgroundColor(Android.Graphics.Color.ParseColor("#00A859"));

            // false reloads the second leg.
            _JogoViewModel.LoadData(jogo, false);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.top_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// AtualizaDados and ShareResult return tasks that are not awaited, so each analytics event
        /// is logged as soon as the work starts. Returning true marks the item as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_update:
                    AtualizaDados();
                    UtilDroid.SetAnalyticsEvents("Events", "MatchUpdateClick", this);
                    return true;
                case Resource.Id.action_share:
                    ShareResult();
                    UtilDroid.SetAnalyticsEvents("Events", "MatchShareClick", this);
                    return true;
                // The toolbar up arrow takes the same route as the device back button.
                case Android.Resource.Id.Home:
                    ShowInterstitial();
                    UtilDroid.SetAnalyticsEvents("Events", "MatchGobackVirtualClick", this);
                    return true;
            }
            
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// base.OnBackPressed is not called here; GoBack decides between ordinary back navigation
        /// and opening MainView.
        /// </summary>
        public override void OnBackPressed()
        {
            ShowInterstitial();
            UtilDroid.SetAnalyticsEvents("Events", "MatchGobackDeviceClick", this);
        }

        #region AdMob Interstitial

        /// <summary>
        /// Requests an interstitial only when no purchase was found; the result is delivered to
        /// InterstitialCallbackinherit.
        /// </summary>
        public void LoadInterstitial()
        {
            try
            {
                if (!comprouApp)
                {
                    var adUnitId = "ca-app-pub-0000000000000000/0000000000";

                    InterstitialAd.Load(this, adUnitId, new AdRequest.Builder().Build(), new InterstitialCallbackinherit());
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// GoBack runs right after the load request is issued, without waiting for the ad. An
        /// exception in the load still leads to GoBack through the catch.
        /// </summary>
        public void ShowInterstitial()
        {
            try
            {
                LoadInterstitial();
                GoBack();
            }
            catch (Exception ex)
            {
                GoBack();
            }
        }

        /// <summary>
        /// When Pn is false the normal back behaviour applies. In every other case, including a
        /// null jogo, MainView is started and this activity finishes, so the user lands on the main
        /// screen instead of wherever the back stack points.
        /// </summary>
        private void GoBack()
        {
            if (jogo != null && jogo.Pn == false)
            {
                base.OnBackPressed();
            }
            else
            {
                var intent = new Intent(this, typeof(MainView));
                this.StartActivity(intent);
                this.Finish();
            }
        }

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

        protected override void OnResume()
        {
            // This runs on every resume, not only the first. Each call that shows the message
            // removes the alert text's Click handler before adding it, so one tap opens the link once.
            GetMensagemAlert();

            // GetMensagemAlert is async void, so base.OnResume and ResumeCalled run before the
            // alert fetch completes.
            base.OnResume();
            ResumeCalled?.Raise(this);
        }

        /// <summary>
        /// Runs when the activity returns from stopped, for example after a banner or video link
        /// opened another app. The banner choice is redone with the last comprouApp value and a
        /// fresh config fetch, and the returned task is not awaited.
        /// </summary>
        protected override void OnRestart()
        {
            SetBannerAppodeal();

            base.OnRestart();
            RestartCalled?.Raise(this);
        }

        protected override void OnDestroy()
        {
            // Teardown events (destroy, pause, stop) are raised before the base call, while start,
            // resume and new-intent events are raised after it.
            DestroyCalled?.Raise(this);
            base.OnDestroy();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            NewIntentCalled?.Raise(this, intent);
        }

        protected override void OnPause()
        {
            PauseCalled?.Raise(this);
            base.OnPause();
        }

        protected override void OnStart()
        {
            UtilDroid.SetAnalyticsEvents("Match", "MatchView", this);

            base.OnStart();
            StartCalled?.Raise(this);
        }

        protected override void OnStop()
        {
            StopCalled?.Raise(this);
            base.OnStop();
        }

        public override void StartActivityForResult(Intent intent, int requestCode)
        {
            // Listeners see the request before the base activity starts it.
            StartActivityForResultCalled?.Raise(this,
                                                new MvxStartActivityForResultParameters(intent, requestCode));
            base.StartActivityForResult(intent, requestCode);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            SaveInstanceStateCalled?.Raise(this, outState);
            base.OnSaveInstanceState(outState);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
        }

        #region Events

        /// <summary>
        /// These are the event-source events the MvvmCross interfaces declare; the lifecycle
        /// overrides above raise them for any subscribed listeners.
        /// </summary>
        public event EventHandler DisposeCalled;

        public event EventHandler<MvxValueEventArgs<Bundle>> CreateWillBeCalled;
        public event EventHandler<MvxValueEventArgs<Bundle>> CreateCalled;

        public event EventHandler DestroyCalled;

        public event EventHandler<MvxValueEventArgs<Intent>> NewIntentCalled;

        public event EventHandler ResumeCalled;

        public event EventHandler PauseCalled;
        public event EventHandler StartCalled;
        public event EventHandler RestartCalled;
        public event EventHandler StopCalled;

        public event EventHandler<MvxValueEventArgs<Bundle>> SaveInstanceStateCalled;

        public event EventHandler<MvxValueEventArgs<MvxStartActivityForResultParameters>> StartActivityForResultCalled;

        public event EventHandler<MvxValueEventArgs<MvxActivityResultParameters>> ActivityResultCalled;

        #endregion


        /// <summary>
        /// Builds the share text from JogoDetalhe.S: null or 0 means not started, 1 and 2 are the
        /// halves, 3 is half-time and 4 is full time. Any other value shares the empty message.
        /// "(+)" is appended when A is non-empty. The hashtag joins the team names around "x", so
        /// teams A and B give "#AxB" with any spaces kept.
        /// </summary>
        private async Task ShareResult()
        {
            try
            {
                if (_JogoViewModel != null)
                {
                    var title = "Copa do Brasil";
                    var message = string.Empty;

                    var nomeT1 = _JogoViewModel.JogoDetalhe.T1;
                    var nomeT2 = _JogoViewModel.JogoDetalhe.T2;
                    var g1 = _JogoViewModel.JogoDetalhe.Gt1;
                    var g2 = _JogoViewModel.JogoDetalhe.Gt2;
                    var minutos = _JogoViewModel.JogoDetalhe.M;
                    var data = _JogoViewModel.JogoDetalhe.Dt;
                    var penalti = !string.IsNullOrEmpty(_JogoViewModel.JogoDetalhe.A) ? "(+)" : string.Empty;
                    var hashTag = "#" + nomeT1 + "x" + nomeT2;

                    if (_JogoViewModel.JogoDetalhe.S == null || _JogoViewModel.JogoDetalhe.S == 0)
                    {
                        // An empty or null Dt leaves dia and hora empty.
                        String dia = !string.IsNullOrEmpty(data) ? "dia " + String.Format("{0:dd/MM (dddd)}", Convert.ToDateTime(data)) : string.Empty;
                        // The time is omitted when Dt contains "23:59". The day uses the current
                        // culture's full weekday name, for example "dia 12/05 (quarta-feira)"
                        // under a Portuguese culture.
                        String hora = !string.IsNullOrEmpty(data) && !data.Contains("23:59") ? " às " + String.Format("{0:HH:mm}", Convert.ToDateTime(data)) : string.Empty;
                        String local = ", no Estádio " + _JogoViewModel.JogoDetalhe.L;

                        if (!string.IsNullOrEmpty(dia) || !string.IsNullOrEmpty(local))
                        {
                            message = "Em breve, " + nomeT1 + " x " + nomeT2 + "! O jogo será " + dia + hora + local + "! (via https://www.app.example) #CopaDoBrasil " + hashTag;
                        }
                        else
                        {
                            message = "Em breve, " + nomeT1 + " x " + nomeT2 + "! Mais detalhes da data e local, em breve! (via https://www.app.example)" + hashTag;
                        }
                    }
                    else if (_JogoViewModel.JogoDetalhe.S == 1) //1º tempo
                    {
                        // Example: g1 2, g2 1, M 35 and no A give "Jogo em andamento! A 2 x 1 B!
                        // 1º tempo | 35' " followed by the link and hashtags.
                        message = "Jogo em andamento! " + nomeT1 + " " + g1 + " x " + g2 + " " + nomeT2 + "! 1º tempo | " + minutos + "' " + penalti + " (via https://www.app.example) #CopaDoBrasil " + hashTag;
                    }
                    else if (_JogoViewModel.JogoDetalhe.S == 2) //2º tempo
                    {
                        message = "Jogo em andamento! " + nomeT1 + " " + g1 + " x " + g2 + " " + nomeT2 + "! 2º tempo | " + minutos + "' " + penalti + " (via https://www.app.example) #CopaDoBrasil " + hashTag;
                    }
                    else if (_JogoViewModel.JogoDetalhe.S == 3) //Intervalo
                    {
                        message = "Intervalo de jogo! " + nomeT1 + " " + g1 + " x " + g2 + " " + nomeT2 + "! (via https://www.app.example) #CopaDoBrasil " + hashTag;
                    }
                    else if (_JogoViewModel.JogoDetalhe.S == 4) //Fim do jogo
                    {
                        message = "Fim de jogo! " + nomeT1 + " " + g1 + " x " + g2 + " " + nomeT2 + "! (via https://www.app.example) #CopaDoBrasil " + hashTag;
                    }

                    // The share plugin shows the platform share sheet; an exception from it or
                    // from reading JogoDetalhe is swallowed and nothing is shared.
                    await CrossShare.Current.Share(new Plugin.Share.Abstractions.ShareMessage
                    {
                        Title = title,
                        Text = message
                    });
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Connectivity is passed to the view model, which decides what to do offline. The toast is
        /// shown after the update call returns, and any exception shows the error toast instead.
        /// </summary>
        private async Task AtualizaDados()
        {
            try
            {
                // The leg on screen is reloaded: its kickoff tells the first leg from the second.
                int tipo = _JogoViewModel.JogoDetalhe.DhJ == jogo.DhJ1 ? 1 : 2;
                var connectivity = Util.NetWorkAvailable();
                await _JogoViewModel.AtualizaDadosAsync(connectivity, jogo, tipo);

                
                if (!connectivity)
                {
                    Toast.MakeText(this, "Sem conexão com a internet!", ToastLength.Short).Show();
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "Erro ao atualizar dados...", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Three outcomes set the ads. A null billing instance or no network hides the AdView and
        /// leaves comprouApp false. A failed connection, no matching purchase or any exception goes
        /// through SetBannerAppodeal. Only a purchase with this product id sets comprouApp to true
        /// and hides the AdView.
        /// </summary>
        private async void VerificaCompraApp()
        {            
            var billing = CrossInAppBilling.Current;

            try
            {
                if (billing != null)
                {
                    var connectivity = Util.NetWorkAvailable();

                    if (connectivity)
                    {
                        var productId = "remover_anuncios_copadobrasil_parasempre";

                        // Connects before querying purchases; the finally block always disconnects
                        // when a billing instance exists, whichever branch ran.
                        var connected = await CrossInAppBilling.Current.ConnectAsync(true);
                        if (!connected)
                        {
                            //Erro ao conectar com o Google Play
                            comprouApp = false;

                            SetBannerAppodeal();
                        }
                        else
                        {
                            var purchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase);

                            // A null purchase list is treated like a list without the product.
                            if (purchases != null && purchases.Any(p => p.ProductId == productId))
                            {
                                comprouApp = true;

                                RemoveMargin();
                            }
                            else
                            {
                                //nao achei compra de produto
                                comprouApp = false;

                                SetBannerAppodeal();
                            }
                        }
                    }
                    else
                    {
                        RemoveMargin();
                    }
                }
                else
                {
                    RemoveMargin();
                }
            }
            catch (Exception ex)
            {
                //erro generico
                SetBannerAppodeal();
            }
            finally
            {
                if(billing != null)
                    await billing.DisconnectAsync();
            }
        }

        /// <summary>
        /// Fetches the alert data through the view model each time and shows the bar only when the
        /// visibility flag is set, the message is non-empty and the text view exists; otherwise the
        /// bar is hidden. Any exception leaves the bar as it was.
        /// </summary>
        private async void GetMensagemAlert()
        {
            
            try
            {
                var txtMensagemAlerta = FindViewById<TextView>(Resource.Id.txtMensagemAlerta);

                var llMensagemAlerta = FindViewById<LinearLayout>(Resource.Id.llMensagemAlerta);
                await _JogoViewModel.BuscaDadosMensagemAlerta();
                if (_JogoViewModel.VisibilityMensagemJogo 
                    && !string.IsNullOrEmpty(_JogoViewModel.MensagemJogo) 
                    && txtMensagemAlerta != null)
                {
                    // These colors come from the view model and are parsed here. A malformed value
                    // throws and is swallowed before the bar is made visible.
                    llMensagemAlerta.SetBackgroundColor(Android.Graphics.Color.ParseColor(_JogoViewModel.CorBackgroundMensagemJogo));

                    txtMensagemAlerta.SetTextColor(Android.Graphics.Color.ParseColor(_JogoViewModel.CorMensagemJogo));
                    txtMensagemAlerta.Text = _JogoViewModel.MensagemJogo;
                    llMensagemAlerta.Visibility = ViewStates.Visible;
                    txtMensagemAlerta.Click -= TxtMensagemAlerta_Click;
                    txtMensagemAlerta.Click += TxtMensagemAlerta_Click;
                }
                else
                {
                    llMensagemAlerta.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the view model's LinkJogo in a viewer app; a link that can't be opened is
        /// swallowed after the analytics event is logged.
        /// </summary>
        private void TxtMensagemAlerta_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "MatchAlertMessageClick", this);

                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(_JogoViewModel.LinkJogo)));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Position 0 highlights the events icon and 1 the lineup icon; any other position changes
        /// nothing.
        /// </summary>
        private void ChangeIcon(int posicao)
        {
            try
            {
                switch (posicao)
                {
                    case 0:
                        tabLayout.GetTabAt(0).SetIcon(Resource.Drawable.futebol1);
                        tabLayout.GetTabAt(1).SetIcon(Resource.Drawable.escalacao_off);
                        break;
                    case 1:
                        tabLayout.GetTabAt(0).SetIcon(Resource.Drawable.futebol_off);
                        tabLayout.GetTabAt(1).SetIcon(Resource.Drawable.escalacao);
                        break;
                }
            }
            catch (Exception ex)
            {   
            }
        }


        /// <summary>
        /// Hides only the AdView; a bottom margin set earlier by SetBannerAppodeal stays on the
        /// view pager.
        /// </summary>
        public void RemoveMargin()
        {
            try
            {
                var adView = FindViewById<AdView>(Resource.Id.adViewMatch);
                adView.Visibility = ViewStates.Gone;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// When ads apply, the view pager gets a 100 pixel bottom margin to leave room for the
        /// banner. The layout params are replaced wholesale, so width becomes match-parent and
        /// height wrap-content. The margin is set before the config fetch, so the space exists
        /// whichever banner is chosen.
        /// </summary>
        private async Task SetBannerAppodeal()
        {
            if (!comprouApp)
            {
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                layoutParams.BottomMargin = 100;
                _viewPager.LayoutParameters = layoutParams;

                bool resultConfig = false;
                try
                {
                    resultConfig = await GetConfigOnline();
                }
                catch (Exception ex)
                {
                }
                // The partner banner is used only when the config was read and explicitly disables
                // AdMob. A fetch that fails, or a config that can't be read, falls back to AdMob.
                if (resultConfig && !bannerAdmob)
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

        /// <summary>
        /// Shows the AdView and hides the partner WebView, then loads a default ad request. If any
        /// step throws, the partner banner is tried instead.
        /// </summary>
        private void CarregaBannerAdmob()
        {
            try
            {
                var adView = FindViewById<AdView>(Resource.Id.adViewMatch);
                var bannerWebView = FindViewById<WebView>(Resource.Id.banner_web_view);
                adView.Visibility = ViewStates.Visible;
                bannerWebView.Visibility = ViewStates.Gone;
                AdRequest adRequest = new AdRequest
                    .Builder()
                    .Build();

                adView.LoadAd(adRequest);

                UtilDroid.SetAnalyticsEvents("Ads", "AdsLoadAdmobMatch", this);
            }
            catch (Exception ex)
            {
                CarregaBannerPartner();
            }
        }

        /// <summary>
        /// The new Guid makes each call's URL different, so the WebView does not reuse a cached
        /// copy of the banner page. If this also throws, the activity finishes; there is no further
        /// fallback back to AdMob, so the two methods can't loop.
        /// </summary>
        private void CarregaBannerPartner()
        {
            try
            {
                var adView = FindViewById<AdView>(Resource.Id.adViewMatch);
                var bannerWebView = FindViewById<WebView>(Resource.Id.banner_web_view);
                adView.Visibility = ViewStates.Gone;
                bannerWebView.Visibility = ViewStates.Visible;

                bannerWebView.LoadUrl("https://storage.example/json/data/assets/bannerJogo.html?id=" + Guid.NewGuid());

                UtilDroid.SetAnalyticsEvents("Ads", "AdsLoadPartnerMatch", this);
            }
            catch (Exception ex)
            {
                Finish();
            }
        }
    }
}
