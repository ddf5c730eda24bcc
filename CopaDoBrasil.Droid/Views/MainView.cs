/*
 * Hosts the app's main screen: a tab strip over a view pager of four fragments that all share one
 * MainViewModel, plus a banner slot and a server-driven alert bar. OnCreate builds the pager and
 * starts several fire-and-forget tasks: the purchase check that decides on ads, the launch counter
 * that can prompt for a rating, and the favourite-team check that either asks for a team or
 * registers for push messages. The comprouApp, bannerAdmob and urlBanner fields are shared between
 * the purchase check, the online config read and the banner loaders, and tabSelected links the tab
 * handler to the refresh menu item. OnResume reloads the alert bar each time, and OnRestart picks
 * the banner again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Gms.Common;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Renderscripts;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using CopaDoBrasil.Data;
using CopaDoBrasil.Droid.Adapters;
using CopaDoBrasil.Droid.Views.Fragments;
using CopaDoBrasil.ViewModel;
using Firebase.Analytics;
using Google.Android.Material.Tabs;
using MvvmCross.Base;
using MvvmCross.Droid.Support.V7.AppCompat;
using Newtonsoft.Json.Linq;
using PCLStorage;
using Plugin.CurrentActivity;
using Plugin.InAppBilling;

namespace CopaDoBrasil.Droid.Views
{
    /// <summary>
    /// Because orientation and screen-size changes are declared as handled, rotating the device
    /// does not recreate the activity, so the work in OnCreate (purchase check, launch counter,
    /// team check) does not run again on rotation.
    /// </summary>
    [Activity(Label = "Copa do Brasil", Theme = "@style/Theme.DesignDemo", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainView : MvxAppCompatActivity
    {
        TabLayout tabLayout;
        ViewPager _viewPager;
        MvxViewPagerFragmentAdapter _adapter;
        /// <summary>
        /// Stays false unless VerificaCompraApp finds the ad-removal product among the user's
        /// purchases; SetBannerAppodeal reads it to choose between hiding ads and loading a banner.
        /// </summary>
        private bool comprouApp;
        public event EventHandler StartCalled;
        /// <summary>
        /// Written by ChangeIcon and read by AtualizaDados; the starting value matches tab 0, so a
        /// refresh works before any tab is tapped.
        /// </summary>
        string tabSelected = "jogos";
        public const string TAG = "MainActivity";
        FirebaseAnalytics firebaseAnalytics;
        string TrackerId = "YOUR_ANALYTICS_TRACKER_ID";
        internal static MainView GlobalContext { get; private set; }
        /// <summary>
        /// Casts the MvvmCross ViewModel of this activity; the same instance is handed to every
        /// pager fragment in OnCreate.
        /// </summary>
        public MainViewModel _MainViewModel
        {
            get { return (MainViewModel)this.ViewModel; }
            set { this.ViewModel = value; }
        }
        public static MainView instance;

        /// <summary>
        /// Defaults to AdMob; only a fetched online config can switch it to the partner banner.
        /// </summary>
        bool bannerAdmob = true;
        /// <summary>
        /// Filled from the online config's urlBannerHome key and opened when the partner banner is
        /// touched.
        /// </summary>
        string urlBanner = string.Empty;

        protected override void OnCreate(Bundle bundle)
        {
            var context = Xamarin.Essentials.Platform.AppContext;
            var currentActivity = Xamarin.Essentials.Platform.CurrentActivity;
            // Both GlobalContext and instance point at the newest created MainView.
            GlobalContext = this;

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MainView);

            // Runs as async void, so it continues after its first await while OnCreate goes on
            // building the tabs; the banner choice arrives later.
            VerificaCompraApp();

            instance = this;

            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = this;

            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            Microsoft.AppCenter.AppCenter.LogLevel = Microsoft.AppCenter.LogLevel.Verbose;
            Microsoft.AppCenter.AppCenter.Start("YOUR_APPCENTER_APP_SECRET",
            typeof(Microsoft.AppCenter.Analytics.Analytics), 
            typeof(Microsoft.AppCenter.Crashes.Crashes));

            firebaseAnalytics = FirebaseAnalytics.GetInstance(this);

            UtilDroid.SetAnalyticsEvents("Home", "HomeView", this);

            // Hooks the banner WebView's touch handler once; the handler reads urlBanner at touch
            // time, so it picks up a URL fetched later.
            SetEvents();

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            if (toolbar != null)
            {
                SetSupportActionBar(toolbar);
            }

            // The order of these entries fixes the tab positions that ChangeIcon relies on: 0
            // games, 1 top scorers, 2 news, 3 teams.
            var fragmentInfos = new List<MvxViewPagerFragmentAdapter.FragmentInfo>
            {
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof (JogosFragment),
                    Title = "",
                    ViewModel = _MainViewModel
                },
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof (ArtilheirosFragment),
                    Title = "",
                    ViewModel = _MainViewModel
                },
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof (NoticiasFragment),
                    Title = "",
                    ViewModel = _MainViewModel
                },
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof (TimesFragment),
                    Title = "",
                    ViewModel = _MainViewModel
                }

            };

            _viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            bool primeiraVez = true;
            // Everything in this block, including the network toast, the rating counter and the
            // team check, runs only when the layout contains the pager.
            if (_viewPager != null)
            {
                _adapter = new MvxViewPagerFragmentAdapter(this, this.SupportFragmentManager, fragmentInfos);

                _viewPager.Adapter = _adapter;

                this.tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);

                this.tabLayout.SetupWithViewPager(_viewPager);

                // Each tab selection updates tabSelected, swaps the tab icons and logs that tab's
                // analytics event through ChangeIcon.
                this.tabLayout.TabSelected += delegate (object sender, TabLayout.TabSelectedEventArgs e)
                {
                    primeiraVez = false;
                    var tab = e.Tab;
                    ChangeIcon(tab.Position);
                };

                if (primeiraVez)
                {
                    // Sets the first tab's icons and tabSelected at start-up.
                    ChangeIcon(0);
                }

                if (!Util.NetWorkAvailable())
                {
                    Toast.MakeText(this, "Sem conexão com a internet!", ToastLength.Short).Show();
                }

                // Counts this creation of the activity in review.json and may show the rating
                // prompt.
                GetReview();

                RegistraTags();
            }
        }

        /// <summary>
        /// Returns true only when a non-empty config string was fetched and both keys were read; an
        /// empty response leaves bannerAdmob and urlBanner unchanged and returns false, and a parse
        /// or cast failure throws to the caller.
        /// </summary>
        private async Task<bool> GetConfigOnline()
        {
            UtilDataService util = new UtilDataService();
            JObject json = null;

            string config = await util.BuscaConfigOnlineAsync();

            if (!string.IsNullOrEmpty(config))
            {
                json = JObject.Parse(config);

                bannerAdmob = (bool)json["bannerAdmob"];
                urlBanner = (string)json["urlBannerHome"];

                return true;
            }

            return false;
        }

        private void SetEvents()
        {
            try
            {
                WebView bannerWebView = FindViewById<WebView>(Resource.Id.bannerWebView);
                bannerWebView.Touch += BannerWebView_Touch;
            }
            catch (Exception ex)
            {
            }
        }

        private void BannerWebView_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {
                // Only the press-down part of a gesture opens the link, so one tap starts one
                // browser intent rather than one per touch event.
                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (urlBanner != null)
                    {
                        Android.Net.Uri uri = Android.Net.Uri.Parse(urlBanner);
                        Intent intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                        UtilDroid.SetAnalyticsEvents("Banner", "BannerClickHome", this);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        protected override void OnResume()
        {
            // Runs on every resume, so the alert bar follows the server's current message each
            // time the screen comes back.
            GetMensagemAlert();
            base.OnResume();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Raise comes from MvvmCross.Base and notifies any StartCalled subscribers once the
            // base start has finished.
            this.StartCalled.Raise(this);
        }

        protected override void OnRestart()
        {
            // Not awaited; the banner is chosen again from the current comprouApp value and a
            // fresh config fetch.
            SetBannerAppodeal();

            UtilDroid.SetAnalyticsEvents("Home", "HomeView", this);

            // A restart binds the tabs to the pager again. The TabSelected handler added in
            // OnCreate stays on the same tabs, so adding another would log each tab's analytics
            // event twice.
            this.tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);

            this.tabLayout.SetupWithViewPager(_viewPager);

            base.OnRestart();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Launch counter: a missing file is created with acessos 1, an existing one is read and
        /// rewritten one higher. Any storage error ends up in an empty catch, so a failing counter
        /// never blocks the screen.
        /// </summary>
        public async void GetReview()
        {
            try
            {
                int qtdeAcessos = 0;

                IFolder _rootFolder = PCLStorage.FileSystem.Current.LocalStorage;

                switch (await _rootFolder.CheckExistsAsync("review.json"))
                {
                    case ExistenceCheckResult.NotFound:
                        await GravaArquivoReview(_rootFolder, qtdeAcessos);
                        break;
                    case ExistenceCheckResult.FileExists:
                        await BuscaArquivoReview(_rootFolder, qtdeAcessos);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private async Task BuscaArquivoReview(IFolder _rootFolder, int qtdeAcessos)
        {
            try
            {
                // Checks again for the file inside this method, so it also works when called on
                // its own; if the file is missing it falls through and writes a new one with the
                // passed count.
                if (await _rootFolder.CheckExistsAsync("review.json") == ExistenceCheckResult.FileExists)
                {
                    IFile _file = await _rootFolder.GetFileAsync("review.json");

                    string json = _file.ReadAllTextAsync().Result;

                    if (!string.IsNullOrEmpty(json))
                    {
                        JObject jsonConfig = JObject.Parse(json);

                        qtdeAcessos = (int)jsonConfig["acessos"];

                        // Trace: launch 1 writes 1; launch 2 reads 1, 1 + 1 = 2, writes 2; launch
                        // 3 reads 2, 2 + 1 = 3, prompt shown, writes 3; from launch 4 on the sum
                        // is above 3, so the prompt appears once.
                        if (qtdeAcessos + 1 == 3)
                        {
                            AvaliarAppPopup();
                        }
                    }
                }

                // An empty file leaves qtdeAcessos at the passed value, so the counter restarts at
                // 1; a parse error skips this write because it jumps to the catch.
                await GravaArquivoReview(_rootFolder, qtdeAcessos);
            }
            catch (Exception ex)
            {
            }
        }

        private async Task GravaArquivoReview(IFolder _rootFolder, int qtdeAcessos)
        {
            try
            {
                // The increment happens here, so callers pass the count read from disk, not the
                // new one.
                qtdeAcessos++;

                string arquivo = "review.json";
                string json = string.Empty;

                // Json.NET's JObject.Parse accepts the single-quoted names and values written
                // here, which is how the reader gets them back.
                json = json + "{'acessos':" + qtdeAcessos.ToString() + ",";
                // The timestamp uses the current culture's default format; the config reader
                // parses it back with Convert.ToDateTime under the same culture.
                json = json + "'ultimoAcesso':'" + DateTime.Now.ToString() + "'}";

                IFile file = _rootFolder.CreateFileAsync(arquivo, CreationCollisionOption.ReplaceExisting).Result;
                await file.WriteAllTextAsync(json);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same counter pattern as GetReview, kept in configtemp.json: a missing file is written
        /// with acessos 1 and an existing one is read and rewritten one higher.
        /// </summary>
        public async void GetConfig()
        {
            try
            {
                int qtdeAcessos = 0;

                IFolder _rootFolder = PCLStorage.FileSystem.Current.LocalStorage;
                switch (await _rootFolder.CheckExistsAsync("configtemp.json"))
                {
                    case ExistenceCheckResult.NotFound:
                        await GravaArquivoConfig(_rootFolder, qtdeAcessos);
                        break;
                    case ExistenceCheckResult.FileExists:
                        await BuscaArquivoConfig(_rootFolder, qtdeAcessos);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private async Task BuscaArquivoConfig(IFolder _rootFolder, int qtdeAcessos)
        {
            try
            {
                if (await _rootFolder.CheckExistsAsync("configtemp.json") == ExistenceCheckResult.FileExists)
                {
                    IFile _file = await _rootFolder.GetFileAsync("configtemp.json");

                    string json = _file.ReadAllTextAsync().Result;

                    if (!string.IsNullOrEmpty(json))
                    {
                        JObject jsonConfig = JObject.Parse(json);

                        qtdeAcessos = (int)jsonConfig["acessos"];

                        // Fails into the catch if the stored date cannot be parsed, and in that
                        // case the counter is not rewritten.
                        DateTime ultimoAcesso = Convert.ToDateTime(jsonConfig["ultimoAcesso"].ToString());

                        int qtdeCasas = qtdeAcessos % 3;
                    }
                }

                await GravaArquivoConfig(_rootFolder, qtdeAcessos);
            }
            catch (Exception ex)
            {
            }
        }

        private async Task GravaArquivoConfig(IFolder _rootFolder, int qtdeAcessos)
        {
            try
            {
                qtdeAcessos++;

                string arquivo = "configtemp.json";
                string json = string.Empty;

                json = json + "{'acessos':" + qtdeAcessos.ToString() + ",";
                json = json + "'ultimoAcesso':'" + DateTime.Now.ToString() + "'}";

                IFile file = _rootFolder.CreateFileAsync(arquivo, CreationCollisionOption.ReplaceExisting).Result;
                await file.WriteAllTextAsync(json);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs only where Google Play Services reports success. With no favourite-team file the
        /// team dialog opens; an empty file registers for push messages at once.
        /// </summary>
        private async void RegistraTags()
        {
            try
            {
                if (IsPlayServicesAvailable())
                {
                    UtilDroid utilDroid = new UtilDroid();

                    if (await utilDroid.ExisteArquivoTimeFavorito())
                    {
                        string timeFavorito = await utilDroid.BuscaArquivoTimeFavorito();
                        if (!string.IsNullOrEmpty(timeFavorito))
                        {
                            var jsonTimeFavorito = JObject.Parse(timeFavorito);

                            // A file without an updated field counts as one day old, which is
                            // below the 120-hour limit, so it does not trigger registration by
                            // itself.
                            DateTime updated = jsonTimeFavorito["updated"] != null ? Convert.ToDateTime(jsonTimeFavorito["updated"].ToString()) : DateTime.Now.AddDays(-1);

                            // The dialog opens again only when the team is still "Nenhum" and the
                            // file has no mostrouPopupEscolhaTime key; if that key is missing and
                            // timeFavorito is missing too, the ToString call throws into the catch
                            // and nothing happens.
                            if (jsonTimeFavorito["mostrouPopupEscolhaTime"] == null && jsonTimeFavorito["timeFavorito"].ToString().Equals("Nenhum"))
                            {
                                CarregaEscolhaTime();
                            }
                            else if ((DateTime.Now - updated).TotalHours > 120)
                            {
                                RegisterWithFCM();
                            }
                        }
                        else
                        {
                            RegisterWithFCM();
                        }
                    }
                    else
                    {
                        CarregaEscolhaTime();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void CarregaEscolhaTime()
        {
            try
            {
                var transaction = FragmentManager.BeginTransaction();
                DialogEscolhaTime dialogFragment = new DialogEscolhaTime();
                // Not cancelable, so back and outside touches do not close it; the dialog itself
                // has to dismiss.
                dialogFragment.Cancelable = false;
                dialogFragment.Show(transaction, "Dialog Fragment");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Any result other than ConnectionResult.Success, or an exception while asking, counts as
        /// unavailable.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            try
            {
                int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
                if (resultCode != ConnectionResult.Success)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void RegisterWithFCM()
        {
            var context = this.ApplicationContext;

            // Registration gets the application context rather than the activity.
            MyFirebaseIIDService myFirebase = new MyFirebaseIIDService();
            myFirebase.RegisterPushNotification(context);
        }

        private void AvaliarAppPopup()
        {
            try
            {
                var dialog = new Android.App.AlertDialog.Builder(this);
                dialog.SetTitle("Gostou do app?");
                dialog.SetMessage("Se gostou, ficaremos felizes com 5 estrelas! :)");
                // Both buttons log their own analytics event; only the positive one starts the
                // in-app review flow.
                dialog.SetPositiveButton("Avaliar", (s, e) =>
                {
                    UtilDroid.SetAnalyticsEvents("Events", "HomeAlertRateYesClick", this);
                    InAppReviewService inReview = new InAppReviewService();
                    inReview.LaunchReview();
                });
                dialog.SetNegativeButton("Agora não", (s, e) =>
                {
                    UtilDroid.SetAnalyticsEvents("Events", "HomeAlertRateNoClick", this);
                });
                dialog.Create().Show();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Hides only the AdView, and Gone also frees its layout space; the partner banner WebView
        /// keeps its current visibility.
        /// </summary>
        public void RemoveMargin()
        {
            try
            {
                var adView = FindViewById<AdView>(Resource.Id.adView);
                adView.Visibility = ViewStates.Gone;
            }
            catch (Exception ex)
            {
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_main, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            switch (item.ItemId)
            {
                case Resource.Id.actionAtualizaDados:
                    // Not awaited, so the menu handler returns at once and errors are shown by
                    // AtualizaDados' own toast.
                    AtualizaDados();
                    UtilDroid.SetAnalyticsEvents("Events", "HomeDataUpdateClick", this);
                    return true;
                case Resource.Id.actionSettings:
                    Intent intentSetting = new Intent(this, typeof(SettingsActivity));
                    StartActivity(intentSetting);
                    return true;
                case Resource.Id.actionRemoverAnuncios:
                    RemoverAnuncios();
                    UtilDroid.SetAnalyticsEvents("Events", "HomeRemoveAdsClick", this);
                    return true;

                case Resource.Id.actionAvaliarApp:
                    AvaliarApp();
                    UtilDroid.SetAnalyticsEvents("Events", "HomeRateAppClick", this);
                    return true;
                case Resource.Id.actionSobre:
                    UtilDroid.SetAnalyticsEvents("Events", "HomeAboutClick", this);

                    Intent intent = new Intent(this, typeof(SobreActivity));
                    StartActivity(intent);
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        private async Task AtualizaDados()
        {
            try
            {
                bool netWorkAvailable = Util.NetWorkAvailable();

                // Reloads only the visible tab's data with the force flag set and the current
                // network state; the teams tab ("times") matches no case and does nothing.
                switch (tabSelected)
                {
                    case "jogos":
                        await this._MainViewModel.BuscaJogosAsync(null, true, netWorkAvailable);
                        break;
                    case "artilheiros":
                        await this._MainViewModel.BuscaArtilheiros(true, netWorkAvailable);
                        break;
                    case "noticias":
                        await this._MainViewModel.BuscaNoticiasAsync(true, netWorkAvailable);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "Erro ao atualizar dados...", ToastLength.Short).Show();
            }
        }

        private async Task RemoverAnuncios()
        {
            try
            {
                var connected = await CrossInAppBilling.Current.ConnectAsync(true);

                // A non-null purchase hides the AdView straight away; a cancelled or failed
                // purchase ends in the catch and the ads stay.
                var purchase = await CrossInAppBilling.Current.PurchaseAsync("remover_anuncios_copadobrasil_parasempre", ItemType.InAppPurchase);

                if (purchase != null)
                {
                    RemoveMargin();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Without a billing service or without a network the ads are hidden. A successful
        /// connection sets comprouApp from the product list, a failed one sets it false, and an
        /// exception keeps its current value; each of these three paths then picks the banner.
        /// </summary>
        async void VerificaCompraApp()
        {
            var billing = CrossInAppBilling.Current;

            try
            {
                if (billing != null && Util.NetWorkAvailable())
                {
                    var productId = "remover_anuncios_copadobrasil_parasempre";
                    bool connectSuccess = await billing.ConnectAsync(true);

                    if (connectSuccess)
                    {
                        IEnumerable<InAppBillingPurchase> purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);

                        // A null purchase list counts as not bought.
                        this.comprouApp = purchases != null && purchases.Any(p => p.ProductId == productId);

                        this.SetBannerAppodeal();
                    }
                    else
                    {
                        this.comprouApp = false;

                        this.SetBannerAppodeal();
                    }
                }
                else
                {
                    this.RemoveMargin();
                }
            }
            catch(Exception ex)
            {
                this.SetBannerAppodeal();
            }
            finally
            {
                //Disconect Billing Service.
                if (billing != null)
                    await billing.DisconnectAsync();
            }
        }

        async void GetMensagemAlert()
        {
            try
            {
                TextView txtMensagemAlerta = FindViewById<TextView>(Resource.Id.txtMensagemAlerta);
                LinearLayout llMensagemAlerta = FindViewById<LinearLayout>(Resource.Id.llMensagemAlerta);

                await this._MainViewModel.BuscaDadosMensagemAlerta();

                // The bar is filled only when the view model says to show it, the text is not
                // empty and the text view exists in the layout.
                if (this._MainViewModel.VisibilityMensagemHome && !string.IsNullOrEmpty(this._MainViewModel.MensagemHome) && txtMensagemAlerta != null)
                {
                    // The colours come from the server as strings. A value that Color.ParseColor
                    // rejects throws before the bar is made visible, and the catch leaves the
                    // message unchanged.
                    llMensagemAlerta.SetBackgroundColor(Color.ParseColor(this._MainViewModel.CorBackgroundMensagemHome));
                    txtMensagemAlerta.SetTextColor(Color.ParseColor(this._MainViewModel.CorMensagemHome));
                    txtMensagemAlerta.Text = this._MainViewModel.MensagemHome;
                    llMensagemAlerta.Visibility = ViewStates.Visible;
                    // Removing before adding keeps exactly one click handler even though this runs
                    // on every resume.
                    txtMensagemAlerta.Click -= TxtMensagemAlerta_Click;
                    txtMensagemAlerta.Click += TxtMensagemAlerta_Click;
                }
                else
                {
                    // The server turned the message off since it was shown.
                    llMensagemAlerta.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void TxtMensagemAlerta_Click(object sender, EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "HomeAlertMessageClick", this);
                // LinkHome is read at click time, so it matches the most recent alert loaded; an
                // empty or unparseable link fails silently in the catch.
                this.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(this._MainViewModel.LinkHome)));
            }
            catch(Exception ex)
            {
            }
        }

        private void AvaliarApp()
        {
            try
            {
                // The market scheme opens the Google Play app; on devices with no app for it,
                // ActivityNotFoundException leads to the web listing for the same package name.
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + PackageName)));
            }
            catch (global::Android.Content.ActivityNotFoundException)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + PackageName)));
            }
        }

        private void ChangeIcon(int posicao)
        {
            try
            {
                // The selected tab gets its "_y" icon and the other three their "_w" icons;
                // positions outside 0 to 3 change nothing. A layout with fewer than four tabs
                // makes GetTabAt return null and the catch stops the update.
                switch (posicao)
                {
                    case 0:
                        tabSelected = "jogos";

                        tabLayout.GetTabAt(0).SetIcon(Resource.Drawable.futebol_y);
                        tabLayout.GetTabAt(1).SetIcon(Resource.Drawable.chuteira_w);
                        tabLayout.GetTabAt(2).SetIcon(Resource.Drawable.noticia_w);
                        tabLayout.GetTabAt(3).SetIcon(Resource.Drawable.time_w);

                        UtilDroid.SetAnalyticsEvents("Matches", "MatchesList", this);

                        break;
                    case 1:
                        tabSelected = "artilheiros";

                        tabLayout.GetTabAt(0).SetIcon(Resource.Drawable.futebol_w);
                        tabLayout.GetTabAt(1).SetIcon(Resource.Drawable.chuteira_y);
                        tabLayout.GetTabAt(2).SetIcon(Resource.Drawable.noticia_w);
                        tabLayout.GetTabAt(3).SetIcon(Resource.Drawable.time_w);

                        UtilDroid.SetAnalyticsEvents("TopScorers", "TopScorersList", this);

                        break;
                    case 2:
                        tabSelected = "noticias";

                        tabLayout.GetTabAt(0).SetIcon(Resource.Drawable.futebol_w);
                        tabLayout.GetTabAt(1).SetIcon(Resource.Drawable.chuteira_w);
                        tabLayout.GetTabAt(2).SetIcon(Resource.Drawable.noticia_y);
                        tabLayout.GetTabAt(3).SetIcon(Resource.Drawable.time_w);

                        UtilDroid.SetAnalyticsEvents("News", "NewsList", this);

                        break;
                    case 3:
                        tabSelected = "times";

                        tabLayout.GetTabAt(0).SetIcon(Resource.Drawable.futebol_w);
                        tabLayout.GetTabAt(1).SetIcon(Resource.Drawable.chuteira_w);
                        tabLayout.GetTabAt(2).SetIcon(Resource.Drawable.noticia_w);
                        tabLayout.GetTabAt(3).SetIcon(Resource.Drawable.time_y);

                        UtilDroid.SetAnalyticsEvents("Teams", "TeamsList", this);

                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private async Task SetBannerAppodeal()
        {
            // A bought product hides the ad view; otherwise the online config decides which banner
            // to show.
            if (!comprouApp)
            {
                bool banner = false;
                try
                {
                    banner = await this.GetConfigOnline();
                }
                catch (Exception ex)
                {
                }

                // The partner banner is used only when the online config was fetched and says
                // bannerAdmob is false. An empty config response, or one whose keys can't be read,
                // keeps AdMob.
                if (banner && !bannerAdmob)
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
                AdView adView = FindViewById<AdView>(Resource.Id.adView);
                WebView bannerWV = FindViewById<WebView>(Resource.Id.bannerWebView);

                adView.Visibility = ViewStates.Visible;
                bannerWV.Visibility = ViewStates.Gone;

                AdRequest adRequest = new AdRequest.Builder().Build();
                // Loads a new ad request each time this runs; a failure in finding the views or
                // loading falls back to the partner banner.
                adView.LoadAd(adRequest);

                UtilDroid.SetAnalyticsEvents("Ads", "AdsLoadAdmobHome", this);
            }
            catch (Exception ex)
            {
                CarregaBannerPartner();
            }
        }

        private void CarregaBannerPartner()
        {
            try
            {
                AdView adView = FindViewById<AdView>(Resource.Id.adView);
                WebView bannerWV = FindViewById<WebView>(Resource.Id.bannerWebView);

                adView.Visibility = ViewStates.Gone;
                bannerWV.Visibility = ViewStates.Visible;

                // A new GUID in the query string makes the requested URL differ on every call.
                bannerWV.LoadUrl("https://assets.example/json/data/assets/bannerHome.html?id=" + Guid.NewGuid().ToString());
                UtilDroid.SetAnalyticsEvents("Ads", "AdsLoadPartnerHome", this);
            }
            catch (Exception ex)
            {
                // If even the partner banner cannot be set up, the activity is closed.
                this.Finish();
            }
        }
    }
}
