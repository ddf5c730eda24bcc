/*
 * Loads the scorer list as raw JSON text, online over HTTP or from the app's local storage folder,
 * and leaves parsing to callers. Both methods return null rather than throw, so a caller can fall
 * back from one source to the other.
 */
using PCLStorage;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CopaDoBrasil.Data
{
    public class EstatisticasDataService
    {
        private readonly IFolder _rootFolder = FileSystem.Current.LocalStorage;

        public async Task<string> BuscaArtilhariaOnlineAsync()
        {
            try
            {
                using HttpClient http = new HttpClient();
                // The new Guid makes every URL unique, so no cached response is reused; a
                // non-success status makes GetStringAsync throw here, which becomes null.
                return await http.GetStringAsync(new Uri(ConfiguracaoDados.UrlDados + "artilheiros.json?id=" + Guid.NewGuid().ToString()));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<string> BuscaArtilhariaOfflineAsync()
        {
            try
            {
                if (await _rootFolder.CheckExistsAsync("artilheiros.json") == ExistenceCheckResult.FileExists)
                {
                    IFile file = await _rootFolder.GetFileAsync("artilheiros.json");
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
