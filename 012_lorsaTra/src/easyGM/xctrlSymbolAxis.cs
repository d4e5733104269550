/*
 * Provides a DevExpress property-grid panel for placing point symbols along a chosen axis line and
 * at the axis's own vertices, and optionally for building BM macro lines along two edge lines. The
 * grid edits one private Options instance (_model). CustomRecordCellEdit picks each row's editor
 * and locks rows whose create flag is off, and CellValueChanged enables the build button from
 * Options.Valid. The build button runs BuildSymbols first, which walks the axis at Offset spacing
 * and then calls BuildSymbolsOnPoints; both create each symbol through CreateSymbol, sharing one
 * name generator and the position data from the first symbol created. BuildBmMacros runs
 * afterwards.
 */
namespace lorsaTra.easyGM;

using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using GeometrieManager;
using ixderen;
using torvaRel;
using solsaBex;
using sytaTec;
using gardeZo.Interactive;
using veltaNia.garvotor_commonUI.Editors;
using veltaNia.garvotor_commonUI.Editors.Extensions;
using caltaBex;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Events;
using lorlaVex;
using torvaRel;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using calvaTec;
using calvaTec.DataStructures;
using static calvaTec.gmModuleUI;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using briraVik;
using caltaBex;
using fennoNor;
using fennoNor.Extensions.Generic;
using fenreNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public class xctrlSymbolAxis : XtraUserControl
{
    /// <summary>
    /// The only Options instance; the grid edits it directly, and every build method reads its
    /// settings from here rather than from the grid.
    /// </summary>
    private readonly Options _model;
    /// <summary>
    /// One tree-list editor shared by both 3D symbol rows; CustomRecordCellEdit hands it to
    /// Symbol3DLine and Symbol3DPoint alike.
    /// </summary>
    private readonly RepositoryItem _file3DRepo;
    /// <summary>
    /// Interactive picker behind the ellipsis button of the line combo, letting the user click an
    /// axis or edge line in the graphic.
    /// </summary>
    private readonly ElementPicker _picker;

    /// <summary>
    /// Binds the grid before filling the editors, so Fill2DSymbols can write its default symbol
    /// choice straight into the model the grid shows.
    /// </summary>
    public xctrlSymbolAxis(Form owner)
    {
        this.Owner = owner;
        InitializeComponent();
        _picker = new ElementPicker(baseModuleInterface.GI);
        _model = new Options();
        propertyGridControl1.SelectedObject = _model;
        propertyGridControl1.ExpandAllRows();
        // Walks every row, nested rows included, and clears ReadOnly; CustomRecordCellEdit then
        // locks rows again one by one, depending on the create flags.
        propertyGridControl1.Rows
            .TraverseTreeStructure(
                r => r, r => r, r => r.ChildRows)
            .ForEach(r => r.Properties.ReadOnly = false);

        // Both placement modes start on the first catalog; the two Fill2DSymbols calls then pick
        // that catalog's first symbol name for each mode.
        var catList = CommonDataSymbolCatalogSelectionTool._Instance.GetUICatalogList();
        _model.SymbolCatalogSelectionLine = catList[0];
        _model.SymbolCatalogSelectionPoint = catList[0];
        repositoryItemComboBoxSymbol2dCatalougeLine.Items.AddRange(catList.ToArray());
        repositoryItemComboBoxSymbol2dCatalougePoint.Items.AddRange(catList.ToArray());
        Fill2DSymbols(_model.SymbolCatalogSelectionLine, true);
        Fill2DSymbols(_model.SymbolCatalogSelectionPoint, false);

        // Lists every line from every line group of the current project once, at construction;
        // lines added later do not appear here unless picked with the ellipsis button.
        repositoryItemComboBoxLineSelection.Items.AddRange(projectManagermentInterface._Instance
            .CurrentMasterProject.LineSource.LineGroupList
            .SelectMany(g => g.GetAllLines())
            .ToList());
        repositoryItemComboBoxLineSelection.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

        repositoryItemComboBoxBmMacros.Items.AddRange(BmMacroStorage.Default.Macros.Values.ToList());
        repositoryItemComboBoxBmMacros.TextEditStyle = TextEditStyles.DisableTextEditor;
        // Registering this combo as the default editor for BmMacro properties covers MacroLeft and
        // MacroRight inside the nested MacroOptions, which CustomRecordCellEdit skips.
        propertyGridControl1.DefaultEditors.Add(typeof(BmMacro), repositoryItemComboBoxBmMacros);

        //PropertyList 3D- Symbol
        _file3DRepo = PrefabSelection.GetRepositoryItemTreeList(() => _model.Symbol3DLine, progressBarOwnerForm: owner, textEditStyle: DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor);
        // Axis starts as null, so Valid is false and the button starts disabled until
        // CellValueChanged re-evaluates it.
        simpleButtonBuild.Enabled = _model.Valid;

        // Removes the highlighted axis and edge lines that RedrawLineSelection drew into the
        // temporary display.
        this.Disposed += (x, y) => baseModuleInterface.GI.ClearTemporaryGraphicAndRedrawAll();
    }

    /// <summary>
    /// Model for the property grid: DisplayName and Category give the shown labels and the two
    /// symbol groups, and Browsable(false) hides the computed members.
    /// </summary>
    private sealed class Options
    {
        public const double MINIMUM = 0.001;
        public const string CAT_ON_LINE = "Symbole Auf Linie";
        public const string CAT_ON_POINTS = "Symbole Auf Punkten";
        private double _offset;



        /// <summary>
        /// GroupName takes the next free name based on "Symbole", checked against the distinct
        /// group names of all existing objects.
        /// </summary>
        public Options()
        {
            Offset = 1;
            AngleOffsetDeg = 0;
            GroupName = Naming.GetNextName(gmModuleInterface._Instance.GetCompleteObjectList()
                .Select(o => o.AdditionalGroupName)
                .Distinct(), "Symbole");
            SymbolNamePrefix = "sym";
            MacroOptions = new BMMacroOptions();
        }



        [DisplayName("Achse")]
        public CommonDataNamedLine? Axis { get; set; } = null;

        [DisplayName("Linie Links")]
        public CommonDataNamedLine? LineLeft { get; set; } = null;

        [DisplayName("Linie Rechts")]
        public CommonDataNamedLine? LineRight { get; set; } = null;


        [DisplayName("Erstellen")]
        [Category(CAT_ON_LINE)]
        public bool UseSymbolLine { get; set; }

        [DisplayName("Symbolkatalog")]
        [Category(CAT_ON_LINE)]
        public CommonDataSymbolCatalogSelection? SymbolCatalogSelectionLine { get; set; }

        [DisplayName("2D-Symbol")]
        [Category(CAT_ON_LINE)]
        public CommonDataSymbolSelection? SymbolSelectionLine { get; set; }

        [DisplayName("3D-Symbol")]
        [Category(CAT_ON_LINE)]
        public FileInfo? Symbol3DLine { get; set; }

        [DisplayName("Erstellen")]
        [Category(CAT_ON_POINTS)]
        public bool UseSymbolPoint { get; set; }

        [DisplayName("Symbolkatalog")]
        [Category(CAT_ON_POINTS)]
        public CommonDataSymbolCatalogSelection? SymbolCatalogSelectionPoint { get; set; }

        [DisplayName("2D-Symbol")]
        [Category(CAT_ON_POINTS)]
        public CommonDataSymbolSelection? SymbolSelectionPoint { get; set; }

        [DisplayName("3D-Symbol")]
        [Category(CAT_ON_POINTS)]
        public FileInfo? Symbol3DPoint { get; set; }


        /// <summary>
        /// Spacing between symbols along the axis; the setter clamps to MINIMUM, so entering 0 or
        /// -5 stores 0.001 and the slider step is never zero or negative.
        /// </summary>
        [DisplayName("Abstand")]
        [Category(CAT_ON_LINE)]
        public double Offset
        {
            get => _offset;
            set => _offset = Math.Max(MINIMUM, value);
        }

        [DisplayName("Gruppenname")]
        public string GroupName { get; set; }

        [DisplayName("Basisrotation")]
        public double AngleOffsetDeg { get; set; }

        /// <summary>
        /// Degree value from the grid converted for CreateSymbol; for example 90 gives π/2.
        /// </summary>
        [Browsable(false)]
        public double AngleOffsetRad => Angle.FromDEG(AngleOffsetDeg).RAD;


        [DisplayName("Symbolname")]
        public string SymbolNamePrefix { get; set; }

        /// <summary>
        /// Get-only so the nested object is never replaced; the converter shows its two macros as
        /// child rows, and its empty ToString leaves the parent cell blank.
        /// </summary>
        [DisplayName("BM-Makro")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BMMacroOptions MacroOptions { get; }



        /// <summary>
        /// Needs an axis and at least one of the two create flags; it does not check symbol
        /// selections, so CreateSymbol and the loops skip what is missing.
        /// </summary>
        [Browsable(false)]
        public bool Valid => Axis != null && (UseSymbolLine || UseSymbolPoint);



        /// <summary>
        /// Holds the macro chosen for each side; BuildBmMacros applies MacroLeft along LineLeft and
        /// MacroRight along LineRight.
        /// </summary>
        public sealed class BMMacroOptions
        {
            public BMMacroOptions()
            {
            }



            [DisplayName("Links")]
            public BmMacro? MacroLeft { get; set; } = null;

            [DisplayName("Rechts")]
            public BmMacro? MacroRight { get; set; } = null;



            /// <summary>
            /// True when neither side has a macro, in which case BuildBmMacros builds nothing.
            /// </summary>
            [Browsable(false)]
            public bool Empty => MacroLeft == null && MacroRight == null;



            public override string ToString() => string.Empty;
        }
    }

    public Form Owner { get; }

    /// <summary>
    /// Raised at the end of BuildSymbols; Show connects it to closing the hosting form.
    /// </summary>
    public event Action? CloseRequested;

    /// <summary>
    /// Runs each time a row's editor is requested, so a row's read-only state follows the current
    /// create flag whenever its editor is fetched. Only rows whose parent row holds the Options
    /// instance are handled.
    /// </summary>
    private void propertyGridControl1_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
    {
        if (e.Row.ParentRow.Properties.Value is Options)
            switch (e.Row.Properties.FieldName)
            {
                case nameof(Options.Axis):
                    {
                        e.RepositoryItem = repositoryItemComboBoxLineSelection;
                        break;
                    }

                // The edge lines share the axis combo, so ellipsis picking, highlighting and
                // immediate posting work the same for all three line rows.
                case nameof(Options.LineLeft) or nameof(Options.LineRight):
                    {
                        e.RepositoryItem = repositoryItemComboBoxLineSelection;
                        break;
                    }

                case nameof(Options.UseSymbolLine):
                case nameof(Options.UseSymbolPoint):
                    {
                        e.RepositoryItem = repositoryItemCheckEditSymbolFlag;
                        break;
                    }

                case nameof(Options.SymbolCatalogSelectionLine):
                    {
                        e.RepositoryItem = repositoryItemComboBoxSymbol2dCatalougeLine;
                        e.Row.Properties.ReadOnly = !_model.UseSymbolLine;
                        break;
                    }
                case nameof(Options.SymbolCatalogSelectionPoint):
                    {
                        e.RepositoryItem = repositoryItemComboBoxSymbol2dCatalougePoint;
                        e.Row.Properties.ReadOnly = !_model.UseSymbolPoint;
                        break;
                    }
                case nameof(Options.SymbolSelectionLine):
                    {
                        e.RepositoryItem = repositoryItemComboBoxSymbolLine;
                        e.Row.Properties.ReadOnly = !_model.UseSymbolLine;
                        break;
                    }
                case nameof(Options.SymbolSelectionPoint):
                    {
                        e.RepositoryItem = repositoryItemComboBoxSymbolPoint;
                        e.Row.Properties.ReadOnly = !_model.UseSymbolPoint;
                        break;
                    }


                // Both 3D rows share one repository item, but each row stays locked only by its
                // own create flag.
                case nameof(Options.Symbol3DLine):
                    e.RepositoryItem = _file3DRepo;
                    e.Row.Properties.ReadOnly = !_model.UseSymbolLine;
                    break;
                case nameof(Options.Symbol3DPoint):
                    e.RepositoryItem = _file3DRepo;
                    e.Row.Properties.ReadOnly = !_model.UseSymbolPoint;
                    break;

                // Offset affects only placement along the line, so it is locked unless line
                // symbols are enabled.
                case nameof(Options.Offset):
                    e.Row.Properties.ReadOnly = !_model.UseSymbolLine;
                    break;
            }
    }

    /// <summary>
    /// Only the ellipsis button is handled here; the combo button keeps its normal drop-down.
    /// </summary>
    private void repositoryItemComboBoxLineSelection_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        if (e.Button.Kind != ButtonPredefines.Ellipsis) return;

        propertyGridControl1.CloseEditor();//This editor may have some uncommitted data that will be lost without this call
        // pick new line by dialogue
        var line = _picker.PickElement<CommonDataNamedLine>(AppCaptionRepository.appCapPickElement);
        // A cancelled pick returns null and leaves the row unchanged.
        if (line == null) return;

        // The focused row is whichever line row's ellipsis was clicked; record 0 is the grid's
        // single selected object.
        var row = propertyGridControl1.FocusedRow;
        propertyGridControl1.SetCellValue(row, 0, line);
        RedrawLineSelection();
    }

    /// <summary>
    /// Hosts a new control in a sizable tool window, topmost only when no owner is given, sized to
    /// the control plus a 15-pixel margin, and closed by CloseRequested.
    /// </summary>
    public static void Show(Form? owner = null)
    {
        var vertGrid = new xctrlSymbolAxis(owner) { Dock = DockStyle.Fill };
        var form = new XtraForm { Text = uiTermRepository.trTieflagesymbole, TopMost = owner == null, FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterScreen, Size = vertGrid.Size + new System.Drawing.Size(15, 15) };
        form.Controls.Add(vertGrid);
        vertGrid.CloseRequested += form.Close;
        form.Show(owner);
    }

    private void simpleButtonBuild_Click(object sender, EventArgs e)
    {
        BuildSymbols();
        BuildBmMacros();
    }

    /// <summary>
    /// Without an axis it warns the user and returns without closing the window. Otherwise it
    /// places line symbols, then point symbols, then refreshes group data and the view.
    /// </summary>
    private void BuildSymbols()
    {
        if (_model.Axis == null)
        {
            garvotorMessageBox.ShowMessage(uiTermRepository.trAchseNichtSetzen, uiTermRepository.trAchseNichtEingegeben, new[] { DialogResult.OK }, IconTypes.Warnung, null);
            return;
        }
        // Works on an arc-free copy of the axis, so the slider walks straight segments only.
        var extractPointList = _model.Axis.CreateCopyWithoutArcs(1d)
                                                          .VertexList
                                                          .Select(p => new Point(p as InterfacePointBase))
                                                          .ToList();

        // The slider starts at the axis start; each Slide call moves Offset further along the
        // axis, reports the edge it landed on through startEdge, and returns null past the end,
        // which ends the loop.
        var slider = new PolyLineSlider(extractPointList, false);

        var point = slider.StartPoint;
        var startEdge = slider.StartEdge;

        var linesLeft = _model.LineLeft?.ToEdges().ToList();
        var linesRight = _model.LineRight?.ToEdges().ToList();

        var currentNames = gmModuleInterface._Instance.GetCompleteObjectList()
            .Select(s => s.Name)
            .ToHashSet();
        // Adds each new number to currentNames, so consecutive calls in one build never hand out
        // the same name; BuildSymbolsOnPoints uses the same generator.
        string CreateName()
        {
            var name = gmModuleInterface._Instance.GetNextObjectNumber(currentNames).ToString();
            currentNames.Add(name);
            return name;
        }


        // Both stay null until a symbol has been completed. CreateSymbol shows the position dialog
        // while poslist is null, so the position list read after the first symbol is reused for
        // the rest.
        List<PositionStufe>? poslist = null;
        gmCreationSettings? settings = null;
        while (point != null && _model.UseSymbolLine && _model.SymbolSelectionLine != null)
        {
            // The tangent of the edge holding the current point sets the symbol's rotation and the
            // cross-section plane.
            var dir = startEdge.As2D().ToVector3d().Normalize();
            var symbol = CreateSymbol(point,
                                      linesLeft, linesRight,
                                      dir,
                                      _model.Symbol3DLine,
                                      _model.SymbolCatalogSelectionLine!,
                                      _model.SymbolSelectionLine,
                                      _model.AngleOffsetRad,
                                      CreateName,
                                      poslist,
                                      settings);
            if (symbol != null)
            {
                poslist = gmModuleUI._Instance.CallGetCurrentPositionDataCreation();
                settings = gmCreationSettings._Instance;
                // Applies the current position list to the new symbol's node before the creation
                // is completed.
                var globalPositionList = CommonDataPositionTool.RefreshNodeData(symbol.OwnObjectNode, poslist)!;
                gmModuleUI._Instance.CompleteObjectCreation(symbol);
            }
            point = slider.Slide(startEdge, point, _model.Offset, out startEdge);
        }

        // Gets the same name generator and any position data already gathered, so a build with
        // both modes shows the position dialog only for its first symbol.
        BuildSymbolsOnPoints(CreateName, poslist, settings);

        //update grouplist
        gmModuleUI._Instance.UpdateGroupData();
        gmCreationSettings._Instance.UseDefaultPositionFlagLocation = false;
        gmModuleInterface._Instance.RefreshAll(false);

        CloseRequested?.Invoke();
    }

    /// <summary>
    /// Places one symbol at each axis vertex, but only when point symbols are enabled and a 2D
    /// point symbol is chosen.
    /// </summary>
    private void BuildSymbolsOnPoints(Func<string> nextName, List<PositionStufe>? poslist = null, gmCreationSettings? settings = null)
    {
        if (!_model.UseSymbolPoint || _model.SymbolSelectionPoint == null) return;

        // The vertices are filtered with exact 2D point equality and turned into a linked chain,
        // so GetDirFromSegment can reach each vertex's neighbours.
        var allPoints = _model.Axis!.CreateCopyWithoutArcs(1d)
            .VertexList
            .Select(p => new Point(p as InterfacePointBase))
            .NonSequential(Point.ExactPointEquality2D)
            .AsReadOnly()
            .ToElementChain()
            .ToList();
        var linesLeft = _model.LineLeft?.ToEdges().ToList();
        var linesRight = _model.LineRight?.ToEdges().ToList();

        foreach (var current in allPoints)
        {
            // At interior vertices the direction bisects the adjacent segments; at the two ends it
            // follows the single segment.
            var dir2D = GetDirFromSegment(current);
            var symbol = CreateSymbol(current.Value,
                                      linesLeft, linesRight,
                                      dir2D,
                                      _model.Symbol3DPoint,
                                      _model.SymbolCatalogSelectionPoint!,
                                      _model.SymbolSelectionPoint,
                                      _model.AngleOffsetRad,
                                      nextName,
                                      poslist,
                                      settings);
            if (symbol != null)
            {
                poslist = gmModuleUI._Instance.CallGetCurrentPositionDataCreation();
                settings = gmCreationSettings._Instance;
                var globalPositionList = CommonDataPositionTool.RefreshNodeData(symbol.OwnObjectNode, poslist)!;
                gmModuleUI._Instance.CompleteObjectCreation(symbol);
            }
        }
    }


    /// <summary>
    /// Returns null when neither a 2D nor a 3D symbol is given. With both edge lists, it cuts them
    /// with the plane through the point normal to dir2D and uses the nearest hit on each side to
    /// get the insert point and a cross slope.
    /// </summary>
    private gmObjectPointsymbol? CreateSymbol(Point currentPoint,
        List<Edge>? edgesLeft, List<Edge>? edgesRight,
        Vector3d dir2D,
        FileInfo? symbol3D, CommonDataSymbolCatalogSelection? symbol2DCatalog, CommonDataSymbolSelection? symbol2D,
        double angleOffsetRad,
        Func<string> nextName,
        List<PositionStufe>? poslist = null,
        gmCreationSettings? settings = null)
    {
        if (symbol2D == null && symbol3D == null) return null;

        double crossAngle = 0;
        var insertPoint = currentPoint;
        if (edgesLeft != null && edgesRight != null)
        {
            var plane = new Plane(currentPoint, dir2D);
            // dir2D turned 90° about Up; the left line is searched with the negated direction and
            // the right line with this one.
            var dirPerp = dir2D.RotateAroundNormal(Math.PI / 2, Vector3d.Up).Normalize();
            var dirPerpNeg = -dirPerp;
            var ptLeft = GetIntersection(plane, currentPoint, dirPerpNeg, edgesLeft);
            var ptRight = GetIntersection(plane, currentPoint, dirPerp, edgesRight);
            if (ptLeft != null && ptRight != null)
            {
                var dir = new Vector3d(ptLeft, ptRight);
                // The cross angle is π/2 minus the angle between the left-to-right vector and Up.
                // Hits at equal height give a horizontal vector at π/2 from Up, so 0; a rise of 1
                // over 1 gives π/4.
                crossAngle = dir.Norm < double.Epsilon ? 0 : Math.PI / 2 - dir.Angle(Vector3d.Up);
                // Cuts the left-to-right segment with the plane through the point spanned by dir2D
                // and Up; with no hit the axis point stays.
                insertPoint = new Plane(currentPoint, dir2D, Vector3d.Up).Intersect3d(new Edge(ptLeft, ptRight)) ?? currentPoint;
            }
        }
        // For dir2D along the Y axis the signed angle is 0, so the rotation is π/2 plus the base
        // rotation; the 3D symbol gets the same value.
        var rotate = -dir2D.SignedAngleUp(Vector3d.YAxis) + Math.PI / 2 + angleOffsetRad;


        var symbol = new gmObjectPointsymbol
        {
            Rotation = rotate,
            Name = nextName(),
            SecondName = _model.SymbolNamePrefix,
            AdditionalGroupName = _model.GroupName,
            InsertPoint = new gmVertex
            {
                X = insertPoint.X,
                Y = insertPoint.Y,
                Z = insertPoint.Z
            },
            Symbol3DRotation = rotate,
            Symbol3DFile = symbol3D,
            Symbol3DCrossAngle = crossAngle,
        };
        // The 2D symbol is linked to the project's symbol source and gets a CAD reference placed
        // at the same insert point as the object.
        if (symbol2D != null)
        {
            var symbolSource = (cadDataModelContainerSimple)projectManagermentInterface.
                _Instance.CurrentMasterProject.SymbolSource.GetSimpleModel()!;
            var filePath = cadDataConnection.GetSymbolFilePath(symbol2DCatalog, symbol2D);
            var symbolRef = cadDataConnection._Instance.CreateSymbolWithContainerConnection(symbolSource, symbol2DCatalog, symbol2D);
            symbol.InternalSymbol.SetSymbolDefinition(symbol2DCatalog, symbol2D, (System.IO.FileInfo)null);
            symbol.InternalSymbol.InsertPoint.setCoord(insertPoint.X, insertPoint.Y);
            symbol.InternalSymbol.InternalCadReference = symbolRef;
        }

        gmModuleUI._Instance.CreateObjectNode(symbol, symbol.Name);
        // The position-selection dialog appears only when no position list was passed in.
        if (poslist == null) gmModuleUI._Instance.ShowDialogForPositionSelection(symbol);
        gmModuleUI._Instance.CallSetObjectSettings(symbol, false, settings: settings);
        return symbol;
    }

    private void BuildBmMacros()
    {
        // Macro lines are built only if at least one macro is chosen. Both edge lines are then
        // needed, so nothing is built unless left and right edge lines are both set.
        if (_model.MacroOptions.Empty || _model.LineLeft == null || _model.LineRight == null) return;
        // Arc-free copies of both edge lines; each serves as the macro path for its own side and
        // as the axis reference for the other side.
        var lineLeft = _model.LineLeft!.CreateCopyWithoutArcs(1d).ToValteniaPoints().AsReadOnly();
        var lineRight = _model.LineRight!.CreateCopyWithoutArcs(1d).ToValteniaPoints().AsReadOnly();
        // The left macro runs along the left line, with the right line as reference and the name
        // GroupName plus "_L0", for example "Achse_L0"; the right side is the mirror image.
        BuildBmMacro(lineLeft, lineRight, _model.MacroOptions.MacroLeft, _model.GroupName + "_L0");
        BuildBmMacro(lineRight, lineLeft, _model.MacroOptions.MacroRight, _model.GroupName + "_R0");
        // Refreshed once, after both sides have added their buffered objects.
        baseModuleInterface._Instance.RefreshBufferedNodes();
    }

    /// <summary>
    /// A null macro skips only that side, so one side can be built alone. The steps run in order:
    /// points, axis reference, projection onto triangulations, storage, display buffer.
    /// </summary>
    private void BuildBmMacro(IReadOnlyList<Point> line, IReadOnlyList<Point> otherLine, BmMacro macro, string name)
    {
        if (macro == null) return;
        var result = new BmMacroLine(macro, name);

        //Building points
        foreach (var pt in line)
        {
            result.AddPoint(pt,
                BmMacroLine.UpReferenceModeChanges.LineDefault,
                BmMacroLine.ForcedUpVectorModeChanges.LineDefault);
        }

        var axisLine = new GeoObjectPolyline3D();
        axisLine.PL.AddRange(otherLine.Select(p => new GeoPoint3D(p)));
        result.AddAxisReferenceLine(axisLine);

        //Projecting on Triangulations
        result.UpdateTriangulations(false);

        BmMacroStorage.Default.AddLine(result);

        baseModuleInterface.GI.AddBufferedObject(result);
    }

    /// <summary>
    /// Returns the intersection nearest to point, or null when the list is empty or nothing hits;
    /// on equal distances the first edge found wins.
    /// </summary>
    private Point? GetIntersection(Plane plane, Point point, Vector3d dir, IReadOnlyList<Edge> edges)
    {
        Point? closest = null;
        double dist = 0;
        foreach (var line in edges)
        {
            // The looser tolerance applies only to this one intersection and is popped right
            // after, before the next edge is tested.
            Global.PushEpsilon(0.001, Global.RelativeEpsilon);
            var result = plane.Intersect3d(line);
            Global.PopEpsilon();
            if (result == null) continue;
            var resultDist = point.DistanceTo(result);
            if (closest != null && resultDist >= dist) continue;
            closest = result;
            dist = resultDist;
        }
        return closest;
    }

    private void propertyGridControl1_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        // Re-evaluates Valid after every committed edit, including picks written by SetCellValue.
        simpleButtonBuild.Enabled = _model.Valid;
    }

    /// <summary>
    /// Clears the temporary display each time, so only the current axis and edge selection stay
    /// highlighted.
    /// </summary>
    private void RedrawLineSelection()
    {
        var displayList = baseModuleInterface.GI.TemporaryDisplayList;
        displayList.Clear();
        displayList.StartHighlightMode(false);
        _ = _model.Axis?.drawObject(displayList);
        _ = _model.LineLeft?.drawObject(displayList);
        _ = _model.LineRight?.drawObject(displayList);
        baseModuleInterface.GI.RedrawTemp();
    }
    private void repositoryItemComboBoxLineSelection_SelectedValueChanged(object sender, EventArgs e)
    {
        RedrawLineSelection();
    }
    //This is not the nice solution, but it helps and has no drawbacks
    private void repositoryItemComboBoxLineSelection_EditValueChanged(object sender, EventArgs e)
    {
        // Commits the combo value to the model at once, so RedrawLineSelection and Valid see the
        // new line while the editor is still open.
        propertyGridControl1.PostEditor();
    }

    /// <summary>
    /// Interior vertices get the 2D sum of the two unit segment vectors: prev (0,0), mid (1,0),
    /// next (1,1) gives (1,0)+(0,1), normalized to about (0.707, 0.707). End vertices return their
    /// single segment vector without normalizing it.
    /// </summary>
    internal static Vector3d GetDirFromSegment(Link<Point> current)
    {
        var prev = current.Previous?.Value;
        var mid = current.Value;
        var next = current.Next?.Value;
        if (prev == null) return new Vector3d(mid, next!);
        if (next == null) return new Vector3d(prev, mid);

        var prevDir = new Vector3d(prev, mid).Normalize();
        var nextDir = new Vector3d(mid, next).Normalize();
        return (prevDir + nextDir).As2D().Normalize();
    }

    /// <summary>
    /// A new catalog refills the symbol list and resets the chosen symbol to the catalog's first
    /// name; posting then commits the catalog itself.
    /// </summary>
    private void RepositoryItemComboBoxSymbol2dCatalougeLine_EditValueChanged(object sender, EventArgs e)
    {
        var editVal = sender as BaseEdit;
        Fill2DSymbols(editVal?.EditValue as CommonDataSymbolCatalogSelection, true);
        propertyGridControl1.PostEditor();
    }

    private void RepositoryItemComboBoxSymbol2dCatalougePoint_EditValueChanged(object sender, EventArgs e)
    {
        var editVal = sender as BaseEdit;
        Fill2DSymbols(editVal?.EditValue as CommonDataSymbolCatalogSelection, false);
        propertyGridControl1.PostEditor();
    }

    /// <summary>
    /// Ignores a null catalog. Otherwise it overwrites the chosen symbol of the given mode with the
    /// catalog's first name and replaces that combo's items.
    /// </summary>
    private void Fill2DSymbols(CommonDataSymbolCatalogSelection? symbolCatalog, bool onLine)
    {
        if (symbolCatalog == null) return;
        var repo = onLine ? repositoryItemComboBoxSymbolLine : repositoryItemComboBoxSymbolPoint;
        var sym = symbolCatalog.GetSymbolNames();
        if (onLine) _model.SymbolSelectionLine = sym.First();
        else _model.SymbolSelectionPoint = sym.First();
        repo.ReinitializeItems(sym);
    }

    /// <summary>
    /// Disposes the designer components container, if one exists, before the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Designer layout, with the grid above the build button; the event hookups that connect the
    /// handlers above are made here.
    /// </summary>
    private void InitializeComponent()
    {
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        simpleButtonBuild = new DevExpress.XtraEditors.SimpleButton();
        propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
        repositoryItemComboBoxLineSelection = new RepositoryItemComboBox();
        repositoryItemComboBoxSymbol2dCatalougeLine = new RepositoryItemComboBox();
        repositoryItemComboBoxSymbolLine = new RepositoryItemComboBox();
        repositoryItemComboBoxBmMacros = new RepositoryItemComboBox();
        repositoryItemComboBoxSymbolPoint = new RepositoryItemComboBox();
        repositoryItemCheckEditSymbolFlag = new RepositoryItemCheckEdit();
        repositoryItemComboBoxSymbol2dCatalougePoint = new RepositoryItemComboBox();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(propertyGridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxLineSelection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxSymbol2dCatalougeLine)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxSymbolLine)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxBmMacros)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxSymbolPoint)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEditSymbolFlag)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxSymbol2dCatalougePoint)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(simpleButtonBuild);
        layoutControl1.Controls.Add(propertyGridControl1);
        layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutControl1.Location = new System.Drawing.Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = Root;
        layoutControl1.Size = new System.Drawing.Size(385, 502);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";
        // 
        // simpleButtonBuild
        // 
        simpleButtonBuild.Location = new System.Drawing.Point(12, 468);
        simpleButtonBuild.Name = "simpleButtonBuild";
        simpleButtonBuild.Size = new System.Drawing.Size(361, 22);
        simpleButtonBuild.StyleController = layoutControl1;
        simpleButtonBuild.TabIndex = 5;
        simpleButtonBuild.Text = "G&enerieren";
        simpleButtonBuild.Click += simpleButtonBuild_Click;
        // 
        // propertyGridControl1
        // 
        propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
        propertyGridControl1.Location = new System.Drawing.Point(12, 12);
        propertyGridControl1.Name = "propertyGridControl1";
        propertyGridControl1.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
        propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
        propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBoxLineSelection, repositoryItemComboBoxSymbol2dCatalougeLine, repositoryItemComboBoxSymbolLine, repositoryItemComboBoxBmMacros, repositoryItemComboBoxSymbolPoint, repositoryItemCheckEditSymbolFlag, repositoryItemComboBoxSymbol2dCatalougePoint });
        propertyGridControl1.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowAlways;
        propertyGridControl1.Size = new System.Drawing.Size(361, 452);
        propertyGridControl1.TabIndex = 4;
        propertyGridControl1.CustomRecordCellEdit += propertyGridControl1_CustomRecordCellEdit;
        propertyGridControl1.CellValueChanged += propertyGridControl1_CellValueChanged;
        // 
        // repositoryItemComboBoxLineSelection
        // 
        repositoryItemComboBoxLineSelection.AutoHeight = false;
        repositoryItemComboBoxLineSelection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Ellipsis) });
        repositoryItemComboBoxLineSelection.Name = "repositoryItemComboBoxLineSelection";
        repositoryItemComboBoxLineSelection.TextEditStyle = TextEditStyles.DisableTextEditor;
        repositoryItemComboBoxLineSelection.SelectedValueChanged += repositoryItemComboBoxLineSelection_SelectedValueChanged;
        repositoryItemComboBoxLineSelection.ButtonClick += repositoryItemComboBoxLineSelection_ButtonClick;
        repositoryItemComboBoxLineSelection.EditValueChanged += repositoryItemComboBoxLineSelection_EditValueChanged;
        // 
        // repositoryItemComboBoxSymbol2dCatalougeLine
        // 
        repositoryItemComboBoxSymbol2dCatalougeLine.AutoHeight = false;
        repositoryItemComboBoxSymbol2dCatalougeLine.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemComboBoxSymbol2dCatalougeLine.Name = "repositoryItemComboBoxSymbol2dCatalougeLine";
        repositoryItemComboBoxSymbol2dCatalougeLine.TextEditStyle = TextEditStyles.DisableTextEditor;
        repositoryItemComboBoxSymbol2dCatalougeLine.EditValueChanged += RepositoryItemComboBoxSymbol2dCatalougeLine_EditValueChanged;
        // 
        // repositoryItemComboBoxSymbolLine
        // 
        repositoryItemComboBoxSymbolLine.AutoHeight = false;
        repositoryItemComboBoxSymbolLine.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemComboBoxSymbolLine.Name = "repositoryItemComboBoxSymbolLine";
        repositoryItemComboBoxSymbolLine.TextEditStyle = TextEditStyles.DisableTextEditor;
        // 
        // repositoryItemComboBoxBmMacros
        // 
        repositoryItemComboBoxBmMacros.AutoHeight = false;
        repositoryItemComboBoxBmMacros.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemComboBoxBmMacros.Name = "repositoryItemComboBoxBmMacros";
        repositoryItemComboBoxBmMacros.TextEditStyle = TextEditStyles.DisableTextEditor;
        // 
        // repositoryItemComboBoxSymbolPoint
        // 
        repositoryItemComboBoxSymbolPoint.AutoHeight = false;
        repositoryItemComboBoxSymbolPoint.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemComboBoxSymbolPoint.Name = "repositoryItemComboBoxSymbolPoint";
        repositoryItemComboBoxSymbolPoint.TextEditStyle = TextEditStyles.DisableTextEditor;
        // 
        // repositoryItemCheckEditSymbolFlag
        // 
        repositoryItemCheckEditSymbolFlag.AutoHeight = false;
        repositoryItemCheckEditSymbolFlag.Caption = "";
        repositoryItemCheckEditSymbolFlag.Name = "repositoryItemCheckEditSymbolFlag";
        // 
        // repositoryItemComboBoxSymbol2dCatalougePoint
        // 
        repositoryItemComboBoxSymbol2dCatalougePoint.AutoHeight = false;
        repositoryItemComboBoxSymbol2dCatalougePoint.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemComboBoxSymbol2dCatalougePoint.Name = "repositoryItemComboBoxSymbol2dCatalougePoint";
        repositoryItemComboBoxSymbol2dCatalougePoint.TextEditStyle = TextEditStyles.DisableTextEditor;
        repositoryItemComboBoxSymbol2dCatalougePoint.EditValueChanged += RepositoryItemComboBoxSymbol2dCatalougePoint_EditValueChanged;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
        Root.Name = "Root";
        Root.Size = new System.Drawing.Size(385, 502);
        Root.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = propertyGridControl1;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(365, 456);
        layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = simpleButtonBuild;
        layoutControlItem2.Location = new System.Drawing.Point(0, 456);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new System.Drawing.Size(365, 26);
        layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem2.TextVisible = false;
        // 
        // xctrlSymbolAxis
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "xctrlSymbolAxis";
        Size = new System.Drawing.Size(385, 502);
        ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(propertyGridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxLineSelection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxSymbol2dCatalougeLine)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxSymbolLine)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxBmMacros)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxSymbolPoint)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEditSymbolFlag)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxSymbol2dCatalougePoint)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
        ResumeLayout(false);
    }
    #endregion

    private System.ComponentModel.IContainer components = null;
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private PropertyGridControl propertyGridControl1;
    private LayoutControlItem layoutControlItem1;
    /// <summary>
    /// Combo shared by the Axis, LineLeft and LineRight rows; its ellipsis, selection and
    /// edit-value events drive picking, highlighting and posting.
    /// </summary>
    private RepositoryItemComboBox repositoryItemComboBoxLineSelection;
    private RepositoryItemComboBox repositoryItemComboBoxSymbol2dCatalougeLine;
    private RepositoryItemComboBox repositoryItemComboBoxSymbolLine;
    private SimpleButton simpleButtonBuild;
    private LayoutControlItem layoutControlItem2;
    private RepositoryItemComboBox repositoryItemComboBoxBmMacros;
    private RepositoryItemComboBox repositoryItemComboBoxSymbolPoint;
    private RepositoryItemCheckEdit repositoryItemCheckEditSymbolFlag;
    private RepositoryItemComboBox repositoryItemComboBoxSymbol2dCatalougePoint;
}
