/*
 * Lets the user pick which of a manhole's connected pipes its calculation is tied to, or clear
 * that choice. On load the form shows the manhole and its stored pipe number, binds the connected
 * pipes to the list and clears the selection. Choosing or clicking a pipe writes its Nummer
 * straight into the passed manhole and echoes it in the read-only text box. Changes take effect at
 * once, so OK only closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using garvotor_Imagemanagement;

namespace WeldeLin
{
	public class frmCalcPipeDevEx : global::DevExpress.XtraEditors.XtraForm
	{
		private GarvotorSchacht currentManhole;

		/// <summary>
		/// Stays false until Load has bound the list, so the SelectedIndexChanged events raised by
		/// the DataSource assignment and the reset to -1 don't overwrite the stored pipe number.
		/// </summary>
		private bool isLoaded;

		private global::System.ComponentModel.IContainer components;

		private global::DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;

		private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private global::DevExpress.XtraEditors.ListBoxControl listBoxPipes;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private global::DevExpress.XtraEditors.SimpleButton buttonOK;

		private global::DevExpress.XtraEditors.SimpleButton buttonDel;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private global::DevExpress.XtraEditors.TextEdit textEdit1;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutCtrlConnection;

		public frmCalcPipeDevEx(GarvotorSchacht Manhole)
		{
			InitializeComponent();
			setIcons();
			currentManhole = Manhole;
		}

		public void setIcons()
		{
			global::System.Drawing.Bitmap bitmap = new global::System.Drawing.Bitmap(global::garvotor_Imagemanagement.Management._Instance.GetImage("Calculator2_24x24_32", true, 24, 24));
			base.Icon = global::System.Drawing.Icon.FromHandle(bitmap.GetHicon());
			buttonDel.ImageOptions.Image = global::garvotor_Imagemanagement.Management._Instance.GetImage("DeleteTable_24x24B_32", true, 24, 24);
			buttonOK.ImageOptions.Image = global::garvotor_Imagemanagement.Management._Instance.GetImage("3FSmileOK_24x24_32", true, 24, 24);
		}

		private void frmCalcPipe_Load(object sender, global::System.EventArgs e)
		{
			layoutCtrlConnection.Text = $"{currentManhole}";
			textEdit1.Text = currentManhole.CalcAtPipeByUser;
			listBoxPipes.DataSource = currentManhole.ConnectedPipeList;
			// Leaves no pipe highlighted; the stored number is still shown in the text box.
			listBoxPipes.SelectedIndex = -1;
			isLoaded = true;
		}

		private void listBoxPipes_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			if (isLoaded)
			{
				SetValue();
			}
		}

		private void SetValue()
		{
			if (listBoxPipes.SelectedItem != null)
			{
				// Assumes every list item is a GarvotorHaltung.
				currentManhole.CalcAtPipeByUser = ((GarvotorHaltung)listBoxPipes.SelectedItem).Nummer;
				textEdit1.Text = currentManhole.CalcAtPipeByUser;
			}
		}

		private void buttonOK_Click(object sender, global::System.EventArgs e)
		{
			Close();
		}

		private void buttonDel_Click(object sender, global::System.EventArgs e)
		{
			// Clears both the calculated link and the user's pipe number, but the list selection
			// stays, so clicking that item again restores it.
			currentManhole.QuantityCalculatedAtPipeLink = null;
			currentManhole.CalcAtPipeByUser = "";
			textEdit1.Text = "";
		}

		/// <summary>
		/// Clicking the already selected item raises no SelectedIndexChanged, so this handler
		/// reapplies it, for example after Delete.
		/// </summary>
		private void listBoxPipes_Click(object sender, global::System.EventArgs e)
		{
			SetValue();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			global::DevExpress.Utils.SuperToolTip superToolTip = new global::DevExpress.Utils.SuperToolTip();
			global::DevExpress.Utils.ToolTipItem toolTipItem = new global::DevExpress.Utils.ToolTipItem();
			dataLayoutControl1 = new global::DevExpress.XtraDataLayout.DataLayoutControl();
			buttonOK = new global::DevExpress.XtraEditors.SimpleButton();
			buttonDel = new global::DevExpress.XtraEditors.SimpleButton();
			listBoxPipes = new global::DevExpress.XtraEditors.ListBoxControl();
			layoutControlGroup1 = new global::DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new global::DevExpress.XtraLayout.LayoutControlItem();
			textEdit1 = new global::DevExpress.XtraEditors.TextEdit();
			layoutCtrlConnection = new global::DevExpress.XtraLayout.LayoutControlItem();
			((global::System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
			dataLayoutControl1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)listBoxPipes).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)layoutCtrlConnection).BeginInit();
			SuspendLayout();
			dataLayoutControl1.Controls.Add(textEdit1);
			dataLayoutControl1.Controls.Add(buttonOK);
			dataLayoutControl1.Controls.Add(buttonDel);
			dataLayoutControl1.Controls.Add(listBoxPipes);
			dataLayoutControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			dataLayoutControl1.Location = new global::System.Drawing.Point(0, 0);
			dataLayoutControl1.Name = "dataLayoutControl1";
			dataLayoutControl1.Root = layoutControlGroup1;
			dataLayoutControl1.Size = new global::System.Drawing.Size(349, 301);
			dataLayoutControl1.TabIndex = 1;
			dataLayoutControl1.Text = "dataLayoutControl1";
			buttonOK.Location = new global::System.Drawing.Point(176, 267);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new global::System.Drawing.Size(161, 22);
			buttonOK.StyleController = dataLayoutControl1;
			buttonOK.TabIndex = 6;
			buttonOK.Text = "&OK";
			buttonOK.Click += new global::System.EventHandler(buttonOK_Click);
			buttonDel.Location = new global::System.Drawing.Point(12, 267);
			buttonDel.Name = "buttonDel";
			buttonDel.Size = new global::System.Drawing.Size(160, 22);
			buttonDel.StyleController = dataLayoutControl1;
			toolTipItem.Text = "Löschen der Schachtberechnung am Haltungsende.";
			superToolTip.Items.Add(toolTipItem);
			buttonDel.SuperTip = superToolTip;
			buttonDel.TabIndex = 5;
			buttonDel.Text = "Löschen";
			buttonDel.Click += new global::System.EventHandler(buttonDel_Click);
			listBoxPipes.Location = new global::System.Drawing.Point(12, 36);
			listBoxPipes.Name = "listBoxPipes";
			listBoxPipes.Size = new global::System.Drawing.Size(325, 227);
			listBoxPipes.StyleController = dataLayoutControl1;
			listBoxPipes.TabIndex = 4;
			listBoxPipes.SelectedIndexChanged += new global::System.EventHandler(listBoxPipes_SelectedIndexChanged);
			listBoxPipes.Click += new global::System.EventHandler(listBoxPipes_Click);
			layoutControlGroup1.EnableIndentsWithoutBorders = global::DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[4] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutCtrlConnection });
			layoutControlGroup1.Name = "Root";
			layoutControlGroup1.Size = new global::System.Drawing.Size(349, 301);
			layoutControlGroup1.TextVisible = false;
			layoutControlItem1.Control = listBoxPipes;
			layoutControlItem1.Location = new global::System.Drawing.Point(0, 24);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new global::System.Drawing.Size(329, 231);
			layoutControlItem1.TextSize = new global::System.Drawing.Size(0, 0);
			layoutControlItem1.TextVisible = false;
			layoutControlItem2.Control = buttonDel;
			layoutControlItem2.Location = new global::System.Drawing.Point(0, 255);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new global::System.Drawing.Size(164, 26);
			layoutControlItem2.TextSize = new global::System.Drawing.Size(0, 0);
			layoutControlItem2.TextVisible = false;
			layoutControlItem3.Control = buttonOK;
			layoutControlItem3.Location = new global::System.Drawing.Point(164, 255);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new global::System.Drawing.Size(165, 26);
			layoutControlItem3.TextSize = new global::System.Drawing.Size(0, 0);
			layoutControlItem3.TextVisible = false;
			textEdit1.Location = new global::System.Drawing.Point(159, 12);
			textEdit1.Name = "textEdit1";
			textEdit1.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			textEdit1.Properties.Appearance.ForeColor = global::System.Drawing.Color.Teal;
			textEdit1.Properties.Appearance.Options.UseFont = true;
			textEdit1.Properties.Appearance.Options.UseForeColor = true;
			textEdit1.Properties.ReadOnly = true;
			textEdit1.Size = new global::System.Drawing.Size(178, 20);
			textEdit1.StyleController = dataLayoutControl1;
			textEdit1.TabIndex = 7;
			layoutCtrlConnection.Control = textEdit1;
			layoutCtrlConnection.Location = new global::System.Drawing.Point(0, 0);
			layoutCtrlConnection.Name = "layoutControlItem4";
			layoutCtrlConnection.Size = new global::System.Drawing.Size(329, 24);
			layoutCtrlConnection.Text = "Schacht - Haltungsnummer:";
			layoutCtrlConnection.TextSize = new global::System.Drawing.Size(135, 13);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(349, 301);
			base.ControlBox = false;
			base.Controls.Add(dataLayoutControl1);
			base.Name = "frmCalcPipeDevEx";
			Text = "Berechnung am Haltungsende";
			base.TopMost = true;
			base.Load += new global::System.EventHandler(frmCalcPipe_Load);
			((global::System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
			dataLayoutControl1.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)listBoxPipes).EndInit();
			((global::System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((global::System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
			((global::System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)layoutCtrlConnection).EndInit();
			ResumeLayout(false);
		}
	}
}
