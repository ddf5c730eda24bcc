namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Linha da escalação: o jogador do mandante ao lado do jogador do visitante.
    /// </summary>
    public class EscalacaoJogador
    {
        public int? NumberT1 { get; set; }
        public string NameT1 { get; set; }
        public int? NumberT2 { get; set; }
        public string NameT2 { get; set; }
    }
}
