namespace lorsaTra
{
    /// <summary>
    /// Texts of the GM group tree. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class Tableconstants
    {
        internal static string IDS_CAPTION_ERROR => string.Empty;
        internal static string IDS_CAPTION_WARNING => string.Empty;
        internal static string IDS_CTRL_EASYGM_GROUP_OBJECT => string.Empty;
        internal static string IDS_GROUP_NAME_UNGROUPED => string.Empty;
        internal static string IDS_MESSAGE_INTERNAL_ERROR => string.Empty;
        internal static string IDS_MESSAGE_PLEASE_SELECT_OBJECTS_TO_ADD => string.Empty;
        internal static string IDS_MESSAGE_PLEASE_SELECT_OBJECTS_TO_REMOVE => string.Empty;
        internal static string IDS_NODE_NAME => string.Empty;
        internal static string IDS_SIDE_WARNING_OBJECT_GROUP_NOT_CONSISTENT_FPPT => string.Empty;
    }
}
