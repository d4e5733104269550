namespace isl_messageBuilding
{
    /// <summary>
    /// Builds the text of a module message. The table of localized texts is not part of the
    /// project, so the message is its identifier.
    /// </summary>
    public class baseModuleMsgConstructor
    {
        public static baseModuleMsgConstructor _Instance { get; } = new baseModuleMsgConstructor();

        public string buildLocalizedMessage(messagesIDs id)
        {
            return id.ToString();
        }
    }
}
