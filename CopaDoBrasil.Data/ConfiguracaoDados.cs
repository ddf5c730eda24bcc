using System;

namespace CopaDoBrasil.Data
{
    /// <summary>
    /// Endereço do servidor de dados do torneio. A variável de ambiente COPADOBRASIL_DADOS_URL
    /// substitui o prefixo de todos os serviços; sem ela, fica o endereço de produção.
    /// </summary>
    public static class ConfiguracaoDados
    {
        public static string UrlDados
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("COPADOBRASIL_DADOS_URL");
                return !string.IsNullOrEmpty(url) ? url : "https://dados-torneio.example/json/data/";
            }
        }
    }
}
