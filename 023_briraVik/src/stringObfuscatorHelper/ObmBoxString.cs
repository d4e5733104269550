namespace stringObfuscatorHelper.ObmBox
{
    /// <summary>
    /// String helper of the obfuscator. The texts handed in are written out in the code, so a text
    /// is given back as it is.
    /// </summary>
    public static class ObmBoxString
    {
        public static string ukdA65LX3oXqGeUTgMOFeHsTxPX(string text)
        {
            return text;
        }
    }
}
