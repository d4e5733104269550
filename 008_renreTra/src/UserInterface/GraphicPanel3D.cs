/*
 * A WinForms user control whose Load handler, outside design mode, clears its children, adds one
 * GraphicControlSkiaPointCloud docked to fill the panel, and registers that control with the
 * PointCloudApplication singleton. GraphicControl and GetDisplaySettings both read the field that
 * Load sets.
 */
using System;
using System.Windows.Forms;

namespace renreTra.UserInterface
{
	public class GraphicPanel3D : UserControl
	{
		public GraphicPanel3D()
		{
			this.InitializeComponent();
		}

		public GraphicControlSkiaPointCloud GraphicControl
		{
			get
			{
				return this.graphicControl;
			}
		}

		/// <summary>
		/// Needs Load to have run at runtime first, because graphicControl is null until then and
		/// reading Settings would throw.
		/// </summary>
		public GraphicControlSkiaPointCloud.DisplaySettings GetDisplaySettings()
		{
			return this.graphicControl.Settings;
		}

		private void GraphicPanel3D_Load(object sender, EventArgs e)
		{
			// In the designer no point-cloud control is created, so GraphicControl stays null
			// there.
			bool flag = base.DesignMode;
			if (!flag)
			{
				this.Controls.Clear();
				this.BackColor = System.Drawing.Color.Black;
				this.graphicControl = new GraphicControlSkiaPointCloud();
				this.graphicControl.Dock = DockStyle.Fill;
				this.Controls.Add(this.graphicControl);
				renreTra.DataStructures.PointCloudApplication.Instance.SetSkiaControl(this.graphicControl);
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 20f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Margin = new Padding(4, 5, 4, 5);
			this.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4722);
			this.Size = new System.Drawing.Size(225, 231);
			base.Load += this.GraphicPanel3D_Load;
			this.ResumeLayout(false);
		}

		private GraphicControlSkiaPointCloud graphicControl;

		private System.ComponentModel.IContainer components;
	}
}
