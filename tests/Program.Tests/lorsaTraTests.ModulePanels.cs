/*
 * Each test drives a panel of the main window through the shared lorsaTraStart fixture: it opens a
 * project by name, activates modules, builds the data the panel works on, then clicks a ribbon
 * button or control that is often reached as a private field by reflection. The dialogs that click
 * raises are handled in Dialogs.Answer callbacks, which read, edit and close each form, and the
 * model is checked after Answer returns. Global state the tests change is put back in finally
 * blocks, because xUnit hands every test of the class the same fixture and later tests would
 * otherwise see it. This includes the thread culture, the sewer data, the bill of quantities, the
 * CAD layers and the start-up phase flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Panels of the main window's modules that the ribbons and navigations open: the sewer
    /// navigation's 3D objects page, the sewer completion grades, the CAD layer view, the layer
    /// manager's layer editor and the survey data import's report.
    /// </summary>
    public class lorsaTraModulePanelTests : IClassFixture<lorsaTraStart>
    {
        /// <summary>
        /// Shared by all tests of this class through IClassFixture, so projects, modules and
        /// singletons left by one test are still there for the next.
        /// </summary>
        private readonly lorsaTraStart _start;

        public lorsaTraModulePanelTests(lorsaTraStart start)
        {
            _start = start;
        }

        /// <summary>
        /// The sewer navigation's visibility page: choosing detailed parts as the 3D drawing of
        /// the net rebuilds the manholes' 3D parts.
        /// </summary>
        [Fact]
        public void SewerNavigation_3DObjectsChoice_Rebuilds3DParts()
        {
            _start.Open("Kanal3D", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyKM);
            // The sewer data is reset with iniData before the manholes are built, so only the two
            // manholes and the pipe made here exist.
            var sewer = global::WeldeLin.WeldeLin.Get();
            sewer.iniData(true);
            var manhole = WeldeLinTests.Manhole("D1", 0, 100);
            WeldeLinTests.Pipe(manhole, WeldeLinTests.Manhole("D2", 30, 99.7));
            // Copied with ToList so the comparison below still holds the old parts if the
            // manhole's collection is refilled in place.
            var before = manhole._Objects3D.ToList();
            // The page the navigation loads into its visibility group.
            var page = (Control)typeof(lorsaTra.xctrleasyKMNavigation).GetField("ctrl3Dobjects", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_start.Form.__ctrleasyKM);
            var choice = Dialogs.Named<RadioGroup>(page, "radioGroup3DType");
            try
            {
                // Setting EditValue runs the page's change handler as a user's choice would. The
                // checks then want the sewer's draw type changed and every 3D part of the manhole
                // to be a new object.
                choice.EditValue = global::WeldeLin.draw3DTypes.partsDetail;
                Assert.Equal(global::WeldeLin.draw3DTypes.partsDetail, sewer.draw3DType);
                Assert.NotEmpty(manhole._Objects3D);
                Assert.DoesNotContain(manhole._Objects3D, part => before.Contains(part));
            }
            finally
            {
                // Puts the choice back to parts and clears the sewer data, so later tests in the
                // fixture do not inherit detailed parts or these manholes.
                choice.EditValue = global::WeldeLin.draw3DTypes.parts;
                sewer.clearAllData(true);
            }
        }

        /// <summary>
        /// The base ribbon's OBMENO import: a point of the chosen file imported into the point
        /// store; the store's messages of the import stand under its name in "Fehler und Warnungen".
        /// </summary>
        [Fact]
        public void SurveyImport_PointStoreMessagesReported()
        {
            // Saved and set to de-DE, since the report's German messages are compared as text. It
            // is restored in finally even when an assertion fails.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                _start.Open("Vermessung", true);
                string file = Path.Combine(_start.Dir, "Aufmass.xml");
                // One point with East 512, North 2040 and Elevation 101. The point store's
                // messages and the Y check below rest on it.
                File.WriteAllText(file, "<PointPointList><Point><PointMax>1</PointMax><Attributes><Element><AttributesPoint><WGS84>"
                    + "<East>512</East><North>2040</North><Elevation>101</Elevation></WGS84></AttributesPoint></Element></Attributes></Point></PointPointList>");
                // BasisImexItemMTSPAL is private, so the button is fetched by reflection from the
                // ribbon's instance.
                var button = (BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasisImportExport).GetField("BasisImexItemMTSPAL", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lorsaTra.Basis.xRibbonBasisImportExport._Instance);
                // EnterFile answers the file chooser that the click opens with the path written
                // above.
                Dialogs.Answer(button.PerformClick, Dialogs.EnterFile(file));
                // Single fails if an import dialog from an earlier test is still open, so each
                // test must close its own.
                Form import = Application.OpenForms.OfType<lorsaTra.frmDialog>().Single(f => Dialogs.All(f).OfType<lorsaTra.Basis.xctrlVermessungsDatenImport>().Any());
                var targets = Dialogs.Named<CheckedListBoxControl>(import, "checkedListBoxControl_ImportNach");
                // Both stores, which the import takes without asking.
                targets.SetItemChecked(0, true);
                targets.SetItemChecked(1, true);
                List<string> report = new List<string>();
                // Every form shown during OK is closed. Only "Fehler und Warnungen" is recorded,
                // as one string per group box: its title, then each list item, joined by "|".
                Dialogs.Answer(Dialogs.Named<SimpleButton>(import, "button_Okay").PerformClick, f =>
                {
                    if (f.Text == "Fehler und Warnungen")
                        report.AddRange(Dialogs.All(f).OfType<GroupControl>().Select(g => g.Text + "|" + string.Join("|", Dialogs.All(g).OfType<ListBoxControl>().Single().Items.Cast<object>())));
                    f.Close();
                });
                // One group for the point store with two info lines. Nothing is reported for the
                // line store.
                Assert.Equal(new[] { "Punktspeicher|Info: 1 Punkte aus der Import-Datei wurden importiert|Info:      '' ist in den Punktspeicher eingefügt worden." }, report);
                // Single also checks that the import added exactly one point to the current group.
                // Its Y is the file's North value.
                var point = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup.GetPointList().Single();
                Assert.Equal(2040, point.Y);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The sewer ribbon's evaluation of completion grades: a pipe driven to station 12.5 by
        /// March, evaluated at a deadline in April, earns its price per metre for that length
        /// (from the first manhole's wall).
        /// </summary>
        [Fact]
        public void SewerCompletionGrades_RevenueAtDeadline()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            _start.Open("Fertigstellung", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyKM);
            var sewer = global::WeldeLin.WeldeLin.Get();
            // Reset first so the pipe built below is the only one the evaluation sees.
            sewer.iniData(true);
            var manhole = WeldeLinTests.Manhole("E1", 0, 100);
            var pipe = WeldeLinTests.Pipe(manhole, WeldeLinTests.Manhole("E2", 30, 99.7));
            // A planned period that ends at station 12.5. The returned message becomes the
            // assertion's text if the period is refused.
            Assert.True(pipe.AddFinalPeriod(new global::WeldeLin.GARVOTOR_Finalization { toStat = 12.5, toDate = new DateTime(2026, 3, 20) }, global::WeldeLin.FinalType.planed, out string message), message);
            // Ties the pipe's Rohr quantity to the OZ of the position added below, so the
            // evaluation finds its unit price.
            pipe.setIndividualOZByType(pipe.Nummer, global::WeldeLin.isl_mengenTypen.Rohr, "01.02.0040");
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                // The mask has to be set before AddPosition so the OZ can be split into its steps.
                // The test expects AddPosition to return no entries for a valid position.
                lv.OZMask.Mask = "1122PPPP";
                // A unit price of 40 per metre is the rate the expected revenue uses.
                Assert.Empty(lv.AddPosition(new sytaTec.PositionStufe { ValueOZ = "01.02.0040", Kurztext = "Rohr", Einzelpreis = 40, Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m") }));
                var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyKM_Kanal).GetField("barButtonItemFertigstellungsgradeAuswerten", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyKM_Kanal._Instance);
                string revenue = null;
                bool entered = false;
                // The callback runs for each form shown while the button's click is handled, not
                // just once.
                Dialogs.Answer(button.PerformClick, f =>
                {
                    var evaluation = Dialogs.All(f).OfType<lorsaTra.easyKM.xctrlFertigstellungsgradeAuswerten>().FirstOrDefault();
                    // Other boxes (the evaluation's list of positions without price) are closed.
                    if (evaluation == null) { f.Close(); return; }
                    // Guards against a second call for the same evaluation form, so the deadline
                    // is set and the form closed only once.
                    if (entered) return;
                    entered = true;
                    // Entered from the dialog's own loop, as a box shown within the answering timer's tick brings Mono down.
                    f.BeginInvoke((Action)(() =>
                    {
                        // The deadline is later than the end of the period, so the whole driven
                        // length counts. The revenue box is read after the date change has
                        // recomputed it.
                        Dialogs.Named<DateEdit>(evaluation, "dateEditStichtag").EditValue = new DateTime(2026, 4, 1);
                        revenue = Dialogs.Named<TextEdit>(evaluation, "textEditErloes").Text;
                        f.Close();
                    }));
                });
                // Length runs from the first manhole's wall: with a BasisDurchmesser of 1.0, (12.5
                // − 0.5) × 40 = 480, formatted under de-DE as "480,00".
                Assert.Equal(((12.5 - manhole.BasisDurchmesser / 2) * 40).ToString("0.00"), revenue);
            }
            finally
            {
                // The bill of quantities and the sewer data are singletons shared by all tests, so
                // they are emptied and the mask cleared.
                lv.Clear();
                lv.OZMask.Mask = "";
                sewer.clearAllData(true);
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The CAD ribbon's layer manager lists the drawing's layers with their visibility; a
        /// layer unchecked there is hidden, and its line is no longer drawn.
        /// </summary>
        [Fact]
        public void CadLayerView_LayerUnchecked_LineNotDrawn()
        {
            _start.Open("Layer", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyCAD);
            var model = lorlaVex.cadDataConnection._Instance.GetSimpleModel();
            // Makes sure the standard layer "0" exists. The listing below expects it first and
            // still visible.
            model.CheckStandardLayer();
            var layer = new lorlaVex.cadDataLayerDefinition("Böschung");
            model.GlobalLayerCollection.AddLayer(layer);
            // Made current so the line added next is placed on "Böschung".
            model.SetCurrentLayer(layer);
            // A 10-unit line from (0,0) to (10,0). It is the only object on the new layer.
            var line = new lorlaVex.cadDataCurveNamedLineSpecialVersion();
            line.InternalLine.AddPoint(0, 0, 0, 0);
            line.InternalLine.AddPoint(10, 0, 0, 0);
            model.AddToModelSpace(line);
            var gl = lorlaVex.cadDataConnection._Instance.GetDrawDataBuffer().OwnGL2D;
            // Clears the 2D buffer, draws the whole model into it and counts the objects. Hiding a
            // layer should lower this count.
            int Drawn()
            {
                gl.Clear();
                model.drawCadObject(new lorlaVex.cadDataModelContainerDrawContext { InternalGL = gl });
                return gl.listOfObjects.Count;
            }
            // Count with both layers visible, taken before the layer manager opens.
            int shown = Drawn();
            var button = (BarButtonItem)typeof(lorsaTra.easyCAD.xRibbonEasyCAD).GetField("barButtonItem_LAYERMANAGER", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lorsaTra.easyCAD.xRibbonEasyCAD._Instance);
            List<string> listed = null;
            try
            {
                Dialogs.Answer(button.PerformClick, f =>
                {
                    var view = Dialogs.All(f).OfType<lorsaTra.easyCAD.xctrlEasyCADLayeransicht>().FirstOrDefault();
                    if (view == null) { f.Close(); return; }
                    // Rows are read only on the first call, so the later calls that come while the
                    // list changes do not overwrite them.
                    if (listed != null) return;
                    var layers = Dialogs.Named<CheckedListBoxControl>(view, "checkedListBoxControlLayer");
                    // Each entry is "layer name|checked".
                    listed = Enumerable.Range(0, layers.ItemCount).Select(i => layers.GetItemText(i) + "|" + layers.GetItemChecked(i)).ToList();
                    // Clicked from the dialog's own loop; the list reports the check after it shows.
                    f.BeginInvoke((Action)(() => { layers.SetItemChecked(1, false); f.BeginInvoke((Action)f.Close); }));
                });
                // Index 1, the item unchecked above, is "Böschung". Only that layer is expected to
                // be hidden afterwards.
                Assert.Equal(new[] { "0|True", "Böschung|True" }, listed);
                Assert.False(layer.IsVisible);
                Assert.True(model.GlobalLayerCollection.GetLayerByName("0").IsVisible);
                Assert.True(Drawn() < shown);
            }
            finally
            {
                // Removes the line and the layer and resets the current layer, because the CAD
                // model is shared with other tests.
                model.GlobalModelSpace.GetEntityList().Remove(line);
                model.GlobalLayerCollection.RemoveLayer(layer);
                model.SetCurrentLayerToFirst();
            }
        }

        /// <summary>
        /// The layer manager (docked by the ribbon's "Sachdaten" page) lists the project's CAD
        /// layer; its context menu's "Ändern" shows the layer's properties in a dialog, and the
        /// selectability set there to false is the layer's.
        /// </summary>
        [Fact]
        public void LayerManagerChange_SelectableSetInGrid_SetOnLayer()
        {
            _start.Open("Ebenen", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            // GetOrCreateLayer keeps the test from failing if "Bestand" is already left over from
            // an earlier test.
            var entry = caltaBex.projectCadLayerTool._Instance.GetOrCreateLayer("Bestand", 0);
            var manager = lorsaTra.xctrlBasisEbenenverwaltung.Instance;
            var ribbon = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl");
            // Selecting the "Sachdaten" page is what docks the layer manager.
            ribbon.SelectedPage = ribbon.PageCategories.GetCategoryByName("easyGR").Pages.Cast<DevExpress.XtraBars.Ribbon.RibbonPage>().Single(p => p.Text == "Sachdaten");
            var tree = manager.GetMainTreeList();
            DevExpress.Utils.Menu.DXPopupMenu menu = null;
            // Catches the menu the tree is about to show, so the test can click its items
            // directly.
            DevExpress.XtraTreeList.PopupMenuShowingEventHandler shows = (s, e) => menu = e.Menu;
            tree.PopupMenuShowing += shows;
            try
            {
                // The tree is filled as at the end of the start-up after a granted licence.
                caltaBex.projectManagermentInterface.MainApplicationStartupPhaseActive = false;
                // Rebuilds the tree's nodes now that the start-up flag is off, so the new layer
                // has a row.
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                // Focusing the layer's node makes its row the grid's current row, whose cell is
                // then clicked.
                tree.FocusedNode = tree.FindNode(n => (n.Tag as torvaRel.CommonDataObjectNode)?.InternalObject == entry);
                // Right-clicked on the layer's row, through the rows' own mouse handling.
                var rows = Dialogs.All(tree).OfType<DataGridView>().Single();
                // The click lands 60 pixels into the first cell, halfway down, inside the layer's
                // row.
                var cell = rows.GetCellDisplayRectangle(0, rows.CurrentCell.RowIndex, false);
                // OnMouseDown is protected, so it is called by reflection. This lets the row's own
                // right-click handling raise PopupMenuShowing.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.Left + 60, cell.Top + cell.Height / 2, 0) });
                var shown = Dialogs.Answer(menu.Items.Single(i => i.Caption == "Ändern").PerformClick, f =>
                {
                    var grid = Dialogs.All(f).OfType<PropertyGrid>().Single();
                    // IsSelectable is looked up among the siblings of the selected property, that
                    // is, in the same category.
                    var item = grid.SelectedGridItem.Parent.GridItems.Cast<GridItem>().Single(i => i.Label == "IsSelectable");
                    item.Select();
                    // Set through the PropertyDescriptor on the selected object, which is the
                    // write the grid's editor would make.
                    item.PropertyDescriptor.SetValue(grid.SelectedObject, false);
                    f.Close();
                });
                // The context menu stays open after its item runs, so it is closed here.
                menu.HidePopup();
                // The dialog's title, the layer's name, is what Answer records for the one form
                // shown.
                Assert.Equal(new[] { "Bestand|" }, shown);
                Assert.False(entry.IsSelectable);
            }
            finally
            {
                tree.PopupMenuShowing -= shows;
                // Puts the start-up flag back to true, the value other tests expect.
                caltaBex.projectManagermentInterface.MainApplicationStartupPhaseActive = true;
            }
        }

        /// <summary>
        /// The base ribbon's OBMENO import of the same file twice into both stores: the second
        /// import's point group and line group, whose name "Import" is taken, are numbered
        /// "Import_000".
        /// </summary>
        [Fact]
        public void SurveyImport_Twice_SecondGroupsNumbered()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                _start.Open("Vermessung2", true);
                string file = Path.Combine(_start.Dir, "Aufmass2.xml");
                File.WriteAllText(file, "<PointPointList><Point><PointMax>1</PointMax><Attributes><Element><AttributesPoint><WGS84>"
                    + "<East>512</East><North>2040</North><Elevation>101</Elevation></WGS84></AttributesPoint></Element></Attributes></Point></PointPointList>");
                var button = (BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasisImportExport).GetField("BasisImexItemMTSPAL", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lorsaTra.Basis.xRibbonBasisImportExport._Instance);
                // On the second pass the name "Import" is already taken in both stores, so each
                // store has to number its new group.
                for (int i = 0; i < 2; i++)
                {
                    Dialogs.Answer(button.PerformClick, Dialogs.EnterFile(file));
                    Form import = Application.OpenForms.OfType<lorsaTra.frmDialog>().Single(f => Dialogs.All(f).OfType<lorsaTra.Basis.xctrlVermessungsDatenImport>().Any());
                    var targets = Dialogs.Named<CheckedListBoxControl>(import, "checkedListBoxControl_ImportNach");
                    targets.SetItemChecked(0, true);
                    targets.SetItemChecked(1, true);
                    // Every form shown after OK, the report included, is simply closed.
                    Dialogs.Answer(Dialogs.Named<SimpleButton>(import, "button_Okay").PerformClick, f => f.Close());
                }
                var project = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject;
                Assert.Contains("Import_000", project.PointSource.InternalData.PointGroupList.Select(g => g.GroupName));
                Assert.Contains("Import_000", project.LineSource.LineGroupList.Select(g => g.Name));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The layer manager's context menu on a category row: "Alle ausblenden" unchecks the
        /// project's top-level categories.
        /// </summary>
        [Fact]
        public void LayerManagerHideAll_TopCategoriesUnchecked()
        {
            _start.Open("EbenenAlle", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            caltaBex.projectCadLayerTool._Instance.GetOrCreateLayer("Bestand", 0);
            var manager = lorsaTra.xctrlBasisEbenenverwaltung.Instance;
            var ribbon = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl");
            ribbon.SelectedPage = ribbon.PageCategories.GetCategoryByName("easyGR").Pages.Cast<DevExpress.XtraBars.Ribbon.RibbonPage>().Single(p => p.Text == "Sachdaten");
            var tree = manager.GetMainTreeList();
            DevExpress.Utils.Menu.DXPopupMenu menu = null;
            DevExpress.XtraTreeList.PopupMenuShowingEventHandler shows = (s, e) => menu = e.Menu;
            tree.PopupMenuShowing += shows;
            try
            {
                caltaBex.projectManagermentInterface.MainApplicationStartupPhaseActive = false;
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                // The top-level categories are the children of the first root node. The list is
                // kept so the same nodes are checked after the click.
                var categories = tree.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().ToList();
                // At least one category has to start checked, or the assertion after "Alle
                // ausblenden" would prove nothing.
                Assert.Contains(categories, n => n.Checked);
                // Only a node tagged with a CommonDataObjectNode is taken as the row to
                // right-click.
                tree.FocusedNode = categories.First(n => n.Tag is torvaRel.CommonDataObjectNode);
                var rows = Dialogs.All(tree).OfType<DataGridView>().Single();
                var cell = rows.GetCellDisplayRectangle(0, rows.CurrentCell.RowIndex, false);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.Left + 60, cell.Top + cell.Height / 2, 0) });
                // PerformClick runs the item's action directly. The menu is then closed by hand.
                menu.Items.Single(i => i.Caption == "Alle ausblenden").PerformClick();
                menu.HidePopup();

                Assert.All(categories, n => Assert.False(n.Checked));
            }
            finally
            {
                tree.PopupMenuShowing -= shows;
                caltaBex.projectManagermentInterface.MainApplicationStartupPhaseActive = true;
            }
        }
    }
}
