namespace pelveNo
{
    /// <summary>
    /// Names of the images of the bill of quantities editor, as the image store looks them up.
    /// </summary>
    public static class GARVOTORPictureManager
    {
        public const string Auswahl_farbe = "Auswahl_farbe";
        public const string Entf = "Entf";
        public const string GARVOTOR_Datei_Importieren = "GARVOTOR_Datei_Importieren";
        public const string Hinweis1_black = "Hinweis1_black";
        public const string Kostentraeger = "Kostentraeger";
        public const string Westernpost = "Westernpost";
        public const string achtung = "achtung";
        public const string balken = "balken";
        public const string gebaudeflaeche = "gebaudeflaeche";
        public const string logo5 = "logo5";
        public const string rueckgaengig = "rueckgaengig";
        public const string titelbild = "titelbild";
        public const string titelbildwechseln = "titelbildwechseln";
        public const string tooltipp = "tooltipp";
    }
}
