/*
 * Builds the connector edit form's interface: it creates every editor, layout item and tab page,
 * suspends layout, wires event handlers, then hands the remaining setup to four follow-on methods.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Navigation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lorlaZa;

namespace WeldeLin {
   public sealed partial class xFrmEditConnector : XtraForm {
      /// <summary>
      /// Every field is created before any is configured, so the Part2 to Part5 calls can reference
      /// all of them; the textBoxExtStart setup continues into InitializeComponentPart2.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
         DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
         DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
         this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
         this.butTextStandard = new DevExpress.XtraEditors.SimpleButton();
         this.butDragText = new DevExpress.XtraEditors.SimpleButton();
         this.butDelete = new DevExpress.XtraEditors.SimpleButton();
         this.gridControlStations = new DevExpress.XtraGrid.GridControl();
         this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.butActualLength = new DevExpress.XtraEditors.SimpleButton();
         this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
         this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
         this.tabPanelBasic = new DevExpress.XtraBars.Navigation.TabPane();
         this.tabNavigationPageBasic = new DevExpress.XtraBars.Navigation.TabNavigationPage();
         this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
         this.ButDelManhole = new DevExpress.XtraEditors.SimpleButton();
         this.butManhole = new DevExpress.XtraEditors.SimpleButton();
         this.checkEditWasserhaltung = new DevExpress.XtraEditors.CheckEdit();
         this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
         this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
         this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
         this.textBoxExtStart = new DevExpress.XtraEditors.TextEdit();
         this.textBoxExtEnd = new DevExpress.XtraEditors.TextEdit();
         this.buttonSearch1 = new DevExpress.XtraEditors.SimpleButton();
         this.buttonCopyStart = new DevExpress.XtraEditors.SimpleButton();
         this.buttonSearch2 = new DevExpress.XtraEditors.SimpleButton();
         this.buttonCopyEnd = new DevExpress.XtraEditors.SimpleButton();
         this.textBoxPitWidth = new DevExpress.XtraEditors.TextEdit();
         this.checkBoxEN = new DevExpress.XtraEditors.CheckEdit();
         this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
         this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
         this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
         this.checkEditSetFormSt = new DevExpress.XtraEditors.CheckEdit();
         this.textBoxManufactor = new DevExpress.XtraEditors.TextEdit();
         this.textBoxStutzenMat = new DevExpress.XtraEditors.TextEdit();
         this.cbTextEndeDragging = new DevExpress.XtraEditors.CheckEdit();
         this.checkBoxUserLength = new DevExpress.XtraEditors.CheckEdit();
         this.butPickKT_Station = new DevExpress.XtraEditors.SimpleButton();
         this.textBoxKtStat = new DevExpress.XtraEditors.TextEdit();
         this.checkBoxPlanum = new DevExpress.XtraEditors.CheckEdit();
         this.cbExisting = new DevExpress.XtraEditors.CheckEdit();
         this.textBocAZ = new DevExpress.XtraEditors.TextEdit();
         this.textBoxPipe = new DevExpress.XtraEditors.TextEdit();
         this.comboBoxHAType = new DevExpress.XtraEditors.ComboBoxEdit();
         this.textBoxComment = new DevExpress.XtraEditors.TextEdit();
         this.cbFormType = new DevExpress.XtraEditors.ComboBoxEdit();
         this.textBoxMaterial = new DevExpress.XtraEditors.ButtonEdit();
         this.textBoxLength = new DevExpress.XtraEditors.SpinEdit();
         this.textBoxLengthPrivate = new DevExpress.XtraEditors.SpinEdit();
         this.textBoxDN = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlGroupEigenschaften = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
         this.tabNavigationPageFloor = new DevExpress.XtraBars.Navigation.TabNavigationPage();
         this.xtraTabConstrDirection = new DevExpress.XtraTab.XtraTabControl();
         this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
         this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
         this.butChangeLink = new DevExpress.XtraEditors.SimpleButton();
         this.butInfo = new DevExpress.XtraEditors.SimpleButton();
         this.checkEditTopSoilState = new DevExpress.XtraEditors.CheckEdit();
         this.simpleButtonPickStation = new DevExpress.XtraEditors.SimpleButton();
         this.xtraTabControlNextPoints = new DevExpress.XtraTab.XtraTabControl();
         this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
         this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
         this.layoutControl8 = new DevExpress.XtraLayout.LayoutControl();
         this.simpleButtonPickFolgepunkt = new DevExpress.XtraEditors.SimpleButton();
         this.buttonEditRechtswert = new DevExpress.XtraEditors.TextEdit();
         this.buttonEditHochwert = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlGroup18 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem79 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem81 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
         this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
         this.layoutControl9 = new DevExpress.XtraLayout.LayoutControl();
         this.groupControlPointConstruction = new DevExpress.XtraEditors.GroupControl();
         this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
         this.texEditGelaendeHoehe = new DevExpress.XtraEditors.TextEdit();
         this.textBoxBottom = new DevExpress.XtraEditors.TextEdit();
         this.radioGroupConstrOptions = new DevExpress.XtraEditors.RadioGroup();
         this.radioGroupHour = new DevExpress.XtraEditors.RadioGroup();
         this.textBoxDist = new DevExpress.XtraEditors.TextEdit();
         this.textBoxOffset = new DevExpress.XtraEditors.TextEdit();
         this.textBoxAngle = new DevExpress.XtraEditors.TextEdit();
         this.buttonCreateByHour = new DevExpress.XtraEditors.SimpleButton();
         this.textBoxLength2D = new DevExpress.XtraEditors.TextEdit();
         this.buttoCreateByOffset = new DevExpress.XtraEditors.SimpleButton();
         this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItemDist = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItemOffset = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItemCreateByOffset = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItemCreateByHour = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItemLegnth2D = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItemAngle = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItemHour = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlGroup19 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
         this.checkBoxAtManhole = new DevExpress.XtraEditors.CheckEdit();
         this.textBoxHeight = new DevExpress.XtraEditors.TextEdit();
         this.cBConnHeight = new DevExpress.XtraEditors.ComboBoxEdit();
         this.checkEditEndPoint = new DevExpress.XtraEditors.CheckEdit();
         this.labelSH = new DevExpress.XtraEditors.LabelControl();
         this.textBoxStation = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlGroupAnschlusspunkt = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem71 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItemConstruction = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
         this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
         this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
         this.checkEditWinkel45 = new DevExpress.XtraEditors.CheckEdit();
         this.checkEditWinkel90 = new DevExpress.XtraEditors.CheckEdit();
         this.textEditPipe2 = new DevExpress.XtraEditors.TextEdit();
         this.textEditSoil2 = new DevExpress.XtraEditors.TextEdit();
         this.butCreatePerpend = new DevExpress.XtraEditors.SimpleButton();
         this.pictureEditVersatz = new DevExpress.XtraEditors.PictureEdit();
         this.butPickEndPerpend = new DevExpress.XtraEditors.SimpleButton();
         this.textEditPerpSlope = new DevExpress.XtraEditors.SpinEdit();
         this.textBoxOffsetPerp = new DevExpress.XtraEditors.SpinEdit();
         this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlGroup16 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem70 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem75 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
         this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
         this.tabNavigationPageProfile = new DevExpress.XtraBars.Navigation.TabNavigationPage();
         this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
         this.checkEditElevOptionsGefälle = new DevExpress.XtraEditors.CheckEdit();
         this.checkEditElevOptionsAbsolut = new DevExpress.XtraEditors.CheckEdit();
         this.butDXF = new DevExpress.XtraEditors.SimpleButton();
         this.butRefreshGrafic = new DevExpress.XtraEditors.SimpleButton();
         this.butCalc = new DevExpress.XtraEditors.SimpleButton();
         this.graphicControl2D1 = new lorlaZa.graphicControl2D();
         this.sBZoom = new DevExpress.XtraEditors.SimpleButton();
         this.butAddElev = new DevExpress.XtraEditors.SimpleButton();
         this.textBoxElevHeight = new DevExpress.XtraEditors.TextEdit();
         this.textBoxElevStat = new DevExpress.XtraEditors.TextEdit();
         this.textEditEndElev = new DevExpress.XtraEditors.TextEdit();
         this.textEditStartElev = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlGroup17 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem68 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem67 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem69 = new DevExpress.XtraLayout.LayoutControlItem();
         this.lciHeightsOptions = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem77 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem73 = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEditLengthCalc = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItemGridStations = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
         this.accordionControlElement6 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
         this.accordionControlElement7 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
         this.accordionControlElement8 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
         this.workspaceManager1 = new DevExpress.Utils.WorkspaceManager(this.components);
         this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
         this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
         this.layoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gridControlStations)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tabPanelBasic)).BeginInit();
         this.tabPanelBasic.SuspendLayout();
         this.tabNavigationPageBasic.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
         this.layoutControl6.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.checkEditWasserhaltung.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
         this.groupControl2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
         this.layoutControl4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxExtStart.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxExtEnd.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxPitWidth.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.checkBoxEN.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.checkEditSetFormSt.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxManufactor.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxStutzenMat.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbTextEndeDragging.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.checkBoxUserLength.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxKtStat.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.checkBoxPlanum.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbExisting.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBocAZ.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxPipe.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxHAType.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxComment.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbFormType.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxMaterial.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxLength.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxLengthPrivate.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxDN.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEigenschaften)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
         this.tabNavigationPageFloor.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.xtraTabConstrDirection)).BeginInit();
         this.xtraTabConstrDirection.SuspendLayout();
         this.xtraTabPage1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
         this.layoutControl2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.checkEditTopSoilState.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlNextPoints)).BeginInit();
         this.xtraTabControlNextPoints.SuspendLayout();
         this.xtraTabPage3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
         this.groupControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).BeginInit();
         this.layoutControl8.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.buttonEditRechtswert.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.buttonEditHochwert.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup18)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem79)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem81)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
         this.xtraTabPage4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl9)).BeginInit();
         this.layoutControl9.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.groupControlPointConstruction)).BeginInit();
         this.groupControlPointConstruction.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
         this.layoutControl3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.texEditGelaendeHoehe.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxBottom.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.radioGroupConstrOptions.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.radioGroupHour.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxDist.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxOffset.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxAngle.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxLength2D.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDist)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOffset)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCreateByOffset)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCreateByHour)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLegnth2D)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAngle)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHour)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup19)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.checkBoxAtManhole.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxHeight.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cBConnHeight.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.checkEditEndPoint.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxStation.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAnschlusspunkt)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemConstruction)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
         this.xtraTabPage2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
         this.layoutControl5.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.checkEditWinkel45.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.checkEditWinkel90.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditPipe2.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditSoil2.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureEditVersatz.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditPerpSlope.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxOffsetPerp.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem75)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
         this.tabNavigationPageProfile.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
         this.layoutControl7.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.checkEditElevOptionsGefälle.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.checkEditElevOptionsAbsolut.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxElevHeight.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textBoxElevStat.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditEndElev.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditStartElev.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup17)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem68)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lciHeightsOptions)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem77)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditLengthCalc.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGridStations)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl1
         // 
         this.layoutControl1.Controls.Add(this.butTextStandard);
         this.layoutControl1.Controls.Add(this.butDragText);
         this.layoutControl1.Controls.Add(this.butDelete);
         this.layoutControl1.Controls.Add(this.gridControlStations);
         this.layoutControl1.Controls.Add(this.butActualLength);
         this.layoutControl1.Controls.Add(this.buttonCancel);
         this.layoutControl1.Controls.Add(this.buttonOK);
         this.layoutControl1.Controls.Add(this.tabPanelBasic);
         this.layoutControl1.Controls.Add(this.textEditLengthCalc);
         this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl1.Location = new System.Drawing.Point(0, 0);
         this.layoutControl1.Name = "layoutControl1";
         this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(951, 151, 467, 350);
         this.layoutControl1.Root = this.layoutControlGroup1;
         this.layoutControl1.Size = new System.Drawing.Size(559, 644);
         this.layoutControl1.TabIndex = 0;
         this.layoutControl1.Text = "layoutControl1";
         // 
         // butTextStandard
         // 
         this.butTextStandard.Location = new System.Drawing.Point(378, 568);
         this.butTextStandard.Name = "butTextStandard";
         this.butTextStandard.Size = new System.Drawing.Size(179, 22);
         this.butTextStandard.StyleController = this.layoutControl1;
         this.butTextStandard.TabIndex = 19;
         this.butTextStandard.Text = "Textpositionen Standard";
         this.butTextStandard.Click += new System.EventHandler(this.butTextStandard_Click);
         // 
         // butDragText
         // 
         this.butDragText.Location = new System.Drawing.Point(2, 568);
         this.butDragText.Name = "butDragText";
         this.butDragText.Size = new System.Drawing.Size(185, 22);
         this.butDragText.StyleController = this.layoutControl1;
         this.butDragText.TabIndex = 18;
         this.butDragText.Text = "Textpositionen ziehbar ?";
         this.butDragText.Click += new System.EventHandler(this.butDragText_Click);
         // 
         // butDelete
         // 
         this.butDelete.Location = new System.Drawing.Point(191, 568);
         this.butDelete.Name = "butDelete";
         this.butDelete.Size = new System.Drawing.Size(183, 22);
         this.butDelete.StyleController = this.layoutControl1;
         this.butDelete.TabIndex = 17;
         this.butDelete.Text = "Stationierungspunkt entfernen";
         this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
         // 
         // gridControlStations
         // 
         this.gridControlStations.Location = new System.Drawing.Point(2, 489);
         this.gridControlStations.MainView = this.gridView1;
         this.gridControlStations.Name = "gridControlStations";
         this.gridControlStations.Size = new System.Drawing.Size(555, 75);
         this.gridControlStations.TabIndex = 16;
         this.gridControlStations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
         // 
         // gridView1
         // 
         this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
         this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(631, 514, 210, 172);
         this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
         this.gridView1.GridControl = this.gridControlStations;
         this.gridView1.Name = "gridView1";
         this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
         this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
         this.gridView1.OptionsCustomization.AllowSort = false;
         this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
         this.gridView1.OptionsView.ShowGroupPanel = false;
         this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
         this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
         this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
         // 
         // gridColumn1
         // 
         this.gridColumn1.Name = "gridColumn1";
         // 
         // butActualLength
         // 
         this.butActualLength.Location = new System.Drawing.Point(282, 594);
         this.butActualLength.Name = "butActualLength";
         this.butActualLength.Size = new System.Drawing.Size(275, 22);
         this.butActualLength.StyleController = this.layoutControl1;
         this.butActualLength.TabIndex = 12;
         this.butActualLength.Text = "aktuelle Länge übernehmen";
         this.butActualLength.Click += new System.EventHandler(this.butActualLength_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.Location = new System.Drawing.Point(282, 620);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(275, 22);
         this.buttonCancel.StyleController = this.layoutControl1;
         this.buttonCancel.TabIndex = 11;
         this.buttonCancel.Text = "Abbruch";
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // buttonOK
         // 
         this.buttonOK.Location = new System.Drawing.Point(2, 620);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(276, 22);
         this.buttonOK.StyleController = this.layoutControl1;
         this.buttonOK.TabIndex = 10;
         this.buttonOK.Text = "OK";
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // tabPanelBasic
         // 
         this.tabPanelBasic.Controls.Add(this.tabNavigationPageBasic);
         this.tabPanelBasic.Controls.Add(this.tabNavigationPageFloor);
         this.tabPanelBasic.Controls.Add(this.tabNavigationPageProfile);
         this.tabPanelBasic.Location = new System.Drawing.Point(0, 0);
         this.tabPanelBasic.Name = "tabPanelBasic";
         this.tabPanelBasic.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPageBasic,
            this.tabNavigationPageFloor,
            this.tabNavigationPageProfile});
         this.tabPanelBasic.RegularSize = new System.Drawing.Size(559, 487);
         this.tabPanelBasic.SelectedPage = this.tabNavigationPageFloor;
         this.tabPanelBasic.Size = new System.Drawing.Size(559, 487);
         this.tabPanelBasic.TabIndex = 4;
         this.tabPanelBasic.Text = "Grundeigenschaften";
         this.tabPanelBasic.SelectedPageIndexChanged += new System.EventHandler(this.tabPaneBasic_SelectedPageIndexChanged);
         // 
         // tabNavigationPageBasic
         // 
         this.tabNavigationPageBasic.Caption = "tabNavigationPage1";
         this.tabNavigationPageBasic.Controls.Add(this.layoutControl6);
         this.tabNavigationPageBasic.Name = "tabNavigationPageBasic";
         this.tabNavigationPageBasic.PageText = "Grundeigenschaften";
         this.tabNavigationPageBasic.Size = new System.Drawing.Size(559, 454);
         // 
         // layoutControl6
         // 
         this.layoutControl6.Controls.Add(this.ButDelManhole);
         this.layoutControl6.Controls.Add(this.butManhole);
         this.layoutControl6.Controls.Add(this.checkEditWasserhaltung);
         this.layoutControl6.Controls.Add(this.groupControl2);
         this.layoutControl6.Controls.Add(this.checkEditSetFormSt);
         this.layoutControl6.Controls.Add(this.textBoxManufactor);
         this.layoutControl6.Controls.Add(this.textBoxStutzenMat);
         this.layoutControl6.Controls.Add(this.cbTextEndeDragging);
         this.layoutControl6.Controls.Add(this.checkBoxUserLength);
         this.layoutControl6.Controls.Add(this.butPickKT_Station);
         this.layoutControl6.Controls.Add(this.textBoxKtStat);
         this.layoutControl6.Controls.Add(this.checkBoxPlanum);
         this.layoutControl6.Controls.Add(this.cbExisting);
         this.layoutControl6.Controls.Add(this.textBocAZ);
         this.layoutControl6.Controls.Add(this.textBoxPipe);
         this.layoutControl6.Controls.Add(this.comboBoxHAType);
         this.layoutControl6.Controls.Add(this.textBoxComment);
         this.layoutControl6.Controls.Add(this.cbFormType);
         this.layoutControl6.Controls.Add(this.textBoxMaterial);
         this.layoutControl6.Controls.Add(this.textBoxLength);
         this.layoutControl6.Controls.Add(this.textBoxLengthPrivate);
         this.layoutControl6.Controls.Add(this.textBoxDN);
         this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl6.Location = new System.Drawing.Point(0, 0);
         this.layoutControl6.Name = "layoutControl6";
         this.layoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(582, 414, 520, 350);
         this.layoutControl6.Root = this.layoutControlGroup10;
         this.layoutControl6.Size = new System.Drawing.Size(559, 454);
         this.layoutControl6.TabIndex = 0;
         this.layoutControl6.Text = "layoutControl6";
         // 
         // ButDelManhole
         // 
         this.ButDelManhole.Location = new System.Drawing.Point(410, 103);
         this.ButDelManhole.Name = "ButDelManhole";
         this.ButDelManhole.Size = new System.Drawing.Size(123, 22);
         this.ButDelManhole.StyleController = this.layoutControl6;
         toolTipTitleItem1.Text = "Wird ein aktuell aus der Datenbank verknüpft ist gelöscht, wird ein noch nicht gep" +
    "eichertes wieder entfernt.";
         superToolTip1.Items.Add(toolTipTitleItem1);
         this.ButDelManhole.SuperTip = superToolTip1;
         this.ButDelManhole.TabIndex = 36;
         this.ButDelManhole.Text = "löschen";
         this.ButDelManhole.Click += new System.EventHandler(this.ButDelManhole_Click);
         // 
         // butManhole
         // 
         this.butManhole.Location = new System.Drawing.Point(268, 103);
         this.butManhole.Name = "butManhole";
         this.butManhole.Size = new System.Drawing.Size(138, 22);
         this.butManhole.StyleController = this.layoutControl6;
         toolTipTitleItem2.Text = "Schächte einlesen";
         toolTipItem1.LeftIndent = 6;
         toolTipItem1.Text = "wird die STRG Taste gedrückt, wird eine ISYBAU-Datei zum Einlesen erwartet";
         superToolTip2.Items.Add(toolTipTitleItem2);
         superToolTip2.Items.Add(toolTipItem1);
         this.butManhole.SuperTip = superToolTip2;
         this.butManhole.TabIndex = 35;
         this.butManhole.Text = "Schacht(-Port)";
         this.butManhole.Click += new System.EventHandler(this.butManhole_Click);
         // 
         // checkEditWasserhaltung
         // 
         this.checkEditWasserhaltung.Location = new System.Drawing.Point(275, 348);
         this.checkEditWasserhaltung.Name = "checkEditWasserhaltung";
         this.checkEditWasserhaltung.Properties.Caption = "Wasserhaltung erforderlich";
         this.checkEditWasserhaltung.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggleSwitch;
         this.checkEditWasserhaltung.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
         this.checkEditWasserhaltung.Size = new System.Drawing.Size(258, 22);
         this.checkEditWasserhaltung.StyleController = this.layoutControl6;
         this.checkEditWasserhaltung.TabIndex = 34;
         // 
         // groupControl2
         // 
         this.groupControl2.Controls.Add(this.layoutControl4);
         this.groupControl2.Location = new System.Drawing.Point(9, 184);
         this.groupControl2.Name = "groupControl2";
         this.groupControl2.Size = new System.Drawing.Size(524, 134);
         this.groupControl2.TabIndex = 33;
         this.groupControl2.Text = "Breite einzelner Bereiche";
         // 
         // layoutControl4
         // 
         this.layoutControl4.Controls.Add(this.labelControl1);
         this.layoutControl4.Controls.Add(this.textBoxExtStart);
         this.layoutControl4.Controls.Add(this.textBoxExtEnd);
         this.layoutControl4.Controls.Add(this.buttonSearch1);
         this.layoutControl4.Controls.Add(this.buttonCopyStart);
         this.layoutControl4.Controls.Add(this.buttonSearch2);
         this.layoutControl4.Controls.Add(this.buttonCopyEnd);
         this.layoutControl4.Controls.Add(this.textBoxPitWidth);
         this.layoutControl4.Controls.Add(this.checkBoxEN);
         this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl4.Location = new System.Drawing.Point(2, 23);
         this.layoutControl4.Name = "layoutControl4";
         this.layoutControl4.Root = this.layoutControlGroup4;
         this.layoutControl4.Size = new System.Drawing.Size(520, 109);
         this.layoutControl4.TabIndex = 0;
         this.layoutControl4.Text = "layoutControl4";
         // 
         // labelControl1
         // 
         this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelControl1.Appearance.Options.UseFont = true;
         this.labelControl1.Location = new System.Drawing.Point(5, 31);
         this.labelControl1.Name = "labelControl1";
         this.labelControl1.Size = new System.Drawing.Size(254, 23);
         this.labelControl1.StyleController = this.layoutControl4;
         this.labelControl1.TabIndex = 24;
         this.labelControl1.Text = "= 0, wenn am Start/Ende nicht eingenutzt";
         // 
         // textBoxExtStart
         // 
         this.textBoxExtStart.EditValue = "None";
         this.textBoxExtStart.Location = new System.Drawing.Point(66, 58);
         InitializeComponentPart2();
         InitializeComponentPart3();
         InitializeComponentPart4();
         InitializeComponentPart5();
      }
   }
}
