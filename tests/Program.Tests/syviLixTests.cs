using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using renreTra.DataStructures;
using renreTra.Import;
using syviLix;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 026 syviLix, the point-cloud viewer. The start runs to the easyPW licence message;
    /// the other tests start the viewer with "-file x.pcp" and go on as FormViewer_Load goes on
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

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Runs the action and closes each message box it shows, returning their texts.</summary>
        private static List<string> CloseMessageBoxes(Action action)
        {
            var shown = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.OfType<DevExpress.XtraEditors.XtraMessageBoxForm>().Where(f => f.Visible).ToList())
                    {
                        shown.Add(box.Args.Text);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>
        /// The viewer past the licence check, then a new project with one cloud of a TXT file
        /// (German decimals), imported by the engine's import as the viewer's import button does.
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

            var sb = new StringBuilder("Punktwolke\nX Y Z R G B\n");
            for (int i = 0; i <= 10; i++)
            {
                for (int j = 0; j <= 10; j++)
                {
                    sb.AppendLine(string.Join(" ", new[] { i, j, 2.0 + 0.1 * i, 200, 200, 200 }.Select(v => v.ToString(CultureInfo.GetCultureInfo("de-DE")))));
                }
            }
            File.WriteAllText(Path.Combine(dir, "feld.txt"), sb.ToString());
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp")));
            Assert.True(new ImportTool_TXT().ImportFile(Path.Combine(dir, "feld.txt")));
            Application.DoEvents();
        }

        [Fact]
        public void Start_WithoutLicence_ShowsLicenceMessage()
        {
            viewer = new FormViewer();
            var shown = CloseMessageBoxes(() => { viewer.Show(); Application.DoEvents(); });

            Assert.Contains(shown, text => text.Contains("easyPW"));
        }

        [Fact]
        public void Project_SaveButton_ThenStartWithFileOpensIt()
        {
            StartViewerWithProject();
            string pcp = Path.Combine(dir, "Projekt.pcp");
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
            Assert.Single(PointCloudApplication.Instance.Project.PointClouds);
            Assert.Equal("Bruchkante", PointCloudApplication.Instance.Project.CloudLines.Single().GetName());
        }

        [Fact]
        public void Views_ColourByHeightThenIntensity()
        {
            StartViewerWithProject();
            Click("barButtonItem_zoomAll_ItemClick");
            Click("barButtonItem_vonOben_ItemClick");

            Click("barButtonItem_ColorByheight_ItemClick");
            Assert.Equal("HeightMode", Field<object>(PointCloudApplication.Instance, "_secondaryColorModeState").ToString());
            Click("barButtonItem_ColorByIntensity_ItemClick");
            Assert.Equal("IntensityMode", Field<object>(PointCloudApplication.Instance, "_secondaryColorModeState").ToString());
        }

        [Fact]
        public void LineList_FollowsProject_SelectsAddedLine()
        {
            StartViewerWithProject();
            Click("barButtonItem_AllLines_ItemClick");
            var list = Field<DevExpress.XtraBars.Docking.DockPanel>(viewer, "dockPanel_CloudData").ControlContainer.Controls.OfType<PointCloudLineEdit>().Single();

            var first = PointCloudFactory.CreateCloudLine();
            first.SetName("L1");
            PointCloudApplication.Instance.Project.AddLine(first);
            var second = PointCloudFactory.CreateCloudLine();
            second.SetName("L2");
            list.PerformSelectLastLine();
            PointCloudApplication.Instance.Project.AddLine(second);

            Assert.Equal(2, list.GetLines().Count());
            Assert.Same(second, list.CurrentLine);
            list.SelectNextLine();
            Assert.Same(first, list.CurrentLine);
        }

        [Fact]
        public void ThinningArea_EditPanel_SetsAreaType()
        {
            StartViewerWithProject();
            var area = new CloudReduceArea { Name = "Bereich 1" };
            PointCloudApplication.Instance.Project.AddReduceData(area);
            PointCloudApplication.Instance.Project.CurrentReduceData = area;

            Click("barButtonItem_AusduennenBearbeiten_ItemClick");
            var combo = DataEdit_ReduceArea.AreaEditControl.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();
            Assert.Equal(CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon, combo.SelectedItem);
            combo.SelectedItem = CloudReduceArea.CloudReduceAreaTypeDef.OverAll;

            Assert.Equal(CloudReduceArea.CloudReduceAreaTypeDef.OverAll, area.CloudReduceAreaType);
        }
    }
}
