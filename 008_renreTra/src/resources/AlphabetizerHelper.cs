namespace renreTra.resources
{
    /// <summary>
    /// Name store of the obfuscator: gives a designer name by its number. The store is not part of
    /// the project, so every name is empty.
    /// </summary>
    internal static class AlphabetizerHelper
    {
        internal static readonly NameStore AL = new NameStore();

        internal class NameStore
        {
            public string this[int index]
            {
                get { return string.Empty; }
            }
        }
    }
}
