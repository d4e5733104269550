namespace zendaZa.easyGIS
{
    /// <summary>
    /// Colours of an object on the easyGIS server.
    /// </summary>
    internal static class ObjektFarbe
    {
        public const string Rot = "rot";
    }
}
