namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Notícia: título (T), data (D), URL da matéria (L); Pn indica que veio de notificação.
    /// </summary>
    public class Noticia
    {
        public string T { get; set; }
        public string D { get; set; }
        public string L { get; set; }
        public bool Pn { get; set; }
    }
}
