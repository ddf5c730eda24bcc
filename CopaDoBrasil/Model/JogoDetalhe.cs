namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Jogo exibido na tela do jogo (uma das pernas de um Jogo, mais o placar e o status online).
    /// </summary>
    public class JogoDetalhe
    {
        public string T1 { get; set; }
        public string Et1 { get; set; }
        public string T2 { get; set; }
        public string Et2 { get; set; }
        public string Dj { get; set; }
        public string Hj { get; set; }
        public string L { get; set; }
        public string DhJ { get; set; }
        public string Dt { get; set; }
        public int? S { get; set; }
        public int? M { get; set; }
        public string A { get; set; }
        public string Pnt { get; set; }
        public int? Gt1 { get; set; }
        public int? Gt2 { get; set; }
        public bool PenaltiVisible { get; set; }
        public int Status { get; set; }
    }
}
