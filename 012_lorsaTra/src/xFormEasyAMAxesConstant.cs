/*
 * Small fixed tool window that asks for a non-negative number and hands it back through
 * ConstantValue. The OK button closes the dialog only once the text parses, and the caller reads
 * ConstantValue after the dialog has closed.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lorsaTra
{
	public class xFormEasyAMAxesConstant : XtraForm
	{
		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private SimpleButton simpleButtonAxesConstant;

		private TextEdit textEditAxesConstant;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlItem layoutControlItem2;

		private EmptySpaceItem emptySpaceItem1;

		/// <summary>
		/// Starts at -1.0, which no accepted input can produce. Unless the caller set the property
		/// beforehand, -1.0 shows that the dialog closed without an accepted OK.
		/// </summary>
		private double constantValue = -1.0;

		public double ConstantValue
		{
			get
			{
				return constantValue;
			}
			set
			{
				constantValue = value;
			}
		}

		public xFormEasyAMAxesConstant()
		{
			InitializeComponent();
			setImages();
		}

		private void simpleButtonAxesConstant_Click(object sender, EventArgs e)
		{
			// Null, blank, unparsable or negative text keeps the dialog open and moves focus back
			// to the editor. constantValue is only written once the text is accepted.
			if (textEditAxesConstant.EditValue == null || textEditAxesConstant.EditValue.ToString().Trim() == "" || !double.TryParse(textEditAxesConstant.EditValue.ToString().Trim(), out double parsedValue) || parsedValue < 0.0)
			{
				_ = textEditAxesConstant.Focus();
			}
			else
			{
				// TryParse uses the current culture, so the decimal separator is the one from the
				// user's locale.
				constantValue = parsedValue;
				Close();
			}
		}

		public void setImages()
		{
			simpleButtonAxesConstant.ImageOptions.Image = Management._Instance.GetImage("Ok_24.bmp", true, 24, 24);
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
			layoutControl1 = new LayoutControl();
			simpleButtonAxesConstant = new SimpleButton();
			textEditAxesConstant = new TextEdit();
			layoutControlGroup1 = new LayoutControlGroup();
			layoutControlItem1 = new LayoutControlItem();
			layoutControlItem2 = new LayoutControlItem();
			emptySpaceItem1 = new EmptySpaceItem();
			layoutControl1.BeginInit();
			layoutControl1.SuspendLayout();
			textEditAxesConstant.Properties.BeginInit();
			layoutControlGroup1.BeginInit();
			layoutControlItem1.BeginInit();
			layoutControlItem2.BeginInit();
			emptySpaceItem1.BeginInit();
			SuspendLayout();
			layoutControl1.AllowCustomization = false;
			layoutControl1.Controls.Add(simpleButtonAxesConstant);
			layoutControl1.Controls.Add(textEditAxesConstant);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new System.Drawing.Point(0, 0);
			layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(698, -1350, 812, 500);
			layoutControl1.Root = layoutControlGroup1;
			layoutControl1.Size = new System.Drawing.Size(441, 118);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			simpleButtonAxesConstant.Location = new System.Drawing.Point(14, 60);
			simpleButtonAxesConstant.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			simpleButtonAxesConstant.Name = "simpleButtonAxesConstant";
			simpleButtonAxesConstant.Size = new System.Drawing.Size(412, 27);
			simpleButtonAxesConstant.StyleController = layoutControl1;
			simpleButtonAxesConstant.TabIndex = 5;
			simpleButtonAxesConstant.Text = "OK";
			simpleButtonAxesConstant.Click += simpleButtonAxesConstant_Click;
			textEditAxesConstant.Location = new System.Drawing.Point(14, 33);
			textEditAxesConstant.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			textEditAxesConstant.Name = "textEditAxesConstant";
			textEditAxesConstant.Size = new System.Drawing.Size(412, 22);
			textEditAxesConstant.StyleController = layoutControl1;
			textEditAxesConstant.TabIndex = 4;
			layoutControlGroup1.CustomizationFormText = "Root";
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.False;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[3] { layoutControlItem1, layoutControlItem2, emptySpaceItem1 });
			layoutControlGroup1.Name = "layoutControlGroup1";
			layoutControlGroup1.Size = new System.Drawing.Size(441, 118);
			layoutControlGroup1.TextVisible = false;
			layoutControlItem1.Control = textEditAxesConstant;
			layoutControlItem1.CustomizationFormText = "Value as a constant / empty for measured values:";
			layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			layoutControlItem1.MaxSize = new System.Drawing.Size(416, 46);
			layoutControlItem1.MinSize = new System.Drawing.Size(416, 46);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(417, 46);
			layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem1.Text = "Value as a constant / empty for measured values:";
			layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem1.TextSize = new System.Drawing.Size(411, 16);
			layoutControlItem2.Control = simpleButtonAxesConstant;
			layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			layoutControlItem2.Location = new System.Drawing.Point(0, 46);
			layoutControlItem2.MaxSize = new System.Drawing.Size(416, 31);
			layoutControlItem2.MinSize = new System.Drawing.Size(416, 31);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new System.Drawing.Size(417, 31);
			layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem2.TextVisible = false;
			emptySpaceItem1.AllowHotTrack = false;
			emptySpaceItem1.Location = new System.Drawing.Point(0, 77);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Size = new System.Drawing.Size(417, 17);
			emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(441, 118);
			base.Controls.Add(layoutControl1);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			base.Name = "xFormEasyAMAxesConstant";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			layoutControl1.EndInit();
			layoutControl1.ResumeLayout(performLayout: false);
			textEditAxesConstant.Properties.EndInit();
			layoutControlGroup1.EndInit();
			layoutControlItem1.EndInit();
			layoutControlItem2.EndInit();
			emptySpaceItem1.EndInit();
			base.ResumeLayout(performLayout: false);
		}
	}
}
