/*
 * Provides a dimensioning panel that forwards every user action to the callback object given to
 * the constructor. On load, the text-size box is filled from the callback's current text size.
 * Later edits that parse as a number are sent back to the callback and followed by a redraw. The
 * manual button changes its own caption while the callback's manual function runs, and the delete
 * action is followed by a redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa.torvaRel;

namespace lorsaTra.Basis.Ansichten
{
	public class xctrlDetailViewDimension : XtraUserControl, zendaZa.torvaRel.ContextControlManagement.IControlLoadEvent, zendaZa.torvaRel.ContextControlManagement.IControlFormCloseEvent
	{
		/// <summary>
		/// Set only by the constructor that takes a callback; every handler and the load hook
		/// dereference it, so the control must be built with that constructor before any event
		/// fires.
		/// </summary>
		private zendaZa.torvaRel.garvotor_interface_detailview CallBack;

		private IContainer components;

		private SimpleButton simpleButton_AUTOMATIK;

		private SimpleButton simpleButton_MANUELL;

		private SimpleButton simpleButton_KOMPLETT;

		private SimpleButton simpleButton_LOESCHEN;

		private LabelControl labelControl_TEXTGROESSE;

		private TextEdit textEdit_TEXTGROESSE;

		private SimpleButton simpleButton_BERECHNEN;

		public xctrlDetailViewDimension()
		{
			this.InitializeComponent();
		}

		public xctrlDetailViewDimension(zendaZa.torvaRel.garvotor_interface_detailview callback)
		{
			this.InitializeComponent();
			this.CallBack = callback;
		}

		#region " Control Events "

        public void ICallControlEventFormClose()
        {
        }

        public void ICallControlEventLoad()
        {
            // Pulls the current size from the callback so the box starts with the value in effect,
            // not an empty field.
            textEdit_TEXTGROESSE.Text = this.CallBack.GetDimensionTextsize().ToString();
        }
        #endregion

        private void simpleButton_AUTOMATIK_Click(object sender, EventArgs e)
		{
			this.CallBack.PerformDimensionFunctionAutomaticPerObject();
		}

		private void simpleButton_MANUELL_Click(object sender, EventArgs e)
		{
			// The original color and caption are kept so they can be restored once the manual
			// function returns.
			Color foreColor = this.simpleButton_MANUELL.ForeColor;
			string text = this.simpleButton_MANUELL.Text;
			this.simpleButton_MANUELL.ForeColor = Color.Magenta;
			this.simpleButton_MANUELL.Text = "Warten ... ESC";
			// Processes pending messages so the magenta waiting caption is painted before the call
			// below, which runs on the UI thread and blocks it.
			System.Windows.Forms.Application.DoEvents();
			this.CallBack.PerformDimensionFunctionManual();
			this.simpleButton_MANUELL.ForeColor = foreColor;
			this.simpleButton_MANUELL.Text = text;
		}

		private void simpleButton_KOMPLETT_Click(object sender, EventArgs e)
		{
			this.CallBack.PerformDimensionFunctionAutomaticComplete();
		}

		private void simpleButton_LOESCHEN_Click(object sender, EventArgs e)
		{
			this.CallBack.PerformRemoveDimension();
			// A redraw follows the removal so the graphic matches the callback's new state.
			this.PerformRedraw();
		}

		private void TextEdit_TEXTGROESSE_EditValueChanged(object sender, EventArgs e)
		{
			double d = default(double);
			// Parsing follows the current culture's decimal separator; empty or non-numeric text
			// is ignored, leaving the size unchanged and skipping the redraw.
			if (double.TryParse(this.textEdit_TEXTGROESSE.Text, out d))
			{
				this.CallBack.SetDimensionTextsize(d);
				this.PerformRedraw();
			}
		}

		private void simpleButton_BERECHNEN_Click(object sender, EventArgs e)
		{
		}

		#region " Drawing"

		public void PerformRedraw()
		{
			this.CallBack.RedrawGraphic();
		}

		#endregion

		#region " Component Designer generated code "

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.simpleButton_AUTOMATIK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_MANUELL = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_KOMPLETT = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_LOESCHEN = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl_TEXTGROESSE = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_TEXTGROESSE = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton_BERECHNEN = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_TEXTGROESSE.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButton_AUTOMATIK
			// 
			this.simpleButton_AUTOMATIK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_AUTOMATIK.Location = new System.Drawing.Point(3, 4);
			this.simpleButton_AUTOMATIK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simpleButton_AUTOMATIK.Name = "simpleButton_AUTOMATIK";
			this.simpleButton_AUTOMATIK.Size = new System.Drawing.Size(313, 28);
			this.simpleButton_AUTOMATIK.TabIndex = 0;
			this.simpleButton_AUTOMATIK.Text = "Automatik je Objekt";
			this.simpleButton_AUTOMATIK.Click += new System.EventHandler(this.simpleButton_AUTOMATIK_Click);
			// 
			// simpleButton_MANUELL
			// 
			this.simpleButton_MANUELL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_MANUELL.Location = new System.Drawing.Point(3, 76);
			this.simpleButton_MANUELL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simpleButton_MANUELL.Name = "simpleButton_MANUELL";
			this.simpleButton_MANUELL.Size = new System.Drawing.Size(313, 28);
			this.simpleButton_MANUELL.TabIndex = 1;
			this.simpleButton_MANUELL.Text = "Manuell";
			this.simpleButton_MANUELL.Click += new System.EventHandler(this.simpleButton_MANUELL_Click);
			// 
			// simpleButton_KOMPLETT
			// 
			this.simpleButton_KOMPLETT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_KOMPLETT.Location = new System.Drawing.Point(3, 39);
			this.simpleButton_KOMPLETT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simpleButton_KOMPLETT.Name = "simpleButton_KOMPLETT";
			this.simpleButton_KOMPLETT.Size = new System.Drawing.Size(313, 28);
			this.simpleButton_KOMPLETT.TabIndex = 2;
			this.simpleButton_KOMPLETT.Text = "Komplett automatisch";
			this.simpleButton_KOMPLETT.Click += new System.EventHandler(this.simpleButton_KOMPLETT_Click);
			// 
			// simpleButton_LOESCHEN
			// 
			this.simpleButton_LOESCHEN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_LOESCHEN.Location = new System.Drawing.Point(3, 112);
			this.simpleButton_LOESCHEN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simpleButton_LOESCHEN.Name = "simpleButton_LOESCHEN";
			this.simpleButton_LOESCHEN.Size = new System.Drawing.Size(313, 28);
			this.simpleButton_LOESCHEN.TabIndex = 3;
			this.simpleButton_LOESCHEN.Text = "löschen";
			this.simpleButton_LOESCHEN.Click += new System.EventHandler(this.simpleButton_LOESCHEN_Click);
			// 
			// labelControl_TEXTGROESSE
			// 
			this.labelControl_TEXTGROESSE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl_TEXTGROESSE.Location = new System.Drawing.Point(6, 172);
			this.labelControl_TEXTGROESSE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelControl_TEXTGROESSE.Name = "labelControl_TEXTGROESSE";
			this.labelControl_TEXTGROESSE.Size = new System.Drawing.Size(67, 16);
			this.labelControl_TEXTGROESSE.TabIndex = 22;
			this.labelControl_TEXTGROESSE.Text = "Textgröße";
			// 
			// textEdit_TEXTGROESSE
			// 
			this.textEdit_TEXTGROESSE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textEdit_TEXTGROESSE.Location = new System.Drawing.Point(79, 169);
			this.textEdit_TEXTGROESSE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textEdit_TEXTGROESSE.Name = "textEdit_TEXTGROESSE";
			this.textEdit_TEXTGROESSE.Size = new System.Drawing.Size(104, 22);
			this.textEdit_TEXTGROESSE.TabIndex = 21;
			this.textEdit_TEXTGROESSE.EditValueChanged += new System.EventHandler(this.TextEdit_TEXTGROESSE_EditValueChanged);
			// 
			// simpleButton_BERECHNEN
			// 
			this.simpleButton_BERECHNEN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_BERECHNEN.Location = new System.Drawing.Point(190, 166);
			this.simpleButton_BERECHNEN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simpleButton_BERECHNEN.Name = "simpleButton_BERECHNEN";
			this.simpleButton_BERECHNEN.Size = new System.Drawing.Size(126, 28);
			this.simpleButton_BERECHNEN.TabIndex = 23;
			this.simpleButton_BERECHNEN.Text = "Berechnen...";
			this.simpleButton_BERECHNEN.Visible = false;
			this.simpleButton_BERECHNEN.Click += new System.EventHandler(this.simpleButton_BERECHNEN_Click);
			// 
			// xctrlDetailViewDimension
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.simpleButton_BERECHNEN);
			this.Controls.Add(this.labelControl_TEXTGROESSE);
			this.Controls.Add(this.textEdit_TEXTGROESSE);
			this.Controls.Add(this.simpleButton_LOESCHEN);
			this.Controls.Add(this.simpleButton_KOMPLETT);
			this.Controls.Add(this.simpleButton_MANUELL);
			this.Controls.Add(this.simpleButton_AUTOMATIK);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "xctrlDetailViewDimension";
			this.Size = new System.Drawing.Size(320, 197);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_TEXTGROESSE.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


	}
}
