namespace pelveNo
{
    /// <summary>
    /// Texts and keys of the position dialog of the bill of quantities editor.
    /// </summary>
    public static class GAEBEditorTypes
    {
        /// <summary>Key of the notification sent when a position was created.</summary>
        public const string M_XctrlPosAnlegen001 = "XctrlPosAnlegen.PositionCreated";
        /// <summary>Mask of an empty bill of quantities: two group digits, a position of three and an index.</summary>
        public const string M_XctrlPosAnlegen002 = "11PPPI";
        public const string M_XctrlPosAnlegen003 = "Bitte eine Positionsnummer eingeben.";
        public const string M_XctrlPosAnlegen004 = "Diese Positionsnummer ist bereits vorhanden.";
        public const string M_XctrlPosAnlegen005 = "Bitte eine Einheit wählen.";
        public const string M_XctrlPosAnlegen006 = "Bitte einen Kurztext eingeben.";
        public const string M_XctrlPosAnlegen007 = "Die Positionsnummer passt nicht zur OZ-Maske. Sollen die verletzten Regeln angezeigt werden?";
        public const string M_XctrlPosAnlegen008 = "Positionsnummer";
        public const string M_XctrlPosAnlegen009 = "";
        public const string M_XctrlPosAnlegen010 = "Die folgenden Regeln wurden gebrochen:";
        public const string M_XctrlPosAnlegen011 = "Hinweis";
        /// <summary>Enter moves on to the next field.</summary>
        public const string M_XctrlPosAnlegen012 = "{TAB}";
    }
}
