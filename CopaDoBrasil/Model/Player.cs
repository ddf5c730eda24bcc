namespace CopaDoBrasil.Model
{
    /// <summary>
    /// Jogador de uma escalação.
    /// </summary>
    public class Player
    {
        public int? Number { get; set; }
        public string Name { get; set; }
    }
}
