/*
 * A docked user control with three tabs, where the user creates areas, lines or point symbols in
 * the graphics module. The constructor builds the designer layout and a shared values tooltip. It
 * then fills the symbol tab with four height-option buttons and adds one LineFactory each to the
 * line tab and the area tab. Finished lines and areas are checked for vertex count, converted by
 * CreateGmLine and handed to gmModuleUI, and the node trees are then refreshed. Closing the
 * hosting form sets a flag and cancels any running graphics function.
 */
namespace lorsaTra.easyGM
{
    using zendaZa;
    using zendaZa.Interactive;
    using static zendaZa.torvaRel.ContextControlManagement;
    using torvaRel;
    using solsaBex;
    using calvaTec.DataStructures;
    using calvaTec;
    using lorlaZa;
    using sytaTec;
    using gardeZo;
    using caltaBex;
    using fennoNor.Extensions.Generic;
    using zalroRia;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using valtenia.VectorGeometry;

    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;

    using LineConstructionProto;

    using static calvaTec.gmModuleUI;

    public partial class GmObjectFactory : XtraUserControl, IControlState
    {
        /// <summary>
        /// Height-option buttons of the symbol tab. Current computes the height of each placed
        /// symbol, and the other entries serve as the fallback choices offered when it yields none.
        /// </summary>
        private readonly LineFactoryControlExtensions.LineFactoryControlState<IHeightOptions> _symbolHeightOptions;

        private readonly graphicDataSourceModule _graphicDataSourceModule;

        private readonly InteractiveValuesTooltip _valuesTooltip;
        /// <summary>
        /// Set only by ICallControlEventFormClose and read back by IsControlClosed.
        /// </summary>
        private bool _isClosed = false;

        public GmObjectFactory(graphicDataSourceModule graphics, IReadOnlyList<isl_interface_dgmHorizon> horizons, IReadOnlyList<CommonDataPointGroupBase> pointGroups)
        {
            // Must run first, because the following code uses toolTipController and the designer
            // layout groups.
            this.InitializeComponent();

            this._graphicDataSourceModule = graphics;
            this._valuesTooltip = new InteractiveValuesTooltip(this.toolTipController);

            // The tooltip is created here rather than added to components, so it is disposed
            // together with this control.
            this.Disposed += (sender, args) => this._valuesTooltip.Dispose();

            LookAndFeel.UseDefaultLookAndFeel = false;
            LookAndFeel.SkinName = "Oppenheimer";


            const int interactiveOptionsIconSize = 40;

            var horizonRepo = LineFactory.CreateHorizonRepo(horizons, graphics);

            // Four height modes, each with an F-key hint in its caption. The terrain-model button
            // is enabled only when at least one horizon is passed, so an empty horizons list
            // disables it.
            var heightControls = new ILineFactoryControl<IHeightOptions>[]
                {
                    new LineFactory.LineFactoryButton<IHeightOptions>(
                        new LineFactory.HeightFromOriginalOptions(), DefaultLineCreationControls.HeightFromPoint, $"Höhe{Environment.NewLine}ab Ursprung{Environment.NewLine}aus Modell Komplett (F2)",
                        LineFactory.GetImage(DefaultLineCreationControls.HeightFromPoint),
                        interactiveOptionsIconSize),
                    new LineFactory.LineFactoryButton<IHeightOptions>(
                        new LineFactory.FixedHeightOptions(), DefaultLineCreationControls.HeightFromUserInput, $"Höhe{Environment.NewLine}fest vorgegeben{Environment.NewLine}für alle Objekte (F3)",
                        LineFactory.GetImage(DefaultLineCreationControls.HeightFromUserInput),
                        interactiveOptionsIconSize),
                    new LineFactory.LineFactoryButton<IHeightOptions>(
                        new LineFactory.HeightFromTextOptions(graphics), DefaultLineCreationControls.HeightFromText, $"Höhe{Environment.NewLine}aus Textwerten (F5)",
                        LineFactory.GetImage(DefaultLineCreationControls.HeightFromText),
                        interactiveOptionsIconSize),
                    new LineFactory.LineFactoryButton<IHeightOptions>(
                        new LineFactory.DgmHeightOptions(horizonRepo), DefaultLineCreationControls.HeightFromDgm, $"Höhe{Environment.NewLine}ab Ursprung{Environment.NewLine}aus digitalem Geländemodell (F9)",
                        LineFactory.GetImage(DefaultLineCreationControls.HeightFromDgm),
                        interactiveOptionsIconSize).AsEnabled(horizons.Count > 0)
                };

            // The first delegate creates a group above the symbol list for the buttons, and the
            // second adds further items to the symbol tab. The returned state tracks which button
            // is selected.
            this._symbolHeightOptions = heightControls
                .AddLineFactoryControls(() => this.layoutControlGroupSymbol.AddGroup(this.layoutControlItem1, InsertType.Top), this.layoutControlGroupSymbol.AddItem);

            // Preselects the height-from-original button, so Current is set before the first
            // symbol is placed.
            this._symbolHeightOptions.Select(heightControls.First());
            this._symbolHeightOptions
                .PropertyGridLayoutItem
                .SetHeight(65);

            // The splitter below the property grid lets the user resize the options area against
            // the symbol list.
            this.layoutControlGroupSymbol.AddItem(new SplitterItem(), this._symbolHeightOptions.PropertyGridLayoutItem, InsertType.Bottom);

            // Runs after the tabs exist, because the factories are placed into the line and area
            // groups.
            this.InitializeLineFactories(graphics, horizons, pointGroups);
        }

        public void ICallControlEventFormClose()
        {
            this._isClosed = true;

            // Stops any interactive function still running in the graphics module; a null module
            // is skipped.
            this._graphicDataSourceModule?.CancelCurrentFunction();
        }

        public bool IsControlClosed()
        {
            return this._isClosed;
        }

        private void InitializeLineFactories(graphicDataSourceModule graphics, IEnumerable<isl_interface_dgmHorizon> horizons, IEnumerable<CommonDataPointGroupBase> pointGroups)
        {
            // In the designer no graphics data exists, so no factories are built.
            if (this.DesignMode)
            {
                return;
            }

            // BeginUpdate and EndUpdate batch both item insertions into a single layout pass.
            this.layoutControl1.BeginUpdate();

            var lineFactoryControl = new LineFactory(graphics, horizons, pointGroups)
            {
                Dock = DockStyle.Fill
            };

            lineFactoryControl.LineCreated += this.LineFactory_LineCreated;
            // Both factories share one tooltip, so drawing and cancelling in either tab update the
            // same popup.
            lineFactoryControl.DrawingInteractiveValues += this._valuesTooltip.Draw;
            lineFactoryControl.ConstructionCancelled += this._valuesTooltip.Hide;
            var lineItem = this.layoutControlGroupLine.AddItem();
            lineItem.Control = lineFactoryControl;
            lineItem.TextVisible = false;

            var areaFactory = new LineFactory(graphics, horizons, pointGroups)
            {
                Dock = DockStyle.Fill
            };

            areaFactory.LineCreated += this.AreaFactory_LineCreated;
            areaFactory.DrawingInteractiveValues += this._valuesTooltip.Draw;
            areaFactory.ConstructionCancelled += this._valuesTooltip.Hide;
            var areaItem = this.layoutControlGroupArea.AddItem();
            areaItem.Control = areaFactory;
            areaItem.TextVisible = false;

            this.layoutControl1.EndUpdate();
        }

        /// <summary>
        /// Vertices keep their order. When GetOriginal returns a different object, that existing
        /// point is linked with the vertex radius; otherwise a new point is built from the vertex
        /// X, Y, Z and radius.
        /// </summary>
        private static gmGeometricLine CreateGmLine(CommonDataNamedLine line)
        {
            var gmLine = new gmGeometricLine();

            foreach (var controllerVertex in line.VertexList)
            {
                var pOriginal = (CommonDataNamedPoint)controllerVertex.GetOriginal();
                if (!ReferenceEquals(controllerVertex, pOriginal))
                {
                    gmLine.AddPoint(pOriginal, controllerVertex.Radius);
                }
                else
                {
                    var dNew = gmLine.AddNewPoint(controllerVertex.X, controllerVertex.Y, controllerVertex.Z, controllerVertex.Radius);
                }
            }
            return gmLine;
        }

        /// <summary>
        /// Buffered nodes are refreshed before module nodes, and the UI tree is reloaded last from
        /// that refreshed state.
        /// </summary>
        private void UpdateModule()
        {
            gmModuleInterface._Instance.RefreshBufferedNodes();
            gmModuleInterface._Instance.RefreshModuleNodes();
            gmModuleUI._Instance.ReloadNodes();
        }

        private void AreaFactory_LineCreated(object sender, LineCreatedEventArgs e)
        {
            // Hidden before validation, so the tooltip also disappears when the input is rejected.
            this._valuesTooltip.Hide();

            // An area needs at least three vertices; two vertices show the error and nothing is
            // created.
            if (e.Line.GetVertexCount() < 3)
            {
                garvotorMessageBox.ShowMessage("Es wurden nicht genügend Messpunkte angegeben, um eine Fläche zu berechnen.", "Fehler");
                return;
            }

            var res = gmModuleUI._Instance.CreateArea(CreateGmLine(e.Line), out _);
            // The refresh follows every creation attempt that passed the vertex check.
            this.UpdateModule();
        }

        private void LineFactory_LineCreated(object sender, LineCreatedEventArgs e)
        {
            this._valuesTooltip.Hide();
            // A line needs at least two vertices; a single vertex shows the error.
            if (e.Line.GetVertexCount() < 2)
            {
                garvotorMessageBox.ShowMessage("Es wurden nicht genügend Messpunkte angegeben, um eine Linie berechnen.", "Fehler");
                return;
            }

            var res = gmModuleUI._Instance.CreateLine(CreateGmLine(e.Line), out _);
            this.UpdateModule();
        }

        private void xctrlKonstruktionSymboleSelektion2_CreatingSymbol(object sender, xctrlKonstruktionSymboleSelektion.CreatingSymbolEventArgs e)
        {
            // The selection must be set before CreatePointsymbol, which creates the symbol from
            // it.
            gmModuleUI._Instance.SetCurrentSymbolSelection(e.Catalog,
                                                           e.Symbol, e.Symbol3D, e.ComponentType);
            // The callback receives the chosen coordinate and the symbol and sets the symbol's
            // final position. The node refresh runs only when CreatePointsymbol returns true.
            if (gmModuleUI._Instance.CreatePointsymbol(out _, this, "", null, null, (coord, symbolL) =>
            {
                // Coordinates that are not already a Point are wrapped in one.
                var c = coord as Point ?? new Point(coord);
                var heightOpt = this._symbolHeightOptions.Current.Options.CalculateHeight(c);
                // When the current option returns null, AlternativeHeight receives copies of the
                // other options and asks the user; its out value fills this index.
                int? heightOptionIndex = null;

                // Fallback wenn keine Höhenoption gesetzt:
                var heightFromOtherWigets = heightOpt ?? gardeZo.PolyCreation.AlternativeHeight.GetHeight(this._symbolHeightOptions.All.Except(this._symbolHeightOptions.Current).Select(control => control.Copy()).AsReadOnly(),
                    c, "Gleiche Höhenoption benutzen (Jam auf Abbruch)", 0, this, this._graphicDataSourceModule, out heightOptionIndex, null);

                // With no height from either source, the callback leaves the symbol unchanged.
                if (!heightFromOtherWigets.HasValue)
                {
                    return;
                }

                // A named point whose Z equals the height is linked, so the insert point follows
                // that point. For example, Z 12.5 with height 12.5 links it, while height 13.0
                // only sets the coordinates.
                if (c is CommonDataNamedPoint commonDataNamedPoint && c.Z == heightFromOtherWigets.Value)
                {
                    symbolL.InsertPoint.SetLink(commonDataNamedPoint);
                    symbolL.InsertPoint.UpdateCoordinatesWithOriginal();
                }
                else
                {
                    symbolL.setCoord(c.X, c.Y, heightFromOtherWigets.Value);
                }
            }))
            {
                this.UpdateModule();
            }
            // Marked handled after every attempt, whether or not a symbol was created.
            e.Handled = true;
        }
    }
}
