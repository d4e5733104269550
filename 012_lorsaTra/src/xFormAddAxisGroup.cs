/*
 * Dialog for creating a new axis group or renaming an existing one in the global list reached
 * through Data._Instance. The constructor picks the mode from its argument: an empty name means
 * add, and any other name means edit, with that name remembered. The OK handler trims the input
 * and checks it, then adds it or renames the remembered group before closing. Cancel closes with
 * no change.
 */
using AchsManager;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
	public class xFormAddAxisGroup : XtraForm
	{
		/// <summary>
		/// Name given to the constructor in edit mode, passed as the old name to the rename call;
		/// stays "" in add mode.
		/// </summary>
		private string axisGroupNameOld;

		/// <summary>
		/// Set only by the constructor when a name was given; makes the OK handler rename instead
		/// of add.
		/// </summary>
		private bool isInEditMode;

		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private SimpleButton simpleButtonAbbrechen;

		private SimpleButton simpleButtonOK;

		private TextEdit textEditAxisGroup;

		private LayoutControlItem layoutControlItemGroupname;

		private LayoutControlItem layoutControlItem2;

		private LayoutControlItem layoutControlItem3;

		private EmptySpaceItem emptySpaceItem1;

		public xFormAddAxisGroup(string axisGroupName = "")
		{
			axisGroupNameOld = "";
			InitializeComponent();
			Bitmap bitmap;
			// Null and "" both select add mode.
			if (string.IsNullOrEmpty(axisGroupName))
			{
				bitmap = new Bitmap(Management._Instance.GetImage("garvotorWizard_48.png", true, 48, 48));
				bitmap.SetResolution(16f, 16f);
				base.Icon = Icon.FromHandle(bitmap.GetHicon());
				Text = "Add axis group";
			}
			else
			{
				bitmap = new Bitmap(Management._Instance.GetImage("Edit.png", true, 48, 48));
				bitmap.SetResolution(16f, 16f);
				base.Icon = Icon.FromHandle(bitmap.GetHicon());
				axisGroupNameOld = axisGroupName;
				isInEditMode = true;
				// A name Z1 gives the title "Z1" edit axis group, quotes included.
				Text = "\"" + axisGroupName + "\" edit axis group";
			}
			setImages();
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			string text = textEditAxisGroup.Text.Trim();
			if (string.IsNullOrEmpty(text))
			{
				textEditAxisGroup.ErrorText = "Please enter a group name";
				return;
			}
			// Keeping the same name, even with different letter case (Z1 to z1), closes without
			// touching the list, so a case-only rename never reaches the data layer.
			if (isInEditMode && string.Equals(axisGroupNameOld, text, StringComparison.OrdinalIgnoreCase))
			{
				Close();
				return;
			}
			if (!Data._Instance.checkForValidAxisGroupName(text))
			{
				textEditAxisGroup.ErrorText = "Group name invalid";
				return;
			}
			if (isInEditMode)
			{
				// The return value is discarded, and the dialog closes either way.
				_ = Data._Instance.editAxisGroupFromGlobalList(axisGroupNameOld, text);
			}
			else
			{
				Data._Instance.addAxisGroupToGlobalList(text);
			}
			textEditAxisGroup.ErrorText = "";
			Close();
		}

		public void setImages()
		{
			simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("Ok_24.bmp", true, 24, 24);
			simpleButtonAbbrechen.ImageOptions.Image = Management._Instance.GetImage("Close2_24.bmp", true, 24, 24);
		}

		private void simpleButtonAbbrechen_Click(object sender, EventArgs e)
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

		private void InitializeComponent()
		{
			layoutControl1 = new LayoutControl();
			simpleButtonAbbrechen = new SimpleButton();
			simpleButtonOK = new SimpleButton();
			textEditAxisGroup = new TextEdit();
			layoutControlGroup1 = new LayoutControlGroup();
			layoutControlItemGroupname = new LayoutControlItem();
			layoutControlItem2 = new LayoutControlItem();
			layoutControlItem3 = new LayoutControlItem();
			emptySpaceItem1 = new EmptySpaceItem();
			layoutControl1.BeginInit();
			layoutControl1.SuspendLayout();
			textEditAxisGroup.Properties.BeginInit();
			layoutControlGroup1.BeginInit();
			layoutControlItemGroupname.BeginInit();
			layoutControlItem2.BeginInit();
			layoutControlItem3.BeginInit();
			emptySpaceItem1.BeginInit();
			SuspendLayout();
			layoutControl1.AllowCustomization = false;
			layoutControl1.Controls.Add(simpleButtonAbbrechen);
			layoutControl1.Controls.Add(simpleButtonOK);
			layoutControl1.Controls.Add(textEditAxisGroup);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Margin = new Padding(3, 4, 3, 4);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = layoutControlGroup1;
			layoutControl1.Size = new Size(428, 96);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			simpleButtonAbbrechen.Location = new Point(215, 55);
			simpleButtonAbbrechen.Margin = new Padding(3, 4, 3, 4);
			simpleButtonAbbrechen.Name = "simpleButtonAbbrechen";
			simpleButtonAbbrechen.Size = new Size(199, 27);
			simpleButtonAbbrechen.StyleController = layoutControl1;
			simpleButtonAbbrechen.TabIndex = 6;
			simpleButtonAbbrechen.Text = "Cancel";
			simpleButtonAbbrechen.Click += simpleButtonAbbrechen_Click;
			simpleButtonOK.Location = new Point(14, 55);
			simpleButtonOK.Margin = new Padding(3, 4, 3, 4);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new Size(197, 27);
			simpleButtonOK.StyleController = layoutControl1;
			simpleButtonOK.TabIndex = 5;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += simpleButtonOK_Click;
			textEditAxisGroup.Location = new Point(102, 14);
			textEditAxisGroup.Margin = new Padding(3, 4, 3, 4);
			textEditAxisGroup.Name = "textEditAxisGroup";
			textEditAxisGroup.Size = new Size(312, 22);
			textEditAxisGroup.StyleController = layoutControl1;
			textEditAxisGroup.TabIndex = 4;
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.False;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[4] { layoutControlItemGroupname, layoutControlItem2, layoutControlItem3, emptySpaceItem1 });
			layoutControlGroup1.Name = "layoutControlGroup1";
			layoutControlGroup1.Size = new Size(428, 96);
			layoutControlGroup1.TextVisible = false;
			layoutControlItemGroupname.Control = textEditAxisGroup;
			layoutControlItemGroupname.Location = new Point(0, 0);
			layoutControlItemGroupname.Name = "layoutControlItemGroupname";
			layoutControlItemGroupname.Size = new Size(404, 26);
			layoutControlItemGroupname.Text = "Name of group";
			layoutControlItemGroupname.TextSize = new Size(85, 16);
			layoutControlItem2.Control = simpleButtonOK;
			layoutControlItem2.Location = new Point(0, 41);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new Size(201, 31);
			layoutControlItem2.TextSize = new Size(0, 0);
			layoutControlItem2.TextVisible = false;
			layoutControlItem3.Control = simpleButtonAbbrechen;
			layoutControlItem3.Location = new Point(201, 41);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new Size(203, 31);
			layoutControlItem3.TextSize = new Size(0, 0);
			layoutControlItem3.TextVisible = false;
			emptySpaceItem1.AllowHotTrack = false;
			emptySpaceItem1.Location = new Point(0, 26);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Size = new Size(404, 15);
			emptySpaceItem1.TextSize = new Size(0, 0);
			base.AutoScaleDimensions = new SizeF(7f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(428, 96);
			base.Controls.Add(layoutControl1);
			base.Margin = new Padding(3, 4, 3, 4);
			base.Name = "xFormAddAxisGroup";
			base.StartPosition = FormStartPosition.CenterParent;
			Text = "Add axis group";
			layoutControl1.EndInit();
			layoutControl1.ResumeLayout(performLayout: false);
			textEditAxisGroup.Properties.EndInit();
			layoutControlGroup1.EndInit();
			layoutControlItemGroupname.EndInit();
			layoutControlItem2.EndInit();
			layoutControlItem3.EndInit();
			emptySpaceItem1.EndInit();
			base.ResumeLayout(performLayout: false);
		}
	}
}
