using fennoNor;

namespace sytaTec
  {
  partial class xCtrsTestBoQ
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
      this.butClose = new DevExpress.XtraEditors.SimpleButton();
      this.textEditOZ = new DevExpress.XtraEditors.TextEdit();
      this.comboLvType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lCtrlItemOz = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.butPrint = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditOZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboLvType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lCtrlItemOz)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.butPrint);
      this.layoutControl1.Controls.Add(this.memoEdit1);
      this.layoutControl1.Controls.Add(this.butClose);
      this.layoutControl1.Controls.Add(this.textEditOZ);
      this.layoutControl1.Controls.Add(this.comboLvType);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.layoutControl1");
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(491, 156);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.layoutControl1");
      // 
      // butClose
      // 
      this.butClose.Location = new System.Drawing.Point(12, 122);
      this.butClose.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.butClose.Name");
      this.butClose.Size = new System.Drawing.Size(231, 22);
      this.butClose.StyleController = this.layoutControl1;
      this.butClose.TabIndex = 13;
      this.butClose.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.comboLvType_SelectedIndexChanged.butClose.Text1");
      this.butClose.Click += new System.EventHandler(this.butClose_Click);
      // 
      // textEditOZ
      // 
      this.textEditOZ.Location = new System.Drawing.Point(87, 74);
      this.textEditOZ.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.textEditOZ.Name");
      this.textEditOZ.Properties.ReadOnly = true;
      this.textEditOZ.Size = new System.Drawing.Size(392, 20);
      this.textEditOZ.StyleController = this.layoutControl1;
      this.textEditOZ.TabIndex = 12;
      // 
      // comboLvType
      // 
      this.comboLvType.Location = new System.Drawing.Point(87, 98);
      this.comboLvType.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.comboLvType.Name");
      this.comboLvType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboLvType.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboLvType_Properties_CustomItemDisplayText);
      this.comboLvType.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboLvType_Properties_CustomDisplayText);
      this.comboLvType.Size = new System.Drawing.Size(392, 20);
      this.comboLvType.StyleController = this.layoutControl1;
      this.comboLvType.TabIndex = 10;
      this.comboLvType.SelectedIndexChanged += new System.EventHandler(this.comboLvType_SelectedIndexChanged);
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lCtrlItemOz,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
      this.Root.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.Root.Name");
      this.Root.Size = new System.Drawing.Size(491, 156);
      this.Root.TextVisible = false;
      // 
      // lCtrlItemOz
      // 
      this.lCtrlItemOz.Control = this.textEditOZ;
      this.lCtrlItemOz.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.lCtrlItemOz.CustomizationFormText = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.lCtrlItemOz.Text");
      this.lCtrlItemOz.Location = new System.Drawing.Point(0, 62);
      this.lCtrlItemOz.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.lCtrlItemOz.Name");
      this.lCtrlItemOz.Size = new System.Drawing.Size(471, 24);
      this.lCtrlItemOz.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.lCtrlItemOz.Text");
      this.lCtrlItemOz.TextSize = new System.Drawing.Size(63, 13);
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.comboLvType;
      this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.layoutControlItem4.CustomizationFormText = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.layoutControlItem4.Text");
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 86);
      this.layoutControlItem4.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.layoutControlItem4.Name");
      this.layoutControlItem4.Size = new System.Drawing.Size(471, 24);
      this.layoutControlItem4.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.layoutControlItem4.Text");
      this.layoutControlItem4.TextSize = new System.Drawing.Size(63, 13);
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.butClose;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 110);
      this.layoutControlItem1.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.layoutControlItem1.Name");
      this.layoutControlItem1.Size = new System.Drawing.Size(235, 26);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // memoEdit1
      // 
      this.memoEdit1.Location = new System.Drawing.Point(12, 12);
      this.memoEdit1.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.memoEdit1.Name");
      this.memoEdit1.Properties.LinesCount = 2;
      this.memoEdit1.Size = new System.Drawing.Size(467, 58);
      this.memoEdit1.StyleController = this.layoutControl1;
      this.memoEdit1.TabIndex = 14;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.memoEdit1;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.layoutControlItem2.Name");
      this.layoutControlItem2.Size = new System.Drawing.Size(471, 62);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // butPrint
      // 
      this.butPrint.Enabled = false;
      this.butPrint.Location = new System.Drawing.Point(247, 122);
      this.butPrint.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.butPrint.Name");
      this.butPrint.Size = new System.Drawing.Size(232, 22);
      this.butPrint.StyleController = this.layoutControl1;
      this.butPrint.TabIndex = 15;
      this.butPrint.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.butPrint.Text");
      this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.butPrint;
      this.layoutControlItem3.Location = new System.Drawing.Point(235, 110);
      this.layoutControlItem3.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.layoutControlItem3.Name");
      this.layoutControlItem3.Size = new System.Drawing.Size(236, 26);
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // 
      // xCtrsTestBoQ
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.InitializeComponent.Name");
      this.Size = new System.Drawing.Size(491, 156);
      this.Load += new System.EventHandler(this.xCtrsTestBoQ_Load);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditOZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboLvType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lCtrlItemOz)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      this.ResumeLayout(false);
      }

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.TextEdit textEditOZ;
    private DevExpress.XtraLayout.LayoutControlItem lCtrlItemOz;
    private DevExpress.XtraEditors.ComboBoxEdit comboLvType;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.SimpleButton butClose;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.MemoEdit memoEdit1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.SimpleButton butPrint;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
  }
