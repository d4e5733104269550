/*
 * Lets the user pick an axis and write axis stations to objects with a chosen number of decimals.
 * AxisStationConnectionTool holds the chosen axis. Picking an axis through the tool sets the combo
 * box through a callback, and the combo's change handler passes the axis back to the tool. The
 * apply button is enabled only while the tool has an axis.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using solsaBex;
using briraVik.calvaTec.FunctionsAxis;
using garvotor_Imagemanagement;
using briraVik.calvaTec;
using fenreNo;
using calvaTec;

namespace lorsaTra.easyGM
{
	public class xctrlEasyGMAchsstationen : XtraUserControl
	{
		private AxisStationConnectionTool _axisTool;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControlMain;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAxis;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAxis;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSetAxisStations;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAxis;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDigits;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDigits;

		public xctrlEasyGMAchsstationen()
		{
			InitializeComponent();
			// The tool calls AxisSelected when it picks an axis, and that call sets the combo box
			// value.
			_axisTool = new AxisStationConnectionTool(AxisSelected);
		}

		private void xctrlEasyGMAchsstationen_Load(object sender, EventArgs e)
		{
			SetIcons();
			comboBoxEditAxis.Properties.Items.Clear();
			comboBoxEditAxis.Properties.Items.AddRange(_axisTool.LoadAxisData().ToList());
			// With the four designer items, Count - 1 is 3, so "3 Nachkommastellen" is the
			// default.
			comboBoxEditDigits.SelectedIndex = comboBoxEditDigits.Properties.Items.Count - 1;
		}

		private void SetIcons()
		{
			simpleButtonSelectAxis.ImageOptions.Image = Management._Instance.GetImage("Achsstationieren", true, 24, 24);
		}

		private void simpleButtonSetAxisStations_Click(object sender, EventArgs e)
		{
			if (garvotorMessageBox.ShowMessage("Sollen die Stationen für den Achsenabschnitt\nvon allen Bohrungen bestimmt werden?", "Achsstationen", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.Yes)
			{
				// The index equals the digit count in the item text, so index 2 means two
				// decimals.
				_axisTool.SetStationsToObjects(comboBoxEditDigits.SelectedIndex);
			}
			// This runs for both Yes and No.
			gmModuleUI._Instance.ClearDockPanelRight();
		}

		private void comboBoxEditAxis_EditValueChanged(object sender, EventArgs e)
		{
			// A value that is not an IAxisObject reaches the tool as null.
			_axisTool.SetAxis(comboBoxEditAxis.EditValue as IAxisObject);
			EnableStationCalculation();
		}

		private void simpleButtonSelectAxis_Click(object sender, EventArgs e)
		{
			_axisTool.SelectAxis();
			EnableStationCalculation();
		}

		private void AxisSelected(IAxisObject axis)
		{
			comboBoxEditAxis.EditValue = axis;
		}

		private void EnableStationCalculation()
		{
			// The designer starts this button disabled, so it works only after an axis is set.
			simpleButtonSetAxisStations.Enabled = _axisTool.HasAxis();
		}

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
			this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
			this.comboBoxEditDigits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButtonSelectAxis = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSetAxisStations = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEditAxis = new DevExpress.XtraEditors.ComboBoxEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemAxis = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDigits = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
			this.layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDigits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAxis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDigits)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlMain
			// 
			this.layoutControlMain.Controls.Add(this.comboBoxEditDigits);
			this.layoutControlMain.Controls.Add(this.simpleButtonSelectAxis);
			this.layoutControlMain.Controls.Add(this.simpleButtonSetAxisStations);
			this.layoutControlMain.Controls.Add(this.comboBoxEditAxis);
			this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
			this.layoutControlMain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.layoutControlMain.Name = "layoutControlMain";
			this.layoutControlMain.Root = this.Root;
			this.layoutControlMain.Size = new System.Drawing.Size(400, 547);
			this.layoutControlMain.TabIndex = 0;
			this.layoutControlMain.Text = "layoutControl1";
			// 
			// comboBoxEditDigits
			// 
			this.comboBoxEditDigits.Location = new System.Drawing.Point(95, 30);
			this.comboBoxEditDigits.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.comboBoxEditDigits.Name = "comboBoxEditDigits";
			this.comboBoxEditDigits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditDigits.Properties.DropDownItemHeight = 22;
			this.comboBoxEditDigits.Properties.Items.AddRange(new object[] {
            "0 Nachkommastellen",
            "1 Nachkommastelle",
            "2 Nachkommastellen",
            "3 Nachkommastellen"});
			this.comboBoxEditDigits.Size = new System.Drawing.Size(297, 20);
			this.comboBoxEditDigits.StyleController = this.layoutControlMain;
			this.comboBoxEditDigits.TabIndex = 7;
			// 
			// simpleButtonSelectAxis
			// 
			this.simpleButtonSelectAxis.Location = new System.Drawing.Point(368, 8);
			this.simpleButtonSelectAxis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.simpleButtonSelectAxis.Name = "simpleButtonSelectAxis";
			this.simpleButtonSelectAxis.Size = new System.Drawing.Size(24, 20);
			this.simpleButtonSelectAxis.StyleController = this.layoutControlMain;
			this.simpleButtonSelectAxis.TabIndex = 6;
			this.simpleButtonSelectAxis.Click += new System.EventHandler(this.simpleButtonSelectAxis_Click);
			// 
			// simpleButtonSetAxisStations
			// 
			this.simpleButtonSetAxisStations.Enabled = false;
			this.simpleButtonSetAxisStations.Location = new System.Drawing.Point(8, 52);
			this.simpleButtonSetAxisStations.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.simpleButtonSetAxisStations.Name = "simpleButtonSetAxisStations";
			this.simpleButtonSetAxisStations.Size = new System.Drawing.Size(384, 22);
			this.simpleButtonSetAxisStations.StyleController = this.layoutControlMain;
			this.simpleButtonSetAxisStations.TabIndex = 5;
			this.simpleButtonSetAxisStations.Text = "Stationen bestimmen";
			this.simpleButtonSetAxisStations.Click += new System.EventHandler(this.simpleButtonSetAxisStations_Click);
			// 
			// comboBoxEditAxis
			// 
			this.comboBoxEditAxis.Location = new System.Drawing.Point(95, 8);
			this.comboBoxEditAxis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.comboBoxEditAxis.Name = "comboBoxEditAxis";
			this.comboBoxEditAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditAxis.Properties.DropDownItemHeight = 22;
			this.comboBoxEditAxis.Size = new System.Drawing.Size(271, 20);
			this.comboBoxEditAxis.StyleController = this.layoutControlMain;
			this.comboBoxEditAxis.TabIndex = 4;
			this.comboBoxEditAxis.EditValueChanged += new System.EventHandler(this.comboBoxEditAxis_EditValueChanged);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAxis,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItemDigits,
            this.emptySpaceItem1});
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(400, 547);
			this.Root.TextVisible = false;
			// 
			// layoutControlItemAxis
			// 
			this.layoutControlItemAxis.Control = this.comboBoxEditAxis;
			this.layoutControlItemAxis.CustomizationFormText = "Achse:";
			this.layoutControlItemAxis.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemAxis.Name = "layoutControlItemAxis";
			this.layoutControlItemAxis.Size = new System.Drawing.Size(360, 22);
			this.layoutControlItemAxis.Text = "Achse:";
			this.layoutControlItemAxis.TextSize = new System.Drawing.Size(79, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 68);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(386, 465);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.simpleButtonSetAxisStations;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 44);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(386, 24);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.simpleButtonSelectAxis;
			this.layoutControlItem2.Location = new System.Drawing.Point(360, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(26, 22);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItemDigits
			// 
			this.layoutControlItemDigits.Control = this.comboBoxEditDigits;
			this.layoutControlItemDigits.Location = new System.Drawing.Point(0, 22);
			this.layoutControlItemDigits.Name = "layoutControlItemDigits";
			this.layoutControlItemDigits.Size = new System.Drawing.Size(386, 22);
			this.layoutControlItemDigits.Text = "Stellen:";
			this.layoutControlItemDigits.TextSize = new System.Drawing.Size(79, 13);
			// 
			// xctrlEasyGMAchsstationen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControlMain);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "xctrlEasyGMAchsstationen";
			this.Size = new System.Drawing.Size(400, 547);
			this.Load += new System.EventHandler(this.xctrlEasyGMAchsstationen_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
			this.layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDigits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAxis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDigits)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
