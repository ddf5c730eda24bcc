using System.Collections.Generic;

namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Escalação de um time: esquema tático, titulares e reservas.
    /// </summary>
    public class Lineups
    {
        public string Formation { get; set; }
        public List<LineupPlayer> StartXI { get; set; }
        public List<LineupPlayer> Substitutes { get; set; }
    }

    /// <summary>
    /// Item de StartXI ou Substitutes, que traz o jogador em Player.
    /// </summary>
    public class LineupPlayer
    {
        public Player Player { get; set; }
    }
}
