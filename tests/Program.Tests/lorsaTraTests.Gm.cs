using System;
using System.Linq;
using System.Windows.Forms;
using calvaTec;
using calvaTec.DataStructures;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyGM jobs in the main window: the stationed area, the area from its triangles.
    /// </summary>
    public partial class lorsaTraTests
    {
        /// <summary>
        /// An area selected in the GM tree; the ribbon's "Stationiertes Aufmaß / Anlegen"
        /// docks its panel. There the two long sides of the area are clicked as edge lines (each
        /// from near one corner along the outline to near the next), the middle axis is calculated
        /// between them (the picked side gives its direction), stations every 4 m from 2 to 18 are
        /// entered and added, and OK gives the area its stationed measure: 16 m along the axis,
        /// 5 m wide at each station.
        /// </summary>
        [Fact]
        public void Gm_StationedArea_EdgeLinesClickedStationsEntered()
        {
            _start.Open("Stationiert", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            var outline = new GeometrieManager.GeoObjectPolyline3D();
            outline.AddPoint(0, 0, 100); outline.AddPoint(20, 0, 100); outline.AddPoint(20, 5, 100); outline.AddPoint(0, 5, 100);
            // The position window the main window's GM module shows for a new object: closed.
            gmObjectArea area = null;
            Dialogs.Answer(() => area = gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", ""));
            gmModuleUI._Instance.SetCurrentWorkObject(area.OwnObjectNode);
            try
            {
                lorsaTra.xRibbonEasyGM ribbon = null;
                Dialogs.Answer(() => ribbon = lorsaTra.xRibbonEasyGM._Instance);
                var create = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyGM).GetField("barButtonItem_SA_ANLEGEN", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ribbon);
                Assert.Empty(Dialogs.Answer(create.PerformClick));
                var panel = lorsaTra.easyGM.xctrlEasyGMStationiertesAufmassBerechnen.Instance;
                Assert.Contains(panel, _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.Cast<Control>());
                T Named<T>(string name) where T : Control => Dialogs.All(panel).OfType<T>().First(c => c.Name == name);

                var tabs = Named<DevExpress.XtraBars.Navigation.TabPane>("tabPaneConstruction");
                tabs.SelectedPage = Named<DevExpress.XtraBars.Navigation.TabNavigationPage>("tabNavigationPageCalculation");
                var shown = Dialogs.Answer(() =>
                {
                    // The view's "Neu zeichnen" first (the area was made before the graphic drew), drawn before the pick.
                    ClickInMainView(() =>
                    {
                        caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                        for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        Named<DevExpress.XtraEditors.SimpleButton>("simpleButtonSelectEdgeLine1Page2").PerformClick(); }, 3, 0, 17, 0, double.NaN, double.NaN);
                    ClickInMainView(Named<DevExpress.XtraEditors.SimpleButton>("simpleButtonSelectEdgeLine2Page2").PerformClick, 3, 5, 17, 5, double.NaN, double.NaN);
                    ClickInMainView(Named<DevExpress.XtraEditors.SimpleButton>("simpleButtonCreateAxisPage2").PerformClick, 10, 0);
                });
                Assert.Empty(shown);
                var stationed = panel.CurrentStationedArea;
                Assert.Equal(new[] { 0.0, 20.0 }, stationed.EdgeLine1.VertexList.Select(p => Math.Round(p.X, 2)));
                Assert.NotNull(stationed.InternalAxis);

                var operations = Named<talneRa.xctrlStationOperations>("xctrlStationOperations1");
                Dialogs.All(operations).OfType<DevExpress.XtraTab.XtraTabControl>().Single().SelectedIndex = 1;
                Named<DevExpress.XtraEditors.TextEdit>("textEditStartStation").EditValue = 2.0;
                Named<DevExpress.XtraEditors.TextEdit>("textEditEndStation").EditValue = 18.0;
                Named<DevExpress.XtraEditors.TextEdit>("textEditInterval").EditValue = 4.0;
                Assert.Empty(Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>("simpleButtonAdd").PerformClick));
                Assert.Equal(new[] { 2.0, 6.0, 10.0, 14.0, 18.0 }, stationed.AxisStationList.Select(s => Math.Round(s.StationValue, 3)));
                Assert.All(stationed.AxisStationList, s => Assert.Equal(5.0, s.DistanceLeft + s.DistanceRight, 2));

                Assert.Empty(Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>("simpleButtonOK").PerformClick));
                Assert.Same(stationed, area.InternalStationedArea);
                Assert.Equal(gmObjectBase.AreaCalculationModeDef.Stationary, area.AreaCalculationMode);
                Assert.Equal(80.0, area.CalculatedArea, 2);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }

        /// <summary>
        /// A GM area of 10 x 6 m picked in the GM panel's tree; its "Flächenberechnung" set to
        /// "aus Dreiecksvermaschung" in the panel's property grid gives it the area of its two
        /// triangles, 60 m².
        /// </summary>
        [Fact]
        public void Gm_AreaCalculatedFromTriangles()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("Dreiecke", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            var outline = new GeometrieManager.GeoObjectPolyline3D();
            outline.AddPoint(0, 0, 100); outline.AddPoint(10, 0, 100); outline.AddPoint(10, 6, 100); outline.AddPoint(0, 6, 100);
            gmObjectArea area = null;
            Dialogs.Answer(() => area = gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", ""));
            var ribbon = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl");
            ribbon.SelectedPage = ribbon.PageCategories.GetCategoryByName("easyGM").Pages[0];
            var panel = lorsaTra.XctrlEasyGMObjektdaten._Instance;
            Assert.Same(panel, _start.Form._LeftUserControl);

            var tree = Dialogs.Field<DevExpress.XtraTreeList.TreeList>(panel, "treeList");
            // The panel's tree as the module reloads it; the area's node clicked there.
            gmModuleUI._Instance.ReloadNodes();
            tree.FocusedNode = tree.NodesIterator.All.Single(n => n.Tag == area.OwnObjectNode);
            var grid = Dialogs.All(panel).OfType<DevExpress.XtraVerticalGrid.PropertyGridControl>().Single();
            var shown = Dialogs.Answer(() => grid.SetCellValue("AreaCalculationMode", 0, gmObjectBase.AreaCalculationModeDef.Triangulation));
            // The save tells that the area's default name prefixes are longer than 3 characters.
            Assert.All(shown, s => Assert.StartsWith("Namensvorsilben-Übernahme|", s));
            Assert.Equal(gmObjectBase.AreaCalculationModeDef.Triangulation, area.AreaCalculationMode);
            Assert.Equal(2, area.CalculationTriangulation.Groups.GetCompleteTriangleList().Count);
            Assert.Equal(60.0, area.CalculatedArea, 3);
        }

        /// <summary>
        /// The input of a metre position of a GM line (as the module's minimal interaction opens
        /// it) in the culture the program starts with, en-US: OK on its width 2.5, then in its
        /// follow-up window Delta Z 0.5 typed with a dot and the width "durch Eingabe", OK. The
        /// line gets width 2.5 and Delta Z 0.5.
        /// </summary>
        [Fact]
        public void Gm_LineWidthInput_DotDecimalsKeptInEnUs()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The dialog keeps its values in static fields, which later GM inputs of this process read.
            var kept = typeof(lorsaTra.xctrlEasyGMLinienFlaeche).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(f => !f.IsInitOnly && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                lorsaTra.xctrlEasyGMLinienFlaeche.SetData("01.02.0020", "Bord", true, false, false, true, 2.5, 0, 0, false, 0);
                var answered = new System.Collections.Generic.HashSet<Form>();
                Dialogs.Answer(() => lorsaTra.xctrlEasyGMLinienFlaeche.CallInput(true, true), f =>
                {
                    if (!answered.Add(f)) return;
                    var second = Dialogs.All(f).OfType<lorsaTra.easyGM.xctrlEasyGMLinienFlaeche2>().FirstOrDefault();
                    if (second != null)
                    {
                        Dialogs.Named<DevExpress.XtraEditors.TextEdit>(second, "textEdit_DeltaZ").Text = "0.5";
                        Dialogs.Named<DevExpress.XtraEditors.CheckEdit>(second, "checkEdit_DurchBreite").Checked = true;
                    }
                    f.BeginInvoke((Action)Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(f, "but_OK").PerformClick);
                });
                Assert.Equal(2.5, lorsaTra.xctrlEasyGMLinienFlaeche.ValueWidth);
                Assert.Equal(2.5, lorsaTra.xctrlEasyGMLinienFlaeche.ValueWidthUserDefined);
                Assert.Equal(0.5, lorsaTra.xctrlEasyGMLinienFlaeche.ValueDeltaZ);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                foreach (var field in kept) field.Key.SetValue(null, field.Value);
            }
        }

        /// <summary>
        /// The ribbon's "Objekt erstellen" docks the GM creation panel; a corridor width typed
        /// into its line factory's quick corridor field becomes the corridor's search distance.
        /// </summary>
        [Fact]
        public void Gm_ObjectCreation_TypedCorridorWidthTaken()
        {
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            lorsaTra.xRibbonEasyGM ribbon = null;
            Dialogs.Answer(() => ribbon = lorsaTra.xRibbonEasyGM._Instance);
            var button = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyGM).GetField("barButtonItemObjektErstellen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ribbon);
            try
            {
                Dialogs.Answer(button.PerformClick);
                var factory = Dialogs.All(_start.Form).OfType<LineConstructionProto.LineFactory>().First();
                Dialogs.Named<DevExpress.XtraEditors.TextEdit>(factory, "textEditQuickCorridorWidth").Text = 12.5.ToString();
                Assert.Equal(12.5, Dialogs.Field<zendaZa.ixderen.LineDataFunctions.BaseModuleLineCreation>(factory, "_corridorLineFactory").SearchCorridorDistance);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
    }
}
