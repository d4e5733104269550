/*
 * A DevExpress user control with numeric text boxes for eave, knee-wall and ridge heights, each
 * followed by an "mm" label. The three double properties read and write those boxes as text.
 * getCurrentHeightMode picks a height mode from a roof-line type and does not use the entered
 * values.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;

namespace lorsaTra.easyRB;

public class xctrlDachlinienHeights : XtraUserControl
{
	private IContainer components;

	private LayoutControl layoutControl1;

	private LayoutControlGroup layoutControlGroup1;

	private LabelControl labelControl3;

	private LabelControl labelControl2;

	private LabelControl labelControl1;

	private TextEdit textEditFirsthoehe;

	private TextEdit textEditDrempelhoehe;

	private TextEdit textEditTraufenhoehe;

	private LayoutControlItem layoutControlItem1;

	private LayoutControlItem layoutControlItem2;

	private LayoutControlItem layoutControlItem3;

	private LayoutControlItem layoutControlItem4;

	private LayoutControlItem layoutControlItem5;

	private LayoutControlItem layoutControlItem6;

	private EmptySpaceItem emptySpaceItem1;

	public xctrlDachlinienHeights()
	{
		InitializeComponent();
		// Runs after InitializeComponent because the editors it configures do not exist until
		// then.
		setFormat();
	}

	public double _Traufenhoehe
	{
		get
		{
			// Parses with the current culture, so text that is empty or not a number throws
			// FormatException; the editors start at "0".
			return double.Parse(((Control)textEditTraufenhoehe).Text);
		}
		set
		{
			((Control)textEditTraufenhoehe).Text = value.ToString();
		}
	}

	public double _Drempelhoehe
	{
		get
		{
			return double.Parse(((Control)textEditDrempelhoehe).Text);
		}
		set
		{
			((Control)textEditDrempelhoehe).Text = value.ToString();
		}
	}

	public double _Firsthoehe
	{
		get
		{
			return double.Parse(((Control)textEditFirsthoehe).Text);
		}
		set
		{
			((Control)textEditFirsthoehe).Text = value.ToString();
		}
	}

	private void setFormat()
	{
		textEditTraufenhoehe.Properties.Mask.MaskType = MaskType.Numeric;
		// All three editors get the same numeric mask, which is also used as their display format.
		textEditTraufenhoehe.Properties.Mask.EditMask = StringDecoder.Get(13069);
		textEditTraufenhoehe.Properties.Mask.UseMaskAsDisplayFormat = true;
		textEditDrempelhoehe.Properties.Mask.MaskType = MaskType.Numeric;
		textEditDrempelhoehe.Properties.Mask.EditMask = StringDecoder.Get(13069);
		textEditDrempelhoehe.Properties.Mask.UseMaskAsDisplayFormat = true;
		textEditFirsthoehe.Properties.Mask.MaskType = MaskType.Numeric;
		textEditFirsthoehe.Properties.Mask.EditMask = StringDecoder.Get(13069);
		textEditFirsthoehe.Properties.Mask.UseMaskAsDisplayFormat = true;
	}

	public ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef getCurrentHeightMode(solsaBex.isl_interface_HB_Definition.DachLineType lineType)
	{
		// Grate and Kehle lines give _RelativOberkante; every other line type gives _Absolut.
		if (lineType == solsaBex.isl_interface_HB_Definition.DachLineType.Grate || lineType == solsaBex.isl_interface_HB_Definition.DachLineType.Kehle)
		{
			return ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef._RelativOberkante;
		}
		return ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef._Absolut;
	}

	protected override void Dispose(bool disposing)
	{
		// Nothing here assigns components, so it can stay null and the check skips it.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout. The Drempelhöhe row and its "mm" label are set to LayoutVisibility.Never,
	/// but _Drempelhoehe still reads and writes that editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
		this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
		this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
		this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
		this.textEditFirsthoehe = new DevExpress.XtraEditors.TextEdit();
		this.textEditDrempelhoehe = new DevExpress.XtraEditors.TextEdit();
		this.textEditTraufenhoehe = new DevExpress.XtraEditors.TextEdit();
		this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
		this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
		this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
		this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
		((ISupportInitialize)layoutControl1).BeginInit();
		layoutControl1.SuspendLayout();
		((ISupportInitialize)textEditFirsthoehe.Properties).BeginInit();
		((ISupportInitialize)textEditDrempelhoehe.Properties).BeginInit();
		((ISupportInitialize)textEditTraufenhoehe.Properties).BeginInit();
		((ISupportInitialize)layoutControlGroup1).BeginInit();
		((ISupportInitialize)layoutControlItem1).BeginInit();
		((ISupportInitialize)layoutControlItem2).BeginInit();
		((ISupportInitialize)layoutControlItem3).BeginInit();
		((ISupportInitialize)layoutControlItem4).BeginInit();
		((ISupportInitialize)layoutControlItem5).BeginInit();
		((ISupportInitialize)layoutControlItem6).BeginInit();
		((ISupportInitialize)emptySpaceItem1).BeginInit();
		((System.Windows.Forms.Control)this).SuspendLayout();
		layoutControl1.AllowCustomization = false;
		layoutControl1.Controls.Add(labelControl3);
		layoutControl1.Controls.Add(labelControl2);
		layoutControl1.Controls.Add(labelControl1);
		layoutControl1.Controls.Add(textEditFirsthoehe);
		layoutControl1.Controls.Add(textEditDrempelhoehe);
		layoutControl1.Controls.Add(textEditTraufenhoehe);
		((System.Windows.Forms.Control)layoutControl1).Dock = System.Windows.Forms.DockStyle.Fill;
		((System.Windows.Forms.Control)layoutControl1).Location = new System.Drawing.Point(0, 0);
		((System.Windows.Forms.Control)layoutControl1).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		((System.Windows.Forms.Control)layoutControl1).Name = "layoutControl1";
		layoutControl1.Root = layoutControlGroup1;
		((System.Windows.Forms.Control)layoutControl1).Size = new System.Drawing.Size(299, 111);
		((System.Windows.Forms.Control)layoutControl1).TabIndex = 0;
		((System.Windows.Forms.Control)layoutControl1).Text = "layoutControl1";
		((System.Windows.Forms.Control)labelControl3).Location = new System.Drawing.Point(278, 54);
		((System.Windows.Forms.Control)labelControl3).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		((System.Windows.Forms.Control)labelControl3).Name = "labelControl3";
		((System.Windows.Forms.Control)labelControl3).Size = new System.Drawing.Size(19, 22);
		((BaseControl)labelControl3).StyleController = layoutControl1;
		((System.Windows.Forms.Control)labelControl3).TabIndex = 9;
		((System.Windows.Forms.Control)labelControl3).Text = "mm";
		((System.Windows.Forms.Control)labelControl2).Location = new System.Drawing.Point(278, 28);
		((System.Windows.Forms.Control)labelControl2).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		((System.Windows.Forms.Control)labelControl2).Name = "labelControl2";
		((System.Windows.Forms.Control)labelControl2).Size = new System.Drawing.Size(19, 22);
		((BaseControl)labelControl2).StyleController = layoutControl1;
		((System.Windows.Forms.Control)labelControl2).TabIndex = 8;
		((System.Windows.Forms.Control)labelControl2).Text = "mm";
		((System.Windows.Forms.Control)labelControl1).Location = new System.Drawing.Point(278, 2);
		((System.Windows.Forms.Control)labelControl1).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		((System.Windows.Forms.Control)labelControl1).Name = "labelControl1";
		((System.Windows.Forms.Control)labelControl1).Size = new System.Drawing.Size(19, 22);
		((BaseControl)labelControl1).StyleController = layoutControl1;
		((System.Windows.Forms.Control)labelControl1).TabIndex = 7;
		((System.Windows.Forms.Control)labelControl1).Text = "mm";
		textEditFirsthoehe.EditValue = "0";
		((System.Windows.Forms.Control)textEditFirsthoehe).Location = new System.Drawing.Point(106, 54);
		((System.Windows.Forms.Control)textEditFirsthoehe).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		((System.Windows.Forms.Control)textEditFirsthoehe).Name = "textEditFirsthoehe";
		((System.Windows.Forms.Control)textEditFirsthoehe).Size = new System.Drawing.Size(168, 22);
		((BaseControl)textEditFirsthoehe).StyleController = layoutControl1;
		((System.Windows.Forms.Control)textEditFirsthoehe).TabIndex = 6;
		textEditDrempelhoehe.EditValue = "0";
		((System.Windows.Forms.Control)textEditDrempelhoehe).Location = new System.Drawing.Point(106, 28);
		((System.Windows.Forms.Control)textEditDrempelhoehe).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		((System.Windows.Forms.Control)textEditDrempelhoehe).Name = "textEditDrempelhoehe";
		((System.Windows.Forms.Control)textEditDrempelhoehe).Size = new System.Drawing.Size(168, 22);
		((BaseControl)textEditDrempelhoehe).StyleController = layoutControl1;
		((System.Windows.Forms.Control)textEditDrempelhoehe).TabIndex = 5;
		textEditTraufenhoehe.EditValue = "0";
		((System.Windows.Forms.Control)textEditTraufenhoehe).Location = new System.Drawing.Point(106, 2);
		((System.Windows.Forms.Control)textEditTraufenhoehe).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		((System.Windows.Forms.Control)textEditTraufenhoehe).Name = "textEditTraufenhoehe";
		((System.Windows.Forms.Control)textEditTraufenhoehe).Size = new System.Drawing.Size(168, 22);
		((BaseControl)textEditTraufenhoehe).StyleController = layoutControl1;
		((System.Windows.Forms.Control)textEditTraufenhoehe).TabIndex = 4;
		layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
		layoutControlGroup1.GroupBordersVisible = false;
		layoutControlGroup1.Items.AddRange(new BaseLayoutItem[7] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, emptySpaceItem1 });
		((BaseLayoutItem)layoutControlGroup1).Name = "Root";
		((BaseLayoutItem)layoutControlGroup1).Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		((BaseLayoutItem)layoutControlGroup1).Size = new System.Drawing.Size(299, 111);
		((BaseLayoutItem)layoutControlGroup1).TextVisible = false;
		layoutControlItem1.Control = textEditTraufenhoehe;
		((BaseLayoutItem)layoutControlItem1).Location = new System.Drawing.Point(0, 0);
		((BaseLayoutItem)layoutControlItem1).Name = "layoutControlItem1";
		((BaseLayoutItem)layoutControlItem1).Size = new System.Drawing.Size(276, 26);
		((BaseLayoutItem)layoutControlItem1).Text = "Traufhöhe";
		((BaseLayoutItem)layoutControlItem1).TextSize = new System.Drawing.Size(101, 16);
		layoutControlItem2.Control = textEditDrempelhoehe;
		((BaseLayoutItem)layoutControlItem2).Location = new System.Drawing.Point(0, 26);
		((BaseLayoutItem)layoutControlItem2).Name = "layoutControlItem2";
		((BaseLayoutItem)layoutControlItem2).Size = new System.Drawing.Size(276, 26);
		((BaseLayoutItem)layoutControlItem2).Text = "Drempelhöhe";
		((BaseLayoutItem)layoutControlItem2).TextSize = new System.Drawing.Size(101, 16);
		((BaseLayoutItem)layoutControlItem2).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		layoutControlItem3.Control = textEditFirsthoehe;
		((BaseLayoutItem)layoutControlItem3).Location = new System.Drawing.Point(0, 52);
		((BaseLayoutItem)layoutControlItem3).Name = "layoutControlItem3";
		((BaseLayoutItem)layoutControlItem3).Size = new System.Drawing.Size(276, 26);
		((BaseLayoutItem)layoutControlItem3).Text = "Firsthöhe";
		((BaseLayoutItem)layoutControlItem3).TextSize = new System.Drawing.Size(101, 16);
		layoutControlItem4.Control = labelControl1;
		((BaseLayoutItem)layoutControlItem4).Location = new System.Drawing.Point(276, 0);
		((BaseLayoutItem)layoutControlItem4).MaxSize = new System.Drawing.Size(23, 0);
		((BaseLayoutItem)layoutControlItem4).MinSize = new System.Drawing.Size(23, 21);
		((BaseLayoutItem)layoutControlItem4).Name = "layoutControlItem4";
		((BaseLayoutItem)layoutControlItem4).Size = new System.Drawing.Size(23, 26);
		layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		((BaseLayoutItem)layoutControlItem4).TextSize = new System.Drawing.Size(0, 0);
		((BaseLayoutItem)layoutControlItem4).TextVisible = false;
		layoutControlItem5.Control = labelControl2;
		((BaseLayoutItem)layoutControlItem5).Location = new System.Drawing.Point(276, 26);
		((BaseLayoutItem)layoutControlItem5).MaxSize = new System.Drawing.Size(23, 0);
		((BaseLayoutItem)layoutControlItem5).MinSize = new System.Drawing.Size(23, 21);
		((BaseLayoutItem)layoutControlItem5).Name = "layoutControlItem5";
		((BaseLayoutItem)layoutControlItem5).Size = new System.Drawing.Size(23, 26);
		layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		((BaseLayoutItem)layoutControlItem5).TextSize = new System.Drawing.Size(0, 0);
		((BaseLayoutItem)layoutControlItem5).TextVisible = false;
		((BaseLayoutItem)layoutControlItem5).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		layoutControlItem6.Control = labelControl3;
		((BaseLayoutItem)layoutControlItem6).Location = new System.Drawing.Point(276, 52);
		((BaseLayoutItem)layoutControlItem6).MaxSize = new System.Drawing.Size(23, 0);
		((BaseLayoutItem)layoutControlItem6).MinSize = new System.Drawing.Size(23, 21);
		((BaseLayoutItem)layoutControlItem6).Name = "layoutControlItem6";
		((BaseLayoutItem)layoutControlItem6).Size = new System.Drawing.Size(23, 26);
		layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		((BaseLayoutItem)layoutControlItem6).TextSize = new System.Drawing.Size(0, 0);
		((BaseLayoutItem)layoutControlItem6).TextVisible = false;
		emptySpaceItem1.AllowHotTrack = false;
		((BaseLayoutItem)emptySpaceItem1).Location = new System.Drawing.Point(0, 78);
		((BaseLayoutItem)emptySpaceItem1).MinSize = new System.Drawing.Size(121, 1);
		((BaseLayoutItem)emptySpaceItem1).Name = "emptySpaceItem1";
		((BaseLayoutItem)emptySpaceItem1).Size = new System.Drawing.Size(299, 33);
		emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		((BaseLayoutItem)emptySpaceItem1).TextSize = new System.Drawing.Size(0, 0);
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)layoutControl1);
		base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		((System.Windows.Forms.Control)this).Name = "xctrlDachlinienHeights";
		((System.Windows.Forms.Control)this).Size = new System.Drawing.Size(299, 111);
		((ISupportInitialize)layoutControl1).EndInit();
		((System.Windows.Forms.Control)layoutControl1).ResumeLayout(false);
		((ISupportInitialize)textEditFirsthoehe.Properties).EndInit();
		((ISupportInitialize)textEditDrempelhoehe.Properties).EndInit();
		((ISupportInitialize)textEditTraufenhoehe.Properties).EndInit();
		((ISupportInitialize)layoutControlGroup1).EndInit();
		((ISupportInitialize)layoutControlItem1).EndInit();
		((ISupportInitialize)layoutControlItem2).EndInit();
		((ISupportInitialize)layoutControlItem3).EndInit();
		((ISupportInitialize)layoutControlItem4).EndInit();
		((ISupportInitialize)layoutControlItem5).EndInit();
		((ISupportInitialize)layoutControlItem6).EndInit();
		((ISupportInitialize)emptySpaceItem1).EndInit();
		((System.Windows.Forms.Control)this).ResumeLayout(false);
	}
}
