/*
 * Supplies texts to other classes in two ways: by numeric id through the two lookup methods, or by
 * name through static properties. Every member returns string.Empty whatever it is given.
 * Captions, messages and titles read from here therefore come out blank. Each property is an
 * expression body evaluated on every read, and no member holds state.
 */
namespace lorsaTra
{
    /// <summary>
    /// String table of the obfuscator for the point store, the sewer navigation and the pavement
    /// controls: texts by number or by generated name. The table is not part of the project, so
    /// every text is empty.
    /// </summary>
    internal static class StringTable
    {
        /// <summary>
        /// The id is never looked at; any number, negative ones included, gives the same result and
        /// nothing is thrown.
        /// </summary>
        internal static string GetString(int id)
        {
            return string.Empty;
        }

        /// <summary>
        /// Behaves exactly like GetString: the id is ignored and the result does not depend on it.
        /// </summary>
        internal static string c46c92f20195decacad3f1b9a4ae0ad12(int id)
        {
            return string.Empty;
        }

        /// <summary>
        /// Each property is independent of the others, so adding or removing one leaves the rest
        /// and their callers unaffected.
        /// </summary>
        internal static string BORD_CHOOSE => string.Empty;
        internal static string ButtonDeleteText => string.Empty;
        internal static string CALCULATING => string.Empty;
        internal static string CAL_O_K => string.Empty;
        internal static string CHOOSE_LAYERDEF => string.Empty;
        internal static string CONTFORM_SUCHE => string.Empty;
        internal static string DB_APP_FILTER => string.Empty;
        internal static string DEFAULT_NAME => string.Empty;
        internal static string ERROR_CAPTION_MISSED => string.Empty;
        internal static string ERROR_TITLE => string.Empty;
        internal static string ERZ_VOL => string.Empty;
        internal static string FALSCH_GR => string.Empty;
        internal static string INFO_TITLE => string.Empty;
        internal static string KrokiPath => string.Empty;
        internal static string LINIE_EDITIEREN => string.Empty;
        internal static string LabelPunktgruppe => string.Empty;
        internal static string LabelSelectionFilter => string.Empty;
        internal static string MSGBOX_CANCEL_NEW_PAVEMENT => string.Empty;
        internal static string MSGBOX_CHANGE_CLOSE => string.Empty;
        internal static string MessageEntryExistsTitle => string.Empty;
        internal static string NO_BORDER_CHOOSE => string.Empty;
        /// <summary>
        /// Outside this class it must be written StringTable.Name; inside a control, a bare Name
        /// means the control's own property, not this one.
        /// </summary>
        internal static string Name => string.Empty;
        /// <summary>
        /// The Nuller_ numbers are not consecutive, and nothing here relies on their order or on
        /// which numbers are present.
        /// </summary>
        internal static string Nuller_15 => string.Empty;
        internal static string Nuller_16 => string.Empty;
        internal static string Nuller_17 => string.Empty;
        internal static string Nuller_18 => string.Empty;
        internal static string Nuller_20 => string.Empty;
        internal static string Nuller_21 => string.Empty;
        internal static string Nuller_22 => string.Empty;
        internal static string Nuller_23 => string.Empty;
        internal static string Nuller_24 => string.Empty;
        internal static string Nuller_27 => string.Empty;
        internal static string Nuller_30 => string.Empty;
        internal static string Nuller_31 => string.Empty;
        internal static string Nuller_32 => string.Empty;
        internal static string Nuller_33 => string.Empty;
        internal static string Nuller_34 => string.Empty;
        internal static string Nuller_4 => string.Empty;
        internal static string Nuller_583 => string.Empty;
        internal static string OK => string.Empty;
        internal static string REQUIRED => string.Empty;
        internal static string SAVE_BUT => string.Empty;
        internal static string STOP_EDITIEREN => string.Empty;
        internal static string STORE_BAUTEIL_USED => string.Empty;
        internal static string WARNING_TITLE => string.Empty;
        internal static string adsptfm => string.Empty;
    }
}
