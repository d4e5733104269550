namespace evneVio
{
    /// <summary>
    /// Vertex codes of roof lines: codeEnum marks a cut point, codeEnumEdit (with "-" and an index)
    /// a cut point taken over for editing.
    /// </summary>
    public static class CProtoPoint
    {
        public const string codeEnum = CommonDataMemberString.CutPointCode;
        public const string codeEnumEdit = "EditPoint";
    }
}
