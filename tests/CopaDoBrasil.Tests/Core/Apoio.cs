using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CopaDoBrasil.Model;
using CopaDoBrasil.ViewModel;
using Xunit;

namespace CopaDoBrasil.Tests.Core
{
    internal static class Apoio
    {
        /// <summary>Os jogos da fase atual, como a aba de jogos os mostra a quem abre o app.</summary>
        public static async Task<IList<Jogo>> JogosDaFaseAtual()
        {
            var main = new MainViewModel();
            await main.BuscaJogosAsync(null, false, true);
            return main.Jogos;
        }

        /// <summary>Espera o que LoadData deixou rodando sem await.</summary>
        public static async Task Esperar(Func<bool> condicao)
        {
            var limite = DateTime.UtcNow.AddSeconds(10);
            while (!condicao() && DateTime.UtcNow < limite)
                await Task.Delay(20);
            Assert.True(condicao(), "a view model não terminou de carregar");
        }
    }

    /// <summary>
    /// Um servidor de dados com respostas escritas pelo teste (caminho sob json/data/ -> texto;
    /// o resto dá 404), para as regras que os arquivos de exemplo não mostram. Enquanto existe,
    /// os serviços de dados apontam para ele.
    /// </summary>
    internal sealed class ServidorRespostas : IDisposable
    {
        private readonly HttpListener escuta = new HttpListener();
        private readonly Dictionary<string, string> arquivos;
        private readonly string urlAnterior = Environment.GetEnvironmentVariable("COPADOBRASIL_DADOS_URL");

        public ServidorRespostas(Dictionary<string, string> arquivos)
        {
            this.arquivos = arquivos;
            var livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            string url = $"http://127.0.0.1:{porta}/json/data/";
            escuta.Prefixes.Add(url);
            escuta.Start();
            _ = Atender();
            Environment.SetEnvironmentVariable("COPADOBRASIL_DADOS_URL", url);
        }

        private async Task Atender()
        {
            while (true)
            {
                HttpListenerContext contexto;
                try { contexto = await escuta.GetContextAsync(); }
                catch (Exception) { return; }
                string caminho = contexto.Request.Url.AbsolutePath.Substring("/json/data/".Length);
                if (arquivos.TryGetValue(caminho, out var texto))
                {
                    byte[] corpo = Encoding.UTF8.GetBytes(texto);
                    contexto.Response.ContentType = "application/json";
                    await contexto.Response.OutputStream.WriteAsync(corpo, 0, corpo.Length);
                }
                else
                {
                    contexto.Response.StatusCode = 404;
                }
                contexto.Response.Close();
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("COPADOBRASIL_DADOS_URL", urlAnterior);
            escuta.Close();
        }
    }
}
