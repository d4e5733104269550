using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    partial class xfrmNamenDefinieren : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        protected DevExpress.XtraEditors.TextEdit tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.tb_Name = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.tb_Name);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(824, 227, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(400, 82);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_Cancel
            // 
            this.but_Cancel.CausesValidation = false;
            this.but_Cancel.Location = new Point(202, 48);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new Size(186, 22);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 6;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new Point(12, 48);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new Size(186, 22);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 5;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // tb_Name
            // 
            this.tb_Name.Location = new Point(83, 12);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new Size(305, 20);
            this.tb_Name.StyleController = this.layoutControl1;
            this.tb_Name.TabIndex = 4;
            this.tb_Name.EditValueChanged += new System.EventHandler(this.tb_Name_EditValueChanged);
            this.tb_Name.KeyUp += new KeyEventHandler(this.tb_Name_KeyUp);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_Name,
            this.lc_but_OK,
            this.lc_but_Cancel,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(400, 82);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_tb_Name
            // 
            this.lc_tb_Name.Control = this.tb_Name;
            this.lc_tb_Name.CustomizationFormText = "Name";
            this.lc_tb_Name.Location = new Point(0, 0);
            this.lc_tb_Name.Name = "lc_tb_Name";
            this.lc_tb_Name.Size = new Size(380, 24);
            this.lc_tb_Name.Text = "Name";
            this.lc_tb_Name.TextSize = new Size(59, 13);
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "lc_but_OK";
            this.lc_but_OK.Location = new Point(0, 36);
            this.lc_but_OK.Name = "lc_but_OK";
            this.lc_but_OK.Size = new Size(190, 26);
            this.lc_but_OK.TextSize = new Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
            this.lc_but_Cancel.Location = new Point(190, 36);
            this.lc_but_Cancel.Name = "lc_but_Cancel";
            this.lc_but_Cancel.Size = new Size(190, 26);
            this.lc_but_Cancel.TextSize = new Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(380, 12);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // xfrmNamenDefinieren
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 82);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "xfrmNamenDefinieren";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "xfrmNamenDefinieren";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.xfrmNamenDefinieren_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
