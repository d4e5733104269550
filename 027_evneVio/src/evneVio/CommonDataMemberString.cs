namespace evneVio
{
    /// <summary>
    /// Codes written into CommonDataLineVertex.Code: cut points and fixed points.
    /// </summary>
    public static class CommonDataMemberString
    {
        public const string CutPointCode = "CutPoint";
        public const string PunktFixCode = "PunktFix";
    }
}
