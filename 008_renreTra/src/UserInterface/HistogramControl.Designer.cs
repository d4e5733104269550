namespace renreTra.UserInterface
{
  partial class HistogramControl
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
      this.comboBoxHistorgramSelection = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.buttonResetRangeMax = new DevExpress.XtraEditors.SimpleButton();
      this.buttonResetRangeMin = new DevExpress.XtraEditors.SimpleButton();
      this.buttonMaxRangeByPoint = new DevExpress.XtraEditors.SimpleButton();
      this.textEditRangeMax = new DevExpress.XtraEditors.TextEdit();
      this.buttonMinRangeByPoint = new DevExpress.XtraEditors.SimpleButton();
      this.textEditRangeMin = new DevExpress.XtraEditors.TextEdit();
      this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemChart = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemRangeMin = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemSelection = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemMinByPoint = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemRangeMax = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemMaxByPoint = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItemResetMin = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemResetMax = new DevExpress.XtraLayout.LayoutControlItem();
      this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
      ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxHistorgramSelection.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditRangeMax.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditRangeMin.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRangeMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinByPoint)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRangeMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaxByPoint)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemResetMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemResetMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // chartControl1
      // 
      this.chartControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.chartControl1.Location = new System.Drawing.Point(12, 12);
      this.chartControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.chartControl1.Name = "chartControl1";
      this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
      this.chartControl1.Size = new System.Drawing.Size(781, 829);
      this.chartControl1.TabIndex = 0;
      this.chartControl1.BoundDataChanged += new DevExpress.XtraCharts.BoundDataChangedEventHandler(this.chartControl1_BoundDataChanged);
      this.chartControl1.AxisWholeRangeChanged += new System.EventHandler<DevExpress.XtraCharts.AxisRangeChangedEventArgs>(this.chartControl1_AxisWholeRangeChanged);
      this.chartControl1.AxisVisualRangeChanged += new System.EventHandler<DevExpress.XtraCharts.AxisRangeChangedEventArgs>(this.chartControl1_AxisVisualRangeChanged);
      this.chartControl1.Click += new System.EventHandler(this.chartControl1_Click);
      this.chartControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MenuItem_SetRangeNormal_Click);
      this.chartControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartControl1_MouseDown);
      this.chartControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartControl1_MouseMove);
      this.chartControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartControl1_MouseUp);
      // 
      // comboBoxHistorgramSelection
      // 
      this.comboBoxHistorgramSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxHistorgramSelection.Location = new System.Drawing.Point(965, 12);
      this.comboBoxHistorgramSelection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.comboBoxHistorgramSelection.Name = "comboBoxHistorgramSelection";
      this.comboBoxHistorgramSelection.Properties.Appearance.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxHistorgramSelection.Properties.Appearance.Options.UseFont = true;
      this.comboBoxHistorgramSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxHistorgramSelection.Size = new System.Drawing.Size(224, 28);
      this.comboBoxHistorgramSelection.StyleController = this.layoutControl1;
      this.comboBoxHistorgramSelection.TabIndex = 1;
      this.comboBoxHistorgramSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxHistogramsRGB_SelectedIndexChanged);
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.buttonResetRangeMax);
      this.layoutControl1.Controls.Add(this.buttonResetRangeMin);
      this.layoutControl1.Controls.Add(this.chartControl1);
      this.layoutControl1.Controls.Add(this.buttonMaxRangeByPoint);
      this.layoutControl1.Controls.Add(this.textEditRangeMax);
      this.layoutControl1.Controls.Add(this.buttonMinRangeByPoint);
      this.layoutControl1.Controls.Add(this.textEditRangeMin);
      this.layoutControl1.Controls.Add(this.comboBoxHistorgramSelection);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2073, 319, 812, 500);
      this.layoutControl1.Root = this.layoutControlGroupRoot;
      this.layoutControl1.Size = new System.Drawing.Size(1201, 853);
      this.layoutControl1.TabIndex = 6;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // buttonResetRangeMax
      // 
      this.buttonResetRangeMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonResetRangeMax.Location = new System.Drawing.Point(809, 323);
      this.buttonResetRangeMax.Name = "buttonResetRangeMax";
      this.buttonResetRangeMax.Size = new System.Drawing.Size(380, 27);
      this.buttonResetRangeMax.StyleController = this.layoutControl1;
      this.buttonResetRangeMax.TabIndex = 7;
      this.buttonResetRangeMax.Text = "Reset maximum";
      this.buttonResetRangeMax.Click += new System.EventHandler(this.ButtonResetRangeMax_Click);
      // 
      // buttonResetRangeMin
      // 
      this.buttonResetRangeMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonResetRangeMin.Location = new System.Drawing.Point(809, 167);
      this.buttonResetRangeMin.Name = "buttonResetRangeMin";
      this.buttonResetRangeMin.Size = new System.Drawing.Size(380, 27);
      this.buttonResetRangeMin.StyleController = this.layoutControl1;
      this.buttonResetRangeMin.TabIndex = 6;
      this.buttonResetRangeMin.Text = "Reset minimum";
      this.buttonResetRangeMin.Click += new System.EventHandler(this.ButtonResetRangeMin_Click);
      // 
      // buttonMaxRangeByPoint
      // 
      this.buttonMaxRangeByPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonMaxRangeByPoint.Location = new System.Drawing.Point(809, 292);
      this.buttonMaxRangeByPoint.Name = "buttonMaxRangeByPoint";
      this.buttonMaxRangeByPoint.Size = new System.Drawing.Size(380, 27);
      this.buttonMaxRangeByPoint.StyleController = this.layoutControl1;
      this.buttonMaxRangeByPoint.TabIndex = 5;
      this.buttonMaxRangeByPoint.Text = "Select point";
      this.buttonMaxRangeByPoint.Click += new System.EventHandler(this.buttonMaxRangeByPoint_Click);
      // 
      // textEditRangeMax
      // 
      this.textEditRangeMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textEditRangeMax.Location = new System.Drawing.Point(965, 260);
      this.textEditRangeMax.Name = "textEditRangeMax";
      this.textEditRangeMax.Properties.Appearance.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textEditRangeMax.Properties.Appearance.Options.UseFont = true;
      this.textEditRangeMax.Size = new System.Drawing.Size(224, 28);
      this.textEditRangeMax.StyleController = this.layoutControl1;
      this.textEditRangeMax.TabIndex = 3;
      this.textEditRangeMax.EditValueChanged += new System.EventHandler(this.textEditRangeMax_EditValueChanged);
      this.textEditRangeMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditRangeMax_KeyDown);
      // 
      // buttonMinRangeByPoint
      // 
      this.buttonMinRangeByPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonMinRangeByPoint.Location = new System.Drawing.Point(809, 136);
      this.buttonMinRangeByPoint.Name = "buttonMinRangeByPoint";
      this.buttonMinRangeByPoint.Size = new System.Drawing.Size(380, 27);
      this.buttonMinRangeByPoint.StyleController = this.layoutControl1;
      this.buttonMinRangeByPoint.TabIndex = 4;
      this.buttonMinRangeByPoint.Text = "Select point";
      this.buttonMinRangeByPoint.Click += new System.EventHandler(this.ButtonMinRangeByPoint_Click);
      // 
      // textEditRangeMin
      // 
      this.textEditRangeMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textEditRangeMin.Location = new System.Drawing.Point(965, 104);
      this.textEditRangeMin.Name = "textEditRangeMin";
      this.textEditRangeMin.Properties.Appearance.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textEditRangeMin.Properties.Appearance.Options.UseFont = true;
      this.textEditRangeMin.Size = new System.Drawing.Size(224, 28);
      this.textEditRangeMin.StyleController = this.layoutControl1;
      this.textEditRangeMin.TabIndex = 2;
      this.textEditRangeMin.EditValueChanged += new System.EventHandler(this.textEditRangeMin_EditValueChanged);
      this.textEditRangeMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditRangeMin_KeyDown);
      // 
      // layoutControlGroupRoot
      // 
      this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroupRoot.GroupBordersVisible = false;
      this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItemChart,
        this.layoutControlItemRangeMin,
        this.layoutControlItemSelection,
        this.layoutControlItemMinByPoint,
        this.layoutControlItemRangeMax,
        this.layoutControlItemMaxByPoint,
        this.emptySpaceItem1,
        this.emptySpaceItem2,
        this.emptySpaceItem3,
        this.layoutControlItemResetMin,
        this.layoutControlItemResetMax,
        this.splitterItem1});
      this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
      this.layoutControlGroupRoot.Size = new System.Drawing.Size(1201, 853);
      this.layoutControlGroupRoot.TextVisible = false;
      // 
      // layoutControlItemChart
      // 
      this.layoutControlItemChart.Control = this.chartControl1;
      this.layoutControlItemChart.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemChart.Name = "layoutControlItemChart";
      this.layoutControlItemChart.Size = new System.Drawing.Size(785, 833);
      this.layoutControlItemChart.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemChart.TextVisible = false;
      // 
      // layoutControlItemRangeMin
      // 
      this.layoutControlItemRangeMin.AppearanceItemCaption.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.layoutControlItemRangeMin.AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlItemRangeMin.Control = this.textEditRangeMin;
      this.layoutControlItemRangeMin.Location = new System.Drawing.Point(797, 92);
      this.layoutControlItemRangeMin.Name = "layoutControlItemRangeMin";
      this.layoutControlItemRangeMin.Size = new System.Drawing.Size(384, 32);
      this.layoutControlItemRangeMin.Text = "Minimum:";
      this.layoutControlItemRangeMin.TextSize = new System.Drawing.Size(144, 21);
      // 
      // layoutControlItemSelection
      // 
      this.layoutControlItemSelection.AppearanceItemCaption.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.layoutControlItemSelection.AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlItemSelection.AppearanceItemCaption.Options.UseTextOptions = true;
      this.layoutControlItemSelection.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.layoutControlItemSelection.Control = this.comboBoxHistorgramSelection;
      this.layoutControlItemSelection.Location = new System.Drawing.Point(797, 0);
      this.layoutControlItemSelection.Name = "layoutControlItemSelection";
      this.layoutControlItemSelection.Size = new System.Drawing.Size(384, 32);
      this.layoutControlItemSelection.Text = "Histogram:";
      this.layoutControlItemSelection.TextSize = new System.Drawing.Size(144, 21);
      // 
      // layoutControlItemMinByPoint
      // 
      this.layoutControlItemMinByPoint.Control = this.buttonMinRangeByPoint;
      this.layoutControlItemMinByPoint.Location = new System.Drawing.Point(797, 124);
      this.layoutControlItemMinByPoint.Name = "layoutControlItemMinByPoint";
      this.layoutControlItemMinByPoint.Size = new System.Drawing.Size(384, 31);
      this.layoutControlItemMinByPoint.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemMinByPoint.TextVisible = false;
      // 
      // layoutControlItemRangeMax
      // 
      this.layoutControlItemRangeMax.AppearanceItemCaption.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.layoutControlItemRangeMax.AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlItemRangeMax.Control = this.textEditRangeMax;
      this.layoutControlItemRangeMax.Location = new System.Drawing.Point(797, 248);
      this.layoutControlItemRangeMax.Name = "layoutControlItemRangeMax";
      this.layoutControlItemRangeMax.Size = new System.Drawing.Size(384, 32);
      this.layoutControlItemRangeMax.Text = "Maximum:";
      this.layoutControlItemRangeMax.TextSize = new System.Drawing.Size(144, 21);
      // 
      // layoutControlItemMaxByPoint
      // 
      this.layoutControlItemMaxByPoint.Control = this.buttonMaxRangeByPoint;
      this.layoutControlItemMaxByPoint.Location = new System.Drawing.Point(797, 280);
      this.layoutControlItemMaxByPoint.Name = "layoutControlItemMaxByPoint";
      this.layoutControlItemMaxByPoint.Size = new System.Drawing.Size(384, 31);
      this.layoutControlItemMaxByPoint.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemMaxByPoint.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(797, 186);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(384, 62);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(797, 32);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(384, 60);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem3
      // 
      this.emptySpaceItem3.AllowHotTrack = false;
      this.emptySpaceItem3.Location = new System.Drawing.Point(797, 342);
      this.emptySpaceItem3.Name = "emptySpaceItem3";
      this.emptySpaceItem3.Size = new System.Drawing.Size(384, 491);
      this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItemResetMin
      // 
      this.layoutControlItemResetMin.Control = this.buttonResetRangeMin;
      this.layoutControlItemResetMin.Location = new System.Drawing.Point(797, 155);
      this.layoutControlItemResetMin.Name = "layoutControlItemResetMin";
      this.layoutControlItemResetMin.Size = new System.Drawing.Size(384, 31);
      this.layoutControlItemResetMin.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemResetMin.TextVisible = false;
      // 
      // layoutControlItemResetMax
      // 
      this.layoutControlItemResetMax.Control = this.buttonResetRangeMax;
      this.layoutControlItemResetMax.Location = new System.Drawing.Point(797, 311);
      this.layoutControlItemResetMax.Name = "layoutControlItemResetMax";
      this.layoutControlItemResetMax.Size = new System.Drawing.Size(384, 31);
      this.layoutControlItemResetMax.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemResetMax.TextVisible = false;
      // 
      // splitterItem1
      // 
      this.splitterItem1.AllowHotTrack = true;
      this.splitterItem1.Location = new System.Drawing.Point(785, 0);
      this.splitterItem1.Name = "splitterItem1";
      this.splitterItem1.Size = new System.Drawing.Size(12, 833);
      // 
      // HistogramControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.Name = "HistogramControl";
      this.Size = new System.Drawing.Size(1201, 853);
      ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxHistorgramSelection.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditRangeMax.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditRangeMin.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRangeMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinByPoint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRangeMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaxByPoint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemResetMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemResetMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraCharts.ChartControl chartControl1;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxHistorgramSelection;
    private DevExpress.XtraEditors.TextEdit textEditRangeMin;
    private DevExpress.XtraEditors.TextEdit textEditRangeMax;
    private DevExpress.XtraEditors.SimpleButton buttonMinRangeByPoint;
    private DevExpress.XtraEditors.SimpleButton buttonMaxRangeByPoint;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChart;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRangeMin;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelection;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMinByPoint;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRangeMax;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMaxByPoint;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    private DevExpress.XtraEditors.SimpleButton buttonResetRangeMin;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemResetMin;
    private DevExpress.XtraEditors.SimpleButton buttonResetRangeMax;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemResetMax;
    private DevExpress.XtraLayout.SplitterItem splitterItem1;
  }
}
