using System;

namespace lorsaTra
{
	public class xctrlEasyAMGradienten : DevExpress.XtraEditors.XtraUserControl
	{
		private int controlModus;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControlRegelquerschnitte;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraEditors.TextEdit textEditAktuelleAchse;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAktuelleAchse;

		private DevExpress.XtraEditors.TextEdit textEditGradientName;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGradiente;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGradiente;

		private DevExpress.XtraBars.BarManager barManager1;

		private DevExpress.XtraBars.Bar bar2;

		private DevExpress.XtraBars.BarLargeButtonItem barButtonItemGradienteErzeugen;

		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		private DevExpress.XtraEditors.TextEdit textEditGradientMeaning;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGradientMeaning;

		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderGradiente;

		private AchsManager.Data.AxisGradient currentAxisGradient = new AchsManager.Data.AxisGradient();

		private AchsManager.Data.AxisObject currentAxisObject = new AchsManager.Data.AxisObject();

		/// <summary>
		/// Values of ControlModus: the gradient selected in the tree, or a new one.
		/// </summary>
		public static class GradientenModus
		{
		    public const int Verwalten = 0;
		    public const int Neu = 1;
		}

		public int ControlModus
		{
			get
			{
				return controlModus;
			}
			set
			{
				controlModus = value;
			}
		}

		public xctrlEasyAMGradienten()
		{
			InitializeComponent();
			setImages();
		}

		public void setWorkObjects()
		{
			currentAxisObject = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
			textEditAktuelleAchse.Text = currentAxisObject.AidName;
		}

		public void enableControls()
		{
			if (controlModus == 0)
			{
				if (xctrlEasyAMAchsen._Instance.SelectedObject.GetType() == typeof(AchsManager.Data.AxisGradient))
				{
					currentAxisGradient = (AchsManager.Data.AxisGradient)xctrlEasyAMAchsen._Instance.SelectedObject;
					textEditGradientName.Enabled = false;
					textEditGradientName.Text = currentAxisGradient.GradientName;
					textEditGradientMeaning.Text = currentAxisGradient.GradientDescription;
				}
				else
				{
					MainForm._Instance.clearControlsDockPanel(false);
				}
			}
			else if (controlModus == 1)
			{
				currentAxisGradient = new AchsManager.Data.AxisGradient();
				textEditGradientName.Enabled = true;
				textEditGradientName.Text = "";
				textEditGradientMeaning.Enabled = true;
				textEditGradientMeaning.Text = "";
			}
			else
			{
				currentAxisGradient = (AchsManager.Data.AxisGradient)xctrlEasyAMAchsen._Instance.SelectedObject;
				textEditGradientName.Enabled = true;
				textEditGradientName.Text = currentAxisGradient.GradientName;
				textEditGradientMeaning.Enabled = true;
				textEditGradientMeaning.Text = currentAxisGradient.GradientDescription;
			}
		}

		private void xctrlEasyAMRegelquerschnitte_Load(object sender, EventArgs e)
		{
			setWorkObjects();
		}

		private void barButtonItemGradiente_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (textEditGradientName.Text != "")
			{
				currentAxisGradient.GradientName = textEditGradientName.Text.Trim();
				currentAxisGradient.GradientDescription = textEditGradientMeaning.Text;
				dxErrorProviderGradiente.ClearErrors();
				if (ControlModus == 1)
				{
					if (!currentAxisObject.checkForValidAxisGradient(currentAxisGradient.GradientName))
					{
						System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Der Gradientenname ist bereits vorhanden! Abbruch des Vorgangs...");
						return;
					}
					currentAxisObject.axisGradients.Add(currentAxisGradient);
					xctrlEasyAMAchsen._Instance.refreshTreeView(currentAxisGradient, true);
				}
				MainForm._Instance.clearControlsDockPanel(false);
			}
			else
			{
				dxErrorProviderGradiente.SetError(textEditGradientName, "Bitte geben Sie einen gültigen Namen an");
			}
		}

		public void setImages()
		{
			barButtonItemGradienteErzeugen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("addEdd.png", true, 24, 24);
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
			this.components = new System.ComponentModel.Container();
			this.layoutControlRegelquerschnitte = new DevExpress.XtraLayout.LayoutControl();
			this.textEditGradientMeaning = new DevExpress.XtraEditors.TextEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.barButtonItemGradienteErzeugen = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.textEditGradientName = new DevExpress.XtraEditors.TextEdit();
			this.textEditAktuelleAchse = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupGradiente = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemAktuelleAchse = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemGradiente = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemGradientMeaning = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.dxErrorProviderGradiente = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)this.layoutControlRegelquerschnitte).BeginInit();
			this.layoutControlRegelquerschnitte.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.textEditGradientMeaning.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.barManager1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditGradientName.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditAktuelleAchse.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroupGradiente).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemAktuelleAchse).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemGradiente).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemGradientMeaning).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dxErrorProviderGradiente).BeginInit();
			base.SuspendLayout();
			this.layoutControlRegelquerschnitte.AllowCustomization = false;
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditGradientMeaning);
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditGradientName);
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditAktuelleAchse);
			this.layoutControlRegelquerschnitte.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlRegelquerschnitte.Location = new System.Drawing.Point(0, 22);
			this.layoutControlRegelquerschnitte.Name = "layoutControlRegelquerschnitte";
			this.layoutControlRegelquerschnitte.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(806, 218, 250, 350);
			this.layoutControlRegelquerschnitte.Root = this.layoutControlGroup1;
			this.layoutControlRegelquerschnitte.Size = new System.Drawing.Size(333, 620);
			this.layoutControlRegelquerschnitte.TabIndex = 4;
			this.layoutControlRegelquerschnitte.Text = "layoutControlDetailachse";
			this.textEditGradientMeaning.Location = new System.Drawing.Point(114, 93);
			this.textEditGradientMeaning.MenuManager = this.barManager1;
			this.textEditGradientMeaning.Name = "textEditGradientMeaning";
			this.textEditGradientMeaning.Size = new System.Drawing.Size(200, 20);
			this.textEditGradientMeaning.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditGradientMeaning.TabIndex = 6;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[1] { this.bar2 });
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[1] { this.barButtonItemGradienteErzeugen });
			this.barManager1.MainMenu = this.bar2;
			this.barManager1.MaxItemId = 7;
			this.barManager1.SharedImageCollectionImageSizeMode = DevExpress.Utils.SharedImageCollectionImageSizeMode.Large;
			this.bar2.BarName = "Benutzerdefiniert 1";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[1] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemGradienteErzeugen) });
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Benutzerdefiniert 1";
			this.barButtonItemGradienteErzeugen.Border = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.barButtonItemGradienteErzeugen.Caption = "Gradiente erzeugen";
			this.barButtonItemGradienteErzeugen.Id = 3;
			this.barButtonItemGradienteErzeugen.Name = "barButtonItemGradienteErzeugen";
			this.barButtonItemGradienteErzeugen.ShowCaptionOnBar = false;
			this.barButtonItemGradienteErzeugen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemGradiente_ItemClick);
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(333, 22);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 642);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(333, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 620);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(333, 22);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 620);
			this.textEditGradientName.Location = new System.Drawing.Point(114, 69);
			this.textEditGradientName.Name = "textEditGradientName";
			this.textEditGradientName.Size = new System.Drawing.Size(200, 20);
			this.textEditGradientName.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditGradientName.TabIndex = 5;
			this.textEditAktuelleAchse.Enabled = false;
			this.textEditAktuelleAchse.Location = new System.Drawing.Point(114, 45);
			this.textEditAktuelleAchse.Name = "textEditAktuelleAchse";
			this.textEditAktuelleAchse.Size = new System.Drawing.Size(200, 20);
			this.textEditAktuelleAchse.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditAktuelleAchse.TabIndex = 4;
			this.layoutControlGroup1.CustomizationFormText = "Haupt-Layout";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[2] { this.layoutControlGroupGradiente, this.emptySpaceItem1 });
			this.layoutControlGroup1.Name = "Haupt-Layout";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 10);
			this.layoutControlGroup1.Size = new System.Drawing.Size(333, 620);
			this.layoutControlGroup1.TextVisible = false;
			this.layoutControlGroupGradiente.CustomizationFormText = "DetailsAchse";
			this.layoutControlGroupGradiente.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[3] { this.layoutControlItemAktuelleAchse, this.layoutControlItemGradiente, this.layoutControlItemGradientMeaning });
			this.layoutControlGroupGradiente.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupGradiente.Name = "layoutControlGroupGradiente";
			this.layoutControlGroupGradiente.Size = new System.Drawing.Size(323, 117);
			this.layoutControlGroupGradiente.Text = "Gradiente";
			this.layoutControlItemAktuelleAchse.Control = this.textEditAktuelleAchse;
			this.layoutControlItemAktuelleAchse.CustomizationFormText = "Aktuelle Achse";
			this.layoutControlItemAktuelleAchse.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemAktuelleAchse.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemAktuelleAchse.MinSize = new System.Drawing.Size(140, 24);
			this.layoutControlItemAktuelleAchse.Name = "layoutControlItemAktuelleAchse";
			this.layoutControlItemAktuelleAchse.Size = new System.Drawing.Size(299, 24);
			this.layoutControlItemAktuelleAchse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemAktuelleAchse.Text = "Aktuelle Achse";
			this.layoutControlItemAktuelleAchse.TextSize = new System.Drawing.Size(83, 13);
			this.layoutControlItemGradiente.Control = this.textEditGradientName;
			this.layoutControlItemGradiente.CustomizationFormText = "Gradient:";
			this.layoutControlItemGradiente.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemGradiente.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemGradiente.MinSize = new System.Drawing.Size(110, 24);
			this.layoutControlItemGradiente.Name = "layoutControlItemGradiente";
			this.layoutControlItemGradiente.Size = new System.Drawing.Size(299, 24);
			this.layoutControlItemGradiente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemGradiente.Text = "Gradient:";
			this.layoutControlItemGradiente.TextSize = new System.Drawing.Size(83, 13);
			this.layoutControlItemGradientMeaning.Control = this.textEditGradientMeaning;
			this.layoutControlItemGradientMeaning.CustomizationFormText = "Beschreibung:";
			this.layoutControlItemGradientMeaning.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemGradientMeaning.Name = "layoutControlItemGradientMeaning";
			this.layoutControlItemGradientMeaning.Size = new System.Drawing.Size(299, 24);
			this.layoutControlItemGradientMeaning.Text = "Beschreibung:";
			this.layoutControlItemGradientMeaning.TextSize = new System.Drawing.Size(83, 13);
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 117);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(323, 483);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			this.dxErrorProviderGradiente.ContainerControl = this;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.layoutControlRegelquerschnitte);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = "xctrlEasyAMGradienten";
			base.Size = new System.Drawing.Size(333, 642);
			base.Load += new System.EventHandler(xctrlEasyAMRegelquerschnitte_Load);
			((System.ComponentModel.ISupportInitialize)this.layoutControlRegelquerschnitte).EndInit();
			this.layoutControlRegelquerschnitte.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.textEditGradientMeaning.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.barManager1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditGradientName.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditAktuelleAchse.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroupGradiente).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemAktuelleAchse).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemGradiente).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemGradientMeaning).EndInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dxErrorProviderGradiente).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
