namespace brisaVia
{
    /// <summary>
    /// Kinds of objects the module creates itself; their names are the object type texts.
    /// </summary>
    public static class Enums
    {
        public enum SystemObjects
        {
            UserGap
        }
    }
}
