/*
 * Lets the user change the positions of the active allocation. It wraps a position-selection
 * control and disables that control's own apply button. The checked positions are then applied
 * only through this control's button, which also closes the right panel.
 */
using DevExpress.XtraEditors;
using pririVan;
using System.Collections.Generic;

namespace talvaTor
{
    public class xctrlLVPositionAendern : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SimpleButton but_Uebernehmen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lci_Uebernehmen;
        private pelveNo.xctrlPositionsauswahl xctrlPositionsauswahl1;
        private DevExpress.XtraLayout.LayoutControlItem lci_PositionAuswahl;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_PositionAuswal;

        public xctrlLVPositionAendern(GARVOTOR_PointcodeLVPosAllocation allocation)
        {
            InitializeComponent();
            setIcons();
        }

        void setIcons()
        {
            but_Uebernehmen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok_blau_5-2", true, 24, 24);
        }
        
        /// <summary>
        /// Runs when the child control loads, so its own apply button is disabled before the user
        /// can use it.
        /// </summary>
        private void xctrlPositionsauswahl1_Load(object sender, System.EventArgs e)
        {
            xctrlPositionsauswahl1.disableButtonPositionUebernehmen();
        }
                
        private void but_Uebernehmen_Click(object sender, System.EventArgs e)
        {
            // Reads the checked positions at click time and applies them to the globally active
            // allocation before the panel is closed.
            Fachkonzept._Instance._ActAllocation.EditPosition(SelectedPositons);
            Fachkonzept._Instance.CloseRightPanel(true);
        }

        /// <summary>
        /// The getter reads the tree's checked positions, and the setter checks the tree nodes that
        /// match the given positions.
        /// </summary>
        private List<sytaTec.PositionStufe> SelectedPositons
        {
            get
            {
               return xctrlPositionsauswahl1.getCheckedPositions();
            }

            set
            {
                xctrlPositionsauswahl1.SetTreeNodeCheckStatesByPositions(value);
            }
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
        /// The position selector fills the upper group, with a spacer and the full-width apply
        /// button below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_Uebernehmen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Uebernehmen = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcg_PositionAuswal = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xctrlPositionsauswahl1 = new pelveNo.xctrlPositionsauswahl();
            this.lci_PositionAuswahl = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Uebernehmen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_PositionAuswal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PositionAuswahl)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xctrlPositionsauswahl1);
            this.layoutControl1.Controls.Add(this.but_Uebernehmen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(730, 420, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(369, 649);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_Uebernehmen
            // 
            this.but_Uebernehmen.Location = new System.Drawing.Point(5, 622);
            this.but_Uebernehmen.Name = "but_Uebernehmen";
            this.but_Uebernehmen.Size = new System.Drawing.Size(359, 22);
            this.but_Uebernehmen.StyleController = this.layoutControl1;
            this.but_Uebernehmen.TabIndex = 4;
            this.but_Uebernehmen.Click += new System.EventHandler(this.but_Uebernehmen_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Uebernehmen,
            this.emptySpaceItem1,
            this.lcg_PositionAuswal});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(369, 649);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_Uebernehmen
            // 
            this.lci_Uebernehmen.Control = this.but_Uebernehmen;
            this.lci_Uebernehmen.Location = new System.Drawing.Point(0, 617);
            this.lci_Uebernehmen.Name = "lci_Uebernehmen";
            this.lci_Uebernehmen.Size = new System.Drawing.Size(363, 26);
            this.lci_Uebernehmen.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Uebernehmen.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 606);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(363, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_PositionAuswal
            // 
            this.lcg_PositionAuswal.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_PositionAuswahl});
            this.lcg_PositionAuswal.Location = new System.Drawing.Point(0, 0);
            this.lcg_PositionAuswal.Name = "lcg_PositionAuswal";
            this.lcg_PositionAuswal.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lcg_PositionAuswal.Size = new System.Drawing.Size(363, 606);
            // 
            // xctrlPositionsauswahl1
            // 
            this.xctrlPositionsauswahl1.Location = new System.Drawing.Point(11, 32);
            this.xctrlPositionsauswahl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xctrlPositionsauswahl1.Name = "xctrlPositionsauswahl1";
            this.xctrlPositionsauswahl1.Size = new System.Drawing.Size(347, 569);
            this.xctrlPositionsauswahl1.TabIndex = 5;
            this.xctrlPositionsauswahl1.Load += new System.EventHandler(this.xctrlPositionsauswahl1_Load);
            // 
            // lci_PositionAuswahl
            // 
            this.lci_PositionAuswahl.Control = this.xctrlPositionsauswahl1;
            this.lci_PositionAuswahl.Location = new System.Drawing.Point(0, 0);
            this.lci_PositionAuswahl.Name = "lci_PositionAuswahl";
            this.lci_PositionAuswahl.Size = new System.Drawing.Size(351, 573);
            this.lci_PositionAuswahl.TextSize = new System.Drawing.Size(0, 0);
            this.lci_PositionAuswahl.TextVisible = false;
            // 
            // xctrlLVPositionAendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlLVPositionAendern";
            this.Size = new System.Drawing.Size(369, 649);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Uebernehmen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_PositionAuswal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PositionAuswahl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
