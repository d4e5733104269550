namespace syviLix
{
    using DevExpress.XtraEditors;
    using renreTra.DataStructures;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Edit panel of the current thinning area ("Ausdünnung"): what the area thins (everything or
    /// only inside its polygon), with the number of points it holds and its last calculation
    /// message.
    /// </summary>
    public class DataEdit_ReduceArea : UserControl
    {
        public static DataEdit_ReduceArea AreaEditControl;

        private IList<FormViewer> _viewers = new List<FormViewer>();

        private CloudReduceBase _currentArea = null;

        private LabelControl labelControl_Name;
        private ComboBoxEdit comboBoxEdit_AreaType;
        private LabelControl labelControl_Info;

        public DataEdit_ReduceArea()
        {
            this.InitializeComponent();
        }

        public DataEdit_ReduceArea(CloudReduceBase area)
            : this()
        {
            this.SetCurrentArea(area);
        }

        /// <summary>
        /// A null area, or one without a polygon type, disables the type selection.
        /// </summary>
        public void SetCurrentArea(CloudReduceBase area)
        {
            this._currentArea = area;
            CloudReduceArea polygonArea = area as CloudReduceArea;
            this.comboBoxEdit_AreaType.Enabled = polygonArea != null;
            this.comboBoxEdit_AreaType.SelectedItem = polygonArea?.CloudReduceAreaType;
            this.labelControl_Name.Text = area?.Name ?? string.Empty;
            this.labelControl_Info.Text = area == null ? string.Empty : "Punkte: " + area.ReducedPointList.Count + Environment.NewLine + area.CalculationMessage;
        }

        public void AddEvents(FormViewer formViewer)
        {
            formViewer.EditClosing += this.formViewer_EditSaving;
            formViewer.EditSaving += this.formViewer_EditSaving;
            this._viewers.Add(formViewer);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var viewer in _viewers)
                {
                    viewer.EditClosing -= this.formViewer_EditSaving;
                    viewer.EditSaving -= this.formViewer_EditSaving;
                }
            }
            base.Dispose(disposing);
        }

        private void SetData()
        {
            CloudReduceArea polygonArea = this._currentArea as CloudReduceArea;
            if (polygonArea != null && this.comboBoxEdit_AreaType.SelectedItem is CloudReduceArea.CloudReduceAreaTypeDef areaType)
            {
                polygonArea.CloudReduceAreaType = areaType;
            }
        }

        private void formViewer_EditSaving(object sender, EventArgs e)
        {
            this.SetData();
        }

        private void comboBoxEdit_AreaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetData();
        }

        private void InitializeComponent()
        {
            this.labelControl_Name = new LabelControl { Dock = DockStyle.Top, Name = "labelControl_Name" };
            this.comboBoxEdit_AreaType = new ComboBoxEdit { Dock = DockStyle.Top, Name = "comboBoxEdit_AreaType" };
            this.labelControl_Info = new LabelControl { Dock = DockStyle.Fill, Name = "labelControl_Info" };
            this.comboBoxEdit_AreaType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_AreaType.Properties.Items.AddRange(new object[] { CloudReduceArea.CloudReduceAreaTypeDef.OverAll, CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon });
            this.comboBoxEdit_AreaType.SelectedIndexChanged += new EventHandler(this.comboBoxEdit_AreaType_SelectedIndexChanged);
            this.Controls.Add(this.labelControl_Info);
            this.Controls.Add(this.comboBoxEdit_AreaType);
            this.Controls.Add(this.labelControl_Name);
            this.Name = "DataEdit_ReduceArea";
            this.Size = new System.Drawing.Size(229, 229);
        }
    }
}
