namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Confronto de uma fase: membros J1 para o jogo de ida, J2 para o de volta (T1J2 vazio quando não há volta).
    /// </summary>
    public class Jogo
    {
        public string T1J1 { get; set; }
        public string EscudoT1J1 { get; set; }
        public string T2J1 { get; set; }
        public string EscudoT2J1 { get; set; }
        public string DtJ1 { get; set; }
        public string HrJ1 { get; set; }
        public string LJ1 { get; set; }
        public string DhJ1 { get; set; }
        public int? SJ1 { get; set; }
        public int? MJ1 { get; set; }
        public string AJ1 { get; set; }
        public string PntJ1 { get; set; }
        public int? Gt1J1 { get; set; }
        public int? Gt2J1 { get; set; }

        public string T1J2 { get; set; }
        public string EscudoT1J2 { get; set; }
        public string T2J2 { get; set; }
        public string EscudoT2J2 { get; set; }
        public string DtJ2 { get; set; }
        public string HrJ2 { get; set; }
        public string LJ2 { get; set; }
        public string DhJ2 { get; set; }
        public int? SJ2 { get; set; }
        public int? MJ2 { get; set; }
        public string AJ2 { get; set; }
        public string PntJ2 { get; set; }
        public int? Gt1J2 { get; set; }
        public int? Gt2J2 { get; set; }

        /// <summary>Aberto por notificação: o voltar da tela do jogo abre a MainView.</summary>
        public bool Pn { get; set; }
    }
}
