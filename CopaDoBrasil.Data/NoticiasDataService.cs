/*
 * Loads the news list as raw JSON, online over HTTP or from noticias.json in the app's local
 * storage folder, returning null on any failure so callers can fall back from one source to the
 * other.
 */
using PCLStorage;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CopaDoBrasil.Data
{
    public class NoticiasDataService
    {
        private readonly IFolder _rootFolder = FileSystem.Current.LocalStorage;

        public async Task<string> BuscaNoticiasOnlineAsync()
        {
            try
            {
                using HttpClient http = new HttpClient();
                // The Guid query makes each URL unique, so no cached copy is reused;
                // GetStringAsync throws on a non-success status, which lands in the catch.
                return await http.GetStringAsync(new Uri(ConfiguracaoDados.UrlDados + "noticias.json?id=" + Guid.NewGuid().ToString()));

            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<string> BuscaNoticiasOfflineAsync()
        {
            try
            {
                if (await _rootFolder.CheckExistsAsync("noticias.json") == ExistenceCheckResult.FileExists)
                {
                    IFile file = await _rootFolder.GetFileAsync("noticias.json");
                    return await file.ReadAllTextAsync();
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
