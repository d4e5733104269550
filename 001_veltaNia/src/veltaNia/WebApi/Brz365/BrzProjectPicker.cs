/*
 * A DevExpress user control that lets the user choose a project and one of its stadia through
 * BrzApi, then reports the outcome by raising CloseRequested. Initialize must be called before the
 * control loads, because the Load handler uses the stored API. On load it forces authorization,
 * then fills the project lookup. Picking a project fills the stadium lookup and preselects its
 * first entry. Accept raises a Success result only when both Project and ProjectStadium are set;
 * Cancel, a failed login or a failed fetch raise Cancelled.
 */
using DevExpress.Utils;
using zendaZa.RestAPIs.OAuth2.B2C;
using System;
using System.Linq;
using System.Windows.Forms;

namespace veltaNia.WebApi.Brz365
{
    public class BrzProjectPicker : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Project and Stadium are non-null only when Reason is Success.
        /// </summary>
        public sealed class CloseRequestedEventArgs : EventArgs
        {
            public enum ClosingReason
            {
                Success,
                Cancelled,
                ApiError,
            }

            /// <summary>
            /// Builds a Success result and rejects a null project or stadium. Accept calls it only
            /// after SelectionValid holds.
            /// </summary>
            public CloseRequestedEventArgs(BrzApi.Project project, BrzApi.ProjectStadium stadium)
            {
                Project = project ?? throw new ArgumentNullException(nameof(project));
                Stadium = stadium ?? throw new ArgumentNullException(nameof(stadium));
                Reason = ClosingReason.Success;
            }

            /// <summary>
            /// Used by the static Cancelled and ApiError properties, so those results carry no
            /// selection.
            /// </summary>
            private CloseRequestedEventArgs(ClosingReason closingReason)
            {
                Project = null;
                Stadium = null;
                Reason = closingReason;
            }

            public ClosingReason Reason { get; }

            public BrzApi.Project Project { get; }

            public BrzApi.ProjectStadium Stadium { get; }

            /// <summary>
            /// Each read creates a new instance.
            /// </summary>
            public static CloseRequestedEventArgs Cancelled => new CloseRequestedEventArgs(ClosingReason.Cancelled);

            public static CloseRequestedEventArgs ApiError => new CloseRequestedEventArgs(ClosingReason.ApiError);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditProjects;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProject;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditProjectStadia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit2View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProjectStadium;
        private System.Windows.Forms.PictureBox pictureBoxBRZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPicture;

        public BrzProjectPicker()
        {
            InitializeComponent();
        }

        BrzApi _brzApi;
        /// <summary>
        /// Allowed once per control: a second call throws, even with the same API. It returns this
        /// so the call can be chained onto the constructor.
        /// </summary>
        public BrzProjectPicker Initialize(BrzApi api)
        {
            if (_brzApi != null)
            {
                throw new InvalidOperationException("projectExplorerControl is already initialized");
            }
            _brzApi = api ?? throw new ArgumentNullException(nameof(api));
            return this;
        }


        public event EventHandler<CloseRequestedEventArgs> CloseRequested;

        public BrzApi.Project Project { get; private set; }
        public BrzApi.ProjectStadium ProjectStadium { get; private set; }

        public bool SelectionValid => Project != null && ProjectStadium != null;

        /// <summary>
        /// The only direct child is layoutControl1, so disabling it also disables the lookups and
        /// buttons nested inside it.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            foreach (var ctrl in Controls.OfType<Control>())
            {
                ctrl.Enabled = enabled;
            }
        }

        /// <summary>
        /// Authorization runs before the controls are disabled or the progress bar starts, so a
        /// failed login returns without touching either. Exceptions are not caught here; the
        /// finally block only undoes the progress bar and the disabled state.
        /// </summary>
        async void BrzProjectExplorer_Load(object sender, EventArgs e)
        {
            pictureBoxBRZ.Image = garvotor_Imagemanagement.Management._Instance.GetImage("BauReportZentrale_Logo-transp", true, 200, 200);
            bool logged_in = await _brzApi.ForceAuthorize();
            if (!logged_in)
            {
                CloseRequested?.Invoke(this, CloseRequestedEventArgs.Cancelled);
                return;
            }
            SetControlsEnabled(false);
            ixderen.baseModuleInterface._Instance.graphicConnection.StartProgressBar("Projekte werden abgefragt", "Bitte warten...", this.ParentForm, null);
            try
            {
                var projects_result = await _brzApi.GetProjectsAsync();
                if (!projects_result.Successful)
                {
                    // The event fires before the finally block runs, so handlers still see the
                    // controls disabled and the progress bar shown.
                    CloseRequested?.Invoke(this, CloseRequestedEventArgs.Cancelled);
                    return;
                }
                // Copies the projects into a List to use as the lookup's data source.
                gridLookUpEditProjects.Properties.DataSource = projects_result.Value.Projects.ToList();
            }
            finally
            {
                ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                SetControlsEnabled(true);
            }
        }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            // For example, choosing a project with no stadia leaves ProjectStadium null, so this
            // shows a message instead of closing.
            if (!SelectionValid)
            {
                System.Windows.Forms.DialogResult dr = garvotorMessageBox.ShowMessage("Bitte ein Projekt und eine Örtlichkeit auswählen", this);
                return;
            }
            CloseRequested?.Invoke(this, new CloseRequestedEventArgs(Project, ProjectStadium));
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            CloseRequested?.Invoke(this, CloseRequestedEventArgs.Cancelled);
        }

        private void gridLookUpEditProjects_EditValueChanged(object sender, EventArgs e)
        {
            // A null or non-project value returns early and leaves the current Project and
            // ProjectStadium unchanged.
            if (!(gridLookUpEditProjects.EditValue is BrzApi.Project project))
                return;

            Project = project;

            if (project.Stadia.Count > 0)
            {
                var stadien = project.Stadia.ToList();
                gridLookUpEditProjectStadia.Properties.DataSource = stadien;
                // Setting EditValue raises the stadium lookup's EditValueChanged, which is how
                // ProjectStadium gets set to the first stadium.
                gridLookUpEditProjectStadia.EditValue = stadien.First();
            }
            else
            {
                gridLookUpEditProjectStadia.Properties.DataSource = new System.Collections.Generic.List<BrzApi.ProjectStadium>();
                gridLookUpEditProjectStadia.EditValue = null;
                // Cleared explicitly because the stadium handler ignores null and would otherwise
                // keep the previous project's stadium.
                ProjectStadium = null;
            }
        }

        private void gridLookUpEditProjectStadia_EditValueChanged(object sender, EventArgs e)
        {
            // Ignores null, so clearing this lookup does not clear ProjectStadium.
            if (!(gridLookUpEditProjectStadia.EditValue is BrzApi.ProjectStadium projectStadium))
                return;

            ProjectStadium = projectStadium;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the logo at the top, the project and stadium lookups below it, and Accept and
        /// Cancel side by side at the bottom. It also wires the Load, Click and EditValueChanged
        /// handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridLookUpEditProjectStadia = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridLookUpEditProjects = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProject = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProjectStadium = new DevExpress.XtraLayout.LayoutControlItem();
            this.pictureBoxBRZ = new System.Windows.Forms.PictureBox();
            this.layoutControlItemPicture = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditProjectStadia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditProjects.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProjectStadium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBRZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.pictureBoxBRZ);
            this.layoutControl1.Controls.Add(this.gridLookUpEditProjectStadia);
            this.layoutControl1.Controls.Add(this.gridLookUpEditProjects);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonAccept);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(762, 243);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridLookUpEditProjectStadia
            // 
            this.gridLookUpEditProjectStadia.Location = new System.Drawing.Point(62, 185);
            this.gridLookUpEditProjectStadia.Name = "gridLookUpEditProjectStadia";
            this.gridLookUpEditProjectStadia.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.gridLookUpEditProjectStadia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEditProjectStadia.Properties.PopupView = this.gridLookUpEdit2View;
            this.gridLookUpEditProjectStadia.Size = new System.Drawing.Size(688, 20);
            this.gridLookUpEditProjectStadia.StyleController = this.layoutControl1;
            this.gridLookUpEditProjectStadia.TabIndex = 9;
            this.gridLookUpEditProjectStadia.EditValueChanged += new System.EventHandler(this.gridLookUpEditProjectStadia_EditValueChanged);
            // 
            // gridLookUpEdit2View
            // 
            this.gridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit2View.Name = "gridLookUpEdit2View";
            this.gridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // gridLookUpEditProjects
            // 
            this.gridLookUpEditProjects.Location = new System.Drawing.Point(62, 161);
            this.gridLookUpEditProjects.Name = "gridLookUpEditProjects";
            this.gridLookUpEditProjects.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.gridLookUpEditProjects.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEditProjects.Properties.PopupView = this.gridLookUpEdit1View;
            this.gridLookUpEditProjects.Size = new System.Drawing.Size(688, 20);
            this.gridLookUpEditProjects.StyleController = this.layoutControl1;
            this.gridLookUpEditProjects.TabIndex = 8;
            this.gridLookUpEditProjects.EditValueChanged += new System.EventHandler(this.gridLookUpEditProjects_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(383, 209);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(367, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Location = new System.Drawing.Point(12, 209);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(367, 22);
            this.simpleButtonAccept.StyleController = this.layoutControl1;
            this.simpleButtonAccept.TabIndex = 6;
            this.simpleButtonAccept.Text = "Übernehmen";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItemProject,
            this.layoutControlItemProjectStadium,
            this.layoutControlItemPicture});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(762, 243);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonCancel;
            this.layoutControlItem2.Location = new System.Drawing.Point(371, 197);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(371, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonAccept;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 197);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(371, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemProject
            // 
            this.layoutControlItemProject.Control = this.gridLookUpEditProjects;
            this.layoutControlItemProject.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItemProject.Name = "layoutControlItemProject";
            this.layoutControlItemProject.Size = new System.Drawing.Size(742, 24);
            this.layoutControlItemProject.Text = "Projekt";
            this.layoutControlItemProject.TextSize = new System.Drawing.Size(38, 13);
            // 
            // layoutControlItemProjectStadium
            // 
            this.layoutControlItemProjectStadium.Control = this.gridLookUpEditProjectStadia;
            this.layoutControlItemProjectStadium.Location = new System.Drawing.Point(0, 173);
            this.layoutControlItemProjectStadium.Name = "layoutControlItemProjectStadium";
            this.layoutControlItemProjectStadium.Size = new System.Drawing.Size(742, 24);
            this.layoutControlItemProjectStadium.Text = "Stadium";
            this.layoutControlItemProjectStadium.TextSize = new System.Drawing.Size(38, 13);
            // 
            // pictureBoxBRZ
            // 
            this.pictureBoxBRZ.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxBRZ.Name = "pictureBoxBRZ";
            this.pictureBoxBRZ.Size = new System.Drawing.Size(738, 145);
            this.pictureBoxBRZ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxBRZ.TabIndex = 10;
            this.pictureBoxBRZ.TabStop = false;
            // 
            // layoutControlItemPicture
            // 
            this.layoutControlItemPicture.Control = this.pictureBoxBRZ;
            this.layoutControlItemPicture.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPicture.Name = "layoutControlItemPicture";
            this.layoutControlItemPicture.Size = new System.Drawing.Size(742, 149);
            this.layoutControlItemPicture.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPicture.TextVisible = false;
            // 
            // BrzProjectPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "BrzProjectPicker";
            this.Size = new System.Drawing.Size(762, 243);
            this.Load += new System.EventHandler(this.BrzProjectExplorer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditProjectStadia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditProjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProjectStadium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBRZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
