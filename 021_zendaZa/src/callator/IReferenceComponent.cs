using solsaBex;
using callator;
using fennoNor;
using selneVo;
using System.Collections.Generic;
using System.ComponentModel;
using fennoNor.garvotor_common;

namespace callator
{
    /// <summary>
    /// A user formula that is computed from properties. Result and ValueText are read-only and come
    /// from CalculateFormula.
    /// </summary>
    public interface IPropertyBasedUserFormula
    {
        string FormulaText { get; set; }
        string ValueText { get; }

        double Result { get; }

        /// <summary>
        /// optional required, but can be null
        /// default = null
        /// </summary>
        IFPropertyProvider PropertyContainer { get; set; }

        /// <summary>
        /// On failure the returned message describes the problem. withResult defaults to true.
        /// </summary>
        bool CalculateFormula(out string messg, bool withResult = true);

        /// <summary>
        /// Fills PropertyContainer from a formula provider. The other overload fills it from an
        /// existing property list.
        /// </summary>
        void FillPropertyContainer(IFormulaProvider provider);

        void FillPropertyContainer(PropertyList propertyList);
    }

    /// <summary>
    /// Returns the container with the user-defined formula data.
    /// </summary>
    public interface IUserDefinedFormula
    {
        UserDefinedFormulaContainer GetUserDefinedFormulaData();
    }

    /// <summary>
    /// This interface provides all important informations for a spreadsheet exporter
    /// </summary>
    public interface IFormulaProvider
    {
        /// <summary>
        /// Type name of the object that the export reports.
        /// </summary>
        string ObjectType { get; }
        UserFormulaManager FormulaManager { get; }
        PropertyList GetPropertyList();
        PropertyList CreatePropertyListWithValues();
        double GetOwnValue();
        /// <summary>
        /// With the default groupFormula = true, the formulas are grouped.
        /// </summary>
        List<IPositionFormula> GetFullFormulaList(bool groupFormula = true);
        List<Datenart11> GetFullMengenList();
    }

    /// <summary>
    /// Formula tied to a bill of quantities position, given by OZ and name.
    /// </summary>
    public interface IPositionFormula
    {
        string OZ { get; set; }
        string Name { get; set; }
        string FormulaText { get; set; }
        double Result { get; }
        /// <summary>
        /// Marks a formula as virtual. Contains lets callers compare formulas against each other.
        /// </summary>
        bool IsVirtual { get; }

        /// <summary>
        /// The parent object supplies the values the formula is calculated from.
        /// </summary>
        bool CalculateFormula(IFormulaProvider parentObject);

        /// <summary>
        /// The reference list is also passed in, so that containment can be resolved through other
        /// formulas.
        /// </summary>
        bool Contains(IPositionFormula otherFormula, List<IPositionFormula> referenceFormulaList);
        bool Contains(List<IPositionFormula> otherFormulaList);
    }

    /// <summary>
    /// Lagetyp
    /// </summary>
    public enum areaPosition
    {
        /// <summary>
        /// Declaration order sets the numbers: innen is 0.
        /// </summary>
        innen,
        aussen,
        oben,
        unten
    }

    /// <summary>
    /// REB-ME-Typen
    /// </summary>
    public enum brzME_Type
    {
        /// <summary>
        /// ohne REB_ME_Typparameter es gilt REB1979
        /// </summary>
        free,

        /// <summary>
        /// REB 1979
        /// </summary>
        reb79,

        /// <summary>
        /// REB 2009
        /// </summary>
        reb09,

        /// <summary>
        /// Fehler
        /// </summary>
        err,

        /// <summary>
        /// LV 1997
        /// </summary>
        brz_LV1997
    }

    /// <summary>
    /// Geometrietyp
    /// </summary>
    public enum GeomTypes
    {
        /// <summary>
        /// Fläche
        /// </summary>
        area,

        /// <summary>
        /// Linie
        /// </summary>
        line,

        /// <summary>
        /// Punkt
        /// </summary>
        point,

        /// <summary>
        /// undefiniert
        /// </summary>
        undefined
    }

    /// <summary>
    /// Art der Oberzeichen
    /// </summary>
    public enum OzType
    {
        /// <summary>
        /// Kind of an OZ level: root, step or item.
        /// </summary>
        root,
        step,
        item,
        body
    }

    /// <summary>
    /// Art der EXPORT-Mode
    /// </summary>
    public enum fileTypeMode
    {
        /// <summary>
        /// (DIN) REB
        /// </summary>
        REB,

        /// <summary>
        /// GAEB
        /// </summary>
        GAEB,

        /// <summary>
        /// iTwo-Oesterreich
        /// </summary>
        iTwoOE,

        /// <summary>
        /// ÖNORM-A2063
        /// </summary>
        ONRE,

        /// <summary>
        /// Export to Excel, the last member of the enum.
        /// </summary>
        EXCEL
    }

    /// <summary>
    /// The Description texts give the German display names shown by the enum converter.
    /// </summary>
    [TypeConverter(typeof(fennoNor.SelroRo))]
    public enum geomType
    {
        /// <summary>
        /// The values are fixed explicitly from 0 to 7, so they do not change if the members are
        /// reordered.
        /// </summary>
        [Description("Unbestimmt")]Undefined = 0,
        [Description("Volumen")]Volume = 1,
        [Description("Gewicht")]Weight = 2,
        [Description("Oberfläche")]TopArea = 3,
        [Description("Fläche Unterseite")]BaseArea = 4,
        [Description("Mantelfläche")]LateralArea = 5,
        [Description("Länge")]Length = 6,
        [Description("Mittlere Fläche")]AverageArea = 7,
        [Description("Bezugsblatt")]ReferenceSheet = 8
    }

    /// <summary>
    /// Export target: BRZ, file or web service.
    /// </summary>
    public enum generalExportMode
    {
        BRZ,
        FILE,
        WEBSERVICE,
        POPUP,
    }


    
    /// <summary>
    /// Selects whether line areas are calculated from coordinates or from lengths.
    /// </summary>
    [Description("Art der Linienberechnungsausgabe")]
    [TypeConverter(typeof(fennoNor.SelroRo))]
    public enum lineAreaCalcModes
    {
        [Description("über Koordinaten")]coord,
        [Description("über Längen")]length
    }

    /// <summary>
    /// Art der Z-Leiste bei der Maßerfassung
    /// </summary>
    public enum lineType
    {
        /// <summary>
        /// Bemerkungszeile
        /// </summary>
        comment,

        /// <summary>
        /// Mengenzeile
        /// </summary>
        value,

        /// <summary>
        /// Linienzeile
        /// </summary>
        zLine
    }

    /// <summary>
    /// Mengetyp für die Erfassung von Mengen bzw. Maßen
    /// </summary>
    public enum da11Typ
    {
        /// <summary>
        /// Values follow declaration order, so new members belong at the end.
        /// </summary>
        gm,            
        km,            
        dgm,
        hb,
        vl,
        userFormula,
        unbekannt,
        handaufmass,
        Mm,
        DA11TYPE_SPAENUNG
    }

    /// <summary>
    /// Spaltentypen
    /// </summary>
    public enum colType
    {
        /// <summary>
        /// Common View Text
        /// </summary>
        text,

        /// <summary>
        /// Common View Wert
        /// </summary>
        wert,

        /// <summary>
        /// Common View Nullbarer Text
        /// </summary>
        textNullable
    }

    /// <summary>
    /// Art der Typen
    /// </summary>
    public enum recessTypeList
    {
        /// <summary>
        /// Kind of recess. standard is 0 and is the default.
        /// </summary>
        standard,

        line,

        window,

        door,

        ceilingRecess,

        lintel
    }

    /// <summary>
    /// Wählt REB- oder GAEB-Exportart aus
    /// </summary>
    public enum exportREB_Mode
    {
        /// <summary>
        /// DA11 export flavour, either REB 1979 or REB 2009.
        /// </summary>
        D11_79,
        D11_09,

        // Orders of the line writers (REB 23.038, markers, order by URS-ID, billing order, counting
        // on the current page); no
        // export option sets them.
        REB_23038,
        Marker,
        orderByURSID,
        Aufm_Aus,
        aktSeitenZaehler
    }

    /// <summary>
    /// GAEB export flavour: D12 or X31.
    /// </summary>
    public enum exportGAEB_Mode
    {
        D12,
        X31
    }

    /// <summary>
    /// The file formats the export can write. The Description texts are used for display.
    /// </summary>
    public enum fileExportModes
    {
        [Description("REB 23.003 2009")]REB2009,
        [Description("REB 23.003 1979")]REB1979,
        [Description("GAEB X31")]X31,
        [Description("GAEB 23.004")]GAEB23004,
        [Description("iTWO Österreich")]OE,
        [Description("Ö-Norm A2063")]ONRE,
        [Description("Excel-Ausgabe Kanal")]EXCEL
    }

    /// <summary>
    /// Art der Position
    /// </summary>
    public enum vobTyp
    {
        /// <summary>
        /// Bergemenge
        /// </summary>
        hole,

        /// <summary>
        /// Einbaumenge verdünnt
        /// </summary>
        other,

        /// <summary>
        /// Stationierte Fläche
        /// </summary>
        statArea
    }
}
