/*
 * Shows the fixed team list in a dialog. A tap saves the chosen team as the favourite, then
 * registers for push notifications, and the dialog closes once both awaits finish. OnCreateView
 * keeps the list it builds in a field, so the click handler can map the tapped row back to its
 * team.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using CopaDoBrasil.Droid.Adapters;
using CopaDoBrasil.Model;

namespace CopaDoBrasil.Droid
{
    /// <summary>
    /// First-launch chooser of the favourite team. A pick saves the team with its alerts on
    /// ("Nenhum" keeps only the general alerts), marks the chooser as shown and registers for push.
    /// </summary>
    public class DialogEscolhaTime : DialogFragment
    {
        /// <summary>
        /// The same list the adapter shows, so a row position indexes it directly.
        /// </summary>
        List<Time> listTimes;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog_escolha_time, null);

            try
            {
                UtilDroid.SetAnalyticsEvents("ChooseTeam", "ChooseTeamView", Activity);

                listTimes = ListaTimes.TimesParticipantes();

                ListView lvEscolhaTime = view.FindViewById<ListView>(Resource.Id.lvEscolhaTime);
                lvEscolhaTime.Adapter = new CustomListAdapterTime(Activity, listTimes);
                lvEscolhaTime.ItemClick += LvEscolhaTime_ItemClick;
            }
            catch (Exception ex)
            {
            }

            return view;
        }

        private async void LvEscolhaTime_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var context = Activity.ApplicationContext;
                Time time = listTimes[e.Position];
                // This is an exact, case-sensitive match against the literal in ListaTimes; any
                // other name counts as a real team.
                bool temTime = !time.N.Equals("Nenhum");

                UtilDroid utilDroid = new UtilDroid();

                // Push registration runs only when the save reports success.
                if (await utilDroid.GravaArquivoTimeFavorito(time.N, time.EscudoTime, temTime, temTime, true, true))
                {
                    MyFirebaseIIDService myFirebase = new MyFirebaseIIDService();
                    await myFirebase.RegisterPushNotification(context);
                }
            }
            catch (Exception ex)
            {
            }

            // Reached after success, failure or an exception, so the dialog always closes once the
            // tap is handled.
            Dismiss();
        }
    }
}
