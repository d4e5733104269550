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
    /// ribbon xRibbonHB calls it. Picking outlines, walls and openings needs the main window's
    /// graphic input (012).
    /// </summary>
    public class evneVioTests
    {
        /// <summary>
        /// Starts the project manager and the base module, registers the building module as the
        /// main window does (MainForm.7), gives the global graphic a view as the main window's
        /// graphic control does, and makes a new project; the ribbon installs the module's Windows
        /// Forms connection.
        /// </summary>
        private static Fachkonzept StartModule()
        {
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            if (BuildingModuleInterface._Instance == null)
            {
                new BuildingModuleInterface();
                BuildingModuleInterface._Instance.IF_RegisterModule();
            }
            if (caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentActiveDataView == null)
                new lorlaZa.graphicControl2D().InitLocalGraphicModule(caltaBex.projectManagermentInterface._Instance.GraphicConnection);
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();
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
        /// Job 5: a building with two storeys is saved to the module's file and read back into new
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
        /// Job 3: component templates and bill-of-quantities positions open the layer module's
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
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        if (form is norsaNo.xfrmOberbauten3D templates) templateTypes = templates.GetTypeList().ToList();
                        else lvWindow = form.Text;
                        form.Close();
                    }
                };
                timer.Start();
                fk.OpenLayerModelCreation();
                fk.OpenLVZuordnung();
            }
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
    }
}
