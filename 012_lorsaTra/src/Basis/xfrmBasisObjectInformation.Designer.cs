namespace lorsaTra.Basis;

	partial class xfrmBasisObjectInformation
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xfrmBasisObjectInformation));
			this.xctrlBasisObjectInformation = new xctrlBasisObjectInformation();
			this.SuspendLayout();
			// 
			// xctrlBasisObjectInformation
			// 
			this.xctrlBasisObjectInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xctrlBasisObjectInformation.Location = new System.Drawing.Point(0, 0);
			this.xctrlBasisObjectInformation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.xctrlBasisObjectInformation.Name = "xctrlBasisObjectInformation";
			this.xctrlBasisObjectInformation.Size = new System.Drawing.Size(393, 330);
			this.xctrlBasisObjectInformation.TabIndex = 0;
			// 
			// xfrmBasisObjectInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(393, 330);
			this.Controls.Add(this.xctrlBasisObjectInformation);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xfrmBasisObjectInformation.IconOptions.Icon")));
			this.IconOptions.ShowIcon = false;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "xfrmBasisObjectInformation";
			this.Opacity = 0.95D;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Object information";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmBasisObjectInformation_FormClosing);
			this.Load += new System.EventHandler(this.xfrmBasisObjectInformation_Load);
			this.MouseEnter += new System.EventHandler(this.xfrmBasisObjectInformation_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.xfrmBasisObjectInformation_MouseLeave);
			this.ResumeLayout(false);

		}

		#endregion

		private xctrlBasisObjectInformation xctrlBasisObjectInformation;
	}
