namespace zendaZa.easyGIS
{
    /// <summary>
    /// Line weights of an object on the easyGIS server.
    /// </summary>
    internal static class ObjektStaerke
    {
        public const string Normal = "normal";
    }
}
