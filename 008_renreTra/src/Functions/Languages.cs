namespace renreTra.Functions
{
    /// <summary>
    /// Keys of the language store of the tool messages. The store itself is not part of the
    /// project, so every text is empty.
    /// </summary>
    public static class Languages
    {
        public enum LanguageResources
        {
            MSG_ToolLine_DeleteLine_SelectLine,
            MSG_ToolLine_DeleteLine_Select,
            MSG_ToolLine_MovePoint_EditLine,
            MSG_gbAll_PressEsc,
            MSG_gbAll_ObjectDeleted
        }

        public enum LanguageUsage
        {
            AppMessage
        }

        public class StringTable
        {
            public string GetString(LanguageResources key, LanguageUsage usage)
            {
                return string.Empty;
            }
        }
    }
}
