namespace brisaVia {
  using valtenia.VectorGeometry;
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Linq;
  using System.Collections.Generic;
  using sytaTec;
  using System.ComponentModel;

  using DevExpress.Utils.Layout;
  using DevExpress.XtraBars;
  using DevExpress.XtraLayout.Utils;
  using ixderen;
  using ixderen.LineDataFunctions;
  using zendaZa;
  using zendaZa.Interactive;
  using prirozo;
  using callator;
  using solvino.CalleVia;
  using lorlaZa;
  using telsaLor;
  using caldero;
  using fennoNor;
  using fennoNor.garvotor_common;
  using fennoNor.garvotor_Extensions.Generic;
  using galnono;
  using zalroRia;
  using solsaBex;
  using solvino;
  using torvaRel;
  using Newtonsoft.Json.Linq;
  using GeometrieManager;
  using CalleVia;

  using Newtonsoft.Json;
  using static torvaRel.CommonDataNamedLine;
  using System.Xml.Linq;
  using DevExpress.DataProcessing;
  using static System.Windows.Forms.VisualStyles.VisualStyleElement;


  /// <summary>
  /// Implementierung einer SupplyPipe
  /// </summary>
  public partial class SupplyPipe : CommonDataNamedLine, ISupplyObject, IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject, IGeoExtentable, SerializationInterface, garvotor_interface_drawable, IComparable<SupplyPipe>, isl_interface_PipePit, garvotor_interface_SupplyPipe, isl_interface_commonDataNamedLine, garvotor_interface_bufferedDrawable, IStationCreator, isl_interface_cpixml_export, isl_interface_Sewer, IBillingCriteriaContainer, IGeoInsideSelection, garvotor_interface_transformable, IGlobalChangeable, IAxisObject, InterfaceReferenceGUID, IRegenerateLocalGraphic, IGuidingLines {

    /// <summary>
    /// Builds the trench-bottom break lines along the pipe route; deltaZ is not read in this
    /// method.
    /// </summary>
    public pitBreakLineContainer createPitPlanum(bool createOwnHorizon, Double deltaZ) {

      // Arcs are broken into straight segments first so every station below sits on a polyline
      // vertex.
      var onlyPitLine = CreateArcPolyline3D(5, 0.02, false);
      // Points closer than 5 mm are merged, so no two stations share almost the same position and
      // no segment has near-zero length.
      onlyPitLine.RemoveDoublePoints(0.005);


      // Inner diameter plus wall thickness; a missing value counts as 0.
      double wanddicke = (InnerDiameter ?? 0) + (WallThickness ?? 0);

      // Converts the millimetre value to metres and adds the bedding thickness, giving the drop
      // from the route line to the trench bottom; for example 200 + 10 mm with 0.1 bedding gives
      // 0.21 + 0.1 = 0.31.
      var deltaToBottom = (wanddicke) / 1000 + this.auflagerDicke;

      var calcStateList = new List<PointPairStation>();

      PointPairStation stat = null;

      // The first point gets station 0 and each later point adds its distance to the previous one.
      double sta = 0;

      for (int n = 0; n < onlyPitLine.PL.Count; n++) {

        var p = onlyPitLine.PL[n];

        // Lowers each route point in place, so every later step, including the distance sum, works
        // on the trench-bottom polyline and not on the pipe axis.
        p.Z -= deltaToBottom;

        if (n > 0) {
          // Station is the running 3D distance along the lowered points; because every point drops
          // by the same amount, the sum equals the length along the original route.
          sta += GeoTool.Get().PointDistance(onlyPitLine.PL[n - 1], p);
        }

        stat = createNewStatByPoint(p, sta);
        calcStateList.Add(stat);


      }

      GeoObjectPolyline bottomLine = null;
      var container = clsPipePitTools.getBreakLines(calcStateList);

      // Only with createOwnHorizon is a terrain model built; otherwise the break-line container is
      // just returned to the caller.
      if (createOwnHorizon) {

        // The hull around the break lines is the outer boundary handed to the new terrain model.
        bottomLine = clsPipePitTools.getHullByBreaklines(container);

        var prof = new List<pitBreakLineContainer>() { container };

        // The model is named after this pipe, and the returned model is not kept here.
        var dgm = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPitContainer("Planum " + this.ToString(), prof, bottomLine, true);

      }

      return container;

    }

    /// <summary>
    /// Makes one station record at a trench-bottom point, using the single-trench width and the
    /// point's height as the pit elevation.
    /// </summary>
    PointPairStation createNewStatByPoint(GeoPoint3D p, double stat) {

      var stat1 = new PointPairStation(vertextyp.pipeTextLocation) {
        station = stat,
        midPoint = p,
        wP = new WidthPair(this.grabenbreiteE)
      };

      stat1.setPitElevation(p.Z);

      return stat1;

    }


    /// <summary>
    /// Erstellt eine vom Typ PropertyData für dieses Objekt.
    /// </summary>
    /// <returns></returns>
    public override graphicInteractivePropertyDataBase CreatePropertyDataBase() {
      return new PropertyData(this);
    }


    /// <summary>
    /// Aktualisiert alle Referenzen, nachdem das Objekt gespaltet wurde.
    /// </summary>
    /// <param name="splitTool">Das Tool, das für das Aufteilen der Linie verwendet wurde.</param>
    public override void UpdateAfterSplit(baseModuleLineSplitTool splitTool) {

      // After a split every list of station-based items has to be handed to the split tool, or
      // those items would still point to ranges of the old line; any new item list added to this
      // class belongs here as well.
      splitTool.UpdateSplitItems(aushubOberbau, this);
      splitTool.UpdateSplitItems(einbauOberbau, this);
      splitTool.UpdateSplitItems(RangeListContainer.GetItemList(), this);
      splitTool.UpdateSplitItems(userDefGaps.GetItemList(), this);
      splitTool.UpdateSplitItems(_dictOfInstallationParts, this);
      splitTool.UpdateSplitItems(PitContainer.GetItemList(), this);
      splitTool.UpdateSplitItems(WeldingContainer.GetItemList(), this);
      splitTool.UpdateSplitItems(calcStations, this);
      // The position list is the only one called with the extra argument set to false, so it is
      // handled differently from the other lists.
      splitTool.UpdateSplitItems(positionListContainer.GetItemList(), this, false);

    }

    /// <summary>
    /// Führt den CPI-Export für ein supplyPipe-Objekt durch.
    /// </summary>
    /// <param name="tool">Das CPI-Export-Tool, das für die Durchführung des Exports verwendet wird.</param>
    /// <param name="mainpart">Der Hauptteil, zu dem der Export durchgeführt werden soll.</param>
    /// <param name="options">Die Optionen für den CPI-Export.</param>
    public void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options) {
      var name = this.Name;
      var newPart = mainpart.NewChild(this.GetCPIName());

      newPart.AddPropertyString("identification", newPart.Name, options.PropertyPrefix, null);
      newPart.AddPropertyString("Art", this.GetCPIType(), options.PropertyPrefix, null);

      // Every 3D pipe segment becomes its own volume; segments with a blank description are named
      // from the pipe name plus their index, so names stay unique within the part.
      for (int n = 0; n < pipes3D.Count; n++) {
        var item = pipes3D[n];
        var elem = newPart.NewVolume(null);
        elem.Name = string.IsNullOrWhiteSpace(item.description) ? name + n : item.description;
        elem.AddTriangles(item.triangelContainer);
      }

      foreach (var item in _dictOfInstallationParts.Values) {
        // Installation parts without 3D geometry are left out of the export.
        if (item.my3DParts != null) {
          // The volume name joins type name, pipe name and supply name with underscores.
          var elem = newPart.NewVolume(item._TypName + "_" + name + "_" + item.SupplyName);
          elem.AddTriangles(item.my3DParts.triangelContainer);
        }
      }

    }


    /// <summary>
    /// Gibt den Namen des CPI-Elements zurück.
    /// </summary>
    /// <returns>Der Name des CPI-Elements.</returns>
    public string GetCPIName() {
      return this._name;
    }

    /// <summary>
    /// Gibt den Typ des CPI-Objekts zurück.
    /// </summary>
    /// <returns>Der Typ des CPI-Objekts.</returns>
    public string GetCPIType() {
      return this._objectType;
    }


    /// <summary>
    /// Exportiert die SupplyPipe in ein MTSX-Format.
    /// </summary>
    /// <param name="moduleRoot">Der Modul-Root des Exports.</param>
    /// <param name="root">Der Container des Exports.</param>
    public void ExportObmenoXChange(EntityGroupType moduleRoot, RootContainer root) {
      // The composite uses the object's GUID as UId, so a later import can match it to this pipe
      // again.
      var comp = new CompositeType(GetDisplayName());
      comp.UId = base.IF_GetGuid().ToString();
      moduleRoot.Composite.Add(comp);

      // Wir verwenden direkt den IndexedGeometry Datentyp aus dem XSD
      var geo = new IndexedGeometryType("Linestring", "LineString") { Indices = new IndexArrayType() };
      geo.Vertices = new List<BaseVertexType>();
      geo.Type = IndexedGeometriesEnum.PolyLine;
      geo.UId = Guid.NewGuid().ToString();
      geo.HexColor = Fachkonzept._Instance.GetColorByID(_typeKey).ToHexString();


      // Wir verfrachten diesen Instanzierten Datentypen jetzt mit LinePointIndices (sind die IDs auf die Punkte im Liniennetz) ins Geomtry-Collection Item
      comp.Add(geo, "Line1");


      // Wir müssen diese LinePointIndices jetzt mit den erzeugten Punkten verknüpfen            
      for (int i = 0; i < this.VertexList.Count; i++) {
        CommonDataLineVertex item = this.VertexList[i];
        // The point is fetched from the root container by the vertex GUID and name.
        geo.Vertices.Add(root.GetPoint(item, item.IF_GetGuid(), item.Name));
        geo.Indices.Value.Add(i);
      }


    }



    /// <summary>
    /// Versucht, die angegebene Entität basierend auf den angegebenen Daten und Gültigkeitsregeln zu aktualisieren.
    /// </summary>
    /// <param name="entity">Die zu aktualisierende Entität.</param>
    /// <param name="context">Der Import-Kontext.</param>
    /// <param name="errors">Die Fehlerliste, falls die Aktualisierung fehlschlägt.</param>
    /// <returns><c>true</c>, wenn die Aktualisierung erfolgreich ist; andernfalls <c>false</c>.</returns>
    public override bool TryUpdateEntity(EntityType entity, CalleViaImport context, out IReadOnlyList<LogEntry> errors) {

      var comp = entity as CompositeType;
      // Anything other than a composite is rejected with an error and no change is made.
      if (comp == null) {
        // Das darf nicht passieren. Wir wollen einen adequaten Datentypen im Exchangefile!
        errors = new[] { new LogEntry(LogSeverities.Error, "Datentyp nicht erkannt für Modul " + GetDisplayName(), entity) };
        return false;
      } else {

        var geoList = comp.GetGeometries<IndexedGeometryType>("Line1");
        var errorsList = new List<LogEntry>();

        // A composite with no "Line1" geometry is an error, because there is nothing to rebuild
        // the line from.
        if (geoList.Count == 0) {
          errorsList.Add(new LogEntry(LogSeverities.Error, "Datentyp muss einen zugehörigen Geometry Container haben! " + GetDisplayName(), entity));
          errors = errorsList.AsReadOnly();
          return false;
        }
        // With more than one geometry only the first is used, and a warning is logged instead of
        // failing.
        if (geoList.Count > 1) {
          errorsList.Add(new LogEntry(LogSeverities.Warning, "Datentyp hat mehrere zugehörige Geometry Container(!) Nehme ersten! " + GetDisplayName(), entity));
        }

        var singleGeoIndexedGemoetrie = geoList.First();
        bool success = base.TryUpdateEntity(singleGeoIndexedGemoetrie, context, out var rr1);

        // Jetzt muss noch dieses eine Datenstück entpackt werden.            
        errorsList.AddRange(rr1);
        errors = errorsList.AsReadOnly();
        return success;
      }
    }


    /// <summary>
    /// Gets the extents of the supply pipe.
    /// </summary>
    /// <returns>The extents of the supply pipe.</returns>
    GeoExtents IGeoExtentable.GetExtents() {
      // Explicit interface implementation that passes through to the base extents.
      return base.GetExtents();
    }


    /// <summary>
    /// Gibt eine Liste von GuidingLine-Objekten zurück, die die Leitungen und Scans des SupplyPipe-Objekts darstellen.
    /// </summary>
    /// <returns>Eine Liste von GuidingLine-Objekten.</returns>
    IReadOnlyList<GuidingLine> IGuidingLines.GetGuidingLines() {
      // Second guiding line built from the same X/Y positions, with Z taken from each kink's soil
      // elevation rather than the pipe height.
      var scanInfo = new CommonDataNamedLine() {
        Name = Name + "_Scans",
        VertexList = this.VertexList.Cast<pipeKink>().Select(v => new CommonDataLineVertex() {
          X = v.X,
          Y = v.Y,
          Z = v._SoilElevation
        }).ToList()
      };

      // The first guiding line is the pipe itself and the second is the soil-elevation line.
      return new[] {
        new GuidingLine(this, true),
        new GuidingLine(scanInfo),
      };

    }

    /// <summary>
    /// Eine bestimmte Penjenigen Datenstöße im Attributfenster anzeigen, mit den der Endanwender cool was machen kann.
    /// </summary>
    [DefaultProperty("")]
    public partial class PropertyData : graphicInteractivePropertyDataBase {
      /// <summary>
      /// These fields hold a snapshot taken by LoadData; edits in the grid change the snapshot and
      /// not the pipe directly.
      /// </summary>
      private string _name;
      private string _objectType;
      private string _typName;
      private string _groupName;
      private string _plotFrameName;
      private int? _aussenDurchmesser;
      private int? _innendurchmesser;
      private int? _wandstaerke;
      private string _sparte;
      private string _material;
      private double _textSize;
      private VisibleState _nameLabeling;
      private LengthLabelState _lengthLabeling;
      private VisibleState _diameterLabeling;
      private VisibleState _materialLabeling;
      private string _freeComment;
      private VisibleState _useBackgroundColorForText;
      private Color _textBackgroundColor;
      private double _grabenbreiteE;
      private double _grabenbreiteM;
      private double _anteilProzent;
      private double _abdeckungDicke;
      private double _auflagerDicke;
      private double _cutBack;
      private Kostentraeger.Basis _kostentraeger;
      private Garvotor_Location _ort;
      private bool _stationsVisible;
      private double _startStation;
      private double _stationTextSize;
      private Color _stationColor;
      private DateTime _date;
      private SupplyPipe internalObject;


      /// <summary>
      /// Konstruktor der Klasse PropertyData, der eine SupplyPipe in eine PropertyData-Objekt umwandelt.
      /// </summary>
      /// <param name="supplyPipe">Die zu konvertierende SupplyPipe.</param>
      public PropertyData(SupplyPipe supplyPipe) {

        // All field values come from LoadData, so the snapshot reflects the pipe as it was when
        // the grid object was created.
        LoadData(supplyPipe);
      }

      /// <summary>
      /// Der Name, der am Display angezeigt wird.
      /// </summary>
      [ReadOnly(false), Browsable(true), Category("Identifikation"), Description("Name der Leitung"), DisplayName("Name")]
      public string Name { get => _name; set => _name = value; }

      /// <summary>
      /// Objekttyp der Markierung.
      /// </summary>
      [ReadOnly(true), Browsable(true), Category("Identifikation"), Description("Typ des Objektes"), DisplayName("Objekttyp")]
      public string ObjectType => _objectType;

      /// <summary>
      /// Name des Leitungstyps.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Leitungstyp")]
      [TypeConverter(typeof(SupplyPipeType.TypeConverter))]
      [Category("Identifikation"), Description("Name des Leitungstyps")]
      public string TypName { get => _typName; set => _typName = value; }

      /// <summary>
      /// Gets or sets the name of the group.
      /// </summary>
            
      [ReadOnly(false), Browsable(true), DisplayName("Gruppenname")]
      [TypeConverter(typeof(SupplyGroupData.TypeConverter))]
      [Category("Identifikation")]
      [Description("Der Gruppenname der Leitung")]
      public string GroupName { get => _groupName; set => _groupName = value; }

      /// <summary>
      /// Alt. Planausschnittname.
      /// </summary>
      [ReadOnly(false), Browsable(false), Category("Identifikation"), Description("Zugeordneter Planausschnitt"), DisplayName("Planausschnitt")]
      public string PlotFrameName { get => _plotFrameName; set => _plotFrameName = value; }

      /// <summary>
      /// Gets the outer diameter of the pipe in millimeters.
      /// </summary>
      [ReadOnly(true), Browsable(true), Category("Objektdaten"), Description("Außendurchmesser in Millimeter"), DisplayName("Außendurchmesser [mm]")]
      public int? AussenDurchmesser => _aussenDurchmesser;

      /// <summary>
      /// Gets the inner diameter of the pipe.
      /// </summary>
      /// <remarks>
      /// This property is read-only and cannot be modified.
      /// </remarks>
      /// <value>
      /// The inner diameter of the pipe in millimeters.
      /// </value>
      [ReadOnly(true), Browsable(true), Category("Objektdaten"), Description("Durchmesser in Millimeter"), DisplayName("Durchmesser [mm]")]
      public int? Innendurchmesser => _innendurchmesser;

      /// <summary>
      /// Gets the wall thickness of the pipe.
      /// </summary>
      [ReadOnly(true), Browsable(true), Category("Objektdaten"), Description("Wandstärke in Millimeter"), DisplayName("Wandstärke [mm]")]
      public int? Wandstaerke => _wandstaerke;

      /// <summary>
      /// Die Sparte der Leitung.
      /// </summary>
      [ReadOnly(false), Browsable(true), Category("Objektdaten"), Description("Sparte der Leitung"), DisplayName("Sparte")]
      public string Sparte => _sparte;

      /// <summary>
      /// Das Material der Leitung.
      /// </summary>
      [ReadOnly(false), Browsable(true), Category("Objektdaten"), Description("Material der Leitung"), DisplayName("Material")]
      public string Material => _material;

      /// <summary>
      /// Das "Alter"  der Leitung
      /// </summary>
      [ReadOnly(false), Browsable(true), Category("Objektdaten"), Description("Baujahr der Leitung"), DisplayName("Baujahr")]
      public string Baujahr { get => _date.ToShortDateString(); set => _ = DateTime.TryParse(value, out _date); }

      /// <summary>
      /// Gets or sets the size of the text.
      /// </summary>
      [ReadOnly(false), Browsable(true), Category("Beschriftung"), Description("Die Größe der Beschriftung"), DisplayName("Textgröße")]
      public double TextSize { get => _textSize; set => _textSize = value; }

      /// <summary>
      /// Den gewünschten Namen in der Beschriftung anzeigen?
      /// </summary>
      [ReadOnly(false), Browsable(true), Category("Beschriftung"), Description("Namen in der Beschriftung anzeigen"), DisplayName("Name")]
      public VisibleState NameLabeling { get => _nameLabeling; set => _nameLabeling = value; }

      /// <summary>
      /// Die Art der Längenbeschriftung?
      /// </summary>
      [ReadOnly(false), Browsable(true), Category("Beschriftung"), Description("Die Art der Längenbeschriftung"), DisplayName("Länge")]
      public LengthLabelState LengthLabeling { get => _lengthLabeling; set => _lengthLabeling = value; }

      /// <summary>
      /// Gets or sets the diameter labeling option.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Außendurchmesser"), Category("Beschriftung"), Description("Außendurchmesser in der Beschriftung anzeigen")]
      public VisibleState DiameterLabeling { get => _diameterLabeling; set => _diameterLabeling = value; }

      /// <summary>
      /// Gets or sets the material labeling.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Material"), Category("Beschriftung"), Description("Material in der Beschriftung anzeigen")]
      public VisibleState MaterialLabeling { get => _materialLabeling; set => _materialLabeling = value; }

      /// <summary>
      /// Gets or sets the free comment.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Freier Kommentar"), Category("Beschriftung"), Description("Freies Kommentarfeld")]
      public string FreeComment { get => _freeComment; set => _freeComment = value; }

      /// <summary>
      /// Use the defined background color to improve the visibility of the text?
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Hintergrund"), Category("Beschriftung"), Description("Sichtbarkeit des Beschriftungshintergrunds")]
      public VisibleState UseBackgroundColorForText { get => _useBackgroundColorForText; set => _useBackgroundColorForText = value; }

      /// <summary>
      /// Die Hintergrundfarbe der Beschriftung.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Hintergrundfarbe"), Category("Beschriftung"), Description("Hintergrundfarbe der Beschriftung")]
      public Color TextBackgroundColor { get => this._textBackgroundColor; set => this._textBackgroundColor = value; }

      /// <summary>
      /// Gets or sets a value indicating whether the stations are visible.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Stationen"), Category("Stationierung"), Description("Stationen anzeigen")]
      public VisibleState StationsVisible { get { return _stationsVisible ? VisibleState.Enable : VisibleState.Disable; } set { _stationsVisible = true; if (value == VisibleState.Disable) { this._stationsVisible = false; } } }

      /// <summary>
      /// Die Startstation der Leitung.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Startstation"), Category("Stationierung"), Description("Startstation der Leitung")]
      public double StartStation { get => Math.Round(this._startStation, 3); set => _startStation = value; }

      /// <summary>
      /// Die Beschriftungsgröße der Stationen.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Beschriftungsgröße"), Category("Stationierung"), Description("Beschriftungsgröße der Stationen")]
      public double StationTextSize { get => this._stationTextSize; set => this._stationTextSize = value; }

      /// <summary>
      /// Die Stationsfarbe.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Farbe"), Category("Stationierung"), Description("Farbe der Stationen")]
      public Color StationColor { get => this._stationColor; set => this._stationColor = value; }

      /// <summary>
      /// Gets or sets the width of the trench for a single trench section.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Einzelgrabenbreite"), Category("Einzelgraben"), Description("Grabenbreite Einzelgraben")]
      public double GrabenbreiteE { get => this._grabenbreiteE; set => this._grabenbreiteE = value; }

      /// <summary>
      /// Gets or sets the grabenbreiteM value.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Mehrspartengrabenbreite"), Category("Mehrspartengraben"), Description("Anteilige Breite Mehrspartengraben")]
      public double GrabenbreiteM { get => this._grabenbreiteM; set => this._grabenbreiteM = value; }

      /// <summary>
      /// Gets or sets the percentage value of the section of the main line.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Prozentualer Anteil"), Category("Mehrspartengraben"), Description("Prozentualer Anteil am Mehrspartengraben")]
      public double AnteilProzent { get => this._anteilProzent; set => this._anteilProzent = value; }

      /// <summary>
      /// Gets or sets the abdeckungDicke property.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Dicke Abdeckung"), Category("Mehrspartengraben"), Description("Dicke der Sandabdeckung")]
      public double AbdeckungDicke { get => this._abdeckungDicke; set => this._abdeckungDicke = value; }

      /// <summary>
      /// Die Dicke des Auflagers.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Dicke Auflager"), Category("Mehrspartengraben"), Description("Dicke des Auflagers")]
      public double AuflagerDicke { get => this._auflagerDicke; set => this._auflagerDicke = value; }

      /// <summary>
      /// Der Berechnungsrückschnitt.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Rückschnitt"), Category("Einzelgraben"), Description("Rückschnitt nach ZTVE-Stb")]
      public double CutBack { get => this._cutBack; set => this._cutBack = value; }

      /// <summary>
      /// Der KostenTräger.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Kostenträger"), Category("Abrechnungsfilter"), Description("Kostenträger der Leitung")]
      [TypeConverter(typeof(Kostentraeger.TypeConverter))]
      public Kostentraeger.Basis Kostentraeger { get => this._kostentraeger; set => this._kostentraeger = value; }

      /// <summary>
      /// Die Ortkennung in der Abrechnung.
      /// </summary>
      [ReadOnly(false), Browsable(true), DisplayName("Ort"), Category("Abrechnungsfilter"), Description("Ort der Leitung")]
      [TypeConverter(typeof(Garvotor_Location.TypeConverter))]
      public Garvotor_Location Ort { get => this._ort; set => this._ort = value; }

      /// <summary>
      /// Gets or sets the test property.
      /// </summary>
      [ReadOnly(true), Browsable(true), DisplayName("Länge3D"), Category("Test"), Description("Bla")]
      public double calculationLength { get; set; }
    }
  }
}
