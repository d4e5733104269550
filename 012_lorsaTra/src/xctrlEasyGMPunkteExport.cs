/*
 * Modal dialog content that asks for a name and a choice between exporting unlinked points or all
 * points. Each static InputName call builds a fresh control, wraps it in frmDialog and blocks on
 * ShowDialog. Afterwards it reads the public fields, which only the OK handler fills. The two
 * check edits act like radio buttons: checking one clears the other, and unchecking the checked
 * one re-checks it, so one always stays set.
 */
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using System;
using System.ComponentModel;

namespace lorsaTra
{
	public class xctrlEasyGMPunkteExport : XtraUserControl
	{
		/// <summary>
		/// Starts true, so closing the dialog any way other than OK, including Cancel, is reported
		/// as a cancel.
		/// </summary>
		public bool _IsCancel = true;
		public string _Name = "";
		public bool _ExportAllPoints;
		private IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private SimpleButton simpleButtonOK;
		private TextEdit textEditName;
		private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
		private SimpleButton simpleButtonCancel;
		private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
		private CheckEdit checkEditAllPoints;
		private CheckEdit checkEditUnlinkedPoints;
		private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUnlinkedPoints;
		private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAllPoints;
		public xctrlEasyGMPunkteExport()
		{
			this.InitializeComponent();
			this.setIcons();
		}

		private void setIcons()
		{
			((DevExpress.Utils.ImageOptions)this.simpleButtonOK.ImageOptions).Image = Management._Instance.GetImage("Icon_OK_24", true, 24, 24);
			((DevExpress.Utils.ImageOptions)this.simpleButtonCancel.ImageOptions).Image = Management._Instance.GetImage("Icon_Delete_24", true, 24, 24);
		}

		/// <summary>
		/// Example: the user clicks the checked Unlinked box, so it becomes false while All is also
		/// false. The handler sets Unlinked back to true, which re-enters this handler and sets All
		/// to false, where it already is.
		/// </summary>
		private void checkEditUnlinkedPoints_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkEditUnlinkedPoints.Checked)
			{
				this.checkEditAllPoints.Checked = false;
				return;
			}
			if (!this.checkEditAllPoints.Checked)
			{
				this.checkEditUnlinkedPoints.Checked = true;
			}
		}

		private void checkEditAllPoints_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkEditAllPoints.Checked)
			{
				this.checkEditUnlinkedPoints.Checked = false;
				return;
			}
			if (!this.checkEditUnlinkedPoints.Checked)
			{
				this.checkEditAllPoints.Checked = true;
			}
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			this._Name = this.textEditName.Text;
			this._IsCancel = false;
			// If neither box were checked, _ExportAllPoints would keep its default false, but the
			// handlers keep one box checked.
			if (this.checkEditUnlinkedPoints.Checked)
			{
				this._ExportAllPoints = false;
			}
			else if (this.checkEditAllPoints.Checked)
			{
				this._ExportAllPoints = true;
			}
			frmDialog.CloseForm(this);
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			frmDialog.CloseForm(this);
		}

		/// <summary>
		/// On cancel, returns false with an empty name and allPoints false. The other overload
		/// differs only in passing a caller-supplied message to frmDialog instead of the fixed key.
		/// </summary>
		public static bool InputName(out string name, out bool allPoints)
		{
			bool result = false;
			name = string.Empty;
			allPoints = false;
			xctrlEasyGMPunkteExport _xctrlEasyGMPunkteExport = new xctrlEasyGMPunkteExport();
			frmDialog frmDialog = new frmDialog("EasyGMExportMessage", false, true, _xctrlEasyGMPunkteExport);
			frmDialog.ShowDialog();
			if (!_xctrlEasyGMPunkteExport._IsCancel)
			{
				name = _xctrlEasyGMPunkteExport._Name;
				allPoints = _xctrlEasyGMPunkteExport._ExportAllPoints;
				result = true;
			}
			return result;
		}

		public static bool InputName(string message, out string name, out bool allPoints)
		{
			bool result = false;
			name = string.Empty;
			allPoints = false;
			xctrlEasyGMPunkteExport _xctrlEasyGMPunkteExport = new xctrlEasyGMPunkteExport();
			frmDialog frmDialog = new frmDialog(message, false, true, _xctrlEasyGMPunkteExport);
			frmDialog.ShowDialog();
			if (!_xctrlEasyGMPunkteExport._IsCancel)
			{
				name = _xctrlEasyGMPunkteExport._Name;
				allPoints = _xctrlEasyGMPunkteExport._ExportAllPoints;
				result = true;
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Unlinked points starts checked through EditValue, so a new dialog defaults to exporting
		/// unlinked points only.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.checkEditAllPoints = new CheckEdit();
			this.checkEditUnlinkedPoints = new CheckEdit();
			this.simpleButtonCancel = new SimpleButton();
			this.simpleButtonOK = new SimpleButton();
			this.textEditName = new TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_checkEditUnlinkedPoints = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_checkEditAllPoints = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.checkEditAllPoints.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditUnlinkedPoints.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditName.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lc_textEditName).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lc_simpleButtonOK).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lc_simpleButtonCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lc_checkEditUnlinkedPoints).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lc_checkEditAllPoints).BeginInit();
			base.SuspendLayout();
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.checkEditAllPoints);
			this.layoutControl1.Controls.Add(this.checkEditUnlinkedPoints);
			this.layoutControl1.Controls.Add(this.simpleButtonCancel);
			this.layoutControl1.Controls.Add(this.simpleButtonOK);
			this.layoutControl1.Controls.Add(this.textEditName);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(400, 105);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.checkEditAllPoints.Location = new System.Drawing.Point(202, 36);
			this.checkEditAllPoints.Name = "checkEditAllPoints";
			this.checkEditAllPoints.Properties.Caption = "All points";
			this.checkEditAllPoints.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.checkEditAllPoints.Size = new System.Drawing.Size(186, 19);
			this.checkEditAllPoints.StyleController = this.layoutControl1;
			this.checkEditAllPoints.TabIndex = 8;
			this.checkEditAllPoints.CheckedChanged += new EventHandler(this.checkEditAllPoints_CheckedChanged);
			this.checkEditUnlinkedPoints.EditValue = true;
			this.checkEditUnlinkedPoints.Location = new System.Drawing.Point(12, 36);
			this.checkEditUnlinkedPoints.Name = "checkEditUnlinkedPoints";
			this.checkEditUnlinkedPoints.Properties.Caption = "Unlinked points";
			this.checkEditUnlinkedPoints.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.checkEditUnlinkedPoints.Size = new System.Drawing.Size(186, 19);
			this.checkEditUnlinkedPoints.StyleController = this.layoutControl1;
			this.checkEditUnlinkedPoints.TabIndex = 7;
			this.checkEditUnlinkedPoints.CheckedChanged += new EventHandler(this.checkEditUnlinkedPoints_CheckedChanged);
			this.simpleButtonCancel.Location = new System.Drawing.Point(202, 71);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(186, 22);
			this.simpleButtonCancel.StyleController = this.layoutControl1;
			this.simpleButtonCancel.TabIndex = 6;
			this.simpleButtonCancel.Text = "simpleButton2";
			this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
			this.simpleButtonOK.Location = new System.Drawing.Point(12, 71);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(186, 22);
			this.simpleButtonOK.StyleController = this.layoutControl1;
			this.simpleButtonOK.TabIndex = 5;
			this.simpleButtonOK.Text = "simpleButton1";
			this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
			this.textEditName.Location = new System.Drawing.Point(112, 12);
			this.textEditName.Name = "textEditName";
			this.textEditName.Size = new System.Drawing.Size(276, 20);
			this.textEditName.StyleController = this.layoutControl1;
			this.textEditName.TabIndex = 4;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.lc_textEditName,
				this.emptySpaceItem1,
				this.lc_simpleButtonOK,
				this.lc_simpleButtonCancel,
				this.lc_checkEditUnlinkedPoints,
				this.lc_checkEditAllPoints
			});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(400, 105);
			this.layoutControlGroup1.TextVisible = false;
			this.lc_textEditName.Control = this.textEditName;
			this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
			this.lc_textEditName.Name = "lc_textEditName";
			this.lc_textEditName.Size = new System.Drawing.Size(380, 24);
			this.lc_textEditName.Text = "Name";
			this.lc_textEditName.TextSize = new System.Drawing.Size(97, 13);
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 47);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(380, 12);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			this.lc_simpleButtonOK.Control = this.simpleButtonOK;
			this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 59);
			this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
			this.lc_simpleButtonOK.Size = new System.Drawing.Size(190, 26);
			this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
			this.lc_simpleButtonOK.TextVisible = false;
			this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
			this.lc_simpleButtonCancel.Location = new System.Drawing.Point(190, 59);
			this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
			this.lc_simpleButtonCancel.Size = new System.Drawing.Size(190, 26);
			this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
			this.lc_simpleButtonCancel.TextVisible = false;
			this.lc_checkEditUnlinkedPoints.Control = this.checkEditUnlinkedPoints;
			this.lc_checkEditUnlinkedPoints.Location = new System.Drawing.Point(0, 24);
			this.lc_checkEditUnlinkedPoints.Name = "lc_checkEditUnlinkedPoints";
			this.lc_checkEditUnlinkedPoints.Size = new System.Drawing.Size(190, 23);
			this.lc_checkEditUnlinkedPoints.TextSize = new System.Drawing.Size(0, 0);
			this.lc_checkEditUnlinkedPoints.TextVisible = false;
			this.lc_checkEditAllPoints.Control = this.checkEditAllPoints;
			this.lc_checkEditAllPoints.Location = new System.Drawing.Point(190, 24);
			this.lc_checkEditAllPoints.Name = "lc_checkEditAllPoints";
			this.lc_checkEditAllPoints.Size = new System.Drawing.Size(190, 23);
			this.lc_checkEditAllPoints.TextSize = new System.Drawing.Size(0, 0);
			this.lc_checkEditAllPoints.TextVisible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.layoutControl1);
			base.Name = "xctrlEasyGMPunkteExport";
			base.Size = new System.Drawing.Size(400, 105);
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.checkEditAllPoints.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.checkEditUnlinkedPoints.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditName.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lc_textEditName).EndInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lc_simpleButtonOK).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lc_simpleButtonCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lc_checkEditUnlinkedPoints).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lc_checkEditAllPoints).EndInit();
			base.ResumeLayout(false);
		}
	}
}
