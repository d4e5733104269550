/*
 * A dialog that puts two instances of the same assignment view into one panel: one for the
 * Kostentraeger criteria type and one for Ort, both built on the same assignment tool. A toggle
 * and two clickable labels choose which view is visible, and the labels are colored to match. Save
 * applies pending changes from both views, not only the visible one, and then closes. Closing asks
 * whether to discard changes when either view still has any.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solsaBex;


namespace lorsaTra.Basis.BillingCriteria
{
    /// <summary>
    /// XtraForm for assigning Costcenters and Locations to a structure of the kataster.
    /// </summary>
    public class xfrmBasisKostentraegerOrtZuordnung : XtraForm
    {
        #region Protected Members

        /// <summary>
        /// Both views are docked to fill panelControl1, so only their visibility decides which one
        /// is seen; SwitchMode keeps exactly one visible.
        /// </summary>
        protected xctrlBasisKostentraegerOrtZuordnung _controlCostBearer;
        protected xctrlBasisKostentraegerOrtZuordnung _controlLocation;

        #endregion

        #region Designer Members

        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonClose;
        protected DevExpress.XtraLayout.LayoutControl layoutControl1;
        protected DevExpress.XtraLayout.LayoutControlGroup Root;
        protected SimpleButton simpleButtonClose;
        protected PanelControl panelControl1;
        protected DevExpress.XtraLayout.LayoutControlItem lci_panelControl1;
        protected CheckEdit checkEditModus;
        protected LabelControl labelControlOrt;
        protected LabelControl labelControlKostentraeger;
        protected DevExpress.XtraLayout.LayoutControlItem lci_labelControlKostentraeger;
        protected DevExpress.XtraLayout.LayoutControlItem lci_checkEditModus;
        protected DevExpress.XtraLayout.LayoutControlItem lci_labelControlOrt;
        protected SimpleButton simpleButtonSave;
        protected DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSave;

        #endregion

        #region Constructor

        /// <summary>
        /// Passes null as the assignment tool, so both views are built with a null tool.
        /// </summary>
        protected xfrmBasisKostentraegerOrtZuordnung()
            : this(null)
        {
        }

        /// <summary>
        /// Initalizes a new instance of the <see cref="xfrmBasisKostentraegerOrtZuordnung" /> class.
        /// </summary>
        public xfrmBasisKostentraegerOrtZuordnung(ixderen.AssignmentFunctions.baseModuleBillingCriteriaAssignment assignmentTool)
        {
            // Must run first: panelControl1 and the toggle are created here, and
            // InitializeTabControls adds the views to that panel.
            InitializeComponent();

            InitializeTabControls(assignmentTool);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the current BasicControl.
        /// </summary>
        protected xctrlBasisKostentraegerOrtZuordnung CurrentControl
        {
            get
            {
                // Visible on a WinForms child also depends on its parents being shown, so before
                // the form appears this falls through to the location view.
                return _controlCostBearer.Visible ? _controlCostBearer : _controlLocation;
            }
        }

        #endregion

        #region Protected Methods


        protected virtual void SetIcons()
        {
            bool normalSize = true;
            // Converts the image to a Bitmap so a window icon can be made from its HICON handle.
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("Kostentraeger1_mittel", normalSize));
            this.Icon = System.Drawing.Icon.FromHandle(bmp.GetHicon());
            labelControlKostentraeger.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Kostentraeger1_mittel", normalSize);
            labelControlOrt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AreaByShapes", normalSize);
            simpleButtonSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save1_mittel", normalSize);
            simpleButtonClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("dialog-cancel-5_mittel", normalSize);
        }

        /// <summary>
        /// Both views are added to the same panel, the cost bearer view first, then the location
        /// view.
        /// </summary>
        protected void InitializeTabControls(ixderen.AssignmentFunctions.baseModuleBillingCriteriaAssignment assignmentTool)
        {
            InitializeTabControl(ref _controlCostBearer, panelControl1, assignmentTool, BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger);
            InitializeTabControl(ref _controlLocation, panelControl1, assignmentTool, BillingCriteriaExtensions.BillingCriteriaType.Ort);
        }

        protected virtual void InitializeTabControl(ref xctrlBasisKostentraegerOrtZuordnung assignmentControl, PanelControl panel, ixderen.AssignmentFunctions.baseModuleBillingCriteriaAssignment assignmentTool, BillingCriteriaExtensions.BillingCriteriaType criteriaType)
        {
            // A second call does not add a duplicate view. If the field is set but the view is not
            // in this panel, a new view replaces the reference.
            if (assignmentControl != null && panel.Controls.Contains(assignmentControl))
                return;

            assignmentControl = new xctrlBasisKostentraegerOrtZuordnung(assignmentTool, criteriaType);

            assignmentControl.Dock = DockStyle.Fill;
            panel.Controls.Add(assignmentControl);
        }

        #endregion

        #region Events

        private void xfrmBasisKostentraegerOrtZuordnung_Load(object sender, EventArgs e)
        {
            // Skips the icon lookup and view switching while the form is open in the designer.
            if (DesignMode) return;

            SetIcons();
            // Syncs the first visible view and the label colors with the toggle's initial state.
            SwitchMode();
        }

        protected void SwitchMode()
        {
            // The toggle's Checked value becomes 0 or 1 and is compared with the enum's integer
            // values. Any value that does not match Ort takes the cost bearer branch through
            // default.
            switch (Convert.ToInt32(checkEditModus.Checked))
            {
                default:
                case (int)BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger:

                    // The active label takes the toggle's color for its current state. The
                    // inactive label gets Color.Empty, which drops the custom color.
                    SetModeColor(checkEditModus.Properties.CheckBoxOptions.SvgColorUnchecked, Color.Empty);
                    _controlLocation.Hide();
                    _controlCostBearer.Visible = true;
                    break;
                case (int)BillingCriteriaExtensions.BillingCriteriaType.Ort:

                    SetModeColor(Color.Empty, checkEditModus.Properties.CheckBoxOptions.SvgColorChecked);
                    _controlCostBearer.Hide();
                    _controlLocation.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Sets the text and line color of both labels in one call, so neither label keeps a color
        /// from the previous mode.
        /// </summary>
        protected void SetModeColor(Color costBearerColor, Color locationColor)
        {
            labelControlKostentraeger.Appearance.ForeColor = costBearerColor;
            labelControlKostentraeger.LineColor = costBearerColor;


            labelControlOrt.Appearance.ForeColor = locationColor;
            labelControlOrt.LineColor = locationColor;
        }

        private void checkEditModus_CheckedChanged(object sender, EventArgs e)
        {
            SwitchMode();
        }

        private void labelControlKostentraeger_Click(object sender, EventArgs e)
        {
            // The enum value converts to a bool: nonzero means checked. If Checked actually
            // changes, CheckedChanged runs SwitchMode.
            checkEditModus.Checked = Convert.ToBoolean((int)BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger);
        }

        private void labelControlOrt_Click(object sender, EventArgs e)
        {
            checkEditModus.Checked = Convert.ToBoolean((int)BillingCriteriaExtensions.BillingCriteriaType.Ort);
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Each view is checked on its own, so edits in the hidden view are saved too.
            if (_controlCostBearer.HasChanges)
                _controlCostBearer.ApplyChanges();

            if (_controlLocation.HasChanges)
                _controlLocation.ApplyChanges();
            // Close raises FormClosing, which tests HasChanges again on both views.
            Close();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void xfrmBasisKostentraegerOrtZuordnung_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when either view has changes and the visible view's
            // DiscardChanges returns false. One question covers both views: DiscardChanges asks
            // the same thing whichever view it is called on.
            e.Cancel = (_controlLocation.HasChanges || _controlCostBearer.HasChanges) && !CurrentControl.DiscardChanges();

            if (e.Cancel) return;

            // Runs only when the close goes ahead. Both views share one assignment tool, so this
            // clears the temporary graphic of both.
            CurrentControl.ClearTempGrafic();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Click, CheckedChanged, Load and FormClosing handlers
        /// that drive the mode switch, save and close logic.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonSave = new SimpleButton();
            this.panelControl1 = new PanelControl();
            this.simpleButtonClose = new SimpleButton();
            this.checkEditModus = new CheckEdit();
            this.labelControlOrt = new LabelControl();
            this.labelControlKostentraeger = new LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_simpleButtonClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_labelControlKostentraeger = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditModus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_labelControlOrt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_panelControl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSave = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditModus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlKostentraeger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditModus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlOrt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSave)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonSave);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.checkEditModus);
            this.layoutControl1.Controls.Add(this.labelControlOrt);
            this.layoutControl1.Controls.Add(this.labelControlKostentraeger);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(5, 6, 5, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(1120, 1027);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new Point(27, 962);
            this.simpleButtonSave.Margin = new Padding(5, 6, 5, 6);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new Size(528, 34);
            this.simpleButtonSave.StyleController = this.layoutControl1;
            this.simpleButtonSave.TabIndex = 21;
            this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new Point(27, 69);
            this.panelControl1.Margin = new Padding(5, 6, 5, 6);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(1066, 881);
            this.panelControl1.TabIndex = 20;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new Point(565, 962);
            this.simpleButtonClose.Margin = new Padding(5, 6, 5, 6);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new Size(528, 34);
            this.simpleButtonClose.StyleController = this.layoutControl1;
            this.simpleButtonClose.TabIndex = 6;
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            // 
            // checkEditModus
            // 
            this.checkEditModus.Location = new Point(536, 31);
            this.checkEditModus.Margin = new Padding(5, 6, 5, 6);
            this.checkEditModus.Name = "checkEditModus";
            this.checkEditModus.Properties.Appearance.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkEditModus.Properties.Appearance.Options.UseFont = true;
            this.checkEditModus.Properties.Caption = "";
            this.checkEditModus.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditModus.Properties.CheckBoxOptions.SvgColorChecked = Color.FromArgb(255, 128, 0);
            this.checkEditModus.Properties.CheckBoxOptions.SvgColorUnchecked = Color.FromArgb(56, 152, 83);
            this.checkEditModus.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkEditModus.Size = new Size(41, 26);
            this.checkEditModus.StyleController = this.layoutControl1;
            this.checkEditModus.TabIndex = 15;
            this.checkEditModus.CheckedChanged += new EventHandler(this.checkEditModus_CheckedChanged);
            // 
            // labelControlOrt
            // 
            this.labelControlOrt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelControlOrt.Appearance.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelControlOrt.Appearance.Options.UseFont = true;
            this.labelControlOrt.Appearance.Options.UseTextOptions = true;
            this.labelControlOrt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControlOrt.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlOrt.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.labelControlOrt.LineVisible = true;
            this.labelControlOrt.Location = new Point(587, 31);
            this.labelControlOrt.Margin = new Padding(5, 6, 5, 6);
            this.labelControlOrt.Name = "labelControlOrt";
            this.labelControlOrt.Size = new Size(506, 26);
            this.labelControlOrt.StyleController = this.layoutControl1;
            this.labelControlOrt.TabIndex = 18;
            this.labelControlOrt.Click += new EventHandler(this.labelControlOrt_Click);
            // 
            // labelControlKostentraeger
            // 
            this.labelControlKostentraeger.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelControlKostentraeger.Appearance.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelControlKostentraeger.Appearance.Options.UseFont = true;
            this.labelControlKostentraeger.Appearance.Options.UseTextOptions = true;
            this.labelControlKostentraeger.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlKostentraeger.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.labelControlKostentraeger.LineVisible = true;
            this.labelControlKostentraeger.Location = new Point(27, 31);
            this.labelControlKostentraeger.Margin = new Padding(5, 6, 5, 6);
            this.labelControlKostentraeger.Name = "labelControlKostentraeger";
            this.labelControlKostentraeger.Size = new Size(499, 26);
            this.labelControlKostentraeger.StyleController = this.layoutControl1;
            this.labelControlKostentraeger.TabIndex = 19;
            this.labelControlKostentraeger.Click += new EventHandler(this.labelControlKostentraeger_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lci_simpleButtonClose,
                this.lci_labelControlKostentraeger,
                this.lci_checkEditModus,
                this.lci_labelControlOrt,
                this.lci_panelControl1,
                this.lci_simpleButtonSave});
            this.Root.Name = "Root";
            this.Root.Size = new Size(1120, 1027);
            this.Root.TextVisible = false;
            // 
            // lci_simpleButtonClose
            // 
            this.lci_simpleButtonClose.Control = this.simpleButtonClose;
            this.lci_simpleButtonClose.Location = new Point(538, 931);
            this.lci_simpleButtonClose.Name = "lci_simpleButtonClose";
            this.lci_simpleButtonClose.Size = new Size(538, 46);
            this.lci_simpleButtonClose.TextSize = new Size(0, 0);
            this.lci_simpleButtonClose.TextVisible = false;
            // 
            // lci_labelControlKostentraeger
            // 
            this.lci_labelControlKostentraeger.Control = this.labelControlKostentraeger;
            this.lci_labelControlKostentraeger.ControlAlignment = ContentAlignment.TopLeft;
            this.lci_labelControlKostentraeger.CustomizationFormText = "lci_labelControlKostentraeger";
            this.lci_labelControlKostentraeger.Location = new Point(0, 0);
            this.lci_labelControlKostentraeger.MinSize = new Size(217, 33);
            this.lci_labelControlKostentraeger.Name = "lci_labelControlKostentraeger";
            this.lci_labelControlKostentraeger.Size = new Size(509, 38);
            this.lci_labelControlKostentraeger.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControlKostentraeger.TextSize = new Size(0, 0);
            this.lci_labelControlKostentraeger.TextVisible = false;
            // 
            // lci_checkEditModus
            // 
            this.lci_checkEditModus.Control = this.checkEditModus;
            this.lci_checkEditModus.ControlAlignment = ContentAlignment.TopLeft;
            this.lci_checkEditModus.Location = new Point(509, 0);
            this.lci_checkEditModus.Name = "lci_checkEditModus";
            this.lci_checkEditModus.Size = new Size(51, 38);
            this.lci_checkEditModus.TextSize = new Size(0, 0);
            this.lci_checkEditModus.TextVisible = false;
            // 
            // lci_labelControlOrt
            // 
            this.lci_labelControlOrt.Control = this.labelControlOrt;
            this.lci_labelControlOrt.ControlAlignment = ContentAlignment.TopLeft;
            this.lci_labelControlOrt.CustomizationFormText = "lci_labelControlOrt";
            this.lci_labelControlOrt.Location = new Point(560, 0);
            this.lci_labelControlOrt.MinSize = new Size(217, 35);
            this.lci_labelControlOrt.Name = "lci_labelControlOrt";
            this.lci_labelControlOrt.Size = new Size(516, 38);
            this.lci_labelControlOrt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControlOrt.TextSize = new Size(0, 0);
            this.lci_labelControlOrt.TextVisible = false;
            // 
            // lci_panelControl1
            // 
            this.lci_panelControl1.Control = this.panelControl1;
            this.lci_panelControl1.Location = new Point(0, 38);
            this.lci_panelControl1.Name = "lci_panelControl1";
            this.lci_panelControl1.Size = new Size(1076, 893);
            this.lci_panelControl1.TextSize = new Size(0, 0);
            this.lci_panelControl1.TextVisible = false;
            // 
            // lci_simpleButtonSave
            // 
            this.lci_simpleButtonSave.Control = this.simpleButtonSave;
            this.lci_simpleButtonSave.Location = new Point(0, 931);
            this.lci_simpleButtonSave.Name = "lci_simpleButtonSave";
            this.lci_simpleButtonSave.Size = new Size(538, 46);
            this.lci_simpleButtonSave.TextSize = new Size(0, 0);
            this.lci_simpleButtonSave.TextVisible = false;
            // 
            // xfrmBasisKostentraegerOrtZuordnung
            // 
            this.AutoScaleDimensions = new SizeF(10F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1120, 1027);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new Padding(5, 6, 5, 6);
            this.Name = "xfrmBasisKostentraegerOrtZuordnung";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.xfrmBasisKostentraegerOrtZuordnung_FormClosing);
            this.Load += new EventHandler(this.xfrmBasisKostentraegerOrtZuordnung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditModus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlKostentraeger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditModus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlOrt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSave)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
