namespace zendaZa.easyGIS
{
    /// <summary>
    /// Object types of the easyGIS server, numbered as in LinienTyp.
    /// </summary>
    internal static class TypenHelper
    {
        public const string LINE = "0";
        public const string POINTMULTI = "2";
    }
}
