namespace lorlaZa
{
    /// <summary>
    /// Text lookup of GraphicControlManager; without the text table every text is empty.
    /// </summary>
    public class GraphicControlLanguage
    {
        public string GetText(int textId, int index, string[] arguments)
        {
            return string.Empty;
        }
    }
}
