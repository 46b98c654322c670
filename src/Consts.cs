namespace ReAlchemy
{
    /// <summary>
    /// The game edition the calculator works for; each has its own database and player settings.
    /// </summary>
    public enum GameMode
    {
        Vanilla,
        Enderal
    }
}
