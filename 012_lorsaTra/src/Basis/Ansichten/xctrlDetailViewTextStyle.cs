/*
 * Provides a text-style editing panel that places an embedded text editor between an OK and a
 * cancel button. The constructor loads a style and an id into the editor, and load hides the
 * editor's style management. OK sends the edited style and the same id back through the callback
 * without closing. Cancel asks the parent form to close, which works only after the hosting form
 * has supplied itself through ISetParentFormConnection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObreDex;

namespace lorsaTra.Basis.Ansichten
{
	public class xctrlDetailViewTextStyle : XtraUserControl, zendaZa.torvaRel.ContextControlManagement.IControlLoadEvent, zendaZa.torvaRel.ContextControlManagement.IControlFormCloseEvent, zendaZa.torvaRel.ContextControlManagement.IControlParentFormConnection
	{
		private zendaZa.torvaRel.garvotor_interface_setSelectedTextStyle CallBack;

		/// <summary>
		/// Defaults to 0 when the constructor's id is omitted; it is never changed and is returned
		/// unchanged with the saved style.
		/// </summary>
		private int ID;

		private zendaZa.torvaRel.ContextControlManagement.IControlParentForm ControlParentForm;

		private IContainer components;

		private MelreRen.xctrlTextEnter xctrlTextEnter;

		private SimpleButton simpleButton_SAVE;

		private SimpleButton simpleButton_CLOSE;

		public xctrlDetailViewTextStyle()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The given style replaces the default style that InitializeComponent assigned to the
		/// editor.
		/// </summary>
		public xctrlDetailViewTextStyle(zendaZa.torvaRel.garvotor_interface_setSelectedTextStyle callback, GARVOTORStyleText style, int id = 0)
		{
			this.InitializeComponent();
			this.CallBack = callback;
			this.ID = id;
			this.xctrlTextEnter.CurrentTextStyle = style;
		}

		#region " Control Events "

		public void ICallControlEventLoad()
		{
			this.xctrlTextEnter.StilverwaltungEinAusblenden(false);
		}

		public void ICallControlEventFormClose()
		{
		}

		#endregion
		private void simpleButton_SAVE_Click(object sender, EventArgs e)
		{
			// The editor's result is cast to GARVOTORStyleText, so any other returned type throws
			// InvalidCastException.
			this.CallBack.ISetSelectedTextStyle((GARVOTORStyleText)this.xctrlTextEnter.GetOrCreateTextStyle(), this.ID);
		}

		private void simpleButton_CLOSE_Click(object sender, EventArgs e)
		{
			// ControlParentForm is null until ISetParentFormConnection runs; xfrmContextMenuBase
			// sets it in its Load handler.
			this.ControlParentForm.ICallFormClose();
		}

		public void ISetParentFormConnection(zendaZa.torvaRel.ContextControlManagement.IControlParentForm parent)
		{
			this.ControlParentForm = parent;
		}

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
			GARVOTORStyleText style = new GARVOTORStyleText();
			this.xctrlTextEnter = new MelreRen.xctrlTextEnter();
			this.simpleButton_SAVE = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_CLOSE = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// xctrlTextEnter
			// 
			this.xctrlTextEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			style.Bezeichnung = "Beschriftung";
			style.BuzzWordString = "";
			style.Ebene = "";
			style.Kommentar = "";
			style.StyleID = ((long)(0));
			style.Textart = new System.Drawing.Font("Arial", 0.5F);
			style.TextCode = "";
			style.Textfarbe = System.Drawing.Color.Black;
			this.xctrlTextEnter.CurrentTextStyle = style;
			this.xctrlTextEnter.Location = new System.Drawing.Point(3, 4);
			this.xctrlTextEnter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.xctrlTextEnter.Name = "xctrlTextEnter";
			this.xctrlTextEnter.Size = new System.Drawing.Size(336, 178);
			this.xctrlTextEnter.Stilverwaltung = false;
			this.xctrlTextEnter.TabIndex = 0;
			// 
			// simpleButton_SAVE
			// 
			this.simpleButton_SAVE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_SAVE.Location = new System.Drawing.Point(18, 190);
			this.simpleButton_SAVE.Name = "simpleButton_SAVE";
			this.simpleButton_SAVE.Size = new System.Drawing.Size(171, 29);
			this.simpleButton_SAVE.TabIndex = 1;
			this.simpleButton_SAVE.Text = "OK";
			this.simpleButton_SAVE.Click += new System.EventHandler(this.simpleButton_SAVE_Click);
			// 
			// simpleButton_CLOSE
			// 
			this.simpleButton_CLOSE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_CLOSE.Location = new System.Drawing.Point(195, 190);
			this.simpleButton_CLOSE.Name = "simpleButton_CLOSE";
			this.simpleButton_CLOSE.Size = new System.Drawing.Size(131, 29);
			this.simpleButton_CLOSE.TabIndex = 2;
			this.simpleButton_CLOSE.Text = "Abbrechen";
			this.simpleButton_CLOSE.Click += new System.EventHandler(this.simpleButton_CLOSE_Click);
			// 
			// xctrlDetailViewTextStyle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.simpleButton_CLOSE);
			this.Controls.Add(this.simpleButton_SAVE);
			this.Controls.Add(this.xctrlTextEnter);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "xctrlDetailViewTextStyle";
			this.Size = new System.Drawing.Size(345, 235);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
