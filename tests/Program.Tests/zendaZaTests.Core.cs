using System;
using System.IO;
using caldero;
using caltaBex;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Job 1: the project manager creates a project, saves it and loads it back; a file of a newer
    /// version is refused.
    /// </summary>
    public partial class zendaZaTests
    {
        /// <summary>
        /// Starts the project manager with the base module as the main window does and makes a new
        /// project with the given file. The main window's UI is a WPF one, which does not run here.
        /// </summary>
        private static MasterProject CoreNewProject(string file)
        {
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
            {
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            }
            projectManagermentInterface.EstablishConnection();
            ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            MasterProject project = projectManagermentInterface._Instance.CreateNewMasterproject();
            project.CompleteProjectPath = file;
            return project;
        }

        [Fact]
        public void ProjectManager_SavesProjectAndLoadsItBack()
        {
            string dir = TeighaTempDir();
            string file = Path.Combine(dir, "Plan.xml");
            MasterProject project = CoreNewProject(file);
            project.ProjectBRZ_projectNrStadium = "4711-02";
            project.LineSource.GetOrCreateLineGroupByName("Baugrenze");

            Assert.Empty(TeighaCloseMessageBoxes(() => projectManagermentInterface._Instance.CallSaveCompleteProjects()));
            Assert.True(SerializationTool.CheckFileVersionValid(file, out string message), message);

            MasterProject loaded = CoreNewProject(file);
            Assert.Null(loaded.LineSource.GetGroupByName("Baugrenze"));
            Assert.Empty(TeighaCloseMessageBoxes(() => projectManagermentInterface._Instance.CallLoadCompleteProjects()));

            Assert.Equal("4711-02", loaded.ProjectBRZ_projectNrStadium);
            Assert.NotNull(loaded.LineSource.GetGroupByName("Baugrenze"));
            Assert.Equal(file, loaded.CompleteProjectPath);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ProjectManager_RefusesFileOfNewerVersion()
        {
            string dir = TeighaTempDir();
            string file = Path.Combine(dir, "Plan.xml");
            Version current = SerializationTool.GetStartAssemblyVersion();
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write("SerializationTool: Release A $Version" + new Version(current.Major + 1, 0, 0, 0));
            }

            Assert.False(SerializationTool.CheckFileVersionValid(file, out string message));
            Assert.Equal("Incompatible file version. File: " + file + " " + new Version(current.Major + 1, 0, 0, 0) + " is newer than assembly " + current + ".", message);
            Directory.Delete(dir, true);
        }
    }
}
