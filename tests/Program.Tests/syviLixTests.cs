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
        /// The viewer as it goes on after a granted licence: FormViewer_Load's steps behind its
        /// licence check (the check itself is left as it is), then FormViewer_Shown. The window is
        /// not shown, and the message functions are not set (their boxes are modal).
        /// </summary>
        private void StartViewer(StartUpOption option = null)
        {
            // One program start per process: the project connection slot that an earlier start
            // in this test process filled is opened again.
            typeof(solsaBex.InterfaceProjectManagement).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            viewer = option == null ? new FormViewer() : new FormViewer(option);
            // The point-cloud panel's graphic control, as the panel's Load makes it when the window
            // shows, but not placed in the panel: its surfaces stay uncreated, so no drawing thread
            // starts (its loop never ends, and Mono's unload of the test domain would wait for it).
            var panel = Field<renreTra.UserInterface.GraphicPanel3D>("graphicPanel_PointCloud");
            var control = new renreTra.UserInterface.GraphicControlSkiaPointCloud();
            typeof(renreTra.UserInterface.GraphicPanel3D).GetField("graphicControl", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, control);
            PointCloudApplication.Instance.SetSkiaControl(control);
            Call(viewer, "InitializePointCloud");
            viewer.RegisterWindow();
            // The input functions are set once per process (a second start keeps the first).
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.InputInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.InputInterface>.Instance.SetImplementationInstance(new lorsaTra.Common.CommonInputFunctionsUI());
            Call(viewer, "FormViewer_Shown", null, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>
        /// Thinning areas: the list and its choice, the edit of the chosen area, save; then the
        /// "-file" start opens the saved project.
        /// </summary>
        [Fact]
        public void ThinningAreas_ChooseEditSave_ThenStartWithFileOpensThem()
        {
            StartViewer();
            string pcp = Path.Combine(dir, "Projekt.pcp");
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(pcp));
            var area = new CloudReduceArea { Name = "Bereich 1" };
            var other = new CloudReduceArea { Name = "Bereich 2" };
            PointCloudApplication.Instance.Project.AddReduceData(area);
            PointCloudApplication.Instance.Project.AddReduceData(other);
            var select = Field<DevExpress.XtraBars.BarEditItem>("barEditItem_AreaSelect");
            var triangulate = Field<DevExpress.XtraBars.BarButtonItem>("barButtonItem_Triangulieren");
            var edit = Field<DevExpress.XtraBars.BarButtonItem>("barButtonItem_AusduennenBearbeiten");

            // The area list: filled from the project with the last area preselected; the chosen
            // area becomes the current one and enables the area's buttons; no choice disables them.
            viewer.ReduceAreaFillCombobox();
            Assert.Same(other, select.EditValue);
            Assert.Same(other, PointCloudApplication.Instance.Project.CurrentReduceData);
            select.EditValue = null;
            Assert.Null(PointCloudApplication.Instance.Project.CurrentReduceData);
            Assert.False(triangulate.Enabled || edit.Enabled);
            select.EditValue = area;
            Assert.Same(area, PointCloudApplication.Instance.Project.CurrentReduceData);
            Assert.True(triangulate.Enabled && edit.Enabled);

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
            PointCloudApplication.Instance.CloseProject();

            var option = new StartUpOption();
            typeof(StartUpOption).GetProperty("Filename").SetValue(option, pcp);
            StartViewer(option);

            Assert.Equal(pcp, PointCloudApplication.Instance.Project.CompleteFilePath);
            Assert.Equal("Bruchkante", PointCloudApplication.Instance.Project.CloudLines.Single().GetName());
            Assert.Equal(new[] { CloudReduceArea.CloudReduceAreaTypeDef.OverAll, CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon },
                PointCloudApplication.Instance.Project.CloudReduceData.Cast<CloudReduceArea>().Select(a => a.CloudReduceAreaType).ToArray());
        }

        /// <summary>
        /// Views: the side and top buttons turn the view's axes (left: X to -Y, up to Z; top: X to
        /// X, up to Y).
        /// </summary>
        [Fact]
        public void Views_LeftThenTop_TurnTheViewAxes()
        {
            StartViewer();
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp")));
            var view = Field<renreTra.UserInterface.GraphicPanel3D>("graphicPanel_PointCloud").GraphicControl.ViewCS;
            Func<valtenia.VectorGeometry.Point, double[]> axis = p => new[] { p.X - view.GlobalOrigin.X, p.Y - view.GlobalOrigin.Y, p.Z - view.GlobalOrigin.Z };

            Click("barButtonItem__vonLinks_ItemClick");
            Assert.Equal(new[] { 0.0, -10.0, 0.0 }, axis(view.GlobalAxisX));
            Assert.Equal(new[] { 0.0, 0.0, 10.0 }, axis(view.GlobalAxisY));

            Click("barButtonItem_vonOben_ItemClick");
            Assert.Equal(new[] { 10.0, 0.0, 0.0 }, axis(view.GlobalAxisX));
            Assert.Equal(new[] { 0.0, 10.0, 0.0 }, axis(view.GlobalAxisY));
        }

        private T Field<T>(string name)
        {
            return (T)typeof(FormViewer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(viewer);
        }
    }
}
