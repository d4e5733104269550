namespace bridaVik
{
    public enum ResourceTypeEnum
    {
        Common
    }

    /// <summary>
    /// Keys of the general resource texts.
    /// </summary>
    public static class Constant
    {
        public static class Common
        {
            public const string generalError = nameof(generalError);
        }
    }

    /// <summary>
    /// General resource texts by kind and key. The resource table is not part of the project, so
    /// every text is empty.
    /// </summary>
    public static class Module_functions
    {
        public static string GetString(ResourceTypeEnum type, string key)
        {
            return string.Empty;
        }
    }
}
