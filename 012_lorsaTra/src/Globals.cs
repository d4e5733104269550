namespace lorsaTra
{
    /// <summary>
    /// Language resources of the axis module by key. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class Globals
    {
        internal static string getLangRes(string key)
        {
            return string.Empty;
        }
    }
}
