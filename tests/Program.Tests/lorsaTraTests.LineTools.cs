using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Line tools of the main window that were empty placeholders (line cleaning, DA11 line
    /// spaces of the positions, pit groups), run from their buttons behind the licence check.
    /// </summary>
    public class lorsaTraLineToolsTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraLineToolsTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static string Coords(torvaRel.CommonDataNamedLine line)
        {
            var de = new CultureInfo("de-DE");
            return string.Join(" ", line.VertexList.Select(v => v.X.ToString("F3", de) + ";" + v.Y.ToString("F3", de)));
        }

        /// <summary>
        /// The line edit panel's "Linienzug bereinigen" for the current line: with both smoothing
        /// options checked, the vertex lying on the straight between its neighbours and the vertex
        /// 5 mm before the next one are removed.
        /// </summary>
        [Fact]
        public void CleanLine_StraightAndNearVerticesRemoved()
        {
            _start.Open("Bereinigen", true);
            var line = new torvaRel.CommonDataNamedLine { Name = "Kante" };
            foreach (var p in new[] { (0, 0), (4, 0), (8, 0), (8, 4), (8.005, 4), (12, 4) })
                line.AddPoint(p.Item1, p.Item2, 10, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            edit.SetCurrentLine(line);
            edit.EditLineLocal();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlKonstruktionLinienzugAendern>().Single();
            try
            {
                Named<SimpleButton>(panel, "simpleButtonLinienzugBereinigen").PerformClick();
                Form form = Application.OpenForms.Cast<Form>().Last(f => All(f).Any(c => c is lorsaTra.Basis.xCtrlCleanAndSmooth));
                Assert.Equal("Linienzug bereinigen", form.Text);
                Named<SimpleButton>(form, "simpleButtonOK").PerformClick();
                Assert.False(form.Visible);
                Assert.Equal("0,000;0,000 8,000;0,000 8,005;4,000 12,000;4,000", Coords(line));
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }

        /// <summary>
        /// Positions of the bill of quantities, each given to a GM area of the project (the OZ
        /// in use); a line space of the given start and end line where one is given.
        /// </summary>
        private List<sytaTec.PositionStufe> PositionsInUse(string project, params (string oz, int start, int end)[] positions)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            _start.Open(project, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM, easyLC.ModuleRegistry.easyKM);
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            lv.OZMask.Mask = "1122PPPP";
            var result = new List<sytaTec.PositionStufe>();
            int x = 0;
            foreach (var (oz, start, end) in positions)
            {
                var stufe = new sytaTec.PositionStufe { ValueOZ = oz, Kurztext = "Pflaster", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m2") };
                Assert.Empty(lv.AddPosition(stufe));
                if (start > 0) stufe.RowSpace = new callator.garvotor_RowCounterSpace(start, end);
                var outline = new GeometrieManager.GeoObjectPolyline3D();
                outline.AddPoint(x, 0, 100); outline.AddPoint(x + 5, 0, 100); outline.AddPoint(x + 5, 5, 100); outline.AddPoint(x, 5, 100);
                x += 10;
                calvaTec.DataStructures.gmObjectArea area = null;
                Dialogs.Answer(() => area = calvaTec.gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", oz));
                torvaRel.CommonDataPositionTool.RefreshNodeData(area.OwnObjectNode, new List<sytaTec.PositionStufe> { stufe });
                result.Add(stufe);
            }
            return result;
        }

        /// <summary>
        /// The sewer ribbon's "Zeilenbereiche" dialog: the row of the OZ focused, then the given
        /// steps run on it (each may open its own window, answered by <paramref name="answer"/>).
        /// </summary>
        private List<string> LineSpacesDialog(string oz, Action<lorsaTra.xFrmLineSpacesOZ> steps, Action<Form> answer)
        {
            var button = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyKM_Kanal).GetField("but_LineSpaces", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyKM_Kanal._Instance);
            bool started = false;
            return Dialogs.Answer(button.PerformClick, f =>
            {
                if (f is lorsaTra.xFrmLineSpacesOZ dialog)
                {
                    // Its load reads the OZ in use from every module and may show messages; the steps
                    // start once it has loaded.
                    if (started || Application.OpenForms.Cast<Form>().Any(o => o.Visible && o is XtraMessageBoxForm)) return;
                    started = true;
                    f.BeginInvoke((Action)(() =>
                    {
                        if (oz != null)
                        {
                            var view = (DevExpress.XtraGrid.Views.Grid.GridView)dialog.Controls.Find("gridOZ", true).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => (string)view.GetRowCellValue(i, view.Columns[0]) == oz);
                        }
                        steps(dialog);
                        Named<SimpleButton>(dialog, "butClose").PerformClick();
                    }));
                }
                else answer(f);
            });
        }

        /// <summary>
        /// "Zeilenbereiche" of two OZ in use without a line space: its fill asks first line 1000
        /// and 50 lines a block; the two OZ get the blocks 1000-1049 and 1050-1099 in their order.
        /// </summary>
        [Fact]
        public void LineSpaces_Fill_BlocksOneAfterAnother()
        {
            var positions = PositionsInUse("Zeilen", ("01.02.0010", 0, 0), ("01.02.0020", 0, 0));
            try
            {
                LineSpacesDialog(null, d => Named<SimpleButton>(d, "but_Fill").PerformClick(), f =>
                {
                    if (!(f is lorsaTra.xFrmLineSpaceIni)) { f.Close(); return; }
                    Named<SpinEdit>(f, "spinEditStart").Value = 1000;
                    Named<SpinEdit>(f, "spinEditSteps").Value = 50;
                    f.BeginInvoke((Action)Named<SimpleButton>(f, "butOK").PerformClick);
                });
                Assert.Equal(new[] { "1000-1049", "1050-1099" }, positions.Select(p => p.RowSpace.StartRowindex + "-" + p.RowSpace.EndRowindex));
            }
            finally { sytaTec.Leistungsverzeichnis.Instance.Clear(); }
        }

        /// <summary>
        /// "Zeilenbereiche", "Neuer Zeilenbereich" for the focused OZ: start 2000 and end 2099
        /// entered become its line space once accepted.
        /// </summary>
        [Fact]
        public void LineSpaces_NewRange_GivenToFocusedOz()
        {
            var positions = PositionsInUse("NeuerBereich", ("01.03.0010", 1000, 1099), ("01.03.0020", 1100, 1199));
            try
            {
                LineSpacesDialog("01.03.0020", d =>
                {
                    Named<SimpleButton>(d, "butDefineNew").PerformClick();
                    Named<SimpleButton>(d, "butOK").PerformClick();
                }, f =>
                {
                    var ctrl = All(f).OfType<lorsaTra.xCtrlNewRange>().FirstOrDefault();
                    if (ctrl == null) { f.Close(); return; }
                    Named<SpinEdit>(ctrl, "spinEditStart").Value = 2000;
                    Named<SpinEdit>(ctrl, "spinEditEnd").Value = 2099;
                    f.BeginInvoke((Action)Named<SimpleButton>(ctrl, "butOK").PerformClick);
                });
                Assert.Equal(new[] { "1000-1099", "2000-2099" }, positions.Select(p => p.RowSpace.StartRowindex + "-" + p.RowSpace.EndRowindex));
            }
            finally { sytaTec.Leistungsverzeichnis.Instance.Clear(); }
        }

        /// <summary>
        /// "Zeilenbereiche", "Zeilenbereich teilen" of the focused OZ's block 1000-1099 at line
        /// 1059: the OZ keeps 1000-1059, the OZ chosen in the window gets 1060-1099.
        /// </summary>
        [Fact]
        public void LineSpaces_Divide_SecondPartToChosenOz()
        {
            var positions = PositionsInUse("Teilen", ("01.04.0010", 1000, 1099), ("01.04.0020", 0, 0));
            try
            {
                LineSpacesDialog("01.04.0010", d =>
                {
                    Named<SimpleButton>(d, "butDivide").PerformClick();
                    Named<SimpleButton>(d, "butOK").PerformClick();
                }, f =>
                {
                    var ctrl = All(f).OfType<lorsaTra.Basis.xCtrlDivideRange>().FirstOrDefault();
                    if (ctrl == null) { f.Close(); return; }
                    Named<SpinEdit>(ctrl, "spinEditDivide").Value = 1059;
                    Named<ComboBoxEdit>(ctrl, "comboBoxEditPos").SelectedItem = "01.04.0020";
                    f.BeginInvoke((Action)Named<SimpleButton>(ctrl, "butOK").PerformClick);
                });
                Assert.Equal(new[] { "1000-1059", "1060-1099" }, positions.Select(p => p.RowSpace.StartRowindex + "-" + p.RowSpace.EndRowindex));
            }
            finally { sytaTec.Leistungsverzeichnis.Instance.Clear(); }
        }

        /// <summary>
        /// easyBA pits from volume bodies, not only single pits: below the main body (8 x 8 m down
        /// to 98) a smaller body down to 96 forms a group, which the groups window lists; the
        /// slope and working space entered there are those of its pit polygon.
        /// </summary>
        [Fact]
        public void PitsByVolumes_GroupValuesEntered_GiveInnerPit()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            _start.Open("Baugrubengruppen", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyBA);
            GeometrieManager.GeoExtents3D Square(double min, double max, double z) { var e = new GeometrieManager.GeoExtents3D(); e.ExtendByCoord(min, min, z); e.ExtendByCoord(max, max, z); return e; }
            var dgm = solsaBex.InterfaceModuleDGM._Instance;
            dgm.IF_CreateHorizon(Square(-5, 25, 100), "Gelaende", "11", 0, 0, true);
            var main = (zalroRia.VolumeObject3D)dgm.IF_createVolume(dgm.IF_CreateHorizon(Square(6, 14, 100), "Oben", "12", 0, 0, false), dgm.IF_CreateHorizon(Square(6, 14, 98), "Sohle", "13", 0, 0, false), "Grube", false);
            var inner = (zalroRia.VolumeObject3D)dgm.IF_createVolume(dgm.IF_CreateHorizon(Square(8, 12, 98), "Oben2", "14", 0, 0, false), dgm.IF_CreateHorizon(Square(8, 12, 96), "Sohle2", "15", 0, 0, false), "Schacht", false);
            int pits = Baugrube.Data._Instance.listOfBG.Count;

            var groups = new List<string>();
            Dialogs.Answer(() => lorsaTra.talneRa_BS.CreatePitsByVolumes(new List<zalroRia.VolumeObject3D> { main, inner }), f =>
            {
                if (f is lorsaTra.xFrmCpi_BG_Options options)
                {
                    Named<CheckEdit>(options, "checkEditCreatePit").Checked = true;
                    Named<CheckEdit>(options, "checkEditOnlySinglePits").Checked = false;
                    Named<ComboBoxEdit>(options, "comboBoxEditKennziffer").Text = "11";
                    Named<TextEdit>(options, "textEditName").Text = "Grube Gruppen";
                    foreach (var value in new[] { "textEditSlope=60", "textEditWorkSpace=0,5", "textEditDeltaZ=0", "textEditIndentationMaxWidth=0", "textEditAuftragNeigung=1,5" })
                        Named<TextEdit>(options, value.Split('=')[0]).Text = value.Split('=')[1];
                    Named<ComboBoxEdit>(options, "comboBoxEditAuftragEinheit").Text = "1:";
                    f.BeginInvoke((Action)Named<SimpleButton>(options, "simpleButtonOK").PerformClick);
                }
                else if (f is lorsaTra.xFrmPitGroups && groups.Count == 0)
                {
                    var list = Named<ListBoxControl>(f, "listBoxControlGroups");
                    groups.AddRange(list.Items.Cast<object>().Select(i => i.ToString()));
                    Named<SpinEdit>(f, "spinEditSlope").Value = 45;
                    Named<SpinEdit>(f, "spinEditWorkspace").Value = 1.2m;
                    f.BeginInvoke((Action)Named<SimpleButton>(f, "simpleButtonOK").PerformClick);
                }
                else if (!(f is lorsaTra.xFrmPitGroups)) f.Close();
            });
            Assert.Single(groups);
            var pit = Baugrube.Data._Instance.listOfBG.Skip(pits).Single();
            var polygon = pit.PolygonList.Single(p => Math.Abs(p.NNHoehe - 96) < 0.001);
            Assert.Equal(45, polygon.Slope, 3);
            Assert.Equal(1.2, polygon.Width, 3);
        }

        /// <summary>
        /// The 3D body ribbon's "Profilmakro zu 3D" opens the panel that makes lines from a profile
        /// template along a base line, in its own window: the project's line group and its line
        /// are offered as base line.
        /// </summary>
        [Fact]
        public void ProfileMacroToLine_OpensTemplateLinePanel_WithProjectLines()
        {
            _start.Open("Profilmakro", true);
            var line = new torvaRel.CommonDataNamedLine { Name = "Achse" };
            line.AddPoint(0, 0, 10, 0); line.AddPoint(20, 0, 10, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            var button = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butMacroToLine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance);
            button.PerformClick();
            Form form = Application.OpenForms.Cast<Form>().Last(f => All(f).Any(c => c is lorsaTra.Basis.xctrlLinienAusMakroErzeugen));
            try
            {
                for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Equal("Profilmakro zu 3D", form.Text);
                Assert.Equal(lines.Name, Named<ComboBoxEdit>(form, "comboBoxEdit_LineGroup").Text);
                Assert.Equal("Achse", Named<ComboBoxEdit>(form, "comboBoxEdit_BaseLine").Text);
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// The easyVL ribbon's "Längsschnitt" of the current supply pipe: its height calculation
        /// docks the height editor in the window's right panel; closing that panel ends the
        /// function and takes the editor out of it.
        /// </summary>
        [Fact]
        public void LongSection_HeightEditorPanelClosed_FunctionEnded()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            _start.Open("Laengsschnitt", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyVL);
            var type = new brisaVia.SupplyPipeType(Guid.NewGuid().ToString(), "PE 110 LS", "", 110, 10, System.Drawing.Color.Blue, Guid.Empty);
            brisaVia.Fachkonzept._Instance._SPT.SupplyPipeTypeList[type._GuiD] = type;
            var points = new List<torvaRel.CommonDataNamedPoint> { new torvaRel.CommonDataNamedPoint(0, 0, 100), new torvaRel.CommonDataNamedPoint(30, 0, 100.3), new torvaRel.CommonDataNamedPoint(30, 40, 99.9) };
            brisaVia.Fachkonzept._Instance.CreatePipe("VL LS", type._GuiD, 1.2, "<Keine>", points);
            brisaVia.Fachkonzept._Instance.SetCurrentObject(brisaVia.SupplyPipes._Instance.GetPipeByName("VL LS"), refreshAll: false);
            var item = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl").PageCategories.GetCategoryByName("easyVL").Pages.Cast<DevExpress.XtraBars.Ribbon.RibbonPage>()
                .SelectMany(p => p.Groups.Cast<DevExpress.XtraBars.Ribbon.RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>())
                .Select(l => l.Item).OfType<DevExpress.XtraBars.BarButtonItem>().First(i => i.Name == "barButtonItemLängsschnitt");
            Dialogs.Answer(() =>
            {
                item.PerformClick();
                var form = Application.OpenForms.OfType<lorsaTra.easyVL.xfrmEasyVLLaengsschnitt>().Single();
                try
                {
                    var heights = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.easyVL.xfrmEasyVLLaengsschnitt).GetField("iCalculateHeights", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    var right = (DevExpress.XtraBars.Docking.DockPanel)typeof(lorsaTra.easyVL.xfrmEasyVLLaengsschnitt).GetField("dockPanelRight", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    heights.PerformClick();
                    Assert.Single(right.ControlContainer.Controls.OfType<lorsaTra.xctrlLaengsschnittHoeheBearbeiten>());
                    right.Close();
                    Assert.Empty(right.ControlContainer.Controls);
                }
                finally { form.Close(); }
            });
        }

        /// <summary>
        /// easyBA pits from two overlapping volume bodies down to the same height (98): their
        /// outlines are joined in the "Verbinden von Polylinien" window into one outline at that
        /// height around both bodies (16 x 16 m and 20 x 12 m, 400 m² together), which the pit
        /// creation takes in their place.
        /// </summary>
        [Fact]
        public void PitsByVolumes_EqualHeights_OutlinesJoined()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            _start.Open("Baugrubenverbinden", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyBA);
            GeometrieManager.GeoExtents3D Rect(double minX, double maxX, double min, double max, double z) { var e = new GeometrieManager.GeoExtents3D(); e.ExtendByCoord(minX, min, z); e.ExtendByCoord(maxX, max, z); return e; }
            var dgm = solsaBex.InterfaceModuleDGM._Instance;
            dgm.IF_CreateHorizon(Rect(-10, 40, -10, 40, 100), "Gelaende", "11", 0, 0, true);
            var first = (zalroRia.VolumeObject3D)dgm.IF_createVolume(dgm.IF_CreateHorizon(Rect(0, 16, 0, 16, 100), "Oben", "12", 0, 0, false), dgm.IF_CreateHorizon(Rect(0, 16, 0, 16, 98), "Sohle", "13", 0, 0, false), "Grube", false);
            var second = (zalroRia.VolumeObject3D)dgm.IF_createVolume(dgm.IF_CreateHorizon(Rect(8, 28, 2, 14, 100), "Oben2", "14", 0, 0, false), dgm.IF_CreateHorizon(Rect(8, 28, 2, 14, 98), "Sohle2", "15", 0, 0, false), "Anbau", false);

            lorsaTra.xCtrlMergePolylines merge = null;
            Dialogs.Answer(() => lorsaTra.talneRa_BS.CreatePitsByVolumes(new List<zalroRia.VolumeObject3D> { first, second }), f =>
            {
                if (f is lorsaTra.xFrmCpi_BG_Options options)
                {
                    Named<CheckEdit>(options, "checkEditCreatePit").Checked = true;
                    Named<CheckEdit>(options, "checkEditOnlySinglePits").Checked = false;
                    Named<ComboBoxEdit>(options, "comboBoxEditKennziffer").Text = "11";
                    Named<TextEdit>(options, "textEditName").Text = "Grube verbunden";
                    foreach (var value in new[] { "textEditSlope=60", "textEditWorkSpace=0,5", "textEditDeltaZ=0", "textEditIndentationMaxWidth=0", "textEditAuftragNeigung=1,5" })
                        Named<TextEdit>(options, value.Split('=')[0]).Text = value.Split('=')[1];
                    Named<ComboBoxEdit>(options, "comboBoxEditAuftragEinheit").Text = "1:";
                    f.BeginInvoke((Action)Named<SimpleButton>(options, "simpleButtonOK").PerformClick);
                }
                else if (All(f).OfType<lorsaTra.xCtrlMergePolylines>().Any())
                {
                    if (merge != null) return;
                    merge = All(f).OfType<lorsaTra.xCtrlMergePolylines>().Single();
                    Assert.Equal("Verbinden von Polylinien", f.Text);
                    f.BeginInvoke((Action)Named<SimpleButton>(f, "simpleButtonOK").PerformClick);
                }
                else f.Close();
            });
            Assert.False(merge.isCanceled);
            var outline = merge.ResultLine.myPolygon.Poly3D;
            Assert.Equal(400, Math.Abs(outline.CalculateArea2D()), 3);
            Assert.Equal(0, outline.PL.Min(p => p.X), 3);
            Assert.Equal(28, outline.PL.Max(p => p.X), 3);
            Assert.All(outline.PL, p => Assert.Equal(98, p.Z, 3));
        }

        /// <summary>
        /// The line edit panel's "Segment löschen" for the current line: "Automatisch" on a line
        /// without right-angled corners leaves it unchanged with its message, and "Speichern"
        /// then keeps the line in its group.
        /// </summary>
        [Fact]
        public void DeleteSegment_AutoFindsNoCorners_SaveKeepsLine()
        {
            _start.Open("Segmentloeschen", true);
            var line = new torvaRel.CommonDataNamedLine { Name = "Bord" };
            foreach (var p in new[] { (500, 0), (504, 0), (508, 1) })
                line.AddPoint(p.Item1, p.Item2, 10, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            edit.SetCurrentLine(line);
            edit.EditLineLocal();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlKonstruktionLinienzugAendern>().Single();
            try
            {
                Named<SimpleButton>(panel, "butDeleteSegment").PerformClick();
                Form form = Application.OpenForms.Cast<Form>().Last(f => All(f).Any(c => c is lorsaTra.Basis.xctrlKonstruktionLinienzugSegmentLoeschen));
                Assert.Equal(new[] { "Abbruch|Linie nicht geändert" }, Dialogs.Answer(Named<SimpleButton>(form, "butAuto").PerformClick));
                Named<SimpleButton>(form, "butSave").PerformClick();
                Assert.False(form.Visible);
                Assert.Contains(lines.LineList, l => l.Name == "Bord" && Coords(l) == "500,000;0,000 504,000;0,000 508,000;1,000");
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }

        /// <summary>
        /// Backspace while a line is drawn takes back its last vertex; where the only segment is
        /// an arc, the start vertex stays, now as the start of a straight.
        /// </summary>
        [Fact]
        public void LineDrawing_BackspaceAfterArc_StartVertexStays()
        {
            var line = new torvaRel.CommonDataNamedLine { Name = "Bogen" };
            line.AddPoint(0, 0, 10, 5);
            line.AddPoint(4, 0, 10, 0);
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            edit.SetCurrentLine(line);
            edit.CallOnKeyEvent(null, new KeyEventArgs(Keys.Back));
            Assert.Equal("0,000;0,000", Coords(line));
            Assert.False(line.VertexList[0].IsArc());
        }

        /// <summary>
        /// "Parallelenparameter" applied with the distance field cleared takes the name and keeps
        /// the stored distance; a typed distance is taken.
        /// </summary>
        [Fact]
        public void ParallelOptions_DistanceCleared_NameTakenDistanceKept()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            edit.ParallelDistance = 2.5;
            foreach (var (typed, distance) in new[] { ("", 2.5), ("1,5", 1.5) })
            {
                var form = new lorsaTra.Basis.Linienspeicher.xFrmParallelOptions();
                form.Show();
                Named<TextEdit>(form, "textEditDist").Text = typed;
                Named<TextEdit>(form, "textEditName").Text = "Rand";
                Named<SimpleButton>(form, "butChange").PerformClick();
                Assert.False(form.Visible);
                Assert.Equal("Rand", edit.ParallelName);
                Assert.Equal(distance, edit.ParallelDistance);
            }
        }
    }
}
