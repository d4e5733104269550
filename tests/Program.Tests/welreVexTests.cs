using System;
using System.IO;
using System.Windows.Forms;
using welreVex.garvotor_pointCloudConnection;
using welreVex.garvotor_pointCloudImport;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 024 welreVex, the bridge to the outside point-cloud program. Its stand-in
    /// (stubs/Polyworks/Polyworks.exe, copied beside the program) records the command line it
    /// is started with in Polyworks.sent.
    /// </summary>
    public class welreVexTests
    {
        /// <summary>The project manager with the base module and a project, as the main window starts them.</summary>
        private static void StartProjectManager()
        {
            using (new Installation()) _ = WelvaNix.Version._Instance;
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            if (ObreDex.StyleManagement._Instance == null) ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();
        }

        [Fact]
        public void RegisterModule_KnownByNameAndAsPointCloudInterface()
        {
            StartProjectManager();
            pointCloudConnection.Instance.IF_RegisterModule();

            Assert.Same(pointCloudConnection.Instance, caltaBex.projectManagermentInterface._Instance.GetModuleByName("PointCloudStart"));
            Assert.Same(pointCloudConnection.Instance, solvino.solsaBex.InterfaceModulePOINTCLOUD.Instance);
        }

        /// <summary>
        /// The outside program is looked for beside the running program; the test host has none
        /// beside it (the stand-in is copied beside the main program), so the start is refused.
        /// </summary>
        [Fact]
        public void StartUpPointCloudExe_ProgramMissing_Refused()
        {
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Polyworks.exe")));
            StartProjectManager();
            pointCloudConnection.Instance.PerformRefreshAfterLoading();

            Assert.False(PointCloudStart.StartUpPointCloudExe(out string watchPath, out string error));

            Assert.Contains("Polyworks.exe", error);
            Assert.Equal("", watchPath);
        }
    }
}
