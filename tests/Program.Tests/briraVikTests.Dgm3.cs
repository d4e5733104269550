using System;
using System.Collections.Generic;
using System.Linq;
using bridaVik;
using bridaVik.DataStructures;
using caltaBex;
using GeometrieManager;
using solsaBex;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyDGM jobs picked in the 2D graphic: points of a horizon, drill holes. The graphic
    /// window's drawing loop is let go after the class.
    /// </summary>
    public partial class briraVikTests : IClassFixture<lorlaVexTests.GraphicWindow>
    {
        /// <summary>
        /// A project point picked into the current horizon (the ribbon's "insert point")
        /// becomes a node with its height; that node picked with "remove point" is taken out again.
        /// </summary>
        [Fact]
        public void Dgm_PointInsertedAndRemovedByPicking()
        {
            MasterProject project = NewProject();
            StartProjectFileModules(project);
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Gelände", "11", 0, 0, true);
            new dgmModuleUI().EstablishConnection();
            dgmModuleUI._Instance.CurrentHorizon = dgm;
            // Off both diagonals: a point on an edge of the square's two triangles is refused.
            project.PointSource.InternalData.GetOrCreatePointgroupByName("Aufnahme", "", "").AddNewPointWithPointnumberCheck("1", 3, 6, 103);
            torvaRel.PointImportTool._Instance.RefreshNodeData();
            // The main window makes the ribbon's module current; the graphic's input goes to its views.
            projectManagermentInterface._Instance.UpdateModuleRuntimeState(dgmModuleInterface._Instance);

            lorlaVexTests.RunWithClicks(dgmModuleUI._Instance.PerformInsertPointInHorizon, 3, 6);

            Assert.Equal(5, dgm.GetPropertyPointCount());
            Assert.Equal(4, dgm.GetPropertyTriangleCount());
            Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(3, 6, 0), out double z));
            Assert.Equal(103.0, z, 3);

            // Picked a few pixels beside the node: the view takes no move to the pixel it was last at.
            lorlaVexTests.RunWithClicks(dgmModuleUI._Instance.PerformRemovePointFromHorizon, 3.2, 5.8);
            Assert.Equal(4, dgm.GetPropertyPointCount());
            Assert.Equal(2, dgm.GetPropertyTriangleCount());
            Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(3, 6, 0), out z));
            Assert.Equal(100.0, z, 3);
        }

        /// <summary>
        /// Drill holes: in the overview of the ribbon's "Untersuchungsfeld bearbeiten" the
        /// field's border drawn by clicks, four holes entered with their base data; the ribbon's
        /// "Homogenbereiche erzeugen" (terrain chosen) makes the terrain through the holes' tops.
        /// </summary>
        [Fact]
        public void Dgm_DrillHoles_TerrainOfTheField()
        {
            NewProject();
            new dgmModuleUI().EstablishConnection();
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // No catalogue of soil attributes is installed: the overview says so (once) and opens.
            Func<List<string>> open = () => Dialogs.Answer(briraVik.garvotor_soilLayers.garvotor_Fachkonzept.starteBohrlochUebersichtForm);
            Assert.Contains("Kein Verzeichnis für Bodenzustände", Assert.Single(open()));
            var overview = System.Windows.Forms.Application.OpenForms.OfType<briraVik.isl_soilLayers.frmAllDrillHoles>().Single();
            Func<System.Windows.Forms.Control, string, System.Windows.Forms.Control> named = (c, name) => Dialogs.All(c).Single(b => b.Name == name);
            // The border is drawn with the base line tool and project UI (without the main window's panels).
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            var ui = typeof(caltaBex.projectManagermentUI).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object before = ui.GetValue(null);
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance = new ixderen.LineDataFunctions.baseModuleLineEdit();
            ui.SetValue(null, new lorlaVexTests.ProjectUI());
            try { lorlaVexTests.RunWithClicks(((System.Windows.Forms.Button)named(overview, "buttonPickBorder")).PerformClick, -2, -2, 18, -2, 18, 18, -2, 18); }
            finally { ixderen.LineDataFunctions.baseModuleLineEdit._Instance = edit; ui.SetValue(null, before); }
            // Opened again for the holes (Mono's WinForms ends all windows after a failed paint, at times while the graphic draws).
            overview.Close();
            Assert.Empty(open());
            overview = System.Windows.Forms.Application.OpenForms.OfType<briraVik.isl_soilLayers.frmAllDrillHoles>().Single();
            foreach (var (name, x, y, z) in new[] { ("B1", 0, 0, 100), ("B2", 16, 0, 100), ("B3", 0, 16, 104), ("B4", 16, 16, 104) })
            {
                ((System.Windows.Forms.Button)named(overview, "buttonNew")).PerformClick();
                var form = System.Windows.Forms.Application.OpenForms.OfType<briraVik.garvotor_soilLayers.xFrmDrillHole>().Single();
                var baseData = Dialogs.All(form).OfType<briraVik.garvotor_soilLayers.xCtrlBaseData>().Single();
                Dialogs.All(baseData).Single(c => c.GetType() == typeof(System.Windows.Forms.TextBox)).Text = name;
                var spins = Dialogs.All(baseData).OfType<System.Windows.Forms.NumericUpDown>().ToList();
                spins[0].Value = x; spins[1].Value = y; spins[2].Value = z;
                Dialogs.All(baseData).OfType<System.Windows.Forms.Button>().Single().PerformClick();
                ((DevExpress.XtraEditors.SimpleButton)typeof(briraVik.garvotor_soilLayers.xFrmDrillHole).GetField("buttonSave", flags).GetValue(form)).PerformClick();
            }
            Assert.Equal(4, ((System.Windows.Forms.ListBox)named(overview, "listBoxdrillHoles")).Items.Count);

            overview.Close();
            List<string> shown = null;
            WithGraphicWindow(() => shown = Dialogs.Answer(briraVik.garvotor_soilLayers.garvotor_Fachkonzept.starteHomogenBereicheForm, f =>
            {
                if (f is briraVik.garvotor_soilLayers.xFrmLayerOptions)
                {
                    ((DevExpress.XtraEditors.CheckEdit)named(f, "checkEditDGM")).Checked = true;
                    ((DevExpress.XtraEditors.SimpleButton)named(f, "butOK")).PerformClick();
                }
                else f.Close();
            }));

            // The options are asked for; no layer is defined, so the terrain is all that is made.
            Assert.Equal(new[] { "Abteufprofilübernahme|" }, shown);
            dgmHorizon terrain = dgmModuleInterface._Instance.GetHorizonList().Single();
            Assert.Equal("Terrain:Baugrund", terrain.InternalPropertyData.Name + ":" + terrain.InternalPropertyData.GruppenName);
            // Cut at the clicked border, 20 x 20 m (each click within a pixel); its height through the holes' tops.
            Assert.InRange(terrain.InternalPropertyData.Area2D, 399, 401);
            Assert.True(terrain.IF_GetZCoordOnPoint(new GeoPoint3D(8, 8, 0), out double height));
            Assert.Equal(102.0, height, 3);
        }

        /// <summary>
        /// "Remove zero points" on a terrain lying below height zero takes out none of its points.
        /// </summary>
        [Fact]
        public void Dgm_RemoveZeroPoints_KeepsTerrainBelowZero()
        {
            NewProject();
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, -5), "Baugrube", "11", 0, 0, true);
            new dgmModuleUI().EstablishConnection();
            dgmModuleUI._Instance.CurrentHorizon = dgm;

            Dialogs.Answer(dgmModuleUI._Instance.PerformRemoveAllZeroPointsFromHorizon);

            Assert.Equal(4, dgm.GetPropertyPointCount());
        }

        /// <summary>
        /// A point list with dot decimals, imported under the culture the program runs with,
        /// gives the coordinates as written.
        /// </summary>
        [Fact]
        public void Dgm_PointListImport_DotDecimals()
        {
            NewProject();
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Gelände", "11", 0, 0, true);
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "7;3.5;6.25;101.5\n");

            Assert.True(new briraVik.bridaVik.FunctionImport.ImportToolPointData().ImportWithFilePath(dgm, file, true, out _));
            var point = dgm.InternalTriangulation.InternalPointData.internalPointList.Single(p => p.Name == "7");
            Assert.Equal(new[] { 3.5, 6.25, 101.5 }, new[] { point.X, point.Y, point.Z });
        }
    }
}
