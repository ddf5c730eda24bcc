/*
 * Checks the data services' online and offline reads. An online read returns the server text
 * exactly, and a file the server lacks gives null. An offline read returns the local copy, or null
 * when none is saved.
 */
using System.IO;
using System.Threading.Tasks;
using CopaDoBrasil.Data;
using Xunit;

namespace CopaDoBrasil.Tests.Data
{
    [Collection("app")]
    public class DataServicesTests
    {
        /// <summary>
        /// The fixture is taken only to join the collection; tests that use the app folder call
        /// NovaPastaApp themselves.
        /// </summary>
        public DataServicesTests(ServidorDados servidor) { }

        [Fact]
        public async Task Online_devolve_o_texto_do_servidor()
        {
            ServidorDados.NovaPastaApp();

            string texto = await new TimesDataService().BuscaTimesOnlineAsync();

            Assert.Equal(File.ReadAllText(Path.Combine(ServidorDados.PastaDados, "times.json")), texto);
        }

        [Fact]
        public async Task Arquivo_que_o_servidor_nao_tem_da_null()
        {
            // A name the server does not have gets a 404, which the services turn into null rather
            // than an exception.
            Assert.Null(await new JogosDataService().BuscaJogosOnlineAsync("fase_inexistente"));
            Assert.Null(await new JogoDetalhesDataService().BuscaJogoOnlineAsync("time_a_x_time_b"));
        }

        [Fact]
        public async Task Offline_le_a_copia_local_ou_da_null_sem_ela()
        {
            string pasta = ServidorDados.NovaPastaApp();
            // A fresh folder has no noticias.json, so the offline read gives null.
            Assert.Null(await new NoticiasDataService().BuscaNoticiasOfflineAsync());

            File.WriteAllText(Path.Combine(pasta, "noticias.json"), "{\"noticias\":[]}");

            Assert.Equal("{\"noticias\":[]}", await new NoticiasDataService().BuscaNoticiasOfflineAsync());
        }
    }
}
