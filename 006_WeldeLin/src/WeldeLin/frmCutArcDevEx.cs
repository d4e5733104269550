/*
 * A dialog that finds a point from two picked reference points and a distance typed in for each,
 * then hands the result to frmEditSchachtDX. Each pick button asks WeldeLin for a 2D coordinate,
 * stores it in gpRef1 or gpRef2, draws it as a temporary point and shows it in its label.
 * buttonCalc_Click checks the inputs and passes both points and both distances to
 * findManHoleByCut. buttonOK_Click sends any result found to frmEditSchachtDX and closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using GeometrieManager;
using fennoNor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin
{
	public class frmCutArcDevEx : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Distance for gpRef1, written by double.TryParse in buttonCalc_Click. TryParse sets it to
		/// 0 when the text does not parse.
		/// </summary>
		private double r1;

		private double r2;

		/// <summary>
		/// Scratch fields that both pick handlers share. Each pick overwrites them, so they hold
		/// only the last picked coordinate.
		/// </summary>
		private double x;

		private double y;

		/// <summary>
		/// Result of the last cut that ran. A later failed input check leaves it as it was.
		/// </summary>
		private GeometrieManager.GeoPoint3D gpManhole;

		/// <summary>
		/// Created up front, so it is never null. Whether a point was picked is shown only by its
		/// label text.
		/// </summary>
		private GeometrieManager.GeoPoint3D gpRef1 = new GeometrieManager.GeoPoint3D();

		private GeometrieManager.GeoPoint3D gpRef2 = new GeometrieManager.GeoPoint3D();

		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup Root;

		private SimpleButton buttonCancel;

		private SimpleButton buttonOK;

		private SimpleButton buttonCalc;

		private SimpleButton buttonP2Waehlen;

		private SimpleButton buttonP1Waehlen;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlItem layoutControlItem2;

		private LayoutControlItem layoutControlItem3;

		private LayoutControlItem layoutControlItem4;

		private LayoutControlItem layoutControlItem5;

		private EmptySpaceItem emptySpaceItem1;

		private LabelControl labelControlP2;

		private LabelControl labelControlP1;

		private TextEdit textBoxP2Abstand;

		private TextEdit textBoxP1Abstand;

		private LayoutControlItem layoutControlItem6;

		private LayoutControlItem layoutControlItem7;

		private LayoutControlItem layoutControlItem8;

		private LayoutControlItem layoutControlItem9;

		public frmCutArcDevEx()
		{
			InitializeComponent();
			setIcons();
		}

		public void setIcons()
		{
			// The form icon is made from a bitmap handle, while the button images are set straight
			// from the image manager.
			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("131282", true, 24, 24));
			base.Icon = System.Drawing.Icon.FromHandle(bmp.GetHicon());
			buttonP1Waehlen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("26549", true, 24, 24);
			buttonP2Waehlen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("26549", true, 24, 24);
			buttonCalc.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("35969", true, 24, 24);
			buttonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("20807", true, 24, 24);
			buttonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("9087", true, 24, 24);
		}

		private void buttonP1Waehlen_Click(object sender, EventArgs e)
		{
			// The coordinates are written through the out parameters even when the call returns
			// false, but gpRef1 is then left unchanged.
			bool b = WeldeLin.Get().getRefpointCoord2d(out x, out y, "131395");
			if (!b)
			{
				return;
			}
			gpRef1.X = x;
			gpRef1.Y = y;
			WeldeLin.Get().drawPointTemp(gpRef1);
			labelControlP1.Text = "131494" + garvotorFormat.format(x, 2) + "131525" + garvotorFormat.format(y, 2);
			// "454" is the text InitializeComponent gives the label, so any other text means a
			// point has been picked.
			if (labelControlP1.Text != "454")
			{
				buttonCalc.Enabled = true;
			}
		}

		private void buttonP2Waehlen_Click(object sender, EventArgs e)
		{
			bool b = WeldeLin.Get().getRefpointCoord2d(out x, out y, "131558");
			if (!b)
			{
				return;
			}
			gpRef2.X = x;
			gpRef2.Y = y;
			WeldeLin.Get().drawPointTemp(gpRef2);
			labelControlP2.Text = "131494" + garvotorFormat.format(x, 2) + "131525" + garvotorFormat.format(y, 2);
			if (labelControlP1.Text != "454")
			{
				buttonCalc.Enabled = true;
			}
		}

		private void buttonCalc_Click(object sender, EventArgs e)
		{
			// The checks run in order, first r1, then r2, then point 1, then point 2. Only the
			// first one that fails shows its message, and nothing is calculated.
			if (!double.TryParse(textBoxP1Abstand.Text, out r1))
			{
				System.Windows.Forms.DialogResult dialogResult = garvotorMessageBox.ShowMessage("131659", "64505", null);
			}
			else if (!double.TryParse(textBoxP2Abstand.Text, out r2))
			{
				System.Windows.Forms.DialogResult dialogResult2 = garvotorMessageBox.ShowMessage("131726", "64505", null);
			}
			else if (labelControlP1.Text == "454")
			{
				garvotorMessageBox.ShowMessage("131793", "64505", null);
			}
			else if (labelControlP2.Text == "454")
			{
				System.Windows.Forms.DialogResult dialogResult3 = garvotorMessageBox.ShowMessage("131858", "64505", null);
			}
			else
			{
				// If this returns null, any earlier result is cleared, but buttonOK keeps whatever
				// Enabled state it already had.
				gpManhole = WeldeLin.Get().findManHoleByCut(gpRef1, gpRef2, r1, r2);
				if (gpManhole != null)
				{
					buttonOK.Enabled = true;
				}
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// gpManhole starts as null, so it is null until a cut has run or when the last cut returned null.
			if (gpManhole != null)
			{
				// Only the shared frmEditSchachtDX instance receives the point; the dialog closes
				// either way.
				frmEditSchachtDX.Get().setManHoleCoord(gpManhole);
			}
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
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
		/// Lays out three rows: each point's label, distance box and pick button, then the calc
		/// button, then OK and Cancel. Each BeginInit is paired with an EndInit at the end so the
		/// layout is applied once.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			labelControlP2 = new DevExpress.XtraEditors.LabelControl();
			labelControlP1 = new DevExpress.XtraEditors.LabelControl();
			textBoxP2Abstand = new DevExpress.XtraEditors.TextEdit();
			textBoxP1Abstand = new DevExpress.XtraEditors.TextEdit();
			buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			buttonOK = new DevExpress.XtraEditors.SimpleButton();
			buttonCalc = new DevExpress.XtraEditors.SimpleButton();
			buttonP2Waehlen = new DevExpress.XtraEditors.SimpleButton();
			buttonP1Waehlen = new DevExpress.XtraEditors.SimpleButton();
			Root = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControl1.BeginInit();
			layoutControl1.SuspendLayout();
			textBoxP2Abstand.Properties.BeginInit();
			textBoxP1Abstand.Properties.BeginInit();
			Root.BeginInit();
			layoutControlItem1.BeginInit();
			layoutControlItem2.BeginInit();
			layoutControlItem3.BeginInit();
			layoutControlItem4.BeginInit();
			layoutControlItem5.BeginInit();
			emptySpaceItem1.BeginInit();
			layoutControlItem6.BeginInit();
			layoutControlItem7.BeginInit();
			layoutControlItem8.BeginInit();
			layoutControlItem9.BeginInit();
			SuspendLayout();
			layoutControl1.Controls.Add(labelControlP2);
			layoutControl1.Controls.Add(labelControlP1);
			layoutControl1.Controls.Add(textBoxP2Abstand);
			layoutControl1.Controls.Add(textBoxP1Abstand);
			layoutControl1.Controls.Add(buttonCancel);
			layoutControl1.Controls.Add(buttonOK);
			layoutControl1.Controls.Add(buttonCalc);
			layoutControl1.Controls.Add(buttonP2Waehlen);
			layoutControl1.Controls.Add(buttonP1Waehlen);
			layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl1.Location = new System.Drawing.Point(0, 0);
			layoutControl1.Name = "9840";
			layoutControl1.Root = Root;
			layoutControl1.Size = new System.Drawing.Size(497, 151);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "9840";
			labelControlP2.AllowHtmlString = true;
			labelControlP2.Location = new System.Drawing.Point(95, 36);
			labelControlP2.Name = "131923";
			labelControlP2.Size = new System.Drawing.Size(193, 20);
			labelControlP2.StyleController = layoutControl1;
			labelControlP2.TabIndex = 12;
			labelControlP2.Text = "454";
			labelControlP1.AllowHtmlString = true;
			labelControlP1.Location = new System.Drawing.Point(95, 12);
			labelControlP1.Name = "131952";
			labelControlP1.Size = new System.Drawing.Size(193, 20);
			labelControlP1.StyleController = layoutControl1;
			labelControlP1.TabIndex = 11;
			labelControlP1.Text = "454";
			textBoxP2Abstand.Location = new System.Drawing.Point(375, 36);
			textBoxP2Abstand.Name = "131981";
			textBoxP2Abstand.Size = new System.Drawing.Size(84, 20);
			textBoxP2Abstand.StyleController = layoutControl1;
			textBoxP2Abstand.TabIndex = 10;
			textBoxP1Abstand.Location = new System.Drawing.Point(375, 12);
			textBoxP1Abstand.Name = "132014";
			textBoxP1Abstand.Size = new System.Drawing.Size(84, 20);
			textBoxP1Abstand.StyleController = layoutControl1;
			textBoxP1Abstand.TabIndex = 9;
			buttonCancel.Location = new System.Drawing.Point(250, 117);
			buttonCancel.Name = "11402";
			buttonCancel.Size = new System.Drawing.Size(235, 22);
			buttonCancel.StyleController = layoutControl1;
			buttonCancel.TabIndex = 8;
			buttonCancel.Text = "32099";
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			buttonOK.Location = new System.Drawing.Point(12, 117);
			buttonOK.Name = "11366";
			buttonOK.Size = new System.Drawing.Size(234, 22);
			buttonOK.StyleController = layoutControl1;
			buttonOK.TabIndex = 7;
			buttonOK.Text = "11383";
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			buttonCalc.Location = new System.Drawing.Point(12, 60);
			buttonCalc.Name = "132047";
			buttonCalc.Size = new System.Drawing.Size(473, 22);
			buttonCalc.StyleController = layoutControl1;
			buttonCalc.TabIndex = 6;
			buttonCalc.Text = "132068";
			buttonCalc.Click += new System.EventHandler(buttonCalc_Click);
			buttonP2Waehlen.Location = new System.Drawing.Point(463, 36);
			buttonP2Waehlen.Name = "132083";
			buttonP2Waehlen.Size = new System.Drawing.Size(22, 20);
			buttonP2Waehlen.StyleController = layoutControl1;
			buttonP2Waehlen.TabIndex = 5;
			buttonP2Waehlen.Click += new System.EventHandler(buttonP2Waehlen_Click);
			buttonP1Waehlen.Location = new System.Drawing.Point(463, 12);
			buttonP1Waehlen.Name = "132114";
			buttonP1Waehlen.Size = new System.Drawing.Size(22, 20);
			buttonP1Waehlen.StyleController = layoutControl1;
			buttonP1Waehlen.TabIndex = 4;
			buttonP1Waehlen.Click += new System.EventHandler(buttonP1Waehlen_Click);
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[10]
			{
				layoutControlItem1,
				layoutControlItem2,
				layoutControlItem3,
				layoutControlItem4,
				layoutControlItem5,
				emptySpaceItem1,
				layoutControlItem6,
				layoutControlItem7,
				layoutControlItem8,
				layoutControlItem9
			});
			Root.Name = "10347";
			Root.Size = new System.Drawing.Size(497, 151);
			Root.TextVisible = false;
			layoutControlItem1.Control = buttonP1Waehlen;
			layoutControlItem1.Location = new System.Drawing.Point(451, 0);
			layoutControlItem1.Name = "10771";
			layoutControlItem1.Size = new System.Drawing.Size(26, 24);
			layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem1.TextVisible = false;
			layoutControlItem2.Control = buttonP2Waehlen;
			layoutControlItem2.Location = new System.Drawing.Point(451, 24);
			layoutControlItem2.Name = "17663";
			layoutControlItem2.Size = new System.Drawing.Size(26, 24);
			layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem2.TextVisible = false;
			layoutControlItem3.Control = buttonCalc;
			layoutControlItem3.Location = new System.Drawing.Point(0, 48);
			layoutControlItem3.Name = "16965";
			layoutControlItem3.Size = new System.Drawing.Size(477, 26);
			layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem3.TextVisible = false;
			layoutControlItem4.Control = buttonOK;
			layoutControlItem4.Location = new System.Drawing.Point(0, 105);
			layoutControlItem4.Name = "17874";
			layoutControlItem4.Size = new System.Drawing.Size(238, 26);
			layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem4.TextVisible = false;
			layoutControlItem5.Control = buttonCancel;
			layoutControlItem5.Location = new System.Drawing.Point(238, 105);
			layoutControlItem5.Name = "20268";
			layoutControlItem5.Size = new System.Drawing.Size(239, 26);
			layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem5.TextVisible = false;
			emptySpaceItem1.AllowHotTrack = false;
			emptySpaceItem1.Location = new System.Drawing.Point(0, 74);
			emptySpaceItem1.Name = "10808";
			emptySpaceItem1.Size = new System.Drawing.Size(477, 31);
			emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem6.Control = textBoxP1Abstand;
			layoutControlItem6.Location = new System.Drawing.Point(280, 0);
			layoutControlItem6.MinSize = new System.Drawing.Size(137, 24);
			layoutControlItem6.Name = "20305";
			layoutControlItem6.Size = new System.Drawing.Size(171, 24);
			layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem6.Text = "66822";
			layoutControlItem6.TextSize = new System.Drawing.Size(71, 13);
			layoutControlItem7.Control = textBoxP2Abstand;
			layoutControlItem7.Location = new System.Drawing.Point(280, 24);
			layoutControlItem7.MinSize = new System.Drawing.Size(137, 24);
			layoutControlItem7.Name = "10734";
			layoutControlItem7.Size = new System.Drawing.Size(171, 24);
			layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem7.Text = "66822";
			layoutControlItem7.TextSize = new System.Drawing.Size(71, 13);
			layoutControlItem8.Control = labelControlP1;
			layoutControlItem8.Location = new System.Drawing.Point(0, 0);
			layoutControlItem8.MinSize = new System.Drawing.Size(150, 17);
			layoutControlItem8.Name = "10878";
			layoutControlItem8.Size = new System.Drawing.Size(280, 24);
			layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem8.Text = "132145";
			layoutControlItem8.TextSize = new System.Drawing.Size(71, 13);
			layoutControlItem9.Control = labelControlP2;
			layoutControlItem9.Location = new System.Drawing.Point(0, 24);
			layoutControlItem9.MinSize = new System.Drawing.Size(150, 17);
			layoutControlItem9.Name = "10915";
			layoutControlItem9.Size = new System.Drawing.Size(280, 24);
			layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem9.Text = "132172";
			layoutControlItem9.TextSize = new System.Drawing.Size(71, 13);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(497, 151);
			base.Controls.Add(layoutControl1);
			base.Name = "132199";
			Text = "132228";
			base.TopMost = true;
			layoutControl1.EndInit();
			layoutControl1.ResumeLayout(performLayout: false);
			textBoxP2Abstand.Properties.EndInit();
			textBoxP1Abstand.Properties.EndInit();
			Root.EndInit();
			layoutControlItem1.EndInit();
			layoutControlItem2.EndInit();
			layoutControlItem3.EndInit();
			layoutControlItem4.EndInit();
			layoutControlItem5.EndInit();
			emptySpaceItem1.EndInit();
			layoutControlItem6.EndInit();
			layoutControlItem7.EndInit();
			layoutControlItem8.EndInit();
			layoutControlItem9.EndInit();
			ResumeLayout(performLayout: false);
		}
	}
}
