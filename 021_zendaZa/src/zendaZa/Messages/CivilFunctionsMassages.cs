namespace zendaZa.Messages
{
    /// <summary>
    /// Message texts of the height tools. The translated texts are not part of the project, so
    /// every text is empty.
    /// </summary>
    public static class CivilFunctionsMassages
    {
        public static string HeightComponentElevationTools_TheAlternativeHeightComponentsWillBe => string.Empty;
        public static string HeightComponentElevationTools_TheNextAlternativeHeightComponentsWillBeCreated => string.Empty;
        public static string HeightComponentElevationTools_ToAvoidHavingToPickThisComponentAgainFor => string.Empty;
    }
}
