namespace TorlaVia.Languages
{
    /// <summary>
    /// Texts of the point property inputs of easyOD. The language table is not part of the
    /// project, so every text is empty.
    /// </summary>
    public class property
    {
        public static readonly property _Instance = new property();

        public readonly string slopeQestion = string.Empty;
        public readonly string offsetToReferenzQestion = string.Empty;
        public readonly string absoluteElevQuestion = string.Empty;
        public readonly string invalidValue = string.Empty;
        public readonly string missingValue = string.Empty;
    }
}
