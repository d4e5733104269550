namespace isl_messageBuilding
{
    /// <summary>
    /// Identifiers of the localized module messages.
    /// </summary>
    public enum messagesIDs
    {
        MID_WallCanNotBeChangedByItsLinkToCoverData,
        MID_HB_OpeningSizeCanNotBeModified
    }
}
