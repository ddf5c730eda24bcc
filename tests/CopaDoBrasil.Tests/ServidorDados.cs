using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace CopaDoBrasil.Tests
{
    /// <summary>
    /// Starts the data stand-in (python3 -m http.server over stubs/dados) on 127.0.0.1 once for the
    /// whole run, points the data services at it and gives each test a fresh app-data folder.
    /// Tests that touch the server, the app-data folder, the network flag or the clock share this
    /// collection, so they never run at the same time.
    /// </summary>
    public class ServidorDados : IDisposable
    {
        private readonly Process processo;

        public static string Raiz { get; } = AcharRaiz();

        public static string PastaDados => Path.Combine(Raiz, "stubs", "dados", "json", "data");

        public string Url { get; }

        public ServidorDados()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            processo = Process.Start(new ProcessStartInfo("python3", $"-m http.server --bind 127.0.0.1 --directory \"{Path.Combine(Raiz, "stubs", "dados")}\" {porta}")
            {
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            });
            processo.ErrorDataReceived += (s, e) => { };
            processo.BeginErrorReadLine();
            processo.BeginOutputReadLine();
            Url = $"http://127.0.0.1:{porta}/json/data/";
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", porta)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Environment.SetEnvironmentVariable("COPADOBRASIL_DADOS_URL", Url);
        }

        /// <summary>A new, empty app-data folder, as on a fresh install.</summary>
        public static string NovaPastaApp()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "copadobrasil-teste-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            PCLStorage.FileSystem.LocalStoragePath = pasta;
            return pasta;
        }

        public void Dispose()
        {
            try { processo.Kill(); } catch (InvalidOperationException) { }
        }

        private static string AcharRaiz()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "CopaDoBrasil.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }

    [CollectionDefinition("app")]
    public class ColecaoApp : ICollectionFixture<ServidorDados> { }
}
