using DevExpress.XtraEditors.Repository;
using caltaBex;
using System.Collections.Generic;

namespace lorsaTra.Common
{
    /// <summary>
    /// Schnittstellen Deklaration für ModuleCheckElement Klasse. Diese besteht aus Properties um die Werte und Zustände der Elemente abfragen zu können.
    /// <see cref="ModuleSelectionElement"/>
    /// </summary>
    public interface IModuleSelection
    {
        #region [Properties]
        /// <summary>
        /// Küzel/ Name des zu updatendem Moduls
        /// </summary>
        ModuleBase Module { get; set; }
        /// <summary>
        /// Ist das CheckedElement schreibgeschützt?
        /// </summary>
        bool Readonly { get; set; }
        /// <summary>
        /// Ist das CheckedElement ausgewählt?
        /// </summary>
        bool Checked { get; set; }
        /// <summary>
        /// Name des Moduls zur korrekten Anzeige im Programm.
        /// </summary>
        string ModuleName { get; }
        /// <summary>
        /// Welche Modulverantwortung wird als Datenquelle verwendet.
        /// </summary>
        ModuleResponsibility BoundResponsibility { get; }

        /// <summary>
        /// Welche Objekteigenschaften sind im NormalGrid schreibgeschützt (Feldnamen).
        /// </summary>
        HashSet<string> ReadonlyFields { get; }
        /// <summary>
        /// Welche Editoren werden für die Objekteigenschaften im NormalGrid verwendet.
        /// Key: Feldname; Value: Editor
        /// </summary>
        Dictionary<string,RepositoryItem> InPlaceEditors { get; }
        /// <summary>
        /// Wie wird die Anzeige der Objekteigenschaft vom NormalGrid angepasst.
        /// Key: Feldname; Value: Anzeigename
        /// </summary>
        Dictionary<string, string> PropertiesAndHeaders { get; }
        #endregion
    }
}
