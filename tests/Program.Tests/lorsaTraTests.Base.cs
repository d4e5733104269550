using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Base module panels of the main window (construction stages, 3D bodies) that were empty
    /// placeholders, run from their ribbon commands behind the licence check.
    /// </summary>
    public partial class lorsaTraBaseTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraBaseTests(lorsaTraStart start)
        {
            _start = start;
        }


        /// <summary>
        /// "Basis" selected, as a click on its tab does, docks the spatial criteria; its
        /// "Raumkategorie anlegen" docks the new criterion's panel on the right, where a name is
        /// typed and "Anlegen" clicked, the first polygon's corners clicked in the main view: the
        /// criterion and its polygon are listed in the criteria's tree.
        /// </summary>
        [Fact]
        public void SpatialCriterion_CreatedFromBasisPage_ListedInTree()
        {
            _start.Open("Raumkategorie", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var ribbon = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl");
            ribbon.SelectedPage = ribbon.PageCategories.GetCategoryByName("easyGR").Pages.Cast<DevExpress.XtraBars.Ribbon.RibbonPage>().Single(p => p.Text == "Basis");
            var criteria = _start.Field<lorsaTra.xctrlRK>("xctrlRK1");
            Assert.Same(criteria, _start.Form._LeftUserControl);
            try
            {
                Assert.Empty(Dialogs.Answer(Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.xRibbonBasisRK._Instance, "iRK_anlegen").PerformClick));
                var panel = lorsaTra.xctrlRK_Anlegen._Instance;
                Assert.Contains(panel, _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.Cast<Control>());
                Field<TextEdit>(panel, "textEditName").Text = "Wald";
                Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Field<DevExpress.XtraBars.BarButtonItem>(panel, "barButtonItemAnlegen").PerformClick, 600, 50, 610, 50, 610, 56));

                var tree = Field<DevExpress.XtraTreeList.TreeList>(criteria, "treeList");
                var node = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single(n => (string)n.GetValue(0) == "RK: Wald - St");
                Assert.Equal(new object[] { "Polygon 0" }, node.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.GetValue(0)));
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }

        /// <summary>
        /// The construction-stage ribbon's "Varianten-Vorlagen": a template named and given two
        /// categories (the same one twice is refused with the template's message) is saved in the
        /// configuration folder; a variant made from it gets one plain per category, and the
        /// panel opened again lists the template and loads its categories.
        /// </summary>
        [Fact]
        public void StageTemplate_SavedFromPanel_VariantGetsItsPlains()
        {
            _start.Open("Vorlagen", true);
            var button = Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasisBauabschnitt._Instance, "butBase");
            bool filled = false;
            var shown = Dialogs.Answer(button.PerformClick, f =>
            {
                if (f.Text != "Varianten-Vorlagen") { f.Close(); return; }
                if (filled) return;
                filled = true;
                var panel = Dialogs.All(f).OfType<lorsaTra.Basis.xctrlBasisBauabschnittVorlage>().Single();
                Named<ComboBoxEdit>(panel, "comboTemplate").Text = "Straße";
                var category = Named<ComboBoxEdit>(panel, "comboCategory");
                var add = Named<SimpleButton>(panel, "buttonAdd");
                category.EditValue = solvino.ComponentTypeCategories.Erdbau; add.PerformClick();
                category.EditValue = solvino.ComponentTypeCategories.Frostschutz; add.PerformClick();
                f.BeginInvoke((Action)(() =>
                {
                    category.EditValue = solvino.ComponentTypeCategories.Erdbau;
                    add.PerformClick();
                    Named<SimpleButton>(panel, "buttonSave").PerformClick();
                    f.Close();
                }));
            });
            Assert.Equal(new[] { "Varianten-Vorlagen|", "GARVOTOR Baustellenmanager|Can not add Type. an equipment type with the name already exists. Please change the name." }, shown);

            var variant = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.GetOrCreateMainGroup("Ausbau");
            variant.AddLevels("Straße");
            Assert.Equal(new[] { "Erdbau", "Frostschutz" }, variant.Plains.Select(p => p.Name));

            List<object> listed = null;
            Dialogs.Answer(button.PerformClick, f =>
            {
                if (f.Text != "Varianten-Vorlagen") { f.Close(); return; }
                var panel = Dialogs.All(f).OfType<lorsaTra.Basis.xctrlBasisBauabschnittVorlage>().Single();
                var templates = Named<ComboBoxEdit>(panel, "comboTemplate");
                templates.SelectedIndex = templates.Properties.Items.IndexOf("Straße");
                listed = Named<ListBoxControl>(panel, "listCategories").Items.ToList();
                f.Close();
            });
            Assert.Equal(new object[] { solvino.ComponentTypeCategories.Erdbau, solvino.ComponentTypeCategories.Frostschutz }, listed);
        }
        /// <summary>
        /// The construction-stage ribbon's "Controlling": the planning variant against the
        /// controlling variant at a cut-off date, per plain. Planned: a 10 m³ body built from the
        /// 1st to the 11th, so 40 % by the 5th; actual: a 2 m³ body finished on the 3rd.
        /// </summary>
        [Fact]
        public void StageControlling_PlannedAgainstActualAtCutOff()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("Controlling", true);
            var modul = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance;
            void Part(string variant, zendaZa.garvotor_bauabschnitte.Bauabschnitt_VarianteType type, double height, DateTime start, DateTime finish)
            {
                var group = modul.GetOrCreateMainGroup(variant);
                group.Type = type;
                var part = modul.AddPartAreaDirectly(modul.AddPlainDirectly(group, "Erdbau"), "1");
                part.IStartDate = start;
                part.IFinishDate = finish;
                // A body of 2 x 5 m base and the given height.
                var outline = new GeometrieManager.GeoObjectPolyline();
                outline.AddPoint(0, 0); outline.AddPoint(2, 0); outline.AddPoint(2, 5); outline.AddPoint(0, 5); outline.AddPoint(0, 0);
                var brep = new zendaZa.Brep_VerticalSegment();
                brep.setByPassPointConical(outline, height, new GeometrieManager.GeoPoint3D(1, 2.5, 0), 1);
                brep.createTesselation(true, true, out _);
                var body = new zendaZa.garvotor_bauabschnitte.VolumeDescription();
                body.SetVolumeByHeap(brep.MyVol);
                part.CreatedVolumes.Add(body);
            }
            Part("Plan", zendaZa.garvotor_bauabschnitte.Bauabschnitt_VarianteType.Planung, 1, new DateTime(2026, 3, 1), new DateTime(2026, 3, 11));
            Part("Ist", zendaZa.garvotor_bauabschnitte.Bauabschnitt_VarianteType.Controlling, 0.2, new DateTime(2026, 3, 1), new DateTime(2026, 3, 3));

            var button = Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasisBauabschnitt._Instance, "BauabschnitteControllingButtonItem");
            List<string> result = null;
            Dialogs.Answer(button.PerformClick, f =>
            {
                if (f.Text != "Controllingfunktion") { f.Close(); return; }
                var panel = Dialogs.All(f).OfType<lorsaTra.Basis.xctrlBasisBauabschnitteControlling>().Single();
                Named<DateEdit>(panel, "dateEditDeadLine").DateTime = new DateTime(2026, 3, 5);
                Named<SimpleButton>(panel, "buttonCalculate").PerformClick();
                result = Named<ListBoxControl>(panel, "listResult").Items.Select(i => i.ToString()).ToList();
                f.Close();
            });
            Assert.Equal(new[] { "Erdbau Soll:4,000 Ist:2,000" }, result);
        }
        /// <summary>
        /// Moving a line vertex in the line edit panel ("Linie ändern") onto a point of the
        /// project asks how the vertex takes its height; "take the point's height" gives the
        /// vertex the point's height as well as its position.
        /// </summary>
        [Fact]
        public void VertexMovedOntoPoint_HeightModeAsked_PointHeightTaken()
        {
            _start.Open("Stuetzpunkt", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            string file = System.IO.Path.Combine(_start.Dir, "Hoehe.kap");
            System.IO.File.WriteAllText(file, "P1,6.0,1.0,12.5\n");
            Dialogs.Answer(() => caltaBex.projectManagermentUI._Instance.PerformPointImport(file));
            var line = new torvaRel.CommonDataNamedLine { Name = "Kante" };
            line.AddPoint(0, 0, 10, 0); line.AddPoint(4, 0, 10, 0); line.AddPoint(8, 0, 10, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            edit._VertexChangeHeightMode = ixderen.LineDataFunctions.baseModuleLineEdit.VertexChangeHeightMode.Keep;
            edit.EditLineWithoutStyle(line);
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlKonstruktionLinienzugAendern>().Single();
            try
            {
                bool answered = false;
                var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    Named<SimpleButton>(panel, "but_PunktVerschieben").PerformClick();
                }, 4, 0, 6, 1), f =>
                {
                    if (!(f is lorsaTra.Basis.xFrmSetMovedVertexHeight)) { f.Close(); return; }
                    if (answered) return;
                    answered = true;
                    Named<RadioGroup>(f, "radioGroupMode").EditValue = ixderen.LineDataFunctions.baseModuleLineEdit.VertexChangeHeightMode.FromPoint;
                    f.BeginInvoke((Action)Named<SimpleButton>(f, "simpleButtonOK").PerformClick);
                });
                Assert.True(answered, string.Join(";", shown));
                Assert.Equal(ixderen.LineDataFunctions.baseModuleLineEdit.VertexChangeHeightMode.FromPoint, edit._VertexChangeHeightMode);
                var moved = line.VertexList[1];
                Assert.Equal("6,000 1,000 12,500", string.Join(" ", new[] { moved.X, moved.Y, moved.Z }.Select(v => v.ToString("F3", new System.Globalization.CultureInfo("de-DE")))));
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
        /// <summary>
        /// The line edit panel ("Linie ändern") with its style editor, as the line edit opens it
        /// for the current line: a colour and width entered there become the line's style (one
        /// of the style catalogue's).
        /// </summary>
        [Fact]
        public void LineEdit_StyleEntered_BecomesLineStyle()
        {
            _start.Open("Linienstil", true);
            var line = new torvaRel.CommonDataNamedLine { Name = "Bord" };
            line.AddPoint(0, 0, 10, 0); line.AddPoint(4, 0, 10, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            edit.SetCurrentLine(line);
            edit.EditLineLocal();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlKonstruktionLinienzugAendern>().Single();
            try
            {
                Application.DoEvents();
                var style = Dialogs.All(panel).OfType<MelreRen.xctrlLineEnter>().Single();
                Assert.True(style.Visible);
                Named<ColorPickEdit>(style, "colorPickEditLine").Color = System.Drawing.Color.Red;
                Named<SpinEdit>(style, "spinEditLine").Value = 0.5m;

                Assert.Equal(System.Drawing.Color.Red.ToArgb(), line.LineStyle.Linienfarbe.ToArgb());
                Assert.Equal(0.5, line.LineStyle.Linienbreite, 3);
                Assert.Contains(line.LineStyle, ObreDex.StyleManagement._Instance.GarvotorLineStyleList);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
        /// <summary>
        /// The construction-stage ribbon's Gantt: of three tasks, the first two grouped, task "9"
        /// (the 9th to the 13th) dropped as a child onto the group joins it without a name prompt,
        /// and the group's bar then ends with it.
        /// </summary>
        [Fact]
        public void Gantt_TaskDroppedOntoGroup_JoinsGroup()
        {
            _start.Open("Gantt", true);
            var modul = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance;
            var variant = modul.GetOrCreateMainGroup("Ablauf");
            var plain = modul.AddPlainDirectly(variant, "Erdbau");
            foreach (var day in new[] { 2, 3, 9 })
            {
                var part = modul.AddPartAreaDirectly(plain, day.ToString());
                part.IStartDate = new DateTime(2026, 3, day);
                part.IFinishDate = new DateTime(2026, 3, day + 4);
                part.SetConnectedObjects(new[] { new zendaZa.garvotor_bauabschnitte.Bauabschnitt_ConstructionProperty() });
            }
            Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasisBauabschnitt._Instance, "barButtonGantt").PerformClick();
            var gantt = lorsaTra.xCtrlConstrProcessGantt.Current;
            try
            {
                Named<ComboBoxEdit>(gantt, "comboBoxVar").SelectedItem = variant;
                var records = modul.GetOrCreateTimeManagement(variant);
                records.AddGroup(records.DataSource.Where(r => r.IText != "9").ToList(), "Gruppe");
                var chart = Named<DevExpress.XtraGantt.GanttControl>(gantt, "ganttControl1");
                chart.RefreshDataSource();
                DevExpress.XtraTreeList.Nodes.TreeListNode Node(string text) => chart.FindNode(n => ((zendaZa.garvotor_bauabschnitte.GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>)chart.GetDataRecordByNode(n)).IText == text);
                // Task 9 dropped on the group's row, through the rows' own drop handling.
                chart.FocusedNode = Node("Gruppe");
                var rows = Dialogs.All(chart).OfType<DataGridView>().Single();
                var cell = rows.GetCellDisplayRectangle(0, rows.CurrentCell.RowIndex, false);
                var at = rows.PointToScreen(new System.Drawing.Point(cell.Left + 60, cell.Top + cell.Height / 2));
                var drop = new DragEventArgs(new DataObject(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode).FullName, Node("9")), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
                Assert.Empty(Dialogs.Answer(() => typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { drop })));

                Assert.Equal(new DateTime(2026, 3, 13), records.DataSource.Single(r => r.IsGroup).IFinishDate);
            }
            finally { gantt.ParentForm.Close(); }
        }
        /// <summary>
        /// The construction-stage ribbon's revenue of the current billing period: a 10 m³ body of
        /// a part of the period, whose component type bills its volume under one position, is
        /// listed with that position and its quantity.
        /// </summary>
        [Fact]
        public void BillingPeriodRevenue_BodyVolumeListedUnderItsPosition()
        {
            _start.Open("Erloes", true);
            var modul = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance;
            var billing = modul.GetOrCreateMainGroupInvoice();
            var part = modul.AddPartAreaDirectly(modul.AddPlainDirectly(billing, "Erdbau"), "Erdbau-01");
            part.CalculationLink.Azid = "01";
            var outline = new GeometrieManager.GeoObjectPolyline();
            outline.AddPoint(0, 0); outline.AddPoint(2, 0); outline.AddPoint(2, 5); outline.AddPoint(0, 5); outline.AddPoint(0, 0);
            var brep = new zendaZa.Brep_VerticalSegment();
            brep.setByPassPointConical(outline, 1, new GeometrieManager.GeoPoint3D(1, 2.5, 0), 1);
            brep.createTesselation(true, true, out _);
            brep.MyVol._Name = "Aushub";
            var rule = new solvino.ComponentQtoRule { Name = "Boden" };
            rule.CreateOzAndAddToList(solvino.QuantityTypes.Volume, "01.0010", "Boden lösen", "m³");
            brep.MyVol.ComponentType = new solvino.zalroRia.garvotor_ComponentType { QTORule = rule };
            var body = new zendaZa.garvotor_bauabschnitte.VolumeDescription();
            body.SetVolumeByHeap(brep.MyVol);
            part.CreatedVolumes.Add(body);
            modul.SetCurrentObject(zendaZa.garvotor_bauabschnitte.BillingPeriod.CreateStructure(billing).Single(p => p.AzID == "01"));

            var button = Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasisBauabschnitt._Instance, "barButtonRevenues");
            List<string> rows = null;
            var shown = Dialogs.Answer(button.PerformClick, f =>
            {
                var grid = Dialogs.All(f).OfType<DevExpress.XtraGrid.GridControl>().FirstOrDefault(g => g.Name == "gridControlRevenue");
                if (grid != null)
                {
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                    rows = Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellValue(r, "Objekte") + "|" + view.GetRowCellValue(r, "OZ") + "|" + view.GetRowCellValue(r, "Einheit") + "|" + view.GetRowCellValue(r, "Abrechnungs_Menge")).ToList();
                }
                f.Close();
            });
            Assert.Equal("Erlösberechnung von 01|", shown.First());
            Assert.Equal(new[] { "Aushub|01.0010|m³|10" }, rows);
        }

        /// <summary>
        /// The construction-stage ribbon's "Teilfläche neu" for the current plain: an area named
        /// and given a spatial criterion's polygon and a category, with the panel's default
        /// duration of one day, is stored with its end one day after its start.
        /// </summary>
        [Fact]
        public void PartAreaNew_DefaultDuration_EndStoredOneDayAfterStart()
        {
            _start.Open("Teilflaeche", true);
            var modul = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance;
            var plain = modul.AddPlainDirectly(modul.GetOrCreateMainGroup("Bau"), "Erdbau");
            modul.SetCurrentObject(plain);
            var polygon = new welteRa.GARVOTOR_RK_Polygon("Feld", Guid.Empty, System.Drawing.Color.Red);
            foreach (var p in new[] { (0, 0), (10, 0), (10, 10), (0, 10), (0, 0) })
                polygon._Umring.AddPoint(p.Item1, p.Item2, 0, 0);
            var criterion = new welteRa.GARVOTOR_RK("Baufeld", welteRa.GARVOTOR_RK.Kriterientyp.frei);
            criterion._PolygonList.Add(polygon);
            welteRa.GARVOTOR_RKs._Instance.RKList.Add(criterion);

            Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasisBauabschnitt._Instance, "BauabschnitteTeilflaecheNewButtonItem").PerformClick();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xctrlBasisBauabschnittTeilflaeche>().Single();
            try
            {
                var polygons = Named<ComboBoxEdit>(panel, "comboBoxEdit_RKPolygon");
                polygons.SelectedItem = polygons.Properties.Items.Cast<object>().Single(i => i.ToString() == "Feld  (Baufeld)");
                Named<ComboBoxEdit>(panel, "comboCategories").SelectedIndex = 0;
                Named<TextEdit>(panel, "textEdit_Name").Text = "1";
                Dialogs.Answer(Named<SimpleButton>(panel, "simpleButton_Okay").PerformClick);

                Assert.True(modul.IsExisting(plain, "1", out var part));
                Assert.Equal(part.IStartDate.AddDays(1), part.IFinishDate);
            }
            finally { Named<SimpleButton>(panel, "simpleButton_Abort").PerformClick(); }
        }

        /// <summary>
        /// The measuring panel as the interactive measure fills it: three picked corners show the
        /// triangle's area; after the picks are dropped (the polyline cleared and shown again)
        /// the area is blank like every other field.
        /// </summary>
        [Fact]
        public void MeasureDistance_PicksDropped_AreaBlanked()
        {
            var measure = new lorsaTra.Basis.xctrlMessenDistance();
            var picks = new GeometrieManager.GeoObjectPolyline3D();
            picks.AddPoint(0, 0, 100); picks.AddPoint(4, 0, 100); picks.AddPoint(4, 3, 100);
            measure.SetData(picks, false);
            var area = Field<TextEdit>(measure, "textEditArea");
            Assert.Equal("6", area.Text);

            picks.Clear();
            measure.SetData(picks, false);
            Assert.Equal("", Field<TextEdit>(measure, "textEdit_LINE_LENGTH_2D").Text);
            Assert.Equal("", area.Text);
        }

        /// <summary>
        /// The point filter panel, opened from its ribbon command, on a project with two
        /// filters: codes typed for the first, then the second chosen in the list; the first
        /// filter keeps the codes.
        /// </summary>
        [Fact]
        public void PointFilter_EditedThenOtherChosen_EditKept()
        {
            _start.Open("Punktfilter", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var filters = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData;
            var first = filters.GetOrCreateByName("Bestand");
            filters.GetOrCreateByName("Neu");
            var ribbon = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl");
            ribbon.PageCategories.GetCategoryByName("easyGR").Pages.Cast<DevExpress.XtraBars.Ribbon.RibbonPage>()
                .SelectMany(p => p.Groups.Cast<DevExpress.XtraBars.Ribbon.RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>())
                .Select(l => l.Item).OfType<DevExpress.XtraBars.BarButtonItem>().First(i => i.Caption == "Punktfilter").PerformClick();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlBasisPunktfilter>().Single();
            try
            {
                var list = Named<ComboBoxEdit>(panel, "comboBoxEditFilter");
                list.SelectedIndex = 0;
                Named<TextEdit>(panel, "textEdit_CODES").Text = "BA";
                list.SelectedIndex = 1;

                Assert.Equal("BA", first.FilterCodes);
            }
            finally
            {
                _start.Form.clearControlsDockPanel(false);
            }
        }

        /// <summary>
        /// The point memory's import assistant, given a blank-separated point file, imports its
        /// point with the coordinates it shows, decimals included.
        /// </summary>
        [Fact]
        public void PointImportAssistant_PointImportedWithItsDecimals()
        {
            _start.Open("Assistent", true);
            string file = System.IO.Path.Combine(_start.Dir, "Messung.txt");
            System.IO.File.WriteAllText(file, "B1 100.5 200.25 12.75\n");
            Dialogs.Answer(caltaBex.projectManagermentUI._Instance.PerformPointImportWithAssistent, EnterFile(file));
            // The coordinate system check after the import is answered without its assistant.
            Dialogs.Answer(Field<SimpleButton>(lorsaTra.xctrlBasisPunktimportAssistent._Instance, "but_Importieren").PerformClick,
                f => { if (f.Text == "Koordinatensystem") f.DialogResult = DialogResult.No; else f.Close(); });
            var point = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup.GetPointList().Single();
            Assert.Equal(new[] { 100.5, 200.25, 12.75 }, new[] { point.X, point.Y, point.Z });
        }

        /// <summary>
        /// A view's coordinate-system panel, as its properties' "Koordinatensystem" opens it, on a
        /// view in kilometres: the panel shows kilometres and the view keeps them.
        /// </summary>
        [Fact]
        public void ViewCoordSysPanel_Opened_ViewKeepsItsUnit()
        {
            _start.Open("Ansicht", true);
            var view = new zendaZa.torvaRel.CommonDataGraphicViewBase();
            view.SetStandardGraphicSource();
            view.SetUnit(new zendaZa.torvaRel.CommonDataGraphicViewBase.UnitDefinition("Kilometer", "km", 1000));
            var panel = zendaZa.torvaRel.CommonDataGraphicViewBase.controlsource.ICreateControlDetailCoordsys(view);
            zendaZa.torvaRel.ContextControlManagement.ShowFormAtRightSide(panel, "Koordinatensystem");
            try
            {
                Application.DoEvents();
                Assert.Equal(1000, view.GetUnit().Factor);
                Assert.Equal("Kilometer", Field<ComboBoxEdit>(panel, "comboBoxEdit_MASSEINHEIT").Text);
            }
            finally { zendaZa.torvaRel.ContextControlManagement.RemoveLastControl(); }
        }
    }
}
