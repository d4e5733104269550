using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using brisaVia;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Supply pipes (easyVL, 006 brisaVia) from the easyVL ribbon of the main window.
    /// </summary>
    public partial class lorsaTraSupplyPipeTests : IClassFixture<lorsaTraStart>, IDisposable
    {
        private readonly lorsaTraStart _start;
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

        public lorsaTraSupplyPipeTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        public void Dispose()
        {
            _start.Form.clearControlsDockPanel(false);
            Thread.CurrentThread.CurrentCulture = _culture;
        }

        /// <summary>Clicks the easyVL ribbon's button of that name in the main window.</summary>
        private void ClickRibbon(string name)
        {
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyVL);
            var item = _start.Field<RibbonControl>("ribbonControl").PageCategories.GetCategoryByName("easyVL").Pages.Cast<RibbonPage>()
                .SelectMany(p => p.Groups.Cast<RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<BarItemLink>())
                .Select(l => l.Item).OfType<BarButtonItem>().First(i => i.Name == name);
            item.PerformClick();
        }

        /// <summary>A pipe type of the test (types outlive a project): DN 110 with a 10 mm wall.</summary>
        private static SupplyPipeType PipeType(string name)
        {
            var type = new SupplyPipeType(Guid.NewGuid().ToString(), name, "", 110, 10, System.Drawing.Color.Blue, Guid.Empty);
            Fachkonzept._Instance._SPT.SupplyPipeTypeList[type._GuiD] = type;
            return type;
        }

        private static T Find<T>(Control parent, string name) where T : Control => (T)Dialogs.All(parent).First(c => c.Name == name);

        /// <summary>
        /// The ribbon's new supply pipe docks its panel; a type and depth chosen, its point
        /// sequence from the first to the last imported point (measured on the ground) becomes a
        /// pipe of that type, its depth below the points.
        /// </summary>
        [Fact]
        public void NewSupplyPipe_RibbonPanel_PointSequenceBecomesPipe()
        {
            _start.Open("Versorgung", true);
            string file = Path.Combine(_start.Dir, "Trasse.kap");
            File.WriteAllText(file, "T1,10.0,20.0,100.0\nT2,40.0,20.0,101.0\nT3,40.0,60.0,102.0\n");
            Dialogs.Answer(() => caltaBex.projectManagermentUI._Instance.PerformPointImport(file));
            SupplyPipeType type = PipeType("PE 110");

            ClickRibbon("iVersorgungsleitungAnlegen");
            var panel = lorsaTra.xctrlNewSupplyPipe._Instance;
            Assert.Contains(panel, _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.Cast<Control>());
            string name = Find<TextEdit>(panel, "textEditName").Text;
            Find<ComboBoxEdit>(panel, "comboBoxEditTyp").Text = "PE 110";
            Find<SpinEdit>(panel, "spinEditDepth").Value = 1.5m;
            Find<CheckButton>(panel, "checkButtonPunktfolge").PerformClick();
            var group = Find<ComboBoxEdit>(panel, "comboBoxEditPunktgruppe");
            group.SelectedItem = group.Properties.Items.Cast<torvaRel.CommonDataPointGroupBase>().Single(g => g.GroupName == "Trasse");
            Find<ComboBoxEdit>(panel, "comboBoxEditVonPunkt").Text = "T1";
            Find<ComboBoxEdit>(panel, "comboBoxEditBisPunkt").Text = "T3";
            Dialogs.Answer(Find<SimpleButton>(panel, "simpleButton_LinienzugErzeugen").PerformClick);

            SupplyPipe pipe = SupplyPipes._Instance.GetPipeByName(name);
            Assert.NotNull(pipe);
            Assert.Equal(type._GuiD, pipe.TypeKey);
            Assert.Equal(70.0, pipe.CalculateLength2D(), 3);
            var kinks = pipe.VertexList.Cast<pipeKink>().ToList();
            Assert.Equal(new[] { 100.0, 101.0, 102.0 }, kinks.Select(k => Math.Round(k._SoilElevation, 3)));
            Assert.Equal(new[] { 98.5, 99.5, 100.5 }, kinks.Select(k => Math.Round(k.Z, 3)));
            // The next pipe is proposed under the next name.
            Assert.NotEqual(name, Find<TextEdit>(panel, "textEditName").Text);
        }

        /// <summary>
        /// The panel's free pipe: the points clicked in the main window's graphic (each asks for
        /// its height through the panel's height mode, here closed) become a pipe of the chosen
        /// type once Escape ends it.
        /// </summary>
        [Fact]
        public void NewSupplyPipe_FreePipeClickedInGraphic()
        {
            _start.Open("Freie Leitung", true);
            SupplyPipeType type = PipeType("PE 160");
            ClickRibbon("iVersorgungsleitungAnlegen");
            var panel = lorsaTra.xctrlNewSupplyPipe._Instance;
            string name = Find<TextEdit>(panel, "textEditName").Text;
            Find<ComboBoxEdit>(panel, "comboBoxEditTyp").Text = "PE 160";
            var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Find<CheckButton>(panel, "checkButtonFrei").PerformClick, 0, 0, 6, 0, 6, 3));

            Assert.Equal(new[] { "Heights|", "Heights|", "Heights|" }, shown);
            SupplyPipe pipe = SupplyPipes._Instance.GetPipeByName(name);
            Assert.Equal(type._GuiD, pipe.TypeKey);
            var de = new CultureInfo("de-DE");
            Assert.Equal(new[] { "0,00 0,00", "6,00 0,00", "6,00 3,00" }, pipe.VertexList.Select(v => v.X.ToString("F2", de) + " " + v.Y.ToString("F2", de)));
        }

        /// <summary>
        /// The ribbon's stationing docks its panel for the selected pipe; with its station table
        /// sorted downwards, the first row (station 30) selected and Delete pressed, that station
        /// leaves the pipe's calculation stations.
        /// </summary>
        [Fact]
        public void Stationing_SortedTable_DeleteRemovesSelectedStation()
        {
            _start.Open("Stationierung", true);
            var points = new System.Collections.Generic.List<torvaRel.CommonDataNamedPoint> { new torvaRel.CommonDataNamedPoint(0, 0, 100), new torvaRel.CommonDataNamedPoint(30, 0, 100), new torvaRel.CommonDataNamedPoint(30, 40, 100) };
            Fachkonzept._Instance.CreatePipe("V9", PipeType("PE 110 St")._GuiD, 1.2, "<Keine>", points);
            SupplyPipe pipe = SupplyPipes._Instance.GetPipeByName("V9");
            foreach (double station in new[] { 10.0, 20.0, 30.0 })
                pipe.CalcStations.Add((SupplyPipe.Station)pipe.CreateStation(station));
            Fachkonzept._Instance.SetCurrentObject(pipe, refreshAll: false);

            ClickRibbon("barButtonItemStationierung");
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.easyVL.xctrlEasyVLStationierung>().Last();
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(lorsaTra.easyVL.xctrlEasyVLStationierung).GetField("gridViewStations", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel);
            view.Columns.First(c => c.FieldName == "DisplayStationValue").SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            view.RefreshData();
            view.ClearSelection();
            view.FocusedRowHandle = 0;
            view.SelectRow(0);
            typeof(lorsaTra.easyVL.xctrlEasyVLStationierung).GetMethod("gridViewStations_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(panel, new object[] { view, new KeyEventArgs(Keys.Delete) });

            Assert.Equal(new[] { 10.0, 20.0 }, pipe.CalcStations.Select(st => Math.Round(st.StationValue, 3)));
        }
    }
}
