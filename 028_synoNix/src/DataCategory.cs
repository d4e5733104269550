namespace synoNix
{
    /// <summary>
    /// The kinds of user data the transfer copies from the previous version; 0 is the root of the
    /// category tree.
    /// </summary>
    public enum DataCategory
    {
        Alle = 0,
        Bauteilmakros,
        Kanaldaten,
        Legenden,
        Material,
        Schichtenmakros,
        Stempel,
        Stile,
        Symbole,
        easyGIS
    }
}
