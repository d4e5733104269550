/*
 * Models a fitting placed on a supply pipe by a station along the pipe axis and a lateral offset
 * from it, and draws it as a plan symbol plus an optional 3D body. GetCenterPointAndStationPoint
 * turns station and offset into a plan point on the parent pipe's axis. Drawing, grip editing and
 * 3D creation store that point in centerPoint, and extents, check points and notifications then
 * read it. The nested PropertyData copies the part's values for a property grid, and SaveChanges
 * writes edits back and rebuilds the 3D body. Its setters also raise two flags that
 * CallOnNotification clears later. Files in layouts below 4 need RestoreStationAfterLoading after
 * loading to resolve the parent pipe and station.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using GeometrieManager;
using torvaRel;
using talneRa;
using callator;
using solsaBex;
using lorlaZa;
using dalbetia;
using caltaBex;
using selneVo;
using caldero;
using fennoNor;
using galnono;
using EQPTAxisDef = dalnoRix.EQPAxisTool.EQPTAxisDef;
using GripDataObject = lorlaZa.graphicInteractiveGripTool.GripDataObject;
using GripPoint = lorlaZa.graphicInteractiveGripTool.GripPoint;
using CurrentFunctionDef = lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef;

namespace brisaVia
{
  /// <summary>
  /// A point-like supply object with one station. It has no sub-objects, is not selectable, and
  /// uses the same station for start and end.
  /// </summary>
  public class InstallationPart : SerializationInterface, ISupplyObject, IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject, IGeoExtentable, garvotor_interface_drawable, garvotor_interface_grip, garvotor_interface_InstallationPart, garvotor_interface_bufferedDrawable, isl_interface_property, dalbetia_interface, isl_interface_SplitStationItem, IBillingCriteriaContainer, IGeoInsideSelection, garvotor_interface_transformable
  {
    /// <summary>
    /// A new GUID is made by the parameterless constructor. Layouts 5 to 7 overwrite it with the
    /// stored ID during deserialization, so loaded parts keep their identity.
    /// </summary>
    private Guid myID;
    private string name = "";
    /// <summary>
    /// Holds only the pipe ID. GetParentPipe resolves it on each call, so a deleted or unknown pipe
    /// yields null rather than a stale object.
    /// </summary>
    private SupplyPipeLink parentPipeLink = new SupplyPipeLink();
    private string objectType = ObjectTypes.Installationteil;
    private string myTypID = "";
    /// <summary>
    /// Position along the parent pipe's axis. Together with myAbstand it fully determines
    /// centerPoint whenever the center is recomputed.
    /// </summary>
    private SupplyPipe.Station myStation = new SupplyPipe.Station();
    /// <summary>
    /// Lateral offset, passed as the second coordinate to the axis in
    /// GetCenterPointAndStationPoint. At zero the part sits on the axis itself.
    /// </summary>
    private double myAbstand;
    private bool _isVisible = true;
    private string plotFrameName = "";
    /// <summary>
    /// Stored in radians. PropertyData converts it to degrees for display and back to radians when
    /// it is set.
    /// </summary>
    private double rotation;
    private Guid _kostentraegerID = Guid.Empty;
    private Guid _ortID = Guid.Empty;
    private clsPositionContainerList positionListContainer = new clsPositionContainerList();
    /// <summary>
    /// NaN means no imported terrain height. create3D then falls back to the pipe's soil elevation
    /// at the station.
    /// </summary>
    private double soilElevation;
    /// <summary>
    /// Created on first use by CreateInternalSymbol and reused afterwards. CreateCopy shares this
    /// reference with the copy instead of duplicating it.
    /// </summary>
    private CommonDataSymbolReference internalSymbol;
    private List<Datenart11> mengenListe = new List<Datenart11>();
    private UserFormulaManager formulaManager;
    public installPart3D my3DParts;
    /// <summary>
    /// Starts null. It is rewritten from station and offset by create3D, GripFunction and drawMe
    /// when no insert point is given, so any direct change is lost at the next recompute.
    /// </summary>
    public GeoPoint3D centerPoint;
    /// <summary>
    /// Filled only when layouts 1 to 3 are read. RestoreStationAfterLoading uses it to look the
    /// pipe up by name.
    /// </summary>
    private string serializationPipeName = "";
    /// <summary>
    /// The default of 4 makes RestoreStationAfterLoading do nothing for parts that were created in
    /// code and never loaded from an old layout.
    /// </summary>
    private int serializationVersion = 4;
    /// <summary>
    /// Set by PropertyData.SizeFactor and cleared by CallOnNotification after it asks for a full
    /// graphic refresh.
    /// </summary>
    public bool RedrawSameSymbols;
    /// <summary>
    /// Set by PropertyData.Type and cleared by CallOnNotification after the symbol is rebuilt from
    /// the type.
    /// </summary>
    public bool RefreshInternalSymbol;
    /// <summary>
    /// Created on demand by GetDrawDataBuffer. Never access it directly, because it may still be
    /// null.
    /// </summary>
    private DrawDataBuffer InternalDrawingBuffer;
    /// <summary>
    /// Plain station number from layouts 1 to 3. It is turned into a real station by
    /// RestoreStationAfterLoading.
    /// </summary>
    private double serializationStationValue;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public InstallationPart()
    {
      // Each new instance, including every copy from CreateCopy, gets its own ID.
      this.myID = Guid.NewGuid();
      // NaN is the marker for "no imported elevation" that create3D and PropertyData.SoilElevation
      // test for.
      this.soilElevation = double.NaN;
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="name">Name des Objektes</param>
    /// <param name="pipe">Das Leitungsobjekt, zu dem dieses Installationsteil gehört</param>
    /// <param name="typID">ID des Objekttyps</param>
    public InstallationPart(string name, SupplyPipe pipe, string typID)
      : this()
    {
      this.name = name;
      // Only the pipe's ID is kept, and pipe must not be null because its ID is read here.
      this.parentPipeLink = new SupplyPipeLink(pipe.ID);
      this.myTypID = typID;
    }

    /// <summary>
    /// Eindeutige ID des Objektes
    /// </summary>
    public Guid _ID
    {
      get
      {
        return this.myID;
      }
    }

    /// <inheritdoc/>
    public string SupplyName
    {
      get
      {
        return this.name;
      }
      set
      {
        this.name = value;
      }
    }

    /// <summary>
    /// Name der zugehörigen Versorgungsleitung
    /// </summary>
    public string _PipeName
    {
      get
      {
        SupplyPipe parentPipe = this.GetParentPipe();
        if (parentPipe != null)
        {
          return parentPipe.SupplyName;
        }
        return "";
      }
    }

    /// <summary>
    /// Name des Objekttyps
    /// </summary>
    public string ObjectType
    {
      get
      {
        return this.objectType;
      }
    }

    /// <summary>
    /// Eindeutige ID des Objekttyps
    /// </summary>
    public string _TypID
    {
      get
      {
        return this.myTypID;
      }
      set
      {
        this.myTypID = value;
      }
    }

    /// <summary>
    /// Name des Objekttyps
    /// </summary>
    public string _TypName
    {
      get
      {
        // The type is looked up again on every read. An unknown type ID gives null here, while
        // _Sparte and _Material give an empty string in the same case.
        InstallationPartType type3 = Fachkonzept._Instance.getInstallationPartTypeByGuiD(this.myTypID);
        if (type3 == null)
          return (string) null;
        return type3._Name;
      }
    }

    /// <summary>
    /// Innendurchmesser der zum Objekttyp gehörenden Leitung
    /// </summary>
    public int? _Durchmesser
    {
      get
      {
        // Two lookups are chained: part type, then the pipe type named by its _LeitungID. If
        // either lookup fails, the result is an empty int?.
        InstallationPartType type = Fachkonzept._Instance.getInstallationPartTypeByGuiD(this.myTypID);
        if (type == null)
          return new int?();
        SupplyPipeType pipeType = Fachkonzept._Instance.GetSupplyPipeTypeByID(type._LeitungID);
        if (pipeType == null)
          return new int?();
        return new int?(pipeType._Innendurchmesser);
      }
    }

    /// <summary>
    /// Sparte der zum Objekttyp gehörenden Leitung
    /// </summary>
    public string _Sparte
    {
      get
      {
        // Uses the same two-step lookup as _Durchmesser, then maps the pipe type's material to its
        // branch description.
        InstallationPartType type = Fachkonzept._Instance.getInstallationPartTypeByGuiD(this.myTypID);
        if (type == null)
          return "";
        SupplyPipeType pipeType = Fachkonzept._Instance.GetSupplyPipeTypeByID(type._LeitungID);
        if (pipeType == null)
          return "";
        return Fachkonzept._Instance._Materials.GetBranchByMaterialID(pipeType._MaterialID).GetDescription();
      }
    }

    /// <summary>
    /// Material der zum Objekttyp gehörenden Leitung
    /// </summary>
    public string _Material
    {
      get
      {
        InstallationPartType type = Fachkonzept._Instance.getInstallationPartTypeByGuiD(this.myTypID);
        if (type == null)
          return "";
        SupplyPipeType pipeType = Fachkonzept._Instance.GetSupplyPipeTypeByID(type._LeitungID);
        if (pipeType == null)
          return "";
        return pipeType.MaterialName;
      }
    }

    /// <summary>
    /// Zugeordnete Station. Sollte das Teilobjekt einer Leitung zugeordnet sein,
    /// gibt <c>Station.StationValue</c> die Station an.
    /// </summary>
    public SupplyPipe.Station _Station
    {
      get
      {
        return this.myStation;
      }
      set
      {
        this.myStation = value;
      }
    }

    /// <summary>
    /// Seitlicher Abstand zu der Leitung der Station
    /// </summary>
    public double _Abstand
    {
      get
      {
        return this.myAbstand;
      }
      set
      {
        this.myAbstand = value;
      }
    }

    /// <summary>
    /// Drehwinkel
    /// </summary>
    public double _Rotation
    {
      get
      {
        return this.rotation;
      }
      set
      {
        this.rotation = value;
      }
    }

    /// <summary>
    /// Größe der anzuzeigenden Signatur
    /// </summary>
    public double SizeFactor
    {
      get
      {
        // The factor lives on the CAD symbol definition, not on this object. Without a symbol or
        // CAD reference the getter reports 1.0 and the setter does nothing.
        isl_interface_cadDataSymbolDefinitionInternal symbolDefinition = this.GetSymbolDefinition();
        if (symbolDefinition != null)
          return symbolDefinition.IF_GetSizeFactor();
        return 1.0;
      }
      set
      {
        isl_interface_cadDataSymbolDefinitionInternal symbolDefinition = this.GetSymbolDefinition();
        if (symbolDefinition == null)
          return;
        symbolDefinition.IF_SetSizeFactor(value);
      }
    }

    /// <summary>
    /// Importierte Geländehöhe
    /// </summary>
    [Browsable(false)]
    public double SoilElevation
    {
      get
      {
        return this.soilElevation;
      }
    }

    /// <summary>
    /// CommonDataSymbolReference
    /// </summary>
    [Browsable(false)]
    [Category("Objektdaten")]
    [ReadOnly(true)]
    public CommonDataSymbolReference _InternalSymbol
    {
      get
      {
        return this.internalSymbol;
      }
      set
      {
        this.internalSymbol = value;
      }
    }

    /// <summary>
    /// Flag ob das Objekt angezeigt wird. (Grundeinstellung ist true)
    /// </summary>
    [Browsable(false)]
    [Category("Grunddaten")]
    [ReadOnly(true)]
    public bool IsVisible
    {
      get
      {
        return this._isVisible;
      }
      set
      {
        this._isVisible = value;
      }
    }

    /// <summary>
    /// Die enthaltenen Mengenfeldliste
    /// </summary>
    /// <value>The menegen liste.</value>
    [Browsable(false)]
    public List<Datenart11> MengenListe
    {
      get
      {
        return this.mengenListe;
      }
    }

    [Browsable(false)]
    public UserFormulaManager FormulaManager
    {
      get
      {
        // Created lazily and bound to this object, so the first read decides the manager's owner
        // unless a setter replaces it.
        if (this.formulaManager == null)
          this.formulaManager = (UserFormulaManager) new FormulaManagerVL((ISupplyObject) this);
        return this.formulaManager;
      }
      set
      {
        this.formulaManager = value;
      }
    }

    /// <summary>
    /// Die dem Installationsteil zugeordneten Leistungspositionen
    /// </summary>
    [Browsable(false)]
    public clsPositionContainerList PositionListContainer
    {
      get
      {
        return this.positionListContainer;
      }
    }

    [Browsable(false)]
    public Guid KostentraegerID
    {
      get
      {
        return this._kostentraegerID;
      }
      set
      {
        this._kostentraegerID = value;
      }
    }

    [Browsable(false)]
    public Guid OrtID
    {
      get
      {
        return this._ortID;
      }
      set
      {
        this._ortID = value;
      }
    }

    /// <summary>
    /// Gibt an, ob dieses Objekt selektiert werden kann
    /// </summary>
    [Browsable(false)]
    public bool IsSelectableObject
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Gibt die direkten Unterobjekte zuzrück
    /// </summary>
    [Browsable(false)]
    public IReadOnlyList<ISupplyObject> SubObjects
    {
      get
      {
        // A fresh empty list is returned on each call, so callers cannot use it to attach
        // children.
        return (IReadOnlyList<ISupplyObject>) new List<ISupplyObject>();
      }
    }

    /// <inheritdoc/>
    public override string ToString()
    {
      // With an unknown type, _TypName is null and contributes nothing. For example, pipe "P1" and
      // name "A" then give "P1 - A - ".
      return this._PipeName + " - " + this.name + " - " + this._TypName;
    }

    public void create3D()
    {
      // Calling getParentAndCoord also recomputes centerPoint. Without a parent pipe the method
      // returns early and any existing my3DParts stays as it was.
      SupplyPipe parentAndCoord = this.getParentAndCoord();
      if (parentAndCoord == null)
        return;
      // The bottom elevation comes from the pipe at this station. The soil elevation is the
      // imported value unless it is NaN, in which case the pipe's soil elevation at the station is
      // used. The color is taken from the pipe's type key.
      this.my3DParts = new installPart3D(this.centerPoint, 0.05, parentAndCoord.GetBottomElvatioAtStation(this.myStation, elevationType.baseElev), double.IsNaN(this.soilElevation) ? parentAndCoord.GetSoilElevationAtStation(this.myStation) : this.soilElevation, Fachkonzept._Instance.GetColorByID(parentAndCoord.TypeKey));
    }

    public void CalculateHeightByHorizon(isl_interface_dgmHorizon horizon)
    {
      double CalculatedHeight;
      // Samples the horizon at centerPoint, so the center must already be computed. If no height
      // can be found, soilElevation keeps its previous value, including NaN.
      if (!horizon.IF_GetZCoordOnPoint((InterfacePointBase) this.centerPoint, out CalculatedHeight))
        return;
      this.soilElevation = CalculatedHeight;
    }

    /// <summary>
    /// Gibt die Objektdaten für den Projektmanager und seine Derivate als <seealso cref="T:selneVo.PropertyList"/> zurück
    /// </summary>
    /// <returns></returns>
    public PropertyList GetPropertyList()
    {
      // Returns an empty list. Editable data is exposed through GetPropertyData instead.
      return new PropertyList();
    }

    /// <summary>
    /// Erstellt eine <seealso cref="T:selneVo.PropertyList"/> mit den Werten dieses Objekts
    /// </summary>
    /// <returns></returns>
    public PropertyList CreatePropertyListWithValues()
    {
      return new PropertyList();
    }

    public string GetNodeIconName()
    {
      // A fixed icon name is used for every installation part in the object tree.
      return "AirGridItem";
    }

    public double GetOwnValue()
    {
      // Each part counts as one unit for quantity calculations.
      return 1.0;
    }

    public List<IPositionFormula> GetFullFormulaList(bool groupPos = true)
    {
      List<IPositionFormula> positionFormulaList = new List<IPositionFormula>();
      foreach (PositionContainer pos in this.positionListContainer.PosList)
      {
        // With groupPos, a position is skipped when one with the same OZ is already in the result.
        // For example, OZ values A, A, B give A and B when grouped and all three when not grouped.
        if (!(!groupPos || !positionFormulaList.Any<IPositionFormula>((Func<IPositionFormula, bool>) (p => p.OZ == pos.OZ))))
          continue;
        positionFormulaList.Add((IPositionFormula) pos);
      }
      return positionFormulaList;
    }

    public List<Datenart11> GetFullMengenList()
    {
      List<Datenart11> datenart11List = new List<Datenart11>();
      // The list itself is new, so callers can add to it without changing mengenListe. The
      // elements are the same objects.
      datenart11List.AddRange((IEnumerable<Datenart11>) this.mengenListe);
      return datenart11List;
    }

    public bool IsPipe()
    {
      return false;
    }

    public void CalculateOwnQuantities()
    {
      // Positions are computed from this part's own quantity list with the part passed as owner.
      this.positionListContainer.CalculateOwnPositions(this.mengenListe, (ISupplyObject) this);
    }

    /// <summary>
    /// Löscht das Objekt von seinem Eltern
    /// </summary>
    public void DeleteYourself(out ISupplyObject nextSelectedObject)
    {
      // The parent pipe becomes the next selection by default. Without a parent the method returns
      // without removing anything.
      SupplyPipe parentPipe = this.GetParentPipe();
      nextSelectedObject = (ISupplyObject) parentPipe;
      if (parentPipe == null)
        return;
      // The list snapshot must be taken before removal, because the predecessor is found by the
      // part's original position. For example, removing the third of parts a, b, c selects b, and
      // removing the first keeps the pipe selected.
      List<InstallationPart> list = parentPipe.DictOfInstallationParts.Values.ToList<InstallationPart>();
      int index = list.IndexOf(this);
      parentPipe.RemoveInstallationPart(this);
      // Removes the part's buffered graphics as well, so it disappears from the display and not
      // only from the pipe's collection.
      this.GetDrawDataBuffer().Remove();
      if (index == 0)
        return;
      nextSelectedObject = (ISupplyObject) list[index - 1];
    }

    /// <summary>
    /// Anstoß Neuzeichnung in Abhängigkeit der sichtbaren Pläne
    /// </summary>
    /// <param name="parentVisibility">ist das Elternobjekt sichtbar?</param>
    public void RefreshVisibility(bool parentVisibility)
    {
      // The part is shown only if both its own flag and the parent's visibility are true.
      bool visibility = this._isVisible & parentVisibility;
      this.GetDrawDataBuffer().SetVisibility(visibility);
    }

    public string GetObjectNodeName()
    {
      return this.GetDisplayName();
    }

    /// <summary>
    /// Gibt die Koordinaten des Objektes als GeoPoint zurück
    /// </summary>
    /// <returns></returns>
    public GeoPoint GetPosflagPoint()
    {
      GeoPoint geoPoint = new GeoPoint();
      // Returns a new GeoPoint filled from centerPoint with set, rather than handing out
      // centerPoint itself.
      geoPoint.set((GeoPoint) this.centerPoint);
      return geoPoint;
    }

    /// <summary>
    /// Anfordern des Namens des dem Objekt zugewiesenen Planausschnitts
    /// </summary>
    /// <returns>Name des Planausschnitts</returns>
    public string GetPlotFrameName()
    {
      return this.plotFrameName;
    }

    /// <summary>
    /// Fügt dem Objekt einene Planausschnitt hinzu
    /// </summary>
    /// <param name="name">Name des Planausschnitts</param>
    public void SetPlotFrameName(string name)
    {
      this.plotFrameName = name;
    }

    /// <summary>
    /// Übermittel die zum Zeichnen für den Lageplan notwendigen Informationen
    /// </summary>
    /// <param name="GL"></param>
    /// <returns></returns>
    public bool drawObject(localDisplayList GL)
    {
      // Always draws the permanent, non-temporary look and always reports success.
      this.drawMe(GL, false);
      return true;
    }

    public void GripFunction(GripDataObject grip)
    {
      // In move mode, two grips are registered: index 0 at the center and index 1 as a rotation
      // handle around the center. The ChangeObjectByGrip branch below relies on these indices.
      if (grip.gripTool.currentFunction == CurrentFunctionDef.GrippMove)
      {
        grip.AddGripPoint((InterfacePointBase) this.centerPoint, 0);
        grip.AddGripPointRotationAngle(this.centerPoint.X, this.centerPoint.Y, this.rotation, 0.5, 1);
      }
      else
      {
        if (grip.gripTool.currentFunction != CurrentFunctionDef.ChangeObjectByGrip)
          return;
        foreach (GripPoint changedGrippoint in grip.ChangedGrippoints)
        {
          if (changedGrippoint.index == 0)
          {
            // The part and the dropped point are handed to the pipes collection first. The center
            // is recomputed from station and offset only after that call, so the order must stay
            // as it is.
            SupplyPipes._Instance.GetStationAndDistance(this, new GeoPoint(changedGrippoint.X, changedGrippoint.Y));
            SupplyPipe parentPipe = this.GetParentPipe();
            this.centerPoint = this.GetCenterPointAndStationPoint(parentPipe, out GeoPoint3D _);
          }
          else if (changedGrippoint.index == 1)
            this.rotation = changedGrippoint.GetRotationAngle();
        }
      }
    }

    /// <summary>
    /// Gibt die Referenz auf die zugehörige Leitung zurück
    /// </summary>
    /// <returns></returns>
    private SupplyPipe getParentAndCoord()
    {
      // Wrapper that discards the axis point. Callers use it for its return value and its
      // centerPoint side effect.
      GeoPoint3D pointOnAxis;
      return this.getParentPipeAndCoord(out pointOnAxis);
    }

    private SupplyPipe getParentPipeAndCoord(out GeoPoint3D pointOnAxis)
    {
      SupplyPipe parentPipe = this.GetParentPipe();
      // Overwrites centerPoint. With no parent pipe, GetCenterPointAndStationPoint returns a
      // default-constructed point, which then becomes the center.
      this.centerPoint = this.GetCenterPointAndStationPoint(parentPipe, out pointOnAxis);
      return parentPipe;
    }

    /// <summary>
    /// Objektspezifische Beschreibung in der Liste der fremden Leitungen
    /// </summary>
    /// <returns>string mit Beschreibung</returns>
    public string GetQuantityName()
    {
      // The station is formatted with 3 passed to formatTool and followed by "m".
      // GetQuantityDescription builds the same text without the unit.
      return this.GetDisplayName() + " - " + formatTool.formatedStr(this._Station.DisplayStationValue, 3) + "m";
    }

    /// <summary>
    /// Hinweis für Fehlertexte
    /// </summary>
    /// <returns>Kurzinformation</returns>
    public string GetQuantityDescription()
    {
      return this.GetDisplayName() + " - " + formatTool.formatedStr(this._Station.DisplayStationValue, 3);
    }

    /// <summary>
    /// Anfordern der zugeordneten Leitung
    /// </summary>
    /// <returns></returns>
    public SupplyPipe GetParentPipe()
    {
      // parentPipeLink can be null after a layout 4 or later file is read through
      // AddObjectNullable, so it is checked first.
      if (this.parentPipeLink != null)
        return this.parentPipeLink.GetPipe();
      return (SupplyPipe) null;
    }

    public string GetDisplayName()
    {
      // The separator is added only when a type name exists. Type "T" with name "N" gives "T - N",
      // and an unknown type gives just "N".
      string str = this._TypName;
      if (!string.IsNullOrEmpty(this._TypName))
        str += " - ";
      return str + this.name;
    }

    public List<IBillingCriteriaContainer> GetChildObjektList()
    {
      return new List<IBillingCriteriaContainer>();
    }

    /// <summary>
    /// The part is represented by its single center point, both for selection by area and for
    /// extents.
    /// </summary>
    public IEnumerable<InterfacePointBase> GetCheckPoints()
    {
      return (IEnumerable<InterfacePointBase>) new List<InterfacePointBase>()
      {
        (InterfacePointBase) this.centerPoint
      };
    }

    public GeoExtents GetExtents()
    {
      GeoExtents geoExtents = new GeoExtents();
      geoExtents.ExtendByPoint((InterfacePointBase) this.centerPoint);
      return geoExtents;
    }

    public void Transform(transformationDefinitionBase transformation)
    {
      // Only the center and the 3D body are moved, while station and offset stay unchanged. A
      // later drawMe without an insert point recomputes the center from the pipe.
      this.centerPoint.Transform(transformation);
      this.my3DParts?.Transform(transformation);
    }

    public void TransformProject(transformationDefinitionBase transformation)
    {
      this.centerPoint.TransformProject(transformation);
      this.my3DParts?.TransformProject(transformation);
    }

    public void drawMe(localDisplayList GL, bool isTemp)
    {
      // All drawMe overloads forward to the last overload. A missing pipe and insert point are
      // filled there.
      this.drawMe(GL, isTemp, (SupplyPipe) null);
    }

    public void drawMe(localDisplayList GL, bool isTemp, SupplyPipe parentPipe)
    {
      this.drawMe(GL, isTemp, parentPipe, (InterfacePointBase) null);
    }

    public void drawMe(localDisplayList GL, bool isTemp, double x, double y)
    {
      this.drawMe(GL, isTemp, (SupplyPipe) null, x, y);
    }

    public void drawMe(localDisplayList GL, bool isTemp, SupplyPipe thisPipe, double x, double y)
    {
      // Explicit x and y become an insert point that is used instead of the position computed from
      // the station.
      this.drawMe(GL, isTemp, thisPipe, (InterfacePointBase) new GeoPoint(x, y));
    }

    public void drawMe(localDisplayList GL, bool isTemp, SupplyPipe thisPipe, InterfacePointBase insertPoint)
    {
      // Buffer visibility follows only the part's own flag here. Parent visibility is combined in
      // RefreshVisibility.
      this.GetDrawDataBuffer().SetVisibility(this._isVisible);
      Pen p;
      Brush SecondColor = (Brush) Brushes.Blue;
      // Everything added until StopGroup belongs to this object's display group, so an early
      // return between the two calls would leave the group open.
      displayObjectGroup displayObjectGroup = GL.StartGroup((object) this);
      if (thisPipe == null)
        thisPipe = this.GetParentPipe();
      // The selection layer is reset, then set to the foreign-part layer and the pipe's branch
      // layer, each only if that layer exists.
      GL.SetNoObjectsToSelectionLayer();
      if (SupplyPipes._Instance.ContainsSelectionLayer("SP-Fremdereinbauteil"))
        GL.SetFollowingObjectsToSelectionLayer((object) "SP-Fremdereinbauteil");
      if (thisPipe != null && SupplyPipes._Instance.ContainsSelectionLayer(thisPipe.Branch.ToString()))
        GL.SetFollowingObjectsToSelectionLayer((object) thisPipe.Branch.ToString());
      GL.AddBorderFillModes(true, false);
      // Temporary drawings, such as previews during interaction, use magenta, and permanent ones
      // use black.
      if (isTemp)
      {
        GL.AddColorDef(Color.Magenta, Color.LightGray);
        p = new Pen(Color.Magenta);
      }
      else
      {
        GL.AddColorDef(Color.Black, Color.Black);
        p = new Pen(Color.Black);
      }
      GeoPoint3D pointOnAxis = null;
      GeoPoint3D geoPoint30 = null;
      // Three cases choose the position. With no insert point and no pipe, the stored center is
      // recomputed, which yields a default point because the parent lookup above already failed.
      // With no insert point but a known pipe, the position is computed without storing it. With
      // an insert point, that point is used and projected onto the pipe axis.
      if (insertPoint == null)
      {
        if (thisPipe == null)
        {
          thisPipe = this.getParentPipeAndCoord(out pointOnAxis);
          geoPoint30 = this.centerPoint;
        }
        else
          geoPoint30 = this.GetCenterPointAndStationPoint(thisPipe, out pointOnAxis);
      }
      else
      {
        geoPoint30 = new GeoPoint3D(insertPoint);
        if (thisPipe != null)
          pointOnAxis = thisPipe.getPointOnAxis(geoPoint30.X, geoPoint30.Y);
      }
      // A thin dash-dot-dot leader links the part to its foot point on the pipe axis. It is drawn
      // only when a pipe is known, because pointOnAxis exists only then.
      if (thisPipe != null)
      {
        p.DashStyle = DashStyle.DashDotDot;
        GL.AddPenBrush(p, SecondColor);
        GL.AddLineWidth(0.01);
        displayObjectLine3D displayObjectLine3D = GL.AddLine2D(geoPoint30.X, geoPoint30.Y, pointOnAxis.X, pointOnAxis.Y);
      }
      InstallationPartType type = Fachkonzept._Instance.getInstallationPartTypeByGuiD(this.myTypID);
      if (type != null)
      {
        // A known type draws its catalog symbol at the computed position. This also moves the
        // shared internalSymbol to that point.
        this.SetInternalSymbolByType(type, geoPoint30);
        this.internalSymbol.drawObject(GL);
      }
      else
      {
        // Without a type, a fallback marker is drawn: a circle of radius 0.5 and two 1.0-long
        // crossing lines, which are transformed by the part's rotation.
        GeoPoint geoPoint31 = new GeoPoint(geoPoint30.X - 0.5, geoPoint30.Y);
        GeoPoint geoPoint32 = new GeoPoint(geoPoint30.X + 0.5, geoPoint30.Y);
        GeoPoint geoPoint33 = new GeoPoint(geoPoint30.X, geoPoint30.Y - 0.5);
        GeoPoint geoPoint34 = new GeoPoint(geoPoint30.X, geoPoint30.Y + 0.5);
        transformationDefinitionBase transformation = new transformationDefinitionBase();
        transformation.TransformRotation(ref this.rotation);
        geoPoint31.Transform(transformation);
        geoPoint32.Transform(transformation);
        geoPoint33.Transform(transformation);
        geoPoint34.Transform(transformation);
        GL.AddCircle2D(geoPoint30.X, geoPoint30.Y, 0.5);
        GL.AddLine2D((InterfacePointBase) geoPoint31, (InterfacePointBase) geoPoint32);
        GL.AddLine2D((InterfacePointBase) geoPoint33, (InterfacePointBase) geoPoint34);
      }
      GL.StopGroup();
      // Registers the part for notifications so that CallOnNotification later sees the flags that
      // PropertyData sets.
      NotificationObjectManager.AddConnection((object) this, (dalbetia_interface) this);
      // The 3D body is drawn after the 2D group is closed, so it is not part of that group.
      this.Draw3D(GL);
    }

    public void Draw3D(localDisplayList GL)
    {
      // Nothing is drawn until create3D has built a body.
      if (this.my3DParts == null)
        return;
      this.my3DParts.drawObject(GL);
    }

    public void SetInternalSymbolByType(InstallationPartType type, GeoPoint insertPoint)
    {
      if (type == null)
        return;
      // The symbol is found by catalog name first and then by symbol name within that catalog,
      // both taken from the type.
      string _SymbolCatalog = type._SymbolCatalog;
      string _Symbol = type._Symbol;
      CommonDataSymbolCatalogSelection catalog = Fachkonzept._Instance.getCatalogSelectionByName(_SymbolCatalog);
      CommonDataSymbolSelection symbol = Fachkonzept._Instance.getSymbolSelectionByNameAndCatalog(_Symbol, catalog);
      this.CreateInternalSymbol(catalog, symbol, insertPoint.X, insertPoint.Y);
    }

    public void CreateInternalSymbol(
      CommonDataSymbolCatalogSelection catalog,
      CommonDataSymbolSelection symbol,
      double xc,
      double yc)
    {
      // The existing reference is reused, so its CAD link and settings carry over when only the
      // definition or position changes.
      if (this.internalSymbol == null)
        this.internalSymbol = new CommonDataSymbolReference();
      if (this.internalSymbol == null)
        return;
      this.internalSymbol.SetSymbolDefinition(catalog, symbol, (FileInfo) null);
      // A CAD block is created in the current master project's symbol source only for CAD-data
      // symbols with a catalog. If creation returns null, the previous InternalCadReference is
      // kept.
      if (catalog != null && this.internalSymbol.ReferencedSymbol is CommonDataSymbolCadDataObject)
      {
        garvotor_interface_cadDataModelContainerSimple simpleModel = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel();
        garvotor_interface_cadDataEntityBase connectionWithContainer = InterfaceModuleCAD.Instance.IF_CreateSymbolWithContainerConnection(simpleModel, (garvotor_interface_CommonData_SymbolCatalogSelection) catalog, (garvotor_interface_CommonData_SymbolSelection) symbol);
        if (connectionWithContainer != null)
          this.internalSymbol.InternalCadReference = (isl_interface_cadDataBlockReference2D) connectionWithContainer;
      }
      // Insert point and rotation are applied after the definition is set, whichever branch ran
      // above.
      this.internalSymbol.SetInsertPointAndRotation((InterfacePointBase) new GeoPoint(xc, yc), this.rotation);
    }

    public DrawDataBuffer GetDrawDataBuffer()
    {
      // Built on first request, with both the 2D and the 3D display lists bound to the supply-pipe
      // module graphic.
      if (this.InternalDrawingBuffer == null)
      {
        this.InternalDrawingBuffer = new DrawDataBuffer();
        this.InternalDrawingBuffer.OwnGL2D.ModuleGraphic = SupplyPipeModuleInterface.GI;
        this.InternalDrawingBuffer.OwnGL3D.ModuleGraphic = SupplyPipeModuleInterface.GI;
      }
      return this.InternalDrawingBuffer;
    }

    public isl_interface_cadDataSymbolDefinitionInternal GetSymbolDefinition()
    {
      // Returns null when there is no symbol or no CAD reference. SizeFactor and PropertyData fall
      // back to 1.0 in that case.
      return this.internalSymbol?.InternalCadReference?.IF_GetSymbolDefinition();
    }

    public GeoPoint3D GetCenterPointAndStationPoint(
      SupplyPipe parentPipe,
      out GeoPoint3D pointOnAxis)
    {
      GeoPoint3D p = new GeoPoint3D();
      pointOnAxis = new GeoPoint3D();
      if (parentPipe != null)
      {
        // The axis is rebuilt from the pipe's line data on each call. For station 12.5 and offset
        // 1.2, pointOnAxis is the axis point at 12.5 and the result lies 1.2 to the side of it.
        // Without a pipe, both points keep their default construction.
        EQPTAxisDef axis = new EQPTAxisDef();
        parentPipe.AddLineDataToAxis(axis);
        bool flag = axis.GetPoint3D(this._Station.StationValue, 0.0, 0.0, ref pointOnAxis);
        axis.GetPoint3D(this._Station.StationValue, this._Abstand, 0.0, ref p);
      }
      return p;
    }

    public virtual InstallationPart CreateCopy()
    {
      return this.CreateCopy((SupplyPipe) null);
    }

    public virtual InstallationPart CreateCopy(SupplyPipe parentPipe)
    {
      // The copy gets a new ID from the constructor. Its plot frame name, quantity list, center
      // point and 3D body stay at their defaults.
      InstallationPart installationPart = new InstallationPart();
      // Without a new parent, the copy keeps the link to the same pipe. Otherwise it is linked to
      // the given pipe.
      if (parentPipe == null)
        installationPart.parentPipeLink = (SupplyPipeLink) this.parentPipeLink.CreateCopy();
      else
        installationPart.parentPipeLink = new SupplyPipeLink(parentPipe.ID);
      installationPart.name = this.name;
      installationPart.myTypID = this.myTypID;
      installationPart.myAbstand = this.myAbstand;
      installationPart._isVisible = this._isVisible;
      installationPart.rotation = this.rotation;
      installationPart.soilElevation = this.soilElevation;
      installationPart._kostentraegerID = this._kostentraegerID;
      installationPart._ortID = this._ortID;
      // The station is copied with the new parent, which may be null when the part is copied onto
      // the same pipe.
      installationPart.myStation = (SupplyPipe.Station) this.myStation.CreateCopy((CommonDataNamedLine) parentPipe);
      installationPart.positionListContainer = this.positionListContainer.CreateCopy(parentPipe);
      // The symbol reference is shared, so changing the copy's symbol also changes the original's.
      installationPart.internalSymbol = this.internalSymbol;
      return installationPart;
    }

    /// <summary>
    /// Erstellt die serialisierbaren Daten
    /// </summary>
    /// <param name="cb">Callbackfunktionen</param>
    public virtual void DefineSerializationData(SerializationCallback cb)
    {
      // 7 is the newest layout handled here. The same ref-based calls are used for writing and for
      // reading, so each case's field order must never change. New fields belong in a new case.
      cb.HandleVersion(7);
      // Records which layout was read, so RestoreStationAfterLoading knows whether the pipe name
      // and station number still need resolving.
      this.serializationVersion = cb.SerializationVersion;
      switch (cb.SerializationVersion)
      {
        // Layouts 1 to 3 store the pipe by name and the station as a plain number. Fields missing
        // from older layouts keep their constructor defaults, for example NaN soil elevation and
        // zero rotation.
        case 1:
          cb.AddString(ref this.name);
          cb.AddString(ref this.serializationPipeName);
          cb.AddString(ref this.myTypID);
          cb.AddDouble(ref this.serializationStationValue);
          cb.AddDouble(ref this.myAbstand);
          cb.AddBool(ref this._isVisible);
          cb.AddGenericObjectList((IList) this.positionListContainer.PosList);
          break;
        case 2:
          cb.AddString(ref this.name);
          cb.AddString(ref this.serializationPipeName);
          cb.AddString(ref this.myTypID);
          cb.AddDouble(ref this.serializationStationValue);
          cb.AddDouble(ref this.myAbstand);
          cb.AddBool(ref this._isVisible);
          cb.AddGenericObjectList((IList) this.positionListContainer.PosList);
          this.internalSymbol = cb.AddObjectNullable<CommonDataSymbolReference>(this.internalSymbol);
          break;
        case 3:
          cb.AddString(ref this.name);
          cb.AddString(ref this.serializationPipeName);
          cb.AddString(ref this.myTypID);
          cb.AddDouble(ref this.serializationStationValue);
          cb.AddDouble(ref this.myAbstand);
          cb.AddBool(ref this._isVisible);
          cb.AddGenericObjectList((IList) this.positionListContainer.PosList);
          this.internalSymbol = cb.AddObjectNullable<CommonDataSymbolReference>(this.internalSymbol);
          cb.AddDouble(ref this.rotation);
          break;
        // From layout 4 on, the pipe link and the station object are stored directly, so no name
        // lookup is needed after loading.
        case 4:
          cb.AddString(ref this.name);
          this.parentPipeLink = cb.AddObjectNullable<SupplyPipeLink>(this.parentPipeLink);
          cb.AddString(ref this.myTypID);
          this.myStation = cb.AddObjectNullable<SupplyPipe.Station>(this.myStation);
          cb.AddDouble(ref this.myAbstand);
          cb.AddBool(ref this._isVisible);
          cb.AddGenericObjectList((IList) this.positionListContainer.PosList);
          this.internalSymbol = cb.AddObjectNullable<CommonDataSymbolReference>(this.internalSymbol);
          cb.AddDouble(ref this.rotation);
          break;
        // Layout 5 adds the object ID in front, layout 6 appends the cost-bearer and location IDs,
        // and layout 7 appends the soil elevation.
        case 5:
          this.myID = cb.AddGUID(this.myID);
          cb.AddString(ref this.name);
          this.parentPipeLink = cb.AddObjectNullable<SupplyPipeLink>(this.parentPipeLink);
          cb.AddString(ref this.myTypID);
          this.myStation = cb.AddObjectNullable<SupplyPipe.Station>(this.myStation);
          cb.AddDouble(ref this.myAbstand);
          cb.AddBool(ref this._isVisible);
          cb.AddGenericObjectList((IList) this.positionListContainer.PosList);
          this.internalSymbol = cb.AddObjectNullable<CommonDataSymbolReference>(this.internalSymbol);
          cb.AddDouble(ref this.rotation);
          break;
        case 6:
          this.myID = cb.AddGUID(this.myID);
          cb.AddString(ref this.name);
          this.parentPipeLink = cb.AddObjectNullable<SupplyPipeLink>(this.parentPipeLink);
          cb.AddString(ref this.myTypID);
          this.myStation = cb.AddObjectNullable<SupplyPipe.Station>(this.myStation);
          cb.AddDouble(ref this.myAbstand);
          cb.AddBool(ref this._isVisible);
          cb.AddGenericObjectList((IList) this.positionListContainer.PosList);
          this.internalSymbol = cb.AddObjectNullable<CommonDataSymbolReference>(this.internalSymbol);
          cb.AddDouble(ref this.rotation);
          this._kostentraegerID = cb.AddGUID(this._kostentraegerID);
          this._ortID = cb.AddGUID(this._ortID);
          break;
        case 7:
          this.myID = cb.AddGUID(this.myID);
          cb.AddString(ref this.name);
          this.parentPipeLink = cb.AddObjectNullable<SupplyPipeLink>(this.parentPipeLink);
          cb.AddString(ref this.myTypID);
          this.myStation = cb.AddObjectNullable<SupplyPipe.Station>(this.myStation);
          cb.AddDouble(ref this.myAbstand);
          cb.AddBool(ref this._isVisible);
          cb.AddGenericObjectList((IList) this.positionListContainer.PosList);
          this.internalSymbol = cb.AddObjectNullable<CommonDataSymbolReference>(this.internalSymbol);
          cb.AddDouble(ref this.rotation);
          this._kostentraegerID = cb.AddGUID(this._kostentraegerID);
          this._ortID = cb.AddGUID(this._ortID);
          cb.AddDouble(ref this.soilElevation);
          break;
      }
    }

    /// <summary>
    /// Für Serialisierung Version kürzer 4
    /// </summary>
    public void RestoreStationAfterLoading()
    {
      // Only layouts below 4 need this step. Setting the version to 4 at the end makes any further
      // call do nothing.
      if (this.serializationVersion >= 4)
        return;
      // The pipe must be findable by name when this runs. If it is not found, the link and station
      // keep their defaults, yet the version is still raised.
      SupplyPipe pipeByName = SupplyPipes._Instance.GetPipeByName(this.serializationPipeName);
      if (pipeByName != null)
      {
        this.parentPipeLink = new SupplyPipeLink(pipeByName.ID);
        this.myStation = new SupplyPipe.Station(pipeByName, this.serializationStationValue, IAxisStation.StationOrigins.Serialization);
      }
      this.serializationVersion = 4;
    }

    public void CallOnNotification(NotificationBaseClass data)
    {
      // Each flag is handled once and then cleared, so repeated notifications rebuild or redraw
      // only after a new edit.
      if (this.RefreshInternalSymbol)
      {
        // The symbol is rebuilt at the current centerPoint from the type stored now, which
        // SaveChanges will have updated.
        this.SetInternalSymbolByType(Fachkonzept._Instance.getInstallationPartTypeByGuiD(this.myTypID), this.centerPoint);
        this.RefreshInternalSymbol = false;
      }
      if (!this.RedrawSameSymbols)
        return;
      // A full graphic refresh of the master project is requested. The null-conditional calls skip
      // it when no project is loaded.
      projectManagermentInterface._Instance?.CurrentMasterProject?.CallRefreshCompleteGrafic();
      this.RedrawSameSymbols = false;
    }

    public virtual garvotor_interface_graphicInteractivePropertyData GetPropertyData(
      garvotor_interface_property_data info)
    {
      // Each call creates a new PropertyData, so the grid works on a fresh copy of the current
      // values.
      return graphicInteractivePropertyData.Create((graphicInteractivePropertyDataBase) new InstallationPart.PropertyData(this));
    }

    public object GetKey()
    {
      return (object) this._ID;
    }

    public IStation GetStartStation()
    {
      // The same station serves as start and end because the part has no length.
      return (IStation) this._Station;
    }

    public IStation GetEndStation()
    {
      return (IStation) this._Station;
    }

        /// <summary>
        /// (ISplitStationObject) Gibt die Stationierung des Objektanfangs zurück
        /// </summary>
        /// <returns></returns>
        public double GetStartStationValue()
        {
            // The station can be null after deserializing a null object, so a default station is
            // created rather than failing.
            if (this.myStation == null)
                this.myStation = new SupplyPipe.Station();
            return this.myStation.StationValue;
        }

        /// <summary>
        /// (ISplitStationObject) Passt die Station des Anfangs des Objektes an
        /// </summary>
        /// <param name="station"></param>
        public void SetStartStationValue(double station)
        {
            if (this.myStation == null)
                this.myStation = new SupplyPipe.Station();
            this.myStation.StationValue = station;
        }

        /// <summary>
        /// (ISplitStationObject) Gibt die Stationierung des Objektendes zurück
        /// </summary>
        /// <returns></returns>
        public double GetEndStationValue()
        {
            // Start and end values are the same for a point object, so both setters and both
            // getters share one station.
            return this.GetStartStationValue();
        }

        /// <summary>
        /// (ISplitStationObject) Passt die Station des Endes des Objektes an
        /// </summary>
        /// <param name="station"></param>
        public void SetEndStationValue(double station)
        {
            this.SetStartStationValue(station);
        }
        public void UpdateInternalData()
        {
            //intentionally empty
        }

        /// <summary>
        /// A detached copy of the part's values for the property grid. Its setters change only the
        /// copy, except for the two flags raised on the part, and SaveChanges writes the copy back.
        /// </summary>
        [DefaultProperty("")]
    public class PropertyData : graphicInteractivePropertyDataBase, IPropertyCustomEditorContainer
    {
      private string _name;
      private string _pipeName;
      private string _objectType;
      private InstallationPartType _type;
      private string _plotFrameName;
      private int? _durchmesser;
      private string _sparte;
      private string _material;
      private double _station;
      private double _abstand;
      private double _rotation;
      private double _sizeFactor;
      private double soilElevation;
      private InstallationPart internalObject;

      /// <summary>
      /// Values are captured once here. Changes made to the part afterwards are not reflected until
      /// LoadData runs again.
      /// </summary>
      public PropertyData(InstallationPart installationPart)
      {
        this.LoadData(installationPart);
      }

      [Category("Identifikation")]
      [DisplayName("Name")]
      [Browsable(true)]
      [ReadOnly(false)]
      [Description("Name des Einbauteils")]
      public string Name
      {
        get
        {
          return this._name;
        }
        set
        {
          this._name = value;
        }
      }

      [Browsable(true)]
      [DisplayName("Leitungsname")]
      [Category("Identifikation")]
      [Description("Name der Versorgungsleitung")]
      [ReadOnly(true)]
      public string PipeName
      {
        get
        {
          return this._pipeName;
        }
        set
        {
          this._pipeName = value;
        }
      }

      [ReadOnly(true)]
      [Category("Identifikation")]
      [DisplayName("Objekttyp")]
      [Browsable(true)]
      [Description("Typ des Objektes")]
      public string ObjectType
      {
        get
        {
          return this._objectType;
        }
      }

      [DisplayName("Einbauteiltyp")]
      [ReadOnly(false)]
      [Browsable(true)]
      [Category("Identifikation")]
      [Description("Name des Einbauteiltyps")]
      public InstallationPartType Type
      {
        get
        {
          // When the stored type ID is unknown, a placeholder type with that ID is shown, so
          // SaveChanges can keep the part's type unchanged.
          if (this._type == null)
            return new InstallationPartType(this.internalObject.myTypID, "<msg>brisaVia.InstallationPart.PropertyData.Type.DummyName</msg>");
          return this._type;
        }
        set
        {
          // Assigning any type, even the same one, makes the next notification rebuild the symbol.
          this.internalObject.RefreshInternalSymbol = true;
          this._type = value;
        }
      }

      [Browsable(false)]
      [ReadOnly(false)]
      [Category("Identifikation")]
      [DisplayName("Planausschnitt")]
      [Description("Zugeordneter Planausschnitt")]
      public string PlotFrameName
      {
        get
        {
          return this._plotFrameName;
        }
        set
        {
          this._plotFrameName = value;
        }
      }

      [Category("Objektdaten")]
      [ReadOnly(true)]
      [DisplayName("Durchmesser [mm]")]
      [Browsable(true)]
      [Description("Durchmesser in Millimeter")]
      public int? Durchmesser
      {
        get
        {
          return this._durchmesser;
        }
      }

      [Description("Sparte der Leitung")]
      [Browsable(true)]
      [DisplayName("Sparte")]
      [ReadOnly(true)]
      [Category("Objektdaten")]
      public string Sparte
      {
        get
        {
          return this._sparte;
        }
      }

      [Description("Material der Leitung")]
      [Browsable(true)]
      [DisplayName("Material")]
      [ReadOnly(true)]
      [Category("Objektdaten")]
      public string Material
      {
        get
        {
          return this._material;
        }
      }

      [ReadOnly(false)]
      [Browsable(true)]
      [Category("Objektdaten")]
      [DisplayName("Station")]
      [Description("Station an der Versorgungsleitung")]
      public double Station
      {
        get
        {
          // Shown rounded to three decimals: 12.34567 displays as 12.346, while the unrounded
          // value is kept for SaveChanges.
          return Math.Round(this._station, 3);
        }
        set
        {
          // With a parent pipe, the value is clamped to its station range. For a range of 0 to
          // 150, an entry of 160 stores 150 and -5 stores 0. Without a pipe, any value is
          // accepted.
          SupplyPipe parentPipe = this.internalObject.GetParentPipe();
          if (parentPipe != null)
          {
            CommonDataBaseStation station1;
            CommonDataBaseStation station2;
            parentPipe.GetMaxStations(out station1, out station2);
            if (value < station1.StationValue)
              this._station = station1.StationValue;
            else if (value > station2.StationValue)
              this._station = station2.StationValue;
            else
              this._station = value;
          }
          else
            this._station = value;
        }
      }

      [ReadOnly(false)]
      [Category("Objektdaten")]
      [Browsable(true)]
      [DisplayName("Seitlicher Abstand [m]")]
      [Description("Seitlicher Abstand in Meter")]
      public double Abstand
      {
        get
        {
          return Math.Round(this._abstand, 3);
        }
        set
        {
          this._abstand = value;
        }
      }

      [DisplayName("Drehwinkel [Grad]")]
      [Category("Objektdaten")]
      [Description("Drehwinkel in Grad, der die Ausrichtung des Symbols bestimmt")]
      [ReadOnly(false)]
      [Browsable(true)]
      public double Rotation
      {
        get
        {
          // Radians are converted to degrees and rounded. A stored 1.5708 displays as 90.
          return Math.Round(this._rotation * 180.0 / Math.PI, 3);
        }
        set
        {
          // Entries are wrapped into the range 0 to 360 before conversion. 725 becomes 365 and
          // then 5, -30 becomes 330, and exactly 360 stays 360.
          double degrees = value;
          if (degrees > 360.0)
          {
            while (degrees > 360.0)
              degrees -= 360.0;
          }
          else if (degrees < 0.0)
          {
            while (degrees < 0.0)
              degrees += 360.0;
          }
          this._rotation = degrees * Math.PI / 180.0;
        }
      }

      [ReadOnly(false)]
      [Category("Objektdaten")]
      [Description("Faktor, der die Größe des Punktsymbols bestimmt")]
      [Browsable(true)]
      [DisplayName("Skalierunsfaktor")]
      public double SizeFactor
      {
        get
        {
          return this._sizeFactor;
        }
        set
        {
          // Any size change requests a full graphic refresh at the next notification, in addition
          // to the symbol update in SaveChanges.
          this.internalObject.RedrawSameSymbols = true;
          this._sizeFactor = value;
        }
      }

      [ReadOnly(false)]
      [Category("Objektdaten")]
      [Description("Geländehöhe in Meter")]
      [Browsable(true)]
      [System.ComponentModel.DataAnnotations.NumericEditMask("f3", ValueType = typeof (double), UseMaskAsDisplayFormat = true)]
      [DisplayName("Geländehöhe")]
      public double SoilElevation
      {
        get
        {
          // A NaN elevation means none was imported, so the value shown comes from the 3D body.
          // Without a 3D body, NaN is shown.
          if (!double.IsNaN(this.soilElevation))
            return this.soilElevation;
          return this.internalObject.my3DParts?.SoilElevation ?? double.NaN;
        }
        set
        {
          this.soilElevation = value;
        }
      }

      public void LoadData(InstallationPart installationPart)
      {
        // The part reference is kept so that setters, SaveChanges and the error check can reach
        // the live object.
        this.internalObject = installationPart;
        this._name = this.internalObject.name;
        this._pipeName = this.internalObject._PipeName;
        this._objectType = this.internalObject.objectType;
        this._plotFrameName = this.internalObject.plotFrameName;
        this._type = Fachkonzept._Instance.getInstallationPartTypeByGuiD(this.internalObject.myTypID);
        this._durchmesser = this.internalObject._Durchmesser;
        this._sparte = this.internalObject._Sparte;
        this._material = this.internalObject._Material;
        // The display station value is captured, and SaveChanges compares against and writes back
        // the same value.
        this._station = this.internalObject.myStation.DisplayStationValue;
        this._abstand = this.internalObject.myAbstand;
        this._rotation = this.internalObject.rotation;
        this.soilElevation = this.internalObject.soilElevation;
        isl_interface_cadDataSymbolDefinitionInternal symbolDefinition = this.internalObject.GetSymbolDefinition();
        this._sizeFactor = symbolDefinition != null ? symbolDefinition.IF_GetSizeFactor() : 1.0;
      }

      public override void SaveChanges()
      {
        isl_interface_cadDataSymbolDefinitionInternal symbolDefinition = this.internalObject.GetSymbolDefinition();
        // Returns without changes when every edited field, including the size factor if a symbol
        // definition exists, equals the part's current value. Comparisons are exact, so rounding
        // in the getters does not trigger a save.
        if (!(this._name != this.internalObject.name) && !(this._pipeName != this.internalObject._PipeName) && (!(this.Type._GuiD != this.internalObject.myTypID) && !(this._plotFrameName != this.internalObject.plotFrameName)) && (this._station == this.internalObject.myStation.DisplayStationValue && this._abstand == this.internalObject.myAbstand && (this._rotation == this.internalObject.rotation && this.soilElevation == this.internalObject.soilElevation)) && (symbolDefinition == null || this._sizeFactor == symbolDefinition.IF_GetSizeFactor()))
          return;
        this.internalObject.name = this._name;
        // Type is read through its getter, so an unknown type writes back its own placeholder ID.
        this.internalObject.myTypID = this.Type._GuiD;
        this.internalObject.plotFrameName = this._plotFrameName;
        this.internalObject.myStation.DisplayStationValue = this._station;
        this.internalObject.myAbstand = this._abstand;
        this.internalObject.rotation = this._rotation;
        this.internalObject.soilElevation = this.soilElevation;
        if (symbolDefinition != null)
          symbolDefinition.IF_SetSizeFactor(this._sizeFactor);
        // Rebuilding the 3D body also recomputes centerPoint from the new station and offset.
        this.internalObject.create3D();
      }

      public override void CallDrawData()
      {
        // Highlights the live part in the supply-pipe module graphic.
        SupplyPipeModuleInterface.GI.HighlightObject((object) this.internalObject, true, false, true);
      }

      public List<PropertyGridCustomEditor> GetPropertyEditors(System.Windows.Forms.Form ownerForm = null)
      {
        PropertyGridCustomEditorComboBox editor = new PropertyGridCustomEditorComboBox("Einbauteiltyp auswählen");
        Dictionary<string, InstallationPartType>.ValueCollection installationPartTypeList = Fachkonzept._Instance._IPT.InstallationPartTypeList.Values;
        // Only types whose pipe-type ID matches the type key of the current supply pipe in
        // Fachkonzept are offered.
        Func<InstallationPartType, bool> predicate = (Func<InstallationPartType, bool>) (t => t._LeitungID == Fachkonzept._Instance.CurrentSupplyPipe.TypeKey);
        editor.AddRange(installationPartTypeList.Where<InstallationPartType>(predicate).ToArray<InstallationPartType>());
        return new List<PropertyGridCustomEditor>()
        {
          (PropertyGridCustomEditor) editor
        };
      }

      public override string GetErrorMessage(string fieldName, object value)
      {
        // Only Station is checked. Every other field, and any valid station, gives an empty
        // string.
        if (fieldName == "Station")
        {
          double station = Convert.ToDouble(value);
          double? nullable = this.internalObject.my3DParts?.PipeHeight;
          // An error is reported only when a 3D body exists and the entered station is below its
          // PipeHeight. For example, with PipeHeight 1.2, an entry of 0.8 is rejected. The message
          // is formatted with the stored station, not the entered one.
          if (station < nullable.GetValueOrDefault() & nullable.HasValue)
            return string.Format("<msg>brisaVia.InstallationPart.PropertyData.DummyStationToLowDepth</msg>", (object) this._station);
        }
        return string.Empty;
      }
    }
  }
}
