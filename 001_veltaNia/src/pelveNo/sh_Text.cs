namespace pelveNo
{
    /// <summary>
    /// Looks texts of the cost carrier dialogs up by key. The program ships no text dictionary,
    /// so the key, which is the text itself, is given back.
    /// </summary>
    public static class sh_Text
    {
        public static string getTextFromDictionary(string key)
        {
            return key;
        }
    }
}
