/*
 * Shows the favourite-team and alert preferences screen and saves every change. On start,
 * SetEvents first awaits Settings, which fills the crest, name and three switches in one of two
 * ways. With a serialized Time in the intent, it merges that with the saved favourite file and
 * saves at once; without one, it shows the saved file alone. Only after that are the click and
 * CheckedChange handlers attached. Each switch handler reads the current state back from the
 * views, including the crest name kept in the image view's tag, and passes it to AtualizaSettings,
 * which writes the file and registers for Firebase push again on success. The lifecycle overrides
 * re-raise MvvmCross activity events.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Firebase.Analytics;
using Java.Lang;
using MvvmCross.Base;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Platforms.Android.Views.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CopaDoBrasil.Model;

namespace CopaDoBrasil.Droid.Views
{
    [Activity(Label = "Configurações", Theme = "@style/Theme.DesignDemo", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SettingsActivity : MvxAppCompatActivity
    {
        FirebaseAnalytics firebaseAnalytics;
        /// <summary>
        /// Last general-alert value read from the saved file, true when none was read; the
        /// team-switch handler restores swtAlertaGeral to it.
        /// </summary>
        bool alertaGeral = true;
        /// <summary>
        /// Team deserialized from the intent, or null when the activity was opened without one.
        /// </summary>
        Time time;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(savedInstanceState);

            // The layout must be set before any FindViewById below, including the ones SetEvents
            // and Settings run.
            SetContentView(Resource.Layout.Settings);

            UtilDroid.SetAnalyticsEvents("Settings", "SettingsView", this);

            // Firebase Analytics
            firebaseAnalytics = FirebaseAnalytics.GetInstance(this);

            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarSettings);
            SetSupportActionBar(toolbar);
            // The up arrow this enables is handled in OnOptionsItemSelected, which finishes the
            // activity.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Not awaited: OnCreate returns while Settings is still loading, and the handlers are
            // attached only when it finishes.
            SetEvents();
        }

         /// <summary>
         /// Attaches the handlers only after Settings has populated the views, so the Checked
         /// values it sets in code do not raise the save handlers. Any exception, such as one from
         /// a missing view, is swallowed and leaves the remaining handlers unattached.
         /// </summary>
         private async Task SetEvents()
        {
            try
            {
                await Settings();

                CardView cdvMeuTime = FindViewById<CardView>(Resource.Id.cdvMeuTime);
                cdvMeuTime.Click += CdvMeuTime_Click;

                Switch swtAlertaGol = FindViewById<Switch>(Resource.Id.swtAlertaGol);
                Switch swtAlertaGeralMeuTime = FindViewById<Switch>(Resource.Id.swtAlertaGeralMeuTime);
                Switch swtAlertaGeral = FindViewById<Switch>(Resource.Id.swtAlertaGeral);
                // Both team-related switches share one handler, which refuses to turn them on
                // while no team is chosen.
                swtAlertaGol.CheckedChange += SwtAlertaGolGeralMeuTime_CheckedChange;
                swtAlertaGeralMeuTime.CheckedChange += SwtAlertaGolGeralMeuTime_CheckedChange;
                swtAlertaGeral.CheckedChange += SwtAlertaGeral_CheckedChange;

                CardView cdvDalteto = FindViewById<CardView>(Resource.Id.cdvDalteto);
                cdvDalteto.Click += CdvDalteto_Click;
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// With a TimeItem extra the passed team is shown, its alert flags are merged with the
        /// saved file and the result is saved at once; without it the saved file is only displayed
        /// through CarregaSettings. Any exception on either path ends in the same error toast.
        /// </summary>
        private async Task Settings()
        {
            try
            {
                UtilDroid utilDroid = new UtilDroid();

                string timeSerialized = Intent.GetStringExtra("TimeItem");

                // An empty or absent extra yields null and selects the file-only branch.
                time = !string.IsNullOrEmpty(timeSerialized) ? JsonConvert.DeserializeObject<Time>(timeSerialized) : null;

                if (time != null)
                {
                    string nomeTime = time.N;
                    // escudoTime must equal the name of a field of Resource.Drawable; otherwise
                    // the reflective lookup finds no field, the call throws and the catch shows
                    // the error toast.
                    string escudoTime = time.EscudoTime;

                    //Escudo
                    int resourceId = (int)typeof(Resource.Drawable).GetField(escudoTime).GetValue(null);
                    ImageView ivEscudoMeuTime = FindViewById<ImageView>(Resource.Id.ivEscudoMeuTime);
                    ivEscudoMeuTime.SetImageResource(resourceId);
                    // The crest name is kept as a tag keyed by the view's id, and the switch
                    // handlers read it back to save it again.
                    ivEscudoMeuTime.SetTag(ivEscudoMeuTime.Id, new Java.Lang.String(escudoTime));

                    //Nome
                    TextView tvMeuTime = FindViewById<TextView>(Resource.Id.tvMeuTime);
                    tvMeuTime.Text = nomeTime;
                    
                    Switch swtAlertaGol = FindViewById<Switch>(Resource.Id.swtAlertaGol);
                    Switch swtAlertaGeralMeuTime = FindViewById<Switch>(Resource.Id.swtAlertaGeralMeuTime);
                    Switch swtAlertaGeral = FindViewById<Switch>(Resource.Id.swtAlertaGeral);
                    // Defaults used when no saved file exists: both team alerts on and an empty
                    // previous team.
                    bool alertaGol = true;
                    bool alertaGeralMeuTime = true;
                    string timeAnterior = string.Empty;

                    bool existeArquivoFavorito = await utilDroid.ExisteArquivoTimeFavorito();

                    if (existeArquivoFavorito)
                    {
                        string resultArquivo = await utilDroid.BuscaArquivoTimeFavorito();

                        if (!string.IsNullOrEmpty(resultArquivo))
                        {

                            // The file is JSON with at least timeFavorito, alertaGeral, alertaGol
                            // and alertaGeralMeuTime; a missing key makes the read throw into the
                            // catch.
                            JObject conteudo = JObject.Parse(resultArquivo);

                            timeAnterior = conteudo["timeFavorito"].ToString();

                            // Overwrites the field, so later resets in the team-switch handler use
                            // the saved value.
                            alertaGeral = (bool)conteudo["alertaGeral"];
                            alertaGol = (bool)conteudo["alertaGol"];
                            alertaGeralMeuTime = (bool)conteudo["alertaGeralMeuTime"];
                        }
                    }

                    // Going from no team to a real one turns both team alerts on. Example: the
                    // saved team is Nenhum, the passed team is not, and the saved alertaGol is
                    // false, so Checked becomes true. If the saved team is any other name and
                    // alertaGol is false, it stays false; with no file, timeAnterior is empty and
                    // the default true is used.
                    swtAlertaGol.Checked = (!string.IsNullOrEmpty(timeAnterior) && timeAnterior.Equals("Nenhum") && !time.N.Equals("Nenhum")) ? true : alertaGol;
                    swtAlertaGeralMeuTime.Checked = (!string.IsNullOrEmpty(timeAnterior) && timeAnterior.Equals("Nenhum") && !time.N.Equals("Nenhum")) ? true : alertaGeralMeuTime;
                    // The general alert does not depend on the team and is taken as saved.
                    swtAlertaGeral.Checked = alertaGeral;

                    // Saves immediately, so the team passed in becomes the stored favourite even
                    // if no switch is touched.
                    await AtualizaSettings(nomeTime, escudoTime, swtAlertaGol.Checked, swtAlertaGeralMeuTime.Checked, swtAlertaGeral.Checked);
                }
                else // caso não ache o TimeItem do Intent, busca arquivo local
                {
                    // On this branch nothing is written; the saved values are only displayed.
                    bool existeArquivoFavorito = await utilDroid.ExisteArquivoTimeFavorito();

                    if (existeArquivoFavorito)
                    {
                        string resultArquivo = await utilDroid.BuscaArquivoTimeFavorito();

                        if (!string.IsNullOrEmpty(resultArquivo))
                        {
                            CarregaSettings(resultArquivo);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Toast.MakeText(this, "Erro ao carregar time favorito!", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Displays a saved favourite file without writing it back. Besides the keys read in
        /// Settings it needs escudoTime, which must name a Resource.Drawable field; a missing key
        /// or unknown crest throws and the catch swallows it, leaving any view not yet set as the
        /// layout defines it.
        /// </summary>
        private void CarregaSettings(string resultArquivo)
        {
            try
            {
                JObject conteudo = JObject.Parse(resultArquivo);

                string timeFavorito = conteudo["timeFavorito"].ToString();
                string escudoTime = conteudo["escudoTime"].ToString();

                bool alertaGol = (bool)conteudo["alertaGol"];
                bool alertaGeralMeuTime = (bool)conteudo["alertaGeralMeuTime"];
                // Also refreshes the field used when the team-switch handler resets
                // swtAlertaGeral.
                alertaGeral = (bool)conteudo["alertaGeral"];

                //Escudo
                int resourceId = (int)typeof(Resource.Drawable).GetField(escudoTime).GetValue(null);
                ImageView ivEscudoMeuTime = FindViewById<ImageView>(Resource.Id.ivEscudoMeuTime);
                ivEscudoMeuTime.SetImageResource(resourceId);
                ivEscudoMeuTime.SetTag(ivEscudoMeuTime.Id, new Java.Lang.String(escudoTime));

                //Nome
                TextView tvMeuTime = FindViewById<TextView>(Resource.Id.tvMeuTime);
                tvMeuTime.Text = timeFavorito;

                Switch swtAlertaGol = FindViewById<Switch>(Resource.Id.swtAlertaGol);
                Switch swtAlertaGeralMeuTime = FindViewById<Switch>(Resource.Id.swtAlertaGeralMeuTime);
                Switch swtAlertaGeral = FindViewById<Switch>(Resource.Id.swtAlertaGeral);

                swtAlertaGol.Checked = alertaGol;
                swtAlertaGeralMeuTime.Checked = alertaGeralMeuTime;
                swtAlertaGeral.Checked = alertaGeral;
            }
            catch (System.Exception e)
            {
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Android.Resource.Id.Home is the toolbar's up arrow; finishing goes back to the
            // previous activity on the back stack.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Handles both team switches. State comes from the views rather than fields: the team name
        /// from tvMeuTime and the crest from the image tag set during loading.
        /// </summary>
        private async void SwtAlertaGolGeralMeuTime_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                string nomeTime = FindViewById<TextView>(Resource.Id.tvMeuTime).Text;
                ImageView ivEscudoMeuTime = FindViewById<ImageView>(Resource.Id.ivEscudoMeuTime);
                // If loading never set the tag, GetTag returns null, ToString throws, and the
                // catch shows the error toast.
                string escudoTime = ivEscudoMeuTime.GetTag(Resource.Id.ivEscudoMeuTime).ToString();

                Switch swtAlertaGol = FindViewById<Switch>(Resource.Id.swtAlertaGol);
                Switch swtAlertaGeralMeuTime = FindViewById<Switch>(Resource.Id.swtAlertaGeralMeuTime);
                Switch swtAlertaGeral = FindViewById<Switch>(Resource.Id.swtAlertaGeral);

                // Example: tvMeuTime shows Nenhum and the user turns on swtAlertaGol, so both team
                // switches are forced off and this call saves nothing. Each reset that actually
                // flips a switch raises CheckedChange again, and the nested call sees both off,
                // takes the else branch and saves.
                if (nomeTime.Equals("Nenhum") && (swtAlertaGol.Checked || swtAlertaGeralMeuTime.Checked))
                {
                    swtAlertaGol.Checked = false;
                    swtAlertaGeralMeuTime.Checked = false;
                    // Restores the general switch to the last loaded value, which raises
                    // SwtAlertaGeral_CheckedChange if that changes it.
                    swtAlertaGeral.Checked = alertaGeral;
                    Toast.MakeText(this, "Selecione seu time favorito primeiro!", ToastLength.Short).Show();
                }
                else
                {
                    await AtualizaSettings(nomeTime, escudoTime, swtAlertaGol.Checked, swtAlertaGeralMeuTime.Checked, swtAlertaGeral.Checked);
                }
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, "Erro ao atualizar preferências! Tente novamente, por favor...", ToastLength.Short).Show();
            }
        }
        /// <summary>
        /// Saves all three switches without the team check, so the general alert can be stored
        /// while the team is Nenhum.
        /// </summary>
        private async void SwtAlertaGeral_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                string nomeTime = FindViewById<TextView>(Resource.Id.tvMeuTime).Text;
                ImageView ivEscudoMeuTime = FindViewById<ImageView>(Resource.Id.ivEscudoMeuTime);
                string escudoTime = ivEscudoMeuTime.GetTag(Resource.Id.ivEscudoMeuTime).ToString();

                Switch swtAlertaGol = FindViewById<Switch>(Resource.Id.swtAlertaGol);
                Switch swtAlertaGeralMeuTime = FindViewById<Switch>(Resource.Id.swtAlertaGeralMeuTime);
                Switch swtAlertaGeral = FindViewById<Switch>(Resource.Id.swtAlertaGeral);

                await AtualizaSettings(nomeTime, escudoTime, swtAlertaGol.Checked, swtAlertaGeralMeuTime.Checked, swtAlertaGeral.Checked);
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, "Erro ao atualizar preferências! Tente novamente, por favor...", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Writes the favourite file with the given values while the progress bar is shown. Only on
        /// success is push registration redone, followed by a one-second pause before the
        /// confirmation toast; a false result gives the error toast instead.
        /// </summary>
        private async Task AtualizaSettings(string nomeTime, string escudoTime, bool alertaGol, bool alertaGeralMeuTime, bool alertaGeral)
        {
            try
            {
                ProgressBar pbSettings = FindViewById<ProgressBar>(Resource.Id.pbSettings);
                pbSettings.Visibility = ViewStates.Visible;

                UtilDroid utilDroid = new UtilDroid();

                bool result = await utilDroid.GravaArquivoTimeFavorito(nomeTime, escudoTime, alertaGol, alertaGeralMeuTime, alertaGeral, true);

                if (result)
                {
                    RegisterWithFCM();
                    await Task.Delay(1000);

                    Toast.MakeText(this, "Preferências atualizadas!", ToastLength.Short).Show();
                }
                else
                    Toast.MakeText(this, "Erro ao atualizar preferências! Tente novamente, por favor...", ToastLength.Short).Show();

                pbSettings.Visibility = ViewStates.Invisible;
            }
            catch (System.Exception e)
            {
                Toast.MakeText(this, "Erro ao atualizar preferências! Tente novamente, por favor...", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Called only after a successful save; it uses the application context and a new service
        /// instance each time.
        /// </summary>
        private void RegisterWithFCM()
        {
            var context = ApplicationContext;
            MyFirebaseIIDService myFirebase = new MyFirebaseIIDService();
            myFirebase.RegisterPushNotification(context);
        }
        private void CdvMeuTime_Click(object sender, System.EventArgs e)
        {
            try
            {
                Intent intent = new Intent(this, typeof(ListaTimesActivity));
                StartActivity(intent);
                // Finishing removes this screen from the back stack, so leaving the team list does
                // not return to this instance.
                this.Finish();
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Logs an analytics event, then opens the external site with ACTION_VIEW; any failure,
        /// such as no app to handle the link, is ignored.
        /// </summary>
        private void CdvDalteto_Click(object sender, System.EventArgs e)
        {
            try
            {
                UtilDroid.SetAnalyticsEvents("Events", "SettingsDaltetoClick", this);
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.vendor.example")));
            }
            catch (System.Exception ex)
            {
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Raise is the MvvmCross extension that invokes an event only when a handler is
            // attached; start-side events are raised after the base call and teardown ones before
            // it.
            ResumeCalled.Raise(this);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            RestartCalled.Raise(this);
        }

        protected override void OnDestroy()
        {
            DestroyCalled.Raise(this);
            base.OnDestroy();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            NewIntentCalled.Raise(this, intent);
        }

        protected override void OnPause()
        {
            PauseCalled.Raise(this);
            base.OnPause();
        }

        protected override void OnStart()
        {
            base.OnStart();
            StartCalled.Raise(this);
        }

        protected override void OnStop()
        {
            StopCalled.Raise(this);
            base.OnStop();
        }

        /// <summary>
        /// Lifecycle events for MvvmCross listeners; the overrides above raise the destroy,
        /// new-intent, resume, pause, start, restart and stop events.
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
    }
}
