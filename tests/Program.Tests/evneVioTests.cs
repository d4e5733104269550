using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evneVio;
using Xunit;
using HB_ObjectType = solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 027 evneVio (building shell easyRB/HB), run through the module's Fachkonzept as the
    /// ribbon xRibbonHB calls it; outlines are clicked in a 2D graphic (lorlaVexTests.RunWithClicks).
    /// </summary>
    public partial class evneVioTests : IClassFixture<lorlaVexTests.GraphicWindow>
    {
        /// <summary>
        /// Starts the project manager and the base module, registers the building module as the
        /// main window does (MainForm.AsyncStartup), makes a new project and gives the global graphic one
        /// view, the clicking tests' window, as the main window's graphic control does (each view
        /// redraws the modules on its own render task: two would fill the module's display list at
        /// once and mix up its walls); the ribbon installs the module's Windows Forms connection.
        /// </summary>
        private static Fachkonzept StartModule()
        {
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            bridaVik.dgmModuleInterface._Instance.IF_CallDummyFunction();
            Assert.NotNull(callator.exportD11._Instance);
            Assert.NotNull(torvaRel.CommonDataInterface._Instance);
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            if (BuildingModuleInterface._Instance == null)
            {
                new BuildingModuleInterface();
                BuildingModuleInterface._Instance.IF_RegisterModule();
            }
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();
            if (caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentActiveDataView == null)
                lorlaVexTests.RunWithClicks(() => { });
            // The graphic draws the new project's modules, which loads the module's node and its
            // options from the user configuration (found through the installation).
            using (new Installation()) BuildingModuleInterface._Instance.PerformRefreshLocalGraphic();
            Assert.NotNull(evmeVia.xRibbonHB._Instance);
            Fachkonzept fk = Fachkonzept._Instance;
            Assert.IsType<evmeVia.ModuleConnection>(fk);
            fk._HBData = new easyHBData();
            return fk;
        }

        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "evneVio_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A building with two storeys is saved to the module's file and read back into new
        /// module data.
        /// </summary>
        [Fact]
        public void Building_SavedAndLoadedBack()
        {
            string dir = TempDir();
            string file = Path.Combine(dir, "Projekt.hb");
            Fachkonzept fk = StartModule();
            fk.createGebaeude("Haus A");
            fk._HBData._ActGebaeude.AddGeschoss("EG", 100.0, 2.75, HB_Geschoss.Ebene.EG, 0);
            fk._HBData._ActGebaeude.AddGeschoss("1. OG", 102.75, 2.5, HB_Geschoss.Ebene.OG, 1);
            fk.SaveProject(file);
            Assert.True(File.Exists(file));

            fk._HBData = new easyHBData();
            Assert.True(fk._HBData.loadData(file, out string message), message);
            HB_Gebaeude building = fk._HBData._GebaeudeList.Single();
            Assert.Equal("Haus A", building._Name);
            Assert.Equal(new[] { "EG", "1. OG" }, building._GeschossList.Select(g => g._Name));
            Assert.Equal(102.75, building._GeschossList[1]._OKBodenplatte, 6);
            Assert.Equal(2.5, building._GeschossList[1]._Geschosshoehe, 6);
            Assert.Equal(HB_Geschoss.Ebene.OG, building._GeschossList[1]._MyEbene);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Component templates and bill-of-quantities positions open the layer module's
        /// windows (015) as the ribbon does: the template window offers every component type but the
        /// building; the position assignment window opens over the project's build-ups, which are
        /// saved afterwards. Both windows are closed by the test.
        /// </summary>
        [Fact]
        public void LayerTemplatesAndLvAssignment_OpenWithTheBuildingTypes()
        {
            string dir = TempDir();
            Fachkonzept fk = StartModule();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CompleteProjectPath = Path.Combine(dir, "Plan.xml");
            new norsaNo.OberbautenUI().EstablishConnection();
            List<HB_ObjectType> templateTypes = null;
            string lvWindow = null;
            Dialogs.Answer(() => { fk.OpenLayerModelCreation(); fk.OpenLVZuordnung(); }, form =>
            {
                if (form is norsaNo.xfrmOberbauten3D templates) templateTypes = templates.GetTypeList().ToList();
                else lvWindow = form.Text;
                form.Close();
            });
            Assert.Equal(Enum.GetValues(typeof(HB_ObjectType)).Length - 1, templateTypes.Count);
            Assert.DoesNotContain(HB_ObjectType.GEBAEUDE, templateTypes);
            Assert.Equal("Leistungsverzeichniszuordnung", lvWindow);
            // The assignment is saved with the project's build-ups.
            Assert.True(Directory.Exists(Path.Combine(dir, "3DMakros")));
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A missing file is reported with its path and leaves the data empty.
        /// </summary>
        [Fact]
        public void Load_MissingFile_Reported()
        {
            easyHBData data = new easyHBData();
            string file = Path.Combine(Path.GetTempPath(), "evneVio_fehlt_" + Guid.NewGuid().ToString("N") + ".hb");
            Assert.False(data.loadData(file, out string message));
            Assert.Equal("# Datei konnte nicht geöffnet werden: " + file, message);
            Assert.Empty(data._GebaeudeList);
        }

        /// <summary>
        /// A storey drawn as the ribbon's storey panel starts it (outline
        /// clicked, Escape, then corner and x direction clicked) with a 0.30 m masonry and a 0.20 m slab template:
        /// four outer walls of storey height less the slab, corners taken in turn, and the slab over
        /// the outline widened by the wall thickness.
        /// </summary>
        [Fact]
        public void Storey_DrawnOutline_WallAndSlabVolumes_ExportedToDA11()
        {
            string dir = TempDir();
            Fachkonzept fk = StartModule();
            DrawStorey(fk, dir);

            // The clicked points land within a pixel: sides a, b as stored.
            var hull = fk._HBData._ActGebaeude._GeschossList.Single()._Hullcurve.VertexList;
            double a = hull.Max(v => v.X) - hull.Min(v => v.X), b = hull.Max(v => v.Y) - hull.Min(v => v.Y);
            Assert.Equal(10, a, 1);
            var parts = fk._HBData._BauteilList.Values.ToList();
            var walls = parts.Where(p => p.GetGeoObject() is HB_GeoWand).ToList();
            Assert.Equal(4, walls.Count);
            // The storey's corner and direction points are clicked too: volumes to the litre.
            var volumes = walls.Select(w => w._Volumen).OrderBy(v => v).ToList();
            var expected = new[] { b, b, a, a }.Select(l => (l - 0.3) * 0.3 * 2.55).ToList();
            for (int i = 0; i < 4; i++) Assert.Equal(expected[i], volumes[i], 2);
            HB_Bauteil ceiling = parts.Single(p => p.GetGeoObject() is HB_GeoDecke);
            Assert.Equal((a + 0.6) * (b + 0.6) * 0.2, ceiling._Volumen, 2);
            Assert.Equal(102.75, ceiling._StartPoint.Z, 6);

            // The DA11 export (as the quantity export calls each module) takes one volume
            // record per part, named with its template's layer.
            Assert.True(BuildingModuleInterface._Instance.PerformHasDataForExportDA11());
            Assert.True(BuildingModuleInterface._Instance.PerformDA11_Export());
            var records = callator.exportD11._Instance._ListOfObj;
            Assert.All(records, r => Assert.IsType<callator.volumeObjectRectAngle>(r));
            Assert.Equal(new[] { "Beton", "KS", "KS", "KS", "KS" }, records.Select(r => r.ObjectName.Split('_').Last()).OrderBy(n => n));
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A room clicked inside the storey through the ribbon's room panel (its outline
        /// clicked, then Escape) keeps its outline from its first corner and takes the walls
        /// along it.
        /// </summary>
        [Fact]
        public void Room_ClickedInStorey_OutlineAndWalls()
        {
            string dir = TempDir();
            Fachkonzept fk = StartModule();
            DrawStorey(fk, dir);
            // No message (an outline outside the storey is refused with one).
            Assert.Empty(Dialogs.Answer(() => AsUser(() =>
            {
                fk.OpenRaumAnlegen();
                Dialogs.All(_ui.Panel).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Raum picken").PerformClick();
            }, 10, 8, 0, 8, 0, 0, 10, 0, 10, 8)));

            HB_Raum room = fk._HBData._RaumList.Values.Single();
            Assert.Equal("Raum", room._Name);
            var outline = ((HB_GeoRaum)room.GetGeoObject())._HullcurveGround.VertexList;
            Assert.Equal(10, outline.Max(v => v.X) - outline.Min(v => v.X), 1);
            Assert.Equal(4, room._WandList._InternalList.Count);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The ribbon's column panel with its diameter (the initial type is round) cleared:
        /// OK marks the field and creates no part.
        /// </summary>
        [Fact]
        public void Column_DiameterCleared_FieldError()
        {
            Fachkonzept fk = StartModule();
            AsUser(() =>
            {
                fk.OpenStuetzeAnlegen();
                var diameter = Dialogs.All(_ui.Panel).OfType<DevExpress.XtraEditors.TextEdit>().Single(c => c.Name == "textEditDurchmesser");
                diameter.Text = "";
                Dialogs.All(_ui.Panel).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "simpleButtonOK").PerformClick();
                Assert.Equal("kein Durchmesser angegeben.", diameter.ErrorText);
            });
            Assert.Empty(fk._HBData._BauteilList);
        }

        /// <summary>
        /// The storey of the storey test: a 0.30 m masonry and a 0.20 m slab template, the outline
        /// 10 x 8 m clicked, Escape, then corner and x direction clicked.
        /// </summary>
        private static void DrawStorey(Fachkonzept fk, string dir)
        {
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CompleteProjectPath = Path.Combine(dir, "Plan.xml");
            new norsaNo.OberbautenUI().EstablishConnection();
            var layers = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance;
            Guid wall = layers.IF_CreateAndSaveMacro("Mauerwerk", new List<solsaBex.garvotor_interface_oberbauten3D_schicht> { new torviVik.GARVOTOR_Schicht("KS", "KS", 0.3) }).ID;
            Guid slab = layers.IF_CreateAndSaveMacro("Decke", new List<solsaBex.garvotor_interface_oberbauten3D_schicht> { new torviVik.GARVOTOR_Schicht("Beton", "B", 0.2) }).ID;
            fk.createGebaeude("Haus");
            // The line tool as 021 runs it (the main window's panel for it stays out).
            new ixderen.LineDataFunctions.baseModuleLineEdit().EstablishConnection();
            AsUser(() => fk.createGeschoss("EG", 100, 2.75, wall, slab, HB_Geschoss.Ebene.EG, 0), 0, 0, 10, 0, 10, 8, 0, 8, 0, 0, double.NaN, double.NaN, 0, 0, 10, 0);
        }

        private static ProjectUI _ui;

        /// <summary>
        /// The user's clicks in the 2D graphic while the action runs; the project UI, which the
        /// main window connects, is stood in for.
        /// </summary>
        private static void AsUser(Action action, params double[] clicks)
        {
            var field = typeof(caltaBex.projectManagermentUI).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object before = field.GetValue(null);
            field.SetValue(null, _ui = new ProjectUI());
            try { lorlaVexTests.RunWithClicks(action, clicks); }
            finally { field.SetValue(null, before); _ui.Window.Close(); }
        }

        /// <summary>The main window's right dock panel: a window that shows the module's panel.</summary>
        private class ProjectUI : caltaBex.projectManagermentUI
        {
            public readonly Form Window = new Form { Width = 300, Height = 500, StartPosition = FormStartPosition.Manual, Left = 900 };
            public Control Panel;
            public override alveRo.Control3D GetMainView3D() { return null; }
            public override void AddControlToRightDockpanel(object control, string caption)
            {
                Window.Controls.Clear();
                Window.Controls.Add(Panel = (Control)control);
                Panel.Dock = DockStyle.Fill;
                Window.Text = caption;
                Window.Show();
            }
        }
    }
}
