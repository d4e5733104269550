namespace veltaNia.isl_styleManagement.UserInterface
{
    partial class xctrlStylePicker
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
            this.checkedListBoxControlStyles = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonSkip = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlShortSummary = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAbortAll = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.memoEditLongSummary = new DevExpress.XtraEditors.MemoEdit();
            this.LayoutControlLongSummary = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLongSummary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlLongSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedListBoxControlStyles
            // 
            this.checkedListBoxControlStyles.CheckOnClick = true;
            this.checkedListBoxControlStyles.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlStyles.Location = new System.Drawing.Point(2, 133);
            this.checkedListBoxControlStyles.Name = "checkedListBoxControlStyles";
            this.checkedListBoxControlStyles.Size = new System.Drawing.Size(1138, 143);
            this.checkedListBoxControlStyles.StyleController = this.layoutControl1;
            this.checkedListBoxControlStyles.TabIndex = 1;
            this.checkedListBoxControlStyles.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.checkedListBoxControlStyles_ItemChecking);
            this.checkedListBoxControlStyles.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlStyles_ItemCheck);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEditLongSummary);
            this.layoutControl1.Controls.Add(this.simpleButtonSkip);
            this.layoutControl1.Controls.Add(this.labelControlShortSummary);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlStyles);
            this.layoutControl1.Controls.Add(this.simpleButtonAccept);
            this.layoutControl1.Controls.Add(this.simpleButtonAbortAll);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1142, 304);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonSkip
            // 
            this.simpleButtonSkip.Location = new System.Drawing.Point(380, 280);
            this.simpleButtonSkip.Name = "simpleButtonSkip";
            this.simpleButtonSkip.Size = new System.Drawing.Size(365, 22);
            this.simpleButtonSkip.StyleController = this.layoutControl1;
            this.simpleButtonSkip.TabIndex = 6;
            this.simpleButtonSkip.Text = "Überspringen";
            this.simpleButtonSkip.Click += new System.EventHandler(this.simpleButtonSkip_Click);
            // 
            // labelControlShortSummary
            // 
            this.labelControlShortSummary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlShortSummary.Location = new System.Drawing.Point(2, 2);
            this.labelControlShortSummary.Name = "labelControlShortSummary";
            this.labelControlShortSummary.Size = new System.Drawing.Size(1138, 13);
            this.labelControlShortSummary.StyleController = this.layoutControl1;
            this.labelControlShortSummary.TabIndex = 4;
            this.labelControlShortSummary.Text = "labelControlShortSummary";
            this.labelControlShortSummary.SizeChanged += new System.EventHandler(this.labelControlShortSummary_SizeChanged);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Location = new System.Drawing.Point(2, 280);
            this.simpleButtonAccept.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(374, 22);
            this.simpleButtonAccept.StyleController = this.layoutControl1;
            this.simpleButtonAccept.TabIndex = 5;
            this.simpleButtonAccept.Text = "Übernehmen";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // simpleButtonAbortAll
            // 
            this.simpleButtonAbortAll.Location = new System.Drawing.Point(749, 280);
            this.simpleButtonAbortAll.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonAbortAll.Name = "simpleButtonAbortAll";
            this.simpleButtonAbortAll.Size = new System.Drawing.Size(391, 22);
            this.simpleButtonAbortAll.StyleController = this.layoutControl1;
            this.simpleButtonAbortAll.TabIndex = 4;
            this.simpleButtonAbortAll.Text = "Alle abbrechen";
            this.simpleButtonAbortAll.Click += new System.EventHandler(this.simpleButtonAbortAll_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.LayoutControlLongSummary});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1142, 304);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControlShortSummary;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1142, 17);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonAccept;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 278);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(378, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonAbortAll;
            this.layoutControlItem1.Location = new System.Drawing.Point(747, 278);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(395, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkedListBoxControlStyles;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 131);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1142, 147);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonSkip;
            this.layoutControlItem6.Location = new System.Drawing.Point(378, 278);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(369, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoSize = true;
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(252, 165, 250, 350);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(1142, 1);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1142, 1);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // memoEditLongSummary
            // 
            this.memoEditLongSummary.Location = new System.Drawing.Point(57, 19);
            this.memoEditLongSummary.Name = "memoEditLongSummary";
            this.memoEditLongSummary.Properties.ReadOnly = true;
            this.memoEditLongSummary.Size = new System.Drawing.Size(1083, 110);
            this.memoEditLongSummary.StyleController = this.layoutControl1;
            this.memoEditLongSummary.TabIndex = 7;
            // 
            // LayoutControlLongSummary
            // 
            this.LayoutControlLongSummary.Control = this.memoEditLongSummary;
            this.LayoutControlLongSummary.Location = new System.Drawing.Point(0, 17);
            this.LayoutControlLongSummary.Name = "LayoutControlLongSummary";
            this.LayoutControlLongSummary.Size = new System.Drawing.Size(1142, 114);
            this.LayoutControlLongSummary.Text = "Langtext";
            this.LayoutControlLongSummary.TextSize = new System.Drawing.Size(43, 13);
            // 
            // xctrlStylePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlStylePicker";
            this.Size = new System.Drawing.Size(1142, 304);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLongSummary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlLongSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlStyles;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAbortAll;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.LabelControl labelControlShortSummary;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSkip;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.MemoEdit memoEditLongSummary;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlLongSummary;
    }
}
