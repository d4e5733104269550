/*
 * Shows a modal tool window for editing the parallel distance and name stored on
 * baseModuleLineEdit._Instance. On load it records the form height, hides the distance row in free
 * mode and fills the distance box from the stored value. Übernehmen writes back the non-empty
 * fields and closes with OK, and Abbruch closes with Cancel. The constructor registers a callback
 * with baseModuleLineEdit that closes the dialog when invoked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ixderen.LineDataFunctions;
namespace lorsaTra.Basis.Linienspeicher;

public class xFrmParallelOptions : garvotorFormBase
{
	/// <summary>
	/// Set at the end of the constructor and read by SetVisibility during load; true hides the
	/// distance row.
	/// </summary>
	protected bool isFreeMode;

	private IContainer components;

	private SimpleButton butClose;

	private SimpleButton butChange;

	private TextEdit textEditName;

	private TextEdit textEditDist;

	private LabelControl labelControl1;

	protected DevExpress.XtraLayout.LayoutControlGroup Root;

	protected DevExpress.XtraLayout.LayoutControl layoutControl1;

	protected DevExpress.XtraLayout.LayoutControlItem lci_textEditDist;

	protected DevExpress.XtraLayout.LayoutControlItem lci_textEditName;

	protected DevExpress.XtraLayout.LayoutControlItem lci_butChange;

	protected DevExpress.XtraLayout.LayoutControlItem lci_butClose;

	protected DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

	protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

	public xFrmParallelOptions()
		: this(isFree: false)
	{
	}

	public xFrmParallelOptions(bool isFree)
	{
		InitializeComponent();
		((BaseEdit)textEditDist).CustomDisplayText += delegate(object s, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			// Appends the unit only when there is text, so 2.5 displays as "2.5m" while an empty
			// box stays blank instead of showing a lone "m".
			if (!string.IsNullOrWhiteSpace(e.DisplayText))
			{
				e.DisplayText += "m";
			}
		};
		baseModuleLineEdit.SetEditEndCallback(EditParallelCallback);
		layoutControl1.BestFit();
		isFreeMode = isFree;
	}

	private void butClose_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		Close();
	}

	private void butChange_Click(object sender, EventArgs e)
	{
		ApplyParallelValues();
		DialogResult = DialogResult.OK;
		Close();
	}

	private void xFrmParallelOptions_Load(object sender, EventArgs e)
	{
		if (!base.DesignMode)
		{
			// SetVisibility starts by calling ResetToOriginalHeight, so the height is recorded
			// before it runs.
			SetOriginalHeight(base.Height);
			SetVisibility();
			LoadParallelValues();
			((DevExpress.XtraLayout.BaseLayoutItem)lci_butChange).Width = base.Width / 2;
			ActiveControl = null;
		}
	}

	public void SetVisibility()
	{
		ResetToOriginalHeight();
		garvotorControlExtensions.SetVisibility(this, lci_textEditDist, !isFreeMode);
	}

	protected void LoadParallelValues()
	{
		((BaseEdit)textEditDist).EditValue = baseModuleLineEdit._Instance.ParallelDistance;
	}

	protected virtual void ApplyParallelValues()
	{
		if (((Control)textEditName).Text != "")
		{
			baseModuleLineEdit._Instance.ParallelName = ((Control)textEditName).Text;
		}
		// An empty distance leaves the stored ParallelDistance unchanged, as an empty name does. The
		// mask's value is converted from whichever numeric type it holds.
		if (((Control)textEditDist).Text != "")
		{
			baseModuleLineEdit._Instance.ParallelDistance = Convert.ToDouble(((BaseEdit)textEditDist).EditValue);
		}
	}

	protected void EditParallelCallback()
	{
		// No DialogResult is set here, and ApplyParallelValues is not called, so the edited values
		// are not written back.
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
		this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
		this.butClose = new DevExpress.XtraEditors.SimpleButton();
		this.butChange = new DevExpress.XtraEditors.SimpleButton();
		this.textEditName = new DevExpress.XtraEditors.TextEdit();
		this.textEditDist = new DevExpress.XtraEditors.TextEdit();
		this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
		this.lci_textEditDist = new DevExpress.XtraLayout.LayoutControlItem();
		this.lci_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
		this.lci_butChange = new DevExpress.XtraLayout.LayoutControlItem();
		this.lci_butClose = new DevExpress.XtraLayout.LayoutControlItem();
		this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
		this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
		((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
		this.layoutControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.textEditName.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.textEditDist.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.lci_textEditDist).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.lci_textEditName).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.lci_butChange).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.lci_butClose).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.layoutControlItem5).BeginInit();
		this.SuspendLayout();
		this.layoutControl1.Controls.Add(this.labelControl1);
		this.layoutControl1.Controls.Add(this.butClose);
		this.layoutControl1.Controls.Add(this.butChange);
		this.layoutControl1.Controls.Add(this.textEditName);
		this.layoutControl1.Controls.Add(this.textEditDist);
		this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.layoutControl1.Location = new System.Drawing.Point(0, 0);
		this.layoutControl1.Name = "layoutControl1";
		this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1333, 335, 975, 600);
		this.layoutControl1.Root = this.Root;
		this.layoutControl1.Size = new System.Drawing.Size(517, 161);
		this.layoutControl1.TabIndex = 0;
		this.layoutControl1.Text = "layoutControl1";
		this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Green;
		this.labelControl1.Appearance.Options.UseForeColor = true;
		this.labelControl1.Location = new System.Drawing.Point(145, 59);
		this.labelControl1.Name = "labelControl1";
		this.labelControl1.Size = new System.Drawing.Size(368, 25);
		this.labelControl1.StyleController = this.layoutControl1;
		this.labelControl1.TabIndex = 8;
		this.labelControl1.Text = "Schaltet die Parallelenbildung ein";
		this.butClose.Location = new System.Drawing.Point(260, 128);
		this.butClose.Name = "butClose";
		this.butClose.Size = new System.Drawing.Size(253, 28);
		this.butClose.StyleController = this.layoutControl1;
		this.butClose.TabIndex = 7;
		this.butClose.Text = "Abbruch";
		this.butClose.Click += new System.EventHandler(butClose_Click);
		this.butChange.Location = new System.Drawing.Point(4, 128);
		this.butChange.Name = "butChange";
		this.butChange.Size = new System.Drawing.Size(252, 28);
		this.butChange.StyleController = this.layoutControl1;
		this.butChange.TabIndex = 6;
		this.butChange.Text = "Übernehmen";
		this.butChange.Click += new System.EventHandler(butChange_Click);
		this.textEditName.Location = new System.Drawing.Point(145, 32);
		this.textEditName.Name = "textEditName";
		this.textEditName.Size = new System.Drawing.Size(368, 22);
		this.textEditName.StyleController = this.layoutControl1;
		this.textEditName.TabIndex = 5;
		this.textEditDist.Location = new System.Drawing.Point(145, 5);
		this.textEditDist.Name = "textEditDist";
		this.textEditDist.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
		this.textEditDist.Properties.MaskSettings.Set("MaskManagerSignature", "numeric");
		this.textEditDist.Properties.UseMaskAsDisplayFormat = true;
		this.textEditDist.Size = new System.Drawing.Size(368, 22);
		this.textEditDist.StyleController = this.layoutControl1;
		this.textEditDist.TabIndex = 4;
		this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
		this.Root.GroupBordersVisible = false;
		this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[6] { this.lci_textEditDist, this.lci_textEditName, this.lci_butChange, this.lci_butClose, this.emptySpaceItem1, this.layoutControlItem5 });
		this.Root.Name = "Root";
		this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 3, 3);
		this.Root.Size = new System.Drawing.Size(517, 161);
		this.Root.TextVisible = false;
		this.lci_textEditDist.Control = this.textEditDist;
		this.lci_textEditDist.Location = new System.Drawing.Point(0, 0);
		this.lci_textEditDist.MaxSize = new System.Drawing.Size(0, 27);
		this.lci_textEditDist.MinSize = new System.Drawing.Size(201, 27);
		this.lci_textEditDist.Name = "lci_textEditDist";
		this.lci_textEditDist.Size = new System.Drawing.Size(513, 27);
		this.lci_textEditDist.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.lci_textEditDist.Text = "Parallelenabstand :";
		this.lci_textEditDist.TextSize = new System.Drawing.Size(129, 16);
		this.lci_textEditName.Control = this.textEditName;
		this.lci_textEditName.Location = new System.Drawing.Point(0, 27);
		this.lci_textEditName.MaxSize = new System.Drawing.Size(0, 27);
		this.lci_textEditName.MinSize = new System.Drawing.Size(201, 27);
		this.lci_textEditName.Name = "lci_textEditName";
		this.lci_textEditName.Size = new System.Drawing.Size(513, 27);
		this.lci_textEditName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.lci_textEditName.Text = "Parallelenname :";
		this.lci_textEditName.TextSize = new System.Drawing.Size(129, 16);
		this.lci_butChange.Control = this.butChange;
		this.lci_butChange.Location = new System.Drawing.Point(0, 123);
		this.lci_butChange.MinSize = new System.Drawing.Size(45, 30);
		this.lci_butChange.Name = "lci_butChange";
		this.lci_butChange.Size = new System.Drawing.Size(256, 32);
		this.lci_butChange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.lci_butChange.TextSize = new System.Drawing.Size(0, 0);
		this.lci_butChange.TextVisible = false;
		this.lci_butClose.Control = this.butClose;
		this.lci_butClose.Location = new System.Drawing.Point(256, 123);
		this.lci_butClose.MinSize = new System.Drawing.Size(57, 30);
		this.lci_butClose.Name = "lci_butClose";
		this.lci_butClose.Size = new System.Drawing.Size(257, 32);
		this.lci_butClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.lci_butClose.TextSize = new System.Drawing.Size(0, 0);
		this.lci_butClose.TextVisible = false;
		this.emptySpaceItem1.AllowHotTrack = false;
		this.emptySpaceItem1.Location = new System.Drawing.Point(0, 83);
		this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
		this.emptySpaceItem1.Name = "emptySpaceItem1";
		this.emptySpaceItem1.Size = new System.Drawing.Size(513, 40);
		this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem5.Control = this.labelControl1;
		this.layoutControlItem5.Location = new System.Drawing.Point(0, 54);
		this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 29);
		this.layoutControlItem5.MinSize = new System.Drawing.Size(337, 29);
		this.layoutControlItem5.Name = "layoutControlItem5";
		this.layoutControlItem5.Size = new System.Drawing.Size(513, 29);
		this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.layoutControlItem5.Text = "Bemerkung";
		this.layoutControlItem5.TextSize = new System.Drawing.Size(129, 16);
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(517, 161);
		base.ControlBox = false;
		base.Controls.Add(this.layoutControl1);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.Name = "xFrmParallelOptions";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Parallelenparameter";
		base.TopMost = true;
		this.Load += new System.EventHandler(xFrmParallelOptions_Load);
		((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
		this.layoutControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.textEditName.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.textEditDist.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
		((System.ComponentModel.ISupportInitialize)this.lci_textEditDist).EndInit();
		((System.ComponentModel.ISupportInitialize)this.lci_textEditName).EndInit();
		((System.ComponentModel.ISupportInitialize)this.lci_butChange).EndInit();
		((System.ComponentModel.ISupportInitialize)this.lci_butClose).EndInit();
		((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
		((System.ComponentModel.ISupportInitialize)this.layoutControlItem5).EndInit();
		this.ResumeLayout(false);
	}
}
