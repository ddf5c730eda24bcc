using System;
using System.Globalization;
using System.Text;
using CopaDoBrasil.Model;
using Plugin.Connectivity;

namespace CopaDoBrasil
{
    /// <summary>
    /// Funções comuns ao core e às telas do Droid
    /// </summary>
    public static class Util
    {
        private static readonly CultureInfo culturaBrasil = new CultureInfo("pt-BR");

        /// <summary>
        /// Indica se o aparelho está conectado
        /// </summary>
        public static bool NetWorkAvailable()
        {
            return CrossConnectivity.Current.IsConnected;
        }

        /// <summary>
        /// Remove os acentos do texto: "São Paulo" fica "Sao Paulo", "ç" fica "c".
        /// </summary>
        public static string RemoveAcento(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return texto;

            StringBuilder sb = new StringBuilder();
            foreach (char c in texto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Nome dos arquivos do jogo no servidor (jogos/, escalacao/, videos/), o mesmo que
        /// EventosJogoAsync monta: "São Paulo" contra "Time B" dá "sao_paulo_x_time_b".
        /// </summary>
        public static string BuscaNomeArquivo(JogoDetalhe jogo)
        {
            var t1x = RemoveAcento(jogo.T1.ToLower().Replace(" ", "_"));
            var t2x = RemoveAcento(jogo.T2.ToLower().Replace(" ", "_"));
            return t1x + "_x_" + t2x;
        }

        /// <summary>
        /// Nome do drawable do ícone de um tipo de evento (TE); tipo desconhecido dá "_semlance".
        /// </summary>
        public static string BuscaImagemEvento(string te)
        {
            switch (te)
            {
                case "g":   // gol
                case "gc":  // gol contra
                    return "iconBall";
                case "ca":  // cartão amarelo
                    return "iconYellowCard";
                case "cv":  // cartão vermelho
                    return "iconRedCard";
                case "s":   // substituição (a linha mostra "sup" e "sdown")
                case "sup": // entra
                    return "iconUp";
                case "sdown": // sai
                    return "iconDown";
                case "pp":  // pênalti perdido
                    return "iconNoGoal";
                default:
                    return "_semlance";
            }
        }

        /// <summary>
        /// Código de status do jogo lido pelos converters: S quando o servidor informa, senão pela
        /// data (pt-BR "dd/MM/yyyy HH:mm") no horário de Brasília: antes do início 0, depois 8
        /// (finalizado). Data vazia ou inválida dá 0. M e A não mudam o código.
        /// </summary>
        public static int BuscaStatusJogo(string date, int? s, int? m, string a)
        {
            if (s.HasValue)
                return s.Value;

            DateTime dataJogo;
            if (string.IsNullOrEmpty(date) || !DateTime.TryParse(date, culturaBrasil, DateTimeStyles.None, out dataJogo))
                return 0;

            // Brasília fica em UTC-3 o ano todo (sem horário de verão desde 2019).
            DateTime agoraBrasilia = DateTime.UtcNow.AddHours(-3);
            return agoraBrasilia < dataJogo ? 0 : 8;
        }
    }
}
