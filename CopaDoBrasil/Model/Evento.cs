namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Evento de um jogo: NT, TE, NJ, NA, EJ, ME e MA vêm do JSON; os membros T1/T2 são a linha montada pela JogoViewModel.
    /// </summary>
    public class Evento
    {
        public string NT { get; set; }
        public string TE { get; set; }
        public string NJ { get; set; }
        public string NA { get; set; }
        public int? EJ { get; set; }
        public int? ME { get; set; }
        public string MA { get; set; }

        public string EventoT1 { get; set; }
        public string EventoAssistenteT1 { get; set; }
        public string MomentoEventoT1 { get; set; }
        public string NomeJogadorT1 { get; set; }
        public string NomeAssistenteT1 { get; set; }
        public bool EventoAssistenteVisibilityT1 { get; set; }

        public string EventoT2 { get; set; }
        public string EventoAssistenteT2 { get; set; }
        public string MomentoEventoT2 { get; set; }
        public string NomeJogadorT2 { get; set; }
        public string NomeAssistenteT2 { get; set; }
        public bool EventoAssistenteVisibilityT2 { get; set; }
    }
}
