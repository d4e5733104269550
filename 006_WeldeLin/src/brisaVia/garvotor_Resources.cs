namespace brisaVia
{
    /// <summary>
    /// Resource tables of the print lists, by table name. The tables are not part of the project,
    /// so every text is empty.
    /// </summary>
    public static class garvotor_Resources
    {
        public static class StaticResources
        {
            public static Table getRM(string tableName)
            {
                return new Table();
            }
        }

        public class Table
        {
            public string GetString(string name)
            {
                return string.Empty;
            }
        }
    }
}
