namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class Kot
    {
        public const string HASCONN_ENDFINALSCHACHT = "HASCONN_ENDFINALSCHACHT";
        public const string HASCONN_ENDSCHACHTTIEFE = "HASCONN_ENDSCHACHTTIEFE";
    }
}
