namespace lorlaZa
{
    /// <summary>
    /// Texts of the graphic's controls by number. The text table is not part of the project, so
    /// every text is empty.
    /// </summary>
    public class GraphicControlManager
    {
        public GraphicControlLanguage Language { get; } = new GraphicControlLanguage();
    }
}
