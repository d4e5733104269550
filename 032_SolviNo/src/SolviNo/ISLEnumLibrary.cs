using lorlaZa;
using fennoNor;
using System;
using System.ComponentModel;

namespace solvino
{
    /// <summary>
    /// Enum gibt die möglichen Quantitäten einer Bruttolangenmassen-Quantität an.
    /// </summary>
    public enum QuantityTypes
    {
        /// <summary>
        /// Eine Quantität ist unbekannt
        /// </summary>
        [Description("Unbekannt")]
        Undefined,

        /// <summary>
        /// Attributes on QuantityTypes give the unit and display text. The numeric values follow
        /// declaration order, so new members belong at the end.
        /// </summary>
        [QtyUnitAttribute("m²")]
        [Description("Oberseite")]
        /// <summary>
        /// Quantität kennzeichnet eine Oberseite aus REB-Berechnung.
        /// </summary>
        Top,

        [QtyUnitAttribute("m²")]
        [Description("Unterseite")]
        /// <summary>
        /// Quantität kennzeichnet eine Unterseite aus REB-Berechnung.
        /// </summary>
        Bottom,

        [QtyUnitAttribute("m²")]
        [Description("Mantelfläche")]
        /// <summary>
        /// Quantität kennzeichnet eine Mantelfläche aus REB-Berechnung.
        /// </summary>
        SideOuter,

        [QtyUnitAttribute("m²")]
        [Description("Innenseite")]
        /// <summary>
        /// Quantität kennzeichnet eine Innenseite (als Flächeninhalt) aus REB-Berechnung.
        /// </summary>
        SideInner,

        [QtyUnitAttribute("m²")]
        [Description("Stirnseite")]
        /// <summary>
        /// Quantität kennzeichnet eine Frontseite bspw. bei Stützmauern.
        /// </summary>
        SideFront,

        [QtyUnitAttribute("m²")]
        [Description("Gemittelte Grundfläche")]
        /// <summary>
        /// Quantität kennzeichnet die mittlere Grundfläche (im Mittel aus Oberseite und Unterseite)
        /// aus REB-Berechnung.
        /// </summary>
        MidArea,

        /// <summary>
        /// Formula carries no unit attribute; the unit depends on the entered formula.
        /// </summary>
        [Description("Formel")]
        /// <summary>
        /// Quantität kennzeichnet eine Auswertung gemäß einer eingegebenen Formel.
        /// </summary>
        Formula,

        [QtyUnitAttribute("stck")]
        [Description("Anzahl")]

        /// <summary>
        /// Quantität kennzeichnet eine Anzahl (von Einbauteilen, Ausstattung, Geräten)
        /// Bezugseinheit bei Bauprojekten bspw.: Stck
        /// </summary>
        Count,

        [Description("Länge")]
        [QtyUnitAttribute("m")]
        /// <summary>
        /// Quantität kennzeichnet eine Länge.
        /// Bezugseinheit bei Bauprojekten bspw.: m
        /// </summary>
        Length,

        /// <summary>
        /// Volume also carries a display colour attribute.
        /// </summary>
        [QtyUnitAttribute("m³")]
        [Description("Volumen")]
        [fennoNor.garvotor_system.Attributes.KnownColorAttribute(System.Drawing.KnownColor.LightSteelBlue)]
        /// <summary>
        /// Quantität kennzeichnet einen Körperinhalt (Massenansatz) aus der 
        /// REB-Berechnung (Grundlage für alle Positionen des Bauwesens).
        /// Bezugseinheit bei Bauprojekten bspw.: m³.
        /// </summary>
        Volume,

        // Dimensions of a REB formula container (formulas 03 to 05), named by 021's callator.
        Height,
        Depth,
        Radius,
        Diameter,
        Width,
        HeightWidthDepth
    }

    /// <summary>
    /// Enum gibt alle unterstützen Bauklassen an.
    /// </summary>

    [TypeConverter(typeof(SelroRo))]
    public enum BuildingClasses
    {
        /// <summary>
        /// Bauklasse SV
        /// </summary>
        SV,
        /// <summary>
        /// Bauklasse I
        /// </summary>
        I,
        /// <summary>
        /// Bauklasse II
        /// </summary>
        II,
        /// <summary>
        /// Bauklasse III
        /// </summary>
        III,
        /// <summary>
        /// Bauklasse IV
        /// </summary>
        IV,
        /// <summary>
        /// Bauklasse V
        /// </summary>
        V,
        /// <summary>
        /// Bauklasse VI
        /// </summary>
        VI,
        /// <summary>
        /// Bauklasse VII
        /// </summary>
        VII,
        /// <summary>
        /// unbekannte Bauklasse
        /// </summary>
        unbekannt
    }


    /// <summary>
    /// Enumeration gibt die maximale Kornabmessung der Verkehrsbogenbaustoffe an.
    /// </summary>

    [TypeConverter(typeof(SelroRo))]
    public enum GrainSizes
    {
        /// <summary>
        /// Description holds the grain size range shown to the user. Members have no explicit
        /// values, so their order fixes the stored numbers.
        /// </summary>
        [Description("0/3")] nullDrei,

        [Description("2/5")]
        zwoFunf,

        [Description("0/5")]
        nullFunf,

        [Description("0/8")]
        nullAcht,

        [Description("0/11")]
        nullElf,

        [Description("0/16")]
        nullSechzehn,

        [Description("0 /22")]
        nullZeiZwei,

        [Description("0 /32")]
        nullDreiZwo,

        [Description("0 /45")]
        nullVierFunf,

        [Description("8 /16")]
        achtEinsSechs,

        [Description("16 /32")]
        einsSechsDreiZwo,

        [Description("32 /64")]
        dreiZwoSechsVier,

        [Description("Unbekannt")]
        undefined
    };


    /// <summary>
    /// Enum gibt die maximale DFBez an.
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum SteelQualities
    {
        /// <summary>
        /// St_37
        /// </summary>
        st_37,
        /// <summary>
        /// St_52
        /// </summary>
        st_52,
        /// <summary>
        /// unbekannt
        /// </summary>
        undefined
    };



    /// <summary>
    /// Enumeration unterscheidet die maximal verbauten Zementfestigkeiten um bestimmte Verschleißklassifizierungen
    /// welche von der verbauten C-Klasse abhängig sind vorzunehmen.
    /// </summary>

    [TypeConverter(typeof(SelroRo))]
    public enum ConcreteQualities
    {
        /// <summary>
        /// C8/10
        /// </summary>
        [Description("C8/10")]
        C8_10,
        /// <summary>
        /// C12/15
        /// </summary>
        [Description("C12/15")]
        C12_15,
        /// <summary>
        /// C16/20
        /// </summary>
        [Description("C16/20")]
        C16_20,
        /// <summary>
        /// C20/25
        /// </summary>
        [Description("20/25")]
        C20_25,
        /// <summary>
        /// C25/30
        /// </summary>
        [Description("C25/30")]
        C25_30,
        /// <summary>
        /// C30/37
        /// </summary>
        [Description("C30/37")]
        C30_37,
        /// <summary>
        /// C35/45
        /// </summary>
        [Description("C35/45")]
        C35_45,
        /// <summary>
        /// C40/50
        /// </summary>
        [Description("C40/50")]
        C40_50,
        /// <summary>
        /// C45/55
        /// </summary>
        [Description("C45/55")]
        C45_55,
        /// <summary>
        /// C50/60
        /// </summary>
        [Description("C50/60")]
        C50_60,
        /// <summary>
        /// C55/67
        /// </summary>
        [Description("C55/67")]
        C55_67,
        /// <summary>
        /// C60/75
        /// </summary>
        [Description("C60/75")]
        C60_75,
        /// <summary>
        /// C70/85
        /// </summary>
        [Description("C70/85")]
        C70_85,
        /// <summary>
        /// C80/95
        /// </summary>
        [Description("C80/95")]
        C80_95,
        /// <summary>
        /// C90/105
        /// </summary>
        [Description("C90/105")]
        C90_105,
        /// <summary>
        /// C100/115
        /// </summary>
        [Description("C100/115")]
        C100_115,
        /// <summary>
        /// unbekannt
        /// </summary>
        [Description("Unbekannt")]

        undefined
    };

    /// <summary>
    /// Enumeration unterscheidet die Laga-Klassen zur Deponierbarkeit von Massen
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum LagaClasses
    {
        /// <summary>
        /// Z0
        /// </summary>
        Z0,
        /// <summary>
        /// Z1.1
        /// </summary>
        Z1_1,
        /// <summary>
        /// Z1.2
        /// </summary>
        Z1_2,
        /// <summary>
        /// Z2
        /// </summary>
        Z2,
        /// <summary>
        /// Z3
        /// </summary>
        Z3,
        /// <summary>
        /// Z4
        /// </summary>
        Z4,
        /// <summary>
        /// Z5
        /// </summary>
        Z5,
        /// <summary>
        /// unbekannt
        /// </summary>
        [Description("Unbekannt")]
        undefined
    };


    /// <summary>
    /// Enumeration unterscheidet die Überschneidungsergebnisse von Geometrie-Objekten (Masse aus Horizonten)
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum HorizonResultType
    {
        /// <summary>
        /// Ergebnisobjekt
        /// </summary>
        [Description("Ergebnishorizont")]
        oneAndOnly,
        /// <summary>
        /// Ausgangsobjekt 1
        /// </summary>
        [Description("erster Horizont")]
        first,
        /// <summary>
        /// Ausgangsobjekt 2 
        /// </summary>
        [Description("zweiter Horizont")]
        second,
        /// <summary>
        /// Ergebnis Topfabtrag
        /// </summary>
        [Description("Topf Abtrag")]
        potCut,
        /// <summary>
        /// Ergebnis Deckelabtrag
        /// </summary>
        [Description("Deckel Abtrag")]
        capCut,
        /// <summary>
        /// Ergebnis Topf Auftrag
        /// </summary>
        [Description("Topf Auftrag")]
        pottFill,
        /// <summary>
        /// Ergebnis Deckelauftrag
        /// </summary>
        [Description("Deckel Auftrag")]
        capFill,
        /// <summary>
        /// Ergebnis Böschung Abtrag
        /// </summary>
        [Description("Böschung Abtrag")]
        slopeCut,
        /// <summary>
        /// Ergebnis Böschung Auftrag
        /// </summary>
        [Description("Böschung Auftrag")]
        slopeFill,
        /// <summary>
        /// Horizont Projekt
        /// </summary>
        [Description("Horizont Projekt")]
        project
    };

    /// <summary>
    /// Enumeration definiert Aktionstypen für Horizonte bspw. verschneidung etc..
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum actionType
    {
        /// <summary>
        /// Vereinigung zweier Horizonte
        /// </summary>
        [Description("Horizonte vereinigen")]
        merge,
        /// <summary>
        /// Erzeugung einer Böschung aus einer Ebene
        /// </summary>
        [Description("Böschung an Horizont")]
        slope,
        /// <summary>
        /// Verschneidung zweier Horizonte
        /// </summary>
        [Description("Horizonte verschneiden")]
        cut,
        /// <summary>
        /// Bilden eines Körpervolumens aus einem Horizont beginnnd mit Null
        /// </summary>
        [Description("Volumenkörper bilden")]
        volume,
        /// <summary>
        /// unbekannte Operation
        /// </summary>
        [Description("unbestimmt")]
        undefined
    }




    /// <summary>
    /// Enumeration definiert formula-Typen der REB.
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum REBFormulaNumber
    {
        /// <summary>
        /// Schreibweise mit Rechenzeichen
        /// </summary>
        [Description("Schreibweise mit Rechenzeichen")]
        F00 = 0,
        /// <summary>
        /// Dreieck aus Grundseite und Höhe
        /// </summary>
        [Description("Dreieck Grundseite/Höhe")]
        F01 = 1,
        /// <summary>
        /// Dreieck aus zwei Seiten und Winkel
        /// </summary>
        [Description("Dreieck 2 Seiten/Winkel")]
        F02 = 2,
        /// <summary>
        /// Dreieck aus drei Seiten
        /// </summary>
        [Description("Dreieck 3 Seiten")]
        F03 = 3,
        /// <summary>
        /// Rechteck
        /// </summary>
        [Description("Rechteck")]
        F04 = 4,
        /// <summary>
        /// R3, Trapez
        /// </summary>
        [Description("Trapez")]
        F05 = 5,
        /// <summary>
        /// R3, Kegelabschnitt
        /// </summary>
        [Description("Kreisbogen")]
        F06 = 6,
        /// <summary>
        /// R3, Kegelsektor
        /// </summary>
        [Description("Kreissektor")]
        F07 = 7,
        /// <summary>
        /// R3, Kegelabschnitt
        /// </summary>
        [Description("Kreisringsektor")]
        F08 = 8,
        /// <summary>
        /// Parabelsegment
        /// </summary>
        [Description("Parabelsegment")]
        F09 = 9,
        /// <summary>
        /// R3; inhaltlich identisch mit Formel 20.
        /// </summary>
        [Description("Pythagoras")]
        F20 = 20,
        /// <summary>
        /// R3; wie Formel 20, aber ysg und xsg können sowohl ganze Strecken als auch die Projektion einer schräg verlegten Strecke sein, wobei für alle Strecken die Gespreite einheitlich ist. 
        /// </summary>
        [Description("Geraden aus Koordinaten")]
        F21 = 21,
        /// <summary>
        /// R3; Berechnung des Flächeninhaltes unregelmäßiger Vielecke
        /// </summary>
        [Description("Unregelmäßiges Vieleck aus Koordinaten")]
        F22 = 22,
        /// <summary>
        /// R3; Flächen- und Mengenermittlung aus Querprofilen; Formelgruppe 23 ist nur dann anzuwenden, wenn z=0 für alle Spalten; zur Berechnung der Teilstückflächen AI und AII wird innerhalb der Formel der Satz des PYTHAGORAS verwendet; Gültigkeitsbereich: 0 ≤ HX ≤ 1.0. 
        /// </summary>
        [Description("Flächen- oder Mengenermittlung aus Querprofilen")]
        F23 = 23,
        /// <summary>
        /// seit REB 23.003, 2006:
        /// In diesem Dokument verwendete freie Formel.
        /// </summary>
        [Description("Freie Formel")]
        F91= 91,
        /// <summary>
        /// unbekannt
        /// </summary>
        [Description("Unbekannt")]
        F99 = 99

    };


    /// <summary>
    /// Enumeration definiert die typen von Ergebnissen die der Formelstring prüfen kann welche von übergeordneten Instanzen genutzt werden können.
    /// </summary>
    public enum formulaTestResult
    {
        /// <summary>
        /// Ergebnis wenn der Formelstring genau einem der definierten REB-Typen entspricht.
        /// </summary>
        isREB,
        /// <summary>
        /// Ergebnis wenn der formelstring zwar weder unbekannt noch leer ist aber noch keinem gültigen REB-typen entspricht,
        /// der slso eine freie formel darstellt.
        /// </summary>
        isFree,
        /// <summary>
        /// Ergebnis welches einen Fehler kennzeichnet.
        /// </summary>
        isError
    }

    /// <summary>
    /// Enumeration definiert die vorhandenen REB-Typen 
    /// </summary>
    [TypeConverter(typeof(SelroRo))]

    public enum REB_Type
    {
        /// <summary>
        /// FormulaNumberAttribute holds the REB formula number, which need not match the member
        /// position.
        /// </summary>
        [Description("REB-Formel 3")]
        [FormulaNumberAttribute(3)]
        F3,
        [Description("REB-Formel 4")]
        [FormulaNumberAttribute(4)]
        F4,
        [Description("REB-Formel 5")]
        [FormulaNumberAttribute(5)]
        F5,
        [Description("REB-Formel 91")]
        [FormulaNumberAttribute(91)]
        F91,
        /// <summary>
        /// undefined carries no formula number and stands for "no formula".
        /// </summary>
        [Description("ohne")]
        undefined,

        // Standard-Leistungsbuch formulas of 021's formulaObj (76503, 76508, 76513).
        STLA_STUNDEN,
        STLA_KM,
        STLA_M3,

        // Correction formula of a component rule (012 IslComponent3D_UI); carries no formula
        // number, so it maps to F99 like undefined.
        Integer

    }


    /// <summary>
    /// Enumeration für den Zustand des Backupdurchlaufes
    /// </summary>
    public enum Backupstates
    {
        /// <summary>
        /// Objekt wurde verändert und muss als Changed gekennzeichnet werden
        /// </summary>
        changed,
        /// <summary>
        /// Objekt wurde gelöscht und muss als Roleback eingereiht werden
        /// </summary>
        deleted,
        /// <summary>
        /// Neues Objekt welches im Backupprojektpfad neu angelegt werden muss
        /// </summary>
        newObject,
        /// <summary>
        /// unbekannte Objektkennung
        /// </summary>
        undefined
    }


    /// <summary>
    /// Fehler-Typen
    /// </summary>
    public enum ISL_ErrorTyp
    {
        /// <summary>
        /// Globale Bedeutung des Fehlers (keinerlei Einschränkungen des Produktes erfolgen explizit durch diesen fehler)
        /// </summary>
        Global,
        /// <summary>
        /// Der Fehler ist von allgemeiner Bedeutung und sollte behoben werden.
        /// </summary>
        Fehler,
        /// <summary>
        /// Der Fehler ist von allgemeiner Bedeutung und sollte behoben werden.
        /// </summary>
        Warnung,
        /// <summary>
        /// Der FEhler hat aufklärenden bzw. wegweisenden Aufschlag auf weiter Bearbeitung des Produktes.
        /// </summary>
        Info
    }

    /// <summary>
    /// Typen einer Teilleistung
    /// </summary>
    public enum TeilleistungsTypen
    {
        /// <summary>
        /// unbekannter Typ
        /// </summary>
        unbekannt,
        /// <summary>
        /// Personal
        /// </summary>
        Mensch,
        /// <summary>
        /// Gerät
        /// </summary>
        Maschine,
        /// <summary>
        /// Material
        /// </summary>
        Material,
        /// <summary>
        /// Wertung
        /// </summary>
        IstWertung
    }

    /// <summary>
    /// Mengenarten, die aus einem Volumenkörper ermittelt werden können.
    /// </summary>
    public enum volumeQTO_Types
    {
        /// <summary>
        /// Quantity kinds taken from a volume body. length is measured in plan and length3d along
        /// the slope.
        /// </summary>
        [Description("Volumen")]
        Volume,

        [Description("Deckfläche")]
        topArea,

        [Description("Bodenfläche")]
        baseArea,

        [Description("Mantelfläche")]
        lateralArea,

        [Description("Länge 2D")]
        length,

        [Description("Länge 3D")]
        length3d
    }
}
