/*
 * Edits a graphic's name, scale, rotation and closed-area fill through the CallBack object, which
 * is both the source of the values and the place they are written back. LoadData fills the editors
 * when the control loads. Each edit handler writes its value back and then calls PerformRedraw.
 * Rotation is shown in degrees but passed to CallBack in radians. Three check buttons open a side
 * panel when checked and remove the last panel when unchecked. The text-style panel returns its
 * choice through ISetSelectedTextStyle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra.Basis.Ansichten
{
	public class xctrlDetailViewBase : DevExpress.XtraEditors.XtraUserControl, zendaZa.torvaRel.garvotor_interface_setSelectedTextStyle
	{
		/// <summary>
		/// Every handler and LoadData dereference this, so it must be set before the control loads
		/// when the parameterless constructor is used.
		/// </summary>
		public zendaZa.torvaRel.garvotor_interface_detailview CallBack;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.LabelControl labelControl_DREHUNG;

		private DevExpress.XtraEditors.TextEdit textEdit_DREHUNG;

		private DevExpress.XtraEditors.LabelControl labelControl_SKALEIRUNGSFAKTOR;

		private DevExpress.XtraEditors.TextEdit textEdit_SKALIERUNGSFAKTOR;

		private DevExpress.XtraEditors.SimpleButton simpleButton_AKTUALISIEREN;

		private DevExpress.XtraEditors.TextEdit textEdit_NAME;

		private DevExpress.XtraEditors.CheckButton checkButton_KOORDINATENSYSTEM;

		private DevExpress.XtraEditors.CheckButton checkButton_TEXTSTIL_NAME;

		private DevExpress.XtraEditors.CheckButton checkButton_BEMASSUNG;

		private DevExpress.XtraEditors.CheckEdit checkEdit_FLAECHEN_GEFUELLT;

		public xctrlDetailViewBase()
		{
			InitializeComponent();
		}

		public xctrlDetailViewBase(zendaZa.torvaRel.garvotor_interface_detailview cb)
		{
			InitializeComponent();
			CallBack = cb;
		}

		private void xctrlDetailViewBase_Load(object sender, EventArgs e)
		{
			LoadData();
		}

		public void LoadData()
		{
			// Assigning these editors raises their change handlers, so loading writes the same
			// values back through CallBack and redraws.
			textEdit_NAME.Text = CallBack.GetName();
			textEdit_SKALIERUNGSFAKTOR.Text = CallBack.GetScale().ToString();
			// Radians become degrees for display, e.g. π/2 shows as 90.
			textEdit_DREHUNG.Text = (CallBack.GetRotation() * 180.0 / Math.PI).ToString();
			checkEdit_FLAECHEN_GEFUELLT.Checked = CallBack.GetFillClosedArea();
		}

		private void textEdit_NAME_EditValueChanged(object sender, EventArgs e)
		{
			CallBack.SetName(textEdit_NAME.Text);
			caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
			PerformRedraw();
		}

		private void textEdit_SKALIERUNGSFAKTOR_EditValueChanged(object sender, EventArgs e)
		{
			// Text that does not parse under the current culture, such as an empty box, is
			// ignored: the last valid scale stays and nothing redraws.
			if (double.TryParse(textEdit_SKALIERUNGSFAKTOR.Text, out double result))
			{
				CallBack.SetScale(result);
				PerformRedraw();
			}
		}

		private void textEdit_DREHUNG_EditValueChanged(object sender, EventArgs e)
		{
			if (double.TryParse(textEdit_DREHUNG.Text, out var result))
			{
				// Degrees go back to radians, e.g. 90 becomes π/2, matching the conversion in
				// LoadData.
				CallBack.SetRotation(result / 180.0 * Math.PI);
				PerformRedraw();
			}
		}

		private void simpleButton_AKTUALISIEREN_Click(object sender, EventArgs e)
		{
			CallBack.RecreateCompleteGraphic();
		}

		private void checkButton_KOORDINATENSYSTEM_CheckedChanged(object sender, EventArgs e)
		{
			if (checkButton_KOORDINATENSYSTEM.Checked)
			{
				zendaZa.torvaRel.ContextControlManagement.ShowFormAtRightSide(zendaZa.torvaRel.CommonDataGraphicViewBase.controlsource.ICreateControlDetailCoordsys(CallBack), "Koordinatensystem");
			}
			else
			{
				zendaZa.torvaRel.ContextControlManagement.RemoveLastControl();
			}
		}

		private void checkButton_TEXTSTIL_NAME_CheckedChanged(object sender, EventArgs e)
		{
			if (checkButton_TEXTSTIL_NAME.Checked)
			{
				// Passing this makes the style panel report its selection to
				// ISetSelectedTextStyle; 0 is the id it receives.
				zendaZa.torvaRel.ContextControlManagement.ShowFormAtRightSide(zendaZa.torvaRel.CommonDataGraphicViewBase.controlsource.ICreateControlDetailTextStyle(this, CallBack.GetTextStyleStandard(), 0), "Reduzierexponent - Textstil");
			}
			else
			{
				zendaZa.torvaRel.ContextControlManagement.RemoveLastControl();
			}
		}

		private void checkButton_BEMASSUNG_CheckedChanged(object sender, EventArgs e)
		{
			if (checkButton_BEMASSUNG.Checked)
			{
				zendaZa.torvaRel.ContextControlManagement.ShowFormAtRightSide(zendaZa.torvaRel.CommonDataGraphicViewBase.controlsource.ICreateControlDetailDimension(CallBack), "Detail - Bemaßung");
			}
			else
			{
				zendaZa.torvaRel.ContextControlManagement.RemoveLastControl();
			}
		}

		/// <summary>
		/// Only the style is used; id is not read.
		/// </summary>
		public void ISetSelectedTextStyle(ObreDex.GARVOTORStyleText style, int id)
		{
			CallBack.SetTextStyleStandard(style);
			PerformRedraw();
		}

		private void checkEdit_FLAECHEN_GEFUELLT_CheckedChanged(object sender, EventArgs e)
		{
			CallBack.SetFillClosedArea(checkEdit_FLAECHEN_GEFUELLT.Checked);
			PerformRedraw();
		}

		public void PerformRedraw()
		{
			CallBack.RedrawGraphic();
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
			this.labelControl_DREHUNG = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_DREHUNG = new DevExpress.XtraEditors.TextEdit();
			this.labelControl_SKALEIRUNGSFAKTOR = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_SKALIERUNGSFAKTOR = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton_AKTUALISIEREN = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit_NAME = new DevExpress.XtraEditors.TextEdit();
			this.checkButton_KOORDINATENSYSTEM = new DevExpress.XtraEditors.CheckButton();
			this.checkButton_TEXTSTIL_NAME = new DevExpress.XtraEditors.CheckButton();
			this.checkButton_BEMASSUNG = new DevExpress.XtraEditors.CheckButton();
			this.checkEdit_FLAECHEN_GEFUELLT = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_DREHUNG.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_SKALIERUNGSFAKTOR.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_NAME.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_FLAECHEN_GEFUELLT.Properties)).BeginInit();
			base.SuspendLayout();
			// labelControl_DREHUNG
			this.labelControl_DREHUNG.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.labelControl_DREHUNG.Location = new System.Drawing.Point(3, 69);
			this.labelControl_DREHUNG.Margin = new Padding(3, 4, 3, 4);
			this.labelControl_DREHUNG.Name = "labelControl_DREHUNG";
			this.labelControl_DREHUNG.Size = new System.Drawing.Size(57, 16);
			this.labelControl_DREHUNG.TabIndex = 26;
			this.labelControl_DREHUNG.Text = "Drehung:";
			// textEdit_DREHUNG
			this.textEdit_DREHUNG.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			this.textEdit_DREHUNG.Location = new System.Drawing.Point(125, 66);
			this.textEdit_DREHUNG.Margin = new Padding(3, 4, 3, 4);
			this.textEdit_DREHUNG.Name = "textEdit_DREHUNG";
			this.textEdit_DREHUNG.Size = new System.Drawing.Size(164, 22);
			this.textEdit_DREHUNG.TabIndex = 25;
			this.textEdit_DREHUNG.EditValueChanged += new System.EventHandler(textEdit_DREHUNG_EditValueChanged);
			// labelControl_SKALEIRUNGSFAKTOR
			this.labelControl_SKALEIRUNGSFAKTOR.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.labelControl_SKALEIRUNGSFAKTOR.Location = new System.Drawing.Point(3, 39);
			this.labelControl_SKALEIRUNGSFAKTOR.Margin = new Padding(3, 4, 3, 4);
			this.labelControl_SKALEIRUNGSFAKTOR.Name = "labelControl_SKALEIRUNGSFAKTOR";
			this.labelControl_SKALEIRUNGSFAKTOR.Size = new System.Drawing.Size(108, 16);
			this.labelControl_SKALEIRUNGSFAKTOR.TabIndex = 20;
			this.labelControl_SKALEIRUNGSFAKTOR.Text = "Skaleirungsfaktor:";
			// textEdit_SKALIERUNGSFAKTOR
			this.textEdit_SKALIERUNGSFAKTOR.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			this.textEdit_SKALIERUNGSFAKTOR.Location = new System.Drawing.Point(125, 36);
			this.textEdit_SKALIERUNGSFAKTOR.Margin = new Padding(3, 4, 3, 4);
			this.textEdit_SKALIERUNGSFAKTOR.Name = "textEdit_SKALIERUNGSFAKTOR";
			this.textEdit_SKALIERUNGSFAKTOR.Size = new System.Drawing.Size(164, 22);
			this.textEdit_SKALIERUNGSFAKTOR.TabIndex = 19;
			this.textEdit_SKALIERUNGSFAKTOR.EditValueChanged += new System.EventHandler(textEdit_SKALIERUNGSFAKTOR_EditValueChanged);
			// simpleButton_AKTUALISIEREN
			this.simpleButton_AKTUALISIEREN.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.simpleButton_AKTUALISIEREN.Location = new System.Drawing.Point(5, 208);
			this.simpleButton_AKTUALISIEREN.Margin = new Padding(3, 4, 3, 4);
			this.simpleButton_AKTUALISIEREN.Name = "simpleButton_AKTUALISIEREN";
			this.simpleButton_AKTUALISIEREN.Size = new System.Drawing.Size(283, 28);
			this.simpleButton_AKTUALISIEREN.TabIndex = 18;
			this.simpleButton_AKTUALISIEREN.Text = "Aktualisieren";
			this.simpleButton_AKTUALISIEREN.Click += new System.EventHandler(simpleButton_AKTUALISIEREN_Click);
			// textEdit_NAME
			this.textEdit_NAME.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.textEdit_NAME.Location = new System.Drawing.Point(3, 4);
			this.textEdit_NAME.Margin = new Padding(3, 4, 3, 4);
			this.textEdit_NAME.Name = "textEdit_NAME";
			this.textEdit_NAME.Size = new System.Drawing.Size(245, 22);
			this.textEdit_NAME.TabIndex = 15;
			this.textEdit_NAME.EditValueChanged += new System.EventHandler(textEdit_NAME_EditValueChanged);
			// checkButton_KOORDINATENSYSTEM
			this.checkButton_KOORDINATENSYSTEM.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.checkButton_KOORDINATENSYSTEM.Location = new System.Drawing.Point(5, 130);
			this.checkButton_KOORDINATENSYSTEM.Margin = new Padding(3, 2, 3, 2);
			this.checkButton_KOORDINATENSYSTEM.Name = "checkButton_KOORDINATENSYSTEM";
			this.checkButton_KOORDINATENSYSTEM.Size = new System.Drawing.Size(283, 28);
			this.checkButton_KOORDINATENSYSTEM.TabIndex = 28;
			this.checkButton_KOORDINATENSYSTEM.Text = "Koordinatensystem";
			this.checkButton_KOORDINATENSYSTEM.CheckedChanged += new System.EventHandler(checkButton_KOORDINATENSYSTEM_CheckedChanged);
			// checkButton_TEXTSTIL_NAME
			this.checkButton_TEXTSTIL_NAME.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			this.checkButton_TEXTSTIL_NAME.Location = new System.Drawing.Point(254, 2);
			this.checkButton_TEXTSTIL_NAME.Margin = new Padding(3, 2, 3, 2);
			this.checkButton_TEXTSTIL_NAME.Name = "checkButton_TEXTSTIL_NAME";
			this.checkButton_TEXTSTIL_NAME.Size = new System.Drawing.Size(35, 23);
			this.checkButton_TEXTSTIL_NAME.TabIndex = 29;
			this.checkButton_TEXTSTIL_NAME.Text = "...";
			this.checkButton_TEXTSTIL_NAME.ToolTip = "Aktiven Text- und Bemaßungsstil festlegen.";
			this.checkButton_TEXTSTIL_NAME.CheckedChanged += new System.EventHandler(checkButton_TEXTSTIL_NAME_CheckedChanged);
			// checkButton_BEMASSUNG
			this.checkButton_BEMASSUNG.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.checkButton_BEMASSUNG.Location = new System.Drawing.Point(5, 97);
			this.checkButton_BEMASSUNG.Margin = new Padding(3, 2, 3, 2);
			this.checkButton_BEMASSUNG.Name = "checkButton_BEMASSUNG";
			this.checkButton_BEMASSUNG.Size = new System.Drawing.Size(283, 28);
			this.checkButton_BEMASSUNG.TabIndex = 30;
			this.checkButton_BEMASSUNG.Text = "Bemaßung";
			this.checkButton_BEMASSUNG.CheckedChanged += new System.EventHandler(checkButton_BEMASSUNG_CheckedChanged);
			// checkEdit_FLAECHEN_GEFUELLT
			this.checkEdit_FLAECHEN_GEFUELLT.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.checkEdit_FLAECHEN_GEFUELLT.Location = new System.Drawing.Point(5, 168);
			this.checkEdit_FLAECHEN_GEFUELLT.Name = "checkEdit_FLAECHEN_GEFUELLT";
			this.checkEdit_FLAECHEN_GEFUELLT.Properties.Caption = "Geschlossene Flächen farbig füllen";
			this.checkEdit_FLAECHEN_GEFUELLT.Size = new System.Drawing.Size(283, 24);
			this.checkEdit_FLAECHEN_GEFUELLT.TabIndex = 33;
			this.checkEdit_FLAECHEN_GEFUELLT.CheckedChanged += new System.EventHandler(checkEdit_FLAECHEN_GEFUELLT_CheckedChanged);
			// xctrlDetailViewBase
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(checkEdit_FLAECHEN_GEFUELLT);
			base.Controls.Add(checkButton_BEMASSUNG);
			base.Controls.Add(checkButton_TEXTSTIL_NAME);
			base.Controls.Add(checkButton_KOORDINATENSYSTEM);
			base.Controls.Add(labelControl_DREHUNG);
			base.Controls.Add(textEdit_DREHUNG);
			base.Controls.Add(labelControl_SKALEIRUNGSFAKTOR);
			base.Controls.Add(textEdit_SKALIERUNGSFAKTOR);
			base.Controls.Add(simpleButton_AKTUALISIEREN);
			base.Controls.Add(textEdit_NAME);
			base.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			base.Name = "xctrlDetailViewBase";
			base.Size = new System.Drawing.Size(292, 240);
			base.Load += new System.EventHandler(xctrlDetailViewBase_Load);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_DREHUNG.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_SKALIERUNGSFAKTOR.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_NAME.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_FLAECHEN_GEFUELLT.Properties)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
