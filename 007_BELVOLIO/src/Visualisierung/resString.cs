namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Message texts of the constructions. The texts are not part of the project, so they are
    /// empty.
    /// </summary>
    internal static class resString
    {
        internal const string MESSAGE_SELECT_A_POINT = "";
    }
}
