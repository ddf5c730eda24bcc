namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Time: nome (N) e nome do drawable do escudo.
    /// </summary>
    public class Time
    {
        public string N { get; set; }
        public string EscudoTime { get; set; }
    }
}
