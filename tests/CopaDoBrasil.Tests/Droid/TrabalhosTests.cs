/*
 * Walks each of the Android app's jobs end to end from the launcher, driving it with command
 * strings such as "tap", "row", "tab", "menu", "back", "up" and "dialog" through Faz. Mostra and
 * NaoMostra check the rendered screen, and c.D holds the recorded effects: activity stack,
 * analytics events, ad loads, topics and links opened outside. All tests share the "app"
 * collection's data server but use their own app folder from PastaComTime or NovaPastaApp. Saved
 * files such as timeFavorito.json or cached lists therefore carry over only when a test relaunches
 * on the same folder. SemErros closes each walk by requiring that no error was recorded.
 */
using System.IO;
using System.Linq;
using CopaDoBrasil.Droid.Views;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using Xunit;

namespace CopaDoBrasil.Tests.Droid
{
    /// <summary>Os trabalhos do app Android, cada um percorrido a partir do launcher.</summary>
    [Collection("app")]
    public class TrabalhosTests
    {
        /// <summary>
        /// Requests the shared data server fixture only so that it is started; nothing is stored.
        /// </summary>
        public TrabalhosTests(ServidorDados servidor) { }

        [Fact]
        public void Inicio_mostra_a_fase_atual_com_setas_aviso_e_anuncio()
        {
            var c = Celular.Ligado(Celular.PastaComTime());

            c.Em<MainView>();
            // A launch leaves only the main screen on the stack.
            Assert.Single(c.D.Pilha);
            // The asterisk marks tab 0 as selected, the only tab with the _y icon.
            c.Mostra("TabLayout#tabs [0 \"\" futebol_y]* [1 \"\" chuteira_w] [2 \"\" noticia_w] [3 \"\" time_w]",
                "TextView \"Oitavas de final\"", "MvxListView#lvJogos (3 linhas)",
                "[0] img:flamengo_rj \"Flamengo\" \"2\" \"x\" \"1\" \"Palmeiras\" img:palmeiras_sp \"14/05/2025\" \"21:30\" \"Maracanã\"",
                "LinearLayout#llMensagemAlerta bg:#FFCC00",
                "TextView#txtMensagemAlerta \"Oitavas de final: veja os confrontos\" cor:#000000",
                "AdView#adView (anúncio carregado)");
            // The current phase is the latest, so there is no right arrow, and an existing team
            // means no choose-team dialog.
            c.NaoMostra("ivSetaDireita", "dialog");
            // Only the first two analytics event names are compared, in order: home view before
            // the match list.
            Assert.Equal(new[] { "HomeView", "MatchesList" }, c.D.EventosAnalytics.Select(e => e.Split(' ')[0]).Take(2));
            Assert.Contains("banner MainView", c.D.CarregamentosAnuncio);

            // The left arrow goes back one phase; since that phase is the first, only the right
            // arrow remains.
            c.Faz("tap ivSetaEsquerda");
            c.Mostra("TextView \"3ª fase\"", "MvxListView#lvJogos (1 linhas)", "\"Botafogo\" \"1\" \"x\" \"0\" \"Fortaleza\"", "ImageView#ivSetaDireita");
            c.NaoMostra("ivSetaEsquerda");
            c.Faz("tap ivSetaDireita");
            c.Mostra("TextView \"Oitavas de final\"", "MvxListView#lvJogos (3 linhas)");

            c.Faz("tap txtMensagemAlerta");
            // Tapping the alert text opens its link outside the app.
            Assert.Equal(new[] { "VIEW https://noticias.example/oitavas" }, c.D.AbertosFora);
            c.SemErros();
        }

        [Fact]
        public void Jogo_tocado_mostra_jogos_lances_escalacao_video_e_volta()
        {
            var c = Celular.Ligado(Celular.PastaComTime());

            c.Faz("row lvJogos 0");
            c.Em<JogoActivity>();
            // Extra returns the match serialized into the intent by the tapped row.
            var jogo = JObject.Parse(c.Extra("ObjJogo"));
            Assert.Equal("Flamengo", (string)jogo["T1J1"]);
            Assert.Equal("Palmeiras", (string)jogo["T1J2"]);
            // A ida foi em 2025: a volta aparece primeiro, com seus lances.
            c.Mostra("TextView \"Allianz Parque\"", "TextView \"4 x 3\"", "Button#btnJogoVolta \"Jogo de volta\" bg:#00A859",
                "TabLayout#tabs [0 \"Lances\" futebol1]* [1 \"Escalação\" escalacao_off]",
                "[0] img:iconBall \"1º T | 20 min \" \"Lucas Prado\"",
                "LinearLayout#llMensagemAlerta bg:#006633", "TextView#txtMensagemAlerta \"Acompanhe os lances ao vivo\" cor:#FFFFFF",
                "AdView#adViewMatch (anúncio carregado)");
            Assert.Contains(c.D.EventosAnalytics, e => e.StartsWith("MatchView "));

            // Switching to the first leg swaps the button highlights and shows the finished match
            // with nine events and the video card.
            c.Faz("tap btnJogoIda");
            c.Mostra("TextView \"Maracanã\"", "Button#btnJogoIda \"Jogo de ida\" bg:#00A859", "Button#btnJogoVolta \"Jogo de volta\" bg:#D3D3D3",
                "TextView \"finalizado\"", "MvxListView (9 linhas)", "\"Rafael Lima\"", "Assist.: Caio Souza",
                "CardView#cdvLinkVideoStreaming");
            c.NaoMostra("Allianz Parque", "4 x 3");
            // Tab 1 shows both formations and the starters' and substitutes' lists.
            c.Faz("tab 1");
            c.Mostra("TextView \"4-3-3\"", "TextView \"4-4-2\"", "MvxListView (11 linhas)", "[9] \"10\" \"Rafael Lima\" \"Luan Freire\" \"10\"",
                "TextView \"Reservas\"", "[0] \"12\" \"Tiago Rocha\" \"Lucas Prado\" \"12\"");
            c.Faz("tap cdvLinkVideoStreaming");
            // Outro jogo aberto por uma notificação e fechado: esta tela volta, e o aviso abre uma vez só.
            c.Abre<JogoActivity>("ObjJogo", Celular.Jogo(2, 1, pn: false));
            c.Faz("back");
            c.Faz("tap txtMensagemAlerta");
            Assert.Equal(new[] { "VIEW https://www.youtube.com/watch?v=fla-pal-ida", "VIEW https://noticias.example/ao-vivo" }, c.D.AbertosFora);

            // The main screen at the bottom of the stack is kept to check that back returns to
            // that very instance.
            var main = c.D.Pilha[0];
            c.Faz("back");
            // Pn falso: volta à tela de onde veio, e a saída do jogo pede um intersticial.
            Assert.Same(main, c.D.AtividadeAtual);
            Assert.Single(c.D.Pilha);
            Assert.Contains(c.D.CarregamentosAnuncio, a => a.StartsWith("interstitial "));

            // Atualizar recarrega o jogo que está na tela (aqui a volta), sem trocar de jogo.
            c.Faz("row lvJogos 0");
            // Update must keep showing the second leg rather than resetting to the first.
            c.Faz("menu action_update");
            c.SemErros();
            c.Mostra("TextView \"Allianz Parque\"", "Button#btnJogoVolta \"Jogo de volta\" bg:#00A859");
            c.NaoMostra("Maracanã");
        }

        [Fact]
        public void Abas_de_artilheiros_noticias_e_times_e_a_noticia_aberta()
        {
            var c = Celular.Ligado(Celular.PastaComTime());

            c.Faz("tab 1");
            c.Mostra("[1 \"\" chuteira_y]*", "[0] img:flamengo_rj \"Rafael Lima\" \"Flamengo\" \"5\"", "[2] img:saopaulo_sp \"Jonas Rios\" \"São Paulo\" \"3\"");
            c.Faz("tab 3");
            c.Mostra("[3 \"\" time_y]*", "MvxListView (8 linhas)", "[7] img:saopaulo_sp \"São Paulo\"");
            c.Faz("tab 2");
            c.Mostra("[2 \"\" noticia_y]*", "MvxListView#lvNoticias (3 linhas)", "[1] \"São Paulo e Corinthians empatam no Morumbi\" \"15/05/2025 21:15\"");
            // Visiting each tab counts its list event exactly once.
            Assert.Equal(1, c.Conta("TopScorersList"));
            Assert.Equal(1, c.Conta("TeamsList"));

            var main = c.D.AtividadeAtual;
            c.Faz("row lvNoticias 1");
            c.Em<NoticiaItemActivity>();
            Assert.Equal("https://noticias.example/sao-paulo-corinthians-empate", (string)JObject.Parse(c.Extra("NoticiaItem"))["L"]);
            c.Mostra("WebView#webView url:https://noticias.example/sao-paulo-corinthians-empate", "[up]");
            Assert.Contains(c.D.EventosAnalytics, e => e.StartsWith("NewsItemView "));

            c.Faz("back");
            Assert.Same(main, c.D.AtividadeAtual);
            Assert.Single(c.D.Pilha);
            c.Mostra("MvxListView#lvNoticias (3 linhas)");

            // De volta à tela principal, cada aba escolhida conta uma só vez.
            c.Faz("tab 1");
            // Returning to tab 1 after the news item adds one more count, so each selection counts
            // once and not on every redraw.
            Assert.Equal(2, c.Conta("TopScorersList"));
            c.SemErros();
        }

        [Fact]
        public void Sem_rede_o_app_mostra_as_listas_guardadas_e_avisa()
        {
            // Both launches share the folder, so the lists saved online are the ones read offline.
            string pasta = Celular.PastaComTime();
            var online = Celular.Ligado(pasta);
            // Visiting every tab online makes each list be saved to the folder.
            foreach (var aba in new[] { "tab 1", "tab 2", "tab 3" }) online.Faz(aba);
            online.SemErros();

            // Connectivity is turned off before start; the finally block restores it because
            // CrossConnectivity.Current is shared by later tests.
            var c = Celular.Ligado(pasta, () => CrossConnectivity.Current.IsConnected = false);
            try
            {
                Assert.Contains("Sem conexão com a internet!", c.D.Toasts);
                c.Mostra("TextView \"Oitavas de final\"", "MvxListView#lvJogos (3 linhas)", "\"Flamengo\" \"2\" \"x\" \"1\" \"Palmeiras\"");
                c.Faz("tab 1");
                c.Mostra("\"Rafael Lima\" \"Flamengo\" \"5\"");
                c.Faz("tab 3");
                c.Mostra("MvxListView (8 linhas)");
                c.Faz("tab 2");
                c.Mostra("MvxListView#lvNoticias (3 linhas)");

                // Atualizar relê a aba da cópia guardada.
                File.WriteAllText(Path.Combine(pasta, "noticias.json"),
                    "{\"noticias\":[{\"T\":\"Notícia guardada\",\"D\":\"01/06/2025 10:00\",\"L\":\"https://noticias.example/guardada\",\"Pn\":false}]}");
                c.Faz("menu actionAtualizaDados");
                c.Mostra("MvxListView#lvNoticias (1 linhas)", "[0] \"Notícia guardada\" \"01/06/2025 10:00\"");
                c.SemErros();
            }
            finally
            {
                CrossConnectivity.Current.IsConnected = true;
            }
        }

        [Fact]
        public void Configuracoes_guardam_time_da_lista_e_alertas_e_registram_push()
        {
            var c = Celular.Ligado(Celular.PastaComTime());

            c.Faz("menu actionSettings");
            c.Em<SettingsActivity>();
            c.Mostra("ImageView#ivEscudoMeuTime img:flamengo_rj", "TextView#tvMeuTime \"Flamengo\"", "Switch#swtAlertaGol \"Gols do meu time\" [x]",
                "Switch#swtAlertaGeralMeuTime \"Alertas gerais do meu time\" [x]", "Switch#swtAlertaGeral \"Alertas gerais da Copa do Brasil\" [x]");
            Assert.Contains(c.D.EventosAnalytics, e => e.StartsWith("SettingsView "));

            c.Faz("tap swtAlertaGol");
            c.Esperar();
            Assert.Contains("Preferências atualizadas!", c.D.Toasts);
            var arquivo = JObject.Parse(c.Arquivo("timeFavorito.json"));
            Assert.False((bool)arquivo["alertaGol"]);
            Assert.True((bool)arquivo["alertaGeralMeuTime"]);
            // Turning goal alerts off drops only the goal topic; the team and general topics stay.
            Assert.Equal(new[] { "flamengo_rj", "geral" }, c.D.Topicos);

            c.Faz("tap cdvMeuTime");
            c.Em<ListaTimesActivity>();
            c.Mostra("ListView#timeList (36 linhas)");
            // Picking row 26 saves the new team and returns to settings.
            c.Faz("row timeList 26");
            c.Em<SettingsActivity>();
            c.Esperar();
            c.Mostra("ImageView#ivEscudoMeuTime img:palmeiras_sp", "TextView#tvMeuTime \"Palmeiras\"", "Switch#swtAlertaGol \"Gols do meu time\" [ ]");
            // The goal alert stays off after the team change, and the topics move to the new
            // team's crest.
            Assert.Equal(new[] { "geral", "palmeiras_sp" }, c.D.Topicos);

            c.Faz("up");
            c.Em<MainView>();
            c.Faz("menu actionSettings");
            c.Mostra("TextView#tvMeuTime \"Palmeiras\"", "Switch#swtAlertaGol \"Gols do meu time\" [ ]",
                "Switch#swtAlertaGeralMeuTime \"Alertas gerais do meu time\" [x]");
            // The chosen team is persisted by name in timeFavorito.json.
            Assert.Equal("Palmeiras", (string)JObject.Parse(c.Arquivo("timeFavorito.json"))["timeFavorito"]);
            c.SemErros();
        }

        [Fact]
        public void Primeiro_acesso_pede_o_time_e_registra_os_alertas()
        {
            // A brand-new folder has no saved team, so the choose-team dialog must open.
            var c = Celular.Ligado(ServidorDados.NovaPastaApp());

            c.Mostra("dialog DialogEscolhaTime", "TextView \"Escolha o seu time do coração\"", "ListView#lvEscolhaTime (36 linhas)",
                "[17] ivEscudoTime=img:flamengo_rj tvNomeTime=\"Flamengo\"");
            Assert.Contains(c.D.EventosAnalytics, e => e.StartsWith("ChooseTeamView "));
            // Executar reports that back does not close the dialog, forcing a choice.
            Assert.Contains("o diálogo não fecha com voltar", c.D.Executar("back"));

            // Choosing row 17 saves the team and marks the popup as shown.
            c.Faz("dialog 17");
            c.NaoMostra("dialog");
            var arquivo = JObject.Parse(c.Arquivo("timeFavorito.json"));
            Assert.Equal("Flamengo", (string)arquivo["timeFavorito"]);
            Assert.True((bool)arquivo["mostrouPopupEscolhaTime"]);
            // A first choice turns every alert on: team, general and goal topics.
            Assert.Equal(new[] { "flamengo_rj", "geral", "gol_flamengo_rj" }, c.D.Topicos);
            c.SemErros();
        }

        [Fact]
        public void Menus_avaliar_remover_anuncios_e_sobre()
        {
            var c = Celular.Ligado(Celular.PastaComTime());

            c.Faz("menu actionAvaliarApp");
            // Only the purchase request is recorded; with no completed purchase the ad stays
            // loaded.
            c.Faz("menu actionRemoverAnuncios");
            Assert.Equal(new[] { "remover_anuncios_copadobrasil_parasempre" }, c.D.PedidosCompra);
            c.Mostra("AdView#adView (anúncio carregado)");

            c.Faz("menu actionSobre");
            c.Em<SobreActivity>();
            Assert.Contains(c.D.EventosAnalytics, e => e.StartsWith("AboutView "));
            // Each card is tapped in order; the rate card repeats the store page already opened by
            // the rate menu, hence the doubled first entry.
            foreach (var cartao in new[] { "cdvRate", "cdvInstagram", "cdvTwitter", "cdvFacebook", "cdvOutrosApps", "cdvFeedback" })
                c.Faz("tap " + cartao);
            Assert.Equal(new[]
            {
                "VIEW https://play.google.com/store/apps/details?id=com.copadobrasil.app",
                "VIEW https://play.google.com/store/apps/details?id=com.copadobrasil.app",
                "VIEW https://instagram.com/examplevendor",
                "VIEW https://mobile.twitter.com/examplevendor",
                "VIEW https://m.facebook.com/examplevendor",
                "VIEW https://play.google.com/store/apps/developer?id=ExampleVendor",
                "CHOOSER SEND text/plain EMAIL=support@vendor.example SUBJECT=Feedback - Copa do Brasil (Android)",
            }, c.D.AbertosFora);
            // Up from the about screen returns to the main screen.
            c.Faz("up");
            c.Em<MainView>();
            c.SemErros();
        }
    }
}
