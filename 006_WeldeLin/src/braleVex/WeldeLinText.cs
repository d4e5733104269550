namespace braleVex
{
    /// <summary>
    /// The module's hidden string table, read by text id. The table is not part of the project,
    /// so every text is empty.
    /// </summary>
    internal static class WeldeLinText
    {
        internal static string GetGarvotorString(int id)
        {
            return string.Empty;
        }
    }

    // Text ids of the hidden string table used by XfrmGlobalFinalization.
    internal static class U5273 { internal const int isKostText = 5273; }
    internal static class U8600 { internal const int isKostText = 8600; }
    internal static class U8601 { internal const int isKostText = 8601; }
    internal static class U8602 { internal const int isKostText = 8602; }
    internal static class U8603 { internal const int isKostText = 8603; }
    internal static class U8618 { internal const int isKostText = 8618; }
    internal static class U8619 { internal const int isKostText = 8619; }
}
