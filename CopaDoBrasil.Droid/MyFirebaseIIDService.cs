using System;
using System.Threading.Tasks;
using Android.Content;
using CopaDoBrasil.Model;
using Firebase.Messaging;
using Newtonsoft.Json.Linq;

namespace CopaDoBrasil.Droid
{
    /// <summary>
    /// Push registration by topics: "geral" for the general alerts, and for each team its crest
    /// name (alerts about the team) and "gol_" + crest name (its goals). Only the favourite team's
    /// topics can be on, so a change of team drops the old team's topics.
    /// </summary>
    public class MyFirebaseIIDService
    {
        public async Task RegisterPushNotification(Context context)
        {
            try
            {
                UtilDroid utilDroid = new UtilDroid();

                string resultArquivo = await utilDroid.BuscaArquivoTimeFavorito();

                if (string.IsNullOrEmpty(resultArquivo))
                {
                    return;
                }

                JObject conteudo = JObject.Parse(resultArquivo);

                string timeFavorito = conteudo["timeFavorito"].ToString();
                string escudoTime = conteudo["escudoTime"].ToString();
                bool alertaGol = (bool)conteudo["alertaGol"];
                bool alertaGeralMeuTime = (bool)conteudo["alertaGeralMeuTime"];
                bool alertaGeral = (bool)conteudo["alertaGeral"];

                foreach (Time time in ListaTimes.TimesParticipantes())
                {
                    if (time.N.Equals("Nenhum"))
                    {
                        continue;
                    }

                    bool meuTime = time.EscudoTime.Equals(escudoTime) && !timeFavorito.Equals("Nenhum");

                    AtualizaTopico(time.EscudoTime, meuTime && alertaGeralMeuTime);
                    AtualizaTopico("gol_" + time.EscudoTime, meuTime && alertaGol);
                }

                AtualizaTopico("geral", alertaGeral);

                // Saving again stamps "updated", which MainView uses to renew the registration
                // after 120 hours.
                await utilDroid.GravaArquivoTimeFavorito(timeFavorito, escudoTime, alertaGol, alertaGeralMeuTime, alertaGeral, conteudo["mostrouPopupEscolhaTime"] != null);
            }
            catch (Exception ex)
            {
            }
        }

        private void AtualizaTopico(string topico, bool inscrito)
        {
            if (inscrito)
            {
                FirebaseMessaging.Instance.SubscribeToTopic(topico);
            }
            else
            {
                FirebaseMessaging.Instance.UnsubscribeFromTopic(topico);
            }
        }
    }
}
