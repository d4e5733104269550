using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using renreTra.DataStructures;
using renreTra.Functions;
using solsaBex;

namespace syviLix
{
    /// <summary>
    /// List of the project's named points ("Punktdaten"). The list follows the project's point
    /// list; the selected point is highlighted in the graphic, as in DataEdit_Point.
    /// </summary>
    public class PointCloudNamedPointsEdit : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ListBoxControl listBoxControlPoints;
        private ToolBaseClass _inputTools = new ToolBaseClass();

        public PointCloudNamedPointsEdit()
        {
            InitializeComponent();
            PointCloudApplication.Instance.PointListChanged += this.Application_PointListChanged;
            FillList();
        }

        private void FillList()
        {
            listBoxControlPoints.Items.Clear();
            if (!PointCloudApplication.Instance.HasProjectData())
            {
                return;
            }
            foreach (ICloudPointNamed point in PointCloudApplication.Instance.Project.CloudPoints)
            {
                listBoxControlPoints.Items.Add(new LocalListBoxEntry_Point(point));
            }
        }

        private void Application_PointListChanged(object sender, EventArgs e)
        {
            FillList();
        }

        private void listBoxControlPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            LocalListBoxEntry_Point entry = listBoxControlPoints.SelectedItem as LocalListBoxEntry_Point;
            if (entry != null)
            {
                _inputTools.Highlight((garvotor_drawableObject)entry.Point);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PointCloudApplication.Instance.PointListChanged -= this.Application_PointListChanged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxControlPoints = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPoints)).BeginInit();
            this.SuspendLayout();
            this.listBoxControlPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlPoints.Name = "listBoxControlPoints";
            this.listBoxControlPoints.SelectedIndexChanged += new System.EventHandler(this.listBoxControlPoints_SelectedIndexChanged);
            this.Controls.Add(this.listBoxControlPoints);
            this.Name = "PointCloudNamedPointsEdit";
            this.Size = new System.Drawing.Size(229, 229);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPoints)).EndInit();
            this.ResumeLayout(false);
        }
    }

    public class LocalListBoxEntry_Point
    {
        public LocalListBoxEntry_Point(ICloudPointNamed point)
        {
            Point = point;
        }

        public ICloudPointNamed Point { get; }

        public override string ToString()
        {
            // e.g. "P1: 10.000 / 20.000 / 3.000"
            return Point.Name + ": " + Point.X.ToString("0.000") + " / " + Point.Y.ToString("0.000") + " / " + Point.Z.ToString("0.000");
        }
    }
}
