using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Firebase.Analytics;
using Newtonsoft.Json.Linq;
using PCLStorage;

namespace CopaDoBrasil.Droid
{
    /// <summary>
    /// Android helpers: analytics events, Brasília time and the favourite-team file that settings,
    /// the team chooser and push registration share.
    /// </summary>
    public class UtilDroid
    {
        private const string ArquivoTimeFavorito = "timeFavorito.json";

        public static void SetAnalyticsEvents(string category, string action, Context context)
        {
            try
            {
                var parametros = new Bundle();
                parametros.PutString("category", category);
                parametros.PutString("action", action);
                FirebaseAnalytics.GetInstance(context).LogEvent(action, parametros);
            }
            catch (Exception ex)
            {
            }
        }

        public static DateTime GetDateTimeBrasilia()
        {
            try
            {
                return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById("America/Sao_Paulo"));
            }
            catch (Exception ex)
            {
                // Without the time zone database: Brasília has been UTC-3 all year since 2019.
                return DateTime.UtcNow.AddHours(-3);
            }
        }

        public async Task<bool> ExisteArquivoTimeFavorito()
        {
            try
            {
                IFolder rootFolder = FileSystem.Current.LocalStorage;
                return await rootFolder.CheckExistsAsync(ArquivoTimeFavorito) == ExistenceCheckResult.FileExists;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public async Task<string> BuscaArquivoTimeFavorito()
        {
            try
            {
                IFile file = await FileSystem.Current.LocalStorage.GetFileAsync(ArquivoTimeFavorito);
                return await file.ReadAllTextAsync();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Rewrites the whole file. "mostrouPopupEscolhaTime" is written only when mostrouPopup is
        /// true, since MainView opens the chooser while the key is missing; "updated" is the local
        /// time in the device culture, which MainView reads back with Convert.ToDateTime.
        /// </summary>
        public async Task<bool> GravaArquivoTimeFavorito(string nome, string escudo, bool alertaGol, bool alertaGeralMeuTime, bool alertaGeral, bool mostrouPopup)
        {
            try
            {
                var conteudo = new JObject
                {
                    ["timeFavorito"] = nome,
                    ["escudoTime"] = escudo,
                    ["alertaGol"] = alertaGol,
                    ["alertaGeralMeuTime"] = alertaGeralMeuTime,
                    ["alertaGeral"] = alertaGeral
                };

                if (mostrouPopup)
                {
                    conteudo["mostrouPopupEscolhaTime"] = true;
                }

                conteudo["updated"] = DateTime.Now.ToString();

                IFile file = await FileSystem.Current.LocalStorage.CreateFileAsync(ArquivoTimeFavorito, CreationCollisionOption.ReplaceExisting);
                await file.WriteAllTextAsync(conteudo.ToString());

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
