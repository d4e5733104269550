/*
 * Supplies every text and image the module asks for as a static property, so callers compile and
 * run without a resource file. Every property is computed on each access: texts are literals,
 * images are built fresh by Blank, and getMsg returns empty text whatever it is given.
 */
namespace WeldeLin.Properties
{
    /// <summary>
    /// The module's resources. The resource table is not part of the project: texts are empty (the
    /// labels of formula values, which must differ, carry their names) and images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        private static class Blank
        {
            /// <summary>
            /// Expression-bodied, so each read builds a new 1x1 Bitmap. Two reads never return the
            /// same object, and disposing one does not affect another.
            /// </summary>
            internal static System.Drawing.Bitmap Image => new System.Drawing.Bitmap(1, 1);
            /// <summary>
            /// Likewise returns a new, empty SvgImage on every read.
            /// </summary>
            internal static DevExpress.Utils.Svg.SvgImage Svg => new DevExpress.Utils.Svg.SvgImage();
        }

        /// <summary>
        /// Most texts are string.Empty. Only Breite, Hoehe, HoeheAnf, HoeheEnd and Laenge return a
        /// label.
        /// </summary>
        internal static string AushubRuecklaufHA => string.Empty;
        internal static string AushubRuecklaufKom => string.Empty;
        internal static string AushubVerfuelungHA => string.Empty;
        internal static string AushubVerfuelungKom => string.Empty;
        internal static string AussparungQ => string.Empty;
        internal static string BereichVon => string.Empty;
        /// <summary>
        /// Breite returns its own name as the label.
        /// </summary>
        internal static string Breite => "Breite";
        internal static string CAP_BASIC_PIPE_HIGHT => string.Empty;
        internal static string CAP_BASIC_PIPE_SLOPE => string.Empty;
        internal static string Cut => string.Empty;
        /// <summary>
        /// FehlerProfilNummer and the INQ_, STR_ and TXT_ entries are empty as well, so code that
        /// shows them shows empty text.
        /// </summary>
        internal static string FehlerProfilNummer => string.Empty;
        internal static string From => string.Empty;
        internal static string HausanschlussAuflager => string.Empty;
        internal static string HausanschlussVerbau => string.Empty;
        /// <summary>
        /// Hoehe, HoeheAnf and HoeheEnd return three distinct labels, "Höhe", "Höhe Anfang" and
        /// "Höhe Ende", rather than one shared text.
        /// </summary>
        internal static string Hoehe => "Höhe";
        internal static string HoeheAnf => "Höhe Anfang";
        internal static string HoeheEnd => "Höhe Ende";
        internal static string INP_ACCORDING_2_0 => string.Empty;
        internal static string INP_ACCORDING_2_1 => string.Empty;
        internal static string INQ_ADD_NECESSERY_POINTS_MANUALLY => string.Empty;
        internal static string INQ_CANT_ACTUALISE_POINT => string.Empty;
        internal static string INQ_CANT_CHANGE_PIPE_VERTEX => string.Empty;
        internal static string INQ_CHANGE_LINKAGE_DONE => string.Empty;
        internal static string INQ_CLOSE_ANYMAY => string.Empty;
        internal static string INQ_COPY_HA_MATERIAL_FROM_MAIN => string.Empty;
        internal static string INQ_GSK_IS_NOT_A_HC => string.Empty;
        internal static string INQ_NUMBER_EXPECTED => string.Empty;
        internal static string INQ_RESET_PIPE_END_POINT => string.Empty;
        internal static string INQ_TRY_AGAIN => string.Empty;
        internal static string INQ_WANT_SAVE => string.Empty;
        internal static string INQ_WOUD_DELETE_MANHOLE_AT_CONN => string.Empty;
        internal static string INQ_WOULD_LIKE_DELETE_FOLLOW_POINTS => string.Empty;
        /// <summary>
        /// Returns "Länge" with the umlaut, while the property name writes it as ae.
        /// </summary>
        internal static string Laenge => "Länge";
        internal static string ProfilnichtErstellt => string.Empty;
        internal static string STR_AddPoints => string.Empty;
        internal static string STR_Error => string.Empty;
        internal static string STR_INTERACT_BUSY_EDIT_HOUSE_CONNECTION => string.Empty;
        internal static string STR_Information => string.Empty;
        internal static string STR_InformationHeadLine => string.Empty;
        internal static string STR_MANHOLE_AT_HC => string.Empty;
        internal static string STR_Question => string.Empty;
        internal static string Shoring => string.Empty;
        internal static string Support => string.Empty;
        internal static string TXT_CLOSE_PARENT_FORM_WITH_OPEN_CHILD_FORM => string.Empty;
        internal static string TXT_CLOSE_PARENT_FORM_WITH_OPEN_CHILD_FORM_DAMAGE => string.Empty;
        internal static string TXT_CONNECTOR_CANT_LINK_TO_ITSELF => string.Empty;
        internal static string TXT_EMPTY_CONNECTOR => string.Empty;
        internal static string TXT_NO_START_OR_END_POINT => string.Empty;
        internal static string TXT_RANGE_ERROR_BELOW => string.Empty;
        internal static string TXT_READ_WRITE_ERROR => string.Empty;
        internal static string TXT_START_HEIGHT_NOT_EDITABLE => string.Empty;
        internal static string TXT_WARN_WANT_SAVE => string.Empty;
        internal static string Text_K_Deckel_zeichnen => string.Empty;
        internal static string Text_K_Drehen_Schacht => string.Empty;
        internal static string Text_K_OK_Bauwerk => string.Empty;
        internal static string TrenchStationDist => string.Empty;
        internal static string VerbauNotCreated => string.Empty;
        internal static string Verfuellen => string.Empty;
        internal static string VerfuellungBodenmodell => string.Empty;
        /// <summary>
        /// Both SVG properties return Blank.Svg, so every read gives a new, separate SvgImage, even
        /// for appointmentendcontinuearrow compared with appointmentendcontinuearrow1.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage appointmentendcontinuearrow => Blank.Svg;
        internal static DevExpress.Utils.Svg.SvgImage appointmentendcontinuearrow1 => Blank.Svg;
        /// <summary>
        /// args is never read, so any number of arguments, including none or a null array, yields
        /// string.Empty.
        /// </summary>
        internal static string getMsg(params object[] args) { return string.Empty; }
    }
}
