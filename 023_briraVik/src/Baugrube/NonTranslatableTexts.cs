namespace Baugrube
{
    /// <summary>
    /// Fixed names of easyBA (node type, icon, sort key): each name is its own key.
    /// </summary>
    public static class NonTranslatableTexts
    {
        public const string BG_ModuleName = nameof(BG_ModuleName);
        public const string BG_IconName = nameof(BG_IconName);
        public const string NODE_SORT_STRING_ALLWAYS_LAST_MASTERDATA = nameof(NODE_SORT_STRING_ALLWAYS_LAST_MASTERDATA);
        public const string BG_ModuleDisplayName = nameof(BG_ModuleDisplayName);
    }
}
