using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AchsManager;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// easyAM axis jobs in the main window: the axis ribbons' panels and forms.
    /// </summary>
    public partial class lorsaTraAxisTests : IClassFixture<lorsaTraStart>, IDisposable
    {
        private readonly lorsaTraStart _start;
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

        public lorsaTraAxisTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Data._Instance.listOfAxes.Clear();
        }

        public void Dispose()
        {
            _start.Form.clearControlsDockPanel(false);
            Data._Instance.listOfAxes.Clear();
            Thread.CurrentThread.CurrentCulture = _culture;
        }

        /// <summary>Clicks the ribbon's command held in the given field.</summary>
        private static void Click(object ribbon, string field)
        {
            Field<BarItem>(ribbon, field).PerformClick();
        }

        private T Docked<T>() where T : Control => _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<T>().Single();

        /// <summary>
        /// An axis of 100 m northwards from (1000, 5000), then a right-hand curve of radius 200 m
        /// over 50 m, with a gradient rising 2 % to station 100 and falling 1 % after it, imported
        /// from LandXML and selected in the axis list.
        /// </summary>
        private Data.AxisObject ImportSelectedAxis()
        {
            string file = Path.Combine(_start.Dir, "achse.xml");
            File.WriteAllText(file, @"<?xml version=""1.0"" encoding=""utf-8""?>
<LandXML xmlns=""http://www.landxml.org/schema/LandXML-1.2"" version=""1.2""><Alignments name=""Test"">
<Alignment name=""Hauptachse"" staStart=""0"" length=""150""><CoordGeom>
<Line length=""100"" dir=""0""><Start>5000 1000</Start><End>5100 1000</End></Line>
<Curve rot=""cw"" radius=""200"" length=""50"" dirStart=""0""><Start>5100 1000</Start><Center>5100 1200</Center><End>5149.4808 1006.2175</End></Curve>
</CoordGeom><Profile name=""Gradiente""><ProfAlign name=""Gradiente""><ProfTan>0 100</ProfTan><ProfCircVert radius=""2000"">100 102</ProfCircVert><ProfTan>150 101.5</ProfTan></ProfAlign></Profile>
</Alignment></Alignments></LandXML>");
            Fachkonzept._Instance.importXMLAxisData(file);
            Data.AxisObject axis = Data._Instance.listOfAxes.Single();
            lorsaTra.xctrlEasyAMAchsen._Instance.refreshTreeView(axis);
            lorsaTra.xctrlEasyAMAchsen._Instance.SelectedAxisObject = axis;
            return axis;
        }

        /// <summary>
        /// A D50 station line: "  PT", station in columns 9-17, radius 30-39, parameter 40-49, east
        /// 50-59 and north 60-69, all in thousandths.
        /// </summary>
        private static string Pt(int station, int radius, int east, int north) => "  PT     " + station.ToString().PadLeft(9) + new string(' ', 12) +
            radius.ToString().PadLeft(10) + new string(' ', 10) + east.ToString().PadLeft(10) + north.ToString().PadLeft(10);

        /// <summary>
        /// The main ribbon's DA50 import: the file chosen, the axis ID and name entered in the
        /// name window (an ID in use is refused there); the axis gets the file's stations.
        /// </summary>
        [Fact]
        public void ImportDA50_AxisNamedInNameWindow_HasFileStations()
        {
            _start.Open("DA50", true);
            Data.AxisObject existing = ImportSelectedAxis();
            string file = Path.Combine(_start.Dir, "achse.A_NEU");
            File.WriteAllLines(file, new[] { Pt(0, 0, 1000000, 5000000), Pt(100000, 200000, 1000000, 5100000), Pt(150000, 0, 1006218, 5149481) });

            int named = 0;
            var answer = Dialogs.EnterFile(file);
            Dialogs.Answer(() => Click(lorsaTra.xRibbonEasyAM_Main._Instance, "barButtonItemImportDA50"), f =>
            {
                if (!(f is lorsaTra.easyAM.xFormAxisName)) { answer(f); return; }
                // First the ID of the existing axis (refused, the window stays), then a new one.
                Named<TextEdit>(f, "textEditAchseID").Text = named++ == 0 ? existing.AxisID : "5";
                Named<TextEdit>(f, "textEditAchsename").Text = "Zufahrt";
                Named<SimpleButton>(f, "simpleButtonOK").PerformClick();
            });

            Assert.Equal(2, named);
            Data.AxisObject axis = Data._Instance.listOfAxes.Last();
            Assert.Equal("5_Zufahrt", axis.AidName);
            Assert.Equal(new[] { 0.0, 100.0, 150.0 }, axis.AxisStations.Select(st => st.StationValue));
            Assert.Equal(200.0, axis.AxisStations[1].RadiusValue, 3);
            Assert.Equal(5149.481, axis.AxisStations[2].HochValue, 3);
        }

        /// <summary>
        /// The axis ribbon's "Achse parallel erstellen" docks its panel for the selected axis; an
        /// ID in use is refused, a new ID with 5 m gives a parallel axis in the axis list that
        /// starts 5 m to the right and whose curve radius is 5 m smaller.
        /// </summary>
        [Fact]
        public void ParallelAxis_PanelCreatesParallelOfSelectedAxis()
        {
            _start.Open("Parallele", true);
            Data.AxisObject axis = ImportSelectedAxis();
            Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "iAchsParalleleAM");
            var panel = Docked<lorsaTra.xctrlEasyAMCreateAchsParallele>();
            Assert.Equal(axis.AidName, Named<TextEdit>(panel, "textEditActualAxis").Text);

            Named<TextEdit>(panel, "textEditAchseID").Text = axis.AxisID;
            Named<TextEdit>(panel, "textEditAchsename").Text = "Rand";
            Named<TextEdit>(panel, "textEditAbstand").Text = "5";
            Click(panel, "barButtonItemParalleleErstellen");
            Assert.Single(Data._Instance.listOfAxes);

            Named<TextEdit>(panel, "textEditAchseID").Text = "8";
            Click(panel, "barButtonItemParalleleErstellen");
            Data.AxisObject parallel = Data._Instance.listOfAxes.Last();
            Assert.Equal("8 Rand", parallel.AidName);
            Assert.Equal(1005.0, parallel.AxisStations[0].RechtsValue, 3);
            Assert.Equal(5000.0, parallel.AxisStations[0].HochValue, 3);
            Assert.Equal(195.0, Math.Abs(parallel.AxisStations[1].RadiusValue), 3);
        }

        /// <summary>
        /// The axis ribbon's "Verlängern" at the end of the selected axis (its 50 m curve of
        /// radius 200 m): the prolongation window refuses 600 m (the curve may reach half a
        /// circle, 578.319 m more) and lengthens the curve by 10 m.
        /// </summary>
        [Fact]
        public void Prolongation_CurveAtAxisEndLengthened_HalfCircleLimit()
        {
            _start.Open("Verlaengern", true);
            // The same axis with the curve's radius also at its end station.
            string file = Path.Combine(_start.Dir, "bogen.A_NEU");
            File.WriteAllLines(file, new[] { Pt(0, 0, 1000000, 5000000), Pt(100000, 200000, 1000000, 5100000), Pt(150000, 200000, 1006218, 5149481) });
            Data._Instance.importD50AxisData(file, "4", "Bogen");
            Data.AxisObject axis = Data._Instance.listOfAxes.Single();
            lorsaTra.xctrlEasyAMAchsen._Instance.refreshTreeView(axis);
            lorsaTra.xctrlEasyAMAchsen._Instance.SelectedAxisObject = axis;
            int step = 0;
            var shown = Dialogs.Answer(() => Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "barButtonItemProlongation"), f =>
            {
                if (f is XtraMessageBoxForm box)
                {
                    // First which end (No: the end), then the refusal of 600 m.
                    if (step == 1) step = 2;
                    f.DialogResult = DialogResult.No;
                    return;
                }
                var panel = Dialogs.All(f).OfType<lorsaTra.easyAM.xCtrlAxisProlongation>().Single();
                if (step == 1 || step == 3) return;
                Named<TextEdit>(panel, "textEditProlongation").Text = step == 0 ? "600" : "10";
                step++;
                // Clicked from the window's own loop: a box shown within the answering timer's tick brings Mono down.
                f.BeginInvoke((Action)Named<SimpleButton>(panel, "simpleButtonOK").PerformClick);
            });

            Assert.Equal(3, shown.Count);
            Assert.StartsWith("Fehler|Verlängerung nicht möglich", shown[2]);
            Assert.Equal(160.0, axis.AxisStations.Last().StationValue, 3);
        }

        /// <summary>
        /// The axis ribbon's 3D flag: with calculation stations on the axis its panel docks; the
        /// gradient, 2 m width and 1.5 m height entered, it places a flag at each calculation
        /// station as a body of the project, standing on the gradient.
        /// </summary>
        [Fact]
        public void Flag3D_PanelCreatesFlagsOnGradient()
        {
            _start.Open("Fahnen", true);
            Data.AxisObject axis = ImportSelectedAxis();
            foreach (double station in new[] { 0.0, 50.0, 100.0 }) axis.AddCalcStation(new Data.AxisCalculationStation(station));
            Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "But3DFlag");
            var panel = Docked<lorsaTra.easyAM.xCtrl_easyAM_Flag3d>();
            Assert.Same(axis.axisGradients[0], Named<LookUpEdit>(panel, "lookUpEditGradienten").EditValue);
            Named<TextEdit>(panel, "textEditBreite").Text = "2";
            Named<TextEdit>(panel, "textEditHoehe").Text = "1,5";
            var shown = Dialogs.Answer(Named<SimpleButton>(panel, "simpleButtonErstellen").PerformClick);

            var flags = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Where(v => v.Name.StartsWith("Fahne_Hauptachse")).ToList();
            Assert.Equal(new[] { "Meldung|" + flags.Count + " Fahnen wurden erfolgreich erstellt" }, shown);
            Assert.Equal(3, flags.Count);
            Assert.Equal(101.0, axis.axisStakePoints.First(p => Math.Abs(p.PointStation - 50) < 0.001).Z, 3);
        }

        /// <summary>
        /// The axis ribbon's "Achse aus 3D-Linie" docks its panel; a 3D line of the project picked
        /// in the main window's graphic, ID, name and start station 1000 entered, it gives an axis
        /// with a station at each vertex and a gradient through the line's heights.
        /// </summary>
        [Fact]
        public void AxisFrom3DLine_PickedLineGivesAxisAndGradient()
        {
            _start.Open("Linie3D", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyAM);
            var line = new torvaRel.CommonDataNamedLine { Name = "Trasse" };
            line.AddNewPoint(0, 0, 100);
            line.AddNewPoint(60, 0, 101.2);
            line.AddNewPoint(60, 40, 102);
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetStandardLinegroup().LineList.Add(line);
            // As the program's line imports end.
            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            torvaRel.CommonDataLineTool.UpdateProjectDataNodes();
            Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "iAchseAus3DLinie");
            var panel = Docked<lorsaTra.xctrlEasyAMAchseAus3DLinie>();

            var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
            {
                caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Named<SimpleButton>(panel, "simpleButton3DLinie").PerformClick();
            }, 30, 0));
            Assert.Empty(shown);
            Assert.Equal("Trasse", Named<TextEdit>(panel, "textEdit3DLinie").Text);

            Named<TextEdit>(panel, "textEditAchseID").Text = "7";
            Named<TextEdit>(panel, "textEditAchsename").Text = "Trasse";
            Named<TextEdit>(panel, "textEditStartStation").Text = "1000";
            Named<TextEdit>(panel, "textEditGradientenname").Text = "Linie";
            Click(panel, "barButtonItemAchseErstellen");
            Data.AxisObject axis = Data._Instance.listOfAxes.Single();
            Assert.Equal("7 Trasse", axis.AidName);
            Assert.Equal(new[] { 1000.0, 1060.0, 1100.0 }, axis.AxisStations.Select(st => Math.Round(st.StationValue, 3)));
            double height;
            Assert.True(axis.axisGradients.Single(g => g.GradientName == "Linie").getHeightAtStation(1080, out height));
            Assert.Equal(101.6, height, 3);
        }

        /// <summary>
        /// The axis ribbon's pavement book: in its window a new pavement on the axis, then "add"
        /// opens the lane definition; without a crossfall it stays open, with name, the axis's
        /// width and crossfall chosen the pavement has that lane.
        /// </summary>
        [Fact]
        public void PavementLane_DefinedInLaneWindow()
        {
            _start.Open("Fahrbahn", true);
            Data.AxisObject axis = ImportSelectedAxis();
            var width = new Data.AxisTrackWidth() { TrackWidthName = "Fahrbahn links", TrackWidthSide = "Links" };
            width.addTrackWidthItem(new Data.AxisTrackWidthItem() { StartStation = 0, EndStation = -1, Value = "3,5", IsLinearItem = true, MyItemType = Data.AxisTrackWidthItem.ItemType.isValue });
            string message;
            Assert.True(axis.addAxisTrackWidth(width, out message));
            var slope = new Data.AxisTrackSlope() { slopeName = "Querneigung links", isleft = true };
            axis.axisTrackSlopes.Add(slope);

            braleMex.garvotor_achsManager.garvotor_Pavement pavement = null;
            int lane = 0;
            Dialogs.Answer(() => Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "barButtonItemDeckenbuch"), f =>
            {
                var def = Dialogs.All(f).OfType<lorsaTra.easyAM.Pavement3D_Controls.xCtrlTrackDef>().SingleOrDefault();
                if (def != null)
                {
                    // First without a crossfall (refused, the window stays), then complete.
                    Named<TextEdit>(def, "textEditTrackname").Text = "links";
                    Named<ComboBoxEdit>(def, "comboTrackWidth").SelectedItem = width;
                    if (lane++ > 0) Named<ComboBoxEdit>(def, "comboTrackSlope").SelectedItem = slope;
                    Named<SimpleButton>(def, "butOK").PerformClick();
                    return;
                }
                var book = Dialogs.All(f).OfType<lorsaTra.easyAM.Pavement3D_Controls.xCtrlPavement>().SingleOrDefault();
                if (book == null || pavement != null) { f.Close(); return; }
                Named<TextEdit>(book, "textEditNewName").Text = "Fahrbahn";
                Named<SimpleButton>(book, "butAddPavment").PerformClick();
                pavement = braleMex.garvotor_achsManager.garvotor_PavementTools._Instance.PavementList.Last();
                Named<ComboBoxEdit>(book, "comboAxis").SelectedItem = axis;
                // Clicked from the window's own loop: a window shown within the answering timer's tick brings Mono down.
                f.BeginInvoke((Action)(() => { Named<SimpleButton>(book, "butAdd").PerformClick(); f.Close(); }));
            });

            Assert.Equal(2, lane);
            Assert.Same(axis, pavement.currentAxis);
            braleMex.garvotor_achsManager.garvotor_Track track = pavement.TrackList.Single();
            Assert.Equal("links", track.TrackName);
            Assert.Same(width, track.TrackWidth);
            Assert.Same(slope, track.TrackSlope);
        }

        /// <summary>
        /// The axis ribbon's new crossfall docks the ramp band panel; name, side and the values
        /// -2.5 at station 0 and -4 at station 100 entered, the axis has that crossfall, -3.25 at
        /// station 50.
        /// </summary>
        [Fact]
        public void Crossfall_RampBandPanelAddsSlopeToAxis()
        {
            _start.Open("Querneigung", true);
            Data.AxisObject axis = ImportSelectedAxis();
            Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "barButtonNewSlope");
            var panel = Docked<lorsaTra.easyAM.xCtrlEasyAMRampenband>();
            Named<TextEdit>(panel, "textEditSlopeName").Text = "Querneigung rechts";
            Named<CheckEdit>(panel, "checkEditRechts").Checked = true;
            foreach (var value in new[] { new[] { "0", "-2,5" }, new[] { "100", "-4" } })
            {
                Named<TextEdit>(panel, "textEditStation").Text = value[0];
                Named<TextEdit>(panel, "textEditWert").Text = value[1];
                Named<SimpleButton>(panel, "simpleButtonAdd").PerformClick();
            }
            Click(panel, "barButtonItemUebernehmen");

            Data.AxisTrackSlope slope = axis.axisTrackSlopes.Single();
            Assert.Equal("Querneigung rechts", slope.slopeName);
            Assert.False(slope.isleft);
            double value50;
            Assert.True(slope.getValueAtStation(50, out value50));
            Assert.Equal(-3.25, value50, 3);
        }

        /// <summary>
        /// The axis ribbon's calculation stations ("3D Daten") dock their panel for the selected
        /// axis: stations every 25 m from 0 to 150 added as an interval, then the one at 50
        /// selected in the list and removed.
        /// </summary>
        [Fact]
        public void CalculationStations_IntervalAddedAndOneRemoved()
        {
            _start.Open("Berechnungsstationen", true);
            // The project folder as the start parameters give it (the special stations read its bridge file).
            WelvaNix.Projekt._Instance._Projektpfad = lorsaTra.MainForm.ProjectPath;
            Data.AxisObject axis = ImportSelectedAxis();
            Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "iFunktionenBerechnungsstationenAM");
            var panel = Docked<lorsaTra.xctrlEasyAMBerechnungsStationen>();
            Dialogs.All(panel).OfType<DevExpress.XtraTab.XtraTabControl>().Single().SelectedIndex = 1;
            Named<TextEdit>(panel, "textEditStartStation").EditValue = 0.0;
            Named<TextEdit>(panel, "textEditEndStation").EditValue = 150.0;
            Named<TextEdit>(panel, "textEditInterval").EditValue = 25.0;
            Assert.Empty(Dialogs.Answer(Named<SimpleButton>(panel, "simpleButtonAdd").PerformClick));
            Assert.Equal(new[] { 0.0, 25.0, 50.0, 75.0, 100.0, 125.0, 150.0 }, axis.CalcStations.Select(st => Math.Round(st.StationValue, 3)));

            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Named<DevExpress.XtraGrid.GridControl>(panel, "gridControlCalcStations").MainView;
            view.FocusedRowHandle = 2;
            Named<SimpleButton>(panel, "simpleButtonRemove").PerformClick();
            Assert.Equal(new[] { 0.0, 25.0, 75.0, 100.0, 125.0, 150.0 }, axis.CalcStations.Select(st => Math.Round(st.StationValue, 3)));
            Assert.Equal(6, view.RowCount);
        }

        /// <summary>
        /// The axis ribbon's dynamic axis input docks its panel; ID, name and start station 100
        /// entered, three points clicked in the main window's graphic draw two straights (the
        /// panel shows the station reached), and Escape stores the axis with stations 100, 130
        /// and 170.
        /// </summary>
        [Fact]
        public void DynamicAxisInput_ClickedStraightsBecomeAxis()
        {
            _start.Open("Dynamisch", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyAM);
            Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "iFunktionenDynamischeAchseingabeAM");
            var panel = Docked<lorsaTra.xctrlEasyAMDynamischeAchseingabe>();
            Named<TextEdit>(panel, "textEditAchseID").Text = "9";
            Named<TextEdit>(panel, "textEditAchsename").Text = "Skizze";
            Named<TextEdit>(panel, "textEditStartStation").Text = "100";

            var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Named<SimpleButton>(panel, "btnStart").PerformClick, 10, 10, 40, 10, 40, 50));
            Assert.Empty(shown);
            Data.AxisObject axis = Data._Instance.listOfAxes.Single();
            Assert.Equal("9 Skizze", axis.AidName);
            // A click lands within a pixel of its point (about 0.1 m at this zoom).
            Assert.Equal(new[] { 100.0, 130.0, 170.0 }, axis.AxisStations.Select(st => Math.Round(st.StationValue)));
            Assert.Equal(40.0, Math.Round(axis.AxisStations[2].RechtsValue));
            Assert.Equal(50.0, Math.Round(axis.AxisStations[2].HochValue));
            Assert.Equal(axis.AxisStations[2].StationValue, double.Parse(Named<TextEdit>(panel, "textEditStartStation").Text), 6);
        }

        /// <summary>
        /// The axis ribbon's cross-section template: the template file chosen, the profile body
        /// named in the name window (a name the axis already has is refused); the template is
        /// copied under the axis ID and that name into the project folder and the axis gets the
        /// cross section; easyRQ then opens it.
        /// </summary>
        [Fact]
        public void CrossSectionTemplate_NamedInProfileBodyWindow_CopiedAndAdded()
        {
            _start.Open("Vorlage", true);
            WelvaNix.Projekt._Instance._Projektpfad = lorsaTra.MainForm.ProjectPath;
            Data.AxisObject axis = ImportSelectedAxis();
            axis.addRQToAxis(new Data.AxisRQ() { RqName = "RQ1" });
            string template = Path.Combine(_start.Dir, "Vorlage-RQ.xml");
            File.WriteAllText(template, "<NewDataSet />");

            int named = 0;
            var answer = Dialogs.EnterFile(template);
            // easyRQ's window, opened last, cannot be built here: its navigation bar reads the hidden string store.
            Assert.Throws<IndexOutOfRangeException>(() => Dialogs.Answer(() => Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "barButtonItemVorlageLaden"), f =>
            {
                if (!(f is lorsaTra.xFormProfilKoerperName)) { answer(f); return; }
                Named<TextEdit>(f, "textEditName").Text = named++ == 0 ? "RQ1" : "RQ2";
                Named<SimpleButton>(f, "simpleButtonOK").PerformClick();
            }));

            Assert.Equal(2, named);
            Assert.Equal(new[] { "RQ1", "RQ2" }, axis.axisRQs.Select(rq => rq.RqName));
            Assert.Equal("<NewDataSet />", File.ReadAllText(WelvaNix.Projekt._Instance._Projektpfad + "\\" + axis.AxisID + "-RQ2.xml"));
        }

        /// <summary>
        /// The axis panel's property grid on the selected axis: its main point labels switched
        /// off there leave the axis name and its tree caption as they were.
        /// </summary>
        [Fact]
        public void AxisProperties_LabelsSwitchedOff_NameKept()
        {
            _start.Open("Achseigenschaft", true);
            Data.AxisObject axis = ImportSelectedAxis();
            string name = axis.AxisName, aidName = axis.AidName;
            var grid = Field<DevExpress.XtraVerticalGrid.PropertyGridControl>(lorsaTra.xctrlEasyAMAchsen._Instance, "propertyGridControl");
            Assert.Same(axis, grid.SelectedObject);

            grid.GetRowByFieldName("DrawAxisLabels").Properties.Value = false;

            Assert.False(axis.DrawAxisLabels);
            Assert.Equal((name, aidName), (axis.AxisName, axis.AidName));
        }

        /// <summary>
        /// The axis ribbon's "Gradiente verwalten" with the axis's gradient selected in the axis
        /// tree docks the gradient panel showing that gradient.
        /// </summary>
        [Fact]
        public void ManageGradient_SelectedInTree_ShownInPanel()
        {
            _start.Open("GradienteVerwalten", true);
            Data.AxisObject axis = ImportSelectedAxis();
            lorsaTra.xctrlEasyAMAchsen._Instance.refreshTreeView(axis.axisGradients[0]);
            Assert.Same(axis.axisGradients[0], lorsaTra.xctrlEasyAMAchsen._Instance.SelectedObject);

            Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "iFunktionenGradienteVerwaltenAM");

            var panel = Docked<lorsaTra.xctrlEasyAMGradienten>();
            Assert.Equal(axis.axisGradients[0].GradientName, Named<TextEdit>(panel, "textEditGradientName").Text);
        }

        /// <summary>
        /// The axis ribbon's pavement book with a pavement "A" already there: "B" named and added
        /// becomes the selected pavement, and "save and close" writes the pavement file to the
        /// project.
        /// </summary>
        [Fact]
        public void PavementBook_AddedPavementSelectedAndSavedOnLeave()
        {
            _start.Open("Deckenbuch", true);
            braleMex.garvotor_achsManager.garvotor_PavementTools._Instance.addPavement("A");
            string file = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + braleMex.garvotor_achsManager.garvotor_PavementTools.pavmentFileName;
            string selected = null;
            var shown = Dialogs.Answer(() => Click(lorsaTra.xRibbonEasyAM_Achsen._Instance, "barButtonItemDeckenbuch"), f =>
            {
                var pavement = All(f).OfType<lorsaTra.easyAM.Pavement3D_Controls.xCtrlPavement>().FirstOrDefault();
                if (pavement == null) { f.Close(); return; }
                if (selected != null) return;
                Named<TextEdit>(pavement, "textEditNewName").Text = "B";
                Named<SimpleButton>(pavement, "butAddPavment").PerformClick();
                selected = ((braleMex.garvotor_achsManager.garvotor_Pavement)Named<ComboBoxEdit>(pavement, "comboPavement").SelectedItem)._Name;
                f.BeginInvoke((Action)Named<SimpleButton>(pavement, "butLeave").PerformClick);
            });
            Assert.Equal("B", selected);
            Assert.Contains(shown, s => s.EndsWith("|Speicherung erfolgt!"));
            Assert.True(File.Exists(file));
        }
    }
}
