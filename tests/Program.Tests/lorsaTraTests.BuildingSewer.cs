using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using evneVio;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of the building (027) and sewer (006) modules that run through 012's panels in the main window.
    /// </summary>
    public partial class lorsaTraBuildingSewerTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraBuildingSewerTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static BarButtonItem RibbonButton(RibbonControl ribbon, string category, string caption)
        {
            return ribbon.PageCategories.GetCategoryByName(category).Pages.Cast<RibbonPage>()
                .SelectMany(p => p.Groups.Cast<RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<BarItemLink>())
                .Select(l => l.Item).OfType<BarButtonItem>().First(i => i.Caption == caption);
        }

        private static List<valtenia.VectorGeometry.Triangle> Faces(HB_Bauteil part) => part.GetGeoObject()._VolumeList.Single()._VolumeObject._Container.EnumerateAllTriangles().ToList();

        private static double Plan(valtenia.VectorGeometry.Triangle t) => Math.Abs((t.B.X - t.A.X) * (t.Point3.Y - t.A.Y) - (t.Point3.X - t.A.X) * (t.B.Y - t.A.Y)) / 2;

        private T RightPanel<T>() => _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<T>().Single();

        /// <summary>
        /// The roof: a storey of 10 x 8 m drawn in the main window, the building ribbon's "Geschoß
        /// überdachen" docks the roof panel; its button starts the roof, whose eaves line lies 0.8 m
        /// (overhang and wall) around the storey, and the main window's roof-line panel lists it.
        /// A ridge line clicked in that panel is listed too; ending the lines and clicking the
        /// attic's corner and direction makes a hip roof from eaves to ridge height. Edited again,
        /// the ridge deleted from the panel's list leaves a flat roof.
        /// </summary>
        [Fact]
        public void Roof_RidgeLineDrawnInRoofLinePanel_HipRoofFaces_RidgeDeletedFromList()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            _start.Open("Dach", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyRB);
            // The main window's connection, installed after the ribbon's.
            Fachkonzept fk = Fachkonzept._Instance;
            Assert.IsType<lorsaTra.easyRB.LocalRBModuleUI>(fk);
            var layers = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance;
            Guid wallTemplate = layers.IF_CreateAndSaveMacro("Mauerwerk", new List<solsaBex.garvotor_interface_oberbauten3D_schicht> { new torviVik.GARVOTOR_Schicht("KS", "KS", 0.3) }).ID;
            Guid slabTemplate = layers.IF_CreateAndSaveMacro("Decke", new List<solsaBex.garvotor_interface_oberbauten3D_schicht> { new torviVik.GARVOTOR_Schicht("Beton", "B", 0.2) }).ID;
            // A roof template, typed as the template window's property grid types it.
            var roofTemplate = (torviVik.GARVOTOR_Oberbau)layers.IF_CreateAndSaveMacro("Dach", new List<solsaBex.garvotor_interface_oberbauten3D_schicht> { new torviVik.GARVOTOR_Schicht("Ziegel", "Z", 0.2) });
            roofTemplate.InternalType = solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Dachdecke;
            Assert.True(layers.IF_SaveData(out string message), message);
            easyHBData before = fk._HBData;
            try
            {
                fk._HBData = new easyHBData();
                fk.createGebaeude("Haus");
                lorsaTraTests.ClickInMainView(_start, () => fk.createGeschoss("EG", 100, 2.75, wallTemplate, slabTemplate, HB_Geschoss.Ebene.EG, 0), 0, 0, 10, 0, 10, 8, 0, 8, 0, 0, double.NaN, double.NaN, 0, 0, 10, 0);

                var ribbon = _start.Field<RibbonControl>("ribbonControl");
                Assert.Empty(Dialogs.Answer(RibbonButton(ribbon, "easyRB", "Geschoß überdachen ").PerformClick));
                var roofPanel = RightPanel<evmeVia.xctrlDachAnlegen>();
                var templates = (DevExpress.XtraEditors.ListBoxControl)Dialogs.All(roofPanel).Single(c => c.Name == "listBoxControl_LAYER");
                // Chosen by the user (the list may show its first entry selected already).
                templates.SelectedIndex = -1;
                templates.SelectedIndex = templates.Items.Cast<object>().ToList().FindIndex(t => ((solsaBex.garvotor_interface_oberbauten3D_oberbau)t).ID == roofTemplate.ID);
                Assert.Equal("103,25", Dialogs.All(roofPanel).Single(c => c.Name == "textEditTraufenhoehe").Text);
                Dialogs.All(roofPanel).Single(c => c.Name == "textEditFirsthoehe").Text = "105,25";
                ((DevExpress.XtraEditors.SimpleButton)Dialogs.All(roofPanel).Single(c => c.Text == "Neues Dachgeschoss erzeugen")).PerformClick();

                var linePanel = RightPanel<lorsaTra.easyRB.xctrlDachlinienErstellen>();
                var list = (DevExpress.XtraEditors.ListBoxControl)Dialogs.All(linePanel).Single(c => c.Name == "listBoxControlDachlinien");
                Assert.Equal(new[] { "Traufe: 1" }, Enumerable.Range(0, list.ItemCount).Select(list.GetItemText));
                var eaves = ((HB_DachLine)list.GetItem(0))._InternalLine.VertexList;
                double length = eaves.Max(v => v.X) - eaves.Min(v => v.X), width = eaves.Max(v => v.Y) - eaves.Min(v => v.Y);
                Assert.Equal(11.6, length, 1);

                lorsaTraTests.ClickInMainView(_start, linePanel.checkButtonFirst.PerformClick, 2, 4, 8, 4, double.NaN, double.NaN, double.NaN, double.NaN, 0, 0, 10, 0);
                Assert.Equal(new[] { "Traufe: 1", "First: 1" }, Enumerable.Range(0, list.ItemCount).Select(list.GetItemText));
                HB_Bauteil roof = fk._HBData._BauteilList.Values.Single(p => p.GetGeoObject() is HB_GeoDach);
                Assert.Equal(HB_Geschoss.Ebene.Dachgeschoss, roof.GetParentGeschoss()._MyEbene);
                // A hip roof: the faces cover the plan once, from the eaves up to the two ends of
                // the ridge.
                var triangles = Faces(roof);
                Assert.Equal(103.25, triangles.Min(t => t.MinimumZ), 3);
                Assert.InRange(triangles.Sum(Plan), length * width - 0.01, length * width + 0.01);
                var ridge = triangles.SelectMany(t => t.Points).Where(v => Math.Abs(v.Z - 105.25) < 0.001).GroupBy(v => Math.Round(v.X)).OrderBy(g => g.Key).ToList();
                Assert.Equal(new[] { 2.0, 8.0 }, ridge.Select(g => g.Key));

                // The ribbon's "Dachfläche" edits the roof in the same panel; the ridge line chosen
                // in its list and deleted leaves a flat roof at eaves height.
                RibbonButton(ribbon, "easyRB", "Dachfläche").PerformClick();
                Assert.Same(linePanel, RightPanel<lorsaTra.easyRB.xctrlDachlinienErstellen>());
                list.SelectedIndex = Enumerable.Range(0, list.ItemCount).Single(i => list.GetItemText(i) == "First: 1");
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.Equal(new[] { "Traufe: 1" }, Enumerable.Range(0, list.ItemCount).Select(list.GetItemText));
                Assert.False(((HB_GeoDach)roof.GetGeoObject())._DachLineContainer.HasLineType(solsaBex.isl_interface_HB_Definition.DachLineType.First));
                triangles = Faces(roof);
                Assert.All(triangles, t => Assert.Equal(103.25, t.MaximumZ, 3));
                Assert.InRange(triangles.Sum(Plan), length * width - 0.01, length * width + 0.01);
            }
            finally
            {
                fk._HBData = before;
                _start.Form.clearControlsDockPanel(false);
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The sewer ribbon's cost unit assignment of pipes: its "Filter setzen" opens the sewer
        /// module's filter window; a pipe number entered there leaves only that pipe in the list.
        /// </summary>
        [Fact]
        public void CostUnitAssignment_FilterByPipeNumber_ListsThatPipe()
        {
            _start.Open("Kanalfilter", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyKM);
            var sewer = global::WeldeLin.WeldeLin.Get();
            sewer.iniData(true);
            var m2 = WeldeLinTests.Manhole("F2", 30, 99.7);
            var pipe = WeldeLinTests.Pipe(WeldeLinTests.Manhole("F1", 0, 100), m2);
            WeldeLinTests.Pipe(m2, WeldeLinTests.Manhole("F3", 60, 99.4));
            var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyKM_Kanal).GetField("barButtonItemPipeKT", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyKM_Kanal._Instance);
            button.PerformClick();
            Form window = Application.OpenForms["xfrmKostentraegerOrtZuordnung"];
            try
            {
                // The cost unit page (the location page beside it is built the same way).
                var assignment = Dialogs.All(window).OfType<lorsaTra.easyKM.xctrlKostentraegerOrtZuordnung>().First();
                var tree = (lorsaTra.Basis.BillingCriteria.xctrlBasisBillingCriteriaTreeList)typeof(lorsaTra.Basis.BillingCriteria.xctrlBasisKostentraegerOrtZuordnung)
                    .GetField("xctrlTreeList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(assignment);
                Assert.Equal(2, tree.GetVisibleObjects().Count);
                bool answered = false;
                var shown = Dialogs.Answer(((DevExpress.XtraEditors.SimpleButton)Dialogs.All(assignment).Single(c => c.Name == "simpleButtonFilter")).PerformClick, f =>
                {
                    if (!(f is global::WeldeLin.xFrmGlobalMultipleFilter)) { f.Close(); return; }
                    if (answered) return;
                    answered = true;
                    ((DevExpress.XtraEditors.CheckEdit)Dialogs.All(f).Single(c => c.Name == "checkNum")).Checked = true;
                    Dialogs.All(f).Single(c => c.Name == "textEditNum").Text = "F1-F2";
                    // Clicked from the dialog's own loop.
                    f.BeginInvoke((Action)((DevExpress.XtraEditors.SimpleButton)Dialogs.All(f).Single(c => c.Name == "butOK")).PerformClick);
                });
                Assert.True(answered, string.Join(", ", shown));
                Assert.Same(pipe, tree.GetVisibleObjects().Single().InternalObject);
            }
            finally
            {
                window?.Close();
                // Mono leaves the other windows disabled when a dialog ends by hiding itself.
                _start.Form.Enabled = true;
                global::WeldeLin.toolClasses.clsEditTools._Instance.deSelectAll();
                sewer.clearAllData(true);
            }
        }

        /// <summary>
        /// The sewer ribbon's user formulas of pipes open "Zuordnung der Kanalattribute": the
        /// pipe formulas beside the pipes; a pipe ticked and confirmed carries the chosen formula,
        /// the other not, and opened again the list shows the linked pipe ticked.
        /// </summary>
        [Fact]
        public void UserFormulaLink_TickedPipeCarriesFormula_ShownTickedAgain()
        {
            _start.Open("Formeln", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyKM);
            var sewer = global::WeldeLin.WeldeLin.Get();
            sewer.iniData(true);
            var m2 = WeldeLinTests.Manhole("L2", 30, 99.7);
            var pipe = WeldeLinTests.Pipe(WeldeLinTests.Manhole("L1", 0, 100), m2);
            var other = WeldeLinTests.Pipe(m2, WeldeLinTests.Manhole("L3", 60, 99.4));
            var formula = new global::WeldeLin.GARVOTOR_UserFormula { Name = "Doppelte Länge", FormulaText = "haltungslaenge*2", ObjectType = global::WeldeLin.FilterObjectTypes.Haltung };
            sewer.addFormula(formula);
            var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyKM_Kanal).GetField("barButtonItemPipeEditUserFormula", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyKM_Kanal._Instance);
            try
            {
                // The user ticks the pipe L1-L2 and confirms; the list shows the ticks it found.
                List<bool> Link()
                {
                    List<bool> found = null;
                    var shown = Dialogs.Answer(button.PerformClick, f =>
                    {
                        if (f.Text != "Zuordnung der Kanalattribute") { f.Close(); return; }
                        if (found != null) return;
                        var objects = (DevExpress.XtraEditors.CheckedListBoxControl)Dialogs.All(f).Single(c => c.Name == "checkedListBoxControlObj");
                        var pipes = Enumerable.Range(0, objects.ItemCount).Select(i => objects.Items[i].Value).ToList();
                        found = new[] { pipe, other }.Select(o => objects.GetItemChecked(pipes.IndexOf(o))).ToList();
                        // Ticked as a click ticks it (the list's own box).
                        Dialogs.All(objects).OfType<CheckedListBox>().Single().SetItemChecked(pipes.IndexOf(pipe), true);
                        ((DevExpress.XtraEditors.SimpleButton)Dialogs.All(f).Single(c => c.Name == "simpleButtonOK")).PerformClick();
                        f.BeginInvoke((Action)f.Close);
                    });
                    Assert.True(found != null, string.Join(", ", shown));
                    return found;
                }
                Assert.Equal(new[] { false, false }, Link());
                Assert.True(pipe.hasFormula(formula));
                Assert.False(other.hasFormula(formula));
                Assert.Equal(new[] { true, false }, Link());
            }
            finally
            {
                sewer.clearAllData(true);
            }
        }
    }
}
