namespace pelvaRio
{
    /// <summary>
    /// Interface für einen Meldungseintrag des Debugging-Werkzeugs (Text und Farbe).
    /// </summary>
    public interface IDebugMessageEntry
    {
    }
}
