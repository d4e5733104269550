/*
 * Display, gap, import, length-label, vertex and visibility enums. Most carry German Description
 * attributes and name fennoNor.SelroRo as their type converter; GapTypeModes and VertexTypes have
 * neither.
 */
using System.ComponentModel;

namespace torvaRel
{
    /// <summary>
    /// Anzeige der Einstellung
    /// </summary>
    [Description("Anzeige der Einstellung"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum DisplayOption
    {
        /// <summary>
        /// Yes is the first member, value 0, so a default-initialised DisplayOption is Yes.
        /// </summary>
        [Description("anzeigen")]
        Yes,

        [Description("nicht anzeigen")]
        No
    }

    /// <summary>
    /// No Description attributes or type converter here.
    /// </summary>
    public enum GapTypeModes
    {
        no,
        gap,
        macro,
        onlyPavementGap
    }

    /// <summary>
    /// Importstatus
    /// </summary>
    [Description("Importstatus"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum ImportState
    {
        /// <summary>
        /// First member, value 0, so this is the state of an unset ImportState field.
        /// </summary>
        [Description("undefiniert")]
        Undefinded,

        [Description("neu")]
        IsNew,

        [Description("verändert")]
        IsEdited,

        [Description("vorhanden")]
        Exist,

        [Description("gelöscht")]
        Deleted
    }

    /// <summary>
    /// Art der Längenbeschriftung
    /// </summary>
    [Description("Art der Längenbeschriftung"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum LengthLabelState
    {
        /// <summary>
        /// Disable is 0, so the default is no length labels. Both is a separate member, not a
        /// combination of the two others.
        /// </summary>
        [Description("nicht anzeigen")]
        Disable,

        [Description("2D-Längen anzeigen")]
        TwoDimensional,

        [Description("3D-Längen anzeigen")]
        ThreeDimensional,

        [Description("2D- und 3D-Längen anzeigen")]
        Both
    }

    public enum VertexTypes
    {
        /// <summary>
        /// standard is the last member, value 2, so a default-initialised VertexTypes is gapStart,
        /// not standard.
        /// </summary>
        gapStart,
        gapEnd,
        standard
    }

    /// <summary>
    /// Art der Sichtbarkeit
    /// </summary>
    [Description("Art der Sichtbarkeit"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum VisibleState
    {
        /// <summary>
        /// Enable is 0, so a default VisibleState shows the object.
        /// </summary>
        [Description("anzeigen")]
        Enable,

        [Description("nicht anzeigen")]
        Disable
    }
}
