namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class garvotor_Common
    {
        public class Management
        {
            public static Management get()
            {
                return new Management();
            }

            public string getText(int number, string defaultText)
            {
                return string.Empty;
            }
        }
    }
}
