using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using CopaDoBrasil.Droid;
using Newtonsoft.Json.Linq;
using Stubs.Device;
using Xunit;

namespace CopaDoBrasil.Tests.Droid
{
    /// <summary>
    /// O celular dos testes: liga o app pelo launcher no Stubs.Device, executa comandos como uma
    /// pessoa e guarda a última tela. Cada comando tem de dar certo e deixar o app ocioso.
    /// </summary>
    internal sealed class Celular
    {
        public static readonly CultureInfo PtBr = new CultureInfo("pt-BR");

        public Dispositivo D { get; } = new Dispositivo();

        public string Tela { get; private set; }

        public string Pasta { get; }

        public Celular(string pasta) { Pasta = pasta; }

        /// <summary>Pasta nova com o arquivo do time favorito de quem já escolheu o time.</summary>
        public static string PastaComTime(string time = "Flamengo", string escudo = "flamengo_rj", bool alertasDoTime = true,
            bool mostrouPopup = true, double horasDesdeRegistro = 1, bool alertaGeral = true)
        {
            string pasta = ServidorDados.NovaPastaApp();
            var arquivo = new JObject
            {
                ["timeFavorito"] = time,
                ["escudoTime"] = escudo,
                ["alertaGol"] = alertasDoTime,
                ["alertaGeralMeuTime"] = alertasDoTime,
                ["alertaGeral"] = alertaGeral,
            };
            if (mostrouPopup) arquivo["mostrouPopupEscolhaTime"] = true;
            arquivo["updated"] = DateTime.Now.AddHours(-horasDesdeRegistro).ToString(PtBr);
            File.WriteAllText(Path.Combine(pasta, "timeFavorito.json"), arquivo.ToString());
            return pasta;
        }

        public static Celular Ligado(string pasta, Action antes = null)
        {
            var c = new Celular(pasta);
            PCLStorage.FileSystem.LocalStoragePath = pasta;
            antes?.Invoke();
            c.D.Iniciar();
            c.Tela = c.D.Tela();
            Assert.DoesNotContain("ainda está ocupado", c.Tela);
            return c;
        }

        public string Faz(string comando)
        {
            Tela = D.Executar(comando);
            Assert.DoesNotContain("erro:", Tela);
            Assert.DoesNotContain("ainda está ocupado", Tela);
            return Tela;
        }

        /// <summary>Deixa o tempo passar (as configurações avisam e ligam os switches depois de 1 s).</summary>
        public void Esperar(int ms = 1200)
        {
            Tela = D.Esperar(ms);
            Assert.DoesNotContain("erro:", Tela);
        }

        /// <summary>Abre uma tela pelo sistema, como uma notificação abriria, com um extra JSON.</summary>
        public void Abre<TAtividade>(string extra, JObject valor)
        {
            var contexto = Application.Context;
            contexto.StartActivity(new Intent(contexto, typeof(TAtividade)).PutExtra(extra, valor.ToString()));
            D.RunUntilIdle();
            Tela = D.Tela();
        }

        public string Extra(string nome) => D.AtividadeAtual.Intent.GetStringExtra(nome);

        public string Arquivo(string nome) => File.ReadAllText(Path.Combine(Pasta, nome));

        public void Mostra(params string[] trechos)
        {
            foreach (var t in trechos) Assert.True(Tela.Contains(t), "FALTA " + t + "\n" + Tela);
        }

        public void NaoMostra(params string[] trechos)
        {
            foreach (var t in trechos) Assert.DoesNotContain(t, Tela);
        }

        public void Em<TAtividade>() => Assert.IsType<TAtividade>(D.AtividadeAtual);

        public int Conta(string evento) => D.EventosAnalytics.Count(e => e.StartsWith(evento + " "));

        public void SemErros() => Assert.Empty(D.Erros);

        /// <summary>Uma linha de oitavas.json, com o início da ida relativo a agora em Brasília.</summary>
        public static JObject Jogo(int linha, double horasDesdeIda, bool pn)
        {
            var jogo = (JObject)JObject.Parse(File.ReadAllText(Path.Combine(ServidorDados.PastaDados, "oitavas.json")))["jogos"][linha];
            jogo["DhJ1"] = UtilDroid.GetDateTimeBrasilia().AddHours(-horasDesdeIda).ToString("dd/MM/yyyy HH:mm", PtBr);
            jogo["Pn"] = pn;
            return jogo;
        }
    }
}
