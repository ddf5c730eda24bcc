/*
 * Fetches alert messages and the config document as raw JSON over HTTP only, with no local copy,
 * returning null on any failure; BuscaConfigOnlineAsync sends the same _config.json request as the
 * one in JogosDataService.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CopaDoBrasil.Data
{
    public class UtilDataService
    {
        public async Task<string> BuscaMensagensAlertasOnlineAsync()
        {
            try
            {
                using HttpClient http = new HttpClient();
                // A non-success status makes GetStringAsync throw, so an error body is never
                // returned as the message text.
                return await http.GetStringAsync(new Uri(ConfiguracaoDados.UrlDados + "_mensagensAlertas.json?id=" + Guid.NewGuid().ToString()));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<string> BuscaConfigOnlineAsync()
        {
            try
            {
                using HttpClient http = new HttpClient();
                return await http.GetStringAsync(new Uri(ConfiguracaoDados.UrlDados + "_config.json?id=" + Guid.NewGuid().ToString()));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
