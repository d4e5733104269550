namespace lorsaTra
{
    public partial class xctrlEasyAMAbsteckpunkte
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControlAbsteckPunkte = new DevExpress.XtraLayout.LayoutControl();
            checkEditBerechnungsstationen = new DevExpress.XtraEditors.CheckEdit();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barButtonItemAbsteckPunkteRechnen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemAbsteckPunktePDF = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemAbsteckpunkteLayer = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemAbsteckpunkteLinie = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemCloseCalcPoints = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            checkEditQuerneigung = new DevExpress.XtraEditors.CheckEdit();
            checkButtonPunktPicken = new DevExpress.XtraEditors.CheckButton();
            checkButtonAbstandAchsstationen = new DevExpress.XtraEditors.CheckButton();
            checkButtonSekundärerPunkt = new DevExpress.XtraEditors.CheckButton();
            comboBoxEditAbstandsart = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditSpurbreiten = new DevExpress.XtraEditors.ComboBoxEdit();
            xctrlPunktwerteAuswahl2 = new xctrlPunktwerteAuswahl();
            xctrlPunktwerteAuswahl1 = new xctrlPunktwerteAuswahl();
            comboBoxEdit3DLinieGruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl3DLinie = new DevExpress.XtraEditors.LabelControl();
            textEdit3DLinieHoehenunterschied = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit3DLinie = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditBerechnungsartHöhe = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlVerlängernDeltaZ = new DevExpress.XtraEditors.LabelControl();
            labelControlVerlängernUnit = new DevExpress.XtraEditors.LabelControl();
            textEditLotrechtDeltaZ = new DevExpress.XtraEditors.TextEdit();
            textEditLotrechtVerlängern = new DevExpress.XtraEditors.TextEdit();
            labelControlGradientenHöhe = new DevExpress.XtraEditors.LabelControl();
            textEditGradientElevationOffset = new DevExpress.XtraEditors.TextEdit();
            lookUpEditGradienten = new DevExpress.XtraEditors.LookUpEdit();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            comboBoxEditRQHorizonte = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButtonSelectBisStation = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSelectVonStation = new DevExpress.XtraEditors.SimpleButton();
            lookUpEditRQSelect = new DevExpress.XtraEditors.LookUpEdit();
            textEditActualAxis = new DevExpress.XtraEditors.TextEdit();
            textEditIntervall = new DevExpress.XtraEditors.TextEdit();
            labelControlRQElevationUnit = new DevExpress.XtraEditors.LabelControl();
            textEditRQElevationValue = new DevExpress.XtraEditors.TextEdit();
            textEditAbstand = new DevExpress.XtraEditors.TextEdit();
            textEditBisStation = new DevExpress.XtraEditors.TextEdit();
            textEditVonStation = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroupAbsteckPunkte = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemActualAxisName = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemHöhenauswahl = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupGetElevationFromRQ = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemRQElevationValue = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemRQSelect = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemRQHorizonte = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupHoeheAus3DLinie = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3dLinie = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3DLinieHöhenunterschied = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3dLinieGruppe = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupHöhenGradiente = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemGradiente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHöhenunterschiedGradiente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupVerlängernLinie = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemLotrechtDeltaZ = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemLotrechtVerlängern = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroupAbsteckpunkte2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemAbstandart = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAchsAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemSpurbreite = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupIntervall = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemVonStation = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemBisStation = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemIntervall = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            dxErrorProviderAbsteckpunkte = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)layoutControlAbsteckPunkte).BeginInit();
            layoutControlAbsteckPunkte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditBerechnungsstationen.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditQuerneigung.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditAbstandsart.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSpurbreiten.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3DLinieGruppe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3DLinieHoehenunterschied.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3DLinie.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditBerechnungsartHöhe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditLotrechtDeltaZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditLotrechtVerlängern.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditGradientElevationOffset.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditGradienten.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditRQHorizonte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditRQSelect.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditActualAxis.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditIntervall.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditRQElevationValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditAbstand.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditBisStation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditVonStation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAbsteckPunkte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemActualAxisName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHöhenauswahl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupGetElevationFromRQ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRQElevationValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRQSelect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRQHorizonte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupHoeheAus3DLinie).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3dLinie).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3DLinieHöhenunterschied).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3dLinieGruppe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupHöhenGradiente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemGradiente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHöhenunterschiedGradiente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupVerlängernLinie).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLotrechtDeltaZ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLotrechtVerlängern).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAbsteckpunkte2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAbstandart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAchsAbstand).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemSpurbreite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupIntervall).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemVonStation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemBisStation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemIntervall).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProviderAbsteckpunkte).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlAbsteckPunkte
            // 
            layoutControlAbsteckPunkte.AllowCustomization = false;
            layoutControlAbsteckPunkte.Controls.Add(checkEditBerechnungsstationen);
            layoutControlAbsteckPunkte.Controls.Add(checkEditQuerneigung);
            layoutControlAbsteckPunkte.Controls.Add(checkButtonPunktPicken);
            layoutControlAbsteckPunkte.Controls.Add(checkButtonAbstandAchsstationen);
            layoutControlAbsteckPunkte.Controls.Add(checkButtonSekundärerPunkt);
            layoutControlAbsteckPunkte.Controls.Add(comboBoxEditAbstandsart);
            layoutControlAbsteckPunkte.Controls.Add(comboBoxEditSpurbreiten);
            layoutControlAbsteckPunkte.Controls.Add(xctrlPunktwerteAuswahl2);
            layoutControlAbsteckPunkte.Controls.Add(xctrlPunktwerteAuswahl1);
            layoutControlAbsteckPunkte.Controls.Add(comboBoxEdit3DLinieGruppe);
            layoutControlAbsteckPunkte.Controls.Add(labelControl3DLinie);
            layoutControlAbsteckPunkte.Controls.Add(textEdit3DLinieHoehenunterschied);
            layoutControlAbsteckPunkte.Controls.Add(comboBoxEdit3DLinie);
            layoutControlAbsteckPunkte.Controls.Add(comboBoxEditBerechnungsartHöhe);
            layoutControlAbsteckPunkte.Controls.Add(labelControlVerlängernDeltaZ);
            layoutControlAbsteckPunkte.Controls.Add(labelControlVerlängernUnit);
            layoutControlAbsteckPunkte.Controls.Add(textEditLotrechtDeltaZ);
            layoutControlAbsteckPunkte.Controls.Add(textEditLotrechtVerlängern);
            layoutControlAbsteckPunkte.Controls.Add(labelControlGradientenHöhe);
            layoutControlAbsteckPunkte.Controls.Add(textEditGradientElevationOffset);
            layoutControlAbsteckPunkte.Controls.Add(lookUpEditGradienten);
            layoutControlAbsteckPunkte.Controls.Add(layoutControl1);
            layoutControlAbsteckPunkte.Controls.Add(comboBoxEditRQHorizonte);
            layoutControlAbsteckPunkte.Controls.Add(simpleButtonSelectBisStation);
            layoutControlAbsteckPunkte.Controls.Add(simpleButtonSelectVonStation);
            layoutControlAbsteckPunkte.Controls.Add(lookUpEditRQSelect);
            layoutControlAbsteckPunkte.Controls.Add(textEditActualAxis);
            layoutControlAbsteckPunkte.Controls.Add(textEditIntervall);
            layoutControlAbsteckPunkte.Controls.Add(labelControlRQElevationUnit);
            layoutControlAbsteckPunkte.Controls.Add(textEditRQElevationValue);
            layoutControlAbsteckPunkte.Controls.Add(textEditAbstand);
            layoutControlAbsteckPunkte.Controls.Add(textEditBisStation);
            layoutControlAbsteckPunkte.Controls.Add(textEditVonStation);
            layoutControlAbsteckPunkte.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlAbsteckPunkte.Location = new System.Drawing.Point(0, 95);
            layoutControlAbsteckPunkte.Margin = new System.Windows.Forms.Padding(4);
            layoutControlAbsteckPunkte.Name = "layoutControlAbsteckPunkte";
            layoutControlAbsteckPunkte.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1290, 589, 506, 350);
            layoutControlAbsteckPunkte.Root = layoutControlGroupAbsteckPunkte;
            layoutControlAbsteckPunkte.Size = new System.Drawing.Size(456, 783);
            layoutControlAbsteckPunkte.TabIndex = 4;
            layoutControlAbsteckPunkte.Text = "layoutControl1";
            // 
            // checkEditBerechnungsstationen
            // 
            checkEditBerechnungsstationen.Location = new System.Drawing.Point(24, 283);
            checkEditBerechnungsstationen.Margin = new System.Windows.Forms.Padding(4);
            checkEditBerechnungsstationen.MenuManager = barManager1;
            checkEditBerechnungsstationen.Name = "checkEditBerechnungsstationen";
            checkEditBerechnungsstationen.Properties.Caption = "Schnittpunkt mit Berechnungsstationen";
            checkEditBerechnungsstationen.Size = new System.Drawing.Size(387, 24);
            checkEditBerechnungsstationen.StyleController = layoutControlAbsteckPunkte;
            checkEditBerechnungsstationen.TabIndex = 59;
            checkEditBerechnungsstationen.CheckedChanged += checkEditBerechnungsstationen_CheckedChanged;
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItemAbsteckPunkteRechnen, barButtonItemAbsteckPunktePDF, barButtonItemAbsteckpunkteLayer, barButtonItemCloseCalcPoints, barButtonItemAbsteckpunkteLinie });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 11;
            barManager1.SharedImageCollectionImageSizeMode = DevExpress.Utils.SharedImageCollectionImageSizeMode.UseImageSize;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItemAbsteckPunkteRechnen), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemAbsteckPunktePDF), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemAbsteckpunkteLayer), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemAbsteckpunkteLinie), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemCloseCalcPoints) });
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // barButtonItemAbsteckPunkteRechnen
            // 
            barButtonItemAbsteckPunkteRechnen.Caption = "Punkte berechnen";
            barButtonItemAbsteckPunkteRechnen.Id = 6;
            barButtonItemAbsteckPunkteRechnen.Name = "barButtonItemAbsteckPunkteRechnen";
            barButtonItemAbsteckPunkteRechnen.ItemClick += barButtonItemAbsteckPunkteRechnen_ItemClick;
            // 
            // barButtonItemAbsteckPunktePDF
            // 
            barButtonItemAbsteckPunktePDF.Caption = "Absteckpunkte.pdf";
            barButtonItemAbsteckPunktePDF.Id = 7;
            barButtonItemAbsteckPunktePDF.Name = "barButtonItemAbsteckPunktePDF";
            barButtonItemAbsteckPunktePDF.ItemClick += barButtonItemAbsteckPunktePDF_ItemClick;
            // 
            // barButtonItemAbsteckpunkteLayer
            // 
            barButtonItemAbsteckpunkteLayer.Caption = "Absteckpunkte.Layer";
            barButtonItemAbsteckpunkteLayer.Enabled = false;
            barButtonItemAbsteckpunkteLayer.Id = 8;
            barButtonItemAbsteckpunkteLayer.Name = "barButtonItemAbsteckpunkteLayer";
            barButtonItemAbsteckpunkteLayer.ItemClick += barButtonItemAbsteckpunkteLayer_ItemClick;
            // 
            // barButtonItemAbsteckpunkteLinie
            // 
            barButtonItemAbsteckpunkteLinie.Caption = "Absteckpunkte.Linie";
            barButtonItemAbsteckpunkteLinie.Enabled = false;
            barButtonItemAbsteckpunkteLinie.Id = 10;
            barButtonItemAbsteckpunkteLinie.Name = "barButtonItemAbsteckpunkteLinie";
            barButtonItemAbsteckpunkteLinie.ItemClick += barButtonItemAbsteckpunkteLinie_ItemClick;
            // 
            // barButtonItemCloseCalcPoints
            // 
            barButtonItemCloseCalcPoints.Caption = "Schließen";
            barButtonItemCloseCalcPoints.Id = 9;
            barButtonItemCloseCalcPoints.Name = "barButtonItemCloseCalcPoints";
            barButtonItemCloseCalcPoints.ItemClick += barButtonItemCloseCalcPoints_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
            barDockControlTop.Size = new System.Drawing.Size(456, 95);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 878);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
            barDockControlBottom.Size = new System.Drawing.Size(456, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 95);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
            barDockControlLeft.Size = new System.Drawing.Size(0, 783);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(456, 95);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
            barDockControlRight.Size = new System.Drawing.Size(0, 783);
            // 
            // checkEditQuerneigung
            // 
            checkEditQuerneigung.Location = new System.Drawing.Point(24, 931);
            checkEditQuerneigung.Margin = new System.Windows.Forms.Padding(4);
            checkEditQuerneigung.MenuManager = barManager1;
            checkEditQuerneigung.Name = "checkEditQuerneigung";
            checkEditQuerneigung.Properties.Caption = "Absteckung in der Neigung";
            checkEditQuerneigung.Size = new System.Drawing.Size(387, 24);
            checkEditQuerneigung.StyleController = layoutControlAbsteckPunkte;
            checkEditQuerneigung.TabIndex = 58;
            checkEditQuerneigung.CheckedChanged += checkEditQuerneigung_CheckedChanged;
            // 
            // checkButtonPunktPicken
            // 
            checkButtonPunktPicken.Location = new System.Drawing.Point(24, 50);
            checkButtonPunktPicken.Margin = new System.Windows.Forms.Padding(4);
            checkButtonPunktPicken.Name = "checkButtonPunktPicken";
            checkButtonPunktPicken.Size = new System.Drawing.Size(26, 26);
            checkButtonPunktPicken.StyleController = layoutControlAbsteckPunkte;
            checkButtonPunktPicken.TabIndex = 56;
            checkButtonPunktPicken.ToolTip = "Achse auswählen";
            checkButtonPunktPicken.CheckedChanged += checkButtonPunktPicken_CheckedChanged;
            // 
            // checkButtonAbstandAchsstationen
            // 
            checkButtonAbstandAchsstationen.Location = new System.Drawing.Point(54, 50);
            checkButtonAbstandAchsstationen.Margin = new System.Windows.Forms.Padding(4);
            checkButtonAbstandAchsstationen.Name = "checkButtonAbstandAchsstationen";
            checkButtonAbstandAchsstationen.Size = new System.Drawing.Size(26, 26);
            checkButtonAbstandAchsstationen.StyleController = layoutControlAbsteckPunkte;
            checkButtonAbstandAchsstationen.TabIndex = 55;
            checkButtonAbstandAchsstationen.ToolTip = "Abstand bestimmbar";
            // 
            // checkButtonSekundärerPunkt
            // 
            checkButtonSekundärerPunkt.Location = new System.Drawing.Point(84, 50);
            checkButtonSekundärerPunkt.Margin = new System.Windows.Forms.Padding(4);
            checkButtonSekundärerPunkt.Name = "checkButtonSekundärerPunkt";
            checkButtonSekundärerPunkt.Size = new System.Drawing.Size(27, 26);
            checkButtonSekundärerPunkt.StyleController = layoutControlAbsteckPunkte;
            checkButtonSekundärerPunkt.TabIndex = 54;
            checkButtonSekundärerPunkt.ToolTip = "Sekundärpunkt verwenden";
            checkButtonSekundärerPunkt.CheckedChanged += checkButtonSekundärerPunkt_CheckedChanged;
            // 
            // comboBoxEditAbstandsart
            // 
            comboBoxEditAbstandsart.Location = new System.Drawing.Point(163, 311);
            comboBoxEditAbstandsart.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEditAbstandsart.MenuManager = barManager1;
            comboBoxEditAbstandsart.Name = "comboBoxEditAbstandsart";
            comboBoxEditAbstandsart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditAbstandsart.Properties.Items.AddRange(new object[] { "", "Senkrecht zu Achse", "Senkrecht zum Grundriss" });
            comboBoxEditAbstandsart.Size = new System.Drawing.Size(248, 22);
            comboBoxEditAbstandsart.StyleController = layoutControlAbsteckPunkte;
            comboBoxEditAbstandsart.TabIndex = 53;
            comboBoxEditAbstandsart.SelectedIndexChanged += comboBoxEditAbstandsart_SelectedIndexChanged;
            // 
            // comboBoxEditSpurbreiten
            // 
            comboBoxEditSpurbreiten.Location = new System.Drawing.Point(163, 367);
            comboBoxEditSpurbreiten.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEditSpurbreiten.MenuManager = barManager1;
            comboBoxEditSpurbreiten.Name = "comboBoxEditSpurbreiten";
            comboBoxEditSpurbreiten.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditSpurbreiten.Size = new System.Drawing.Size(248, 22);
            comboBoxEditSpurbreiten.StyleController = layoutControlAbsteckPunkte;
            comboBoxEditSpurbreiten.TabIndex = 52;
            // 
            // xctrlPunktwerteAuswahl2
            // 
            xctrlPunktwerteAuswahl2.Location = new System.Drawing.Point(24, 539);
            xctrlPunktwerteAuswahl2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            xctrlPunktwerteAuswahl2.Name = "xctrlPunktwerteAuswahl2";
            xctrlPunktwerteAuswahl2.Size = new System.Drawing.Size(364, 93);
            xctrlPunktwerteAuswahl2.TabIndex = 51;
            // 
            // xctrlPunktwerteAuswahl1
            // 
            xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(24, 110);
            xctrlPunktwerteAuswahl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            xctrlPunktwerteAuswahl1.Name = "xctrlPunktwerteAuswahl1";
            xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(387, 93);
            xctrlPunktwerteAuswahl1.TabIndex = 50;
            // 
            // comboBoxEdit3DLinieGruppe
            // 
            comboBoxEdit3DLinieGruppe.Location = new System.Drawing.Point(163, 1009);
            comboBoxEdit3DLinieGruppe.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEdit3DLinieGruppe.MenuManager = barManager1;
            comboBoxEdit3DLinieGruppe.Name = "comboBoxEdit3DLinieGruppe";
            comboBoxEdit3DLinieGruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit3DLinieGruppe.Size = new System.Drawing.Size(248, 22);
            comboBoxEdit3DLinieGruppe.StyleController = layoutControlAbsteckPunkte;
            comboBoxEdit3DLinieGruppe.TabIndex = 48;
            comboBoxEdit3DLinieGruppe.SelectedValueChanged += comboBoxEdit3DLinieGruppe_SelectedValueChanged;
            // 
            // labelControl3DLinie
            // 
            labelControl3DLinie.Location = new System.Drawing.Point(390, 1061);
            labelControl3DLinie.Margin = new System.Windows.Forms.Padding(4);
            labelControl3DLinie.Name = "labelControl3DLinie";
            labelControl3DLinie.Size = new System.Drawing.Size(21, 16);
            labelControl3DLinie.StyleController = layoutControlAbsteckPunkte;
            labelControl3DLinie.TabIndex = 47;
            labelControl3DLinie.Text = "+/-";
            // 
            // textEdit3DLinieHoehenunterschied
            // 
            textEdit3DLinieHoehenunterschied.EditValue = "0.000";
            textEdit3DLinieHoehenunterschied.Location = new System.Drawing.Point(163, 1061);
            textEdit3DLinieHoehenunterschied.Margin = new System.Windows.Forms.Padding(4);
            textEdit3DLinieHoehenunterschied.MenuManager = barManager1;
            textEdit3DLinieHoehenunterschied.Name = "textEdit3DLinieHoehenunterschied";
            textEdit3DLinieHoehenunterschied.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEdit3DLinieHoehenunterschied.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEdit3DLinieHoehenunterschied.Properties.Mask.EditMask = "[0-9]+(\\.[0-9][0-9])?$";
            textEdit3DLinieHoehenunterschied.Size = new System.Drawing.Size(223, 22);
            textEdit3DLinieHoehenunterschied.StyleController = layoutControlAbsteckPunkte;
            textEdit3DLinieHoehenunterschied.TabIndex = 46;
            // 
            // comboBoxEdit3DLinie
            // 
            comboBoxEdit3DLinie.Location = new System.Drawing.Point(163, 1035);
            comboBoxEdit3DLinie.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEdit3DLinie.MenuManager = barManager1;
            comboBoxEdit3DLinie.Name = "comboBoxEdit3DLinie";
            comboBoxEdit3DLinie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit3DLinie.Size = new System.Drawing.Size(248, 22);
            comboBoxEdit3DLinie.StyleController = layoutControlAbsteckPunkte;
            comboBoxEdit3DLinie.TabIndex = 45;
            // 
            // comboBoxEditBerechnungsartHöhe
            // 
            comboBoxEditBerechnungsartHöhe.Location = new System.Drawing.Point(163, 207);
            comboBoxEditBerechnungsartHöhe.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEditBerechnungsartHöhe.MenuManager = barManager1;
            comboBoxEditBerechnungsartHöhe.Name = "comboBoxEditBerechnungsartHöhe";
            comboBoxEditBerechnungsartHöhe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditBerechnungsartHöhe.Properties.Items.AddRange(new object[] { "", "Höhe aus 3D GeomObjekt Gruppe", "Höhen aus RechtsHochWert Anzeige", "Gradiente" });
            comboBoxEditBerechnungsartHöhe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditBerechnungsartHöhe.Size = new System.Drawing.Size(248, 22);
            comboBoxEditBerechnungsartHöhe.StyleController = layoutControlAbsteckPunkte;
            comboBoxEditBerechnungsartHöhe.TabIndex = 44;
            comboBoxEditBerechnungsartHöhe.SelectedIndexChanged += comboBoxEditBerechnungsartHöhe_SelectedIndexChanged;
            // 
            // labelControlVerlängernDeltaZ
            // 
            labelControlVerlängernDeltaZ.Location = new System.Drawing.Point(392, 662);
            labelControlVerlängernDeltaZ.Margin = new System.Windows.Forms.Padding(4);
            labelControlVerlängernDeltaZ.Name = "labelControlVerlängernDeltaZ";
            labelControlVerlängernDeltaZ.Size = new System.Drawing.Size(19, 22);
            labelControlVerlängernDeltaZ.StyleController = layoutControlAbsteckPunkte;
            labelControlVerlängernDeltaZ.TabIndex = 43;
            labelControlVerlängernDeltaZ.Text = "+/-";
            // 
            // labelControlVerlängernUnit
            // 
            labelControlVerlängernUnit.Location = new System.Drawing.Point(392, 636);
            labelControlVerlängernUnit.Margin = new System.Windows.Forms.Padding(4);
            labelControlVerlängernUnit.Name = "labelControlVerlängernUnit";
            labelControlVerlängernUnit.Size = new System.Drawing.Size(19, 22);
            labelControlVerlängernUnit.StyleController = layoutControlAbsteckPunkte;
            labelControlVerlängernUnit.TabIndex = 42;
            labelControlVerlängernUnit.Text = "+/-";
            // 
            // textEditLotrechtDeltaZ
            // 
            textEditLotrechtDeltaZ.EditValue = "0.000";
            textEditLotrechtDeltaZ.Location = new System.Drawing.Point(163, 662);
            textEditLotrechtDeltaZ.Margin = new System.Windows.Forms.Padding(4);
            textEditLotrechtDeltaZ.MenuManager = barManager1;
            textEditLotrechtDeltaZ.Name = "textEditLotrechtDeltaZ";
            textEditLotrechtDeltaZ.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEditLotrechtDeltaZ.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditLotrechtDeltaZ.Properties.Mask.EditMask = "[0-9]+(\\.[0-9][0-9])?$";
            textEditLotrechtDeltaZ.Size = new System.Drawing.Size(225, 22);
            textEditLotrechtDeltaZ.StyleController = layoutControlAbsteckPunkte;
            textEditLotrechtDeltaZ.TabIndex = 40;
            // 
            // textEditLotrechtVerlängern
            // 
            textEditLotrechtVerlängern.EditValue = "0.000";
            textEditLotrechtVerlängern.Location = new System.Drawing.Point(163, 636);
            textEditLotrechtVerlängern.Margin = new System.Windows.Forms.Padding(4);
            textEditLotrechtVerlängern.MenuManager = barManager1;
            textEditLotrechtVerlängern.Name = "textEditLotrechtVerlängern";
            textEditLotrechtVerlängern.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEditLotrechtVerlängern.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditLotrechtVerlängern.Properties.Mask.EditMask = "[0-9]+(\\.[0-9][0-9])?$";
            textEditLotrechtVerlängern.Size = new System.Drawing.Size(225, 22);
            textEditLotrechtVerlängern.StyleController = layoutControlAbsteckPunkte;
            textEditLotrechtVerlängern.TabIndex = 39;
            // 
            // labelControlGradientenHöhe
            // 
            labelControlGradientenHöhe.Location = new System.Drawing.Point(385, 901);
            labelControlGradientenHöhe.Margin = new System.Windows.Forms.Padding(4);
            labelControlGradientenHöhe.Name = "labelControlGradientenHöhe";
            labelControlGradientenHöhe.Size = new System.Drawing.Size(26, 26);
            labelControlGradientenHöhe.StyleController = layoutControlAbsteckPunkte;
            labelControlGradientenHöhe.TabIndex = 37;
            labelControlGradientenHöhe.Text = "+/-";
            // 
            // textEditGradientElevationOffset
            // 
            textEditGradientElevationOffset.EditValue = "0.000";
            textEditGradientElevationOffset.Location = new System.Drawing.Point(163, 901);
            textEditGradientElevationOffset.Margin = new System.Windows.Forms.Padding(4);
            textEditGradientElevationOffset.MenuManager = barManager1;
            textEditGradientElevationOffset.Name = "textEditGradientElevationOffset";
            textEditGradientElevationOffset.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEditGradientElevationOffset.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditGradientElevationOffset.Properties.Mask.EditMask = "[0-9]+(\\.[0-9][0-9])?$";
            textEditGradientElevationOffset.Size = new System.Drawing.Size(218, 22);
            textEditGradientElevationOffset.StyleController = layoutControlAbsteckPunkte;
            textEditGradientElevationOffset.TabIndex = 36;
            // 
            // lookUpEditGradienten
            // 
            lookUpEditGradienten.Location = new System.Drawing.Point(163, 875);
            lookUpEditGradienten.Margin = new System.Windows.Forms.Padding(4);
            lookUpEditGradienten.MenuManager = barManager1;
            lookUpEditGradienten.Name = "lookUpEditGradienten";
            lookUpEditGradienten.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpEditGradienten.Properties.NullText = "";
            lookUpEditGradienten.Size = new System.Drawing.Size(248, 22);
            lookUpEditGradienten.StyleController = layoutControlAbsteckPunkte;
            lookUpEditGradienten.TabIndex = 35;
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Location = new System.Drawing.Point(12, 1099);
            layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(411, 20);
            layoutControl1.TabIndex = 34;
            layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.CustomizationFormText = "Root";
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(411, 20);
            Root.TextVisible = false;
            // 
            // comboBoxEditRQHorizonte
            // 
            comboBoxEditRQHorizonte.Location = new System.Drawing.Point(163, 768);
            comboBoxEditRQHorizonte.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEditRQHorizonte.MenuManager = barManager1;
            comboBoxEditRQHorizonte.Name = "comboBoxEditRQHorizonte";
            comboBoxEditRQHorizonte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditRQHorizonte.Size = new System.Drawing.Size(248, 22);
            comboBoxEditRQHorizonte.StyleController = layoutControlAbsteckPunkte;
            comboBoxEditRQHorizonte.TabIndex = 32;
            // 
            // simpleButtonSelectBisStation
            // 
            simpleButtonSelectBisStation.Location = new System.Drawing.Point(381, 426);
            simpleButtonSelectBisStation.Margin = new System.Windows.Forms.Padding(4);
            simpleButtonSelectBisStation.Name = "simpleButtonSelectBisStation";
            simpleButtonSelectBisStation.Size = new System.Drawing.Size(27, 26);
            simpleButtonSelectBisStation.StyleController = layoutControlAbsteckPunkte;
            simpleButtonSelectBisStation.TabIndex = 31;
            simpleButtonSelectBisStation.Click += simpleButtonSelectBisStation_Click;
            // 
            // simpleButtonSelectVonStation
            // 
            simpleButtonSelectVonStation.Location = new System.Drawing.Point(381, 396);
            simpleButtonSelectVonStation.Margin = new System.Windows.Forms.Padding(4);
            simpleButtonSelectVonStation.Name = "simpleButtonSelectVonStation";
            simpleButtonSelectVonStation.Size = new System.Drawing.Size(27, 26);
            simpleButtonSelectVonStation.StyleController = layoutControlAbsteckPunkte;
            simpleButtonSelectVonStation.TabIndex = 30;
            simpleButtonSelectVonStation.Click += simpleButtonSelectStation_Click;
            // 
            // lookUpEditRQSelect
            // 
            lookUpEditRQSelect.Location = new System.Drawing.Point(163, 738);
            lookUpEditRQSelect.Margin = new System.Windows.Forms.Padding(4);
            lookUpEditRQSelect.MenuManager = barManager1;
            lookUpEditRQSelect.Name = "lookUpEditRQSelect";
            lookUpEditRQSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpEditRQSelect.Properties.NullText = "";
            lookUpEditRQSelect.Size = new System.Drawing.Size(248, 22);
            lookUpEditRQSelect.StyleController = layoutControlAbsteckPunkte;
            lookUpEditRQSelect.TabIndex = 29;
            lookUpEditRQSelect.EditValueChanged += lookUpEditRQSelect_EditValueChanged;
            // 
            // textEditActualAxis
            // 
            textEditActualAxis.Enabled = false;
            textEditActualAxis.Location = new System.Drawing.Point(163, 80);
            textEditActualAxis.Margin = new System.Windows.Forms.Padding(4);
            textEditActualAxis.MenuManager = barManager1;
            textEditActualAxis.Name = "textEditActualAxis";
            textEditActualAxis.Size = new System.Drawing.Size(248, 22);
            textEditActualAxis.StyleController = layoutControlAbsteckPunkte;
            textEditActualAxis.TabIndex = 28;
            // 
            // textEditIntervall
            // 
            textEditIntervall.EditValue = "15";
            textEditIntervall.Location = new System.Drawing.Point(166, 456);
            textEditIntervall.Margin = new System.Windows.Forms.Padding(4);
            textEditIntervall.MenuManager = barManager1;
            textEditIntervall.Name = "textEditIntervall";
            textEditIntervall.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEditIntervall.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditIntervall.Properties.Mask.EditMask = "[0-9]+(\\.[0-9])?$";
            textEditIntervall.Size = new System.Drawing.Size(242, 22);
            textEditIntervall.StyleController = layoutControlAbsteckPunkte;
            textEditIntervall.TabIndex = 25;
            // 
            // labelControlRQElevationUnit
            // 
            labelControlRQElevationUnit.Location = new System.Drawing.Point(385, 794);
            labelControlRQElevationUnit.Margin = new System.Windows.Forms.Padding(4);
            labelControlRQElevationUnit.Name = "labelControlRQElevationUnit";
            labelControlRQElevationUnit.Size = new System.Drawing.Size(26, 27);
            labelControlRQElevationUnit.StyleController = layoutControlAbsteckPunkte;
            labelControlRQElevationUnit.TabIndex = 23;
            labelControlRQElevationUnit.Text = "+/-";
            // 
            // textEditRQElevationValue
            // 
            textEditRQElevationValue.EditValue = "0.000";
            textEditRQElevationValue.Location = new System.Drawing.Point(163, 794);
            textEditRQElevationValue.Margin = new System.Windows.Forms.Padding(4);
            textEditRQElevationValue.Name = "textEditRQElevationValue";
            textEditRQElevationValue.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEditRQElevationValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditRQElevationValue.Properties.Mask.EditMask = "[0-9]+(\\.[0-9][0-9])?$";
            textEditRQElevationValue.Size = new System.Drawing.Size(218, 22);
            textEditRQElevationValue.StyleController = layoutControlAbsteckPunkte;
            textEditRQElevationValue.TabIndex = 21;
            // 
            // textEditAbstand
            // 
            textEditAbstand.EditValue = "0.000";
            textEditAbstand.Location = new System.Drawing.Point(163, 337);
            textEditAbstand.Margin = new System.Windows.Forms.Padding(4);
            textEditAbstand.Name = "textEditAbstand";
            textEditAbstand.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEditAbstand.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditAbstand.Properties.Mask.EditMask = "[0-9]+(\\.[0-9])?$";
            textEditAbstand.Size = new System.Drawing.Size(248, 22);
            textEditAbstand.StyleController = layoutControlAbsteckPunkte;
            textEditAbstand.TabIndex = 15;
            // 
            // textEditBisStation
            // 
            textEditBisStation.Location = new System.Drawing.Point(166, 426);
            textEditBisStation.Margin = new System.Windows.Forms.Padding(4);
            textEditBisStation.Name = "textEditBisStation";
            textEditBisStation.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEditBisStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditBisStation.Properties.Mask.EditMask = "[0-9]+(\\.[0-9])?$";
            textEditBisStation.Size = new System.Drawing.Size(211, 22);
            textEditBisStation.StyleController = layoutControlAbsteckPunkte;
            textEditBisStation.TabIndex = 9;
            // 
            // textEditVonStation
            // 
            textEditVonStation.Location = new System.Drawing.Point(166, 396);
            textEditVonStation.Margin = new System.Windows.Forms.Padding(4);
            textEditVonStation.Name = "textEditVonStation";
            textEditVonStation.Properties.DisplayFormat.FormatString = "[0-9]+(\\.[0-9][0-9])?$";
            textEditVonStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditVonStation.Properties.Mask.EditMask = "[0-9]+(\\.[0-9])?$";
            textEditVonStation.Size = new System.Drawing.Size(211, 22);
            textEditVonStation.StyleController = layoutControlAbsteckPunkte;
            textEditVonStation.TabIndex = 8;
            // 
            // layoutControlGroupAbsteckPunkte
            // 
            layoutControlGroupAbsteckPunkte.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroupAbsteckPunkte.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupAbsteckPunkte.GroupBordersVisible = false;
            layoutControlGroupAbsteckPunkte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlGroupGetElevationFromRQ, layoutControlItem4, layoutControlGroupHoeheAus3DLinie, layoutControlGroupHöhenGradiente, layoutControlGroupVerlängernLinie, layoutControlGroupAbsteckpunkte2 });
            layoutControlGroupAbsteckPunkte.Name = "Root";
            layoutControlGroupAbsteckPunkte.Size = new System.Drawing.Size(435, 1131);
            layoutControlGroupAbsteckPunkte.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup1.CustomizationFormText = "Point definitions";
            layoutControlGroup1.ExpandButtonVisible = true;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItemActualAxisName, layoutControlItem15, layoutControlItem16, layoutControlItem14, emptySpaceItem2, layoutControlItemHöhenauswahl });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Point definitions";
            layoutControlGroup1.Size = new System.Drawing.Size(415, 233);
            layoutControlGroup1.Text = "Punkte berechnen";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xctrlPunktwerteAuswahl1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 60);
            layoutControlItem2.Name = "Von - Station:";
            layoutControlItem2.Size = new System.Drawing.Size(391, 97);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemActualAxisName
            // 
            layoutControlItemActualAxisName.Control = textEditActualAxis;
            layoutControlItemActualAxisName.CustomizationFormText = "Aktuelle Achse";
            layoutControlItemActualAxisName.Location = new System.Drawing.Point(0, 30);
            layoutControlItemActualAxisName.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItemActualAxisName.MinSize = new System.Drawing.Size(174, 30);
            layoutControlItemActualAxisName.Name = "layoutControlItemActualAxisName";
            layoutControlItemActualAxisName.Size = new System.Drawing.Size(391, 30);
            layoutControlItemActualAxisName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemActualAxisName.Text = "Aktuelle Achse";
            layoutControlItemActualAxisName.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = checkButtonAbstandAchsstationen;
            layoutControlItem15.Location = new System.Drawing.Point(30, 0);
            layoutControlItem15.MaxSize = new System.Drawing.Size(30, 30);
            layoutControlItem15.MinSize = new System.Drawing.Size(30, 30);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(30, 30);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            layoutControlItem16.AppearanceItemCaption.Options.UseBackColor = true;
            layoutControlItem16.Control = checkButtonPunktPicken;
            layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            layoutControlItem16.MaxSize = new System.Drawing.Size(30, 30);
            layoutControlItem16.MinSize = new System.Drawing.Size(30, 30);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(30, 30);
            layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = checkButtonSekundärerPunkt;
            layoutControlItem14.Location = new System.Drawing.Point(60, 0);
            layoutControlItem14.MaxSize = new System.Drawing.Size(31, 30);
            layoutControlItem14.MinSize = new System.Drawing.Size(31, 30);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(31, 30);
            layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(91, 0);
            emptySpaceItem2.MinSize = new System.Drawing.Size(104, 23);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(300, 30);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemHöhenauswahl
            // 
            layoutControlItemHöhenauswahl.Control = comboBoxEditBerechnungsartHöhe;
            layoutControlItemHöhenauswahl.Location = new System.Drawing.Point(0, 157);
            layoutControlItemHöhenauswahl.Name = "layoutControlItemHöhenauswahl";
            layoutControlItemHöhenauswahl.Size = new System.Drawing.Size(391, 26);
            layoutControlItemHöhenauswahl.Text = "Berechnungsart Höhe:";
            layoutControlItemHöhenauswahl.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlGroupGetElevationFromRQ
            // 
            layoutControlGroupGetElevationFromRQ.CustomizationFormText = "Höhen aus Rechts Hoch Anzeige";
            layoutControlGroupGetElevationFromRQ.ExpandButtonVisible = true;
            layoutControlGroupGetElevationFromRQ.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemRQElevationValue, layoutControlItem12, layoutControlItemRQSelect, layoutControlItemRQHorizonte });
            layoutControlGroupGetElevationFromRQ.Location = new System.Drawing.Point(0, 688);
            layoutControlGroupGetElevationFromRQ.Name = "Höhen aus Rechts Hoch Anzeige";
            layoutControlGroupGetElevationFromRQ.Size = new System.Drawing.Size(415, 137);
            layoutControlGroupGetElevationFromRQ.Text = "Höhen aus Rechts Hoch Anzeige";
            layoutControlGroupGetElevationFromRQ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemRQElevationValue
            // 
            layoutControlItemRQElevationValue.Control = textEditRQElevationValue;
            layoutControlItemRQElevationValue.CustomizationFormText = "Orthometrische Höhe =";
            layoutControlItemRQElevationValue.Location = new System.Drawing.Point(0, 56);
            layoutControlItemRQElevationValue.MaxSize = new System.Drawing.Size(0, 31);
            layoutControlItemRQElevationValue.MinSize = new System.Drawing.Size(174, 31);
            layoutControlItemRQElevationValue.Name = "layoutControlItemRQElevationValue";
            layoutControlItemRQElevationValue.Size = new System.Drawing.Size(361, 31);
            layoutControlItemRQElevationValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemRQElevationValue.Text = "Orthometrische Höhe =";
            layoutControlItemRQElevationValue.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = labelControlRQElevationUnit;
            layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            layoutControlItem12.Location = new System.Drawing.Point(361, 56);
            layoutControlItem12.MaxSize = new System.Drawing.Size(30, 31);
            layoutControlItem12.MinSize = new System.Drawing.Size(30, 31);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(30, 31);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItemRQSelect
            // 
            layoutControlItemRQSelect.Control = lookUpEditRQSelect;
            layoutControlItemRQSelect.CustomizationFormText = "Rechts Hoch Anzeige =";
            layoutControlItemRQSelect.Location = new System.Drawing.Point(0, 0);
            layoutControlItemRQSelect.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItemRQSelect.MinSize = new System.Drawing.Size(163, 30);
            layoutControlItemRQSelect.Name = "layoutControlItemRQSelect";
            layoutControlItemRQSelect.Size = new System.Drawing.Size(391, 30);
            layoutControlItemRQSelect.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemRQSelect.Text = "Rechts Hoch Anzeige =";
            layoutControlItemRQSelect.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItemRQHorizonte
            // 
            layoutControlItemRQHorizonte.Control = comboBoxEditRQHorizonte;
            layoutControlItemRQHorizonte.CustomizationFormText = "Aktuelle Horizonte =";
            layoutControlItemRQHorizonte.Location = new System.Drawing.Point(0, 30);
            layoutControlItemRQHorizonte.Name = "layoutControlItemRQHorizonte";
            layoutControlItemRQHorizonte.Size = new System.Drawing.Size(391, 26);
            layoutControlItemRQHorizonte.Text = "Aktuelle Horizonte =";
            layoutControlItemRQHorizonte.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = layoutControl1;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new System.Drawing.Point(0, 1087);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(415, 24);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroupHoeheAus3DLinie
            // 
            layoutControlGroupHoeheAus3DLinie.ExpandButtonVisible = true;
            layoutControlGroupHoeheAus3DLinie.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3dLinie, layoutControlItem3DLinieHöhenunterschied, layoutControlItem11, layoutControlItem3dLinieGruppe });
            layoutControlGroupHoeheAus3DLinie.Location = new System.Drawing.Point(0, 959);
            layoutControlGroupHoeheAus3DLinie.Name = "layoutControlGroupHoeheAus3DLinie";
            layoutControlGroupHoeheAus3DLinie.Size = new System.Drawing.Size(415, 128);
            layoutControlGroupHoeheAus3DLinie.Text = "Höhen aus 3D Linie";
            layoutControlGroupHoeheAus3DLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3dLinie
            // 
            layoutControlItem3dLinie.Control = comboBoxEdit3DLinie;
            layoutControlItem3dLinie.Location = new System.Drawing.Point(0, 26);
            layoutControlItem3dLinie.Name = "layoutControlItem3DLinie";
            layoutControlItem3dLinie.Size = new System.Drawing.Size(391, 26);
            layoutControlItem3dLinie.Text = "3D Linie:";
            layoutControlItem3dLinie.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItem3DLinieHöhenunterschied
            // 
            layoutControlItem3DLinieHöhenunterschied.Control = textEdit3DLinieHoehenunterschied;
            layoutControlItem3DLinieHöhenunterschied.Location = new System.Drawing.Point(0, 52);
            layoutControlItem3DLinieHöhenunterschied.Name = "layoutControlItem3DLinieHöhenunterschied";
            layoutControlItem3DLinieHöhenunterschied.Size = new System.Drawing.Size(366, 26);
            layoutControlItem3DLinieHöhenunterschied.Text = "+/- Delta Z";
            layoutControlItem3DLinieHöhenunterschied.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = labelControl3DLinie;
            layoutControlItem11.Location = new System.Drawing.Point(366, 52);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(25, 26);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem3dLinieGruppe
            // 
            layoutControlItem3dLinieGruppe.Control = comboBoxEdit3DLinieGruppe;
            layoutControlItem3dLinieGruppe.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3dLinieGruppe.Name = "layoutControlItem3DLinieGruppe";
            layoutControlItem3dLinieGruppe.Size = new System.Drawing.Size(391, 26);
            layoutControlItem3dLinieGruppe.Text = "3D Linie - Gruppe:";
            layoutControlItem3dLinieGruppe.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlGroupHöhenGradiente
            // 
            layoutControlGroupHöhenGradiente.CustomizationFormText = "Höhen aus Gradiente";
            layoutControlGroupHöhenGradiente.ExpandButtonVisible = true;
            layoutControlGroupHöhenGradiente.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemGradiente, layoutControlItemHöhenunterschiedGradiente, layoutControlItem9, layoutControlItem1 });
            layoutControlGroupHöhenGradiente.Location = new System.Drawing.Point(0, 825);
            layoutControlGroupHöhenGradiente.Name = "Höhen aus Gradiente";
            layoutControlGroupHöhenGradiente.Size = new System.Drawing.Size(415, 134);
            layoutControlGroupHöhenGradiente.Text = "Höhen aus Gradiente";
            layoutControlGroupHöhenGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemGradiente
            // 
            layoutControlItemGradiente.Control = lookUpEditGradienten;
            layoutControlItemGradiente.CustomizationFormText = "Gradiente:";
            layoutControlItemGradiente.Location = new System.Drawing.Point(0, 0);
            layoutControlItemGradiente.Name = "layoutControlItemGradient";
            layoutControlItemGradiente.Size = new System.Drawing.Size(391, 26);
            layoutControlItemGradiente.Text = "Gradiente:";
            layoutControlItemGradiente.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItemHöhenunterschiedGradiente
            // 
            layoutControlItemHöhenunterschiedGradiente.Control = textEditGradientElevationOffset;
            layoutControlItemHöhenunterschiedGradiente.CustomizationFormText = "Orthometrische Höhe =";
            layoutControlItemHöhenunterschiedGradiente.Location = new System.Drawing.Point(0, 26);
            layoutControlItemHöhenunterschiedGradiente.MinSize = new System.Drawing.Size(191, 30);
            layoutControlItemHöhenunterschiedGradiente.Name = "layoutControlItemHöhenunterschiedGradient";
            layoutControlItemHöhenunterschiedGradiente.Size = new System.Drawing.Size(361, 30);
            layoutControlItemHöhenunterschiedGradiente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemHöhenunterschiedGradiente.Text = "Orthometrische Höhe =";
            layoutControlItemHöhenunterschiedGradiente.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = labelControlGradientenHöhe;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new System.Drawing.Point(361, 26);
            layoutControlItem9.MaxSize = new System.Drawing.Size(30, 30);
            layoutControlItem9.MinSize = new System.Drawing.Size(30, 30);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(30, 30);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEditQuerneigung;
            layoutControlItem1.Location = new System.Drawing.Point(0, 56);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(391, 28);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupVerlängernLinie
            // 
            layoutControlGroupVerlängernLinie.ExpandButtonVisible = true;
            layoutControlGroupVerlängernLinie.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemLotrechtDeltaZ, layoutControlItemLotrechtVerlängern, layoutControlItem5, layoutControlItem10, layoutControlItem13, emptySpaceItem1 });
            layoutControlGroupVerlängernLinie.Location = new System.Drawing.Point(0, 489);
            layoutControlGroupVerlängernLinie.Name = "layoutControlGroupVerlängern";
            layoutControlGroupVerlängernLinie.Size = new System.Drawing.Size(415, 199);
            layoutControlGroupVerlängernLinie.Text = "Verlängern Linie";
            layoutControlGroupVerlängernLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemLotrechtDeltaZ
            // 
            layoutControlItemLotrechtDeltaZ.Control = textEditLotrechtDeltaZ;
            layoutControlItemLotrechtDeltaZ.Location = new System.Drawing.Point(0, 123);
            layoutControlItemLotrechtDeltaZ.Name = "layoutControlItemLotrechtDeltaZ";
            layoutControlItemLotrechtDeltaZ.Size = new System.Drawing.Size(368, 26);
            layoutControlItemLotrechtDeltaZ.Text = "Lotrecht (Delta Z)";
            layoutControlItemLotrechtDeltaZ.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItemLotrechtVerlängern
            // 
            layoutControlItemLotrechtVerlängern.Control = textEditLotrechtVerlängern;
            layoutControlItemLotrechtVerlängern.Location = new System.Drawing.Point(0, 97);
            layoutControlItemLotrechtVerlängern.Name = "layoutControlItemLotrechtVerlängern";
            layoutControlItemLotrechtVerlängern.Size = new System.Drawing.Size(368, 26);
            layoutControlItemLotrechtVerlängern.Text = "Lotrecht /Lage";
            layoutControlItemLotrechtVerlängern.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = labelControlVerlängernUnit;
            layoutControlItem5.Location = new System.Drawing.Point(368, 97);
            layoutControlItem5.MaxSize = new System.Drawing.Size(23, 0);
            layoutControlItem5.MinSize = new System.Drawing.Size(23, 21);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(23, 26);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = labelControlVerlängernDeltaZ;
            layoutControlItem10.Location = new System.Drawing.Point(368, 123);
            layoutControlItem10.MaxSize = new System.Drawing.Size(23, 0);
            layoutControlItem10.MinSize = new System.Drawing.Size(23, 21);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(23, 26);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = xctrlPunktwerteAuswahl2;
            layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(368, 97);
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(368, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(23, 97);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupAbsteckpunkte2
            // 
            layoutControlGroupAbsteckpunkte2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemAbstandart, layoutControlItemAchsAbstand, layoutControlItemSpurbreite, layoutControlItem3, layoutControlGroupIntervall });
            layoutControlGroupAbsteckpunkte2.Location = new System.Drawing.Point(0, 233);
            layoutControlGroupAbsteckpunkte2.Name = "Absteckpunkte-Berechnung";
            layoutControlGroupAbsteckpunkte2.Size = new System.Drawing.Size(415, 256);
            layoutControlGroupAbsteckpunkte2.Text = "Absteckpunkte-Berechnung";
            // 
            // layoutControlItemAbstandart
            // 
            layoutControlItemAbstandart.Control = comboBoxEditAbstandsart;
            layoutControlItemAbstandart.Location = new System.Drawing.Point(0, 28);
            layoutControlItemAbstandart.Name = "layoutControlItemAbstandart";
            layoutControlItemAbstandart.Size = new System.Drawing.Size(391, 26);
            layoutControlItemAbstandart.Text = "Abstandart:";
            layoutControlItemAbstandart.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItemAchsAbstand
            // 
            layoutControlItemAchsAbstand.Control = textEditAbstand;
            layoutControlItemAchsAbstand.CustomizationFormText = "Achsabstand:";
            layoutControlItemAchsAbstand.Location = new System.Drawing.Point(0, 54);
            layoutControlItemAchsAbstand.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItemAchsAbstand.MinSize = new System.Drawing.Size(174, 30);
            layoutControlItemAchsAbstand.Name = "layoutControlItemAbstand";
            layoutControlItemAchsAbstand.Size = new System.Drawing.Size(391, 30);
            layoutControlItemAchsAbstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemAchsAbstand.Text = "Achsabstand:";
            layoutControlItemAchsAbstand.TextSize = new System.Drawing.Size(127, 16);
            layoutControlItemAchsAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemSpurbreite
            // 
            layoutControlItemSpurbreite.Control = comboBoxEditSpurbreiten;
            layoutControlItemSpurbreite.Location = new System.Drawing.Point(0, 84);
            layoutControlItemSpurbreite.Name = "layoutControlItemSpurbreite";
            layoutControlItemSpurbreite.Size = new System.Drawing.Size(391, 26);
            layoutControlItemSpurbreite.Text = "Spurbreite:";
            layoutControlItemSpurbreite.TextSize = new System.Drawing.Size(127, 16);
            layoutControlItemSpurbreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEditBerechnungsstationen;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(391, 28);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroupIntervall
            // 
            layoutControlGroupIntervall.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemVonStation, layoutControlItemBisStation, layoutControlItemIntervall, layoutControlItem8, layoutControlItem6 });
            layoutControlGroupIntervall.Location = new System.Drawing.Point(0, 110);
            layoutControlGroupIntervall.Name = "layoutControlGroupIntervall";
            layoutControlGroupIntervall.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupIntervall.Size = new System.Drawing.Size(391, 96);
            layoutControlGroupIntervall.TextVisible = false;
            // 
            // layoutControlItemVonStation
            // 
            layoutControlItemVonStation.Control = textEditVonStation;
            layoutControlItemVonStation.CustomizationFormText = "Von - Station:";
            layoutControlItemVonStation.Location = new System.Drawing.Point(0, 0);
            layoutControlItemVonStation.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItemVonStation.MinSize = new System.Drawing.Size(174, 30);
            layoutControlItemVonStation.Name = "layoutControlItemVonStation";
            layoutControlItemVonStation.Size = new System.Drawing.Size(354, 30);
            layoutControlItemVonStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemVonStation.Text = "Von - Station:";
            layoutControlItemVonStation.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItemBisStation
            // 
            layoutControlItemBisStation.Control = textEditBisStation;
            layoutControlItemBisStation.CustomizationFormText = "layoutControlItem3";
            layoutControlItemBisStation.Location = new System.Drawing.Point(0, 30);
            layoutControlItemBisStation.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItemBisStation.MinSize = new System.Drawing.Size(174, 30);
            layoutControlItemBisStation.Name = "layoutControlItemBisStation";
            layoutControlItemBisStation.Size = new System.Drawing.Size(354, 30);
            layoutControlItemBisStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemBisStation.Text = "Bis - Station:";
            layoutControlItemBisStation.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItemIntervall
            // 
            layoutControlItemIntervall.Control = textEditIntervall;
            layoutControlItemIntervall.CustomizationFormText = "Intervall:";
            layoutControlItemIntervall.Location = new System.Drawing.Point(0, 60);
            layoutControlItemIntervall.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItemIntervall.MinSize = new System.Drawing.Size(174, 30);
            layoutControlItemIntervall.Name = "layoutControlItemIntervall";
            layoutControlItemIntervall.Size = new System.Drawing.Size(385, 30);
            layoutControlItemIntervall.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemIntervall.Text = "Intervall:";
            layoutControlItemIntervall.TextSize = new System.Drawing.Size(127, 16);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = simpleButtonSelectBisStation;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new System.Drawing.Point(354, 30);
            layoutControlItem8.MaxSize = new System.Drawing.Size(31, 30);
            layoutControlItem8.MinSize = new System.Drawing.Size(31, 30);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(31, 30);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = simpleButtonSelectVonStation;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(354, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(31, 30);
            layoutControlItem6.MinSize = new System.Drawing.Size(31, 30);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(31, 30);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // dxErrorProviderAbsteckpunkte
            // 
            dxErrorProviderAbsteckpunkte.ContainerControl = this;
            // 
            // xctrlEasyAMAbsteckpunkte
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControlAbsteckPunkte);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "xctrlEasyAMAbsteckpunkte";
            Size = new System.Drawing.Size(456, 878);
            Load += xctrlEasyAMAbsteckpunkte_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControlAbsteckPunkte).EndInit();
            layoutControlAbsteckPunkte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditBerechnungsstationen.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditQuerneigung.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditAbstandsart.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSpurbreiten.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3DLinieGruppe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit3DLinieHoehenunterschied.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3DLinie.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditBerechnungsartHöhe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditLotrechtDeltaZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditLotrechtVerlängern.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditGradientElevationOffset.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditGradienten.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditRQHorizonte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditRQSelect.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditActualAxis.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditIntervall.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditRQElevationValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditAbstand.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditBisStation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditVonStation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAbsteckPunkte).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemActualAxisName).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHöhenauswahl).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupGetElevationFromRQ).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRQElevationValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRQSelect).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRQHorizonte).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupHoeheAus3DLinie).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3dLinie).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3DLinieHöhenunterschied).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3dLinieGruppe).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupHöhenGradiente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemGradiente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHöhenunterschiedGradiente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupVerlängernLinie).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLotrechtDeltaZ).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLotrechtVerlängern).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAbsteckpunkte2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAbstandart).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAchsAbstand).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemSpurbreite).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupIntervall).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemVonStation).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemBisStation).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemIntervall).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProviderAbsteckpunkte).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
