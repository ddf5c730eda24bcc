/*
 * Checks Util.BuscaStatusJogo: a given S always wins. With S null, a past kickoff gives 8, while a
 * future, empty or unreadable date gives 0. The culture is pt-BR so dates parse day first.
 */
using System.Globalization;
using Xunit;

namespace CopaDoBrasil.Tests.Core
{
    public class UtilTests
    {
        [Fact]
        public void Status_vem_de_S_quando_ha_senao_da_data()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            // An S of 2 is returned as is, even with 60 in the third argument.
            Assert.Equal(2, Util.BuscaStatusJogo("14/05/2025 21:30", 2, 60, null));
            Assert.Equal(0, Util.BuscaStatusJogo("14/05/2025 21:30", 0, null, null));
            Assert.Equal(8, Util.BuscaStatusJogo("14/05/2025 21:30", null, null, null));
            Assert.Equal(0, Util.BuscaStatusJogo("22/07/2030 21:30", null, null, null));
            Assert.Equal(0, Util.BuscaStatusJogo("", null, null, null));
            Assert.Equal(0, Util.BuscaStatusJogo("sem data", null, null, null));
        }
    }
}
