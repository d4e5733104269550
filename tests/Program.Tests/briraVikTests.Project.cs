using System;
using System.IO;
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
    /// 023's data in the project: its save and load, and the project tree's refresh.
    /// </summary>
    public partial class briraVikTests
    {
        /// <summary>
        /// The modules whose data every project file carries, started as the main window starts
        /// them, then a new project as the main window starts it (each module makes its root node).
        /// </summary>
        private static void StartProjectFileModules(MasterProject project)
        {
            if (ObreDex.StyleManagement._Instance == null) ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
            jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
            torviVik.GARVOTOR_Oberbauten._Instance.IF_CallDummyFunction();
            pelsaBex.Mengenerfassung.Baustelle._Instance.IF_CallDummyFunction();
            welreVex.garvotor_pointCloudConnection.pointCloudConnection.Instance.IF_RegisterModule();
            project.PerformCreateNewProject();
        }

        /// <summary>
        /// A horizon saved with the project and loaded back into a new project, as the
        /// project manager saves and loads (with the modules whose data every project file carries,
        /// started as the main window starts them).
        /// </summary>
        [Fact]
        public void Dgm_HorizonSavedAndLoadedWithProject()
        {
            MasterProject project = NewProject();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"))).FullName;
            project.CompleteProjectPath = Path.Combine(dir, "Plan.xml");
            using (new Installation(dir))
            {
                StartProjectFileModules(project);
                InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Gelaende", "11", 10, 0, true);
                Assert.Empty(Dialogs.Answer(() => Assert.True(project.PerformSaveProject())));
                LetGoOfVolumeGroups();

                MasterProject loaded = projectManagermentInterface._Instance.CreateNewMasterproject();
                loaded.CompleteProjectPath = project.CompleteProjectPath;
                dgmModuleInterface._Instance.PerformRefreshAfterLoading();
                Assert.Empty(dgmModuleInterface._Instance.GetHorizonList());
                Assert.Empty(Dialogs.Answer(() => Assert.True(loaded.PerformLoadProject())));
                dgmModuleInterface._Instance.PerformRefreshAfterLoading();
            }

            dgmHorizon read = dgmModuleInterface._Instance.GetHorizonList().Single();
            Assert.Equal("Gelaende:11", read.InternalPropertyData.Name + ":" + read.InternalPropertyData.Kennziffer);
            Assert.True(read.IF_GetZCoordOnPoint(new GeometrieManager.GeoPoint3D(8, 5, 0), out double z));
            Assert.Equal(100 + 3 * Math.Tan(10 * Math.PI / 180), z, 3);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Before a project is loaded as into a fresh process: the volume groups that the project
        /// file carries (those of earlier tests too) let go of their IDs.
        /// </summary>
        private static void LetGoOfVolumeGroups()
        {
            foreach (var group in zendaZa.VolumeObjectStorage.Default.Groupings.EnumerateAllNodes())
                telsaLor.GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(group.Guid);
        }

        /// <summary>
        /// The first refresh of a new project's tree (as a module's complete refresh starts it
        /// after the program's start-up): the symbol, dimension and point sources add their own
        /// nodes to the root while it is walked.
        /// </summary>
        [Fact]
        public void Project_FirstTreeRefresh_SourcesAddTheirNodes()
        {
            MasterProject project = NewProject();

            project.ProjectNodeData.ReloadExternalNodes();

            Assert.Contains(project.ProjectNodeData.ProjectRootNode.SubObjectList, n => n.Typename == "Symbole" && n.InternalObject == project.SymbolSource);
            Assert.Contains(project.ProjectNodeData.ProjectRootNode.SubObjectList, n => n.Typename == "Messungen" && n.InternalObject == project.MeasureSource);
        }

        /// <summary>
        /// A GM area saved with the project and loaded back into a new project, as the
        /// project manager saves and loads.
        /// </summary>
        [Fact]
        public void Gm_AreaSavedAndLoadedWithProject()
        {
            MasterProject project = NewProject();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"))).FullName;
            project.CompleteProjectPath = Path.Combine(dir, "Plan.xml");
            using (new Installation(dir))
            {
                calvaTec.gmModuleInterface._Instance.IF_CallDummyFunction();
                InterfaceModuleGM._Instance.IF_RegisterModule();
                new calvaTec.gmModuleUI().EstablishConnection();
                StartProjectFileModules(project);
                var outline = new GeoObjectPolyline3D();
                outline.AddPoint(0, 0, 100); outline.AddPoint(8, 0, 100); outline.AddPoint(8, 5, 100); outline.AddPoint(0, 5, 100);
                var area = calvaTec.gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", "");
                Assert.Empty(Dialogs.Answer(() => Assert.True(project.PerformSaveProject())));
                // Loaded as into a fresh process: the saved area's ID is let go.
                telsaLor.GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(area.GetID().GetGUID());
                LetGoOfVolumeGroups();

                MasterProject loaded = projectManagermentInterface._Instance.CreateNewMasterproject();
                loaded.CompleteProjectPath = project.CompleteProjectPath;
                calvaTec.gmModuleInterface._Instance.PerformRefreshAfterLoading();
                Assert.Empty(calvaTec.gmModuleInterface._Instance.GetCompleteObjectList(false));
                Assert.Empty(Dialogs.Answer(() => Assert.True(loaded.PerformLoadProject())));
                calvaTec.gmModuleInterface._Instance.PerformRefreshAfterLoading();
            }

            var read = (calvaTec.DataStructures.gmObjectArea)calvaTec.gmModuleInterface._Instance.GetCompleteObjectList(false).Single();
            Assert.Equal(40.0, read.CalculatedArea, 3);
            Directory.Delete(dir, true);
        }
    }
}
