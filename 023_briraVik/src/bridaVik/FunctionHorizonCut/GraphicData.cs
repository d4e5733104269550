namespace bridaVik.FunctionHorizonCut
{
    /// <summary>
    /// Names of the graphic groups of the cut results: each name is its own key.
    /// </summary>
    public static class GraphicData
    {
        public const string GD_GroupMassenbewegungen = nameof(GD_GroupMassenbewegungen);
        public const string GD_Selbst_Hinzugefuegt = nameof(GD_Selbst_Hinzugefuegt);
    }
}
