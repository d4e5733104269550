/*
 * Dialog for adding a bend fitting to a connection at a station. Load fills the type combo from
 * the WeldeLin singleton's standard bend list and then its user fittings. The station is typed in,
 * picked through the connection, or preset by the constructor. OK validates the input and adds the
 * fitting to the connection, using the point from setTempCoord in construction mode. A typed type
 * that matches no list entry is also saved as a user fitting with the connection's diameter and
 * material.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using garvotor_Imagemanagement;
using fennoNor;

namespace WeldeLin
{
	public class xFrmSetElbow : XtraForm
	{
		private GarvotorHausanschluss locConn;

		private bool isConstrMode;

		/// <summary>
		/// Used only in construction mode; it stays unset unless setTempCoord is called before OK.
		/// </summary>
		private GeoPoint gp;

		/// <summary>
		/// Written by the constructor, by a pick and by testInput; callers read it through Station.
		/// </summary>
		private double station;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraEditors.SimpleButton buttonCancel;

		private DevExpress.XtraEditors.SimpleButton buttonOK;

		private DevExpress.XtraEditors.SimpleButton bPick;

		private DevExpress.XtraEditors.TextEdit tB_Station;

		private ComboBoxEdit comboTyp;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		public double Station => station;

		public event EventHandler clickOK;

		public event EventHandler clickCancel;

		public xFrmSetElbow(GarvotorHausanschluss conn, bool isConstructionMode, double setStation = 0.0)
		{
			InitializeComponent();
			setIcons();
			locConn = conn;
			isConstrMode = isConstructionMode;
			// A positive preset fixes the station, so picking and typing are both disabled. A
			// value of 0 or below leaves them open.
			if (setStation > 0.0)
			{
				station = setStation;
				setTextStation();
				((Control)bPick).Enabled = false;
				((Control)tB_Station).Enabled = false;
			}
		}

		protected virtual void OnRaiseclickOKEvent(EventArgs e)
		{
			this.clickOK(this, e);
		}

		protected virtual void OnRaiseclickCancelEvent(EventArgs e)
		{
			this.clickCancel(this, e);
		}

		public void setIcons()
		{
			((Form)this).Icon = System.Drawing.Icon.FromHandle(new Bitmap(Management._Instance.GetImage("gnome-fs-smb", true)).GetHicon());
			((SimpleButton)buttonOK).Image = Management._Instance.GetImage("document-save", true);
			((SimpleButton)buttonCancel).Image = Management._Instance.GetImage("dialog-error", true);
			((SimpleButton)bPick).Image = Management._Instance.GetImage("text-cursor", true);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			OnRaiseclickCancelEvent(e);
			base.DialogResult = DialogResult.Cancel;
			((Form)this).Close();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// testInput re-parses the station from the text box, so the value shown there is the
			// one that gets added.
			if (!testInput())
			{
				return;
			}
			if (isConstrMode)
			{
				locConn.addFormStueck(station, gp, ((Control)comboTyp).Text);
			}
			else
			{
				locConn.AddFormStueck(station, ((Control)comboTyp).Text, 1);
			}
			// An index of -1 means the text matches no list item, so the new type is added to the
			// combo and registered as a user fitting.
			if (comboTyp.SelectedIndex == -1)
			{
				string text = ((Control)comboTyp).Text;
				int item = comboTyp.Properties.Items.Add(text);
				WeldeLin weldeLin = WeldeLin.Get();
				formstuecke formstuecke2 = new formstuecke();
				formstuecke2.Bezeichnung = text;
				formstuecke2.Durchmesser = locConn.Durchmesser;
				formstuecke2.Material = locConn.Material;
				formstuecke2.isUserFitting = true;
				weldeLin.addUserFitting(formstuecke2);
			}
			// DialogResult is set before clickOK is raised, so handlers already see OK.
			base.DialogResult = DialogResult.OK;
			OnRaiseclickOKEvent(e);
			((Form)this).Close();
		}

		private void bPick_Click_1(object sender, EventArgs e)
		{
			// The out parameter always assigns station, even when the pick fails, but the text is
			// refreshed only on success. OK re-parses the text anyway.
			if (locConn.getStationAtPoint(out station, "Bogen auswählen"))
			{
				setTextStation();
			}
		}

		private void xFrmSetElbow_Load(object sender, EventArgs e)
		{
			foreach (formstuecke item in WeldeLin.Get().formStueckListeBoegen)
			{
				comboTyp.Properties.Items.Add(item.Bezeichnung);
			}
			foreach (formstuecke value in WeldeLin.Get().userFittings.Values)
			{
				comboTyp.Properties.Items.Add(value.Bezeichnung);
			}
		}

		private void setTextStation()
		{
			((Control)tB_Station).Text = garvotorFormat.format(station, 3);
		}

		private bool testInput()
		{
			if (((Control)comboTyp).Text == string.Empty)
			{
				DialogResult dialogResult = garvotorMessageBox.ShowMessage("Sie müssen zuerst einen Bogentyp auswählen.", "Info", null);
				return false;
			}
			// Commas become dots before an invariant parse, so "12,5" gives 12.5. "1,234.5" turns
			// into "1.234.5" and fails.
			if (!double.TryParse(((Control)tB_Station).Text.Replace(",", "."), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out station))
			{
				garvotorMessageBox.ShowMessage("Die Station muss eine Zahl sein.", "Info", null);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Must be called before OK in construction mode.
		/// </summary>
		public void setTempCoord(GeoPoint gpTemp)
		{
			gp = gpTemp;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The pick handler is attached to both the button and its layout item.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.bPick = new DevExpress.XtraEditors.SimpleButton();
			this.tB_Station = new DevExpress.XtraEditors.TextEdit();
			this.comboTyp = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
			((Control)this.layoutControl1).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.tB_Station.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.comboTyp.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem5).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
			((Control)this).SuspendLayout();
			((Control)this.layoutControl1).Controls.Add((Control)(object)this.buttonCancel);
			((Control)this.layoutControl1).Controls.Add((Control)(object)this.buttonOK);
			((Control)this.layoutControl1).Controls.Add((Control)(object)this.bPick);
			((Control)this.layoutControl1).Controls.Add((Control)(object)this.tB_Station);
			((Control)this.layoutControl1).Controls.Add((Control)(object)this.comboTyp);
			((Control)this.layoutControl1).Dock = DockStyle.Fill;
			((Control)this.layoutControl1).Location = new Point(0, 0);
			((Control)this.layoutControl1).Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			((Control)this.layoutControl1).Size = new Size(270, 95);
			((Control)this.layoutControl1).TabIndex = 0;
			((Control)this.layoutControl1).Text = "layoutControl1";
			((Control)this.buttonCancel).Location = new Point(136, 68);
			((Control)this.buttonCancel).Name = "buttonCancel";
			((Control)this.buttonCancel).Size = new Size(129, 22);
			((DevExpress.XtraEditors.BaseControl)this.buttonCancel).StyleController = this.layoutControl1;
			((Control)this.buttonCancel).TabIndex = 8;
			((Control)this.buttonCancel).Text = "Abbruch";
			((Control)this.buttonCancel).Click += new EventHandler(buttonCancel_Click);
			((Control)this.buttonOK).Location = new Point(5, 68);
			((Control)this.buttonOK).Name = "buttonOK";
			((Control)this.buttonOK).Size = new Size(127, 22);
			((DevExpress.XtraEditors.BaseControl)this.buttonOK).StyleController = this.layoutControl1;
			((Control)this.buttonOK).TabIndex = 7;
			((Control)this.buttonOK).Text = "Ok";
			((Control)this.buttonOK).Click += new EventHandler(buttonOK_Click);
			((Control)this.bPick).Location = new Point(245, 29);
			((Control)this.bPick).Name = "bPick";
			((Control)this.bPick).Size = new Size(20, 20);
			((DevExpress.XtraEditors.BaseControl)this.bPick).StyleController = this.layoutControl1;
			((Control)this.bPick).TabIndex = 6;
			((Control)this.bPick).Click += new EventHandler(bPick_Click_1);
			((Control)this.tB_Station).Location = new Point(70, 29);
			((Control)this.tB_Station).Name = "tB_Station";
			((Control)this.tB_Station).Size = new Size(171, 20);
			((DevExpress.XtraEditors.BaseControl)this.tB_Station).StyleController = this.layoutControl1;
			((Control)this.tB_Station).TabIndex = 5;
			((Control)this.comboTyp).Location = new Point(70, 5);
			((Control)this.comboTyp).Name = "comboTyp";
			this.comboTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)this.comboTyp).Size = new Size(195, 20);
			((DevExpress.XtraEditors.BaseControl)this.comboTyp).StyleController = this.layoutControl1;
			((Control)this.comboTyp).TabIndex = 4;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			((DevExpress.XtraLayout.Utils.BaseItemCollection)(object)this.layoutControlGroup1.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[6]
			{
				this.layoutControlItem1,
				this.layoutControlItem2,
				this.layoutControlItem3,
				this.layoutControlItem4,
				this.layoutControlItem5,
				this.emptySpaceItem1
			});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.layoutControlGroup1.Size = new Size(270, 95);
			this.layoutControlGroup1.TextVisible = false;
			this.layoutControlItem1.Control = (Control)(object)this.comboTyp;
			this.layoutControlItem1.Location = new Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new Size(264, 24);
			this.layoutControlItem1.Text = "Typ";
			this.layoutControlItem1.TextSize = new Size(53, 13);
			this.layoutControlItem2.Control = (Control)(object)this.tB_Station;
			this.layoutControlItem2.Location = new Point(0, 24);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new Size(240, 24);
			this.layoutControlItem2.Text = "Station";
			this.layoutControlItem2.TextSize = new Size(53, 13);
			this.layoutControlItem3.Control = (Control)(object)this.bPick;
			this.layoutControlItem3.Location = new Point(240, 24);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new Size(24, 24);
			this.layoutControlItem3.TextSize = new Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			this.layoutControlItem3.Click += new EventHandler(bPick_Click_1);
			this.layoutControlItem4.Control = (Control)(object)this.buttonOK;
			this.layoutControlItem4.Location = new Point(0, 63);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new Size(131, 26);
			this.layoutControlItem4.TextSize = new Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			this.layoutControlItem5.Control = (Control)(object)this.buttonCancel;
			this.layoutControlItem5.Location = new Point(131, 63);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new Size(133, 26);
			this.layoutControlItem5.TextSize = new Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new Point(0, 48);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new Size(264, 15);
			this.emptySpaceItem1.TextSize = new Size(0, 0);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(270, 95);
			base.ControlBox = false;
			((Control)this).Controls.Add((Control)(object)this.layoutControl1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.IconOptions.ShowIcon = false;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			((Control)this).Name = "xFrmSetElbow";
			((Form)this).Text = "Bogen hinzufügen";
			((Form)this).TopMost = true;
			((Form)this).Load += new EventHandler(xFrmSetElbow_Load);
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
			((Control)this.layoutControl1).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.tB_Station.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.comboTyp.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem5).EndInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
			((Control)this).ResumeLayout(false);
		}
	}
}
