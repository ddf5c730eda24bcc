namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Vídeo de um jogo (id do YouTube ou URL externa).
    /// </summary>
    public class Video
    {
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string VideoId { get; set; }
        public string VideoUrlExt { get; set; }
    }
}
