/*
 * Loads the config document and the match list of a given phase as raw JSON, each either online
 * over HTTP or from a same-named file in local storage. The online and offline methods build
 * identical file names, so a phase named, say, "final" maps to final.json in both places. Every
 * failure, including a missing local file, yields null.
 */
using PCLStorage;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CopaDoBrasil.Data
{
    public class JogosDataService
    {
        private readonly IFolder _rootFolder = FileSystem.Current.LocalStorage;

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

        public async Task<string> BuscaConfigOfflineAsync()
        {
            try
            {
                // A missing file and a read error both give null, so callers cannot tell them
                // apart.
                if (await _rootFolder.CheckExistsAsync("_config.json") == ExistenceCheckResult.FileExists)
                {
                    IFile file = await _rootFolder.GetFileAsync("_config.json");
                    return await file.ReadAllTextAsync();
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<string> BuscaJogosOnlineAsync(string fase)
        {
            try
            {
                using HttpClient http = new HttpClient();
                // fase is concatenated unescaped at the root of the data location; a null fase
                // simply yields a request for ".json".
                return await http.GetStringAsync(new Uri(ConfiguracaoDados.UrlDados + fase + ".json?id=" + Guid.NewGuid().ToString()));
                
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<string> BuscaJogosOfflineAsync(string fase)
        {
            try
            {
                if (await _rootFolder.CheckExistsAsync(fase + ".json") == ExistenceCheckResult.FileExists)
                {
                    IFile file = await _rootFolder.GetFileAsync(fase + ".json");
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
