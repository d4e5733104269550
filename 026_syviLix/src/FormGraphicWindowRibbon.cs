using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using renreTra.DataStructures;
using renreTra.UserInterface;

namespace syviLix
{
    /// <summary>
    /// Additional view window of the point cloud (Ansichtsfenster, Kontrollschnitt 3D): an own 3D
    /// graphic registered with the window management. With a control cut line the view is zoomed
    /// to the line, otherwise to the whole cloud.
    /// </summary>
    public class FormGraphicWindowRibbon : RibbonForm, IGraphicWindow
    {
        private GraphicPanel3D graphicPanel_PointCloud;
        private ICloudLine _controlCutLine = null;

        public FormGraphicWindowRibbon()
        {
            this.graphicPanel_PointCloud = new GraphicPanel3D();
            this.graphicPanel_PointCloud.Dock = DockStyle.Fill;
            this.graphicPanel_PointCloud.Name = "graphicPanel_PointCloud";
            this.Controls.Add(this.graphicPanel_PointCloud);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "FormGraphicWindowRibbon";
            this.Text = "Ansichtsfenster";
            this.Shown += this.FormGraphicWindowRibbon_Shown;
            this.FormClosed += (sender, e) => this.UnregisterWindow();
        }

        public void SetControlCutLine(ICloudLine line)
        {
            this._controlCutLine = line;
            this.Text = "Kontrollschnitt 3D";
        }

        public void ShowForm()
        {
            this.Show(FormViewer._Instance);
        }

        public void RegisterWindow()
        {
            GraphicControlAndWindowManagement.RegisterControl(graphicPanel_PointCloud.GraphicControl);
        }

        public void UnregisterWindow()
        {
            if (graphicPanel_PointCloud.GraphicControl != null)
            {
                GraphicControlAndWindowManagement.UnregisterControl(graphicPanel_PointCloud.GraphicControl);
            }
        }

        private void FormGraphicWindowRibbon_Shown(object sender, EventArgs e)
        {
            this.RegisterWindow();
            if (this._controlCutLine == null || this._controlCutLine.GetVertexCount() == 0)
            {
                graphicPanel_PointCloud.GraphicControl.ZoomAll();
                return;
            }
            Extents3D ext = new Extents3D();
            foreach (var vertex in this._controlCutLine.GetVertexList())
            {
                ext.ExtendByPoint(vertex);
            }
            ext.ExtendByPercent(10.0);
            graphicPanel_PointCloud.GraphicControl.ZoomToViewExtents(ext);
        }
    }
}
