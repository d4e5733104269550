/*
 * Names the properties of Okstra objects as string constants, grouped by object kind in the inline
 * comments, and also carries one name/value pair through PropertyName and PropertyValue. Each
 * constant is plain text used verbatim, so its exact spelling and case carry over to wherever it
 * is passed, including the leading lowercase of names such as gehoert_zu_Trasse.
 */
namespace Okstra
{
    public class OkstraObjectProperties
    {
        /// <summary>
        /// PropertyName and PropertyValue are instance members and are independent of the
        /// constants; a PropertyName may hold one of them.
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// Typed as object, so no type check happens here, unlike OkstraObjectBuilder.SetProperty.
        /// </summary>
        public object PropertyValue { get; set; }

        //Objektart
        public const string BESTAND_STATUS = "Bestandsstatus";
        //Gradienten
        public const string ART_GRADIENTE = "Art_Gradiente";
        //DGM 
        public const string ART_DGM = "Art_DGM";
        /// <summary>
        /// Because these are const, each value is copied into calling code at compile time, so
        /// changing one requires rebuilding those callers too.
        /// </summary>
        public const string BEZEICHNUNG = "Bezeichnung";


        //Fachtexte
        public const string INFO_TEXT = "Informationstext";
        public const string BEDEUTUNG = "Bedeutung";


        //BIB_C_TIN_Dreiecksnetz (C_DGM_Dreieck)
        public const string DREIECK_NUMMER = "Dreiecksnummer";
        public const string DREIECK_BEDEUTUNG = "Dreiecksbedeutung";
        ////BIB_C_TIN_Liniennetz (C_DGM_Punkt)
        public const string PUNKT_NUMMER = "Punktnummer";
        /// <summary>
        /// Dreiecksnummer and Punktnummer join their words, while fachliche_Bedeutung uses an
        /// underscore and a lowercase start.
        /// </summary>
        public const string FACHLICHE_BEDEUTUNG = "fachliche_Bedeutung";
        //BIB_C_TIN_Punktnetz (C_DGM_Punkt)
        public const string DGM_PROPRIETAER = "DGM_proprietaer";


        //Achsen
        public const string ART_ACHSE = "Art_Achse";
        public const string GEHOERT_ZU_TRASSE = "gehoert_zu_Trasse";

        //Achselemente     
        public const string ELEMENT_TYP = "Elementtyp";
        /// <summary>
        /// The constant name and its value differ in word order (STATION_ANFANG_RECHNERISCH holds
        /// Anfangsstation_rechnerisch), so search by value when tracing it.
        /// </summary>
        public const string STATION_ANFANG_RECHNERISCH = "Anfangsstation_rechnerisch";
        /// <summary>
        /// Written as Laenge without an umlaut, like Hoehe and Flaechengeometrie, so a key typed
        /// with ä, ö or ü differs from these values.
        /// </summary>
        public const string LAENGE = "Laenge";
        public const string PARAMETER = "Parameter";
        public const string RICHTUNG = "Richtung";
        /// <summary>
        /// The values spell out Radius_zu_Beginn and Radius_am_Ende, which the constant names
        /// shorten.
        /// </summary>
        public const string RADIUS_BEGINN = "Radius_zu_Beginn";
        public const string RADIUS_ENDE = "Radius_am_Ende";
        //Ausrundung
        public const string HALBMESSER = "Halbmesser";
        public const string PUNKT_GEOMETRIE = "Punktgeometrie";
        
        //Hauptpunkte
        public const string BEGINN_ACHSHAUPTPUNKT = "beginnt_bei_Achshauptpunkt";
        /// <summary>
        /// Both Achshauptpunkt names start in lowercase, as gehoert_zu_Trasse and verwendete_Menge
        /// do.
        /// </summary>
        public const string ENDE_ACHSHAUPTPUNKT = "endet_bei_Achshauptpunkt";
        public const string STATION = "Station";

        //Hoehenelemente
        public const string HOEHE = "Hoehe";
        public const string SCHEITELRADIUS = "Scheitelradius";

        //Horizonte
        public const string ART_HORIZONT = "Art_des_Horizonts";
        public const string HORIZONT_KZ = "Horizontkennzahl";

        //Profillinien
        public const string ART_PROFILLINIE = "Art_Profillinie";
        public const string ABSTAND_ZUR_ACHSE = "Abstand_zur_Achse";
        public const string LINIEN_GEOMETRIE = "Liniengeometrie";

        //Rohschnitte
        public const string FLAECHEN_GEOMETRIE = "Flaechengeometrie";
        public const string Z_OBEN = "Z_oben";
        /// <summary>
        /// Z_oben and Z_unten differ from DZ_oben and DZ_unten only by the D prefix, so a
        /// one-letter slip swaps one pair for the other.
        /// </summary>
        public const string Z_UNTEN = "Z_unten";
        public const string DZ_OBEN = "DZ_oben";
        public const string DZ_UNTEN = "DZ_unten";
        public const string NAME = "Name";

        //Bauteile
        public const string HERKUNFT = "Herkunft";
        public const string OZ = "OZ";

        //Mengen
        public const string BEZEICHNUNG_BERECHNUNG = "Bezeichnung_Berechnung";
        public const string BEZEICHNUNG_MASSNAHME = "Bezeichnung_Massnahme";
        public const string AUFTRAG_NUMMER = "Auftragsnummer";
        public const string VERTRAG_NUMMER = "Vertragsnummer";
        public const string KOSTENTRAEGER = "Kostentraeger";
        public const string ZEITSTEMPEL = "Zeitstempel";
        public const string AUFSTELLER = "Aufsteller";
        public const string ERLAEUTERUNG = "Erlaeuterung";
        public const string SUMME_ANZAHL = "Summe_Anzahl";
        public const string SUMME_HORIZONTALE_FLAECHE = "Summe_Horizontale_Flaeche";
        public const string SUMME_HORIZONTALE_LAENGE = "Summe_Horizontale_Laenge";
        public const string SUMME_OBERFLAECHE = "Summe_Oberflaeche";
        public const string SUMME_RAEUMLICHE_LAENGE = "Summe_Raeumliche_Laenge";
        public const string SUMME_VOLUMEN = "Summe_Volumen";

        //Gradientenelement
        public const string VERWENDETE_MENGE = "verwendete_Menge";
    }
}
