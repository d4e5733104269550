namespace TorlaVia.Languages
{
    /// <summary>
    /// General texts of easyOD. The language table is not part of the project, so every text is
    /// empty.
    /// </summary>
    public class general
    {
        public static readonly general _Instance = new general();

        public readonly string attention = string.Empty;
    }
}
