/*
 * Fetches per-game JSON documents (details, line-up and videos) from three subfolders of the
 * remote data location, each keyed by the caller's file name. Unlike the other services here, it
 * checks the status code itself, so an error response and a network or URI failure both yield null
 * instead of an exception.
 */
using PCLStorage;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CopaDoBrasil.Data
{
    public class JogoDetalhesDataService
    {
        public async Task<string> BuscaJogoOnlineAsync(string filename)
        {
            string result = null;

            try
            {
                using HttpClient http = new HttpClient();
                // The file name goes into the path unescaped, and the random Guid query keeps each
                // URL distinct; a malformed result makes the Uri constructor throw, which the
                // catch turns into null.
                using var response = await http.GetAsync(new Uri(ConfiguracaoDados.UrlDados + "jogos/" + filename + ".json?id=" + Guid.NewGuid().ToString()));

                // GetAsync does not throw on a 4xx or 5xx status, so this check is what keeps an
                // error body from being returned as data.
                if (response.IsSuccessStatusCode)
                {
                    result = await response.Content.ReadAsStringAsync();
                }

                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<string> BuscaEscalacaoJogoOnlineAsync(string filename)
        {
            try
            {
                using HttpClient http = new HttpClient();
                using var response = await http.GetAsync(new Uri(ConfiguracaoDados.UrlDados + "escalacao/" + filename + ".json?id=" + Guid.NewGuid().ToString()));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync();
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<string> BuscaVideoJogoAsync(string filename)
        {
            try
            {
                using HttpClient http = new HttpClient();
                using var response = await http.GetAsync(new Uri(ConfiguracaoDados.UrlDados + "videos/" + filename + ".json?id=" + Guid.NewGuid().ToString()));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync();
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
