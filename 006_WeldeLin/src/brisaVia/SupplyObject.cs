using callator;
using solsaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace brisaVia
{
    /// <summary>
    /// SelectionRule zur Selektion von Versorgungsleitungen
    /// </summary>
    public interface ISelectionRules
    {
        string Message { get; set; }

        /// <summary>
        /// Lists the object types the rule accepts.
        /// </summary>
        Type[] Types { get; }

        /// <summary>
        /// Only has an effect when AllowObjectList is true.
        /// </summary>
        IReadOnlyList<object> ObjectList { get; set; }

        bool AllowObjectList { get; set; }
    }

    /// <summary>
    /// Interface für alle Versorgungsleitungsbestandteile
    /// für Spartenübegreifende Formeln
    /// </summary>
    public interface ISupplyObject : IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject, IGeoExtentable
    {
        string GetDisplayName();
        /// <summary>
        /// The value is kept under the variable name from GetQuantityName.
        /// </summary>
        double GetOwnValue(); //aktueller Wert des Objektes
        string GetQuantityName(); //Variablenname des jeweiligen Wertes für die aktuell gültigen Mengen
        string GetQuantityDescription(); //Beschreibung zum Wert für die Mengen
        SupplyPipe GetParentPipe();
        bool IsPipe();
        IReadOnlyList<ISupplyObject> SubObjects { get; }
        string SupplyName { get; set; }
        List<Datenart11> MengenListe { get; }
        clsPositionContainerList PositionListContainer { get; }
        void CalculateOwnQuantities();
        /// <summary>
        /// The out parameter passes back the object to select once this one has been removed.
        /// </summary>
        void DeleteYourself(out ISupplyObject nextSelectedObject);
        bool IsVisible { get; set; }
        /// <summary>
        /// The parent's visibility is passed down, so a child refreshes using the state of the
        /// object above it.
        /// </summary>
        void RefreshVisibility(bool parentVisibility);
    }
    /// <summary>
    /// Flag values are powers of two so they can be combined, for example period | branch = 6; none
    /// is zero and all takes bit 1.
    /// </summary>
    [Flags]
    public enum quantityFilter
    {
        none = 0,
        all = 1,
        period = 2,
        branch = 4,
        costBearer = 8,
        location = 16
    }
    public enum FormulaVariable_SupplyPipe
    {
        /// <summary>
        /// The Description adds the umlaut that the member name cannot spell out.
        /// </summary>
        [Description("Länge2D")]
        Laenge2D = 0,
        [Description("Länge3D")]
        Laenge3D = 1,
        /// <summary>
        /// Members without a Description are shown by their own name.
        /// </summary>
        Einzelgrabenbreite = 2,
        Mehrspartengrabenbreite = 3,
        Rohrquerschnitt = 4,
        Leitungsdurchmesser = 5
    }

    public enum FormulaVariable_userGapRange
    {
        [Description("Länge")]
        Laenge = 0
    }

    /// <summary>
    /// Für searchpattern
    /// Position
    /// </summary>
    public enum pitType
    {
        standard,
        multi,
        gap
    }

    public enum siteDef
    {
        links,       //liegt links zum Schacht
        rechts       //liegt rechts zum Schacht
    }
    public enum pitMassType
    {
        Keinen,
        Aushub,
        Verfüllung
    }

    /// <summary>
    /// start and end come first and last; the start and end pairs for width change and trench gap
    /// always come in pairs.
    /// </summary>
    public enum changeReason
    {
        start, //Anfang
        pavement, //Änderung Oberbau
        depth, //Tiefenänderung
        multiStart, //Anfang Grabenbreitenänderung
        multiEnd, //Ende Grabenbreitenänderung
        gapStart, //Anfang Grabenunterbrechung
        gapEnd, //Ende Grabenunterbrechung
        end //das Ende
    }
    public enum pitStatus
    {
        cut,
        fill
    }
    /// <summary>
    /// The three elevation kinds are the terrain surface, the base, and the pit.
    /// </summary>
    public enum elevationType
    {
        topElev,
        baseElev,
        pitElev,
        pipeElev
    }
}
