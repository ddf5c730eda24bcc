/*
 * Loads the team list as raw JSON, online over HTTP or from times.json in local storage, with
 * every failure reported as null rather than an exception.
 */
using PCLStorage;
using System;

using System.Net.Http;

using System.Threading.Tasks;

namespace CopaDoBrasil.Data
{
    public class TimesDataService
    {
        private readonly IFolder _rootFolder = FileSystem.Current.LocalStorage;

        public async Task<string> BuscaTimesOnlineAsync()
        {
            try
            {
                using HttpClient http = new HttpClient();
                return await http.GetStringAsync(new Uri(ConfiguracaoDados.UrlDados + "times.json?id=" + Guid.NewGuid().ToString()));

            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<string> BuscaTimesOfflineAsync()
        {
            try
            {


                // Checking existence first turns a missing file into a plain null; any error from
                // the check or the read is also caught and becomes null.
                if (await _rootFolder.CheckExistsAsync("times.json") == ExistenceCheckResult.FileExists)
                {
                    IFile file = await _rootFolder.GetFileAsync("times.json");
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
