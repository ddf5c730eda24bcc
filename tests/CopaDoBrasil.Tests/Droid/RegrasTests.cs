/*
 * Tests single rules of the Android app, each on a device freshly started by Celular.Ligado over
 * an app folder. Each test asserts on the rendered screen text and on the side effects recorded in
 * c.D, such as toasts, push topics, ad loads and links opened outside the app. Some tests swap one
 * sample JSON file on the data server through Servidor and dispose it at the end of the block, so
 * later launches see the unchanged files again.
 */
using System;
using System.IO;
using System.Linq;
using CopaDoBrasil.Droid.Views;
using CopaDoBrasil.Tests.Core;
using Newtonsoft.Json.Linq;
using Plugin.InAppBilling;
using Xunit;

namespace CopaDoBrasil.Tests.Droid
{
    /// <summary>As regras em que os trabalhos do app Android se apoiam, cada uma pelos seus ramos.</summary>
    [Collection("app")]
    public class RegrasTests
    {
        /// <summary>
        /// Taking the ServidorDados fixture of the "app" collection makes xUnit start the data
        /// server before any test runs; the instance is not kept.
        /// </summary>
        public RegrasTests(ServidorDados servidor) { }

        /// <summary>Os arquivos de exemplo, com um deles trocado pelo teste.</summary>
        private static ServidorRespostas Servidor(string arquivo, string conteudo)
        {
            // Keys are paths relative to PastaDados with forward slashes, so a name like
            // "_config.json" matches what callers pass whatever the platform's separator.
            var arquivos = Directory.GetFiles(ServidorDados.PastaDados, "*.json", SearchOption.AllDirectories)
                .ToDictionary(f => Path.GetRelativePath(ServidorDados.PastaDados, f).Replace('\\', '/'), File.ReadAllText);
            // The indexer replaces an existing entry or adds a new one, so only this file differs
            // from the sample data.
            arquivos[arquivo] = conteudo;
            // Callers hold the returned server in a using block; the swapped file is served only
            // until it is disposed.
            return new ServidorRespostas(arquivos);
        }

        /// <summary>
        /// Each row gives the match index in the sample list, the hours passed to Celular.Jogo, the
        /// expected venue and the highlighted leg button; for index 0, 11.5 hours still shows the
        /// first leg and 12.5 hours switches to the second.
        /// </summary>
        [Theory]
        [InlineData(0, 11.5, "Maracanã", "Jogo de ida")]
        [InlineData(0, 12.5, "Allianz Parque", "Jogo de volta")]
        [InlineData(2, 12.5, "Arena do Grêmio", null)]
        public void Doze_horas_apos_a_ida_mostra_a_volta_se_houver(int linha, double horas, string local, string botaoVerde)
        {
            var c = Celular.Ligado(Celular.PastaComTime());

            c.Abre<JogoActivity>("ObjJogo", Celular.Jogo(linha, horas, pn: false));
            c.Em<JogoActivity>();
            c.Mostra("TextView \"" + local + "\"");
            // A null button means the match has no second leg, so the leg tabs and both buttons
            // must be absent.
            if (botaoVerde != null) c.Mostra("\"" + botaoVerde + "\" bg:#00A859");
            else c.NaoMostra("llBtnTabsResult", "btnJogoIda", "btnJogoVolta");
            c.SemErros();
        }

        [Fact]
        public void Pn_verdadeiro_volta_abrindo_a_tela_principal()
        {
            // Pn falso (voltar à tela anterior) está nos percursos de TrabalhosTests.
            var c = Celular.Ligado(Celular.PastaComTime());
            // The launcher's main screen is kept to prove that back with Pn true creates a new
            // main screen instead of returning to it.
            var main = c.D.AtividadeAtual;

            c.Abre<JogoActivity>("ObjJogo", Celular.Jogo(0, 100, pn: true));
            c.Faz("back");
            c.Em<MainView>();
            Assert.NotSame(main, c.D.AtividadeAtual);
            // The original main screen stays below the new one, giving two entries; the news item
            // closed with up later pushes a third.
            Assert.Equal(2, c.D.Pilha.Count);

            var nova = c.D.AtividadeAtual;
            c.Abre<NoticiaItemActivity>("NoticiaItem", new JObject { ["T"] = "Alerta", ["L"] = "https://noticias.example/alerta", ["Pn"] = true });
            c.Mostra("url:https://noticias.example/alerta");
            c.Faz("up");
            c.Em<MainView>();
            Assert.NotSame(nova, c.D.AtividadeAtual);
            Assert.Equal(3, c.D.Pilha.Count);
            c.SemErros();
        }

        [Fact]
        public void Sem_time_os_alertas_do_time_nao_ligam()
        {
            // The folder has no team, a blank crest and both alert flags stored as false.
            var c = Celular.Ligado(Celular.PastaComTime("Nenhum", "_blankescudo", alertasDoTime: false, alertaGeral: false));

            c.Faz("menu actionSettings");
            c.Faz("tap swtAlertaGol");
            // Waits so that the toast and the saved file reflect the tap before they are read.
            c.Esperar();
            Assert.Contains("Selecione seu time favorito primeiro!", c.D.Toasts);
            // O alerta geral desligado no arquivo continua desligado.
            c.Mostra("Switch#swtAlertaGol \"Gols do meu time\" [ ]", "Switch#swtAlertaGeralMeuTime \"Alertas gerais do meu time\" [ ]",
                "Switch#swtAlertaGeral \"Alertas gerais da Copa do Brasil\" [ ]");
            var arquivo = JObject.Parse(c.Arquivo("timeFavorito.json"));
            Assert.False((bool)arquivo["alertaGol"]);
            Assert.False((bool)arquivo["alertaGeral"]);
            // With no team, not even the general topic is subscribed.
            Assert.Empty(c.D.Topicos);
            c.SemErros();
        }

        [Fact]
        public void Pedido_de_avaliacao_so_no_terceiro_acesso()
        {
            // One folder is reused across the four launches so the count of accesses persists
            // between them.
            string pasta = Celular.PastaComTime();
            for (int acesso = 1; acesso <= 4; acesso++)
            {
                var c = Celular.Ligado(pasta);
                // The prompt must match exactly and appear only on the third launch; launches 1, 2
                // and 4 must show nothing.
                bool pede = c.Tela.Contains("dialog AlertDialog \"Gostou do app?\" \"Se gostou, ficaremos felizes com 5 estrelas! :)\" [Avaliar] [Agora não]");
                Assert.True(pede == (acesso == 3), "acesso " + acesso);
                if (pede)
                {
                    c.Faz("dialog Avaliar");
                    c.NaoMostra("dialog");
                    // Accepting requests the review flow first and then launches it over the main
                    // screen.
                    Assert.Equal(new[] { "RequestReviewFlow", "LaunchReviewFlow MainView" }, c.D.PedidosAvaliacao);
                }
                c.SemErros();
            }
        }

        [Theory]
        [InlineData("Nenhum", false, 1, true)]
        [InlineData("Flamengo", true, 121, false)]
        [InlineData("Flamengo", true, 119, false)]
        public void Registro_do_time_escolhe_entre_perguntar_e_renovar_o_push(string time, bool mostrouPopup, double horas, bool pergunta)
        {
            string escudo = time == "Nenhum" ? "_blankescudo" : "flamengo_rj";
            // Arguments are team, crest, team alerts on unless there is no team, whether the team
            // popup was already shown, and hours since the last registration.
            var c = Celular.Ligado(Celular.PastaComTime(time, escudo, time != "Nenhum", mostrouPopup, horas));

            Assert.Equal(pergunta, c.Tela.Contains("dialog DialogEscolhaTime"));
            // Only the 121-hour row expects a renewed registration; at 119 hours, or 1 hour with
            // no team, no topic operation may happen at all.
            if (horas > 120)
            {
                Assert.Equal(new[] { "flamengo_rj", "geral", "gol_flamengo_rj" }, c.D.Topicos);
                // The stored timestamp is parsed with the pt-BR culture, the same one used for the
                // file.
                var registro = DateTime.Parse((string)JObject.Parse(c.Arquivo("timeFavorito.json"))["updated"], Celular.PtBr);
                // Five minutes of slack lets a slow run still count as freshly registered.
                Assert.True(DateTime.Now - registro < TimeSpan.FromMinutes(5));
            }
            else
            {
                Assert.Empty(c.D.OperacoesTopicos);
            }
            c.SemErros();
        }

        [Fact]
        public void Banner_parceiro_pela_config_e_nenhum_anuncio_para_quem_comprou()
        {
            // Turning bannerAdmob off in the config must replace the AdMob view with the partner
            // web banner.
            string config = File.ReadAllText(Path.Combine(ServidorDados.PastaDados, "_config.json")).Replace("\"bannerAdmob\": true", "\"bannerAdmob\": false");
            using (Servidor("_config.json", config))
            {
                var c = Celular.Ligado(Celular.PastaComTime());
                c.Mostra("WebView#bannerWebView url:https://assets.example/json/data/assets/bannerHome.html?id=");
                c.NaoMostra("AdView#adView");
                Assert.DoesNotContain(c.D.CarregamentosAnuncio, a => a.StartsWith("banner"));
                c.Faz("tap bannerWebView");
                Assert.Equal(new[] { "VIEW https://banners.example/home" }, c.D.AbertosFora);
                c.SemErros();
            }

            // The second launch runs outside the using block, with the normal config and a test
            // purchase registered before the app starts.
            var comprou = Celular.Ligado(Celular.PastaComTime(), () => CrossInAppBilling.AdicionarCompraDeTeste("remover_anuncios_copadobrasil_parasempre"));
            comprou.NaoMostra("AdView#adView", "bannerWebView");
            comprou.Faz("row lvJogos 0");
            // The match screen must also drop both the ad view and the web banner.
            comprou.NaoMostra("adViewMatch", "banner_web_view");
            comprou.Faz("back");
            // Leaving the match must not load even an interstitial.
            Assert.Empty(comprou.D.CarregamentosAnuncio);
            comprou.SemErros();
        }

        [Fact]
        public void Compartilhar_conforme_a_situacao_do_jogo()
        {
            var c = Celular.Ligado(Celular.PastaComTime());

            // Shares the first match after switching to its finished first leg, then the third
            // match, which has not been played yet.
            c.Faz("row lvJogos 0");
            c.Faz("tap btnJogoIda");
            c.Faz("menu action_share");
            c.Faz("back");
            c.Faz("row lvJogos 2");
            c.Faz("menu action_share");
            Assert.Equal(new[]
            {
                "Copa do Brasil: Fim de jogo! Flamengo 2 x 1 Palmeiras! (via https://www.app.example) #CopaDoBrasil #FlamengoxPalmeiras",
                "Copa do Brasil: Em breve, Grêmio x Bahia! O jogo será dia 23/07 (terça-feira) às 16:00, no Estádio Arena do Grêmio! (via https://www.app.example) #CopaDoBrasil #GrêmioxBahia",
            }, c.D.MensagensCompartilhadas);
            c.SemErros();
        }

        [Fact]
        public void Cor_de_aviso_invalida_nao_derruba_o_app()
        {
            // A color word that cannot be parsed replaces a valid value in the alerts file.
            string avisos = File.ReadAllText(Path.Combine(ServidorDados.PastaDados, "_mensagensAlertas.json")).Replace("#FFCC00", "amarelo");
            using (Servidor("_mensagensAlertas.json", avisos))
            {
                var c = Celular.Ligado(Celular.PastaComTime());
                c.Em<MainView>();
                c.Mostra("MvxListView#lvJogos (3 linhas)");
                // The alert bar is dropped entirely while the match list still renders, and the
                // bad value never shows as text.
                c.NaoMostra("Oitavas de final: veja os confrontos", "amarelo");
                c.SemErros();
            }
        }
    }
}
