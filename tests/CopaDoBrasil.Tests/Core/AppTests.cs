/*
 * Checks the app start and the status converters against the sample data that the ServidorDados
 * fixture serves. xUnit builds a new instance for each test, so the constructor gives every test a
 * fresh app folder through ServidorDados.NovaPastaApp. The first test repeats what the Android
 * setup does: Initialize, then create the start view model and call Prepare and Initialize, after
 * which the lists and the home banner are loaded. The second test reads status codes 4 and 0 from
 * real sample games. It then feeds the converters raw codes, including the live ones that no
 * sample game has.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using CopaDoBrasil.Converters;
using CopaDoBrasil.ViewModel;
using MvvmCross.Converters;
using Xunit;

namespace CopaDoBrasil.Tests.Core
{
    /// <summary>
    /// Test classes in the same xUnit collection never run in parallel, so these classes can change
    /// shared state in turn, such as the data address and the connectivity flag.
    /// </summary>
    [Collection("app")]
    public class AppTests
    {
        public AppTests(ServidorDados servidor)
        {
            ServidorDados.NovaPastaApp();
        }

        [Fact]
        public async Task Initialize_define_MainViewModel_como_inicio_e_ela_carrega_as_abas()
        {
            var app = new App();
            app.Initialize();

            Assert.Equal(typeof(MainViewModel), app.AppStartViewModelType);

            // What the Android setup does with the app start: create it and run its lifecycle.
            var vm = (MainViewModel)Activator.CreateInstance(app.AppStartViewModelType);
            vm.Prepare();
            await vm.Initialize();

            Assert.Equal("Oitavas de final", vm.NomeFase);
            Assert.Equal(3, vm.Jogos.Count);
            Assert.Equal(3, vm.Artilheiros.Count);
            Assert.Equal(3, vm.Noticias.Count);
            Assert.Equal(8, vm.Times.Count);
            Assert.True(vm.VisibilityMensagemHome);
        }

        [Fact]
        public async Task Converters_de_status_traduzem_o_status_dos_jogos()
        {
            // The sample dates are written day first, as in 14/05/2025, so the culture is set
            // before any status is derived from them.
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            var jogos = await Apoio.JogosDaFaseAtual();
            var encerrado = new JogoViewModel();
            await encerrado.AtualizaDadosAsync(true, jogos[0], 1);
            var futuro = new JogoViewModel();
            await futuro.AtualizaDadosAsync(true, jogos[2], 1);

            IMvxValueConverter desc = new StatusDescConverter(), cor = new StatusDescColorConverter(),
                fundo = new StatusBgConverter(), visivel = new StatusJogoVisibilityConverter();
            // The int status is boxed and passed with a null parameter through IMvxValueConverter,
            // the same entry point the binding uses.
            Func<IMvxValueConverter, int, object> conv = (c, status) => c.Convert(status, typeof(object), null, CultureInfo.CurrentCulture);

            // Pinning the sample game's own status first ties the outputs for code 4 to a game as
            // it really loads, not only to a bare number.
            Assert.Equal(4, encerrado.JogoDetalhe.Status);
            Assert.Equal("finalizado", conv(desc, 4));
            Assert.Equal(System.Drawing.Color.Black, conv(cor, 4));
            Assert.Equal("res:bg_gray_radius_10dp", conv(fundo, 4));
            Assert.Equal("visible", conv(visivel, 4));

            Assert.Equal(0, futuro.JogoDetalhe.Status);
            Assert.Equal(string.Empty, conv(desc, 0));
            Assert.Equal("gone", conv(visivel, 0));

            // Live codes, which the sample matches do not reach.
            Assert.Equal("1º tempo", conv(desc, 1));
            Assert.Equal(System.Drawing.Color.ForestGreen, conv(cor, 2));
            Assert.Equal("res:bg_blue_radius_10dp", conv(fundo, 3));
            Assert.Equal("pênaltis", conv(desc, 7));
            Assert.Equal(System.Drawing.Color.Blue, conv(cor, 7));
            Assert.Equal("finalizado", conv(desc, 8));
        }
    }
}
