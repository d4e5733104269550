using System;
using System.IO;
using System.Linq;
using System.Threading;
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
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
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

        [Fact]
        public void StartUpPointCloudExe_ProgramStartedWithProject()
        {
            string dir = Path.Combine(Path.GetTempPath(), "welreVex_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string project = Path.Combine(dir, "Scan Halle.CloudProject");
            File.WriteAllText(project, "");
            string sent = Path.Combine(Application.StartupPath, "Polyworks.sent");
            File.Delete(sent);
            pointCloudConnection.Instance.PerformRefreshAfterLoading();
            pointCloudConnection.Instance.InternalOptions.PointCloudProject = project;

            Assert.True(PointCloudStart.StartUpPointCloudExe(out string watchPath, out string error), error);

            Assert.Equal(dir, watchPath);
            var until = DateTime.Now.AddSeconds(10);
            while (!File.Exists(sent) && DateTime.Now < until)
            {
                Thread.Sleep(100);
            }
            string line = File.ReadAllLines(sent).Single();
            Assert.StartsWith("-polyopen " + project + " -controldll ismgr_pointCloudImportSlave.dll " + System.Diagnostics.Process.GetCurrentProcess().Id, line);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A point digitised in the point-cloud program comes back into the project's point
        /// source, in the import group; the import statistic is shown at the end.
        /// </summary>
        [Fact]
        public void ImportPointCloudProject_NewPointIntoPointSource()
        {
            StartProjectManager();
            string file = Path.Combine(Path.GetTempPath(), "welreVex_" + Guid.NewGuid().ToString("N") + ".point_cloud_project");
            var project = (renreTra.DataStructures.CloudProject)renreTra.DataStructures.PointCloudFactory.CreateCloudProject();
            var point = new renreTra.DataStructures.CloudPointNamed();
            point.Name = "Schacht 7";
            point.SetCoord(512.25f, 318.5f, 41.75f);
            project.AddPointNamed(point);
            project.WriteToSerializationFile(file);

            var shown = new System.Collections.Generic.List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        shown.Add(f.Text);
                        ComboBox fileName = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (fileName != null)
                        {
                            fileName.Text = file;
                            ((Button)f.AcceptButton).PerformClick();
                        }
                        else
                        {
                            f.Close();
                        }
                    }
                };
                timer.Start();
                pointCloudImport.ImportPointCloudProject();
            }

            var group = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointgroupByName("PointCloudImport");
            torvaRel.CommonDataNamedPoint imported = group.GetPointAt(0);
            Assert.Equal(1, group.GetPointCount());
            Assert.Equal(512.25, imported.X, 3);
            Assert.Equal(41.75, imported.Z, 3);
            File.Delete(file);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                {
                    yield return inner;
                }
            }
        }
    }
}
