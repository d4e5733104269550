namespace lanvaRel
{
    /// <summary>
    /// Texts and icon names of the plan section dialogs.
    /// </summary>
    public static class SurfaceCommonStringRes
    {
        public static class PlanrahmenSurface
        {
            public const string strBtntNameOk = "ok";

            public const string strBtnNameCancel = "abbruch";

            public const string strFormNameNobjectsNotAssigned = "Nicht zugeordnete Objekte";
        }
    }
}
