/*
 * Tests MainViewModel's four lists, the phase arrows and the home alert. The connectivity flag
 * picks online or offline, and an online load writes each server file into the app folder, which
 * offline loads read back. Tests that turn the connectivity flag off restore it in finally, since
 * the flag is shared by every test in the collection. ServidorRespostas stands in for a server
 * that answers 404, or that sends an alert without visible.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using CopaDoBrasil.ViewModel;
using Plugin.Connectivity;
using Xunit;

namespace CopaDoBrasil.Tests.Core
{
    [Collection("app")]
    public class MainViewModelTests
    {
        /// <summary>
        /// The fresh app folder for this test, kept to compare the copies the view model writes
        /// against the server files.
        /// </summary>
        private readonly string pasta;

        public MainViewModelTests(ServidorDados servidor)
        {
            pasta = ServidorDados.NovaPastaApp();
        }

        /// <summary>
        /// Connectivity is read once and passed to all four loads, so the test's connectivity flag
        /// alone decides whether they go online or offline.
        /// </summary>
        private static async Task BuscaListas(MainViewModel vm)
        {
            bool online = Util.NetWorkAvailable();
            await vm.BuscaJogosAsync(null, false, online);
            await vm.BuscaArtilheiros(false, online);
            await vm.BuscaNoticiasAsync(false, online);
            await vm.BuscaTimesAsync(false, online);
        }

        /// <summary>
        /// Both the online and the offline test call this, so the local copy must give exactly the
        /// lists the server gave.
        /// </summary>
        private static void ConfereListas(MainViewModel vm)
        {
            Assert.Equal("Oitavas de final", vm.NomeFase);
            Assert.Equal(3, vm.Jogos.Count);
            Assert.Equal("Flamengo", vm.Jogos[0].T1J1);
            Assert.Equal("palmeiras_sp", vm.Jogos[0].EscudoT2J1);
            Assert.Equal(2, vm.Jogos[0].Gt1J1);
            Assert.Equal("", vm.Jogos[2].T1J2);
            Assert.Equal("Rafael Lima", vm.Artilheiros[0].N);
            Assert.Equal(5, vm.Artilheiros[0].G);
            Assert.Equal(3, vm.Noticias.Count);
            Assert.Equal("https://noticias.example/flamengo-vence-palmeiras", vm.Noticias[0].L);
            Assert.False(vm.Noticias[0].Pn);
            Assert.Equal(8, vm.Times.Count);
            Assert.Equal("saopaulo_sp", vm.Times[7].EscudoTime);
            Assert.False(vm.MsgErroJogosVisibility || vm.MsgErroArtilheirosVisibility || vm.MsgErroNoticiasVisibility || vm.MsgErroTimesVisibility);
        }

        [Fact]
        public async Task Quatro_listas_online_gravadas_e_depois_lidas_da_copia()
        {
            var online = new MainViewModel();
            await BuscaListas(online);

            ConfereListas(online);
            Assert.NotNull(online.HoraAtualJogos);
            Assert.NotNull(online.DiaAtualArtilheiros);
            // Each saved copy must equal its server file byte for byte, _config.json included, or
            // the offline run below would see different data.
            foreach (var nome in new[] { "_config.json", "oitavas.json", "artilheiros.json", "noticias.json", "times.json" })
                Assert.Equal(File.ReadAllText(Path.Combine(ServidorDados.PastaDados, nome)), File.ReadAllText(Path.Combine(pasta, nome)));

            try
            {
                CrossConnectivity.Current.IsConnected = false;
                var offline = new MainViewModel();
                await BuscaListas(offline);

                ConfereListas(offline);
            }
            finally
            {
                CrossConnectivity.Current.IsConnected = true;
            }
        }

        [Fact]
        public async Task Setas_trocam_de_fase()
        {
            var vm = new MainViewModel();
            await vm.BuscaJogosAsync(null, false, true);
            // The first load lands on the last phase, so only the left arrow shows.
            Assert.True(vm.SetaEsquerdaVisibility);
            Assert.False(vm.SetaDireitaVisibility);

            await vm.MudaFaseAsync(-1);
            Assert.Equal("3ª fase", vm.NomeFase);
            Assert.Equal("Botafogo", Assert.Single(vm.Jogos).T1J1);
            Assert.False(vm.SetaEsquerdaVisibility);
            Assert.True(vm.SetaDireitaVisibility);

            // Past the first phase nothing changes.
            await vm.MudaFaseAsync(-1);
            Assert.Equal("3ª fase", vm.NomeFase);

            await vm.MudaFaseAsync(1);
            Assert.Equal("Oitavas de final", vm.NomeFase);
            Assert.Equal(3, vm.Jogos.Count);
        }

        [Fact]
        public async Task Alerta_da_home_vem_de_alertHome()
        {
            var vm = new MainViewModel();

            await vm.BuscaDadosMensagemAlerta();

            Assert.True(vm.VisibilityMensagemHome);
            Assert.Equal("Oitavas de final: veja os confrontos", vm.MensagemHome);
            Assert.Equal("https://noticias.example/oitavas", vm.LinkHome);
            Assert.Equal("#000000", vm.CorMensagemHome);
            Assert.Equal("#FFCC00", vm.CorBackgroundMensagemHome);
        }

        [Fact]
        public async Task Alerta_sem_visible_nao_muda_o_banner()
        {
            var home = new MainViewModel();
            var jogo = new JogoViewModel();
            await home.BuscaDadosMensagemAlerta();
            await jogo.BuscaDadosMensagemAlerta();

            // This alert file has no visible field in either block, and the banners set by the
            // first fetch must stay as they were.
            var semVisible = "{\"alertHome\":{\"mensagem\":\"nova\",\"corFonte\":\"#111111\"},\"alertJogo\":{\"mensagem\":\"nova\"}}";
            using (new ServidorRespostas(new Dictionary<string, string> { ["_mensagensAlertas.json"] = semVisible }))
            {
                await home.BuscaDadosMensagemAlerta();
                await jogo.BuscaDadosMensagemAlerta();
            }

            Assert.True(home.VisibilityMensagemHome);
            Assert.Equal("Oitavas de final: veja os confrontos", home.MensagemHome);
            Assert.Equal("#000000", home.CorMensagemHome);
            Assert.Equal("Acompanhe os lances ao vivo", jogo.MensagemJogo);
        }

        [Fact]
        public async Task Sem_rede_ou_com_falha_usa_a_copia_e_sem_copia_mostra_erro()
        {
            var vm = new MainViewModel();
            try
            {
                CrossConnectivity.Current.IsConnected = false;
                // The fresh folder has no saved copy yet, so offline loads have nothing to fall
                // back on and show their error messages.
                await vm.BuscaArtilheiros(false, Util.NetWorkAvailable());
                await vm.BuscaJogosAsync(null, false, Util.NetWorkAvailable());
                Assert.Empty(vm.Artilheiros);
                Assert.True(vm.MsgErroArtilheirosVisibility);
                Assert.Equal("Artilharia indisponível", vm.MsgErroArtilheiros);
                Assert.True(vm.MsgErroJogosVisibility);
            }
            finally
            {
                CrossConnectivity.Current.IsConnected = true;
            }

            // This online load succeeds and also saves artilheiros.json into the folder, which the
            // next step relies on.
            await vm.BuscaArtilheiros(false, true);
            Assert.False(vm.MsgErroArtilheirosVisibility);

            // Online, but the server has nothing: the copy saved above is shown.
            using (new ServidorRespostas(new Dictionary<string, string>()))
            {
                var outra = new MainViewModel();
                await outra.BuscaArtilheiros(false, true);
                Assert.Equal(3, outra.Artilheiros.Count);
                Assert.False(outra.MsgErroArtilheirosVisibility);
            }
        }
    }
}
