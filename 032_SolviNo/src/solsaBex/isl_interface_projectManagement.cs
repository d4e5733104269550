using System;
using System.Collections.Generic;
using lorlaZa;

namespace solsaBex
{
    /// <summary>
    /// Contract for the project management host that GUI, graphic and module code call back into.
    /// Most IF_Perform and IF_Call members only forward requests to the GUI.
    /// </summary>
    public interface isl_interface_projectManagement
    {

        // Uebergabe unbedingt notwendig um ueber den Projektordner iniziieren zu koennen.
        solvino.solsaBex.ILocalSiteData LocalSite { get; }

        /// <summary>
        /// Fills the list passed in with the grip point selection types; the caller owns and
        /// supplies the list.
        /// </summary>
        void IF_GetGrippointSelectionTypes(List<Type> typelist);

        /// <summary>
        /// Abfrage nach dem aktuell gesetzten Projektpfad
        /// </summary>
        /// <returns></returns>
        string IF_GetProjectBasePath();

        /// <summary>
        /// Methode liefert die strategische Identität des aktiven Projektes als Guid
        /// </summary>
        /// <returns></returns>
        Guid IF_GetProjectID();

        /// <summary>
        /// Abfrage des im Projekt notierten Projektnamen.
        /// </summary>
        /// <returns>liefert den Namen des Projektes oder null</returns>
        string GetProjectName();

        /// <summary>
        /// Abfrage des im Projekt notierten Projektnamen.
        /// </summary>
        /// <param name="maxLength">maximale Laenge des Rueckgabe-strings</param>
        /// <returns>liefert den Namen des Projektes oder null</returns>
        string GetProjectNameForLabel(int maxLength);

        /// <summary>
        /// Abfrage der Firmendaten des Bearbeiters.
        /// </summary>
        /// <returns>Firmenname</returns>
        string GetCompanyName();

        /// <summary>
        /// Abfrage der Firmendaten des Bearbeiters.
        /// </summary>
        /// <param name="maxLength">maximale laenger des Rueckgabe-strings</param>
        /// <returns>Firmenname</returns>
        string GetCompanyNameForLabel(int maxLength);


        /// <summary>
        /// erkennt ComponentTypes ohne Angabe von "Guid" und manipuliert die Modell-Struktur des 
        /// projekts so, dass ComponentTypes einen Eintrag mit Guid erhalten.
        /// </summary>
        void IF_ManageComponentTypes();

        /// <summary>
        /// Methode erbittet von ProjektManagement die Durchführung der Darstellung des OSnap-Zustandes.
        /// </summary>
        /// <param name="isPointSelectionOsnapActive"></param>
        void IF_PerformDisplayOnsapState(bool isPointSelectionOsnapActive);

        /// <summary>
        /// interner Methodenaufruf zur Anzeige der Koordinaten im Status Label
        /// </summary>
        /// <param name="xc"></param>
        /// <param name="yc"></param>
        /// <param name="xsc"></param>
        /// <param name="ysc"></param>
        void IF_PerformDrawCoordText(double xc, double yc, double xsc, double ysc);

        /// <summary>
        /// interner methodenaufruf um ein Event im GUI auszulösen, welche an das GUI eine Information sendet.
        /// </summary>
        /// <param name="lastObject"></param>
        void IF_PerformCallOnInformationEvent(Object lastObject);

        /// <summary>
        /// interner methodenaufruf um ein Event im GUI auszulösen, welche im GUI die Information aktualisiert.
        /// </summary>
        /// <param name="lastObject"></param>
        void IF_PerformUpdateOnInformationEvent(Object lastObject);

        /// <summary>
        /// interner methodenaufruf um ein Event im GUI auszulösen, welche im GUI den Modus der Bearbeitung setzt.
        /// </summary>
        /// <param name="selObj"></param>
        void IF_CallSetPropertyObject(isl_interface_property selobj);

        /// <summary>
        /// interner methodenaufruf um ein Event im GUI auszulösen, welche im GUI das 
        /// aktuelle Objekt für die Informationsdarstllung setzt.
        /// </summary>
        /// <param name="propobj"></param>
        void IF_CallSetCurrentSelectedObject(Object propobj);

        /// <summary>
        /// interner methodenaufruf um ein Event im GUI auszulösen, welche im GUI das Grafikfenster 
        /// zur Darstellung des gemeldeten Objektes nötigt.
        /// </summary>
        /// <param name="drawobj"></param>
        void IF_CallRedrawByObject(Object drawobj);

        /// <summary>
        /// interner methodenaufruf um ein Event im GUI auszulösen, welche im GUI das 
        /// Grafikfenster zur kompletten Aktualisierung aller darstellbaren Objekte nötigt.
        /// </summary>
        void IF_PerformGraphicRefresh();

        /// <summary>
        /// Erzwingt die Dinge: einerseits eine Neuberechnung aller Module, 
        /// konsolidieren des Dokumentes und ein danach folgendes Aktualisieren der Grafik.
        /// </summary>
        void IF_ForceRefreshCompleteGraficWithCalculation();

        /// <summary>
        /// Liefert die Liste mit den im Projekt auftauchenden Modulen aus der die RBI-Informationen 
        /// entnommen werden. modulspezifische Informationen über LAGA-Klasse, Homogenbereiche und 
        /// Bodenklassen.
        /// </summary>
        /// <returns></returns>
        List<garvotor_interface_moduleBase> GetModuleList();

        /// <summary>
        /// Abfrage nach dem aktuell eingestellten Modultyp.
        /// </summary>
        /// <returns></returns>
        garvotor_interface_moduleBase GetCurrentModule();

        /// <summary>
        /// Methode startet den ExternViewer (xna) unter Ausführung der übergebenen Parameter.
        /// </summary>
        /// <param name="viewerdata"></param>
        /// <param name="modal"></param>
        void IF_DisplayExternal3D(IF_ViewerDataContainer viewerdata, bool modal);

        /// <summary>
        /// Methode startet die CoordDisplayCheckForm
        /// </summary>
        void IF_StartCoordCheck();

        /// <summary>
        /// Methode ermittelt ob das Programm noch im Startvorgang-Statebefindet
        /// </summary>
        /// <returns></returns>
        bool IF_GetMainApplicationStartupPhaseActive();

        /// <summary>
        /// Abfrage nach dem Gruppenobjekt in dem sich die globale Grafikdatenquelle befindet.
        /// Die kann dann genutzt werden um weitere Liniengruppen etc. darin anzulegen.
        /// </summary>
        /// <returns></returns>
        graphicDataSource IF_GetGlobalGraphicDataSource();

        /// <summary>
        /// Methode liefert den Knoten des volumens eines Projektes.
        /// </summary>
        /// <returns></returns>
        isl_interface_commonData_ObjectNode GetVolumeNode();


        /// <summary>
        /// Methode liefert einen durch guid definierten Netlinepark.
        /// </summary>
        isl_interface_commonDataNamedLine GetLine(Guid guid);

        /// <summary>
        /// Enable, Disable and SetState all switch object selection; StateChanged takes the
        /// resulting flag, so callers should not raise it twice for one switch.
        /// </summary>
        void ObjectSelectionEnable(bool isactive);

        void ObjectSelectionDisable();

        void ObjectSelectionSetState(bool isactive);

        void ObjectSelectionStateChanged(bool isactive);

        /// <summary>
        /// Methode zeigt einen Druckdialog
        /// </summary>
        void ShowPrintingDialog(graphicDataSource.PrintingTaskBase task);

        /// <summary>
        /// Methode aktiviert die Link-Eigenschafteneditor-Form
        /// </summary>
        /// <param name="mainObjects">Hauptobjekte</param>
        void ShowLinkEditor(System.Collections.Generic.ICollection<Object> mainObjects,graphicInteractiveContext GC=null);

        /// <summary>
        /// Methode aktiviert die Link-Eigenschafteneditor-Form
        /// </summary>
        /// <param name="linkedObjects"></param>
        void ShowLinkEditor(graphicInteractiveLinkedObjects linkedObjects, graphicInteractiveContext GC = null);

        /// <summary>
        /// Methode schließt einen LinkEditor soweit er noch aktiv wird
        /// </summary>
        void CloseLinkEditor();
    }
}
