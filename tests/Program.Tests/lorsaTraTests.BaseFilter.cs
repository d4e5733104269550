/*
 * Drives the volume management (filter grid) and 3D body screens through their own controls and
 * checks the model they change. Each test opens a named project through the shared start fixture
 * and builds its data: volumes, lines, catalogue categories or containers. It opens the screen
 * from a bar or ribbon button reached by field lookup or reflection. Dialogs that pop up are
 * handled in Dialogs.Answer callbacks, and the texts it returns are checked as "title|text"
 * entries. Tests share static state: xctrlVolumeObjectFilter.Current, VolumeObjectStorage.Default,
 * the catalogue root and the settings file. Each test closes its window or restores that state in
 * a finally block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GeometrieManager;
using solsaBex;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Base module: the volume management (filter grid) and 3D body screens of the main window,
    /// opened from their commands behind the licence check.
    /// </summary>
    public class lorsaTraBaseFilterTests : IClassFixture<lorsaTraStart>
    {
        /// <summary>
        /// One fixture instance is shared by every test of this class, so each test reopens its own
        /// project instead of relying on what an earlier test left.
        /// </summary>
        private readonly lorsaTraStart _start;

        public lorsaTraBaseFilterTests(lorsaTraStart start)
        {
            _start = start;
            // German culture on the test thread matches the decimal comma of texts typed into
            // fields, such as "0,5" for the footing height.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>A volume between a terrain at 100 and a plane at 102, as a stored volume item (in the open project where none is named).</summary>
        private zalroRia.VolumeObject3DStorageItem NewVolume(string project)
        {
            // A null project skips the open, so a second volume can be added to the project the
            // previous call opened.
            if (project != null) _start.Open(project, true);
            // Both modules are activated before the terrain interface is used to create horizons
            // and volumes.
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            // Square spans the corners (0,0) and (10,10) at one height z, giving a flat 10 x 10
            // horizon.
            GeoExtents3D Square(double z) { var e = new GeoExtents3D(); e.ExtendByCoord(0, 0, z); e.ExtendByCoord(10, 10, z); return e; }
            var ground = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(100), "Urgelände", "11", 0, 0, true);
            var planum = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(102), "Planum", "12", 0, 0, true);
            // The fill volume lies between the surface at 100 and the planum at 102, so it is 2
            // units thick.
            var volume = InterfaceModuleDGM._Instance.IF_createVolume(ground, planum, "Auftrag", true);
            // Single fails unless exactly one stored item wraps the new volume, so a volume that
            // was never stored, or was stored twice, stops the test here.
            return zendaZa.VolumeObjectStorage.Default.VolumeObjects.Single(v => v.VolumeObject3D == volume);
        }

        /// <summary>
        /// Volume management "remove columns": of a volume carrying a user property "Menge", the
        /// property is checked in the picker and OK pressed: the volume no longer carries it.
        /// </summary>
        [Fact]
        public void RemoveColumns_PickedPropertyRemoved()
        {
            var item = NewVolume("VolumenSpalten");
            var menge = new selneVo.PropertyInteger("Menge", 3, "", true);
            // AddProperty must report success; otherwise the later check that the property is gone
            // would prove nothing.
            Assert.True(item.AddProperty(menge));
            // Called without a callback, Answer only opens the screen; the control is then read
            // back through the static Current.
            Dialogs.Answer(() => lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { item }));
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                // The callback sees each form shown during the click; any form that does not hold
                // the property picker is closed so the click can return.
                var shown = Dialogs.Answer(Field<BarButtonItem>(management, "barButtonDelCols").PerformClick, f =>
                {
                    var picker = Dialogs.All(f).OfType<lorsaTra.Basis.Filter.UI.PopUps.xctrlPropertyPicker>().FirstOrDefault();
                    if (picker == null) { f.Close(); return; }
                    var list = Named<DevExpress.XtraEditors.CheckedListBoxControl>(picker, "checkedListBoxControlProperties");
                    // The entry is located through its PropertySelection value; Single fails if
                    // "Menge" is missing from the picker or listed twice.
                    int index = Enumerable.Range(0, list.Items.Count).Single(i => ((lorsaTra.Basis.Filter.UI.PopUps.PropertySelection)list.Items[i].Value).PropertyName == "Menge");
                    list.SetItemChecked(index, true);
                    // OK is queued with BeginInvoke, so it runs from the message loop after this
                    // callback has returned rather than inside it.
                    f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(picker, "simpleButtonOK").PerformClick);
                });
                // Exactly one dialog appears, the picker, with its title and an empty text part.
                Assert.Equal("Eigenschaften auswählen|", shown.Single());
                Assert.False(item.TryGetProperty(menge, out _));
            }
            finally { management.ParentForm.Close(); }
        }
        /// <summary>
        /// Volume management "Werte invertieren (ausgewählt)": two volumes are selected, the menu
        /// item is chosen from the grid's context menu on a "Draw 2D" cell and the question
        /// answered Yes: both volumes' values are flipped.
        /// </summary>
        [Fact]
        public void InvertSelectedBoolValues_BothFlipped()
        {
            var items = new[] { NewVolume("VolumenInvertieren"), NewVolume(null) };
            // The two values are made to differ, so only a true flip of each passes; setting both
            // to one value would leave one of them unchanged.
            items[1].Draw2D = !items[0].Draw2D;
            Dialogs.Answer(Field<BarButtonItem>(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance, "barButtonItemVerwalten").PerformClick);
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                var grid = Dialogs.All(management).OfType<lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid>().Single();
                grid.SelectVolumeObjectItems(items);
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(grid, "volumeObjectGridView");
                DevExpress.Utils.Menu.DXPopupMenu menu = null;
                // The handler captures the menu the grid view builds on the right-click, so its
                // items can be clicked afterwards.
                view.PopupMenuShowing += (s, e) => menu = e.Menu;
                var table = Dialogs.All(grid).OfType<DataGridView>().Single();
                // The rectangle of the "Draw 2D" cell in the first selected row; with false it is
                // the whole cell and not only its visible part.
                var cell = table.GetCellDisplayRectangle(table.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Draw 2D").Index, view.GetSelectedRows()[0], false);
                // The protected OnMouseDown is called through reflection with a right button press
                // at the cell centre, which sends the grid through its normal context-menu path.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
                var before = items.Select(i => i.Draw2D).ToArray();
                // The confirmation is answered Yes; only then are the values changed.
                var shown = Dialogs.Answer(menu.Items["Werte invertieren (ausgewählt)"].PerformClick, f => f.DialogResult = DialogResult.Yes);
                // The menu stays open after the click and is hidden here so it does not remain on
                // screen for later tests.
                menu.Hide();
                // The message counts 2 values, one for each selected volume.
                Assert.Equal("GARVOTOR Baustellenmanager|2 Eigenschaftswerte der Spalte 'Draw 2D' werden umgedreht.\nSollen diese Aenderungen vorgenommen werden?", shown.Single());
                Assert.Equal(before.Select(v => !v), items.Select(i => i.Draw2D));
            }
            finally { management.ParentForm.Close(); }
        }
            /// <summary>
        /// Volume management "catalogue property": with a catalogue category "Bauteil" holding
        /// "Wand", the selected volume is given "Wand" in the tree and OK pressed: the volume carries
        /// the property Bauteil = Wand.
        /// </summary>
        [Fact]
        public void AddCatalogueProperty_ChosenNodeWritten()
        {
            var item = NewVolume("VolumenKatalog");
            // The tree is built as Root, then headline "Bauteil", then content "Wand". Only "Wand"
            // is chosen; its parent's name becomes the property name.
            var root = new fennoNor.garvotorPropertyCategorie { Name = "Root", CategoryType = fennoNor.CategoryTypes.headline };
            var bauteil = root.GetOrAddCategory("Bauteil", root, fennoNor.CategoryTypes.headline);
            var wand = bauteil.GetOrAddCategory("Wand", bauteil, fennoNor.CategoryTypes.content);
            // The catalogue root is static and is reset to null in finally so later tests do not
            // see this catalogue.
            solvino.garvotorPropertyCategoriesTool.RootCategory = root;
            Dialogs.Answer(() => lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { item }));
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                var grid = Dialogs.All(management).OfType<lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid>().Single();
                grid.SelectVolumeObjectItems(new[] { item });
                // This click is not wrapped in Answer. The dialog is then looked up among the open
                // forms, so the click returns while the dialog is still shown.
                Field<BarButtonItem>(management, "barButtonAddPropCategory").PerformClick();
                var form = Application.OpenForms.Cast<Form>().Single(f => Dialogs.All(f).OfType<lorsaTra.xctrlAddPropertyCategory>().Any());
                // Pending messages are processed so the dialog has loaded its tree before the
                // nodes are searched.
                Application.DoEvents();
                var panel = Dialogs.All(form).OfType<lorsaTra.xctrlAddPropertyCategory>().Single();
                var tree = Named<DevExpress.XtraTreeList.TreeList>(panel, "treeList");
                // The node is matched by the category object in its tag, not by its caption.
                tree.SetFocusedNode(tree.NodesIterator.All.Single(n => ((talneRa.DisplayPropertyItem)n.Tag).InternalProperty == wand));
                Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonOK").PerformClick();
                // OK hides the dialog; a dialog still visible would mean the choice was not
                // accepted.
                Assert.False(form.Visible);
                // The value lands in a string property named "Bauteil" on the volume, from the
                // parent category of the chosen node.
                var prop = item.VolumeObject3D.Properties.Get().ListOfProperties.OfType<selneVo.PropertyString>().Single(p => p.Name == "Bauteil");
                Assert.Equal("Wand", prop.GetValue());
            }
            finally
            {
                solvino.garvotorPropertyCategoriesTool.RootCategory = null;
                management.ParentForm.Close();
            }
        }
            /// <summary>
        /// 3D bodies "Wand zusammensetzen": a footing 2 x 2 x 0,5 and then a wall 1 x 0,3 x 2 are
        /// made in the part window from the panel's buttons: the compound holds both, the wall set
        /// on top of the footing and centred on it.
        /// </summary>
        [Fact]
        public void CompoundVolumes_WallStackedOnFooting()
        {
            _start.Open("Wandteile", true);
            // The ribbon button is a private field, so it is read through reflection from the
            // ribbon's single instance.
            var ribbonButton = (BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butWallByElements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance);
            ribbonButton.PerformClick();
            // Single fails unless exactly one open form holds the compound panel.
            var form = Application.OpenForms.Cast<Form>().Single(f => Dialogs.All(f).OfType<lorsaTra.Basis.xCtrlCompoundVolumes>().Any());
            try
            {
                var panel = Dialogs.All(form).OfType<lorsaTra.Basis.xCtrlCompoundVolumes>().Single();
                // AddPart answers any message box with Yes and closes forms without a part editor.
                // It fills length, width and height in the part editor and queues its Create
                // button.
                void AddPart(string button, string length, string width, string height)
                {
                    Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>(panel, button).PerformClick, f =>
                    {
                        if (f is DevExpress.XtraEditors.XtraMessageBoxForm) { f.DialogResult = DialogResult.Yes; return; }
                        var part = Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrl3DPart>().FirstOrDefault();
                        if (part == null) { f.Close(); return; }
                        Named<DevExpress.XtraEditors.TextEdit>(part, "textEditLength").Text = length;
                        Named<DevExpress.XtraEditors.TextEdit>(part, "textEditWidth").Text = width;
                        Named<DevExpress.XtraEditors.TextEdit>(part, "textEditHeight").Text = height;
                        f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(part, "butCreate").PerformClick);
                    });
                }
                // Footing: length 2, width 2, height 0,5 (decimal comma under the culture set in
                // the constructor).
                AddPart("butFoundation", "2", "2", "0,5");
                // Wall: length 1, width 0,3, height 2.
                AddPart("butWall", "1", "0,3", "2");
                var parts = zendaZa.TC_3Dparts.ActCompound.ListOfObjects;
                Assert.Equal(2, parts.Count);
                Assert.IsType<zendaZa.SingleFoundation>(parts[0]);
                // The wall's offset is checked against its placement on top of the footing.
                var offset = parts[1].getParamBaseDef().TranslationPointOffset;
                // dZ 0.5 equals the footing height, so the wall starts on the footing's top face.
                Assert.Equal(0.5, offset.dZ, 3);
                // dX 0.5 = (2 − 1) / 2 and dY 0.85 = (2 − 0.3) / 2: the wall's footprint is
                // centred on the 2 x 2 footing.
                Assert.Equal(0.5, offset.dX, 3);
                Assert.Equal(0.85, offset.dY, 3);
                // The panel's part list shows the same two parts.
                Assert.Equal(2, Named<DevExpress.XtraEditors.ListBoxControl>(panel, "listBoxControlParts").ItemCount);
            }
            finally { form.Close(); }
        }
            /// <summary>
        /// 3D bodies "Tunnel": along a 20 m line at height 100, picked in the main view, stations 0
        /// and 20 with radius 3 are entered and Create pressed: a volume stands in the storage
        /// whose crown stands at the radius above the default
        /// 1 m vertical part, 4 m above the line.
        /// </summary>
        [Fact]
        public void Tunnel_AlongPickedLine_VolumeStored()
        {
            _start.Open("Tunnel", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var line = new torvaRel.CommonDataNamedLine { Name = "Achse" };
            // The axis runs 20 units along x at y 0 and height 100.
            line.AddPoint(0, 0, 100, 0); line.AddPoint(20, 0, 100, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            // The standard line group is made current and the axis added to it, then the line tool
            // refreshes its nodes so the new line can be picked.
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            var ribbonButton = (BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butTunnel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance);
            ribbonButton.PerformClick();
            // The tunnel panel is docked in the right dock panel of the main form; Single fails if
            // it did not open there.
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xCtrlTunnel>().Single();
            try
            {
                // The action redraws and pumps messages for about a second (20 times 50 ms) so the
                // view shows the line, then starts the pick that the click in the main view
                // completes.
                lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Named<DevExpress.XtraEditors.SimpleButton>(panel, "butPickLine").PerformClick();
                }, 10, 0);
                // Stations 0 and 20 are the two ends of the axis, each with radius 3.
                foreach (var station in new[] { "0", "20" })
                {
                    Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditStation").Text = station;
                    Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditRadius").Text = "3";
                    Named<DevExpress.XtraEditors.SimpleButton>(panel, "butAddStation").PerformClick();
                }
                int before = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count;
                Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>(panel, "butCreate").PerformClick);
                // Exactly one volume is added by Create.
                Assert.Equal(before + 1, zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count);
                var volume = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Last().VolumeObject3D;
                Assert.NotEmpty(volume._Container.EnumerateAllTriangles());
                // Highest point 104 = line height 100 + 1 m vertical part + radius 3.
                Assert.Equal(104.0, volume._Container.PointList.Max(p => p.Z), 2);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
        /// <summary>
        /// Volume management directory tree: for a stored volume container, a rule is chosen in the
        /// QTO cell of its group: the container carries the rule and the cell shows it.
        /// </summary>
        [Fact]
        public void DirTree_ContainerGroupQto_RuleStoredAndShown()
        {
            NewVolume("VolumenQto");
            // A named container is added to the storage; AddContainer must succeed for the tree to
            // show a group for it.
            var container = new zalroRia.BasicVolumeObjectStorageItemContainer("Baugrube", true);
            Assert.True(zendaZa.VolumeObjectStorage.Default.AddContainer(container));
            Dialogs.Answer(Field<BarButtonItem>(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance, "barButtonItemVerwalten").PerformClick);
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                var tree = Field<DevExpress.XtraTreeList.TreeList>(Field<lorsaTra.Basis.Filter.UI.xctrlVolumeDirTree>(management, "VolumeDirTree"), "treeList");
                // The node is the group row whose record is bound to this container.
                var node = tree.FindNode(n => (tree.GetDataRecordByNode(n) as zalroRia.IVolumeObjectItemGroupByContainer)?.Container == container);
                var rule = new solvino.ComponentQtoRule { Name = "Boden" };
                // Setting the QTO cell goes through the tree's data binding, the path an edit in
                // the cell takes.
                tree.SetRowCellValue(node, "QtoType", rule);
                // The rule reaches the container object itself, the same instance and not a copy.
                Assert.Same(rule, container.QtoRule);
                Assert.Same(rule, tree.GetRowCellValue(node, "QtoType"));
            }
            finally { management.ParentForm.Close(); }
        }
        /// <summary>
        /// Volume management opened with saved settings that group by a column the grid does not have:
        /// the question whether the settings file is to be deleted is answered Yes: the file is gone.
        /// </summary>
        [Fact]
        public void StaleSettings_DeleteAnsweredYes_FileDeleted()
        {
            NewVolume("VolumenEinstellungen");
            var open = Field<BarButtonItem>(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance, "barButtonItemVerwalten");
            Dialogs.Answer(open.PerformClick);
            // The current settings are captured first, so they can be written back in finally.
            var saved = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current.CaptureCurrentState();
            lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current.ParentForm.Close();
            // The saved settings group by a column that the grid does not have.
            var stale = new lorsaTra.Basis.Filter.UI.VolumeObject3DFilterGridState(saved.Filters, saved.ActiveFilter, saved.FilterEnabled,
                saved.ActiveColumns, new[] { "Unbekannt" }, DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect, saved.DirectoryTreePinned);
            Assert.True(stale.TrySaveToFile());
            // Reopening meets the stale file; the question is answered Yes.
            var shown = Dialogs.Answer(open.PerformClick, f => f.DialogResult = DialogResult.Yes);
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                Assert.StartsWith("Unvollständig geladene Einstellungen|", shown.Single());
                // The file at the default path is gone, the one the stale settings were saved to.
                Assert.False(System.IO.File.Exists(lorsaTra.Basis.Filter.UI.VolumeObject3DFilterGridState.DefaultFilePath));
            }
            finally
            {
                management.ParentForm.Close();
                // The captured settings are saved again so later openings start from a valid file.
                saved.TrySaveToFile();
            }
        }

        /// <summary>
        /// 3D bodies "Tunnel": the tunnel of the 20 m line with radius 3 built once with a side
        /// offset of 2 m and once with -2 m, as set in the panel's settings: the two stand on
        /// opposite sides of the line, each 2 m from it.
        /// </summary>
        [Fact]
        public void Tunnel_NegativeSideOffset_OtherSideOfLine()
        {
            _start.Open("Tunnelversatz", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var line = new torvaRel.CommonDataNamedLine { Name = "Achse" };
            line.AddPoint(0, 0, 100, 0); line.AddPoint(20, 0, 100, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            var ribbonButton = (BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butTunnel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance);
            ribbonButton.PerformClick();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xCtrlTunnel>().Single();
            try
            {
                lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Named<DevExpress.XtraEditors.SimpleButton>(panel, "butPickLine").PerformClick();
                }, 10, 0);
                foreach (var station in new[] { "0", "20" })
                {
                    Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditStation").Text = station;
                    Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditRadius").Text = "3";
                    Named<DevExpress.XtraEditors.SimpleButton>(panel, "butAddStation").PerformClick();
                }
                // The side offset is set on the definition object behind the panel's property
                // grid, not through the grid's editor.
                var definition = (zendaZa.garvotorTunnelDefinition)Named<DevExpress.XtraVerticalGrid.PropertyGridControl>(panel, "propertyGridControlDefinition").SelectedObject;
                // CentreY builds one tunnel with the given offset and returns the middle of the
                // stored volume's y range. Since the axis lies at y 0, that middle is the tunnel's
                // offset from the line.
                double CentreY(double offset)
                {
                    definition.SideOffset = offset;
                    Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>(panel, "butCreate").PerformClick);
                    var points = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Last().VolumeObject3D._Container.PointList;
                    // Example: with radius 3 and offset 2 the y range is −1 to 5, so (5 + −1) / 2
                    // = 2.
                    return (points.Max(p => p.Y) + points.Min(p => p.Y)) / 2;
                }
                // Each call adds a tunnel, and Last reads the one it just made.
                double right = CentreY(2), left = CentreY(-2);
                Assert.Equal(2.0, Math.Abs(right), 2);
                // The −2 tunnel mirrors the +2 one across the line.
                Assert.Equal(-right, left, 2);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
    }
}
