/*
 * Covers JogoViewModel's detail, events, line-up, video and alert loading. LoadData returns before
 * its event and line-up loads finish, so those tests poll with Apoio.Esperar. AtualizaDadosAsync
 * can simply be awaited. The line-up rules are checked against files written by the test and
 * served by ServidorRespostas, which replaces the sample server's address while it is open.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using CopaDoBrasil.Model;
using CopaDoBrasil.ViewModel;
using Xunit;

namespace CopaDoBrasil.Tests.Core
{
    [Collection("app")]
    public class JogoViewModelTests
    {
        public JogoViewModelTests(ServidorDados servidor)
        {
            ServidorDados.NovaPastaApp();
        }

        [Fact]
        public async Task LoadData_traz_eventos_escalacao_e_video()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            // Index 0 of the current phase is Flamengo x Palmeiras, which is finished and has
            // events, a line-up and a video.
            var jogo = (await Apoio.JogosDaFaseAtual())[0];
            var vm = new JogoViewModel();

            vm.LoadData(jogo, true);
            // The video flag is part of the wait because it is set by a separate load that can
            // finish after the events and the line-up.
            await Apoio.Esperar(() => !vm.IsWorkingEventos && !vm.IsWorkingEscalacao && vm.VideoVisibility);

            Assert.Equal("Flamengo", vm.JogoDetalhe.T1);
            Assert.Equal(2, vm.JogoDetalhe.Gt1);
            Assert.Equal(1, vm.JogoDetalhe.Gt2);
            Assert.Equal(9, vm.Eventos.Count);
            Assert.Equal("4-3-3", vm.EscalacaoLocal.Formation);
            Assert.Equal(11, vm.Titulares.Count);
            Assert.Equal("Paulo Reis", vm.Titulares[0].NameT1);
            Assert.Equal("Sérgio Vaz", vm.Titulares[0].NameT2);
            Assert.Equal("fla-pal-ida", vm.VideoIdYoutube);
        }

        [Fact]
        public async Task AtualizaDados_recarrega_a_perna_pedida()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            var jogo = (await Apoio.JogosDaFaseAtual())[1];
            var vm = new JogoViewModel();

            // The awaited form finishes every load before it returns, so the asserts need no
            // polling.
            await vm.AtualizaDadosAsync(true, jogo, 1);

            // São Paulo x Corinthians has a line-up file but no events file.
            Assert.False(vm.IsWorkingDetalhes);
            Assert.Equal("São Paulo", vm.JogoDetalhe.T1);
            Assert.Equal(8, vm.JogoDetalhe.Status);
            // A missing events file shows as this message rather than as a failure, and the
            // line-up still loads.
            Assert.Equal("Nenhum evento para esse jogo", vm.MsgErro);
            Assert.Equal(11, vm.Titulares.Count);
            Assert.Equal("Nelson Cruz", vm.Titulares[0].NameT2);
        }

        [Fact]
        public async Task Alerta_do_jogo_vem_de_alertJogo()
        {
            var vm = new JogoViewModel();

            // Reads the alertJogo block of _mensagensAlertas.json; MainViewModel reads alertHome
            // from the same file.
            await vm.BuscaDadosMensagemAlerta();

            Assert.True(vm.VisibilityMensagemJogo);
            Assert.Equal("Acompanhe os lances ao vivo", vm.MensagemJogo);
            Assert.Equal("https://noticias.example/ao-vivo", vm.LinkJogo);
            Assert.Equal("#FFFFFF", vm.CorMensagemJogo);
            Assert.Equal("#006633", vm.CorBackgroundMensagemJogo);
        }

        [Fact]
        public async Task LoadData_escolhe_ida_ou_volta()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            var jogos = await Apoio.JogosDaFaseAtual();
            var vm = new JogoViewModel();

            vm.LoadData(jogos[0], true);
            // These asserts run before any wait, which shows that LoadData fills JogoDetalhe
            // before it returns and only events and line-up load in the background.
            Assert.Equal("Flamengo", vm.JogoDetalhe.T1);
            Assert.Equal("Maracanã", vm.JogoDetalhe.L);
            Assert.Equal("14/05/2025 21:30", vm.JogoDetalhe.Dt);
            Assert.False(vm.JogoDetalhe.PenaltiVisible);
            // Waiting here lets each leg's background loads end before the next LoadData starts
            // new ones on the same view model.
            await Apoio.Esperar(() => !vm.IsWorkingEventos && !vm.IsWorkingEscalacao);

            // With false the second leg is shown: the home side swaps, so Palmeiras is T1 and
            // Flamengo's shield moves to Et2, and the 4 x 3 shootout makes the penalty line
            // visible.
            vm.LoadData(jogos[0], false);
            Assert.Equal("Palmeiras", vm.JogoDetalhe.T1);
            Assert.Equal("flamengo_rj", vm.JogoDetalhe.Et2);
            Assert.Equal("Allianz Parque", vm.JogoDetalhe.L);
            Assert.Equal("4 x 3", vm.JogoDetalhe.Pnt);
            Assert.True(vm.JogoDetalhe.PenaltiVisible);
            await Apoio.Esperar(() => !vm.IsWorkingEventos && !vm.IsWorkingEscalacao);

            // A second leg still to come: not started.
            vm.LoadData(jogos[1], false);
            Assert.Equal("Corinthians", vm.JogoDetalhe.T1);
            Assert.Equal(0, vm.JogoDetalhe.Status);
            await Apoio.Esperar(() => !vm.IsWorkingEventos && !vm.IsWorkingEscalacao);
        }

        [Fact]
        public async Task Linhas_de_evento_lado_icones_e_textos()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            var vm = new JogoViewModel();

            await vm.AtualizaDadosAsync(true, (await Apoio.JogosDaFaseAtual())[0], 1);
            // Rows follow the order of the events file; the indexes below are positions in the
            // Flamengo x Palmeiras sample.
            var ev = vm.Eventos;

            // "lt" fills the team 1 side only; an assist gets its prefix; MA null ends in "min ".
            Assert.Equal("iconBall", ev[0].EventoT1);
            Assert.Equal("Rafael Lima", ev[0].NomeJogadorT1);
            Assert.Equal("Assist.: Caio Souza", ev[0].NomeAssistenteT1);
            Assert.Equal("1º T | 12 min ", ev[0].MomentoEventoT1);
            Assert.True(ev[0].EventoAssistenteVisibilityT1);
            Assert.Null(ev[0].EventoT2);
            // Any other NT fills the team 2 side; MA is shown as added time.
            Assert.Equal("iconYellowCard", ev[1].EventoT2);
            Assert.False(ev[1].EventoAssistenteVisibilityT2);
            Assert.Null(ev[1].EventoT1);
            Assert.Equal("1º T | 45 min (2+)", ev[2].MomentoEventoT2);
            // Index 8 is the last of the nine events counted in
            // LoadData_traz_eventos_escalacao_e_video.
            Assert.Equal("iconRedCard", ev[8].EventoT2);
            // "s": two icons, and NA as it stands.
            Assert.Equal("iconUp", ev[3].EventoT1);
            Assert.Equal("iconDown", ev[3].EventoAssistenteT1);
            Assert.Equal("Caio Souza", ev[3].NomeAssistenteT1);
            // "pp": fixed text in place of NA.
            Assert.Equal("iconNoGoal", ev[5].EventoT2);
            Assert.Equal("pênalti perdido", ev[5].NomeAssistenteT2);
        }

        [Fact]
        public async Task Escalacao_exige_11_titulares_e_mostra_ate_12_reservas()
        {
            // Builds one team's line-up JSON with a null Formation, starters numbered 1 up and
            // named T1, T2 and so on, and substitutes numbered from 21 and named R1, R2 and so on.
            string Time(int titulares, int reservas) =>
                "{\"Formation\":null,\"StartXI\":[" + string.Join(",", Enumerable.Range(1, titulares).Select(n => "{\"Player\":{\"Number\":" + n + ",\"Name\":\"T" + n + "\"}}")) +
                "],\"Substitutes\":[" + string.Join(",", Enumerable.Range(1, reservas).Select(n => "{\"Player\":{\"Number\":" + (20 + n) + ",\"Name\":\"R" + n + "\"}}")) + "]}";
            // The file name is built from T1 and T2 as "a_x_b". In a_x_b team one has only 10
            // starters. In c_x_d team one has 14 substitutes and team two has one.
            var arquivos = new Dictionary<string, string>
            {
                ["escalacao/a_x_b.json"] = "{\"lineups\":[" + Time(10, 3) + "," + Time(11, 3) + "]}",
                ["escalacao/c_x_d.json"] = "{\"lineups\":[" + Time(11, 14) + "," + Time(11, 1) + "]}",
            };
            var vm = new JogoViewModel();

            using (new ServidorRespostas(arquivos))
            {
                await vm.EscalacaoJogoAsync(false, true, new JogoDetalhe { T1 = "A", T2 = "B" });
                // Ten starters on one side are enough to reject the whole line-up, even though the
                // other side has eleven.
                Assert.False(vm.EscalacaoVisibility);
                Assert.True(vm.MsgErroEscalacaoVisibility);
                Assert.Equal("Erro ao carregar escalação do jogo", vm.MsgErroEscalacao);

                await vm.EscalacaoJogoAsync(false, true, new JogoDetalhe { T1 = "C", T2 = "D" });
                Assert.True(vm.EscalacaoVisibility);
                Assert.False(vm.MsgErroEscalacaoVisibility);
                // A null Formation hides the tactical scheme but still lets the line-up show.
                Assert.False(vm.EsquemaTaticoVisibility);
                // Substitute rows pair team one's Nth with team two's Nth. Team one's 14 are cut
                // to 12 rows, and team two's single R1 fills only row 0, so row 11 has a null
                // NameT2.
                Assert.Equal(12, vm.Reservas.Count);
                Assert.Equal("R1", vm.Reservas[0].NameT2);
                Assert.Equal("R12", vm.Reservas[11].NameT1);
                Assert.Null(vm.Reservas[11].NameT2);
            }
        }
    }
}
