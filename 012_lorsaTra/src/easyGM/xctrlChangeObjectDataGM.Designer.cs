using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using lorsaTra.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace lorsaTra.easyGM
{
	public class xctrlChangeObjectDataGM : xctrlEditObjectDataBase
	{
		private IContainer components = null;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private ComboBoxEdit comboBoxEdit_AreaCalculationMode;

		private LayoutControlItem lci_AreaCalculationMode;

		private ComboBoxEdit comboBoxEdit_DisplayPosFlagDisplay;

		private ComboBoxEdit comboBoxEdit_ColorSoruce;

		private ComboBoxEdit comboBoxEdit_DisplayName;

		private ColorEdit colorEdit_ObjectColor;

		private LayoutControlGroup lcg_AreaCalculaionMode;

		private LayoutControlGroup lcg_PosFlag;

		private LayoutControlItem lci_DisplayPosFlagDisplay;

		private LayoutControlItem lci_DisplayPosFlagName;

		private LayoutControlGroup lcg_Darstellung;

		private LayoutControlItem lci_ColorSource;

		private LayoutControlItem lci_ObjectColor;

		private ComboBoxEdit comboBoxEdit_DisplayPosFlagPositionAmount;

		private ComboBoxEdit comboBoxEdit_DisplayPosFlagArea;

		private ComboBoxEdit comboBoxEdit_DisplayPosFlagSurface;

		private ComboBoxEdit comboBoxEdit_DisplayPosFlagSecondName;

		private LayoutControlItem lci_DisplayPosFlagSecondName;

		private LayoutControlItem lci_DisplayPosFlagSurface;

		private LayoutControlItem lci_DisplayPosFlagArea;

		private LayoutControlItem lci_DisplayPosFlagPositionAmount;

		private ComboBoxEdit comboBoxEdit_DisplayPosFlagCalculationData;

		private LayoutControlItem lci_DisplayPosFlagCalculationData;

		private SimpleButton but_Abort;

		private SimpleButton but_Okay;

		private LayoutControlGroup lcg_Actions;

		private LayoutControlItem layoutControlItem3;

		private LayoutControlItem layoutControlItem4;

		private SimpleButton but_ResetColorPick;

		private LayoutControlItem lci_ResetColorPick;

		private SimpleButton but_AngleClear;

		private SimpleButton but_AnglePick;

		private LayoutControlItem lci_But_AnglePick;

		private LayoutControlItem lci_but_AngleClear;

		private TextEdit textEdit_Angle;

		private LayoutControlItem lci_Angle;

		private ColorEdit colorEdit_PosFlagColor;

		private LayoutControlItem lci_PosFlagColor;

		private SimpleButton but_ResetPosFlagColorPick;

		private LayoutControlItem lci_ResetPosFlagColorPick;

		private ComboBoxEdit comboBoxEdit_SegmentLabeling;

		private LayoutControlItem lci_SegmentLabeling;

		private TextEdit textEdit_ArchRisePrefix;

		private ComboBoxEdit comboBoxEdit_ArchRise;

		private LayoutControlItem lci_ArchRise;

		private LayoutControlItem lci_ArchRisePrefix;

		private LayoutControlGroup layoutControlGroup2;

		private Dictionary<string, BaseEdit> gmObjectEditControlsDictionary = new Dictionary<string, BaseEdit>();

		private Dictionary<string, BaseEdit> posFlagEditControlsDictionary = new Dictionary<string, BaseEdit>();

		private EmptySpaceItem emptySpaceItem1;

		public xctrlChangeObjectDataGM()
		{
			InitializeComponent();
			setUpComboBoxEditCalculationModeDef(comboBoxEdit_AreaCalculationMode);
			registerGMObjectEditControl(comboBoxEdit_AreaCalculationMode);
			setUpComboboxEditDisplayOption(comboBoxEdit_DisplayPosFlagDisplay);
			registerPosFlagEditControl(comboBoxEdit_DisplayPosFlagDisplay);
			setUpComboboxEditDisplayOption(comboBoxEdit_DisplayName);
			registerPosFlagEditControl(comboBoxEdit_DisplayName);
			setUpComboboxEditDisplayOption(comboBoxEdit_DisplayPosFlagSecondName);
			registerPosFlagEditControl(comboBoxEdit_DisplayPosFlagSecondName);
			setUpComboboxEditDisplayOption(comboBoxEdit_DisplayPosFlagSurface);
			registerPosFlagEditControl(comboBoxEdit_DisplayPosFlagSurface);
			setUpComboboxEditDisplayOption(comboBoxEdit_DisplayPosFlagArea);
			registerPosFlagEditControl(comboBoxEdit_DisplayPosFlagArea);
			setUpComboboxEditDisplayOption(comboBoxEdit_DisplayPosFlagPositionAmount);
			registerPosFlagEditControl(comboBoxEdit_DisplayPosFlagPositionAmount);
			setUpComboboxEditDisplayOption(comboBoxEdit_DisplayPosFlagCalculationData);
			registerPosFlagEditControl(comboBoxEdit_DisplayPosFlagCalculationData);
			RegisterAndSetupTextEdit(textEdit_Angle);
			registerPosFlagEditControl(textEdit_Angle);
			RegisterAndSetupColorEdit(colorEdit_PosFlagColor);
			registerPosFlagEditControl(colorEdit_PosFlagColor);
			setUpComboBoxEditColorSourceDef(comboBoxEdit_ColorSoruce);
			registerGMObjectEditControl(comboBoxEdit_ColorSoruce);
			RegisterAndSetupColorEdit(colorEdit_ObjectColor);
			registerGMObjectEditControl(colorEdit_ObjectColor);
			defaultColor = colorEdit_ObjectColor.Color;
			setUpComboBoxEditSegmentLabelingDef(comboBoxEdit_SegmentLabeling);
			registerGMObjectEditControl(comboBoxEdit_SegmentLabeling);
			setUpComboboxEditDisplayOption(comboBoxEdit_ArchRise);
			registerGMObjectEditControl(comboBoxEdit_ArchRise);
			RegisterAndSetupTextEdit(textEdit_ArchRisePrefix);
			registerGMObjectEditControl(textEdit_ArchRisePrefix);
		}

		protected override void setIcons()
		{
			but_Okay.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(calvaTec.gmImageSource._Instance.OkayImageName, true, 24, 24);
			but_Abort.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(calvaTec.gmImageSource._Instance.AbortImageName, true, 24, 24);
			but_ResetColorPick.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(calvaTec.gmImageSource._Instance.ResetColorImageName, true, 24, 24);
			but_ResetPosFlagColorPick.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(calvaTec.gmImageSource._Instance.ResetColorImageName, true, 24, 24);
			but_AnglePick.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(calvaTec.gmImageSource._Instance.PickAngleImageName, true, 24, 24);
			but_AngleClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(calvaTec.gmImageSource._Instance.ResetLinkTextImageName, true, 24, 24);
		}

		protected override void CalculateAngle(global::GeometrieManager.GeoObjectPolyline3D polyline)
		{
			if (polyline.PL.Count > 1)
			{
				solsaBex.InterfacePointBase s_living_point = polyline.PL[polyline.PL.Count - 2];
				solsaBex.InterfacePointBase e_living_point = polyline.PL[polyline.PL.Count - 1];
				double num = global::GeometrieManager.GeoTool.Get().PointDirection(s_living_point, e_living_point) * 180.0 / Math.PI;
				textEdit_Angle.Text = $"{num}";
			}
		}

		protected override void ApplyChanges(List<BaseEdit> changedEditors)
		{
			List<BaseEdit> changedPosFlagEditors;
			ReceiveAllEditors(changedEditors, posFlagEditControlsDictionary, out changedPosFlagEditors);
			List<BaseEdit> changedGMObjectEditors;
			ReceiveAllEditors(changedEditors, gmObjectEditControlsDictionary, out changedGMObjectEditors);
			torvaRel.PosFlagOptionsGMTransfer changedPosFlagData = createDataForPosFlagExchange(changedPosFlagEditors);
			calvaTec.DataStructures.gmObjectArea.ChangedObjectDataAreaTransfer changedObjectData = createDataForGMAreaDataExchange(changedGMObjectEditors);
			calvaTec.gmModuleInterface._Instance.GetActiveObjectList().ForEach(delegate(calvaTec.DataStructures.gmObjectBase gmObject)
			{
				gmObject.SetChangedObjectData(new List<solsaBex.IGlobelDataTransferable>
			{
				changedPosFlagData,
				changedObjectData
			});
			});
			calvaTec.gmModuleInterface._Instance.RefreshCompleteGraphic();
		}

		private void registerGMObjectEditControl(BaseEdit comboBoxEdit)
		{
			gmObjectEditControlsDictionary.Add(comboBoxEdit.Name, comboBoxEdit);
		}

		private void registerPosFlagEditControl(BaseEdit comboBoxEdit)
		{
			posFlagEditControlsDictionary.Add(comboBoxEdit.Name, comboBoxEdit);
		}

		private void setUpComboboxEditDisplayOption(ComboBoxEdit comboBoxEdit)
		{
			Type type = typeof(calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef);
			RegisterAndSetupComboboxEdit(comboBoxEdit, type);
		}

		private void setUpComboBoxEditColorSourceDef(ComboBoxEdit comboBoxEdit)
		{
			Type type = typeof(calvaTec.DataStructures.gmObjectBase.ColorSourceDef);
			RegisterAndSetupComboboxEdit(comboBoxEdit, type);
		}

		private void setUpComboBoxEditCalculationModeDef(ComboBoxEdit comboBoxEdit)
		{
			Type type = typeof(calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef);
			List<Enum> list = new List<Enum>();
			list.Add(calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef.Elling);
			list.Add(calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef.Triangulation);
			RegisterAndSetupComboboxEdit(comboBoxEdit, type, list);
		}

		private void setUpComboBoxEditSegmentLabelingDef(ComboBoxEdit comboBoxEdit)
		{
			Type type = typeof(calvaTec.DataStructures.gmObjectBase.SegmentLabelState);
			RegisterAndSetupComboboxEdit(comboBoxEdit, type);
		}

		private calvaTec.DataStructures.gmObjectArea.ChangedObjectDataAreaTransfer createDataForGMAreaDataExchange(List<BaseEdit> changedGMObjectEditors)
		{
			calvaTec.DataStructures.gmObjectArea.ChangedObjectDataAreaTransfer changedObjectDataAreaTransfer = new calvaTec.DataStructures.gmObjectArea.ChangedObjectDataAreaTransfer();
			if (changedGMObjectEditors.Contains(comboBoxEdit_AreaCalculationMode))
			{
				changedObjectDataAreaTransfer.Areamode = ((calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef)comboBoxEdit_AreaCalculationMode.SelectedItem);
			}
			if (changedGMObjectEditors.Contains(comboBoxEdit_ColorSoruce))
			{
				changedObjectDataAreaTransfer.ColorSource = ((calvaTec.DataStructures.gmObjectBase.ColorSourceDef)comboBoxEdit_ColorSoruce.SelectedItem);
			}
			if (changedGMObjectEditors.Contains(colorEdit_ObjectColor))
			{
				changedObjectDataAreaTransfer.UserColor = colorEdit_ObjectColor.Color;
			}
			if (changedGMObjectEditors.Contains(comboBoxEdit_SegmentLabeling))
			{
				changedObjectDataAreaTransfer.SegmentLabeling = ((calvaTec.DataStructures.gmObjectBase.SegmentLabelState)comboBoxEdit_SegmentLabeling.SelectedItem);
			}
			if (changedGMObjectEditors.Contains(comboBoxEdit_ArchRise))
			{
				changedObjectDataAreaTransfer.ArchRise = ((calvaTec.DataStructures.gmObjectBase.DisplayPosflagDef)comboBoxEdit_ArchRise.SelectedItem);
			}
			if (changedGMObjectEditors.Contains(textEdit_ArchRisePrefix) && !string.IsNullOrWhiteSpace(textEdit_ArchRisePrefix.Text) && textEdit_ArchRisePrefix.Text.Length <= 3)
			{
				changedObjectDataAreaTransfer.ArchRisePrefix = textEdit_ArchRisePrefix.Text;
			}
			return changedObjectDataAreaTransfer;
		}

		private torvaRel.PosFlagOptionsGMTransfer createDataForPosFlagExchange(List<BaseEdit> changedPosFlagEditors)
		{
			torvaRel.PosFlagOptionsGMTransfer posFlagOptionsGMTransfer = new torvaRel.PosFlagOptionsGMTransfer();
			if (changedPosFlagEditors.Contains(comboBoxEdit_DisplayPosFlagDisplay))
			{
				posFlagOptionsGMTransfer.DisplayPosFlag = ((torvaRel.DisplayOption)comboBoxEdit_DisplayPosFlagDisplay.SelectedItem);
			}
			if (changedPosFlagEditors.Contains(comboBoxEdit_DisplayName))
			{
				posFlagOptionsGMTransfer.DisplayPosFlagName = ((torvaRel.DisplayOption)comboBoxEdit_DisplayName.SelectedItem);
			}
			if (changedPosFlagEditors.Contains(comboBoxEdit_DisplayPosFlagSecondName))
			{
				posFlagOptionsGMTransfer.DisplayPosFlagSecondName = ((torvaRel.DisplayOption)comboBoxEdit_DisplayPosFlagSecondName.SelectedItem);
			}
			if (changedPosFlagEditors.Contains(comboBoxEdit_DisplayPosFlagSurface))
			{
				posFlagOptionsGMTransfer.DisplayPosFlagSurface = ((torvaRel.DisplayOption)comboBoxEdit_DisplayPosFlagSurface.SelectedItem);
			}
			if (changedPosFlagEditors.Contains(comboBoxEdit_DisplayPosFlagArea))
			{
				posFlagOptionsGMTransfer.DisplayPosFlagArea = ((torvaRel.DisplayOption)comboBoxEdit_DisplayPosFlagArea.SelectedItem);
			}
			if (changedPosFlagEditors.Contains(comboBoxEdit_DisplayPosFlagPositionAmount))
			{
				posFlagOptionsGMTransfer.DisplayPosFlagPositionAmount = ((torvaRel.DisplayOption)comboBoxEdit_DisplayPosFlagPositionAmount.SelectedItem);
			}
			if (changedPosFlagEditors.Contains(comboBoxEdit_DisplayPosFlagCalculationData))
			{
				posFlagOptionsGMTransfer.DisplayPosFlagCalculationData = ((torvaRel.DisplayOption)comboBoxEdit_DisplayPosFlagCalculationData.SelectedItem);
			}
			if (changedPosFlagEditors.Contains(textEdit_Angle))
			{
				posFlagOptionsGMTransfer.PosFlagRotation = double.Parse(textEdit_Angle.Text) * Math.PI / 180.0;
			}
			if (changedPosFlagEditors.Contains(colorEdit_PosFlagColor))
			{
				posFlagOptionsGMTransfer.PosFlagColor = colorEdit_PosFlagColor.Color;
			}
			return posFlagOptionsGMTransfer;
		}

		private void but_Okay_Click(object sender, EventArgs e)
		{
			List<BaseEdit> changedEditors = GetChangedEditors();
			if (changedEditors.Count == 0)
			{
				return;
			}
			if (DialogResult.Yes != AskUserForConsent())
			{
				return;
			}
			SetCursor(Cursors.WaitCursor);
			ApplyChanges(changedEditors);
			SetCursor(Cursors.Default);
			ClosePanel();
		}

		private void but_Abort_Click(object sender, EventArgs e)
		{
			ClosePanel();
		}

		private void colorEdit_ObjectColor_Modified(object sender, EventArgs e)
		{
			setColorRestButtonVisible(lci_ResetColorPick);
		}

		private void but_ResetColorPick_Click(object sender, EventArgs e)
		{
			resetColorEdit(colorEdit_ObjectColor, lci_ResetColorPick);
		}

		private void but_ResetPosFlagColorPick_Click(object sender, EventArgs e)
		{
			resetColorEdit(colorEdit_PosFlagColor, lci_ResetPosFlagColorPick);
		}

		private void colorEdit_PosFlagColor_Modified(object sender, EventArgs e)
		{
			setColorRestButtonVisible(lci_ResetPosFlagColorPick);
		}

		private void textEditAngle_TextChanged(object sender, EventArgs e)
		{
			if (textEdit_Angle.Text != string.Empty)
			{
				setTextRestButtonVisible(lci_but_AngleClear);
			}
		}

		private void but_AngleClear_Click(object sender, EventArgs e)
		{
			resetTextEdit(textEdit_Angle, but_AnglePick, lci_but_AngleClear);
		}

		private void but_AnglePick_Click(object sender, EventArgs e)
		{
			PickAngle(true);
			setTextRestButtonVisible(lci_but_AngleClear);
		}

		private void textEdit_ArchRisePrefix_EditValueChanged(object sender, EventArgs e)
		{
			if (textEdit_ArchRisePrefix.Text.Length <= 3)
			{
				textEdit_ArchRisePrefix.ErrorText = "";
			}
			else
			{
				textEdit_ArchRisePrefix.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
				textEdit_ArchRisePrefix.ErrorText = "Das Präfix darf maximal 3 Buchstaben enthalten!";
			}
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
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_ArchRisePrefix = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit_ArchRise = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_SegmentLabeling = new DevExpress.XtraEditors.ComboBoxEdit();
			this.but_ResetPosFlagColorPick = new DevExpress.XtraEditors.SimpleButton();
			this.colorEdit_PosFlagColor = new DevExpress.XtraEditors.ColorEdit();
			this.comboBoxEdit_ColorSoruce = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_Angle = new DevExpress.XtraEditors.TextEdit();
			this.but_AngleClear = new DevExpress.XtraEditors.SimpleButton();
			this.but_AnglePick = new DevExpress.XtraEditors.SimpleButton();
			this.but_ResetColorPick = new DevExpress.XtraEditors.SimpleButton();
			this.but_Abort = new DevExpress.XtraEditors.SimpleButton();
			this.but_Okay = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEdit_DisplayPosFlagCalculationData = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_DisplayPosFlagPositionAmount = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_DisplayPosFlagArea = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_DisplayPosFlagSurface = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_DisplayPosFlagSecondName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_DisplayPosFlagDisplay = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_DisplayName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_AreaCalculationMode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.colorEdit_ObjectColor = new DevExpress.XtraEditors.ColorEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lcg_AreaCalculaionMode = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lci_AreaCalculationMode = new DevExpress.XtraLayout.LayoutControlItem();
			this.lcg_PosFlag = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lci_DisplayPosFlagDisplay = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_DisplayPosFlagName = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_DisplayPosFlagSecondName = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_DisplayPosFlagSurface = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_DisplayPosFlagArea = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_DisplayPosFlagPositionAmount = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_DisplayPosFlagCalculationData = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_Angle = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_But_AnglePick = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_but_AngleClear = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_PosFlagColor = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ResetPosFlagColorPick = new DevExpress.XtraLayout.LayoutControlItem();
			this.lcg_Darstellung = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lci_ColorSource = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ObjectColor = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_SegmentLabeling = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ResetColorPick = new DevExpress.XtraLayout.LayoutControlItem();
			this.lcg_Actions = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lci_ArchRise = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ArchRisePrefix = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControl1.BeginInit();
			this.layoutControl1.SuspendLayout();
			this.textEdit_ArchRisePrefix.Properties.BeginInit();
			this.comboBoxEdit_ArchRise.Properties.BeginInit();
			this.comboBoxEdit_SegmentLabeling.Properties.BeginInit();
			this.colorEdit_PosFlagColor.Properties.BeginInit();
			this.comboBoxEdit_ColorSoruce.Properties.BeginInit();
			this.textEdit_Angle.Properties.BeginInit();
			this.comboBoxEdit_DisplayPosFlagCalculationData.Properties.BeginInit();
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Properties.BeginInit();
			this.comboBoxEdit_DisplayPosFlagArea.Properties.BeginInit();
			this.comboBoxEdit_DisplayPosFlagSurface.Properties.BeginInit();
			this.comboBoxEdit_DisplayPosFlagSecondName.Properties.BeginInit();
			this.comboBoxEdit_DisplayPosFlagDisplay.Properties.BeginInit();
			this.comboBoxEdit_DisplayName.Properties.BeginInit();
			this.comboBoxEdit_AreaCalculationMode.Properties.BeginInit();
			this.colorEdit_ObjectColor.Properties.BeginInit();
			this.layoutControlGroup1.BeginInit();
			this.lcg_AreaCalculaionMode.BeginInit();
			this.lci_AreaCalculationMode.BeginInit();
			this.lcg_PosFlag.BeginInit();
			this.lci_DisplayPosFlagDisplay.BeginInit();
			this.lci_DisplayPosFlagName.BeginInit();
			this.lci_DisplayPosFlagSecondName.BeginInit();
			this.lci_DisplayPosFlagSurface.BeginInit();
			this.lci_DisplayPosFlagArea.BeginInit();
			this.lci_DisplayPosFlagPositionAmount.BeginInit();
			this.lci_DisplayPosFlagCalculationData.BeginInit();
			this.lci_Angle.BeginInit();
			this.lci_But_AnglePick.BeginInit();
			this.lci_but_AngleClear.BeginInit();
			this.lci_PosFlagColor.BeginInit();
			this.lci_ResetPosFlagColorPick.BeginInit();
			this.lcg_Darstellung.BeginInit();
			this.lci_ColorSource.BeginInit();
			this.lci_ObjectColor.BeginInit();
			this.lci_SegmentLabeling.BeginInit();
			this.lci_ResetColorPick.BeginInit();
			this.lcg_Actions.BeginInit();
			this.layoutControlItem3.BeginInit();
			this.layoutControlItem4.BeginInit();
			this.layoutControlGroup2.BeginInit();
			this.lci_ArchRise.BeginInit();
			this.lci_ArchRisePrefix.BeginInit();
			this.emptySpaceItem1.BeginInit();
			base.SuspendLayout();
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.textEdit_ArchRisePrefix);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_ArchRise);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_SegmentLabeling);
			this.layoutControl1.Controls.Add(this.but_ResetPosFlagColorPick);
			this.layoutControl1.Controls.Add(this.colorEdit_PosFlagColor);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_ColorSoruce);
			this.layoutControl1.Controls.Add(this.textEdit_Angle);
			this.layoutControl1.Controls.Add(this.but_AngleClear);
			this.layoutControl1.Controls.Add(this.but_AnglePick);
			this.layoutControl1.Controls.Add(this.but_ResetColorPick);
			this.layoutControl1.Controls.Add(this.but_Abort);
			this.layoutControl1.Controls.Add(this.but_Okay);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_DisplayPosFlagCalculationData);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_DisplayPosFlagPositionAmount);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_DisplayPosFlagArea);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_DisplayPosFlagSurface);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_DisplayPosFlagSecondName);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_DisplayPosFlagDisplay);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_DisplayName);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_AreaCalculationMode);
			this.layoutControl1.Controls.Add(this.colorEdit_ObjectColor);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(727, 159, 648, 608);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(350, 554);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.textEdit_ArchRisePrefix.EditValue = "";
			this.textEdit_ArchRisePrefix.Location = new System.Drawing.Point(159, 516);
			this.textEdit_ArchRisePrefix.Name = "textEdit_ArchRisePrefix";
			this.textEdit_ArchRisePrefix.Size = new System.Drawing.Size(150, 20);
			this.textEdit_ArchRisePrefix.StyleController = this.layoutControl1;
			this.textEdit_ArchRisePrefix.TabIndex = 28;
			this.textEdit_ArchRisePrefix.EditValueChanged += new System.EventHandler(textEdit_ArchRisePrefix_EditValueChanged);
			this.comboBoxEdit_ArchRise.Location = new System.Drawing.Point(159, 492);
			this.comboBoxEdit_ArchRise.Name = "comboBoxEdit_ArchRise";
			this.comboBoxEdit_ArchRise.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_ArchRise.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_ArchRise.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_ArchRise.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_ArchRise.StyleController = this.layoutControl1;
			this.comboBoxEdit_ArchRise.TabIndex = 27;
			this.comboBoxEdit_SegmentLabeling.Location = new System.Drawing.Point(159, 375);
			this.comboBoxEdit_SegmentLabeling.Name = "comboBoxEdit_SegmentLabeling";
			this.comboBoxEdit_SegmentLabeling.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_SegmentLabeling.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_SegmentLabeling.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_SegmentLabeling.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_SegmentLabeling.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_SegmentLabeling.StyleController = this.layoutControl1;
			this.comboBoxEdit_SegmentLabeling.TabIndex = 26;
			this.but_ResetPosFlagColorPick.Location = new System.Drawing.Point(287, 306);
			this.but_ResetPosFlagColorPick.Name = "but_ResetPosFlagColorPick";
			this.but_ResetPosFlagColorPick.Size = new System.Drawing.Size(22, 20);
			this.but_ResetPosFlagColorPick.StyleController = this.layoutControl1;
			toolTipItem1.Text = "Farbe zurücksetzen";
			superToolTip1.Items.Add(toolTipItem1);
			this.but_ResetPosFlagColorPick.SuperTip = superToolTip1;
			this.but_ResetPosFlagColorPick.TabIndex = 25;
			this.but_ResetPosFlagColorPick.Click += new System.EventHandler(but_ResetPosFlagColorPick_Click);
			this.colorEdit_PosFlagColor.EditValue = System.Drawing.Color.Empty;
			this.colorEdit_PosFlagColor.Location = new System.Drawing.Point(159, 306);
			this.colorEdit_PosFlagColor.Name = "colorEdit_PosFlagColor";
			this.colorEdit_PosFlagColor.Properties.AutoHeight = false;
			this.colorEdit_PosFlagColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.colorEdit_PosFlagColor.Size = new System.Drawing.Size(124, 20);
			this.colorEdit_PosFlagColor.StyleController = this.layoutControl1;
			this.colorEdit_PosFlagColor.TabIndex = 24;
			this.colorEdit_PosFlagColor.Modified += new System.EventHandler(colorEdit_PosFlagColor_Modified);
			this.comboBoxEdit_ColorSoruce.Location = new System.Drawing.Point(159, 399);
			this.comboBoxEdit_ColorSoruce.Name = "comboBoxEdit_ColorSoruce";
			this.comboBoxEdit_ColorSoruce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_ColorSoruce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_ColorSoruce.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_ColorSoruce.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_ColorSoruce.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_ColorSoruce.StyleController = this.layoutControl1;
			this.comboBoxEdit_ColorSoruce.TabIndex = 7;
			this.textEdit_Angle.Enabled = false;
			this.textEdit_Angle.Location = new System.Drawing.Point(159, 282);
			this.textEdit_Angle.Name = "textEdit_Angle";
			this.textEdit_Angle.Properties.AutoHeight = false;
			this.textEdit_Angle.Size = new System.Drawing.Size(98, 20);
			this.textEdit_Angle.StyleController = this.layoutControl1;
			this.textEdit_Angle.TabIndex = 23;
			this.textEdit_Angle.TextChanged += new System.EventHandler(textEditAngle_TextChanged);
			this.but_AngleClear.Location = new System.Drawing.Point(287, 282);
			this.but_AngleClear.Name = "but_AngleClear";
			this.but_AngleClear.Size = new System.Drawing.Size(22, 20);
			this.but_AngleClear.StyleController = this.layoutControl1;
			this.but_AngleClear.TabIndex = 22;
			this.but_AngleClear.Click += new System.EventHandler(but_AngleClear_Click);
			this.but_AnglePick.Location = new System.Drawing.Point(261, 282);
			this.but_AnglePick.Name = "but_AnglePick";
			this.but_AnglePick.Size = new System.Drawing.Size(22, 20);
			this.but_AnglePick.StyleController = this.layoutControl1;
			this.but_AnglePick.TabIndex = 21;
			this.but_AnglePick.Click += new System.EventHandler(but_AnglePick_Click);
			this.but_ResetColorPick.Location = new System.Drawing.Point(287, 423);
			this.but_ResetColorPick.Name = "but_ResetColorPick";
			this.but_ResetColorPick.Size = new System.Drawing.Size(22, 20);
			this.but_ResetColorPick.StyleController = this.layoutControl1;
			toolTipItem2.Text = "Farbe zurücksetzen";
			superToolTip2.Items.Add(toolTipItem2);
			this.but_ResetColorPick.SuperTip = superToolTip2;
			this.but_ResetColorPick.TabIndex = 19;
			this.but_ResetColorPick.Click += new System.EventHandler(but_ResetColorPick_Click);
			this.but_Abort.Location = new System.Drawing.Point(172, 585);
			this.but_Abort.Name = "but_Abort";
			this.but_Abort.Size = new System.Drawing.Size(137, 22);
			this.but_Abort.StyleController = this.layoutControl1;
			this.but_Abort.TabIndex = 18;
			this.but_Abort.Text = "Abbrechen";
			this.but_Abort.Click += new System.EventHandler(but_Abort_Click);
			this.but_Okay.Location = new System.Drawing.Point(24, 585);
			this.but_Okay.Name = "but_Okay";
			this.but_Okay.Size = new System.Drawing.Size(144, 22);
			this.but_Okay.StyleController = this.layoutControl1;
			this.but_Okay.TabIndex = 17;
			this.but_Okay.Text = "Übernehmen";
			this.but_Okay.Click += new System.EventHandler(but_Okay_Click);
			this.comboBoxEdit_DisplayPosFlagCalculationData.Location = new System.Drawing.Point(159, 258);
			this.comboBoxEdit_DisplayPosFlagCalculationData.Name = "comboBoxEdit_DisplayPosFlagCalculationData";
			this.comboBoxEdit_DisplayPosFlagCalculationData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_DisplayPosFlagCalculationData.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_DisplayPosFlagCalculationData.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_DisplayPosFlagCalculationData.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_DisplayPosFlagCalculationData.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_DisplayPosFlagCalculationData.StyleController = this.layoutControl1;
			this.comboBoxEdit_DisplayPosFlagCalculationData.TabIndex = 13;
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Location = new System.Drawing.Point(159, 234);
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Name = "comboBoxEdit_DisplayPosFlagPositionAmount";
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_DisplayPosFlagPositionAmount.StyleController = this.layoutControl1;
			this.comboBoxEdit_DisplayPosFlagPositionAmount.TabIndex = 12;
			this.comboBoxEdit_DisplayPosFlagArea.Location = new System.Drawing.Point(159, 210);
			this.comboBoxEdit_DisplayPosFlagArea.Name = "comboBoxEdit_DisplayPosFlagArea";
			this.comboBoxEdit_DisplayPosFlagArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_DisplayPosFlagArea.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_DisplayPosFlagArea.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_DisplayPosFlagArea.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_DisplayPosFlagArea.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_DisplayPosFlagArea.StyleController = this.layoutControl1;
			this.comboBoxEdit_DisplayPosFlagArea.TabIndex = 11;
			this.comboBoxEdit_DisplayPosFlagSurface.Location = new System.Drawing.Point(159, 186);
			this.comboBoxEdit_DisplayPosFlagSurface.Name = "comboBoxEdit_DisplayPosFlagSurface";
			this.comboBoxEdit_DisplayPosFlagSurface.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_DisplayPosFlagSurface.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_DisplayPosFlagSurface.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_DisplayPosFlagSurface.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_DisplayPosFlagSurface.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_DisplayPosFlagSurface.StyleController = this.layoutControl1;
			this.comboBoxEdit_DisplayPosFlagSurface.TabIndex = 10;
			this.comboBoxEdit_DisplayPosFlagSecondName.Location = new System.Drawing.Point(159, 162);
			this.comboBoxEdit_DisplayPosFlagSecondName.Name = "comboBoxEdit_DisplayPosFlagSecondName";
			this.comboBoxEdit_DisplayPosFlagSecondName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_DisplayPosFlagSecondName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_DisplayPosFlagSecondName.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_DisplayPosFlagSecondName.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_DisplayPosFlagSecondName.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_DisplayPosFlagSecondName.StyleController = this.layoutControl1;
			this.comboBoxEdit_DisplayPosFlagSecondName.TabIndex = 9;
			this.comboBoxEdit_DisplayPosFlagDisplay.Location = new System.Drawing.Point(159, 114);
			this.comboBoxEdit_DisplayPosFlagDisplay.Name = "comboBoxEdit_DisplayPosFlagDisplay";
			this.comboBoxEdit_DisplayPosFlagDisplay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_DisplayPosFlagDisplay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_DisplayPosFlagDisplay.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_DisplayPosFlagDisplay.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_DisplayPosFlagDisplay.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_DisplayPosFlagDisplay.StyleController = this.layoutControl1;
			this.comboBoxEdit_DisplayPosFlagDisplay.TabIndex = 5;
			this.comboBoxEdit_DisplayName.Location = new System.Drawing.Point(159, 138);
			this.comboBoxEdit_DisplayName.Name = "comboBoxEdit_DisplayName";
			this.comboBoxEdit_DisplayName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_DisplayName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_DisplayName.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_DisplayName.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_DisplayName.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_DisplayName.StyleController = this.layoutControl1;
			this.comboBoxEdit_DisplayName.TabIndex = 6;
			this.comboBoxEdit_AreaCalculationMode.Location = new System.Drawing.Point(159, 45);
			this.comboBoxEdit_AreaCalculationMode.Name = "comboBoxEdit_AreaCalculationMode";
			this.comboBoxEdit_AreaCalculationMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEdit_AreaCalculationMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_AreaCalculationMode.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboBoxEdit_Properties_CustomItemDisplayText);
			this.comboBoxEdit_AreaCalculationMode.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboBoxEdit_Properties_CustomDisplayText);
			this.comboBoxEdit_AreaCalculationMode.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit_AreaCalculationMode.StyleController = this.layoutControl1;
			this.comboBoxEdit_AreaCalculationMode.TabIndex = 4;
			this.colorEdit_ObjectColor.EditValue = System.Drawing.Color.Empty;
			this.colorEdit_ObjectColor.Location = new System.Drawing.Point(159, 423);
			this.colorEdit_ObjectColor.Name = "colorEdit_ObjectColor";
			this.colorEdit_ObjectColor.Properties.AutoHeight = false;
			this.colorEdit_ObjectColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.colorEdit_ObjectColor.Size = new System.Drawing.Size(124, 20);
			this.colorEdit_ObjectColor.StyleController = this.layoutControl1;
			this.colorEdit_ObjectColor.TabIndex = 8;
			this.colorEdit_ObjectColor.Modified += new System.EventHandler(colorEdit_ObjectColor_Modified);
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.lcg_AreaCalculaionMode,
				this.lcg_PosFlag,
				this.lcg_Darstellung,
				this.lcg_Actions,
				this.layoutControlGroup2,
				this.emptySpaceItem1
			});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(333, 655);
			this.layoutControlGroup1.TextVisible = false;
			this.lcg_AreaCalculaionMode.ExpandButtonVisible = true;
			this.lcg_AreaCalculaionMode.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.lci_AreaCalculationMode
			});
			this.lcg_AreaCalculaionMode.Location = new System.Drawing.Point(0, 0);
			this.lcg_AreaCalculaionMode.Name = "lcg_AreaCalculaionMode";
			this.lcg_AreaCalculaionMode.Size = new System.Drawing.Size(313, 69);
			this.lcg_AreaCalculaionMode.Text = "Berechnungsmodus";
			this.lci_AreaCalculationMode.Control = comboBoxEdit_AreaCalculationMode;
			this.lci_AreaCalculationMode.Location = new System.Drawing.Point(0, 0);
			this.lci_AreaCalculationMode.Name = "lci_AreaCalculationMode";
			this.lci_AreaCalculationMode.Size = new System.Drawing.Size(289, 24);
			this.lci_AreaCalculationMode.Text = "Modus";
			this.lci_AreaCalculationMode.TextSize = new System.Drawing.Size(123, 13);
			this.lcg_PosFlag.ExpandButtonVisible = true;
			this.lcg_PosFlag.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.lci_DisplayPosFlagDisplay,
				this.lci_DisplayPosFlagName,
				this.lci_DisplayPosFlagSecondName,
				this.lci_DisplayPosFlagSurface,
				this.lci_DisplayPosFlagArea,
				this.lci_DisplayPosFlagPositionAmount,
				this.lci_DisplayPosFlagCalculationData,
				this.lci_Angle,
				this.lci_But_AnglePick,
				this.lci_but_AngleClear,
				this.lci_PosFlagColor,
				this.lci_ResetPosFlagColorPick
			});
			this.lcg_PosFlag.Location = new System.Drawing.Point(0, 69);
			this.lcg_PosFlag.Name = "lcg_PosFlag";
			this.lcg_PosFlag.Size = new System.Drawing.Size(313, 261);
			this.lcg_PosFlag.Text = "Positionskennzeichen";
			this.lci_DisplayPosFlagDisplay.Control = comboBoxEdit_DisplayPosFlagDisplay;
			this.lci_DisplayPosFlagDisplay.Location = new System.Drawing.Point(0, 0);
			this.lci_DisplayPosFlagDisplay.Name = "lci_DisplayPosFlagDisplay";
			this.lci_DisplayPosFlagDisplay.Size = new System.Drawing.Size(289, 24);
			this.lci_DisplayPosFlagDisplay.Text = "Anzeigen";
			this.lci_DisplayPosFlagDisplay.TextSize = new System.Drawing.Size(123, 13);
			this.lci_DisplayPosFlagName.Control = comboBoxEdit_DisplayName;
			this.lci_DisplayPosFlagName.Location = new System.Drawing.Point(0, 24);
			this.lci_DisplayPosFlagName.Name = "lci_DisplayPosFlagName";
			this.lci_DisplayPosFlagName.Size = new System.Drawing.Size(289, 24);
			this.lci_DisplayPosFlagName.Text = "1. Bezeichnung";
			this.lci_DisplayPosFlagName.TextSize = new System.Drawing.Size(123, 13);
			this.lci_DisplayPosFlagSecondName.Control = comboBoxEdit_DisplayPosFlagSecondName;
			this.lci_DisplayPosFlagSecondName.Location = new System.Drawing.Point(0, 48);
			this.lci_DisplayPosFlagSecondName.Name = "lci_DisplayPosFlagSecondName";
			this.lci_DisplayPosFlagSecondName.Size = new System.Drawing.Size(289, 24);
			this.lci_DisplayPosFlagSecondName.Text = "2. Bezeichnung";
			this.lci_DisplayPosFlagSecondName.TextSize = new System.Drawing.Size(123, 13);
			this.lci_DisplayPosFlagSecondName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.lci_DisplayPosFlagSurface.Control = comboBoxEdit_DisplayPosFlagSurface;
			this.lci_DisplayPosFlagSurface.Location = new System.Drawing.Point(0, 72);
			this.lci_DisplayPosFlagSurface.Name = "lci_DisplayPosFlagSurface";
			this.lci_DisplayPosFlagSurface.Size = new System.Drawing.Size(289, 24);
			this.lci_DisplayPosFlagSurface.Text = "Oberfläche";
			this.lci_DisplayPosFlagSurface.TextSize = new System.Drawing.Size(123, 13);
			this.lci_DisplayPosFlagArea.Control = comboBoxEdit_DisplayPosFlagArea;
			this.lci_DisplayPosFlagArea.Location = new System.Drawing.Point(0, 96);
			this.lci_DisplayPosFlagArea.Name = "lci_DisplayPosFlagArea";
			this.lci_DisplayPosFlagArea.Size = new System.Drawing.Size(289, 24);
			this.lci_DisplayPosFlagArea.Text = "Flächenanteil";
			this.lci_DisplayPosFlagArea.TextSize = new System.Drawing.Size(123, 13);
			this.lci_DisplayPosFlagPositionAmount.Control = comboBoxEdit_DisplayPosFlagPositionAmount;
			this.lci_DisplayPosFlagPositionAmount.Location = new System.Drawing.Point(0, 120);
			this.lci_DisplayPosFlagPositionAmount.Name = "lci_DisplayPosFlagPositionAmount";
			this.lci_DisplayPosFlagPositionAmount.Size = new System.Drawing.Size(289, 24);
			this.lci_DisplayPosFlagPositionAmount.Text = "Mittlere Stärke";
			this.lci_DisplayPosFlagPositionAmount.TextSize = new System.Drawing.Size(123, 13);
			this.lci_DisplayPosFlagPositionAmount.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.lci_DisplayPosFlagCalculationData.Control = comboBoxEdit_DisplayPosFlagCalculationData;
			this.lci_DisplayPosFlagCalculationData.Location = new System.Drawing.Point(0, 144);
			this.lci_DisplayPosFlagCalculationData.Name = "lci_DisplayPosFlagCalculationData";
			this.lci_DisplayPosFlagCalculationData.Size = new System.Drawing.Size(289, 24);
			this.lci_DisplayPosFlagCalculationData.Text = "Schütt-/Verbaufaktoren";
			this.lci_DisplayPosFlagCalculationData.TextSize = new System.Drawing.Size(123, 13);
			this.lci_Angle.Control = textEdit_Angle;
			this.lci_Angle.Location = new System.Drawing.Point(0, 168);
			this.lci_Angle.Name = "lci_Angle";
			this.lci_Angle.Size = new System.Drawing.Size(237, 24);
			this.lci_Angle.Text = "Winkelingabe";
			this.lci_Angle.TextSize = new System.Drawing.Size(123, 13);
			this.lci_But_AnglePick.Control = but_AnglePick;
			this.lci_But_AnglePick.Location = new System.Drawing.Point(237, 168);
			this.lci_But_AnglePick.MaxSize = new System.Drawing.Size(26, 26);
			this.lci_But_AnglePick.MinSize = new System.Drawing.Size(26, 24);
			this.lci_But_AnglePick.Name = "lci_but_AnglePick";
			this.lci_But_AnglePick.Size = new System.Drawing.Size(26, 24);
			this.lci_But_AnglePick.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_But_AnglePick.TextSize = new System.Drawing.Size(0, 0);
			this.lci_But_AnglePick.TextVisible = false;
			this.lci_but_AngleClear.Control = but_AngleClear;
			this.lci_but_AngleClear.Location = new System.Drawing.Point(263, 168);
			this.lci_but_AngleClear.MaxSize = new System.Drawing.Size(26, 24);
			this.lci_but_AngleClear.MinSize = new System.Drawing.Size(26, 24);
			this.lci_but_AngleClear.Name = "lci_but_AngleClear";
			this.lci_but_AngleClear.Size = new System.Drawing.Size(26, 24);
			this.lci_but_AngleClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_but_AngleClear.TextSize = new System.Drawing.Size(0, 0);
			this.lci_but_AngleClear.TextVisible = false;
			this.lci_but_AngleClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.lci_PosFlagColor.Control = colorEdit_PosFlagColor;
			this.lci_PosFlagColor.Location = new System.Drawing.Point(0, 192);
			this.lci_PosFlagColor.MaxSize = new System.Drawing.Size(0, 24);
			this.lci_PosFlagColor.MinSize = new System.Drawing.Size(180, 24);
			this.lci_PosFlagColor.Name = "lci_PosFlagColor";
			this.lci_PosFlagColor.Size = new System.Drawing.Size(263, 24);
			this.lci_PosFlagColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_PosFlagColor.Text = "PK-Farbe";
			this.lci_PosFlagColor.TextSize = new System.Drawing.Size(123, 13);
			this.lci_ResetPosFlagColorPick.Control = but_ResetPosFlagColorPick;
			this.lci_ResetPosFlagColorPick.Location = new System.Drawing.Point(263, 192);
			this.lci_ResetPosFlagColorPick.Name = "lci_ResetPosFlagColorPick";
			this.lci_ResetPosFlagColorPick.Size = new System.Drawing.Size(26, 24);
			this.lci_ResetPosFlagColorPick.TextSize = new System.Drawing.Size(0, 0);
			this.lci_ResetPosFlagColorPick.TextVisible = false;
			this.lci_ResetPosFlagColorPick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.lcg_Darstellung.ExpandButtonVisible = true;
			this.lcg_Darstellung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.lci_ColorSource,
				this.lci_ObjectColor,
				this.lci_SegmentLabeling,
				this.lci_ResetColorPick
			});
			this.lcg_Darstellung.Location = new System.Drawing.Point(0, 330);
			this.lcg_Darstellung.Name = "lcg_Darstellung";
			this.lcg_Darstellung.Size = new System.Drawing.Size(313, 117);
			this.lcg_Darstellung.Text = "Einstellung der Objekte";
			this.lci_ColorSource.Control = comboBoxEdit_ColorSoruce;
			this.lci_ColorSource.Location = new System.Drawing.Point(0, 24);
			this.lci_ColorSource.Name = "lci_ColorSource";
			this.lci_ColorSource.Size = new System.Drawing.Size(289, 24);
			this.lci_ColorSource.Text = "Farbquelle";
			this.lci_ColorSource.TextSize = new System.Drawing.Size(123, 13);
			this.lci_ObjectColor.Control = colorEdit_ObjectColor;
			this.lci_ObjectColor.Location = new System.Drawing.Point(0, 48);
			this.lci_ObjectColor.MaxSize = new System.Drawing.Size(0, 24);
			this.lci_ObjectColor.MinSize = new System.Drawing.Size(180, 24);
			this.lci_ObjectColor.Name = "lci_ObjectColor";
			this.lci_ObjectColor.Size = new System.Drawing.Size(263, 24);
			this.lci_ObjectColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_ObjectColor.Text = "Objektfarbe";
			this.lci_ObjectColor.TextSize = new System.Drawing.Size(123, 13);
			this.lci_SegmentLabeling.Control = comboBoxEdit_SegmentLabeling;
			this.lci_SegmentLabeling.Location = new System.Drawing.Point(0, 0);
			this.lci_SegmentLabeling.Name = "lci_SegmentLabeling";
			this.lci_SegmentLabeling.Size = new System.Drawing.Size(289, 24);
			this.lci_SegmentLabeling.Text = "Abschnittskennzeichnung";
			this.lci_SegmentLabeling.TextSize = new System.Drawing.Size(123, 13);
			this.lci_ResetColorPick.Control = but_ResetColorPick;
			this.lci_ResetColorPick.Location = new System.Drawing.Point(263, 48);
			this.lci_ResetColorPick.Name = "lci_ResetColorPick";
			this.lci_ResetColorPick.Size = new System.Drawing.Size(26, 24);
			this.lci_ResetColorPick.TextSize = new System.Drawing.Size(0, 0);
			this.lci_ResetColorPick.TextVisible = false;
			this.lci_ResetColorPick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.lcg_Actions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem3,
				this.layoutControlItem4
			});
			this.lcg_Actions.Location = new System.Drawing.Point(0, 540);
			this.lcg_Actions.Name = "Actions";
			this.lcg_Actions.Size = new System.Drawing.Size(313, 71);
			this.lcg_Actions.Text = "Übernehmen";
			this.layoutControlItem3.Control = but_Okay;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(148, 26);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			this.layoutControlItem4.Control = but_Abort;
			this.layoutControlItem4.Location = new System.Drawing.Point(148, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(141, 26);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			this.layoutControlGroup2.ExpandButtonVisible = true;
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.lci_ArchRise,
				this.lci_ArchRisePrefix
			});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 447);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(313, 93);
			this.layoutControlGroup2.Text = "Aufwölbungskennzeichnung";
			this.lci_ArchRise.Control = comboBoxEdit_ArchRise;
			this.lci_ArchRise.Location = new System.Drawing.Point(0, 0);
			this.lci_ArchRise.Name = "lci_ArchRise";
			this.lci_ArchRise.Size = new System.Drawing.Size(289, 24);
			this.lci_ArchRise.Text = "Bleibt Gelände";
			this.lci_ArchRise.TextSize = new System.Drawing.Size(123, 13);
			this.lci_ArchRisePrefix.Control = textEdit_ArchRisePrefix;
			this.lci_ArchRisePrefix.Location = new System.Drawing.Point(0, 24);
			this.lci_ArchRisePrefix.Name = "lci_ArchRisePrefix";
			this.lci_ArchRisePrefix.Size = new System.Drawing.Size(289, 24);
			this.lci_ArchRisePrefix.Text = "Präfix";
			this.lci_ArchRisePrefix.TextSize = new System.Drawing.Size(123, 13);
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 611);
			this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(313, 24);
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.layoutControl1);
			base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			base.Name = "ctrlChangeObjectData";
			base.Size = new System.Drawing.Size(350, 554);
			this.layoutControl1.EndInit();
			this.layoutControl1.ResumeLayout(false);
			this.textEdit_ArchRisePrefix.Properties.EndInit();
			this.comboBoxEdit_ArchRise.Properties.EndInit();
			this.comboBoxEdit_SegmentLabeling.Properties.EndInit();
			this.colorEdit_PosFlagColor.Properties.EndInit();
			this.comboBoxEdit_ColorSoruce.Properties.EndInit();
			this.textEdit_Angle.Properties.EndInit();
			this.comboBoxEdit_DisplayPosFlagCalculationData.Properties.EndInit();
			this.comboBoxEdit_DisplayPosFlagPositionAmount.Properties.EndInit();
			this.comboBoxEdit_DisplayPosFlagArea.Properties.EndInit();
			this.comboBoxEdit_DisplayPosFlagSurface.Properties.EndInit();
			this.comboBoxEdit_DisplayPosFlagSecondName.Properties.EndInit();
			this.comboBoxEdit_DisplayPosFlagDisplay.Properties.EndInit();
			this.comboBoxEdit_DisplayName.Properties.EndInit();
			this.comboBoxEdit_AreaCalculationMode.Properties.EndInit();
			this.colorEdit_ObjectColor.Properties.EndInit();
			this.layoutControlGroup1.EndInit();
			this.lcg_AreaCalculaionMode.EndInit();
			this.lci_AreaCalculationMode.EndInit();
			this.lcg_PosFlag.EndInit();
			this.lci_DisplayPosFlagDisplay.EndInit();
			this.lci_DisplayPosFlagName.EndInit();
			this.lci_DisplayPosFlagSecondName.EndInit();
			this.lci_DisplayPosFlagSurface.EndInit();
			this.lci_DisplayPosFlagArea.EndInit();
			this.lci_DisplayPosFlagPositionAmount.EndInit();
			this.lci_DisplayPosFlagCalculationData.EndInit();
			this.lci_Angle.EndInit();
			this.lci_But_AnglePick.EndInit();
			this.lci_but_AngleClear.EndInit();
			this.lci_PosFlagColor.EndInit();
			this.lci_ResetPosFlagColorPick.EndInit();
			this.lcg_Darstellung.EndInit();
			this.lci_ColorSource.EndInit();
			this.lci_ObjectColor.EndInit();
			this.lci_SegmentLabeling.EndInit();
			this.lci_ResetColorPick.EndInit();
			this.lcg_Actions.EndInit();
			this.layoutControlItem3.EndInit();
			this.layoutControlItem4.EndInit();
			this.layoutControlGroup2.EndInit();
			this.lci_ArchRise.EndInit();
			this.lci_ArchRisePrefix.EndInit();
			this.emptySpaceItem1.EndInit();
			base.ResumeLayout(false);
		}
	}
}
