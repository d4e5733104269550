namespace lorsaTra.easyBG
{
    partial class xCtrlSelectObj3D
    {
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butDelAll = new DevExpress.XtraEditors.SimpleButton();
            this.checAtt = new DevExpress.XtraEditors.CheckEdit();
            this.comboValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboAttrib = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxObjects = new DevExpress.XtraEditors.ListBoxControl();
            this.butAdd = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.graphicControl2D1 = new lorlaZa.graphicControl2D();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checAtt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAttrib.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butDelAll);
            this.layoutControl1.Controls.Add(this.checAtt);
            this.layoutControl1.Controls.Add(this.comboValue);
            this.layoutControl1.Controls.Add(this.comboAttrib);
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Controls.Add(this.butOK);
            this.layoutControl1.Controls.Add(this.listBoxObjects);
            this.layoutControl1.Controls.Add(this.butAdd);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(357, 353);
            this.layoutControl1.TabIndex = 0;
            // 
            // butDelAll
            // 
            this.butDelAll.Location = new System.Drawing.Point(227, 60);
            this.butDelAll.Size = new System.Drawing.Size(164, 22);
            this.butDelAll.StyleController = this.layoutControl1;
            this.butDelAll.TabIndex = 12;
            this.butDelAll.Click += new System.EventHandler(this.butDelAll_Click);
            // 
            // checAtt
            // 
            this.checAtt.Location = new System.Drawing.Point(12, 12);
            this.checAtt.Size = new System.Drawing.Size(379, 20);
            this.checAtt.StyleController = this.layoutControl1;
            this.checAtt.TabIndex = 11;
            this.checAtt.CheckedChanged += new System.EventHandler(this.checAtt_CheckedChanged);
            // 
            // comboValue
            // 
            this.comboValue.Enabled = false;
            this.comboValue.Location = new System.Drawing.Point(341, 36);
            this.comboValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboValue.Size = new System.Drawing.Size(50, 20);
            this.comboValue.StyleController = this.layoutControl1;
            this.comboValue.TabIndex = 10;
            this.comboValue.SelectedIndexChanged += new System.EventHandler(this.comboValue_SelectedIndexChanged);
            // 
            // comboAttrib
            // 
            this.comboAttrib.Enabled = false;
            this.comboAttrib.Location = new System.Drawing.Point(126, 36);
            this.comboAttrib.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboAttrib.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboAttrib.Size = new System.Drawing.Size(97, 20);
            this.comboAttrib.StyleController = this.layoutControl1;
            this.comboAttrib.TabIndex = 8;
            this.comboAttrib.SelectedIndexChanged += new System.EventHandler(this.comboAttrib_SelectedIndexChanged);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(12, 302);
            this.butOK.Size = new System.Drawing.Size(379, 22);
            this.butOK.StyleController = this.layoutControl1;
            this.butOK.TabIndex = 6;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // listBoxObjects
            // 
            this.listBoxObjects.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxObjects.Location = new System.Drawing.Point(12, 86);
            this.listBoxObjects.Size = new System.Drawing.Size(379, 110);
            this.listBoxObjects.StyleController = this.layoutControl1;
            this.listBoxObjects.TabIndex = 5;
            // 
            // butAdd
            // 
            this.butAdd.Location = new System.Drawing.Point(12, 60);
            this.butAdd.Size = new System.Drawing.Size(211, 22);
            this.butAdd.StyleController = this.layoutControl1;
            toolTipItem1.LeftIndent = 6;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.butAdd.SuperTip = superToolTip1;
            this.butAdd.TabIndex = 4;
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem6});
            this.layoutControlGroup1.Size = new System.Drawing.Size(403, 336);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butAdd;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Size = new System.Drawing.Size(215, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.listBoxObjects;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem2.Size = new System.Drawing.Size(383, 114);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butOK;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 290);
            this.layoutControlItem3.Size = new System.Drawing.Size(383, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboAttrib;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Size = new System.Drawing.Size(215, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboValue;
            this.layoutControlItem7.Location = new System.Drawing.Point(215, 24);
            this.layoutControlItem7.Size = new System.Drawing.Size(168, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checAtt;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Size = new System.Drawing.Size(383, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butDelAll;
            this.layoutControlItem6.Location = new System.Drawing.Point(215, 48);
            this.layoutControlItem6.Size = new System.Drawing.Size(168, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(12, 200);
            this.graphicControl2D1.Margin = new System.Windows.Forms.Padding(4);
            this.graphicControl2D1.Size = new System.Drawing.Size(379, 98);
            this.graphicControl2D1.TabIndex = 7;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.graphicControl2D1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 188);
            this.layoutControlItem4.Size = new System.Drawing.Size(383, 102);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // xCtrlSelectObj3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Size = new System.Drawing.Size(535, 529);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checAtt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAttrib.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraEditors.ListBoxControl listBoxObjects;
        private DevExpress.XtraEditors.SimpleButton butAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checAtt;
        private DevExpress.XtraEditors.ComboBoxEdit comboValue;
        private DevExpress.XtraEditors.ComboBoxEdit comboAttrib;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton butDelAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
