namespace evmeVia
{
    /// <summary>
    /// Names of the building module's icons given to the icon service (Management.GetImage).
    /// </summary>
    public static class Resource_easyHB_Hochbau
    {
        public const string G0072_Deckenplatte_Anlegen = "G0072_Deckenplatte_Anlegen";
    }
}
