/*
 * Connects the object-modelling module to the graphics, dialogs and object tree, and keeps
 * process-wide state: a singleton instance set by EstablishConnection, the selected work object,
 * an optional couple object, the chosen symbol and the subtract-selection lists. Object creation
 * runs CreateModuleLine, then ObjectCreation, then CreateArea, CreateLine or CreatePointsymbol,
 * then CreateObjectNode, then ShowPositionSelection or ShowObjectSettings, and ends in
 * CompleteObjectCreation, which adds the position text and the group entry. The many virtual
 * Call/Show methods are hooks with empty, false or null defaults, which an overriding class
 * replaces with dialogs and current settings. Interactive tools open a graphicInteractiveContext,
 * loop on selections or coordinates, and close that context at the end. The static
 * CurrentDelegateObject together with DrawEventDelegate draws position-flag leader lines against
 * whichever object was registered last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GeometrieManager;
using ixderen;
using ixderen.LineDataFunctions;
using zendaZa.ixderen.LineDataFunctions;
using solsaBex;
using sytaTec;
using torvaRel;
using talneRa;
using galvoTo;
using briraVik;
using solvino;
using calvaTec.DataStructures;
using briraVik.calvaTec.FunctionsEasyAZ;
using zendeRa;
using caltaBex;
using telsaLor;
using caldero;
using fennoNor;
using fennoNor.fenreNo;
using galnono;
using zalroRia;
using fenreNo;
using lorlaZa;


namespace calvaTec
{

  // Basisverbindung und Funktionalität der Benutzeroberfläche
  public class gmModuleUI : ILineCreationToolModuleConnection
  {
  // SINGLETOON ////////////////////////////////////////////////////////

  private static gmModuleUI _instance;

  // EventHandling von DataChanges in der GUI
  // (zum Aufruf durch das GUIProfilCreation objekt, das die Benutzeroberflächen-Ereignisse zur Verfügung haben muss!!)
  public virtual event System.EventHandler GroupDataReloaded;

  // MEMBERS ///////////////////////

  public gmWorkObject SelectedObject = null;                               // Aktuelles gmWorkObject in der Benutzeroberfläche

  /// <summary>
  /// Set by StartCoupleMode and cleared by StopCoupleMode. While it is non-null, CreateObjectNode
  /// adds each new object to it as a child, and ObjectCreation hands the finished object to its
  /// couple module.
  /// </summary>
  public solsaBex.isl_interface_DA11_parentCoupleObject CurrentCoupleObject = null; // ± neu 2021-03-31

  /// <summary>
  /// Resolved once, when the instance is constructed, from the ImplementationContainer. Both
  /// EditProfileGMLine overloads delegate to it.
  /// </summary>
  private ProfileGMLineEditTool _profileLineTool = ImplementationContainer<ProfileGMLineEditTool>.Instance.Implementation; //± neu 2022-01-28

  /// <summary>
  /// Rebuilt by PerformAddSubtractObjects from the outline of the selected object, with arcs turned
  /// into a polyline using the parameter 10.0. Every other object's outline is tested against it to
  /// find the candidates that lie inside.
  /// </summary>
  public GeoToolInsideForObjectList.CheckEntry MainObjectInside = new GeoToolInsideForObjectList.CheckEntry();                              // Schlaufenfläche des Hauptobjektes
  /// <summary>
  /// Shared candidate list for the subtract tools. PerformAddSubtractObjects fills it with objects
  /// inside the main outline, and PerformRemoveSubtractObjects fills it with the existing subtract
  /// links. The mouse-move handlers hit-test the cursor against its entries. An entry is removed
  /// once it is picked, so the same object cannot be picked twice in one session.
  /// </summary>
  public GeoToolInsideForObjectList SubObjectInside = new GeoToolInsideForObjectList();            // Flächen innerhalb der Schlaufenfläche

  /// <summary>
  /// Set to true by the base CallSetObjectPositionData. Nothing in this class resets it.
  /// </summary>
  public bool setPositionFlagStarted = false;                              // Flag für setzen des initialen Positionsbezugpunktes

  public List<PositionStufe> SelectedPositionList = new List<PositionStufe>();  // Für Positionssuche und neue Positionen beim Objekt setzen 


  /// <summary>
  /// Static, so a single value is shared across instances. DrawEventDelegate reads it to decide
  /// which object the flag leader line attaches to. Every AddPosflag overload and
  /// SetPosflagDelegate overwrites it, so drawing always refers to the object registered last.
  /// </summary>
  public static gmObjectBase CurrentDelegateObject;                        // Aktuelles Objekt, für das PosFlag bearbeitet wird (für den Zeichendelegat) 
  /// <summary>
  /// Holds the text state of the last flag placed interactively in AddPosflag. It is passed into
  /// the next AddText, so the next flag starts from that layout.
  /// </summary>
  private CommonDataInfoTextSimple.CommonDataInfoTextSimpleState _posflagState;   // Lokale Speicherung des gmObjektes beim Setzen des textes


  /// <summary>
  /// Gate for PerformCurrentPositionChange. SetPositionChangeActive sets it and ResetNewFunction
  /// clears it, so position edits from the control are applied only between those two calls.
  /// </summary>
  private bool isPositionChangeActive = false;                             // Flag für löschen von Eingaben im Eingabefeld

  /// <summary>
  /// Must be assigned before CallDraggingMoveStation is registered, because that dragging callback
  /// reads it on every mouse move. SelectStationOnLine sets it first for this reason.
  /// </summary>
  private CommonDataNamedLine DraggingLine;                                // Nachverfolgung der gefangenen Linie bei Drag und Drop
  /// <summary>
  /// Recomputed by the subtract mouse-move handlers on each move. The click loops act on whatever
  /// value it holds at the moment of the click, and null means the click is ignored.
  /// </summary>
  public gmObjectBase CurrentSubtractObject = null;                        // Aktuell zu subtrahierendes Objekt (beim gedrückt halten der linken Maustaste)
  /// <summary>
  /// Copied from CurrentSubtractObject at the end of each subtract mouse-move pass.
  /// </summary>
  public gmObjectBase LastSubtractObject = null;                           // Letztes zu subtrahierendes Objekt (beim gedrückt halten der linken Maustaste)
  /// <summary>
  /// Remembers which hover message is shown: 1 means addable, 2 means already linked, 3 means
  /// nothing usable under the cursor, and 0 means reset. A message is written only when the code
  /// changes, so the text is not redisplayed on every mouse move. It is reset to 0 after a pick so
  /// the next hover message appears again.
  /// </summary>
  public int LastMessageCode = 0;                                          // Letzter MessageCode auf der Message-Line beim Subtrahieren

  // Aktuelle Symbole und Catalog
  CommonDataSymbolCatalogSelection CurrentSymbolCatalog = null;
  /// <summary>
  /// Together with CurrentSymbolCatalog, set by SetCurrentSymbolSelection and read by
  /// CreatePointsymbol and CreateNewSymbol to define and insert the symbol.
  /// </summary>
  CommonDataSymbolSelection CurrentSymbol = null;
  /// <summary>
  /// When non-null, CreateNewSymbol calls the overload of IF_PerformAddSymbolToDrawing that also
  /// returns a 3D rotation, and the file is stored on the created symbol.
  /// </summary>
  FileInfo _symbol3DFile = null;
  solvino.zalroRia.garvotor_ComponentType _componentType;


  // MEMBER FUNCTIONS // 


  public gmModuleUI()
    {
    }

  /// <summary>
  /// Plain get and set with no lazy creation, so it returns null until EstablishConnection runs or
  /// a value is assigned. AddObjectToGroupData, SetPositionWithInteractiveSelection and
  /// FunctionClassVisibleBySelection call hooks through it, which means the registered subclass's
  /// overrides run.
  /// </summary>
  public static gmModuleUI _Instance
    {
    get
      {
      return _instance;
      }
    set
      {
      _instance = value;
      }
    }

  public void EstablishConnection()
    {
    // Registers this instance as the module-wide singleton. When a subclass instance calls it, the
    // virtual hooks reached through _Instance go to that subclass.
    gmModuleUI._Instance = this;
    }

  public virtual void SetStateOfAbzugsflächenButtons(bool enabled)
    { }

  #region Export Funktionalität
  /// <summary>
  /// Writes one CSV-like line per station, in the form station;totalwidth, with each value rounded
  /// to 3 decimals. It refuses areas that are not in Stationary mode, and it refuses objects whose
  /// BPO list is null; in both cases it returns false with a message. A non-null empty list still
  /// creates an empty file and returns true. File.CreateText overwrites an existing file.
  /// </summary>
  public bool exortBPO(gmObjectBase gmObject, string filePath, out string mssg)
    {
    mssg = "";
    if (gmObject.AreaCalculationMode != gmObjectBase.AreaCalculationModeDef.Stationary)
      {
      mssg = "Sie dürfen Flächen, die nicht Stationiert sind nicht exportieren.";
      return false;
      }

    string w_write = "";
    List<bpoStation> liste = gmObject.InternalStationedArea.getBPO_Values();
    if (liste != null)
      {
      StreamWriter streamWriter = File.CreateText(filePath);
      foreach (bpoStation station in liste)
        {
        // ToString uses the current culture. For example, station 12.34567 and width 3.5 give
        // "12.346;3.5", or "12,346;3,5" under a culture that uses a decimal comma.
        w_write = Math.Round(station.station, 3).ToString() + ";" + Math.Round(station.totalwidth, 3).ToString();
        streamWriter.WriteLine(w_write);
        }
      streamWriter.Close();
      }
    else
      {
      mssg = "Es gibt zu diesem Objekt keine BPO Daten vorhanden.";
      return false;
      }
    return true;
    }
  #endregion

  #region Aktuelles Objekt
  /// <summary>
  /// Each successful call wraps the node's object in a new gmWorkObject. When the node or its
  /// internal object is null, or the object is not a gmObjectBase, SelectedObject keeps its
  /// previous value.
  /// </summary>
  public void SetCurrentWorkObject(CommonDataObjectNode node)
    {
    if (node != null)
      {
      if (node.InternalObject != null)
        {
        if (node.InternalObject is gmObjectBase)
          {
          this.SelectedObject = new gmWorkObject((gmObjectBase)node.InternalObject, node);
          }
        }
      }
    }
  #endregion

  #region Verknüpftes Druckobjekt (DA11 Ansicht des Benutzer in der Objektaufstellung)
  /// <summary>
  /// CurrentCoupleObject stays set until StopCoupleMode, so every object created in between is
  /// coupled.
  /// </summary>
  public void StartCoupleMode(solsaBex.isl_interface_DA11_parentCoupleObject coupleObject)
    {
    CurrentCoupleObject = coupleObject;
    }
  public void StopCoupleMode()
    {
    CurrentCoupleObject = null;
    }

  #endregion


  #region CreationMode
  /// <summary>
  /// Factory used through the line-creation interface, so lines built by the editor get module
  /// vertices.
  /// </summary>
  public CommonDataLineVertex CreateCommonDataLineVertex()
    {
    return new gmVertex();
    }

  // ILineCreationTool
  // Abgefangen von der Basisklasse, die die eigentliche Linienberechung verwaltet.
  public gmGeometricLine CreateModuleLine(bool fillmode)
    {
    // The undo manager is enabled only while the interactive line is drawn. No early return
    // exists, so the disabling call further down runs on both the success path and the cancel
    // path.
    SetUndoEnableMode(true); // Undo-Manager für Linie erzeugung initialisieren

    gmGeometricLine line = new gmGeometricLine();

    // A false result means the editor input was cancelled, and the line is discarded as null.
    if (!baseModuleLineEdit._Instance.CreateNewLineLocal
      (
      false, // gap
      false, // stationierungsmodus
      fillmode, // FillMode Polylinie wird gefüllt
      true,     // AllowPicking Insert Point Mode
      false,    // isPlotFrame
      false,    // Winkel als Erstes
      false,    // StylePicking
      true,     // NoNewCreation
      false,    // Closed
      false,    // ObjectType
      false,    // GAP (ausgegraut)
      false,    // QuickPoint
      line)
      ) line = null;
    else
      {
      // A line with fewer than 2 vertices is also discarded. CreateArea and CreateLine then return
      // false, which ends the PerformObjectCreation loop.
      if (line.GetVertexCount() < 2) line = null;
      }

    SetUndoEnableMode(false); // Undo-Manager für Linie erzeugung nicht mehr zulässig

    return line;
    }

  // Prüfung bei Verwendung der ObjectSelection für Subtraktions-Objekt
  public bool CheckObjectSelection(Object connectedObject)
    {
    // Anything that is not a gmObjectLine is accepted. A line is rejected when it already has a
    // volume construction.
    bool result = true;

    gmObjectLine gmLine = connectedObject as gmObjectLine;
    if (gmLine != null)
      {
      result = !gmLine.IsVolumeConstruction();
      }
    return result;
    }

  // Bezugspunktes zur Positionsbearbeitung über den AbstractControl ändern
  public List<CommonDataPosition> SetPositionWithInteractiveSelection(bool takePositionsGraphical)
    {

    // The user first picks a source object, and its complete position list is taken. When
    // takePositionsGraphical is true, the user then picks targets repeatedly, and each target gets
    // those positions. The method returns the source list, or null when the first pick is
    // cancelled. The context is closed on every path.
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    List<CommonDataPosition> positionList = null;

    GC.DisplayText("Bitte das Objekt selektieren, vom dem die Positionen "
    + "kopiert werden sollen ...");
    GC.AddSelectionByType(typeof(gmObjectBase));

    // Zu prüfendes Objekt selektieren
    GC.SetSelectionDelegate(CheckObjectSelection);

    if (GC.SelectObject() == InputKind.InputSelect)
      {
      if (GC.SelectedObject is gmObjectBase)
        {
        gmWorkObject workObject = gmModuleInterface._Instance.GetWorkObject((gmObjectBase)GC.SelectedObject);

        // Positionslistenreferenz übernehmen
        positionList = CommonDataPositionTool.GetPositionListComplete(workObject.gmNode);

        if (takePositionsGraphical)
          {

          GC.DisplayText("Bitte die Objekte selektieren, für die die Positionen "
          + "gesetzt werden sollen ...");
          // Selection types and the delegate are set again for the second phase, and the same
          // line-volume filter still applies.
          GC.AddSelectionByType(typeof(gmObjectBase));
          GC.SetSelectionDelegate(CheckObjectSelection);

          // Schleife
          while (GC.SelectObject() == InputKind.InputSelect)
            {
            if (GC.SelectedObject is gmObjectBase)
              {
              gmWorkObject eventObject = gmModuleInterface._Instance.GetWorkObject((gmObjectBase)GC.SelectedObject);
              // Daten setzen
              CommonDataPositionTool.RefreshNodeData(eventObject.gmNode, positionList, false);


              // Linienbreite übernehmen, wenn beide Objekte Linienobjekte sind
              if (workObject.gmObject is gmObjectLine && eventObject.gmObject is gmObjectLine)
                {
                // Line width is copied only when both source and target are line objects, for
                // example a source with width 0.5 goes to each line target.
                gmObjectLine homeobject = (gmObjectLine)workObject.gmObject;
                ((gmObjectLine)eventObject.gmObject).LineWidth = homeobject.LineWidth;
                }

              // Daten neu berechnen und zeichnen
              eventObject.gmObject.RebuildAndRedraw(true);

              // Layer refreshen
              gmModuleInterface._Instance.RefreshBufferedNodes();

              // Nodes and the tree are refreshed after each target, so each assignment is visible
              // before the next pick.
              gmModuleInterface._Instance.RefreshModuleNodes();

              _Instance.ReloadNodes();
              }
            }
          }
        }
      }
    GC.CloseContext();

    return positionList;
    }


  // Alle Texte der sichtbaren Objekte neu zeichnen
  public void ResetLabelOnVisibleObjects()
    {
    // For each active object, the existing labels are removed, the labels are rebuilt from current
    // data, and the object is redrawn without a full rebuild. A single RedrawAll runs after the
    // loop.
    foreach (gmObjectBase gmObj in gmModuleInterface._Instance.GetActiveObjectList())
      {
      // Löschen aller bestehenden Textobjekte
      gmObj.ResetLabelData();
      // Neue Textobjekte bilden
      gmObj.BuildLabelData();
      // Textobjekte wieder zeichnen
      gmObj.RebuildAndRedraw(false);
      }

    // Refreshen 
    gmModuleInterface._Instance.GC.RedrawAll();
    }


  /// <summary>
  /// Collects the objects listed as secondary error objects in the global GUID error dictionary. If
  /// there are none, an info box is shown. Otherwise the user is asked; on Yes, each listed object
  /// gets a new ID, subtract links that still point at objects with an erroneous GUID are reported
  /// per object, and the message list is shown in a dialog.
  /// </summary>
  public void CheckForGuidErrors()
    {
    var list = gmModuleInterface._Instance.GetCompleteObjectList();
    // The HashSet collapses duplicates, so an object that appears in several error entries is
    // renumbered and counted once.
    HashSet<gmObjectBase> doubleGuidObjects =
    GlobalGUIDReferenceTool._Instance
    .ErrorDictionary
    .Values
    .SelectMany(o => o.SecondaryErrorObjects)
    .OfType<gmObjectBase>()
    .ToHashSet();

    if (!doubleGuidObjects.Any())
      { 
      System.Windows.Forms.DialogResult messageBoxResult = garvotorMessageBox.ShowMessage("Es wurden keine doppelten Objekt-GUID´s gefunden.", "Überprüfung auf doppelte Objekt-GUID´s",
        new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK }, fenreNo.IconTypes.none, null);
      return;
      }

    // Singular or plural text, chosen from the set size.
    string text = doubleGuidObjects.Count() == 1 ? "Es wurde ein Objekt gefunden, das eine doppelte Objekt-GUID enthält." : $"Es wurden {doubleGuidObjects.Count()} Objekte gefunden, die eine doppelte Objekt-GUID´s enthalten. ";


    // Einleitende Frage
    if (garvotorMessageBox.ShowMessage(text, "Doppelte GUID´s finden / korrigieren (obsolet)?",
      new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No },
      fenreNo.IconTypes.Frage, null) != System.Windows.Forms.DialogResult.Yes)
      return;


    // Fehlerliste der GARVOTOR-ErrorList löschen
    solvino.GARVOTOR_errorList._Instance.clearErrors();

    // Counts objects that actually received a new ID. It feeds the summary message after the loop.
    int correctCounter = 0;
    foreach (gmObjectBase gmObject in list)
      {
      if (doubleGuidObjects.Contains(gmObject))
        {
        ((BaseClassReferenceID)gmObject.GetID()).CreateNewID();
        // The correction is logged per object into the cleared error list.
        correctCounter++;
        solvino.GARVOTOR_errorList._Instance.addInfo("Der doppelte Guid des Objektes '" + gmObject.GetDisplayName() + "' wurde korrigiert.");
        }

      // Counted for every object in the complete list, not only for the renumbered ones.
      int count = 0;
      foreach (gmObjectLink link in gmObject.SubtractObjectLinkList)
        {

        // Links whose target is null are skipped.
        gmObjectBase subObject = (gmObjectBase)link.GetObject();
        if (subObject != null)
          {
          if (GlobalGUIDReferenceTool._Instance.IsConnectedWithErrorGuid(subObject))
            count++;
          }
        }

      // A subtract link to an object still connected with an erroneous GUID cannot be fixed here,
      // so it is logged as an error naming the count.
      if (count > 0)
        {
        solvino.GARVOTOR_errorList._Instance.addError(
        String.Format("Dem Objekt '{0}' sind aufgrund einer doppelten Guid {1} Objekte zur Subtraktion zugewiesen. " +
        "Diese Objekte können sie nicht mehr von diesem Objekt abziehen, da die Guid des Objektes vom Programm " +
        "nicht korrigiert werden konnte. Bitte löschen Sie die Zuweisung manuell über die Volumenansicht. ",
        gmObject.GetDisplayName(),
        count));
        }

      }


    // Summary text; for example, 3 corrected objects give the plural sentence with 3.
    text = correctCounter == 1 ? "Die doppelten Guid´s können von einem Objekt korrigiert werden." : $"Die doppelten Guid´s können von {correctCounter} Objekten korrigiert werden.";
    solvino.GARVOTOR_errorList._Instance.addInfo(text);

    // Dialog, der die Fehler/Infoliste anzeigt
    var errorDialog = new talneRa.frmErrorMessg("Meldungsliste zur Überprüfung auf doppelte GUID´s", "Objekte mit Dopplung und verursachende Objekte werden aufgeführt.", true);
    errorDialog.SetCancelButtonInvisible();
    // Modal dialog, with the cancel button hidden beforehand.
    var result = errorDialog.ShowDialog();
    }

  #region Positionierung von Objekten
  /// <summary>
  /// Asks for positions through CallControlPositionChange in by-object-type mode. The base hook
  /// reports accepted as false, so nothing happens without an override. Each object whose
  /// ObjectType string equals the chosen type exactly has its layer data removed and receives a
  /// filtered copy of the positions. One full recalculation and one graphic refresh follow the
  /// loop.
  /// </summary>
  public void SetPositionByObjectType()
    {
    var allObjects = gmModuleInterface._Instance.GetCompleteObjectList(false);
    List<PositionStufe> positions;
    bool accepted;
    positions = CallControlPositionChange(null, out accepted, true);
    if (!accepted)
      return;

    // The base hook returns an empty string.
    var zielObjektType = GetObjectTypeFromPositionSelectionControl();
    // Units are compared as exact strings, so "m²", "m2" and "qm" count as area units, while a
    // variant such as "M2" does not.
    var flaecheneinheiten = new List<string>();
    flaecheneinheiten.Add("m²");
    flaecheneinheiten.Add("m2");
    flaecheneinheiten.Add("qm");

    var liniemeter = new List<string>();
    liniemeter.Add("m");
    liniemeter.Add("mtr");

    foreach (var gmObject in allObjects)
      {

      if (gmObject.ObjectType == zielObjektType)
        {
        gmObject.RemoveLayerData();


        // A fresh copy for each object, so removing entries does not disturb the loop over
        // positions, and each object starts from the full list.
        List<PositionStufe> temPositions = positions.ToList();
        foreach (var position in positions)
          {
          // Bei Flächenobjekten alle Flächen-, Meter- und Prozentpositionen entfernen
          var einheit = position.Einheit.ToString();

          // The area test comes first. With positions in units m², m, % and St, an area keeps only
          // St, a line keeps % and St, and any other object kind keeps all four.
          if (gmObject is gmObjectArea)
            {
            if (flaecheneinheiten.Contains(einheit) == true || liniemeter.Contains(einheit) == true || einheit == "%")
              {
              temPositions.Remove(position);
              }
            }
          else if (gmObject is gmObjectLine)
            {


            // Bei Linienobjekten alle Flächen- und Meterpositionen entfernen
            if (flaecheneinheiten.Contains(einheit) == true || liniemeter.Contains(einheit) == true)
              {
              temPositions.Remove(position);
              }
            }
          }

        // Replaces the node's positions with the filtered list; the third argument is false.
        var commonTest = CommonDataPositionTool.RefreshNodeData(gmObject.OwnObjectNode, temPositions, false);
        }

      }

    // Recalculation and refresh run once, after all objects are updated.
    gmModuleInterface._Instance.PerformRecalculateComplete();
    gmModuleInterface._Instance.RefreshCompleteGraphic();
    gmModuleInterface._Instance.RefreshAll(true);

    }
  #endregion

  /// <summary>
  /// Only the first position's style is used. An empty list gives null, which callers treat as
  /// "leave the style unchanged".
  /// </summary>
  public ObreDex.GARVOTORStyle GetPositionStyle(List<PositionStufe> poslist)
    {
    ObreDex.GARVOTORStyle stylefromPosition = null;
    if (poslist.Count > 0)
      stylefromPosition = poslist[0].StyleLink.GetStyle();
    return stylefromPosition;
    }
  #endregion



  #region BasicFunctions
  // Abstrakte Funktionen
  public virtual void CallLockModeLeftWindow(bool locked)
    { }      // Sperrmodus für Stationierungsüberwachung. Darf nur gebraucht werden, wenn keine Änderungen erlaubt sind!

  /// <summary>
  /// Default hook. Because it returns Area, PerformObjectCreation continues with area creation
  /// unless an override says otherwise.
  /// </summary>
  public virtual Objectkind GetCurrentCreationKind() { return Objectkind.Area; }
  // abstrakt  
  public virtual void CallSetObjectSettings(gmObjectBase cadobj, bool withUserColor, gmCreationSettings settings = null, bool inSeries = false) { }              // ObjektEigenschaften setzen


  public virtual void setParallelDistanceByMainPosition(double parallelDistance) { }                   // Parallelabstand in die DialogEinstellung übertragen

  /// <summary>
  /// Default hook returning an empty selection.
  /// </summary>
  public virtual List<PositionStufe> ShowDialogForPositionSelection(gmObjectBase gmobj) { return new List<PositionStufe>(); }
  public virtual void ShowControlObjectSettings(gmObjectBase gmObject, bool inSeries = false) { }
  #endregion


  #region CommanderFunctions

  /// <summary>
  /// Carries parameters for creating one object. A lazily created shared instance is read by
  /// AddObjectToGroupData and AddPosflag. Separate instances created by CreateParallelObject travel
  /// through ObjectCreation to the hooks instead.
  /// </summary>
  public class gmCreationSettings
    {
    private static gmCreationSettings _instance = null;

    /// <summary>
    /// Defaults for a new settings object. ParallelDistance and ValueDeltaZ start at 0,
    /// UseDefaultPositionFlagLocation starts false, and ObjectType starts null.
    /// </summary>
    public gmCreationSettings()
      {
      ParallelDirection = parallelDirection.None;
      PositionFlagColor = System.Drawing.Color.Black;
      ColorSource = gmObjectBase.ColorSourceDef.ByPosition;
      ObjectColor = System.Drawing.Color.Blue;
      LineStyle = new ObreDex.GARVOTORStyleLine();
      ShowReferenceLine = true;
      ShowPositionFlag = true;
      ScaleFactor = 1.0;
      SymbolQuantity = 1.0;
      PositionFlagDistance = 3.0;
      PositionFlagAngle = 0.0;
      PositionFlagAngleUnit = ixderen.PointDataFunctions.baseModulePointEditPolar.AngleUnit.Gradian;
      GroupName = string.Empty;
      Description = string.Empty;
      SecondDescription = string.Empty;
      }

    /// <summary>
    /// Created on first read. Assigning null makes the next read create fresh defaults.
    /// </summary>
    public static gmCreationSettings _Instance
      {
      get
        {
        if (_instance == null)
          _instance = new gmCreationSettings();
        return _instance;
        }
      set
        {
        _instance = value;
        }
      }

    public enum parallelDirection
      {
      None,
      Links,
      Mitte,
      Rechts,
      }
    public parallelDirection ParallelDirection { get; set; }
    public double ParallelDistance { get; set; }
    public System.Drawing.Color PositionFlagColor { get; set; }
    public gmObjectBase.ColorSourceDef ColorSource { get; set; }
    public System.Drawing.Color ObjectColor { get; set; }
    public ObreDex.GARVOTORStyleLine LineStyle { get; set; }
    public bool ShowReferenceLine { get; set; }
    public bool ShowPositionFlag { get; set; }
    public double ValueDeltaZ { get; set; }
    public string ObjectType { get; set; }
    public string GroupName { get; set; }
    public string Description { get; set; }
    public string SecondDescription { get; set; }
    public double ScaleFactor { get; set; }
    public double SymbolQuantity { get; set; }
    public bool UseDefaultPositionFlagLocation { get; set; }
    public double PositionFlagDistance { get; set; }
    public double PositionFlagAngle { get; set; }
    public ixderen.PointDataFunctions.baseModulePointEditPolar.AngleUnit PositionFlagAngleUnit { get; set; }

    /// <summary>
    /// Sets only the listed fields. ColorSource, LineStyle, Description, ScaleFactor,
    /// SymbolQuantity and the flag placement fields keep their current values.
    /// </summary>
    public void SetValues(parallelDirection pd, double parallelDist, System.Drawing.Color posFlagColor, System.Drawing.Color objColor, bool refLine, bool posFlag, double deltaZ, string objType, string group, string secondDescr)
      {
      this.ParallelDirection = pd;
      this.ParallelDistance = parallelDist;
      this.PositionFlagColor = posFlagColor;
      this.ObjectColor = objColor;
      this.ShowReferenceLine = refLine;
      this.ShowPositionFlag = posFlag;
      this.ValueDeltaZ = deltaZ;
      this.ObjectType = objType;
      this.GroupName = group;
      this.SecondDescription = secondDescr;
      }
    /// <summary>
    /// Copies an existing object's look into these settings; CreateParallelObject uses this for
    /// parallel creation.
    /// </summary>
    public void SetValues(gmObjectBase gmObject, bool doCopyPosition)
      {
      // Point symbols contribute the scale factor from their symbol definition and the quantity
      // from their part count.
      var pointsymbol = gmObject as gmObjectPointsymbol;
      if (pointsymbol != null)
        {
        this.ScaleFactor = pointsymbol.InternalSymbol.InternalCadReference.IF_GetSymbolDefinition().IF_GetSizeFactor();
        this.SymbolQuantity = pointsymbol.PartCount;
        }

      var line = gmObject as gmObjectLine;
      if (line != null)
        {
        // An object that creates no area side maps to None. Otherwise the side maps to Links,
        // Mitte or Rechts. Any other side value leaves ParallelDirection unchanged.
        if (line.AreaSideCreate == gmObjectLine.AreaSideCreateDef.nein)
          this.ParallelDirection = parallelDirection.None;
        else
          switch (line.AreaSide)
            {
            case gmObjectLine.AreaSideDef.Links:
            this.ParallelDirection = parallelDirection.Links;
            break;
            case gmObjectLine.AreaSideDef.Mittig:
            this.ParallelDirection = parallelDirection.Mitte;
            break;
            case gmObjectLine.AreaSideDef.Rechts:
            this.ParallelDirection = parallelDirection.Rechts;
            break;
            default:
            break;
            }
        // The source line's width becomes the parallel distance.
        this.ParallelDistance = line.LineWidth;
        this.LineStyle = line.GetCommonDataNamedLine().LineStyle;

        }

      this.ValueDeltaZ = gmObject.VolumeOffsetZ;
      // When positions are copied, the source's colour source is kept. Otherwise ByUser is forced,
      // so the copied user colour below takes effect.
      this.ColorSource = (doCopyPosition == true) ? gmObject.colorSource : gmObjectBase.ColorSourceDef.ByUser;
      this.ObjectColor = gmObject.userColor;
      this.PositionFlagColor = gmObject.InternalPosFlagOptions.PosFlagColor;
      this.ShowReferenceLine = gmObject.PosFlagLineVisible;
      this.SecondDescription = gmObject.SecondName;
      this.ObjectType = gmObject.ObjectType;
      // True only for the Yes setting.
      this.ShowPositionFlag = gmObject.displayPosFlag == gmObjectBase.DisplayPosflagDef.Yes;
      this.GroupName = gmObject.AdditionalGroupName;
      }

    }


  /// <summary>
  /// Reads the shared gmCreationSettings instance, not per-call settings. The node is removed from
  /// its group before being re-added, so repeated calls do not duplicate membership. Afterwards it
  /// adds the node to the base tree and the module tree and refreshes the local graphic.
  /// CompleteObjectCreation and PerformCopy call it.
  /// </summary>
  private void AddObjectToGroupData(CommonDataObjectNode dataNode)
    {
    gmModuleInterface._Instance.GetGlobalObjectGroupData().RemoveObjectFromGroup(dataNode);
    ((gmObjectBase)dataNode.InternalObject).AdditionalGroupName = gmCreationSettings._Instance.GroupName;

    if (gmCreationSettings._Instance.ShowReferenceLine == true)
      ((gmObjectBase)dataNode.InternalObject).displayReferenceLinie = gmObjectBase.DisplayPosflagDef.Yes;
    else
      ((gmObjectBase)dataNode.InternalObject).displayReferenceLinie = gmObjectBase.DisplayPosflagDef.No;

    if (gmCreationSettings._Instance.ShowPositionFlag == true)
      ((gmObjectBase)dataNode.InternalObject).displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;
    else
      ((gmObjectBase)dataNode.InternalObject).displayPosFlag = gmObjectBase.DisplayPosflagDef.No;

    // Applies the flag visibility just decided to the existing text object of the node.
    CommonDataTextTool.SetPosFlagVisibility(dataNode, ((gmObjectBase)dataNode.InternalObject).displayPosFlag == gmObjectBase.DisplayPosflagDef.Yes);

    gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(dataNode);
    _Instance.CallReloadGroupControl();

    // Both trees receive the node under the module root.
    gmModuleInterface._Instance.AddNewNodeToBaseTree(gmModuleInterface._Instance.GetRootNode(), dataNode);
    this.AddNewNodeToModuleTree(gmModuleInterface._Instance.GetRootNode(), dataNode);

    gmModuleInterface._Instance.PerformRefreshLocalGraphic();
    }

  /// <summary>
  /// Refreshes the group control, the module nodes, the external and UI nodes, and the local
  /// graphic, in that order.
  /// </summary>
  public void UpdateGroupData()
    {
    _Instance.CallReloadGroupControl();
    gmModuleInterface._Instance.RefreshModuleNodes();
    this.ReloadNodes();
    gmModuleInterface._Instance.PerformRefreshLocalGraphic();
    }




  /// <summary>
  /// An iterator, so nothing runs until the caller enumerates it, and each step creates one object.
  /// For non-symbol kinds the line editor is switched to Line mode once. The loop stops when
  /// ObjectCreation returns false, for example after a cancelled line or a line with fewer than 2
  /// vertices.
  /// </summary>
  public IEnumerable<gmObjectBase> PerformObjectCreation(Objectkind objectkind)
    {
    if (objectkind != Objectkind.Symbol)
      { // Rahmenmodul ausstellen, da im Festpunktmodus ist und man nicht auf die Festpunkte der CAD-Linie positionieren kann (erste und letzte Koordinate!)
      baseModuleLineEdit._Instance.SetLineCreationMode(baseModuleLineEdit.CreationMode.Line);
      }

    while (true)
      {
      // Cleared each round, so the previous object is no longer selected when the next one is
      // created.
      SelectedObject = null; // Bietet die Möglichkeit, gleich wieder ein Objekt zu verknüpfen

      gmGeometricLine line = null;
      // Whether a line is drawn depends on the kind in effect at the start of this round; the kind
      // is replaced only afterwards. For example, when called with Symbol, no line is drawn. If
      // GetCurrentCreationKind then returns Area, CreateArea gets a null line, fails, and the loop
      // ends.
      if (objectkind == Objectkind.Area || objectkind == Objectkind.Line)
        {
        line = CreateModuleLine(true);
        }

      // Picks up the kind currently selected in the UI, which also drives the next round.
      objectkind = GetCurrentCreationKind();
      gmObjectBase createdObject;
      if (!ObjectCreation(objectkind, line, out createdObject))
        break;

      // Hands each object to the caller before the next one is drawn.
      yield return createdObject;
      }
    }

  // Hauptfunktion zum Erzeugen der GM-Objekte
  public bool ObjectCreation(Objectkind objectkind, gmGeometricLine gmLine,
    out gmObjectBase createdGMObject, string objectName = "", List<PositionStufe> poslist = null, gmCreationSettings settings = null)
    {
    // Dispatches on kind. After any successful creation, a coupled object is notified with the new
    // object.
    createdGMObject = null;

    switch (objectkind)
      {
      case Objectkind.Area:
      if (!CreateArea(gmLine, out createdGMObject, objectName, poslist, settings))
        return false;
      break;

      case Objectkind.Line:
      if (!CreateLine(gmLine, out createdGMObject, objectName, poslist, settings))
        return false;
      break;

      case Objectkind.Symbol:
      if (!CreatePointsymbol(out createdGMObject, null, objectName, poslist, settings))
        return false;
      break;
      }

    // new 2021-03-31
    if (CurrentCoupleObject != null)
      {
      // Couple handling runs after the object is complete, so the couple module sees its final
      // data.
      CurrentCoupleObject?.IF_GetCoupleModule()?.IF_PerformAfterCoupleCreation(createdGMObject);
      }

    return true;
    }

  /// <summary>
  /// Wraps a drawn line into an area. It creates the node, applies positions or object settings,
  /// copies the area calculation mode from module options, and completes creation. A null line
  /// returns false without creating anything.
  /// </summary>
  public bool CreateArea(gmGeometricLine gmLine, out gmObjectBase createdGMObject,
  string objectName = "", List<PositionStufe> poslist = null, gmCreationSettings settings = null)
    {
    // Local helper that copies the area calculation mode from module options onto an object.
    void setGMModuleOption(gmObjectBase localgm)

    {
    gmModuleOptions gmOptions = gmModuleInterface._Instance._InternalOptions;
    localgm.AreaCalculationMode = gmOptions.AreaCalculationMode;
    }

    createdGMObject = null;
    if (gmLine == null)
      return false;


    gmObjectArea gmArea = new gmObjectArea();
    gmArea.InternalLine.CommonLineObject = gmLine;
    // The outline is closed here, so an area always gets a closed line even when it was drawn
    // open.
    gmArea.InternalLine.CommonLineObject.Close();

    // The node must exist before positions are applied, because positions are attached to the
    // object's own node.
    CommonDataObjectNode gmNode = CreateObjectNode(gmArea, objectName);

    gmArea.BuildObjectData();
    gmModuleInterface._Instance.PerformRefreshLocalGraphic();

    // Flag options are set before the position step, so position handling sees the module
    // defaults.
    SetPostionFlagFromGMModulOptions(gmArea);


    // A false result means no position list was given and position mode is off. Only then are the
    // line direction checked and the object settings applied.
    if (!ShowPositionSelection(gmArea, poslist, settings))
      {
      gmArea.GetInternalLine().CommonLineObject.CheckDirection();
      ShowObjectSettings(gmArea, settings);
      }


    // Runs after the settings step, so the module's calculation mode overrides anything the
    // settings hooks set.
    setGMModuleOption(gmArea);
    gmArea.BuildObjectData();
    // Adds the flag text, the group entry and a forced redraw.
    CompleteObjectCreation(gmArea);

    createdGMObject = gmArea;

    gmModuleInterface._Instance.PerformRefreshLocalGraphic();
    return true;
    }

  /// <summary>
  /// Same sequence as CreateArea, except that the line is not closed, no direction check runs, and
  /// no calculation mode is copied. Buffered nodes are refreshed before the settings step.
  /// </summary>
  public bool CreateLine(gmGeometricLine gmLine, out gmObjectBase createdGMObject, string objectName = "",
    List<PositionStufe> poslist = null, gmCreationSettings settings = null)
    {
    createdGMObject = null;
    if (gmLine == null)
      return false;


    gmObjectLine gmObject = new gmObjectLine();
    gmObject.InternalLine.CommonLineObject = gmLine;

    CommonDataObjectNode gmNode = CreateObjectNode(gmObject, objectName);
    gmObject.BuildObjectData();
    gmModuleInterface._Instance.PerformRefreshLocalGraphic();

    SetPostionFlagFromGMModulOptions(gmObject);

    if (!ShowPositionSelection(gmObject, poslist, settings))
      {
      // Buffered Nodes neu laden
      gmModuleInterface._Instance.RefreshBufferedNodes();

      ShowObjectSettings(gmObject, settings);
      }
    gmObject.BuildObjectData();
    CompleteObjectCreation(gmObject);

    createdGMObject = gmObject;

    gmModuleInterface._Instance.PerformRefreshLocalGraphic();
    return true;
    }

  /// <summary>
  /// Defines the symbol from the current catalog and symbol. A symbol backed by CAD data is
  /// inserted into the drawing by CreateNewSymbol; any other symbol is placed with the interactive
  /// transform in CreateOldSymbol. On failure it returns false before any node is created.
  /// </summary>
  public bool CreatePointsymbol(out gmObjectBase createdGMObject, zendaZa.torvaRel.ContextControlManagement.IControlState controlState = null,
    string objectName = "", List<PositionStufe> poslist = null, gmCreationSettings settings = null,
    System.Action<InterfacePointBase, gmObjectPointsymbol> customVertex = null)
    {
    bool check = false;

    gmObjectPointsymbol gmPoint = new gmObjectPointsymbol();

    //Symbol setzen
    gmPoint.InternalSymbol.SetSymbolDefinition(this.CurrentSymbolCatalog, this.CurrentSymbol, (System.IO.FileInfo)null);

    if (gmPoint.InternalSymbol.ReferencedSymbol is CommonDataSymbolCadDataObject)
      {
      check = !CreateNewSymbol(gmPoint, customVertex);
      }
    else
      {
      check = !CreateOldSymbol(gmPoint);
      }

    createdGMObject = null;
    // check is true when placement failed or was cancelled.
    if (check) return false;

    // The symbol's name becomes the object's second name.
    gmPoint.SecondName = gmPoint.InternalSymbol.GetSymbolName();

    CommonDataObjectNode gmNode = CreateObjectNode(gmPoint, objectName);

    // Buffered Nodes neu laden
    gmModuleInterface._Instance.RefreshBufferedNodes();

    // Without a position list and without position mode, settings are applied with withUserColor
    // set to false.
    if (!ShowPositionSelection(gmPoint, poslist, settings))
      {
      CallSetObjectSettings(gmPoint, false, settings);
      }

    gmPoint.BuildObjectData();
    // The local graphic is refreshed before completion, so the symbol is drawn before its flag is
    // placed.
    gmModuleInterface._Instance.PerformRefreshLocalGraphic();
    CompleteObjectCreation(gmPoint);

    createdGMObject = gmPoint;

    return true;
    }



  /// <summary>
  /// An empty objectName gives the next object number as the name. Only the empty string triggers
  /// this; any other value, including null, is used as given. The object is added to the coupled
  /// object when couple mode is on.
  /// </summary>
  public CommonDataObjectNode CreateObjectNode(gmObjectBase gmobj, string objectName = "")
    {
    if (objectName == string.Empty)
      gmobj.Name = gmModuleInterface._Instance.GetNextObjectNumber().ToString();
    else
      gmobj.Name = objectName;

    if (CurrentCoupleObject != null)
      {
      CurrentCoupleObject.IF_AddChildObject(gmobj);
      }

    // The node is added with the flag false.
    CommonDataObjectNode gmNode = gmModuleInterface._Instance.AddObjectNode(gmobj, false);

    // Symbol hat kein OwnBaseObject (CAD-Referenz), Text und Objektname ist schon gesetzt!
    if (!(gmobj is gmObjectPointsymbol))
      {
      // Symbols skip this because their text and name are already set.
      gmobj.BuildObjectData();
      gmNode.DisplayName = gmobj.GetNodeName();
      }
    return gmNode;
    }


  // Funktionen für die Gruppendefinition (in übergeordneten Funktionen wird aufgerufen!)

  // Neue Gruppe erzeugen
  public void CreateGroup()
    {
    // The input is validated with IsGroupNameValid. A cancelled or invalid input returns without
    // any change.
    string output;
    if (!InputInterface.Instance.InputName("Namen des neuen Gruppenlayers/Gruppe eingeben", string.Empty, "Benennung fehlgeschlagen!", IsGroupNameValid, out output))
      {
      return;
      }
    // The new group is stored in the global group data, and the control is reloaded so it appears.
    gmObjectGroupData.gmObjectGroupNamed newGroup = gmModuleInterface._Instance.GetGlobalObjectGroupData().AddNamedGroup(output);

    // Liste der Gruppen im Control neu laden
    this.CallReloadGroupControl();
    }

  // Gruppe umbenennen
  public void ChangeGroupName(gmObjectGroupData.gmObjectGroupNamed group)
    {
    // A null group is ignored.
    if (group == null)
      { return; }

    string output;
    if (!InputInterface.Instance.InputName("Den neuen Gruppennamen eingeben", group.Name, "Benennung fehlgeschlagen!", IsGroupNameValid, out output))
      {
      return;
      }
    // Renames in place, then reloads the control.
    group.RenameGroup(output);

    // Liste der Gruppen im Control neu laden
    this.CallReloadGroupControl();
    }
  /// <summary>
  /// Namen-Eingabe überprüfen
  /// </summary>
  /// <param name="input">Eingegebener Name</param>
  /// <param name="askOverrideQuery">Bestätigungsfrage wenn der Name bereits in der Liste besteht (zum Überschreiben)</param>
  /// <returns>Ergebnis Flag und Message</returns>
  public (bool result, string message) IsGroupNameValid(string input, bool askOverrideQuery)
    {

    // blockierten Name zurücksenden
    if (input.Equals(gmObjectGroupData.FREE_OBJECTS_NAME))
      {
      // Exact, case-sensitive comparison with the reserved free-objects name.
      return (false, "Dieser Name ist reserviert.");
      }


    // CheckName runs before the whitespace test, so a blank input is reported with CheckName's
    // message if CheckName rejects it.
    if (!dataFunctions.CheckName(input, out string message))
      { return (false, message); }


    if (string.IsNullOrWhiteSpace(input))
      { return (false, "Die Eingabe darf nicht nur aus Leerzeichen bestehen."); }


    // An existing group of the same name is rejected; askOverrideQuery does not change this
    // outcome.
    if (gmModuleInterface._Instance.GetGlobalObjectGroupData().GetGroupByName(input) != null)
      {
      return (false, "Diese Gruppe existiert schon.");
      }



    return (true, string.Empty);
    }

  /// <summary>
  /// Returns false only when no list is given and position mode is off, which tells the caller to
  /// show object settings instead. A given list, even an empty one, skips the mode check and is
  /// applied directly. Otherwise the positions come from the current dialog.
  /// </summary>
  public bool ShowPositionSelection(gmObjectBase gmobj, List<PositionStufe> poslist = null, gmCreationSettings settings = null)
    {
    // Positionsauswahl anzeigen falls poslist == Null ist
    if (poslist == null)
      { if (!CallGetIsPositionMode(gmobj)) { return false; } }

    // Positionsliste über die aktuelle Dialogeinstellung holen
    if (poslist == null)
      poslist = CallGetCurrentPositionDataCreation();

    // Daten setzen
    CommonDataPositionList positionlist = CommonDataPositionTool.RefreshNodeData(gmobj.OwnObjectNode, poslist, true);
    // Symbols keep their own look. Other objects may take the surface style of the first position.
    if (!(gmobj is gmObjectPointsymbol))
      {
      // Style nur ändern, wenn der Style der Position gesetzt ist ...
      ObreDex.GARVOTORStyle stylefromPosition = this.GetPositionStyle(poslist);
      if (stylefromPosition != null)
        {
        // Only a surface style is applied; any other style type leaves the object's style
        // unchanged.
        if (stylefromPosition is ObreDex.GARVOTORStyleSurface)
          gmobj.StyleSurface = (ObreDex.GARVOTORStyleSurface)stylefromPosition;
        }


      // Layer refreshen
      gmModuleInterface._Instance.RefreshBufferedNodes();
      }


    // Passes settings to the hook with isNew set to true; the base hook only sets
    // setPositionFlagStarted.
    bool checkLinienstyleEnd = this.CallSetObjectPositionData(gmobj, positionlist, true, settings);


    // Daten neu berechnen
    gmobj.BuildObjectData();

    return true;
    }


  /// <summary>
  /// Layer mode, macro mode and plain mode are checked in that order. Layer mode adds the current
  /// layer definitions. Macro mode replaces the node positions with the macro's positions and
  /// builds an internal volume. Plain mode applies settings with withUserColor set to true.
  /// </summary>
  private void ShowObjectSettings(gmObjectBase gmobj, gmCreationSettings settings = null)
    {

    if (CallGetIsLayerMode())
      {
      // Definitions are added to the object's layer macro, then the settings hook runs without
      // user colour.
      gmobj.LayerMacroObject.AddLayerDefinitionList(this.CallGetCurrentLayerDefinitionDataCreation());
      CallSetObjectSettings(gmobj, false, settings);
      }
    else if (CallGetIsMacroMode())
      {
      garvotorProfileMacro profileMacro = this.CallGetCurrentMacroDataCreation();

      CommonDataPositionList positionList = new CommonDataPositionList();
      // With no macro, the null-conditional yields an empty list, so the node's positions are
      // replaced by none.
      positionList.AddPositionRange(profileMacro?.GetAllMacroPositionForNodeDisplay().Cast<CommonDataPosition>().ToList() ?? new List<CommonDataPosition>());

      // Postionen wieder löschen
      bool onlyExternalData = false;
      CommonDataPositionTool.RefreshNodeData(gmobj.OwnObjectNode, positionList, onlyExternalData);

      // Zu raytracende 3D-Volumenliste erstellen
      var gmObjectVolumeLocal = ixderen.Koerper3DFunctions.ToolClassVolumeObjectStation
      .CreateSimple((solsaBex.IFGeometricCurveComplex)gmobj.GetInternalLine().CommonLineObject, profileMacro);

      // internen 3D-Volumenkörper auf gmObject erzeugen
      gmobj.InternalVolumeConstruction = new gmObjectLine.gmInternalVolumeConstruction(gmObjectVolumeLocal, this.CallGetCurrentMacroSettingDataCreation());

      // Runs after the volume is attached, so the settings hook sees it.
      CallSetObjectSettings(gmobj, false, settings);
      }
    else if (!CallGetIsLayerMode())
      CallSetObjectSettings(gmobj, true, settings);
    }

  // Neues CAD-Symbol in die Zeichnung einfügen und Einfügepunkt übernehmen
  private bool CreateNewSymbol(gmObjectPointsymbol symbolObject, System.Action<InterfacePointBase, gmObjectPointsymbol> customVertex = null)
    {
    // Inserts the symbol through the CAD interface. Any insert point is copied onto the symbol,
    // with its height taken from a link or from the terrain, and the rotation is stored. It
    // returns false when no block reference comes back.
    garvotor_interface_cadDataModelContainerSimple model = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel();
    isl_interface_cadDataBlockReference2D blockReference = null;
    InterfacePointBase insertPoint = null;
    double rotation = 0.0;
    double rotation3D = 0.0;

    // Without a 3D file, rotation3D stays 0.0.
    if (_symbol3DFile == null)
      InterfaceModuleCAD.Instance.IF_PerformAddSymbolToDrawing(model, CurrentSymbolCatalog, CurrentSymbol, out blockReference, out insertPoint, out rotation);
    else
      InterfaceModuleCAD.Instance.IF_PerformAddSymbolToDrawing(model, CurrentSymbolCatalog, CurrentSymbol, out blockReference, out insertPoint, out rotation, out rotation3D);

    SetPostionFlagFromGMModulOptions(symbolObject);

    // A null insert point leaves the symbol's coordinates unchanged, while the rotation and 3D
    // data below are still set.
    if (insertPoint != null)
      {
      // A caller-supplied callback replaces the default placement.
      if (customVertex != null)
        {
        customVertex(insertPoint, symbolObject);
        }
      else
        {
        CommonDataNamedPoint namedPoint = insertPoint as CommonDataNamedPoint;
        if (namedPoint != null)
          {
          // In ByInput height mode the insert point is linked to the picked named point and takes
          // its coordinates. Otherwise only X and Y are copied, and Z comes from getHeight; height
          // stays 0.0 if getHeight leaves it untouched.
          if (baseModuleLineEdit._Instance.HeightMode == baseModuleLineEdit.ZModeDef.ByInput)
            {
            symbolObject.InsertPoint.SetLink(namedPoint);
            symbolObject.InsertPoint.UpdateCoordinatesWithOriginal();
            }
          else
            {
            symbolObject.InsertPoint.X = namedPoint.X;
            symbolObject.InsertPoint.Y = namedPoint.Y;
            baseModuleLineEdit._Instance.SetUseHeightMode(true);
            double height = 0.0;
            baseModuleLineEdit._Instance.getHeight(true, namedPoint.X, namedPoint.Y, ref height);
            symbolObject.InsertPoint.Z = height;
            }
          }
        else
          {
          // A plain point cannot be linked, so X and Y are copied and Z is looked up the same way.
          symbolObject.InsertPoint.X = insertPoint.X;
          symbolObject.InsertPoint.Y = insertPoint.Y;
          baseModuleLineEdit._Instance.SetUseHeightMode(true);
          double height = 0.0;
          baseModuleLineEdit._Instance.getHeight(true, insertPoint.X, insertPoint.Y, ref height);
          symbolObject.InsertPoint.Z = height;
          }
        }
      }

    // Stored even when the block reference is missing and the method returns false.
    symbolObject.Rotation = rotation;
    symbolObject.Symbol3DRotation = rotation3D;
    symbolObject.Symbol3DFile = _symbol3DFile;

    // No block reference means the insert failed, and CreatePointsymbol aborts.
    if (blockReference == null)
      return false;

    symbolObject.InternalSymbol.InternalCadReference = blockReference;
    return true;
    }

  // Symbol über die interaktive Transformation platzieren und drehen
  private bool CreateOldSymbol(gmObjectPointsymbol symbolObject)
    {
    // The symbol is placed by a coordinate-only transformation and then rotated. A cancel in
    // either step makes the method return false. The context is closed before returning.
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    GC.InitSelection();
    GC.AddSelectionByType(typeof(InterfacePointBase));

    graphicInteractiveTransformation.Instance.SetData(GC, symbolObject, graphicInteractiveTransformation.PerformModeDef.OnlyCoord);
    graphicInteractiveTransformation.Instance.SetCreationMode();
    // The creation mode is active only during Perform and is switched back right after.
    bool performed = graphicInteractiveTransformation.Instance.Perform();
    graphicInteractiveTransformation.Instance.SetStandardMode();

    SetPostionFlagFromGMModulOptions(symbolObject);

    bool cancelled = graphicInteractiveTransformation.Instance.IsCancelled;
    if (!cancelled)
      {
      // Snapping to a named point links the insert point and copies that point's Z. Otherwise Z is
      // checked against the project's point source.
      if (GC.SelectedObject != null)
        {
        if (GC.SelectedObject is CommonDataNamedPoint)
          {
          CommonDataNamedPoint point = (CommonDataNamedPoint)GC.SelectedObject;
          symbolObject.InsertPoint.SetLink(point);
          symbolObject.InsertPoint.Z = point.Z;
          }
        }
      else
        {
        GeoPoint3D checkPoint = new GeoPoint3D((InterfacePointBase)symbolObject.InsertPoint);
        projectManagermentInterface._Instance.CurrentMasterProject.PointSource.CheckVertexZ(checkPoint, true);
        symbolObject.InsertPoint.Z = checkPoint.Z;
        }

      // Rotation is done around the insert point, and its cancel state replaces the earlier one.
      graphicInteractiveRotation.Instance.SetData(GC, symbolObject, symbolObject.InsertPoint);
      bool rotated = graphicInteractiveRotation.Instance.Perform(false);
      cancelled = graphicInteractiveRotation.Instance.IsCancelled;
      }

    // Closed on both the cancel path and the success path.
    GC.CloseContext();
    return !cancelled;
    }




  // Neues Objekt nach Seriell-Creation zusammensetzen
  public void CompleteObjectCreation(gmObjectBase gmobj)
    {
    //Textobjekt erzeugen
    string text = gmobj.GetDisplayName(true);
    // The newline is added only after a non-empty name. For example, name "12" and position text
    // "A" give "12", newline, "A"; an empty name gives just "A".
    if (text.Length > 0) text += Environment.NewLine;
    text += PositionTextTool.GetPositionText(gmobj.OwnObjectNode);

    // Uses the object's own reference-line visibility for the leader line.
    AddPosflag(gmobj, text, gmobj.OwnObjectNode, gmobj.PosFlagLineVisible);


    // Rebuilt after the flag is added and before group membership is set.
    gmobj.BuildObjectData();

    AddObjectToGroupData(gmobj.OwnObjectNode);

    // Redraw erzwingen (hebt in diesem Fall alle Farben bzw. Transparenzen auf!)
    gmobj.RebuildAndRedraw(true);
    }



  // Posflag-Optionen von gmModuleUI über das Setup übertragen
  public static void SetPostionFlagFromGMModulOptions(gmObjectBase gmobj)
    {
    // A new options object per call, filled from the module's standard settings, so objects do not
    // share one options instance.
    torvaRel.PosFlagOptionsGM posflagOption = new torvaRel.PosFlagOptionsGM();
    gmModuleInterface._Instance._InternalOptions.GetStandardPosFlagOptions(posflagOption);
    gmobj.InternalPosFlagOptions = posflagOption;
    }



  /// <summary>
  /// Static draw callback installed on CommonDataInfoTextSimple. It chooses the leader line from
  /// whichever text end point lies nearer to its matching point on CurrentDelegateObject, so that
  /// field must be set first. When neither end has a matching point, the text line is marked as not
  /// correct.
  /// </summary>
  public static void DrawEventDelegate(torvaRel.CommonDataInfoTextSimple textobject, lorlaZa.localDisplayList GL)
    {
    GeoPoint npa = new GeoPoint();
    GeoPoint npe = new GeoPoint();
    GeoPoint tpa = new GeoPoint();
    GeoPoint tpe = new GeoPoint();

    // Ermittlung des nächstliegenden Textpunktes vom Objekt
    void SetNearestTextLine()
      {
      // Fills tpa and tpe with the two text end points from the display list.
      textobject.GetTextPoints(GL, tpa, tpe);

      // Each call also reports whether the object has a matching flag point for that end.
      bool checktpa = CurrentDelegateObject.GetPosflagPoint(tpa, npa);
      bool checktpe = CurrentDelegateObject.GetPosflagPoint(tpe, npe);

      if (checktpa && checktpe)
        {
        // The shorter connection wins. For example, distA 2.0 and distE 3.5 give a line from npa
        // to tpa. On a tie the E end is used.
        double distA = GeoTool.Get().PointDistance(tpa, npa);
        double distE = GeoTool.Get().PointDistance(tpe, npe);

        if (distA < distE)
          {
          textobject.HasCorrectTextLine = true;
          textobject.TextLineStartPoint.set(npa);
          textobject.TextLineEndPoint.set(tpa);
          }
        else
          {
          textobject.HasCorrectTextLine = true;
          textobject.TextLineStartPoint.set(npe);
          textobject.TextLineEndPoint.set(tpe);
          }
        }
      else if (checktpa)
        {
        textobject.HasCorrectTextLine = true;
        textobject.TextLineStartPoint.set(npa);
        textobject.TextLineEndPoint.set(tpa);
        }
      else if (checktpe)
        {
        textobject.HasCorrectTextLine = true;
        textobject.TextLineStartPoint.set(npe);
        textobject.TextLineEndPoint.set(tpe);
        }
      else
        {
        textobject.HasCorrectTextLine = false;
        }
      }

    // The line is computed in both cases; when UseTextLine was false it is reset to false
    // afterwards.
    if (textobject.UseTextLine)
      {
      SetNearestTextLine();
      }
    else
      {
      SetNearestTextLine();
      textobject.UseTextLine = false;
      }

    // The length adjustment with 0.1 and 0.0 is applied only to area objects that have a valid
    // line.
    if (textobject.HasCorrectTextLine && CurrentDelegateObject is gmObjectArea)
      {
      bool changed = GeoTool.Get().LineChangeLength(ref textobject.TextLineStartPoint, ref textobject.TextLineEndPoint, 0.1, 0.0);
      }
    }





  // Setzen der Positionierung des Textes (nur im Macromodus !) 
  public void AddPosflag(gmObjectBase gmobj)
    {
    // Adds flag text at the default text position using module text options. Unlike
    // CompleteObjectCreation, the newline is added even when the name is empty.
    CommonDataObjectNode gmNode = gmModuleInterface._Instance.GetNodeByObject(gmobj);

    string text = gmobj.GetDisplayName(true) + Environment.NewLine + PositionTextTool.GetPositionText(gmNode);
    CurrentDelegateObject = gmobj;

    CommonDataInfoTextSimple.CallDrawEventDelegate = DrawEventDelegate;

    double textsize = gmModuleInterface._Instance._InternalOptions.AreaTextSize;
    double lineWidth = gmModuleInterface._Instance._InternalOptions.AreaTextLineWidth;
    System.Drawing.Color color = gmobj.InternalPosFlagOptions.PosFlagColor;

    // DisplayBackgroundForText is converted through a byte and inverted. A value of 0 shows the
    // box, and any non-zero value hides it.
    bool showbox = !Convert.ToBoolean((Byte)gmModuleInterface._Instance._InternalOptions.DisplayBackgroundForText);
    System.Drawing.Color boxcolor = gmModuleInterface._Instance._InternalOptions.TextBackgroundColor;

    CommonDataInfoTextSimple textobject = ixderen.CommonDataInfoTextTool._Instance.AddText(text, gmNode, textsize, null, true, lineWidth, color, showbox, boxcolor, null);
    }

  // Wie Funktion davor, nur das der Text schon aufbereitet ist
  public void AddPosflag(gmObjectBase gmobj, string text, CommonDataObjectNode node, bool withLine, bool useDefaultPosFlagLocation = false)
    {
    // Three placements: a hidden flag on a line-based object is placed beside the first segment; a
    // point symbol that is hidden or asks for the default location uses the configured distance
    // and angle; every other case is placed interactively with the grip tool.
    CurrentDelegateObject = gmobj;

    CommonDataInfoTextSimple.CallDrawEventDelegate = DrawEventDelegate;

    double textsize = gmModuleInterface._Instance._InternalOptions.AreaTextSize;
    double lineWidth = gmModuleInterface._Instance._InternalOptions.AreaTextLineWidth;
    System.Drawing.Color color = gmobj.InternalPosFlagOptions.PosFlagColor;

    bool showbox = !Convert.ToBoolean((Byte)gmModuleInterface._Instance._InternalOptions.DisplayBackgroundForText);
    System.Drawing.Color boxcolor = gmModuleInterface._Instance._InternalOptions.TextBackgroundColor;


    GeoPoint myRefPoint = new GeoPoint();
    GeoPoint myPoint = new GeoPoint();

    // The point lies 1.5 units from the midpoint of the first two vertices, turned a quarter turn
    // from that segment's direction.
    if (gmobj.displayPosFlag == gmObjectBase.DisplayPosflagDef.No && !((gmobj is gmObjectPointsymbol) || (gmobj is gmObjectTeilmenge)))
      {
      GeoTool.Get().CalculateMidPoint(gmobj.GetInternalLine().CommonLineObject.GetFirstVertex(), gmobj.GetInternalLine().CommonLineObject.GetSecondVertex(), ref myRefPoint);
      double refAngle = GeoTool.Get().PointDirection(gmobj.GetInternalLine().CommonLineObject.GetFirstVertex(), gmobj.GetInternalLine().CommonLineObject.GetSecondVertex());
      GeoTool.Get().CalculatePointVector(myRefPoint, 1.5, refAngle - Math.PI / 2, ref myPoint);
      ixderen.CommonDataInfoTextTool._Instance.AddTextDirectWithLine(text, node, myPoint, myRefPoint, myPoint);
      }
    else if (gmobj is gmObjectPointsymbol && (gmobj.displayPosFlag == gmObjectBase.DisplayPosflagDef.No) | useDefaultPosFlagLocation)
      {
      // (Flags) Komme aus dem gmModul Options in Setup
      double distance = gmModuleUI.gmCreationSettings._Instance.PositionFlagDistance;
      // Gradians are multiplied by π/200 and degrees by π/180, so 100 gon and 90° both give π/2.
      double angle = gmModuleUI.gmCreationSettings._Instance.PositionFlagAngleUnit == ixderen.PointDataFunctions.baseModulePointEditPolar.AngleUnit.Gradian ? gmModuleUI.gmCreationSettings._Instance.PositionFlagAngle * Math.PI / 200 : (gmModuleUI.gmCreationSettings._Instance.PositionFlagAngle * Math.PI / 180);
      // Measured from the symbol's base point, which is also the leader line's anchor.
      GeoTool.Get().CalculatePointVector(gmobj.GetBasePoint(), distance, angle, ref myPoint);

      CommonDataInfoTextSimple postText = ixderen.CommonDataInfoTextTool._Instance.AddTextDirectWithLine(text, node, myPoint, gmobj.GetBasePoint(), myPoint);
      }
    else
      {
      // Starts from the state of the previously placed flag, then saves this flag's state for the
      // next call.
      CommonDataInfoTextSimple textObject = ixderen.CommonDataInfoTextTool._Instance
        .AddText(text, node, textsize, null, withLine, lineWidth, color, showbox, boxcolor, _posflagState);


      // Grip-Rückfangroutine (Aufrufen, um den Text zu platzieren)
      graphicInteractiveGripTool._Instance.PerformWithSingleObject(gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext(), textObject, true, null);
      // Closes the context opened for the grip tool.
      graphicInteractiveGripTool._Instance.GC.CloseContext();
      this._posflagState = textObject.GetState();
      }

    // Finally fills the shared text layer list from this node's positions.
    SetPosflagLayer(node);
    }

  public void SetPosflagDelegate(gmObjectBase gmobj)
    {
    // Registers the object for DrawEventDelegate without adding any text.
    CurrentDelegateObject = gmobj;
    CommonDataInfoTextSimple.CallDrawEventDelegate = DrawEventDelegate;
    }

  #region Hilfsfunktionen für Posflag
  // Layerdefinition für die Textanzeige übernehmen
  public void SetPosflagLayer(CommonDataObjectNode gmNode)
    {
    // The list is static and shared, so each call replaces what the previous node set. Positions
    // without an internal position are skipped.
    CommonDataInfoTextBase.OwnLayerList.Clear();

    foreach (CommonDataPositionTool.CommonDataPositionInfo info in CommonDataPositionTool.GetPositionListInfo(gmNode))
      {
      PositionStufe lv = info.Position.GetInternalPosition();
      if (lv != null)
        {
        CommonDataInfoTextBase.OwnLayerList.Add(lv);
        }
      }
    }
  #endregion

  #endregion

  #region neuaufbau
  public void ResetNewFunction()
    {
    // Deactivates position changes, cancels the running graphic function and clears the line
    // editor.
    this.isPositionChangeActive = false;
    gmModuleInterface._Instance.graphicConnection.CancelCurrentFunction();
    baseModuleLineEdit._Instance.Clear();
    }

  public void SetPositionChangeActive()
    { isPositionChangeActive = true; }

  public void PerformCurrentPositionChange(List<sytaTec.PositionStufe> poslist)
    {
    // Requires a selection and an active position change; otherwise control input is ignored.
    if (SelectedObject == null) return;
    if (!isPositionChangeActive) return;

    // Positions are applied with the flag true, then the hook runs with isNew set to false.
    CommonDataPositionList positionlist = CommonDataPositionTool.RefreshNodeData(SelectedObject.gmNode, poslist, true);

    // Style anpassen einarbeiten 
    bool checkLinienstyleEnd = CallSetObjectPositionData(SelectedObject.gmObject, positionlist, false);

    // Daten neu berechnen

    SelectedObject.gmObject.BuildObjectData();

    // Objekttext ändern

    string text = SelectedObject.gmObject.GetDisplayName(true);
    // Text is rebuilt the same way as at creation, with the newline only after a non-empty name.
    if (text.Length > 0) text += Environment.NewLine;
    text += PositionTextTool.GetPositionText(SelectedObject.gmNode);
    CommonDataInfoTextTool._Instance.ChangeText(text, SelectedObject.gmNode);

    SelectedObject.gmObject.GetDrawDataBuffer().Redraw();

    // Layer refreshen
    gmModuleInterface._Instance.RefreshBufferedNodes();
    gmModuleInterface._Instance.RefreshModuleNodes();

    this.ReloadNodes();

    }



  public virtual void RefreshCurrentPropertygrid()
    { }

  public virtual void CallReloadGroupControl()
    { }

  public virtual void CallChangeControl(gmObjectBase gmobj)
    {}

  public virtual void CallSelectObjectTreenode(gmObjectBase gmobj)
    { }

  public void GeometryChange()
    {
    if (SelectedObject == null) return;
    // Delegates with the current selection; a null selection is ignored.
    GeometryChange(SelectedObject.gmObject);
    }

  public void GeometryChange(gmObjectBase gmObject)
    {
    if (gmObject == null) return;

    // Für Linienobjekt
    if (gmObject.GetInternalLine() != null)
      {
      // Objects with an internal line go to the line editor with arc, height and direction-only
      // extended functions, and the object highlighted. Other objects are edited with the grip
      // tool, whose context is closed right after.
      baseModuleLineEdit.RemoveEditLineCallback();
      baseModuleLineEdit._Instance.SetCurrentLine(gmObject.GetInternalLine().CommonLineObject);

      EditLineSettings lineSettings = new EditLineSettings(gmObject.GetInternalLine().CommonLineObject);
      lineSettings.ShowArcFunctions = true;
      lineSettings.AllowHeightInput = true;
      lineSettings.ShowExtendedFunctions = true;
      lineSettings.ShowExtendedFunctionsOnlyDirection = true;
      lineSettings.HighlightObject = gmObject;
      baseModuleLineEdit._Instance.EditLineCustom(lineSettings, false, null);
      }
    else
      {
      // Objects without an internal line are edited through their grips.
      graphicInteractiveGripTool._Instance.PerformWithSingleObject(gmModuleInterface._Instance.GC.CreateInteractiveContext(), gmObject, false, null);
      graphicInteractiveGripTool._Instance.GC.CloseContext();
      }
    }

  public void GeometryUpdate()
    {
    if (SelectedObject == null) return;
    // Delegates with the current selection.
    GeometryUpdate(SelectedObject.gmObject);
    }

  public void GeometryUpdate(gmObjectBase gmObject)
    {
    if (gmObject == null) return;

    // Für Linienobjekt
    if (gmObject.GetInternalLine() == null) return;

    gmObjectArea gmArea = gmObject as gmObjectArea;
    if (gmArea != null)
      {
      // Stationed areas are refused with a message and left unchanged.
      if (gmArea.InternalStationedArea != null)
        {
        _ = garvotorMessageBox.ShowMessage("Das Linien-Update ist für stationierte Flächen nicht ausgelegt und deshalb nicht möglich. " +
        "Bitte setzen Sie die Linie solange auf unsichtbar. Wenn Sie die Kurve aktualisiert haben, können Sie diese wieder sichtbar "
        + "schalten.", "Linien-Update fehlgeschlagen!",
        new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK }, fenreNo.IconTypes.none, null);
        return;
        }
      }

    // Point links are removed before the pick and again before copying, so the object takes plain
    // coordinates from the picked curve.
    gmObject.GetInternalLine().CommonLineObject.RemoveAllPointLinks();

    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    GC.InitSelectionByType();
    GC.AddSelectionByType(typeof(IFGeometricCurveComplex));
    GC.DisplayText("Bitte die neue Linie zur Aktualisierung wählen ...");
    // A cancelled pick skips the copy, but the line check and the redraws below still run.
    if (GC.SelectObject() == InputKind.InputSelect)
      {
      IFGeometricCurveComplex resultcurve = GC.SelectedObject as IFGeometricCurveComplex;
      if (resultcurve != null)
        {
        gmObject.GetInternalLine().CommonLineObject.RemoveAllPointLinks();
        new IFToolClassComplexCurve(gmObject.GetInternalLine().CommonLineObject).UpdateCoordAndRadius(resultcurve);
        }
      }
    GC.CloseContext();
    gmObject.GetInternalLine().CheckAndClearLineData();


    gmObject.RebuildAndRedraw(true);
    GC.RedrawAll();
    }

  public void GeometryCloseOn()
    {
    if (SelectedObject == null) return;
    GeometryCloseOn(SelectedObject.gmObject);
    }

  /// <summary>
  /// Lets the user replace part of an object's line. First a sub-curve of a copy of the line is
  /// chosen. Then another curve is picked and a sub-curve on it is chosen while a live preview
  /// shows the result. When confirmed, the last preview's coordinates are copied into the object's
  /// line.
  /// </summary>
  public void GeometryCloseOn(gmObjectBase gmObject)
    {
    if (gmObject == null) return;

    // Für Linienobjekt
    if (gmObject.GetInternalLine() == null) return;

    gmObjectArea gmArea = gmObject as gmObjectArea;
    if (gmArea != null)
      {
      if (gmArea.InternalStationedArea != null)
        {
        _ = garvotorMessageBox.ShowMessage("Das Linien-Update ist für stationierte Flächen nicht ausgelegt und deshalb nicht möglich. " +
        "Bitte setzen Sie die Linie solange auf unsichtbar. Wenn Sie die Kurve aktualisiert haben, können Sie diese wieder sichtbar "
        + "schalten.", "Linien-Update fehlgeschlagen!",
        new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK }, fenreNo.IconTypes.none, null);
        return;
        }
      }

    var mainGC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    IFGeometricCurveComplexAccess lastChangedCurve = null;

    // Links on the end vertices are removed before the copy is made.
    gmObject.GetInternalLine().CommonLineObject.RemoveEndVerticesLinks();
    bool isClosed = gmObject.GetInternalLine().CommonLineObject.IsClosed();
    // The preview works on this copy.
    CommonDataNamedLine sourceLine = gmObject.GetInternalLine().CommonLineObject.CreateCopy();
    List<IFToolClassComplexCurve.CurveSegment> sourceSegments;
    if (SelectSubCurve(mainGC, sourceLine, out sourceSegments))
      {
      // Preview callback. Before any target segments exist, a magenta rubber line runs from the
      // start of the source part to the cursor. After that, each move builds a fresh curve with
      // the source segments replaced, closes it if the original was closed, and draws it at 30 %
      // transparency. The last result is kept in lastChangedCurve.
      void dragging(List<IFToolClassComplexCurve.CurveSegment> segments, graphicInteractiveContext.DraggingData draggingdata)
        {
        if (segments == null || !segments.Any())
          {
          draggingdata.DGL.AddColorDef(System.Drawing.Color.Magenta);
          draggingdata.DGL.AddLine2D(sourceSegments.First().StartVertex, draggingdata.World);
          }
        else
          {
          // A fresh vertex list each move, so replacements from earlier previews do not build up.
          lastChangedCurve = CopyCurve(sourceLine);

          var tool = new IFToolClassComplexCurve(lastChangedCurve);
          var result = tool.ReplaceVertices(sourceSegments, segments, false);
          var replacedPartOfCurve = tool.CreateConnectedCurve();

          if (isClosed == true)
            {
            var ergebnis = replacedPartOfCurve.Close();
            }
          draggingdata.DGL.StartTransparencyPercent(30);
          draggingdata.DGL.AddBorderFillModes(true, isClosed);
          draggingdata.DGL.AddConnectedCurve2D(replacedPartOfCurve);
          draggingdata.DGL.StopTransparencyPercent();
          }
        }


      var gc = mainGC;
      IFGeometricCurveComplexAccess onCurve = null;
      gc.InitSelectionByType();
      gc.AddSelectionByType(typeof(IFGeometricCurveComplexAccess));
      // Selection checking is turned off for this pick.
      gc.DisableSelectionCheckModeActive();
      gc.DisplayText("Bitte bestätigen Sie die neue Fließlinie mit einem Auswahlpunkt, oder zeigen mit der Maus auf ein Objekt, deren Linie Sie kopieren wollen ...");
      if (gc.SelectObject() == InputKind.InputSelect)
        {
        onCurve = gc.SelectedObject as IFGeometricCurveComplexAccess;
        }

      // Without a picked curve nothing is changed, and the context is closed below.
      if (onCurve != null)
        {
        List<IFToolClassComplexCurve.CurveSegment> segmentList;
        if (SelectSubCurve(gc, onCurve.IFGetComplexCurveData(), out segmentList, dragging))
          {
          // Stays null if no preview with segments was ever drawn, in which case the object is
          // left unchanged.
          if (lastChangedCurve != null)
            {
            var ergebnis = new IFToolClassComplexCurve(gmObject.GetInternalLine().CommonLineObject).UpdateCoordAndRadius(lastChangedCurve.IFGetComplexCurveData());
            gmObject.RebuildAndRedraw(true);
            gmModuleInterface._Instance.GC.RedrawAll();
            }
          }
        }



      }



    // One context serves both sub-curve selections and is closed once here.
    mainGC.CloseContext();
    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
    }

  /// <summary>
  /// Two-step vertex selection on a curve. The first click fixes the start vertex, which is the
  /// vertex closest to the cursor. The second fixes the end, and the segments between them are
  /// collected. Key u reverses the part, and key s toggles the whole line from the start vertex. It
  /// returns true only with a non-empty segment list.
  /// </summary>
  public bool SelectSubCurve(graphicInteractiveContext GC, IFGeometricCurveComplex onCurve, out List<IFToolClassComplexCurve.CurveSegment> resultVertices,
    Action<List<IFToolClassComplexCurve.CurveSegment>, graphicInteractiveContext.DraggingData> dragging = null)
    {
    resultVertices = new List<IFToolClassComplexCurve.CurveSegment>();

    var _curveTool = new IFToolClassComplexCurve((IFGeometricCurveComplexAccess)onCurve);

    InterfacePointBase startVertex = null;
    InterfacePointBase endVertex = null;

    // True while the start vertex is being chosen; the handlers below read it to switch phase.
    var selectStartVertex = true;

    List<IFToolClassComplexCurve.CurveSegment> _segmentList = null;
    IFToolClassComplexCurve.SegmentListDirection _segmentDirection = IFToolClassComplexCurve.SegmentListDirection.Forward;
    var _segmentLength = 0.0;
    var _selectWholeLine = false;

    var _reverseVertexList = false;



    GC.SetDraggingFunction(MouseMove);
    void MouseMove(graphicInteractiveContext.DraggingData draggingdata)
      {
      // In whole-line mode after the start is fixed, every segment from the start vertex is
      // previewed. The special event then ends the second wait without a click. The caller's
      // preview callback is not called in this mode.
      if (!selectStartVertex && _selectWholeLine)
        {
        _segmentList = _curveTool.GetCompleteSegmentList(startVertex);
        if (_segmentList.Any())
          {
          draggingdata.DGL.AddColorDef(System.Drawing.Color.Magenta);
          var tempSegmentList = new GeoConnectedCurve(_segmentList);
          draggingdata.DGL.AddConnectedCurve2D(tempSegmentList);
          }

        draggingdata.GC.FireSpecialEvent();
        return;
        }

      InterfacePointBase closestVertex = null;
      // Nothing is drawn or updated when no vertex is found near the cursor.
      if (_curveTool.GetClosestVertex(draggingdata.World, out closestVertex))
        {
        draggingdata.DGL.AddColorDef(System.Drawing.Color.Red);
        draggingdata.DGL.AddLine2D(draggingdata.World, closestVertex);

        if (selectStartVertex == true)
          {
          startVertex = closestVertex;
          }
        else
          {
          endVertex = closestVertex;

          // Direction and length are returned through the ref arguments.
          _segmentList = _curveTool.GetSegmentListBetween(startVertex, endVertex, ref _segmentDirection, ref _segmentLength);
          if (_segmentList.Any())
            {
            // Reversal is applied after each recomputation, so pressing u flips the current
            // preview at once.
            if (_reverseVertexList)
              IFToolClassComplexCurve.ReverseSegmentList(_segmentList);

            draggingdata.DGL.AddColorDef(System.Drawing.Color.Magenta);
            var tempSegmentList = new GeoConnectedCurve(_segmentList);
            draggingdata.DGL.AddConnectedCurve2D(tempSegmentList);
            }
          }


        // During the start phase the list is still null, which GeometryCloseOn's callback draws as
        // a rubber line.
        dragging?.Invoke(_segmentList, draggingdata);
        }
      }


    // Each toggle re-runs the dragging function, so the preview changes without moving the mouse.
    void KeyEvent(graphicInteractiveContext gc, System.Windows.Forms.KeyEventArgs key)
      {
      if (key.KeyCode == System.Windows.Forms.Keys.U)
        {
        _reverseVertexList = !_reverseVertexList;
        gc.RecallDraggingFunction();
        return;
        }
      if (key.KeyCode == System.Windows.Forms.Keys.S)
        {
        _selectWholeLine = !_selectWholeLine;
        gc.RecallDraggingFunction();
        }
      }
    GC.SetKeyEventDelegate(KeyEvent);

    // Selection radius 100 for the vertex search.
    GC.SetSelectionRadius(100);
    GC.DisplayText("Bitte wähle Sie den Startpunkt des gewünschten Kurventeiles. Die Taste  <u> invertiert die gewählte Teilstrecke, die Taste <s> selektiert die ganze Fließlinie.");
    // If the first wait ends without a coordinate, the list is still null, so the method returns
    // false.
    if (GC.MouseMove() == InputKind.InputCoord)
      {
      selectStartVertex = false;
      GC.DisplayText("Bitte wählen Sie den Endpunkt des gewünschten Kurventeiles. Die Taste  <u> invertiert die gewählte Teilstrecke, <esc> bricht den Vorgang ab ...");
      var ergebnis = GC.MouseMove();
      // A special event from whole-line mode keeps the list, and so does a clicked coordinate. Any
      // other input, such as Esc, clears it.
      if (ergebnis == InputKind.InputSpecialEvent)
        {
        GC.DisplayText("Der Vorgang ist beendet. Sie können nun eine Taste für einen erneuten Versuch drücken ...");
        GC.RedrawTemp();
        }
      else if (ergebnis != InputKind.InputCoord)
        {
        _segmentList = null;
        }
      }
    // The context is not closed here. Removing the callbacks lets the caller reuse it, as
    // GeometryCloseOn does for a second selection.
    GC.RemoveDraggingFunction();
    GC.RemoveKeyDelegate();
    if (_segmentList != null)
      {
      if (_segmentList.Any())
        {
        resultVertices.AddRange(_segmentList);

        return true;
        }
      }


    return false;
    }


  /// <summary>
  /// Repeats until a non-select input: pick an area, draw a polygon, and subtract the polygon from
  /// the area. A successful cut replaces the area with its remaining pieces.
  /// </summary>
  public void PerformCutArea()
    {
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

    GC.InitSelectionByType();
    GC.AddSelectionByType(typeof(gmObjectArea));
    GC.DisableSelectionCheckModeActive();

    do
      {
      GC.DisplayText("Bitte wählen Sie die Slice-Fläche, die Sie entfernen wollen. "
      + "Diese Aktion ändert die Fläche des Objektes und es kann nicht rückgängig gemacht werden.");
      if (GC.SelectObject() != InputKind.InputSelect) break;

      gmObjectArea gmArea = GC.SelectedObject as gmObjectArea;
      if (gmArea != null)
        {
        GeoObjectPolyline gmPoly = new GeoObjectPolyline();
        // A cancelled polygon leaves the area unchanged and goes back to area selection.
        if (GC.PickPolygon(gmPoly, false, 0.0))
          {
          if (this.PerformBoolean(gmArea, gmPoly, GeoToolBoolean2D.BooleanOperationDef.Difference))
            {
            GC.DisplayText("Der Vorgang ist erfolgreich abgeschlossen. Sie können mit der Slice-Line neu anfangen ...");
            }
          // The temporary graphics are cleared and the project is refreshed after each polygon,
          // whether or not the cut succeeded.
          GC.TGL.Clear();
          gmModuleInterface._Instance.PerformRefreshComplete();
          }
        }

      } while (true);

    GC.RedrawAll();
    GC.CloseContext();
    }

  /// <summary>
  /// Runs the boolean operation with the area first and the cutting curve second. Each result piece
  /// becomes a deep copy of the old work object with a new outline. Pieces of length 0.001 or less
  /// are dropped. The old area is removed only if at least one piece was added; otherwise false is
  /// returned and the area stays. For example, a cut across a rectangle yields two new areas and
  /// removes the original.
  /// </summary>
  private bool PerformBoolean(gmObjectArea gmarea, IFGeometricCurveComplex cutcurve, GeoToolBoolean2D.BooleanOperationDef operationType)
    {
    GeoToolBoolean2D tool = new GeoToolBoolean2D();
    // Reihenfolge der Subtraktion nach Link1 - Link2 im Toolmodus bei Or aber egal
    tool.AddCurve(gmarea.GetCommonDataNamedLine(), true, false);
    tool.AddCurve(cutcurve, true, false);
    tool.BooleanOperation = operationType;
    tool.SetVertexCutTriangulation(gmarea.CalculationTriangulation);     // statische Vertexcombination nicht mehr verwenden, da sich Vertexcount bei Korrekturen ändern kann
    if (tool.PerformOperation())
      {
      bool added = false;
      gmWorkObject oldObject = gmModuleInterface._Instance.GetWorkObject(gmarea);
      foreach (var curveVertices in tool.ResultOjectList)
        {
        gmWorkObject newObject = new gmWorkObject();
        // The deep copy carries over the original's data, such as positions and settings.
        SerializationTool.DeepCopyInsideFromTo(oldObject, newObject);

        // The ID is cleared so that adding the node assigns a new one.
        newObject.gmObject.GetID().Clear(); // ID loswerden, neue wird beim Hinzufügen erstellt
        newObject.gmObject.GetInternalLine().Clear();
        newObject.gmObject.GetInternalLine().AddPointsByBooleanVertices(newObject.gmObject, curveVertices.ResultVertices);
        newObject.gmObject.GetInternalLine().CommonLineObject.Close();
        // The 2D length of the closed outline must exceed 0.001.
        if (newObject.gmObject.GetInternalLine().CommonLineObject.CalculateLength2D() > 0.001) // Wenn die Linie unter 1 mm ist, dann soll dieses nicht berücksichtigt werden ...
          {
          gmModuleInterface._Instance.AddObjectNode(newObject.gmNode, true);
          newObject.gmObject.SetNewValidName();
          newObject.gmObject.BuildObjectData();

          // Every result piece longer than 1 mm is added. The original area is removed afterwards.
          added = true;
          }
        }
      if (added)
        {
        // Removal goes through RemoveWorkObject, so the original lands in the undo recycle bin.
        this.RemoveWorkObject(oldObject);
        return true;
        }
      }

    return false;
    }

  /// <summary>
  /// Repeats until a non-select input: pick a line object and a split point. The two resulting
  /// objects are added, and the user decides whether the original is deleted.
  /// </summary>
  public void PerformSplitLine()
    {
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

    GC.InitSelectionByType();
    GC.AddSelectionByType(typeof(gmObjectLine));
    GC.DisableSelectionCheckModeActive();

    do
      {
      GC.DisplayText("Bitte die neue Linie zur Aktualisierung wählen ...");
      if (GC.SelectObject() != InputKind.InputSelect) break;

      gmObjectLine gmObject = GC.SelectedObject as gmObjectLine;
      if (gmObject != null)
        {
        gmWorkObject workObject = gmModuleInterface._Instance.GetWorkObject(gmObject);

        GeoPoint selectPoint = new GeoPoint();
        double station;
        // The split uses the picked point; the station value is computed but not used by this
        // method.
        if (SelectStationOnLine(GC, gmObject.InternalLine.CommonLineObject, selectPoint, out station, "Bitte wählen Sie den Teilungspunkt aus ..."))
          {
          gmToolEasyAZ_Line toolLine = new gmToolEasyAZ_Line();
          toolLine.SetData(workObject);
          if (toolLine.PerformSplitOnPoint(selectPoint))
            {
            if (toolLine.CreateAllNewObjects())
              {
              // Each non-null result is added with a fresh valid name and rebuilt.
              if (toolLine.ResultONE != null)
                {
                gmModuleInterface._Instance.AddObjectNode(toolLine.ResultONE.gmNode, true);
                toolLine.ResultONE.gmObject.SetNewValidName();
                toolLine.ResultONE.gmObject.BuildObjectData();
                }
              if (toolLine.ResultTWO != null)
                {
                gmModuleInterface._Instance.AddObjectNode(toolLine.ResultTWO.gmNode, true);
                toolLine.ResultTWO.gmObject.SetNewValidName();
                toolLine.ResultTWO.gmObject.BuildObjectData();
                }

              // Nachfrage, ob das geteilte Original entfernt werden soll
              if (fenreNo.Message.ShowMessageBoxYesNo("Möchten Sie das Objekt \"" + workObject.gmObject.GetDisplayName()
                + "\" unwiderruflich löschen?", "Sicherheitsabfrage") == fenreNo.Message.DialogResult.Yes)
                {
                // The original is removed only after an explicit Yes; otherwise both parts and the
                // original remain.
                this.RemoveWorkObject(workObject);
                }

              GC.TGL.Clear();
              gmModuleInterface._Instance.PerformRefreshComplete();
              }
            }
          }
        }

      } while (true);

    GC.RedrawAll();
    GC.CloseContext();
    }

  /// <summary>
  /// Dragging callback for SelectStationOnLine. It reads DraggingLine, finds the cursor's station
  /// on that axis, and draws the line the axis creates at that station in magenta. The preview is
  /// cleared only when a line can be built, so at a failed station the previous preview stays.
  /// </summary>
  public void CallDraggingMoveStation(graphicInteractiveContext.DraggingData dragging)
    {
    dalnoRix.EQPAxisTool.EQPTAxisDef axisdef = baseModuleLineTool._Instance.GetAxisDef(this.DraggingLine);

    double station = baseModuleLineTool._Instance.GetStation(axisdef, dragging.World);

    GeoLine gline = new GeoLine();
    GeoPoint intersectPoint = new GeoPoint();
    if (axisdef.CreateLineAtStation(station, 2.0, 2.0, ref gline, ref intersectPoint))
      {
      dragging.DGL.Clear();
      dragging.DGL.AddColorDef(System.Drawing.Color.Magenta);
      dragging.DGL.AddLine2D(gline, 0.03);
      }
    }



  // Interaktive Funktionen

  public gmObjectBase SelectGMObject
      (string displayText = "Bitte ein GM-Objekt auswählen!", graphicInteractiveContext.CallOnSelectionDelegate function = null)
    {
    // Loops until a gm object is picked or the user cancels. A cancel returns null. The optional
    // delegate filters which objects can be selected.
    gmObjectBase gmObj = null;
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    GC.InitSelectionByType();
    GC.AddSelectionByType(typeof(gmObjectBase));
    GC.DisableSelectionCheckModeActive();
    GC.SetSelectionDelegate(function);

    do
      {
      GC.DisplayText(displayText);
      if (GC.SelectObject() != InputKind.InputSelect) break;
      if (GC.SelectedObject is gmObjectBase)
        {
        gmObj = (gmObjectBase)GC.SelectedObject;
        break;
        }
      } while (true);

    GC.CloseContext();
    return gmObj;
    }

  public GeoToolInside SelectPolygon(string message)
    {
    // The picked polyline is closed and wrapped for inside tests. A cancelled pick returns null.
    GeoToolInside toolInside = null;
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    GeoObjectPolyline pickPolyline = new GeoObjectPolyline();

    GC.DisplayText(message);
    if (GC.PickPolygon(pickPolyline, false, 0.0))
      {
      pickPolyline.Close();
      toolInside = new GeoToolInside();
      toolInside.AddLine(pickPolyline);
      }

    GC.CloseContext();
    return toolInside;
    }

  // Prüffunktionen für MessageLine
  public bool CheckLineObjectSelection(Object connectedObject)
    {
    // Accepts only gm objects that have an internal line with a line object.
    gmObjectBase gmObj = connectedObject as gmObjectBase;
    if (gmObj != null)
      {
      return gmObj.GetInternalLine()?.CommonLineObject != null;
      }
    return false;
    }



  public bool SelectStationOnLine(graphicInteractiveContext GC, CommonDataNamedLine currentline, InterfacePointBase onpoint, out double station, string displayText = "Bitte eine Station wählen!") // ± angepasst
    {
    // station becomes 0 and the result false when the input is cancelled. On success only X and Y
    // of onpoint are written, and Z is left unchanged. The caller owns the context, so only the
    // dragging function is removed here.
    bool check = false;
    station = 0;
    DraggingLine = currentline;

    // Ausbildung des Draggingvorganges
    GC.SetDraggingFunction(this.CallDraggingMoveStation);
    GC.DisplayText(displayText);

    if (GC.InputCoord(false) == InputKind.InputCoord)
      {
      GeoPoint ePoint = new GeoPoint(GC.SelectedCoordX, GC.SelectedCoordY);
      onpoint.X = ePoint.X;
      onpoint.Y = ePoint.Y;

      station = baseModuleLineTool._Instance.GetStation(currentline, ePoint);
      check = true;
      }

    GC.RemoveDraggingFunction();
    return check;
    }

  public virtual void EditStationedArea() { }

  public void EditProfileGMLine(gmObjectBase gmObject)
    {
    // The object is passed straight to the profile line tool.
    _profileLineTool.EditProfileLine(gmObject);
    }

  public void EditProfileGMLine()
    {
    // Passes null when nothing is selected.
    _profileLineTool.EditProfileLine(this.SelectedObject?.gmObject);
    }

  // Löschen eines gmNodes
  public void DeleteNode(gmWorkObject gmWork)
    {
    // Asks for confirmation, removes the object, and refreshes the nodes, groups and tree.
    // Declining leaves everything unchanged.
    if (gmWork == null)
      { throw new ArgumentNullException("gmWork kann nicht Null sein, wenn es gelöscht werden soll."); }

    if (fenreNo.Message.ShowMessageBoxYesNo("Möchten Sie das Objekt \"" +
      gmWork.gmObject.GetDisplayName() + "\" unwiderruflich löschen?",
      "Sicherheitsabfrage") != fenreNo.Message.DialogResult.Yes)
      return;

    // Removal happens before the refreshes, so the trees no longer list the node.
    this.RemoveWorkObject(gmWork);

    // New Bufferlist
    gmModuleInterface._Instance.RefreshCompleteNodes();
    gmModuleInterface._Instance.RefreshBufferedNodes();

    this.CallReloadGroupControl();
    this.ReloadNodes();
    }

  public void DeleteNode(gmObjectBase gmObject)
    {
    // Resolves the work object and uses the checked overload.
    this.DeleteNode(gmModuleInterface._Instance.GetWorkObject(gmObject));
    }

  /// <summary>
  /// Löschen von übergebenen gm-Objekt (das ausgewählte gm-Objekt)
  /// </summary>
  public void PerformDeleteCurrentNode()
    {
    // SelectedObject is cleared afterwards whether or not the user confirmed the deletion.
    if (this.SelectedObject == null) return;

    this.DeleteNode(SelectedObject);
    SelectedObject = null;
    }

  /// <summary>
  /// Puts the object into the undo recycle bin first, then removes its drawing, its tree node, its
  /// text, its group membership and its couple links. Callers are responsible for refreshing trees
  /// and graphics.
  /// </summary>
  public void RemoveWorkObject(gmWorkObject workObject)
    {
    // Undo-Verwaltung für Löschen Node und Unterknoten
    garvotor_gmUndoTool.Instance.AddItemToRecycleBin(workObject.gmObject, "");
    workObject.gmObject.GetDrawDataBuffer().Remove();

    gmModuleInterface._Instance.GetRootNode().RemoveSubNode(workObject.gmNode);
    ixderen.CommonDataInfoTextTool._Instance.RemoveText(workObject.gmNode);
    gmModuleInterface._Instance.GetGlobalObjectGroupData().RemoveObjectFromGroup(workObject.gmNode);

    workObject.gmObject.IF_RemoveCompleteCoupleLink();
    }


  /// <summary>
  /// ändern der Position des aktuellen gM-Objektes
  /// </summary>
  public void PerformPositionChange()
    {
    // Chains through the gm-object overload to the work-object overload.
    PerformPositionChange(SelectedObject);
    }

  /// <summary>
  /// Methode zum ändern der Position des in der Übergabe hinterlegten gM-Objektes.
  /// </summary>
  /// <param name="gmObject">Hinterlegtes gM-Objekt für die Positionsänderung</param>
  public void PerformPositionChange(gmObjectBase gmObject)
    {
    gmWorkObject workObject = gmModuleInterface._Instance.GetWorkObject(gmObject);
    PerformPositionChange(workObject);
    }


  /// <summary>
  /// Methode zum ändern der Position des übergebenen gmWorkObjektes.
  /// </summary>
  /// <param name="workObj">Übergebenes gm-Work Objekt für die Positionsänderung</param>
  public void PerformPositionChange(gmWorkObject workObj)
    {
    // return if Übergabe Null ist
    if (workObj == null)
      return;

    // Übergabe einer Kopie der Positionsdaten zu diesem WorkObjekt
    List<PositionStufe> lvpos = this.CallControlPositionChange(workObj, out bool accepted);

    // The project graphic is refreshed regardless of whether the position dialog was accepted.
    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
    }

  // File Funktionen
  public void PerformSetPositionChange()
    {
    // Pushes the selected object's positions into the position control, then reloads nodes and the
    // graphic.
    if (SelectedObject == null) return;

    List<PositionStufe> poslist = CommonDataPositionTool.GetPositionList(SelectedObject.gmNode);
    SetControlPositionChange(poslist);

    this.ReloadNodes();
    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
    }

  public void PerformLayerChange(gmLayerConnectionLocal.LayerDefinition layer)
    {
    // A null layer is ignored.
    if (layer == null) return;

    this.CallControlLayerChange(layer);
    }

  public bool InterpolateNullHeights(gmObjectBase gmBase)                       // Methode, um Nullhöhen im Objekt zu ergänzen
    {
    // Fills zero heights on the object's line through the height editor. On failure the editor's
    // message is shown and false is returned; on success the object is redrawn without a full
    // rebuild.
    CommonDataNamedLine line = gmBase.GetInternalLine()?.CommonLineObject;
    BaseModuleLineEditHeight._Instance.SetCurrentLine(line);
    string message = null;
    if (!BaseModuleLineEditHeight._Instance.InterpolateZeroHeights(out message))
      {
      System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage
        (message, "Vorgang nicht möglich", (System.Windows.Forms.IWin32Window)null);
      return false;
      }
    gmBase.RebuildAndRedraw(false);
    return true;
    }

  public void CallInterpolateNullHeights()
    {
    // Repeats selection of areas and lines until a cancel or until an interpolation fails, then
    // closes the context.
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    do
      {
      GC.InitSelectionByType();
      GC.AddSelectionByTypes(new Type[] { typeof(gmObjectArea), typeof(gmObjectLine) });
      GC.DisableSelectionCheckModeActive();
      GC.DisplayText("Bitte ein GM-Objekt auswählen!");
      if (GC.SelectObject() != InputKind.InputSelect) break;

      // The cast holds because only area and line types are selectable.
      gmObjectBase gmBase = (gmObjectBase)GC.SelectedObject;

      if (!this.InterpolateNullHeights(gmBase))
        break;

      gmModuleInterface._Instance.RefreshAll(false);

      } while (true);

    GC.CloseContext();
    }

  public void CreateParallel(bool freeMode, bool doCopyPosition = false)
    {
    // The picked object must have an internal line, as enforced by CheckLineObjectSelection. A
    // cancel returns without creating anything.
    gmObjectBase sourceObject = SelectGMObject("Bitte selektieren Sie das Linien- oder Flächenobjekt", this.CheckLineObjectSelection);

    if (sourceObject == null)
      return;

    CommonDataNamedLine originLine = sourceObject.GetInternalLine()?.CommonLineObject;
    baseModuleLineEdit._Instance.SetCurrentLine(originLine);

    double parallelDist = 0.0;
    // In free mode the distance starts at 0. Otherwise the editor's stored parallel distance is
    // used.
    if (!freeMode)
      parallelDist = baseModuleLineEdit._Instance.ParallelDistance;

    // Dialog Parallelabstands anzeigen (Damit Creator sichtbar wird und dieses dann versteckt werden kann)
    baseModuleLineEdit._Instance.CreateParallel(parallelDist, baseModuleLineEdit._Instance.ParallelName, freeMode, false, false);
    CommonDataNamedLine myNamedLine = baseModuleLineEdit._Instance.GetCurrentLine();

    // A closed result, or one that is not a gmGeometricLine, is copied with the origin line's
    // parameters, so a gmGeometricLine can be passed on.
    if (myNamedLine.IsClosed() || !(myNamedLine is gmGeometricLine))
      {
      // Übernehmen der Parameter in gmLine
      myNamedLine = myNamedLine.CreateCopy(originLine);
      }

    gmGeometricLine myGeoLine = myNamedLine as gmGeometricLine;

    // No object is created when the result still is not a gmGeometricLine.
    if (myGeoLine != null)
      this.CreateParallelObject(sourceObject, myGeoLine, doCopyPosition);

    // Variablen löschen
    baseModuleLineEdit._Instance.ParallelName = "";
    }

  public void CreateParallelObject(gmObjectBase originObject, gmGeometricLine parallelLine, bool doCopyPosition = false)
    {
    // See GetParallelName for how the name is chosen.
    string name = GetParallelName(originObject);

    // Fresh settings rather than the shared instance, so the parallel object copies its source's
    // look without changing global defaults.
    gmCreationSettings settings = new gmCreationSettings();

    List<PositionStufe> poslist = new List<PositionStufe>();
    // The list is never null; without copying it stays empty. ShowPositionSelection therefore
    // applies it directly and returns true, so parallel objects never reach ShowObjectSettings.
    if (doCopyPosition)
      poslist = gmModuleInterface._Instance.GetWorkObject(originObject).GetPositionList();
    settings.SetValues(originObject, doCopyPosition);

    gmObjectBase parallelObject;
    bool result = ObjectCreation(GetObjectkind(originObject), parallelLine, out parallelObject, name, poslist, settings);
    }

  /// <summary>
  /// The area test comes first, and anything that is neither an area nor a line is treated as a
  /// symbol.
  /// </summary>
  public Objectkind GetObjectkind(gmObjectBase gmObject)
    {
    if (gmObject is gmObjectArea)
      return Objectkind.Area;
    if (gmObject is gmObjectLine)
      return Objectkind.Line;
    return Objectkind.Symbol;
    }

  public string GetParallelName(gmObjectBase originObject)
    {
    // A name entered in the parallel dialog takes precedence.
    string name = baseModuleLineEdit._Instance.ParallelName;
    if (name != string.Empty)
      return name;

    string suffix = "P";

    // Without an origin object, the next object number plus P is used.
    if (originObject == null)
      return gmModuleInterface._Instance.GetNextObjectNumber().ToString() + suffix;

    // Wenn der Originalname bereits das Namenssuffix hat, dann soll der parallele gleich einen neuen Namen bekommen
    if (originObject.Name.ToLower().Contains(suffix.Substring(0, 1).ToLower()))
      name = gmModuleInterface._Instance.GetNextObjectNumber().ToString();
    else
      name = originObject.Name;
    // For example, origin "12" gives "12P". An origin name that contains p in any case, such as
    // "12P", uses the next object number instead, for example "40P".
    name = name + suffix;

    // If the name is already taken, the next object number plus P is used without checking again.
    if (gmModuleInterface._Instance.GetCompleteObjectList().Any(gm => gm.Name == name))
      name = gmModuleInterface._Instance.GetNextObjectNumber().ToString() + suffix;

    return name;
    }
  #endregion

  // Sichern und Laden von Objektstorage
  public void CallStorageSave()
    {
    // Saves the currently active objects through the storage tool.
    briraVik.calvaTec.DataStructures.gmObjectStorageTool storageTool = new briraVik.calvaTec.DataStructures.gmObjectStorageTool();
    storageTool.SaveActiveObjects();
    }

  public void CallStorageLoad()
    {
    // Loading is delegated to the project UI.
    caltaBex.projectManagermentUI._Instance.CallObjectStorageLoading();
    }

  #region Abstrakte Funktionen

  public virtual void CallActivateUI() { }

  public virtual void CallObjectCreation() { }        // Modulobjekt erstellen


  public virtual void SetAxisStations()
    { }

  public void RemoveAxisStations()
    {
    // Removes axis data through a new connection tool.
    briraVik.calvaTec.FunctionsAxis.AxisStationConnectionTool axisTool = new briraVik.calvaTec.FunctionsAxis.AxisStationConnectionTool();
    axisTool.RemoveAxisData();
    }

  public virtual void ClearDockPanelRight()
    { }

  public virtual void CallObjectCreation(solsaBex.isl_interface_DA11_parentCoupleObject coupleObject) { }        // Modulobjekt erstellen

  public virtual void ShowEasyAZDialog()
    { }

  public virtual List<PositionStufe> CallControlPositionChange(gmWorkObject gmobj, out bool accepted, bool byObjectType = false)
    {
    // Default hook: no positions, and the result is not accepted.
    accepted = false;
    return new List<PositionStufe>();
    }

  public virtual string GetObjectTypeFromPositionSelectionControl()
    {
    return "";
    }
  public virtual void CallChangeObjectPositionChange(gmWorkObject gmobj) { }

  #region WS LAYER

  public virtual void SetControlPositionChange(List<PositionStufe> poslist)
    { }

  public virtual void CallControlLayerChange(gmLayerConnectionLocal.LayerDefinition layer)
    { }
  #endregion

  /// <summary>
  /// External nodes are reloaded before the UI hook, so the hook sees the current data.
  /// </summary>
  public void ReloadNodes()
    {
    // Externe Nodes neu laden
    gmModuleInterface._Instance.ReloadExternalNodes();

    CallReloadNodes();
    }

  public virtual void PerformEventVisibilityChange(CommonDataObjectNode node) { }

  public virtual void CallReloadNodes()
    { }

  public virtual void AddNewNodeToModuleTree(CommonDataObjectNode parentNode, CommonDataObjectNode newNode)
    { }

  public virtual void CallRefreshNodeAndPropertygrid()
    { }


  // Abstrakte Schittstelle für Basisfunktion in CallBackFunction
  public virtual bool CallSetObjectPositionData(gmObjectBase cadobj, CommonDataPositionList poslist, bool isNew, gmCreationSettings settings = null)
    {
    // Default hook; it marks the flag and reports false.
    setPositionFlagStarted = true; // steuert die Kreuzmarkierung beim Initiales Setzen auf das Ergebnis ...
    return false;
    }

  public virtual bool CallSetObjectPositionDataMinimalInteraction(gmObjectBase cadobj, CommonDataPositionList poslist, bool isNew, ref List<CommonDataPosition> PositionWithSetValues)
    {
    return false;
    }

  public virtual List<PositionStufe> CallGetCurrentPositionDataCreation() { return null; }  // abstrakt
  public virtual bool CallGetIsPositionMode(gmObjectBase gmobj) { return false; }               // abstrakt

  public virtual bool CallGetIsLayerMode() { return false; } // abstrakt

  public virtual bool CallGetIsMacroMode() { return false; }  // abstrakt

  public virtual List<gmLayerConnectionLocal.LayerDefinition> CallGetCurrentLayerDefinitionDataCreation() { return null; }

  public virtual garvotorProfileMacro CallGetCurrentMacroDataCreation() { return null; }

  public virtual object CallGetCurrentMacroSettingDataCreation() { return null; }

  public virtual void ShowUndoDialog()
    {
    }

  public virtual void ShowNewNumberingDialog()
    {
    }

  public virtual void ShowBillingCriteriaAssignment()
    {
    }

  public virtual void CallHeightDetermination()
    { }

  #endregion

  #region SubtractObjects

  /// <summary>
  /// Hover handler for adding subtract objects. A candidate under the cursor that is not yet linked
  /// becomes CurrentSubtractObject and is highlighted with message 1. An already linked one is
  /// highlighted with message 2. When several overlap, the last unlinked entry in dictionary order
  /// wins. With no hit at all, message 3 is shown.
  /// </summary>
  public void PerformAddSubtractObjectsMouseMove(graphicInteractiveContext.DraggingData dragging)
    {
    dragging.GC.ClearText();

    CurrentSubtractObject = null;
    bool secondObjectFound = false;
    try
      {
      foreach (var entry in this.SubObjectInside.EntryDictionary.Values)
        {
        // An exception in one entry skips only that entry, so the remaining candidates are still
        // tested.
        try // Problem: in den MAcros Layer und Higlight ist etwas gelöscht, daher hier diese try-Schleife (die Ursache ist zu klären!, inzwischen hinzugefügt!
          {
          if (entry.CheckPointInside(dragging.World))
            {
            // Relies on SelectedObject being set; PerformAddSubtractObjects checks this before
            // installing the handler.
            if (!this.SelectedObject.gmObject.SubObjectListContains(((gmObjectBase)entry.ObjectToCheck)))
              {
              CurrentSubtractObject = (gmObjectBase)entry.ObjectToCheck;
              dragging.DGL.StartHighlightMode(false);
              CurrentSubtractObject.drawObject(dragging.DGL);
              dragging.DGL.StopHighlightMode();
              if (LastMessageCode != 1)
                {
                dragging.GC.DisplayText("Das Objekt ist im Hauptobjekt mit größerer Fläche enthalten. Sie können dieses abziehen.");
                }
              LastMessageCode = 1;
              }
            else
              {
              dragging.DGL.StartHighlightMode(false);
              ((gmObjectBase)entry.ObjectToCheck).drawObject(dragging.DGL);
              dragging.DGL.StopHighlightMode();
              if (LastMessageCode != 2)
                {
                dragging.GC.DisplayText("Das Objekt ist schon als Subtraktionsobjekt des aktuellen Objektes gekennzeichnet.");
                }
              LastMessageCode = 2;

              secondObjectFound = true;
              }

            }
          }
        catch
          { }
        }

      // Message 3 appears only when no entry is addable and none is already linked.
      if (CurrentSubtractObject == null)
        if (!secondObjectFound)
          {
          if (LastMessageCode != 3)
            {
            dragging.GC.DisplayText("Ihre Selektion liegt nicht innerhalb eines Linien- oder Flächenobjektes, verfügt über 3D-Volumen-Daten und ist sichtbar. ");
            }
          LastMessageCode = 3;
          }

      LastSubtractObject = CurrentSubtractObject;
      }
    catch
      {
      }
    }

  public void PerformAddSubtractObjects()
    {
    if (this.SelectedObject == null) return;
    // Builds the main outline with arcs turned into a polyline using the parameter 10.0, the same
    // parameter as the candidates below.
    this.MainObjectInside = GeoToolInsideForObjectList.CreateEntryWithPolyline(this.SelectedObject.gmObject, SelectedObject.gmObject.GetOutline().CreateGeoConnectedCurve().CreatePolylineWithArc(10.0));

    this.SubObjectInside.Clear();
    var allObjects = gmModuleInterface._Instance.GetCompleteObjectList(true);
    // The selected object is removed from the candidates, so it cannot be subtracted from itself.
    allObjects.Remove(this.SelectedObject.gmObject);
    foreach (var gmObject in allObjects)
      {
      CommonDataNamedLine lne;
      lne = gmObject.GetOutline();

      if (lne != null)
        {
        GeoToolInsideForObjectList.CheckEntry checkObject;
        checkObject = GeoToolInsideForObjectList.CreateEntryWithPolyline(gmObject, lne.CreateGeoConnectedCurve().CreatePolylineWithArc(10.0));
        // Objects without an outline are skipped. Only outlines lying inside the main outline
        // become candidates.
        if (this.MainObjectInside.CheckEntryInside(checkObject))
          {
          this.SubObjectInside.AddEntry(checkObject);
          }
        }
      }

    var GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    // Resets hover state so the first message is shown.
    LastSubtractObject = null;
    LastMessageCode = 0;
    GC.SetDraggingFunction(this.PerformAddSubtractObjectsMouseMove);
    GC.DisplayText("Bitte selektieren Sie einzeln die Objekte, die von dem Hauptobjekt abgezogen werden sollen, Rechtsklick zum Beenden ... ");

    // Each click that has a current candidate links it and updates the object; a right-click or
    // other input ends the loop.
    while (GC.InputCoord(false) == InputKind.InputCoord)
      {
      if (CurrentSubtractObject != null)
        {
        GC.DisplayText("Das Subtraktionsobjekt '" + CurrentSubtractObject.GetDisplayName() + "' wurde dem Hauptobjekt zugeordnet.");
        LastMessageCode = 0;
        // The entry is removed first so the same object cannot be linked twice in this session.
        this.SubObjectInside.RemoveEntryByObject(CurrentSubtractObject);
        this.SelectedObject.gmObject.SubtractObjectLinkList.Add(new calvaTec.DataStructures.gmObjectLink(CurrentSubtractObject));
        this.SelectedObject.gmObject.BuildObjectData();
        this.SelectedObject.RefreshObjectText();
        gmModuleInterface._Instance.RefreshModuleGraphic();
        }

      }
    GC.CloseContext();
    gmModuleInterface._Instance.RefreshModuleGraphic();
    ReloadNodes();
    }

  /// <summary>
  /// Hover handler for removing links. It has no message codes, and the last candidate in
  /// dictionary order that contains the cursor wins.
  /// </summary>
  public void PerformRemoveSubtractObjectsMouseMove(graphicInteractiveContext.DraggingData dragging)
    {
    CurrentSubtractObject = null;
    try
      {
      foreach (var entry in this.SubObjectInside.EntryDictionary.Values)
        {
        try // Problem: in den MAcros Layer und Higlight ist etwas gelöscht, daher hier diese try-Schleife (die Ursache ist zu klären!, inzwischen hinzugefügt!
          {
          if (entry.CheckPointInside(dragging.World))
            {
            dragging.GC.ClearText();
            CurrentSubtractObject = (gmObjectBase)entry.ObjectToCheck;
            dragging.GC.DisplayText("Das gesuchte Subtraktionsobjekt muss gelb gekennzeichnet sein, wenn Sie es von der Liste entfernen wollen.");
            dragging.DGL.StartHighlightMode(false);
            CurrentSubtractObject.drawObject(dragging.DGL);
            dragging.DGL.StopHighlightMode();
            LastSubtractObject = CurrentSubtractObject;
            }
          }
        catch
          { }
        }
      }
    catch
      {
      }
    }

  public void PerformRemoveSubtractObjects()
    {
    // Candidates are the existing links. Links whose object has no outline are not offered here
    // and can only be cleared with PerformRemoveSubtractObjectsAll.
    if (this.SelectedObject == null) return;

    this.SubObjectInside.Clear();
    foreach (var link in this.SelectedObject.gmObject.SubtractObjectLinkList)
      {
      CommonDataNamedLine lne;
      lne = link.GetObject().GetOutline();
      if (lne != null)
        {
        GeoToolInsideForObjectList.CheckEntry checkEntry = GeoToolInsideForObjectList.CreateEntryWithPolyline(link.GetObject(), lne.CreateGeoConnectedCurve().CreatePolylineWithArc(10.0));
        this.SubObjectInside.AddEntry(checkEntry);
        }
      }

    graphicInteractiveContext gc = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    gc.SetDraggingFunction(this.PerformRemoveSubtractObjectsMouseMove);
    gc.DisplayText("Bitte selektieren Sie einzeln die Objekte, die von dem Hauptobjekt entfernt werden sollen, Rechtsklick zum Beenden ... ");

    while (gc.InputCoord(false) == InputKind.InputCoord)
      {
      if (CurrentSubtractObject != null)
        {
        gc.DisplayText("Das Subtraktionsobjekt '" + CurrentSubtractObject.GetDisplayName() + "' entfernt.");
        this.SubObjectInside.RemoveEntryByObject(CurrentSubtractObject);
        // Removes the link, then rebuilds the object so its area reflects the change.
        this.SelectedObject.gmObject.SubObjectListRemove(CurrentSubtractObject);
        this.SelectedObject.gmObject.BuildObjectData();
        this.SelectedObject.RefreshObjectText();
        gmModuleInterface._Instance.RefreshModuleGraphic();
        }

      }
    gc.CloseContext();
    gmModuleInterface._Instance.RefreshModuleGraphic();
    ReloadNodes();
    }

  public void PerformRemoveSubtractObjectsAll()
    {
    if (this.SelectedObject == null) return;

    // Clears every link without asking for confirmation.
    gmModuleInterface._Instance.GC.DisplayText("Alle Subtraktionsobjektverweise wurden von dem Hauptobjekt '" + this.SelectedObject.gmObject.GetDisplayName() + "' entfernt.");
    this.SelectedObject.gmObject.SubtractObjectLinkList.Clear();
    this.SelectedObject.gmObject.BuildObjectData();
    this.SelectedObject.RefreshObjectText();
    gmModuleInterface._Instance.RefreshModuleGraphic();
    ReloadNodes();

    }
  #endregion SubtractObjects

  #region Datenexport über Schnittstellennormen
  public void PerformAddToDA11(List<solsaBex.garvotor_interface_DA11_childCoupleLink> objlist)
    {
    gmExportDA11 Exporter = new gmExportDA11();
    // The three flags and the list are passed unchanged to the exporter.
    Exporter.AddDA11_Data(false, true, false, objlist);
    }

  public void PerformMengenliste(List<solsaBex.garvotor_interface_DA11_childCoupleLink> objlist)
    {
    gmExportDA11 Exporter = new gmExportDA11();
    Exporter.printDA11_NEW(objlist, false);
    }
  public void PerformMengenliste()
    {
    gmExportDA11 Exporter = new gmExportDA11();
    Exporter.printDA11_NEW(true);
    }

  public void PerformExportREB()
    {
    gmExportREB aExporter = new gmExportREB();
    aExporter.Perform();

    }
  #endregion


  #region Funktionalitäten des Punkt und Flächenexports
  // Exportiert alle Punkte und Symbole zur Pointgroup, die relevante Koordinaten enthalten.
  // ohne Linien, ohne Positionszuordnung und ohne Flächen
  public bool PerformExportPointsToPointgroup(CommonDataNamedPointGroupInternal pointgroup)
    {
    // For each vertex of active objects, vertices linked to a point in another group are skipped.
    // Each remaining vertex gets a point in the target group unless one already exists at the same
    // 2D location, and is recorded. The recorded vertices are then named and relinked. The method
    // returns true when at least one vertex was recorded. Objects without an internal line
    // contribute nothing.
    List<CommonDataLineVertex> tempVertices = new List<CommonDataLineVertex>();
    foreach (var gmObj in gmModuleInterface._Instance.GetActiveObjectList())
      {
      var internalLine = gmObj.GetInternalLine();
      if (internalLine != null)
        {
        foreach (CommonDataLineVertex vertex in internalLine.CommonLineObject.VertexList)
          {
          // prüfen ob Link auf grwählte gruppe verweißt. Referenz ist ja erst mal die Ursprungsguppe.
          bool isAlreadylinked = false;
          // A vertex without a link is never treated as linked elsewhere.
          InterfaceReferenceGUID referencePoint = vertex.GetLink();
          if (referencePoint != null)
            {
            foreach (CommonDataPointGroupBase pointGroupbase in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
              {
              CommonDataNamedPointGroupInternal pointGroupWork = (CommonDataNamedPointGroupInternal)pointGroupbase;
              // The target group itself is excluded, so points already in it do not block export.
              if (pointGroupWork != pointgroup)
                {
                foreach (var posPoint in pointGroupWork.GetOriginalPointList())
                  {
                  if (posPoint.GetID().InternalReferenceID == referencePoint.GetID().InternalReferenceID)
                    isAlreadylinked = true;
                  }
                }
              }
            }

          if (!isAlreadylinked)
            {
            // relevante Punkte werden auch noch einmal in der Internen Liste abgelegt. Hier dann an der zu ändernden Stelle
            CommonDataNamedPoint point = pointgroup.FindPoint2D(vertex);
            // An existing point at the same 2D position is reused, so vertices at equal locations
            // share one point.
            if (null == point)
              {
              // ± neu 2021-06-17 
              var ergebnisPoint = pointgroup.AddNewPointWithPointnumberCheck("", vertex.X, vertex.Y, vertex.Z, "");
              }
            // Recorded whether or not a new point was added, so it is relinked below.
            tempVertices.Add(vertex);
            }
          }
        }
      }

    // Naming and relinking happen once, after all vertices have been collected.
    this.SetNewNameAndLinkOfExportedPoints(pointgroup, tempVertices);

    if (tempVertices.Count > 0)
      return true;
    return false;
    }

  /// <summary>
  /// Exportiert alle Punkte und Symbole zur Pointgroup, die relevante Koordinaten enthalten.
  /// <para>ohne Linien, ohne Positionszuordnung und ohne Flächen</para>
  /// </summary>
  /// <param name="pointgroup">Interne Punktgruppe, zu der die Punkte exportiert werden.</param>
  /// <returns></returns>
  public bool PerformCompleteExportPointsToPointgroup(CommonDataNamedPointGroupInternal pointgroup)
    {
    // Same as PerformExportPointsToPointgroup but without the linked-elsewhere filter, so every
    // vertex of every active line-based object is exported and relinked.
    List<CommonDataLineVertex> tempVertices = new List<CommonDataLineVertex>();
    foreach (var gmObj in gmModuleInterface._Instance.GetActiveObjectList())
      {
      var internalLine = gmObj.GetInternalLine();
      if (internalLine != null)
        {
        foreach (CommonDataLineVertex vertex in internalLine.CommonLineObject.VertexList)
          {
          // relevante Punkte werden auch noch einmal in der Internen Liste abgelegt. Hier dann an der zu ändernden Stelle
          CommonDataNamedPoint point = pointgroup.FindPoint2D(vertex);
          if (null == point)
            {
            // ± neu 2021-06-17 
            var ergebnisPoint = pointgroup.AddNewPointWithPointnumberCheck("", vertex.X, vertex.Y, vertex.Z, "");
            }

          tempVertices.Add(vertex);
          }
        }
      }

    this.SetNewNameAndLinkOfExportedPoints(pointgroup, tempVertices);

    if (tempVertices.Count > 0)
      return true;
    return false;
    }

  private void SetNewNameAndLinkOfExportedPoints(CommonDataNamedPointGroupInternal pointgroup, List<CommonDataLineVertex> listOfAllExportedVertices)
    {
    // Unnamed points are numbered from 1 in group order on every call. For example, names "A", "",
    // "" become "A", "1", "2".
    int pcount = 1;
    foreach (CommonDataNamedPoint point in pointgroup.GetOriginalPointList())
      if (point.Name == "")
        {
        point.Name = pcount.ToString();
        pcount++;
        }


    int counter = 0;
    int countNoPoint = 0;
    int countLink = 0;

    foreach (CommonDataLineVertex vertex in listOfAllExportedVertices)
      {
      counter++;
      CommonDataNamedPoint point = pointgroup.FindPoint2D(vertex);
      if (null == point)
        {
        countNoPoint++;
        }
      else
        {
        // Each vertex found by 2D position is linked to that point, so it follows the group point
        // afterwards.
        countLink++; // Nur wenn LINK
        // LINK auf den neuen Punkt übersetzen
        vertex.SetLink(point);
        }
      }

    fenreNo.Message.ShowMessageBox("Insgesamt wurden " + counter.ToString() + " Objekt-Koordinaten untersucht. Aus " + countNoPoint.ToString() + " Punkten fehlt der relevante Punkt im Punktspeicher. ",
    "Information zur Queroperation", fenreNo.IconTypes.Information);
    }
  #endregion


  #region Höhen setzen von 3D-Oberflächen
  public bool PerformSetHeightFromDGM(solsaBex.isl_interface_dgmHorizon dgm, out List<priteRia.Pavement3D> pavements)
    {
    // Sets heights from the DGM for three kinds of object. Containers update their Pavement3D
    // found by GUID. Symbols update the Z of their insert point. Line objects update each vertex.
    // When a container's pavement is not found, false is returned at once and the recalculation
    // below is skipped.
    bool resultSet = false;
    pavements = new List<priteRia.Pavement3D>();
    foreach (var modelObject in gmModuleInterface._Instance.GetActiveObjectList())
      {
      // Fall CAD-Symbol
      if (modelObject is GmObjectContainer)
        {
        GmObjectContainer gmContainer = modelObject as GmObjectContainer;
        Guid guid = ((InterfaceReferenceGUID)gmContainer.MyParent).GetID().GetGUID();
        priteRia.Pavement3D pavementContainer = null;
        if (telsaLor.GlobalGUIDReferenceTool._Instance.TryGetOriginalByKey<priteRia.Pavement3D>(guid, out pavementContainer))
          {
          pavementContainer.SetHeightFromDGM(dgm);
          pavements.Add(pavementContainer);
          resultSet = true;
          }
        else
          return false;
        }

      // Fall Symbol
      else if (modelObject is gmObjectPointsymbol)
        {
        gmObjectPointsymbol symbol = modelObject as gmObjectPointsymbol;
        double TINindex = 0.0;
        // Both out arguments target TINindex, and the value left in it after the call becomes the
        // new Z.
        if (dgm.IF_GetZCoordOnPoint(symbol.InsertPoint, out TINindex, out TINindex))
          {
          // Coordinates are refreshed from the original and the link is removed before Z is set,
          // so the height is not overwritten by the linked point.
          symbol.InsertPoint.UpdateCoordinatesWithOriginal();
          symbol.InsertPoint.RemoveLink();
          symbol.InsertPoint.Z = TINindex;
          resultSet = true;
          }
        }      // Fall Linienobjekt
      else
        { if (modelObject.GetInternalLine() != null)
          {
          double TINindex = 0.0;
          foreach (CommonDataLineVertex vertex in modelObject.GetInternalLine().CommonLineObject.VertexList)
            {
            if (dgm.IF_GetZCoordOnPoint((InterfacePointBase)vertex, out TINindex, out TINindex))
              {
              vertex.UpdateCoordinatesWithOriginal();
              vertex.RemoveLink();
              vertex.Z = TINindex;
              resultSet = true;
              }
            }
          }
        }
      }
    // Recalculation and refresh run once, only if some height changed.
    if (resultSet)
      {
      gmModuleInterface._Instance.PerformRecalculateComplete();
      gmModuleInterface._Instance.RefreshCompleteGraphic();
      }

    return resultSet;
    }

  #endregion

  #region Post-Processing des Gesamtmodules
  /// <summary>
  /// Counts all vertices of the complete object list and, among them, those with broken links. Each
  /// broken vertex is matched by 2D position against the groups from CallSelectPointGroup, and the
  /// first group with a match wins. Without a match, the vertex is checked against the project's
  /// point source. With the base hook returning no groups, no links are restored.
  /// </summary>
  public void PerformCheckPointlinks()
    {
    int counterAll = 0;
    int counterbroken = 0;
    int counternew = 0;
    List<CommonDataPointGroupBase> pointgroups = CallSelectPointGroup();
    foreach (gmObjectBase gmObject in gmModuleInterface._Instance.GetCompleteObjectList(false))
      {
      gmInternalLine gmLine = gmObject.GetInternalLine();
      if (gmLine != null)
        {
        foreach (CommonDataLineVertex vertex in gmLine.CommonLineObject.VertexList)
          {
          counterAll++;
          // The vertex is treated as a point link for the broken-link test.
          if (((CommonDataPointLink)vertex).IsBrokenLink())
            {
            counterbroken++;
            CommonDataNamedPoint refPoint = null;
            foreach (var po in pointgroups)
              {
              refPoint = po.FindPoint2D(vertex);
              if (refPoint != null)
                break;
              }

            if (null == refPoint)
              { // Suche im kompletten Punktvorrat des Projektes nach dem relevanten Punkt
              bool checkPoint = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.CheckVertexZ(vertex, true);
              }
            else
              {
              counternew++;
              // LINK auf den neuen Punkt übersetzen
              vertex.SetLink(refPoint);
              }
            }
          }
        }
      }
    fenreNo.Message.ShowMessageBox("Insgesamt wurden " + counterAll.ToString() + " Objekt-Koordinaten untersucht. Es wurden " + counterbroken.ToString() + " unverbundene Punkte gefunden, von denen " + counternew.ToString() + " neue Punkte hinzugefügt wurden. ",
    "Information zur Queroperation", fenreNo.IconTypes.none);
    }

  public virtual List<CommonDataPointGroupBase> CallSelectPointGroup()
    {
    // Default hook with no point groups.
    return new List<CommonDataPointGroupBase>(); // Würde Basisklasse verwenden
    }

  public void PerformRemovePointlinks()
    {
    // Removes all point links of active objects. For areas whose first and last vertices have
    // different Z, the minority end takes the Z of the majority among interior vertices. For
    // example, first 10 and last 12 with interior 10, 12, 12 give h1 = 1 and h2 = 2, so the first
    // vertex becomes 12. On a tie the last vertex takes the first's Z. Heights are compared for
    // exact equality.
    foreach (gmObjectBase gmObject in gmModuleInterface._Instance.GetActiveObjectList())
      {
      gmInternalLine gmLine = gmObject.GetInternalLine();
      if (gmLine != null)
        {
        foreach (CommonDataLineVertex vertex in gmLine.CommonLineObject.VertexList)
          ((CommonDataPointLink)vertex).RemoveLink();
        if (gmObject is gmObjectArea)
          {
          // Problem an der 2D-Triangulation,
          // wenn die Kote unterschiedlich ist, dann soll die Fläche in den höheren level gesetzt werden.
          int h1Count = 0;
          int h2Count = 0;

          if (gmLine.CommonLineObject.VertexList.First().Z != gmLine.CommonLineObject.VertexList.Last().Z)
            {
            // The interior runs from index 1 to Count − 2, excluding both ends.
            for (int i = 1; i < gmLine.CommonLineObject.VertexList.Count - 1; i++)
              {
              if (gmLine.CommonLineObject.VertexList.First().Z == gmLine.CommonLineObject.VertexList[i].Z)
                h1Count++;
              if (gmLine.CommonLineObject.VertexList.Last().Z == gmLine.CommonLineObject.VertexList[i].Z)
                h2Count++;
              }

            if (h2Count > h1Count)
              {
              gmLine.CommonLineObject.VertexList.First().Z = gmLine.CommonLineObject.VertexList.Last().Z;
              }
            else
              {
              gmLine.CommonLineObject.VertexList.Last().Z = gmLine.CommonLineObject.VertexList.First().Z;
              }
            }
          }
        }
      else if (gmObject is gmObjectPointsymbol)
        {
        // Point symbols lose the link of their insert point.
        gmObjectPointsymbol gmPointsymbol = (gmObjectPointsymbol)gmObject;
        if (null != gmPointsymbol.InsertPoint)
          {
          ((CommonDataPointLink)(InterfacePointBase)gmPointsymbol.InsertPoint).RemoveLink();
          }
        }
      }
    }
  #endregion

  #region PlotFrame Funktionen
  public void PerformExportToDGM()
    {
    }
  #endregion

  #region ShowPointsymbolDialog Handling
  public virtual void CallShowPointSymbolDialog() { } // Zeigt das SymbolDialog
  public virtual void CallClosePointSymbolDialog() { } // Schließt das SymbolDialog

  public virtual ObreDex.GARVOTORStyleSurface GetCurrentStyle() { return null; }
  #endregion

  public void SetCurrentSymbolSelection(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol, FileInfo symbol3DFile, solvino.zalroRia.garvotor_ComponentType componentType)
    {
    // Stored for the next CreatePointsymbol; the 3D file also selects the 3D insert variant.
    CurrentSymbolCatalog = (CommonDataSymbolCatalogSelection)catalog;
    CurrentSymbol = (CommonDataSymbolSelection)symbol;
    _symbol3DFile = symbol3DFile;
    _componentType = componentType;
    }

  #region Aktualiserungs- und Massenfunktionen
  public virtual void PerformCreateByLayerObject(List<PositionStufe> poslist)
    {
    // Passes the current positions, layer definitions and macro data to the creation helper and
    // runs creation by layer object.
    gmCreateFunctions createFunctions = new gmCreateFunctions();
    createFunctions.SetPositionData(poslist);
    createFunctions.SetLayerData(this.CallGetCurrentLayerDefinitionDataCreation());
    createFunctions.SetMacroData(this.CallGetCurrentMacroDataCreation(), this.CallGetCurrentMacroSettingDataCreation());
    createFunctions.CreateByLayerObject();
    }
  #endregion


  public virtual void SetUndoEnableMode(bool mode) { }


  public virtual void PerformNodeRefreshValuesComplete() { } // Die Nodes Koordinaten der Objekte bei den Punkten und Profiltopology aktualisiert... die GUI soll sich neu orientieren

  // Import eines Layerobjektes oder einer ProfilMacros Datei   
  public virtual bool PerformImportLayerDialog() { return false; }

  public void PerformHeightByTriangulation()
    {
    // Repeats selection until a cancel. The heights of each picked object come from point-group
    // triangulation, and a rebuild and redraw follow only when at least one object was affected.
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    do
      {
      GC.InitSelectionByType();
      GC.AddSelectionByType(typeof(gmObjectBase));
      GC.DisableSelectionCheckModeActive();
      GC.DisplayText("Bitte ein GM-Objekt auswählen!");
      if (GC.SelectObject() != InputKind.InputSelect) break;

      gmObjectBase gmBase = (gmObjectBase)GC.SelectedObject;

      // The returned count is reported to the user.
      int count = gmBase.SetHeightByPointgroupTriangulation(false, true);
      if (count > 0)
        {
        gmBase.BuildObjectData();
        gmBase.GetDrawDataBuffer().Redraw();
        GC.DisplayText($"Die betroffenen {count} Objekte werden neu trianguliert");
        }
      else
        {
        GC.DisplayText($"Es wurde kein Objekt gefunden, dass dieser Vorgang betreffen könnte. Bitte prüfen sie ob die Pointgroups gefüllt sind.");
        }
      } while (true);

    GC.CloseContext();
    }

  #region Kopierbutton
  /// <summary>
  /// Copies the selected object: it deep-clones it, gives it new GUIDs, and clears the plot frame
  /// and calculation links. It then asks for a base line that sets a reference distance and
  /// direction, moves the copy, and optionally rotates it. Finally it names the copy, adds it,
  /// optionally copies positions, and adds the group entry and the flag. A cancel at the line or
  /// move step adds nothing, but the final refresh still runs.
  /// </summary>
  public void PerformCopy()
    {
    if (SelectedObject == null) return;

    gmObjectBase gmobjectCopy = SerializationTool.DeepClone(SelectedObject.gmObject);

    gmobjectCopy.SetAllNewGuids(); // Alle neuen GUIDS, ist ein Objekt auch der gmNode ... im Gegensatz zu Löschen eines Objektes

    gmobjectCopy.PlotFrameName = "";
    gmobjectCopy.getCalculationLink().Clear(); // Alle relevanten Koppelungen auch löschen (DGM-Link bei Kanten handelt es sich um ein Brückenlinie!)

    GeoPoint refPoint = new GeoPoint(gmobjectCopy.GetBasePoint());
    GeoPoint newPoint = new GeoPoint();
    GeoPoint endPoint = new GeoPoint(gmobjectCopy.GetRotationPoint());


    double refDistance = 0.0;
    double refDirection = 0.0;


    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    GC.InitSelectionByType();
    GC.AddSelectionByType(typeof(InterfacePointBase));
    GC.DisableSelectionCheckModeActive();

    // The reference points start at the copy's base and rotation points and are overwritten by the
    // user's picks.
    if (!GC.PickLine2D("Bitte pickt Sie die Grundlinie ...",
      "Bitte pickt Sie die Referenzlinie, sie definiert die Referenzdistanz und Referenzwinkel",
      refPoint, endPoint))
      {
      GC.CloseContext();
      return;
      }

    // Ermittlung der Referenzdistanz und -richtung
    refDistance = GeoTool.Get().PointDistance(refPoint, endPoint);
    // For example, a reference line from (0,0) to (3,4) gives distance 5 and the direction of that
    // vector, reused below from the new point.
    refDirection = GeoTool.Get().PointDirection(refPoint, endPoint);

    graphicInteractiveTransformation.Instance.SetData(GC, gmobjectCopy, graphicInteractiveTransformation.PerformModeDef.OnlyCoord);

    graphicInteractiveTransformation.Instance.SetStandardMode();
    if (graphicInteractiveTransformation.Instance.PerformWithKnownBasepointSelection(new GeoPoint(refPoint), out newPoint, false))
      {
      // A second clone is rotated, so the unrotated copy remains if rotation is cancelled.
      var gmobjectCopy2 = SerializationTool.DeepClone((gmObjectBase)gmobjectCopy);
      gmobjectCopy2.SetAllNewGuids(); // Alle neuen GUIDS, ist ein Objekt auch der gmNode ... im Gegensatz zu Löschen eines Objektes

      // Rotation möglich ... 
      bool ereignis = GeoTool.Get().CalculatePointVector(newPoint, refDistance, refDirection, ref endPoint);

      // The rotation starts from a reference end point at the same distance and direction from the
      // new base point.
      graphicInteractiveRotation.Instance.SetData(GC, gmobjectCopy2, newPoint, endPoint);
      bool result = graphicInteractiveRotation.Instance.Perform(false);
      if (result == true)
        gmobjectCopy = gmobjectCopy2;

      // The copy always gets the next object number, never the original's name.
      gmobjectCopy.Name = gmModuleInterface._Instance.GetNextObjectNumber().ToString();
      CommonDataObjectNode copyNode = gmModuleInterface._Instance.AddObjectNode(gmobjectCopy, false);
      gmobjectCopy.BuildObjectData();
      copyNode.DisplayName = gmobjectCopy.GetNodeName();

      // Positionen des Originalobjektes auf Nachfrage übernehmen
      if (garvotorMessageBox.ShowMessage("Sollen die Positionen des Originalobjektes für die Kopie übernommen werden?", "Positionen übernehmen",
        new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No },
        fenreNo.IconTypes.Frage, null) == System.Windows.Forms.DialogResult.Yes)
        {
        // Positions come from the current SelectedObject, which is the original.
        List<PositionStufe> poslist = SelectedObject.GetPositionList();
        CommonDataPositionList positionList = CommonDataPositionTool.RefreshNodeData(copyNode, poslist, true);
        }

      gmobjectCopy.BuildObjectData();
      AddObjectToGroupData(copyNode);
      gmobjectCopy.RebuildAndRedraw(true);

      // Posflag aus Autocopy
      string text = gmobjectCopy.GetDisplayName(true) + Environment.NewLine + PositionTextTool.GetPositionText(copyNode);

      AddPosflag(gmobjectCopy, text, copyNode, gmobjectCopy.PosFlagLineVisible);

      gmobjectCopy.BuildObjectData();
      gmobjectCopy.RebuildAndRedraw(true);
      }
    GC.CloseContext();


    gmModuleInterface._Instance.RefreshAll(false);
    }

  #endregion Kopierbutton

  #region Overfunktionen für Setzung von Einzelpostionsflags

  public void PerformSetSinglePosflag()
    {
    // Repeats until a cancel. Each picked object gets its flag and reference line switched on and
    // a new flag text. Because the flag is set to Yes and default placement is not requested,
    // AddPosflag always places it interactively with the grip tool.
    graphicInteractiveContext GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    do
      {
      GC.InitSelectionByType();
      GC.AddSelectionByType(typeof(gmObjectBase));
      GC.DisableSelectionCheckModeActive();
      GC.DisplayText("Bitte ein GM-Objekt auswählen!");
      if (GC.SelectObject() != InputKind.InputSelect) break;

      gmObjectBase gmBase = (gmObjectBase)GC.SelectedObject;

      // Text auf sichtbar setzen
      bool setPosFlagVisibility = true;
      gmBase.displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;
      gmBase.displayReferenceLinie = gmObjectBase.DisplayPosflagDef.Yes;

      // Textobjekt erzeugen
      string text = gmBase.GetDisplayName(true) + Environment.NewLine + PositionTextTool.GetPositionText((CommonDataObjectNode)gmBase.IF_GetOwnObjectNode());

      this.AddPosflag(gmBase, text, (CommonDataObjectNode)gmBase.IF_GetOwnObjectNode(), setPosFlagVisibility);
      gmModuleInterface._Instance.RefreshAll(false);
      } while (true);

    GC.CloseContext();
    }

  public void PerformCheckAndRepairPosflags()
    {
    foreach (gmWorkObject gmWork in gmModuleInterface._Instance.GetWorkObjectList())
      {
      // A hidden flag setting gives false; otherwise the node's visibility decides. A flag is
      // recreated when setting its visibility reports false.
      bool withPosflag = (gmWork.gmObject.displayPosFlag == gmObjectBase.DisplayPosflagDef.No) ? false : gmWork.gmNode.IsVisible;
      if (!CommonDataTextTool.SetPosFlagVisibility(gmWork.gmNode, withPosflag)) // Setzen und Test auf Objekt
        CreatePosflagNew(gmWork);
      }

    gmModuleInterface._Instance.RefreshAll(false);
    }

  public void PerformSetAllPosflagsNew()
    {
    // Asks first, then recreates the flag of every work object.
    if (fenreNo.Message.ShowMessageBoxYesNo("Alle sichtbar geschalteten AP-Pfeile in dem Projekt werden neu gesetzt. Sind Sie sicher?", "Sicherheitsabfrage") != fenreNo.Message.DialogResult.Yes) return;

    foreach (gmWorkObject gmWork in gmModuleInterface._Instance.GetWorkObjectList())
      {
      CreatePosflagNew(gmWork);
      }

    gmModuleInterface._Instance.RefreshAll(false);
    }

  private void CreatePosflagNew(gmWorkObject gmobj)
    {

    // Textobjekt erzeugen
    string text = gmobj.gmObject.GetDisplayName(true) + Environment.NewLine + PositionTextTool.GetPositionText((CommonDataObjectNode)gmobj.gmNode);

    GeoPoint np = new GeoPoint();
    GeoPoint tp = new GeoPoint();
    double distance = 0;
    double angle = 0;
    // Symbols anchor 3.0 units from their base point at angle 2π, which is the same direction as
    // 0. Other objects anchor 1.5 units from the midpoint of the first two vertices, a quarter
    // turn from that segment. Objects without a line or with fewer than 2 vertices get no new
    // text.
    if (gmobj.gmObject is gmObjectPointsymbol)
      {
      np = new GeoPoint(gmobj.gmObject.GetBasePoint());
      distance = 3.0;
      angle = 2 * Math.PI;
      }
    else
      {
      // Check, ob gmObject korrekt
      if (gmobj.gmObject.GetInternalLine() == null || gmobj.gmObject.GetInternalLine().CommonLineObject.GetVertexCount() < 2)
        return;

      CommonDataLineVertex startPoint = gmobj.gmObject.GetInternalLine().CommonLineObject.GetFirstVertex();
      CommonDataLineVertex endPoint = gmobj.gmObject.GetInternalLine().CommonLineObject.GetSecondVertex();
      if (startPoint == null || endPoint == null)
        return;
      GeoTool.Get().CalculateMidPoint(startPoint, endPoint, ref np);
      distance = 1.5;
      angle = GeoTool.Get().PointDirection(startPoint, endPoint);
      angle += Math.PI / 2;
      }
    GeoTool.Get().CalculatePointVector(np, distance, angle, ref tp);

    ixderen.CommonDataInfoTextTool._Instance.AddTextDirectWithLine(text, gmobj.gmNode, tp, np, tp);
    gmModuleOptions gmOptions = gmModuleInterface._Instance._InternalOptions;
    // Module options are applied to the text just added, which the tool exposes as CurrentText.
    gmOptions.ApplyGMModulOption(ixderen.CommonDataInfoTextTool._Instance.CurrentText);

    // Immer die PosflagPfeil sichtbar machen. Durch Setzen der unsichtbaren Option im Objekt, kann dieses abgestellt werden
    bool setPosFlagVisibility = true;
    bool setPosFlagLineVisibility = true;

    // Sicherheitsabfrage, ob Objektvisibility false ist (Dann ist das PosFlagVisibility false)
    if (gmobj.gmObject.displayPosFlag == gmObjectBase.DisplayPosflagDef.No)
      {
      // Objects set to hide their flag get both the flag and its line hidden.
      setPosFlagVisibility = false;
      setPosFlagLineVisibility = false; // Versteckt automatisch die CadPoints 
      }

    // ± geändert in Routinen gmCopyRoutine und gmModuleUI 2021-04-1
    bool checkPosFlag = CommonDataTextTool.SetPosFlagVisibility(gmobj.gmNode, setPosFlagVisibility); // Setzen und Test auf Objekt
    bool checkLine = CommonDataTextTool.SetPosFlagLineVisibility(gmobj.gmNode, setPosFlagLineVisibility); // Setzen und Test auf Objekt
    // Visibility and options are applied to the node after its text exists.
    CommonDataTextTool.SetPosFlagOptions(gmobj.gmNode, gmobj.gmObject.InternalPosFlagOptions);
    }

  public void PerformSetPosFlagAfterObjectChange()
    {
    // Any running grip edit is cancelled before the new text is placed.
    graphicInteractiveGripTool._Instance.PerformGripCancel();
    List<gmWorkObject> list = gmModuleInterface._Instance.GetWorkObjectList();

    // This always takes the last entry of the work-object list, on the assumption that it is the
    // most recently changed object. An empty list or an object without an internal line is
    // skipped.
    if (list.Count == 0) return;
    gmWorkObject gmobj = list[list.Count - 1];
    if (gmobj.gmObject.GetInternalLine() == null) return;
    // Textobjekt erzeugen
    string text = gmobj.gmObject.GetDisplayName(true) + Environment.NewLine + PositionTextTool.GetPositionText((CommonDataObjectNode)gmobj.gmNode);

    GeoPoint middlePoint = new GeoPoint();
    GeoTool.Get().CalculateMidPoint(gmobj.gmObject.GetInternalLine().CommonLineObject.GetFirstVertex(),
    gmobj.gmObject.GetInternalLine().CommonLineObject.GetSecondVertex(), ref middlePoint);
    GeoPoint textPoint = new GeoPoint();
    double refAngle = GeoTool.Get().PointDirection(gmobj.gmObject.GetInternalLine().CommonLineObject.GetFirstVertex(),
    gmobj.gmObject.GetInternalLine().CommonLineObject.GetSecondVertex());
    // 1.5 units from the first segment's midpoint, a quarter turn from its direction.
    GeoTool.Get().CalculatePointVector(middlePoint, 1.5, refAngle - Math.PI / 2, ref textPoint);
    torvaRel.CommonDataInfoTextSimple textobj = ixderen.CommonDataInfoTextTool._Instance.AddTextDirectWithLine(text, gmobj.gmNode, textPoint, middlePoint, textPoint);

    gmModuleInterface._Instance.RefreshAll(false);
    }



  #region Erzeugung von KRITERIEN und STUFEN
  public void PerformSetKriterien()
    {
    // Active areas and lines are registered by their line and symbols by their insert point.
    // counter counts the objects examined this way, and counterChangedObjects counts those for
    // which registration reported true.
    int counter = 0;
    int counterChangedObjects = 0;
    norviRo.RKConnectionTool rk_connection = new norviRo.RKConnectionTool(); //Einbeziehung der Kriterien
    rk_connection.CreateEntryList();

    foreach (gmObjectBase gmObj in gmModuleInterface._Instance.GetActiveObjectList())
      {
      CommonDataNamedLine line = null;
      InterfacePointBase point = null;

      if (gmObj is gmObjectArea)
        {
        line = gmObj.GetInternalLine().CommonLineObject;
        }
      else if (gmObj is gmObjectLine)
        {
        line = gmObj.GetInternalLine().CommonLineObject;
        }
      else if (gmObj is gmObjectPointsymbol)
        {
        point = ((gmObjectPointsymbol)gmObj).InsertPoint;
        }
      if (line != null)
        {
        if (rk_connection.AddObjectByCommonLine((norviRo.garvotor_rk_connection)gmObj, line))
          counterChangedObjects++;
        counter++;
        }
      if (point != null)
        {
        if (rk_connection.AddObjectByPoint((norviRo.garvotor_rk_connection)gmObj, point))
          counterChangedObjects++;
        counter++;
        }

      }
    fenreNo.Message.ShowMessageBox("Insgesamt wurden " + counterChangedObjects + " Objekte gefunden. Insgesamt wurden: " + counter + " Objekte untersucht",
    "Erinnerung", fenreNo.IconTypes.none);
    }
  #endregion


  #region Zusatz-Button GMModul (Nummernaustausch, Gruppendefinition)

  #region Neue Objektnummerierung (wird Stufenweise ausgetauscht ...)
  // Enums
  public enum ObjectSelection
    {
    all,
    allActive,
    Group,
    }

  /// <summary>
  /// Selects the creation path in ObjectCreation and is the result of GetObjectkind.
  /// </summary>
  public enum Objectkind
    {
    Area,
    Line,
    Symbol,
    }

  public void PerformObjectNumbering(ObjectSelection selectionType, gmObjectGroupData.gmObjectGroupNamed selectedGroup,
      string prefix1, string number1, string prefix2, string number2, bool forceOverwriting2 = false)
    {

    // The list comes from all objects, the active objects, or the chosen group's objects.
    List<gmObjectBase> allObjects = new List<gmObjectBase>();

    switch (selectionType)
      {
      case ObjectSelection.all:
      allObjects = gmModuleInterface._Instance.GetCompleteObjectList();
      break;

      case ObjectSelection.allActive:
      allObjects = gmModuleInterface._Instance.GetActiveObjectList();
      break;

      case ObjectSelection.Group:
      allObjects = selectedGroup.GetObjectList();
      break;
      }

    if (allObjects.Count > 0)
      {
      bool doName1 = false;
      bool doName2 = false;

      bool checkOverwrite = forceOverwriting2;


      // First names are changed only when a start number was given.
      if (number1 != string.Empty)
        {
        doName1 = true;
        }

      // Second names are changed when overwriting is forced or a start number was given.
      if (checkOverwrite == true || (checkOverwrite == false && number2 != string.Empty))
        {
        doName2 = true;
        }


      bool dialogYes = true;
      // Nachtdialog für Punktsymbole, wenn gefordert wurde, dass der zweite Name nummeriert werden soll ... und ein Punktsymbol vorhanden ist
      if (doName2)
        {
        // For point symbols the user may decline second names, because setting them loses the
        // points' vertical placement.
        if (allObjects.Find(gmObj => gmObj is gmObjectPointsymbol) != null)
          {
          if (garvotorMessageBox.ShowMessage("Wollen Sie im Fall von Punktsymbolen den Zweitnamen auch setzen? "
          + "(Die vertikale Positionierung der Punkte geht hierbei verloren!)", "Dialog, ob Zweitname bei Punktsymbolen gesetzt wird ... ", 
          new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No },
          fenreNo.IconTypes.Information, null) == System.Windows.Forms.DialogResult.No)
            {
            dialogYes = false;
            }
          }
        }

      bool allDone = false;
      int number1Counter = 1;
      int number2Counter = 1;
      // A failed parse sets the counter to 0. For example, number1 "5" with prefix "A" over three
      // objects gives A5, A6 and A7, while "abc" starts at A0.
      int.TryParse(number1, out number1Counter);
      int.TryParse(number2, out number2Counter);

      foreach (gmObjectBase gmObj in allObjects)
        {
        if (doName1)
          {
          gmObj.Name = prefix1 + number1Counter;
          allDone = true;
          number1Counter++;
          }

        if (doName2)
          {
          // Symbols are skipped when the user said No. The counter still advances for them, so the
          // numbers of the remaining objects have gaps.
          if (!(gmObj is gmObjectPointsymbol) || ((gmObj is gmObjectPointsymbol) && dialogYes != false))
            {
            string numberLocal = number2Counter.ToString();
            // With forced overwriting and an empty number, the second name becomes just the
            // prefix.
            if (number2 == "")
              numberLocal = number2;

            gmObj.SecondName = prefix2 + numberLocal;
            allDone = true;
            }
          number2Counter++;
          }

        // Once any name has been set, allDone stays true, so every later object is also rebuilt
        // and renamed in the tree.
        if (allDone)
          {
          gmObj.RebuildAndRedraw(false);
          gmObj.PerformUpdateGroupSubNodeDisplayName();
          }



        }

      // Trees, buffers, the group control and the nodes are refreshed once after the loop.
      if (allDone == true)
        {
        gmModuleInterface._Instance.RefreshCompleteNodes();
        gmModuleInterface._Instance.RefreshBufferedNodes();
        this.CallReloadGroupControl();
        this.ReloadNodes();
        }
      }
    }
  #endregion


  #endregion
  public void AddCreationLineToModule(CommonDataNamedLine line)
    {
    // A closed line creates an area and an open line creates a line object. Both use the next
    // object number as name and go through the normal position or settings step.
    gmGeometricLine gmLine = new gmGeometricLine(line);

    if (line.IsClosed())
      this.CreateArea(gmLine, out gmObjectBase gmArea);
    else
      this.CreateLine(gmLine, out gmObjectBase gmLine2);
    }


  // Methode zum Kopieren der Linien-Vertices, wenn eine neue Basislinie nicht gesetzt werden kann (bestehehender Undo-Modul des Systems muss dieses verwenden)
  internal static CommonDataNamedLine CopyCurve(CommonDataNamedLine original)
    {
    // Builds a new line of the original's line type and adds the original's vertices in order.
    CommonDataNamedLine newCurve = original.CallCreateLine();
    foreach (var vertexOriginal in original.VertexList)
      {
      newCurve.VertexList.Add(vertexOriginal);
      }
    return newCurve;
    }
  #endregion

  /// <summary>
  /// Serializes a single symbol reference with version 1 and draws it. drawObject reports true
  /// whatever the inner draw returns.
  /// </summary>
  [Obsolete]
  [fennoNor.garvotor_system.Attributes.OrphanedAttribute(fennoNor.garvotor_system.Attributes.OrphanedAttribute.TypeStatus.NoReferences)]
  private class EmbeddedSymbolTest : SerializationInterface, lorlaZa.garvotor_interface_drawable
  {
  private torvaRel.CommonDataSymbolReference internalSymbol = new CommonDataSymbolReference();

  public CommonDataSymbolReference InternalSymbol
    {
    get
    { return internalSymbol; }
    set
    { internalSymbol = value; }
    }

  public void DefineSerializationData(SerializationCallback cb)
    {
    cb.HandleVersion(1);
    SerializationInterface si = cb.AddObject(internalSymbol);
    }

  public bool drawObject(lorlaZa.localDisplayList GL)
    {
    bool check = internalSymbol.drawObject(GL);
    return true;
    }

  public void CreateInternalSymbol(torvaRel.CommonDataSymbolCatalogSelection catalog, torvaRel.CommonDataSymbolSelection symbol, double xc, double yc)
    {
    internalSymbol.SetSymbolDefinition(catalog, symbol, (System.IO.FileInfo)null);
    internalSymbol.SetInsertPoint(xc, yc);
    }
  }

  /// <summary>
  /// Lazily created singleton that lets the user hide or show objects one at a time by clicking
  /// inside their outlines. Perform collects the candidates, and the dragging function highlights
  /// the one under the cursor. Each click toggles the highlighted object and removes it from the
  /// candidate list.
  /// </summary>
  public sealed class FunctionClassVisibleBySelection
  { 


    // SINGLETON Class
    private static FunctionClassVisibleBySelection _instance;
    public static FunctionClassVisibleBySelection _Instance
    {
      get
        {
        if (_instance == null)
          {
          _instance = new FunctionClassVisibleBySelection();
          }

        return _instance;
        }
      }

    // MEMBERS
    private GeoToolInsideForObjectList.CheckEntry SelectedObject;
    private GeoToolInsideForObjectList SelectionList = new GeoToolInsideForObjectList();
    private graphicInteractiveContext GC;
    /// <summary>
    /// true means hiding, false means showing. The two public entry points set it before Perform
    /// runs.
    /// </summary>
    private bool SetInvisibleActive = true;

    // MEMBER FUNCTIONS
    private FunctionClassVisibleBySelection()
    { }

    public void PerformSetVisible()
    {
    SetInvisibleActive = false;
    this.Perform();
    }

    public void PerformSetInvisible()
    {
    SetInvisibleActive = true;
    this.Perform();
    }

    private void Perform()
    {
    SelectionList.Clear();

    foreach (gmWorkObject workObject in gmModuleInterface._Instance.GetWorkObjectList())
      {
      // When hiding, only currently visible objects become candidates; when showing, only hidden
      // ones. The empty-list message below is worded the same in both modes.
      if (SetInvisibleActive != workObject.gmObject.GetDrawDataBuffer().GetIsCurrentVisible()) continue;
      torvaRel.CommonDataNamedLine lne;
      lne = workObject.gmObject.GetOutline();

      if (lne != null)
        {
        GeoToolInsideForObjectList.CheckEntry checkObject;
        // The entry stores the work object itself, which is why the click handler casts
        // ObjectToCheck back to gmWorkObject.
        checkObject = GeoToolInsideForObjectList.CreateEntryWithPolyline(workObject, lne.CreateGeoConnectedCurve().CreatePolylineWithArc(10.0));
        SelectionList.AddEntry(checkObject);
        }
      }

    if (this.SelectionList.EntryDictionary.Values.Count < 1)
      {
      fenreNo.Message.ShowMessageBox("Es wurden keine sichtbaren Objekte in der Auswahl gefunden. ", "Information", fenreNo.IconTypes.Information);
      return;
      }
    GC = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
    GC.SetDraggingFunction(DraggingFunction);
    if (SetInvisibleActive)
      GC.DisplayText("Bitte die unsichtbar zu schaltenden Objekte einzeln über Auswahlpunkt selektieren ...");
    else
      GC.DisplayText("Bitte die wieder sichtbar zu schaltenden Objekte einzeln über Auswahlpunkt selektieren ...");

    // Schleife
    this.DrawSelection();
    // Each click on a highlighted outline toggles the node and the draw buffer together. A click
    // elsewhere does nothing, and a right-click or other input ends the loop.
    while (this.GC.InputCoord(false) == InputKind.InputCoord)
      {
      if (SelectedObject != null)
        {
        gmWorkObject workObject = (gmWorkObject)SelectedObject.ObjectToCheck;
        if (SetInvisibleActive)
          { 
          workObject.gmNode.IsVisible = false;
          workObject.gmObject.GetDrawDataBuffer().SetVisibility(false);
          }
        else
          { 
          workObject.gmNode.IsVisible = true;
          workObject.gmObject.GetDrawDataBuffer().SetVisibility(true);
          }
        // The module UI is notified through its singleton, so overrides can update trees or
        // controls.
        gmModuleUI._Instance.PerformEventVisibilityChange(workObject.gmNode);
        // The object is dropped from the candidates, so it cannot be toggled twice in one session,
        // and the outlines are redrawn.
        SelectionList.RemoveEntryByObject(SelectedObject.ObjectToCheck);
        DrawSelection();
        }
      }

    GC.CloseContext();
    }


    private void DrawSelection()
    {
    // Each candidate outline is drawn twice, first wider in yellow-green at 0.5 and then narrower
    // in yellow at 0.2, on the temporary display list.
    localDisplayList LL = GC.TGL;
    LL.Clear();

    LL.AddAdaptiveModesOff();
    LL.AddBorderFillModes(true, false);
    foreach (GeoToolInsideForObjectList.CheckEntry entry in SelectionList.EntryDictionary.Values)
      {
      LL.AddColorDef(System.Drawing.Color.YellowGreen);
      LL.AddPolyline2D(entry.Inside.GetLine(), 0.5);
      LL.AddColorDef(System.Drawing.Color.Yellow);
      LL.AddPolyline2D(entry.Inside.GetLine(), 0.2);
      }
    GC.RedrawTemp();
    }

    private void DraggingFunction(graphicInteractiveContext.DraggingData dragging)
    {
    // Reset on every move, so a click outside all outlines selects nothing. When outlines overlap,
    // the last matching entry wins.
    SelectedObject = null;
    dragging.DGL.Clear();

    foreach (GeoToolInsideForObjectList.CheckEntry entry in this.SelectionList.EntryDictionary.Values)
      {
      if (entry.CheckPointInside(dragging.World))
        {
        dragging.DGL.AddColorDef(System.Drawing.Color.DarkMagenta, System.Drawing.Color.Magenta);
        dragging.DGL.AddBorderFillModes(true, true);
        dragging.DGL.AddPolyline2D(entry.Inside.GetLine(), 0.3);
        SelectedObject = entry;
        }
      }
    }
  }

  }
}
