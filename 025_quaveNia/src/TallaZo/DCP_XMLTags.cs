/*
 * Collects, as internal constants, the names used when saving and loading the cross section file,
 * so that writing and reading refer to identical text. Each constant's text equals its own
 * identifier.
 */
namespace TallaZo
{
    /// <summary>
    /// Table and column names of the saved cross section file (XML data set); each name is the tag itself.
    /// </summary>
    internal static class DCP_XMLTags
    {
        /// <summary>
        /// XML names are case-sensitive. Profil and profilName, or sortIndex and tagSortindex, are
        /// therefore different tags, and a change of case alone changes which tag is matched.
        /// </summary>
        public const string Bedingung = "Bedingung";
        public const string Hauptachse = "Hauptachse";
        public const string Horizonte = "Horizonte";
        public const string Konstruktionspunkt = "Konstruktionspunkt";
        public const string Makro = "Makro";
        public const string Neigung = "Neigung";
        public const string ObjectID = "ObjectID";
        public const string ParentID = "ParentID";
        public const string Profil = "Profil";
        public const string Profilpunkt = "Profilpunkt";
        public const string Profilstation = "Profilstation";
        public const string Schicht = "Schicht";
        public const string Variable = "Variable";
        public const string breiteLinks = "breiteLinks";
        public const string breiteRechts = "breiteRechts";
        public const string breitenDifferenz = "breitenDifferenz";
        public const string comment = "comment";
        public const string conditionOperator = "conditionOperator";
        public const string conditionType = "conditionType";
        public const string efHeight = "efHeight";
        public const string globalVariable = "globalVariable";
        public const string name = "name";
        public const string outsourcedLocationX = "outsourcedLocationX";
        public const string outsourcedLocationY = "outsourcedLocationY";
        public const string profilName = "profilName";
        public const string profileUnit = "profileUnit";
        public const string sortIndex = "sortIndex";
        /// <summary>
        /// The constants run in ordinal order of their text, uppercase first, so stationEnd
        /// precedes stationStart. Declaration order has no effect on the file.
        /// </summary>
        public const string stationEnd = "stationEnd";
        public const string stationStart = "stationStart";
        public const string tagAbschnittsbezeichnung = "tagAbschnittsbezeichnung";
        public const string tagAbschnittsnummer = "tagAbschnittsnummer";
        /// <summary>
        /// A tag's text must match the saved file character for character. After any change here,
        /// values stored under the old text are no longer found under the new one.
        /// </summary>
        public const string tagActVal = "tagActVal";
        public const string tagAxisGuid = "tagAxisGuid";
        public const string tagDependetsOn = "tagDependetsOn";
        public const string tagGuidMainAxis = "tagGuidMainAxis";
        public const string tagIsOutsourced = "tagIsOutsourced";
        public const string tagLayerThicknes = "tagLayerThicknes";
        public const string tagMacroDependsOn = "tagMacroDependsOn";
        public const string tagMainAxisColor = "tagMainAxisColor";
        public const string tagMainAxisLineType = "tagMainAxisLineType";
        public const string tagPlanumType = "tagPlanumType";
        public const string tagRefPointName = "tagRefPointName";
        public const string tagSortindex = "tagSortindex";
        public const string tagStationOfProfile = "tagStationOfProfile";
        public const string tagSubType = "tagSubType";
        public const string tagType = "tagType";
        public const string textSize = "textSize";
        public const string tracks = "tracks";
        public const string type = "type";
        public const string valDef = "valDef";
        public const string valuePairName = "valuePairName";
        /// <summary>
        /// valuePairName, valuePairNameRight and valuePairs are three independent tags, and the
        /// shared prefix does not group them.
        /// </summary>
        public const string valuePairNameRight = "valuePairNameRight";
        public const string valuePairs = "valuePairs";
        public const string variableName = "variableName";
    }
}
