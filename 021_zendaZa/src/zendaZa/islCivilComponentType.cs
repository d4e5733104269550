namespace zendaZa
{
    /// <summary>
    /// Component type values of civil parts, spelled as ComponentBase.islComponentType gives them.
    /// </summary>
    public static class islCivilComponentType
    {
        public const string wall = "Wall";
    }
}
