namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Names of tables, columns and keys that the program's code reads through this class. No
    /// schema is part of the project; each value is the name the constant stands for, and texts
    /// that are messages stay empty.
    /// </summary>
    internal static class BELVOLIOKonstanten
    {
        internal const string c_iAnfangsstation = "Anfangsstation";
        internal const string c_iEndstation = "Endstation";
        internal const string c_iParamA = "ParamA";
        internal const string c_iRadius = "Radius";
        internal const string c_iRaumrichtung = "Raumrichtung";
        internal const string c_iStat = "Stat";
        internal const string c_iTabCurveband = "TabCurveband";
        internal const string c_iV = "V";
        // Codes of PointRenameSelectDialog.RenameType.
        internal const int c_sActSections = 0;
        internal const int c_sActStation = 1;
        internal const string c_sChooseDbFileCapt = "";
        internal const string c_sConfirmDeleteCapt = "";
        internal const string c_sDatabaseSubPath = "DatabaseSubPath";
        internal const string c_sDelBackupFileCapt = "";
        internal const string c_sDelBackupFileMsg = "";
        internal const string c_sEmptyCellMdg = "";
        internal const string c_sNumericalCellMdg = "";
        internal const string c_sProceedToDeleteMsg = "";
        internal const string c_sRemainInRowMdg = "";
        internal const string c_sRenamingPointsCapt = "";
        internal const string c_sRenamingPointsMsg = "";
        internal const string c_sSebsequentCurvebandsMsg = "";
        internal const int c_sSelStation = 2;
        internal const string c_sSelectDbFileMsg = "";
        internal const string c_sStationOrderMdg = "";
        internal const string c_sWarnCapt = "";
        internal const string c_sWrongStationOrderMsg = "";
        internal const string msgCaptionHint = "";
        internal const string msgPartDwn = "";
        internal const string msgPartIn = "";
    }
}
