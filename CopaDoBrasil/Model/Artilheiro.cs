namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Artilheiro: jogador (N), time (T), escudo do time e gols (G).
    /// </summary>
    public class Artilheiro
    {
        public string N { get; set; }
        public string T { get; set; }
        public string EscudoTime { get; set; }
        public int G { get; set; }
    }
}
