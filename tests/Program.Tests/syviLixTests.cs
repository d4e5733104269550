using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using renreTra.DataStructures;
using syviLix;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 026 syviLix, the point-cloud viewer. The tests go on as FormViewer_Load goes on
    /// after a granted licence (the check itself is left as it is), then click the viewer's
    /// ribbon handlers.
    /// </summary>
    [Collection("renreTra")]
    public class syviLixTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "syviLix_" + Guid.NewGuid().ToString("N"));
        private FormViewer viewer;

        public syviLixTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            PointCloudApplication.Instance.StopAllDrawingActions();
            viewer?.Dispose();
            PointCloudApplication.Instance.CloseProject();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private void Click(string handler)
        {
            Call(viewer, handler, null, null);
            Application.DoEvents();
        }

        /// <summary>
        /// The viewer past the licence check, with a new project.
        /// </summary>
        private void StartViewerWithProject()
        {
            viewer = new FormViewer();
            // FormViewer_Load stays as it is; the test does what it does after a granted licence.
            viewer.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), viewer, "FormViewer_Load");
            viewer.Load += (s, e) =>
            {
                Call(viewer, "InitializePointCloud");
                viewer.RegisterWindow();
                fennoNor.fenreNo.ImplementationContainer<fenreNo.InputInterface>.Instance.SetImplementationInstance(new lorsaTra.Common.CommonInputFunctionsUI());
            };
            viewer.Show();
            Application.DoEvents();

            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp")));
            Application.DoEvents();
        }

        /// <summary>
        /// One test: under Mono a viewer started by a second test of the same process hangs in
        /// Show (cause not found). Thinning-area edit, save, then the "-file" start opens the
        /// saved project.
        /// </summary>
        [Fact]
        public void ThinningAreaEdit_Save_ThenStartWithFileOpensIt()
        {
            StartViewerWithProject();
            string pcp = Path.Combine(dir, "Projekt.pcp");
            var area = new CloudReduceArea { Name = "Bereich 1" };
            PointCloudApplication.Instance.Project.AddReduceData(area);
            PointCloudApplication.Instance.Project.CurrentReduceData = area;

            Click("barButtonItem_AusduennenBearbeiten_ItemClick");
            var combo = DataEdit_ReduceArea.AreaEditControl.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();
            Assert.Equal(CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon, combo.SelectedItem);
            combo.SelectedItem = CloudReduceArea.CloudReduceAreaTypeDef.OverAll;
            Assert.Equal(CloudReduceArea.CloudReduceAreaTypeDef.OverAll, area.CloudReduceAreaType);

            var line = PointCloudFactory.CreateCloudLine();
            line.SetName("Bruchkante");
            line.AddPoint(1, 1, 2);
            line.AddPoint(5, 5, 2.5);
            PointCloudApplication.Instance.Project.AddLine(line);
            Click("barButtonItem_Save_ItemClick");
            viewer.Dispose();

            var option = new StartUpOption();
            typeof(StartUpOption).GetProperty("Filename").SetValue(option, pcp);
            viewer = new FormViewer(option);
            viewer.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), viewer, "FormViewer_Load");
            viewer.Show();
            Application.DoEvents();

            Assert.Equal(pcp, PointCloudApplication.Instance.Project.CompleteFilePath);
            Assert.Equal("Bruchkante", PointCloudApplication.Instance.Project.CloudLines.Single().GetName());
            Assert.Equal("Bereich 1", PointCloudApplication.Instance.Project.CloudReduceData.Single().Name);
        }
    }
}
