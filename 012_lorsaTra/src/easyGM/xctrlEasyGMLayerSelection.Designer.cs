using System.ComponentModel;
using System.Windows.Forms;

namespace lorsaTra.easyGM
{
	partial class xctrlEasyGMLayerSelection
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControlMAIN;
		private DevExpress.XtraEditors.ListBoxControl listBoxControl_LAYER;
		public lorlaZa.graphicControl2D localGraphicControl2D;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainerControlMAIN = new DevExpress.XtraEditors.SplitContainerControl();
			this.listBoxControl_LAYER = new DevExpress.XtraEditors.ListBoxControl();
			this.localGraphicControl2D = new lorlaZa.graphicControl2D();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN)).BeginInit();
			this.splitContainerControlMAIN.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl_LAYER)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerControlMAIN
			// 
			this.splitContainerControlMAIN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControlMAIN.Horizontal = false;
			this.splitContainerControlMAIN.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControlMAIN.Name = "splitContainerControlMAIN";
			// 
			// splitContainerControlMAIN.Panel1
			// 
			this.splitContainerControlMAIN.Panel1.Controls.Add(this.listBoxControl_LAYER);
			this.splitContainerControlMAIN.Panel1.Text = "Panel1";
			// 
			// splitContainerControlMAIN.Panel2
			// 
			this.splitContainerControlMAIN.Panel2.Controls.Add(this.localGraphicControl2D);
			this.splitContainerControlMAIN.Panel2.Text = "Panel2";
			this.splitContainerControlMAIN.Size = new System.Drawing.Size(333, 481);
			this.splitContainerControlMAIN.SplitterPosition = 185;
			this.splitContainerControlMAIN.TabIndex = 0;
			this.splitContainerControlMAIN.Text = "splitContainerControl1";
			// 
			// listBoxControl_LAYER
			// 
			this.listBoxControl_LAYER.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxControl_LAYER.Location = new System.Drawing.Point(0, 0);
			this.listBoxControl_LAYER.Name = "listBoxControl_LAYER";
			this.listBoxControl_LAYER.Size = new System.Drawing.Size(333, 185);
			this.listBoxControl_LAYER.TabIndex = 0;
			this.listBoxControl_LAYER.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_LAYER_SelectedIndexChanged);
			// 
			// localGraphicControl2D
			// 
			this.localGraphicControl2D.Dock = System.Windows.Forms.DockStyle.Fill;
			this.localGraphicControl2D.Location = new System.Drawing.Point(0, 0);
			this.localGraphicControl2D.Margin = new System.Windows.Forms.Padding(0);
			this.localGraphicControl2D.Name = "localGraphicControl2D";
			this.localGraphicControl2D.Size = new System.Drawing.Size(333, 291);
			this.localGraphicControl2D.TabIndex = 2;
			// 
			// xctrlEasyGMLayerSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerControlMAIN);
			this.Name = "xctrlEasyGMLayerSelection";
			this.Size = new System.Drawing.Size(333, 481);
			this.Load += new System.EventHandler(this.xctrlEasyGMLayerSelection_Load);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN)).EndInit();
			this.splitContainerControlMAIN.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl_LAYER)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
