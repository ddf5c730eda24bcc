/*
 * Builds the fixed set of favourite-team choices as Time objects holding only a display name and a
 * crest name. This set is separate from the server's team list that MainViewModel loads.
 * DialogEscolhaTime shows this list in its adapter and maps a tapped row back to an entry by
 * position.
 */
using System.Collections.Generic;
using CopaDoBrasil.Model;

namespace CopaDoBrasil.Droid
{
    /// <summary>
    /// Teams offered as favourite in the settings and in the first-launch chooser: "Nenhum" first,
    /// then the clubs in alphabetical order. Each crest is a name in Resource.Drawable.
    /// </summary>
    public static class ListaTimes
    {
        /// <summary>
        /// Each call returns a new list and new Time objects, so a caller that changes its copy
        /// does not affect the next caller.
        /// </summary>
        public static List<Time> TimesParticipantes()
        {
            // Order matters: the chooser looks up the tapped row by index in this same list, which
            // is why entries can be inserted or reordered as long as the adapter and the lookup
            // share one list. The first name must stay exactly "Nenhum", because DialogEscolhaTime
            // compares against that string to decide that no team was chosen; its crest is the
            // blank one. Accented names such as "São Paulo" are passed on unchanged as the saved
            // favourite name.
            return new List<Time>
            {
                new Time { N = "Nenhum", EscudoTime = "_blankescudo" },
                new Time { N = "América-MG", EscudoTime = "america_mg" },
                new Time { N = "Athletico-PR", EscudoTime = "athletico_pr" },
                new Time { N = "Atlético-GO", EscudoTime = "atletico_go" },
                new Time { N = "Atlético-MG", EscudoTime = "atletico_mg" },
                new Time { N = "Avaí", EscudoTime = "avai_sc" },
                new Time { N = "Bahia", EscudoTime = "bahia_ba" },
                new Time { N = "Botafogo", EscudoTime = "botafogo_rj" },
                new Time { N = "Ceará", EscudoTime = "ceara_ce" },
                new Time { N = "Chapecoense", EscudoTime = "chapecoense_sc" },
                new Time { N = "Corinthians", EscudoTime = "corinthians_sp" },
                new Time { N = "Coritiba", EscudoTime = "coritiba_pr" },
                new Time { N = "CRB", EscudoTime = "crb_al" },
                new Time { N = "Criciúma", EscudoTime = "criciuma_sc" },
                new Time { N = "Cruzeiro", EscudoTime = "cruzeiro_mg" },
                new Time { N = "CSA", EscudoTime = "csa_al" },
                new Time { N = "Cuiabá", EscudoTime = "cuiaba_mt" },
                new Time { N = "Flamengo", EscudoTime = "flamengo_rj" },
                new Time { N = "Fluminense", EscudoTime = "fluminense_rj" },
                new Time { N = "Fortaleza", EscudoTime = "fortaleza_ce" },
                new Time { N = "Goiás", EscudoTime = "goias_go" },
                new Time { N = "Grêmio", EscudoTime = "gremio_rs" },
                new Time { N = "Guarani", EscudoTime = "guarani_sp" },
                new Time { N = "Internacional", EscudoTime = "internacional_rs" },
                new Time { N = "Juventude", EscudoTime = "juventude_rs" },
                new Time { N = "Náutico", EscudoTime = "nautico_pe" },
                new Time { N = "Palmeiras", EscudoTime = "palmeiras_sp" },
                new Time { N = "Paysandu", EscudoTime = "paysandu_pa" },
                new Time { N = "Ponte Preta", EscudoTime = "pontepreta_sp" },
                new Time { N = "Red Bull Bragantino", EscudoTime = "redbullbragantino_sp" },
                new Time { N = "Remo", EscudoTime = "remo_pa" },
                new Time { N = "Santos", EscudoTime = "santos_sp" },
                new Time { N = "São Paulo", EscudoTime = "saopaulo_sp" },
                new Time { N = "Sport", EscudoTime = "sport_pe" },
                new Time { N = "Vasco da Gama", EscudoTime = "vasco_rj" },
                new Time { N = "Vitória", EscudoTime = "vitoria_ba" },
            };
        }
    }
}
