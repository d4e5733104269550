using static A.cd10fb48a1c5f7c531fc7542c542d8740;
namespace lorsaTra.Basis.Filter.UI.PopUps
{
    partial class xctrlSequentialRename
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEditNamePrefix = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemNamePrefix = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditStartIndex = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemStartIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditPara = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItemPara = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditNameSuffix = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemNameSuffix = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNamePrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNamePrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPara.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNameSuffix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNameSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonAccept);
            this.layoutControl1.Controls.Add(this.textEditNameSuffix);
            this.layoutControl1.Controls.Add(this.comboBoxEditPara);
            this.layoutControl1.Controls.Add(this.textEditStartIndex);
            this.layoutControl1.Controls.Add(this.textEditNamePrefix);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = c46c92f20195decacad3f1b9a4ae0ad12(356);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(288, 143);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = c46c92f20195decacad3f1b9a4ae0ad12(356);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemNamePrefix,
            this.layoutControlItemStartIndex,
            this.layoutControlItemPara,
            this.layoutControlItemNameSuffix,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = c46c92f20195decacad3f1b9a4ae0ad12(977);
            this.Root.Size = new System.Drawing.Size(288, 143);
            this.Root.TextVisible = false;
            // 
            // textEditNamePrefix
            // 
            this.textEditNamePrefix.Location = new System.Drawing.Point(74, 12);
            this.textEditNamePrefix.Name = c46c92f20195decacad3f1b9a4ae0ad12(719144);
            this.textEditNamePrefix.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditNamePrefix.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditNamePrefix.Size = new System.Drawing.Size(202, 20);
            this.textEditNamePrefix.StyleController = this.layoutControl1;
            this.textEditNamePrefix.TabIndex = 4;
            this.textEditNamePrefix.EditValueChanged += new System.EventHandler(this.textEditNamePrefix_EditValueChanged);
            // 
            // layoutControlItemNamePrefix
            // 
            this.layoutControlItemNamePrefix.Control = this.textEditNamePrefix;
            this.layoutControlItemNamePrefix.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemNamePrefix.Name = c46c92f20195decacad3f1b9a4ae0ad12(719181);
            this.layoutControlItemNamePrefix.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItemNamePrefix.Text = c46c92f20195decacad3f1b9a4ae0ad12(450688);
            this.layoutControlItemNamePrefix.TextSize = new System.Drawing.Size(50, 13);
            // 
            // textEditStartIndex
            // 
            this.textEditStartIndex.EditValue = "";
            this.textEditStartIndex.Location = new System.Drawing.Point(74, 60);
            this.textEditStartIndex.Name = c46c92f20195decacad3f1b9a4ae0ad12(719236);
            this.textEditStartIndex.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditStartIndex.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditStartIndex.Properties.MaskSettings.Set(c46c92f20195decacad3f1b9a4ae0ad12(12886), typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditStartIndex.Properties.MaskSettings.Set(c46c92f20195decacad3f1b9a4ae0ad12(12989), c46c92f20195decacad3f1b9a4ae0ad12(145579));
            this.textEditStartIndex.Properties.MaskSettings.Set(c46c92f20195decacad3f1b9a4ae0ad12(13023), typeof(int));
            this.textEditStartIndex.Properties.MaskSettings.Set(c46c92f20195decacad3f1b9a4ae0ad12(13003), c46c92f20195decacad3f1b9a4ae0ad12(13018));
            this.textEditStartIndex.Properties.MaskSettings.Set(c46c92f20195decacad3f1b9a4ae0ad12(79997), DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditStartIndex.Size = new System.Drawing.Size(202, 20);
            this.textEditStartIndex.StyleController = this.layoutControl1;
            this.textEditStartIndex.TabIndex = 5;
            this.textEditStartIndex.EditValueChanged += new System.EventHandler(this.textEditStartIndex_EditValueChanged);
            // 
            // layoutControlItemStartIndex
            // 
            this.layoutControlItemStartIndex.Control = this.textEditStartIndex;
            this.layoutControlItemStartIndex.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemStartIndex.Name = c46c92f20195decacad3f1b9a4ae0ad12(719273);
            this.layoutControlItemStartIndex.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItemStartIndex.Text = c46c92f20195decacad3f1b9a4ae0ad12(719328);
            this.layoutControlItemStartIndex.TextSize = new System.Drawing.Size(50, 13);
            // 
            // comboBoxEditPara
            // 
            this.comboBoxEditPara.Location = new System.Drawing.Point(74, 84);
            this.comboBoxEditPara.Name = c46c92f20195decacad3f1b9a4ae0ad12(719349);
            this.comboBoxEditPara.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEditPara.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEditPara.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPara.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditPara.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEditPara_Properties_CustomItemDisplayText);
            this.comboBoxEditPara.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEditPara_Properties_CustomDisplayText);
            this.comboBoxEditPara.Size = new System.Drawing.Size(202, 20);
            this.comboBoxEditPara.StyleController = this.layoutControl1;
            this.comboBoxEditPara.TabIndex = 6;
            this.comboBoxEditPara.EditValueChanged += new System.EventHandler(this.comboBoxEditPara_EditValueChanged);
            // 
            // layoutControlItemPara
            // 
            this.layoutControlItemPara.Control = this.comboBoxEditPara;
            this.layoutControlItemPara.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemPara.Name = c46c92f20195decacad3f1b9a4ae0ad12(719382);
            this.layoutControlItemPara.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItemPara.Text = c46c92f20195decacad3f1b9a4ae0ad12(719425);
            this.layoutControlItemPara.TextSize = new System.Drawing.Size(50, 13);
            // 
            // textEditNameSuffix
            // 
            this.textEditNameSuffix.Location = new System.Drawing.Point(74, 36);
            this.textEditNameSuffix.Name = c46c92f20195decacad3f1b9a4ae0ad12(719442);
            this.textEditNameSuffix.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditNameSuffix.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditNameSuffix.Size = new System.Drawing.Size(202, 20);
            this.textEditNameSuffix.StyleController = this.layoutControl1;
            this.textEditNameSuffix.TabIndex = 7;
            this.textEditNameSuffix.EditValueChanged += new System.EventHandler(this.textEditNameSuffix_EditValueChanged);
            // 
            // layoutControlItemNameSuffix
            // 
            this.layoutControlItemNameSuffix.Control = this.textEditNameSuffix;
            this.layoutControlItemNameSuffix.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemNameSuffix.Name = c46c92f20195decacad3f1b9a4ae0ad12(719479);
            this.layoutControlItemNameSuffix.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItemNameSuffix.Text = c46c92f20195decacad3f1b9a4ae0ad12(719534);
            this.layoutControlItemNameSuffix.TextSize = new System.Drawing.Size(50, 13);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Location = new System.Drawing.Point(146, 108);
            this.simpleButtonAccept.Name = c46c92f20195decacad3f1b9a4ae0ad12(477784);
            this.simpleButtonAccept.Size = new System.Drawing.Size(130, 22);
            this.simpleButtonAccept.StyleController = this.layoutControl1;
            this.simpleButtonAccept.TabIndex = 8;
            this.simpleButtonAccept.Text = c46c92f20195decacad3f1b9a4ae0ad12(3395);
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonAccept;
            this.layoutControlItem1.Location = new System.Drawing.Point(134, 96);
            this.layoutControlItem1.Name = c46c92f20195decacad3f1b9a4ae0ad12(986);
            this.layoutControlItem1.Size = new System.Drawing.Size(134, 27);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(12, 108);
            this.simpleButtonCancel.Name = c46c92f20195decacad3f1b9a4ae0ad12(105073);
            this.simpleButtonCancel.Size = new System.Drawing.Size(130, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 9;
            this.simpleButtonCancel.Text = c46c92f20195decacad3f1b9a4ae0ad12(13140);
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonCancel;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem2.Name = c46c92f20195decacad3f1b9a4ae0ad12(1582);
            this.layoutControlItem2.Size = new System.Drawing.Size(134, 27);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xctrlSequentialRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = c46c92f20195decacad3f1b9a4ae0ad12(719547);
            this.Size = new System.Drawing.Size(288, 143);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNamePrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNamePrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPara.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNameSuffix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNameSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEditStartIndex;
        private DevExpress.XtraEditors.TextEdit textEditNamePrefix;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNamePrefix;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartIndex;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPara;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPara;
        private DevExpress.XtraEditors.TextEdit textEditNameSuffix;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNameSuffix;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
