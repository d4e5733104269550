#pragma warning disable 1591

namespace quaveNia
{
    partial class XctrlEditPoint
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barButtonItemPreviewPoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemSavePoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemVariante = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemVarianteEditieren = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemVarianteLöschen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemVarianteSpeichern = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemVarianteVerwerfen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemClosePointControl = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonSelectHorizon = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEditBedingungEinstellung = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_Bedingung = new DevExpress.XtraEditors.ComboBoxEdit();
            textEditKonstruktionName = new DevExpress.XtraEditors.TextEdit();
            comboBoxEditBisStation = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditVonStation = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_NeuerPunktHorizont = new DevExpress.XtraEditors.ComboBoxEdit();
            tb_NeuerPunktBezeichnung = new DevExpress.XtraEditors.TextEdit();
            comboBoxEditConstructionVariant = new DevExpress.XtraEditors.ComboBoxEdit();
            but_Konstruktionstyp = new DevExpress.XtraEditors.SimpleButton();
            cb_Konstruktionstyp = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_Seite = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupVarianten = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemConstructionVariant = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupKonstruktion = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_Seite_cb = new DevExpress.XtraLayout.LayoutControlItem();
            lc_Konstruktionstyp_cb = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemVonStation = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemBisStation = new DevExpress.XtraLayout.LayoutControlItem();
            lc_Konstruktionstyp_but = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemKonstruktionName = new DevExpress.XtraLayout.LayoutControlItem();
            lc_Bedingung_cb = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupNeuerPunkt = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_NeuerPunktHorizont_cb = new DevExpress.XtraLayout.LayoutControlItem();
            lc_NeuerPunktBezeichnung_tb = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupVerlängernHZ = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem25 = new DevExpress.XtraLayout.EmptySpaceItem();
            dxErrorProviderEditPoint = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditBedingungEinstellung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_Bedingung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditKonstruktionName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditBisStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditVonStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_NeuerPunktHorizont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_NeuerPunktBezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditConstructionVariant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_Konstruktionstyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_Seite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupVarianten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemConstructionVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupKonstruktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_Seite_cb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_Konstruktionstyp_cb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemVonStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBisStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_Konstruktionstyp_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemKonstruktionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_Bedingung_cb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupNeuerPunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_NeuerPunktHorizont_cb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_NeuerPunktBezeichnung_tb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupVerlängernHZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dxErrorProviderEditPoint)).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.AllowQuickCustomization = false;
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItemPreviewPoint, barButtonItemSavePoint, barButtonItemClosePointControl, barButtonItemVariante, barButtonItemVarianteEditieren, barButtonItemVarianteLöschen, barButtonItemVarianteSpeichern, barButtonItemVarianteVerwerfen });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 8;
            // 
            // bar2
            // 
            bar2.BarName = "Benutzerdefiniert 2";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.FloatLocation = new System.Drawing.Point(273, -952);
            bar2.FloatSize = new System.Drawing.Size(164, 25);
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItemPreviewPoint), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemSavePoint), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemVariante, true), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemVarianteEditieren), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemVarianteLöschen), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemVarianteSpeichern), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemVarianteVerwerfen), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemClosePointControl, true) });
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Benutzerdefiniert 2";
            // 
            // barButtonItemPreviewPoint
            // 
            barButtonItemPreviewPoint.Hint = "Punkt mit Stationswert berechnen";
            barButtonItemPreviewPoint.Id = 0;
            barButtonItemPreviewPoint.Name = "barButtonItemPreviewPoint";
            barButtonItemPreviewPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemPreviewPoint_ItemClick);
            // 
            // barButtonItemSavePoint
            // 
            barButtonItemSavePoint.Hint = "Konstruktion speichern";
            barButtonItemSavePoint.Id = 1;
            barButtonItemSavePoint.Name = "barButtonItemSavePoint";
            barButtonItemSavePoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemSavePoint_ItemClick);
            // 
            // barButtonItemVariante
            // 
            barButtonItemVariante.Hint = "Variante hinzufügen";
            barButtonItemVariante.Id = 3;
            barButtonItemVariante.Name = "barButtonItemVariante";
            barButtonItemVariante.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemVariante_ItemClick);
            // 
            // barButtonItemVarianteEditieren
            // 
            barButtonItemVarianteEditieren.Hint = "Variante ändern";
            barButtonItemVarianteEditieren.Id = 4;
            barButtonItemVarianteEditieren.Name = "barButtonItemVarianteEditieren";
            barButtonItemVarianteEditieren.ItemClick += barButtonItemVarianteEditieren_ItemClick;
            // 
            // barButtonItemVarianteLöschen
            // 
            barButtonItemVarianteLöschen.Hint = "Variante löschen";
            barButtonItemVarianteLöschen.Id = 5;
            barButtonItemVarianteLöschen.Name = "barButtonItemVarianteLöschen";
            barButtonItemVarianteLöschen.ItemClick += barButtonItemVarianteLöschen_ItemClick;
            // 
            // barButtonItemVarianteSpeichern
            // 
            barButtonItemVarianteSpeichern.Hint = "Variante speichern";
            barButtonItemVarianteSpeichern.Id = 6;
            barButtonItemVarianteSpeichern.Name = "barButtonItemVarianteSpeichern";
            barButtonItemVarianteSpeichern.ItemClick += barButtonItemVarianteSpeichern_ItemClick;
            // 
            // barButtonItemVarianteVerwerfen
            // 
            barButtonItemVarianteVerwerfen.Hint = "Varianten verwerfen";
            barButtonItemVarianteVerwerfen.Id = 7;
            barButtonItemVarianteVerwerfen.Name = "barButtonItemVarianteVerwerfen";
            barButtonItemVarianteVerwerfen.ItemClick += barButtonItemVarianteVerwerfen_ItemClick;
            // 
            // barButtonItemClosePointControl
            // 
            barButtonItemClosePointControl.Hint = "Schließt das Konstruktionsfenster";
            barButtonItemClosePointControl.Id = 2;
            barButtonItemClosePointControl.Name = "barButtonItemClosePointControl";
            barButtonItemClosePointControl.ItemClick += barButtonItemClosePointControl_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(339, 20);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 2251);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(339, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 2231);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(339, 20);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 2231);
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(simpleButtonSelectHorizon);
            layoutControl1.Controls.Add(comboBoxEditBedingungEinstellung);
            layoutControl1.Controls.Add(cb_Bedingung);
            layoutControl1.Controls.Add(textEditKonstruktionName);
            layoutControl1.Controls.Add(comboBoxEditBisStation);
            layoutControl1.Controls.Add(comboBoxEditVonStation);
            layoutControl1.Controls.Add(cb_NeuerPunktHorizont);
            layoutControl1.Controls.Add(tb_NeuerPunktBezeichnung);
            layoutControl1.Controls.Add(comboBoxEditConstructionVariant);
            layoutControl1.Controls.Add(but_Konstruktionstyp);
            layoutControl1.Controls.Add(cb_Konstruktionstyp);
            layoutControl1.Controls.Add(cb_Seite);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 20);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(601, 85, 1111, 732);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(339, 2231);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonSelectHorizon
            // 
            simpleButtonSelectHorizon.Location = new System.Drawing.Point(311, 54);
            simpleButtonSelectHorizon.Name = "simpleButtonSelectHorizon";
            simpleButtonSelectHorizon.Size = new System.Drawing.Size(20, 22);
            simpleButtonSelectHorizon.StyleController = layoutControl1;
            simpleButtonSelectHorizon.TabIndex = 241;
            simpleButtonSelectHorizon.Click += simpleButtonSelectHorizon_Click;
            // 
            // comboBoxEditBedingungEinstellung
            // 
            comboBoxEditBedingungEinstellung.Location = new System.Drawing.Point(205, 308);
            comboBoxEditBedingungEinstellung.MenuManager = barManager1;
            comboBoxEditBedingungEinstellung.Name = "comboBoxEditBedingungEinstellung";
            comboBoxEditBedingungEinstellung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditBedingungEinstellung.Properties.Items.AddRange(new object[] { "", "Ja", "Nein" });
            comboBoxEditBedingungEinstellung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditBedingungEinstellung.Size = new System.Drawing.Size(126, 20);
            comboBoxEditBedingungEinstellung.StyleController = layoutControl1;
            comboBoxEditBedingungEinstellung.TabIndex = 239;
            comboBoxEditBedingungEinstellung.Visible = false;
            // 
            // cb_Bedingung
            // 
            cb_Bedingung.Location = new System.Drawing.Point(68, 308);
            cb_Bedingung.MenuManager = barManager1;
            cb_Bedingung.Name = "cb_Bedingung";
            cb_Bedingung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Bedingung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_Bedingung.Size = new System.Drawing.Size(133, 20);
            cb_Bedingung.StyleController = layoutControl1;
            cb_Bedingung.TabIndex = 238;
            cb_Bedingung.TextChanged += cb_Bedingung_TextChanged;
            // 
            // textEditKonstruktionName
            // 
            textEditKonstruktionName.Location = new System.Drawing.Point(8, 231);
            textEditKonstruktionName.MenuManager = barManager1;
            textEditKonstruktionName.Name = "textEditKonstruktionName";
            textEditKonstruktionName.Size = new System.Drawing.Size(323, 20);
            textEditKonstruktionName.StyleController = layoutControl1;
            textEditKonstruktionName.TabIndex = 233;
            // 
            // comboBoxEditBisStation
            // 
            comboBoxEditBisStation.Location = new System.Drawing.Point(175, 191);
            comboBoxEditBisStation.MenuManager = barManager1;
            comboBoxEditBisStation.Name = "comboBoxEditBisStation";
            comboBoxEditBisStation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditBisStation.Properties.DisplayFormat.FormatString = "0.000";
            comboBoxEditBisStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            comboBoxEditBisStation.Size = new System.Drawing.Size(156, 20);
            comboBoxEditBisStation.StyleController = layoutControl1;
            comboBoxEditBisStation.TabIndex = 232;
            comboBoxEditBisStation.SelectedIndexChanged += comboBoxEditBisStation_SelectedIndexChanged;
            // 
            // comboBoxEditVonStation
            // 
            comboBoxEditVonStation.Location = new System.Drawing.Point(8, 191);
            comboBoxEditVonStation.MenuManager = barManager1;
            comboBoxEditVonStation.Name = "comboBoxEditVonStation";
            comboBoxEditVonStation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditVonStation.Properties.DisplayFormat.FormatString = "0.000";
            comboBoxEditVonStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            comboBoxEditVonStation.Size = new System.Drawing.Size(163, 20);
            comboBoxEditVonStation.StyleController = layoutControl1;
            comboBoxEditVonStation.TabIndex = 231;
            // 
            // cb_NeuerPunktHorizont
            // 
            cb_NeuerPunktHorizont.Location = new System.Drawing.Point(68, 54);
            cb_NeuerPunktHorizont.MenuManager = barManager1;
            cb_NeuerPunktHorizont.Name = "cb_NeuerPunktHorizont";
            cb_NeuerPunktHorizont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_NeuerPunktHorizont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_NeuerPunktHorizont.Size = new System.Drawing.Size(239, 20);
            cb_NeuerPunktHorizont.StyleController = layoutControl1;
            cb_NeuerPunktHorizont.TabIndex = 229;
            // 
            // tb_NeuerPunktBezeichnung
            // 
            tb_NeuerPunktBezeichnung.Location = new System.Drawing.Point(68, 29);
            tb_NeuerPunktBezeichnung.MenuManager = barManager1;
            tb_NeuerPunktBezeichnung.Name = "tb_NeuerPunktBezeichnung";
            tb_NeuerPunktBezeichnung.Size = new System.Drawing.Size(263, 20);
            tb_NeuerPunktBezeichnung.StyleController = layoutControl1;
            tb_NeuerPunktBezeichnung.TabIndex = 228;
            // 
            // comboBoxEditConstructionVariant
            // 
            comboBoxEditConstructionVariant.Location = new System.Drawing.Point(8, 126);
            comboBoxEditConstructionVariant.MenuManager = barManager1;
            comboBoxEditConstructionVariant.Name = "comboBoxEditConstructionVariant";
            comboBoxEditConstructionVariant.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditConstructionVariant.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditConstructionVariant.Size = new System.Drawing.Size(323, 20);
            comboBoxEditConstructionVariant.StyleController = layoutControl1;
            comboBoxEditConstructionVariant.TabIndex = 226;
            comboBoxEditConstructionVariant.SelectedIndexChanged += comboBoxEditConstructionVariant_SelectedIndexChanged;
            // 
            // but_Konstruktionstyp
            // 
            but_Konstruktionstyp.Location = new System.Drawing.Point(308, 255);
            but_Konstruktionstyp.MaximumSize = new System.Drawing.Size(22, 0);
            but_Konstruktionstyp.Name = "but_Konstruktionstyp";
            but_Konstruktionstyp.Size = new System.Drawing.Size(22, 22);
            but_Konstruktionstyp.StyleController = layoutControl1;
            but_Konstruktionstyp.TabIndex = 40;
            but_Konstruktionstyp.Text = "...";
            but_Konstruktionstyp.Click += but_Konstruktionstyp_Click;
            // 
            // cb_Konstruktionstyp
            // 
            cb_Konstruktionstyp.Location = new System.Drawing.Point(68, 255);
            cb_Konstruktionstyp.Name = "cb_Konstruktionstyp";
            cb_Konstruktionstyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Konstruktionstyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_Konstruktionstyp.Size = new System.Drawing.Size(236, 20);
            cb_Konstruktionstyp.StyleController = layoutControl1;
            cb_Konstruktionstyp.TabIndex = 39;
            cb_Konstruktionstyp.TextChanged += cb_Konstruktionstyp_TextChanged;
            // 
            // cb_Seite
            // 
            cb_Seite.Location = new System.Drawing.Point(68, 281);
            cb_Seite.Name = "cb_Seite";
            cb_Seite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Seite.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cb_Seite.Size = new System.Drawing.Size(263, 20);
            cb_Seite.StyleController = layoutControl1;
            cb_Seite.TabIndex = 9;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AllowCustomizeChildren = false;
            layoutControlGroup1.CustomizationFormText = "Root";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupVarianten, layoutControlGroupKonstruktion, layoutControlGroupNeuerPunkt, emptySpaceItem25 });
            layoutControlGroup1.Name = "mainGroup";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlGroup1.Size = new System.Drawing.Size(339, 2231);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupVarianten
            // 
            layoutControlGroupVarianten.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlGroupVarianten.AppearanceGroup.Options.UseFont = true;
            layoutControlGroupVarianten.CustomizationFormText = "Konstruktionsvarianten";
            layoutControlGroupVarianten.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemConstructionVariant });
            layoutControlGroupVarianten.Location = new System.Drawing.Point(0, 81);
            layoutControlGroupVarianten.Name = "konstruktionsVariantenGroup";
            layoutControlGroupVarianten.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 3);
            layoutControlGroupVarianten.Size = new System.Drawing.Size(333, 65);
            layoutControlGroupVarianten.Text = "Konstruktionsvarianten";
            layoutControlGroupVarianten.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemConstructionVariant
            // 
            layoutControlItemConstructionVariant.Control = comboBoxEditConstructionVariant;
            layoutControlItemConstructionVariant.CustomizationFormText = "Variante:";
            layoutControlItemConstructionVariant.Location = new System.Drawing.Point(0, 0);
            layoutControlItemConstructionVariant.MinSize = new System.Drawing.Size(111, 32);
            layoutControlItemConstructionVariant.Name = "layoutControlItemConstructionVariant";
            layoutControlItemConstructionVariant.Size = new System.Drawing.Size(327, 35);
            layoutControlItemConstructionVariant.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemConstructionVariant.Text = "Variante:";
            layoutControlItemConstructionVariant.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemConstructionVariant.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlGroupKonstruktion
            // 
            layoutControlGroupKonstruktion.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlGroupKonstruktion.AppearanceGroup.Options.UseFont = true;
            layoutControlGroupKonstruktion.CustomizationFormText = "Konstruktion";
            layoutControlGroupKonstruktion.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_Seite_cb, lc_Konstruktionstyp_cb, layoutControlItemVonStation, layoutControlItemBisStation, lc_Konstruktionstyp_but, layoutControlItemKonstruktionName, lc_Bedingung_cb, layoutControlItem39 });
            layoutControlGroupKonstruktion.Location = new System.Drawing.Point(0, 146);
            layoutControlGroupKonstruktion.Name = "konstruktionsGroup";
            layoutControlGroupKonstruktion.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 3);
            layoutControlGroupKonstruktion.Size = new System.Drawing.Size(333, 189);
            layoutControlGroupKonstruktion.Text = "Konstruktion";
            // 
            // lc_Seite_cb
            // 
            lc_Seite_cb.Control = cb_Seite;
            lc_Seite_cb.CustomizationFormText = "%X-%X";
            lc_Seite_cb.Location = new System.Drawing.Point(0, 106);
            lc_Seite_cb.MaxSize = new System.Drawing.Size(0, 27);
            lc_Seite_cb.MinSize = new System.Drawing.Size(115, 27);
            lc_Seite_cb.Name = "lc_Seite_cb";
            lc_Seite_cb.Size = new System.Drawing.Size(327, 27);
            lc_Seite_cb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_Seite_cb.Text = "Seite:";
            lc_Seite_cb.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lc_Seite_cb.TextLocation = DevExpress.Utils.Locations.Left;
            lc_Seite_cb.TextSize = new System.Drawing.Size(60, 11);
            lc_Seite_cb.TextToControlDistance = 0;
            // 
            // lc_Konstruktionstyp_cb
            // 
            lc_Konstruktionstyp_cb.Control = cb_Konstruktionstyp;
            lc_Konstruktionstyp_cb.CustomizationFormText = "%X-%X";
            lc_Konstruktionstyp_cb.Location = new System.Drawing.Point(0, 80);
            lc_Konstruktionstyp_cb.MaxSize = new System.Drawing.Size(0, 26);
            lc_Konstruktionstyp_cb.MinSize = new System.Drawing.Size(115, 26);
            lc_Konstruktionstyp_cb.Name = "lc_Konstruktionstyp_cb";
            lc_Konstruktionstyp_cb.Size = new System.Drawing.Size(300, 26);
            lc_Konstruktionstyp_cb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_Konstruktionstyp_cb.Text = "Typ:";
            lc_Konstruktionstyp_cb.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lc_Konstruktionstyp_cb.TextLocation = DevExpress.Utils.Locations.Left;
            lc_Konstruktionstyp_cb.TextSize = new System.Drawing.Size(60, 11);
            lc_Konstruktionstyp_cb.TextToControlDistance = 0;
            // 
            // layoutControlItemVonStation
            // 
            layoutControlItemVonStation.Control = comboBoxEditVonStation;
            layoutControlItemVonStation.CustomizationFormText = "von:";
            layoutControlItemVonStation.Location = new System.Drawing.Point(0, 0);
            layoutControlItemVonStation.MaxSize = new System.Drawing.Size(0, 40);
            layoutControlItemVonStation.MinSize = new System.Drawing.Size(113, 40);
            layoutControlItemVonStation.Name = "layoutControlItemVonStation";
            layoutControlItemVonStation.Size = new System.Drawing.Size(167, 40);
            layoutControlItemVonStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemVonStation.Text = "von:";
            layoutControlItemVonStation.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemVonStation.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItemBisStation
            // 
            layoutControlItemBisStation.Control = comboBoxEditBisStation;
            layoutControlItemBisStation.CustomizationFormText = "bis:";
            layoutControlItemBisStation.Location = new System.Drawing.Point(167, 0);
            layoutControlItemBisStation.MaxSize = new System.Drawing.Size(0, 40);
            layoutControlItemBisStation.MinSize = new System.Drawing.Size(113, 40);
            layoutControlItemBisStation.Name = "layoutControlItemBisStation";
            layoutControlItemBisStation.Size = new System.Drawing.Size(160, 40);
            layoutControlItemBisStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemBisStation.Text = "bis:";
            layoutControlItemBisStation.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemBisStation.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lc_Konstruktionstyp_but
            // 
            lc_Konstruktionstyp_but.Control = but_Konstruktionstyp;
            lc_Konstruktionstyp_but.CustomizationFormText = "lc_Konstruktionstyp_but";
            lc_Konstruktionstyp_but.Location = new System.Drawing.Point(300, 80);
            lc_Konstruktionstyp_but.MaxSize = new System.Drawing.Size(27, 26);
            lc_Konstruktionstyp_but.MinSize = new System.Drawing.Size(27, 26);
            lc_Konstruktionstyp_but.Name = "lc_Konstruktionstyp_but";
            lc_Konstruktionstyp_but.Size = new System.Drawing.Size(27, 26);
            lc_Konstruktionstyp_but.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_Konstruktionstyp_but.TextSize = new System.Drawing.Size(0, 0);
            lc_Konstruktionstyp_but.TextVisible = false;
            // 
            // layoutControlItemKonstruktionName
            // 
            layoutControlItemKonstruktionName.Control = textEditKonstruktionName;
            layoutControlItemKonstruktionName.CustomizationFormText = "Bezeichnung:";
            layoutControlItemKonstruktionName.Location = new System.Drawing.Point(0, 40);
            layoutControlItemKonstruktionName.MaxSize = new System.Drawing.Size(0, 40);
            layoutControlItemKonstruktionName.MinSize = new System.Drawing.Size(113, 40);
            layoutControlItemKonstruktionName.Name = "layoutControlItemKonstruktionName";
            layoutControlItemKonstruktionName.Size = new System.Drawing.Size(327, 40);
            layoutControlItemKonstruktionName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemKonstruktionName.Text = "Bezeichnung:";
            layoutControlItemKonstruktionName.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemKonstruktionName.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lc_Bedingung_cb
            // 
            lc_Bedingung_cb.Control = cb_Bedingung;
            lc_Bedingung_cb.CustomizationFormText = "Bedingung:";
            lc_Bedingung_cb.Location = new System.Drawing.Point(0, 133);
            lc_Bedingung_cb.MaxSize = new System.Drawing.Size(0, 26);
            lc_Bedingung_cb.MinSize = new System.Drawing.Size(113, 26);
            lc_Bedingung_cb.Name = "lc_Bedingung_cb";
            lc_Bedingung_cb.Size = new System.Drawing.Size(197, 26);
            lc_Bedingung_cb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_Bedingung_cb.Text = "Bedingung:";
            lc_Bedingung_cb.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lc_Bedingung_cb.TextLocation = DevExpress.Utils.Locations.Left;
            lc_Bedingung_cb.TextSize = new System.Drawing.Size(60, 13);
            lc_Bedingung_cb.TextToControlDistance = 0;
            // 
            // layoutControlItem39
            // 
            layoutControlItem39.Control = comboBoxEditBedingungEinstellung;
            layoutControlItem39.CustomizationFormText = "layoutControlItem39";
            layoutControlItem39.Location = new System.Drawing.Point(197, 133);
            layoutControlItem39.MaxSize = new System.Drawing.Size(0, 26);
            layoutControlItem39.MinSize = new System.Drawing.Size(54, 26);
            layoutControlItem39.Name = "layoutControlItem39";
            layoutControlItem39.Size = new System.Drawing.Size(130, 26);
            layoutControlItem39.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem39.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem39.TextVisible = false;
            // 
            // layoutControlGroupNeuerPunkt
            // 
            layoutControlGroupNeuerPunkt.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlGroupNeuerPunkt.AppearanceGroup.Options.UseFont = true;
            layoutControlGroupNeuerPunkt.CustomizationFormText = "Neuer Profilpunkt";
            layoutControlGroupNeuerPunkt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_NeuerPunktHorizont_cb, lc_NeuerPunktBezeichnung_tb, layoutControlItem40 });
            layoutControlGroupNeuerPunkt.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupNeuerPunkt.Name = "neuerPunktGroup";
            layoutControlGroupNeuerPunkt.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 3);
            layoutControlGroupNeuerPunkt.Size = new System.Drawing.Size(333, 81);
            layoutControlGroupNeuerPunkt.Text = "Neuer Profilpunkt";
            // 
            // lc_NeuerPunktHorizont_cb
            // 
            lc_NeuerPunktHorizont_cb.Control = cb_NeuerPunktHorizont;
            lc_NeuerPunktHorizont_cb.CustomizationFormText = "Horizont:";
            lc_NeuerPunktHorizont_cb.FillControlToClientArea = false;
            lc_NeuerPunktHorizont_cb.Location = new System.Drawing.Point(0, 25);
            lc_NeuerPunktHorizont_cb.MinSize = new System.Drawing.Size(182, 24);
            lc_NeuerPunktHorizont_cb.Name = "lc_NeuerPunktHorizont_cb";
            lc_NeuerPunktHorizont_cb.Size = new System.Drawing.Size(303, 26);
            lc_NeuerPunktHorizont_cb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_NeuerPunktHorizont_cb.Text = "Horizont:";
            lc_NeuerPunktHorizont_cb.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lc_NeuerPunktHorizont_cb.TextLocation = DevExpress.Utils.Locations.Left;
            lc_NeuerPunktHorizont_cb.TextSize = new System.Drawing.Size(60, 13);
            lc_NeuerPunktHorizont_cb.TextToControlDistance = 0;
            // 
            // lc_NeuerPunktBezeichnung_tb
            // 
            lc_NeuerPunktBezeichnung_tb.Control = tb_NeuerPunktBezeichnung;
            lc_NeuerPunktBezeichnung_tb.CustomizationFormText = "Pt. Bez.:";
            lc_NeuerPunktBezeichnung_tb.FillControlToClientArea = false;
            lc_NeuerPunktBezeichnung_tb.Location = new System.Drawing.Point(0, 0);
            lc_NeuerPunktBezeichnung_tb.MinSize = new System.Drawing.Size(182, 24);
            lc_NeuerPunktBezeichnung_tb.Name = "lc_NeuerPunktBezeichnung_tb";
            lc_NeuerPunktBezeichnung_tb.Size = new System.Drawing.Size(327, 25);
            lc_NeuerPunktBezeichnung_tb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_NeuerPunktBezeichnung_tb.Text = "Pt. Bez.:";
            lc_NeuerPunktBezeichnung_tb.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lc_NeuerPunktBezeichnung_tb.TextLocation = DevExpress.Utils.Locations.Left;
            lc_NeuerPunktBezeichnung_tb.TextSize = new System.Drawing.Size(60, 13);
            lc_NeuerPunktBezeichnung_tb.TextToControlDistance = 0;
            // 
            // layoutControlItem40
            // 
            layoutControlItem40.Control = simpleButtonSelectHorizon;
            layoutControlItem40.CustomizationFormText = "xctrlEditPoint_layoutControlItemSelectHorizon";
            layoutControlItem40.Location = new System.Drawing.Point(303, 25);
            layoutControlItem40.MinSize = new System.Drawing.Size(14, 24);
            layoutControlItem40.Name = "xctrlEditPoint_layoutControlItemSelectHorizon";
            layoutControlItem40.Size = new System.Drawing.Size(24, 26);
            layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem40.TextVisible = false;
            // 
            // layoutControlGroupVerlängernHZ
            // 
            layoutControlGroupVerlängernHZ.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlGroupVerlängernHZ.AppearanceGroup.Options.UseFont = true;
            layoutControlGroupVerlängernHZ.CustomizationFormText = "Parametereingabe";
            layoutControlGroupVerlängernHZ.Location = new System.Drawing.Point(0, 650);
            layoutControlGroupVerlängernHZ.Name = "parameterGroup";
            layoutControlGroupVerlängernHZ.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 4);
            layoutControlGroupVerlängernHZ.Size = new System.Drawing.Size(389, 314);
            layoutControlGroupVerlängernHZ.Text = "Parametereingabe";
            layoutControlGroupVerlängernHZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem25
            // 
            emptySpaceItem25.AllowHotTrack = false;
            emptySpaceItem25.Location = new System.Drawing.Point(0, 335);
            emptySpaceItem25.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem25.Name = "emptySpaceItem25";
            emptySpaceItem25.Size = new System.Drawing.Size(333, 1890);
            emptySpaceItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem25.TextSize = new System.Drawing.Size(0, 0);
            // 
            // dxErrorProviderEditPoint
            // 
            dxErrorProviderEditPoint.ContainerControl = this;
            // 
            // XctrlEditPoint
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "XctrlEditPoint";
            Size = new System.Drawing.Size(339, 2251);
            Load += XctrlEditPoint_Load;
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditBedingungEinstellung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cb_Bedingung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditKonstruktionName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditBisStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditVonStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cb_NeuerPunktHorizont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tb_NeuerPunktBezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditConstructionVariant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cb_Konstruktionstyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cb_Seite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupVarianten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemConstructionVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupKonstruktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_Seite_cb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_Konstruktionstyp_cb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemVonStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBisStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_Konstruktionstyp_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemKonstruktionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_Bedingung_cb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupNeuerPunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_NeuerPunktHorizont_cb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_NeuerPunktBezeichnung_tb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupVerlängernHZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dxErrorProviderEditPoint)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPreviewPoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSavePoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClosePointControl;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton but_Konstruktionstyp;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Konstruktionstyp;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKonstruktion;
        private DevExpress.XtraLayout.LayoutControlItem lc_Seite_cb;
        private DevExpress.XtraLayout.LayoutControlItem lc_Konstruktionstyp_cb;
        private DevExpress.XtraLayout.LayoutControlItem lc_Konstruktionstyp_but;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditConstructionVariant;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstructionVariant;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVarianten;
        private DevExpress.XtraEditors.ComboBoxEdit cb_NeuerPunktHorizont;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupNeuerPunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_NeuerPunktHorizont_cb;
        private DevExpress.XtraLayout.LayoutControlItem lc_NeuerPunktBezeichnung_tb;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVariante;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBisStation;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVonStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVonStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBisStation;
        private DevExpress.XtraEditors.TextEdit textEditKonstruktionName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKonstruktionName;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVarianteEditieren;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVarianteLöschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVarianteSpeichern;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVarianteVerwerfen;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderEditPoint;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBedingungEinstellung;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Bedingung;
        private DevExpress.XtraLayout.LayoutControlItem lc_Bedingung_cb;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectHorizon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem25;
        public DevExpress.XtraEditors.ComboBoxEdit cb_Seite;
        public DevExpress.XtraEditors.TextEdit tb_NeuerPunktBezeichnung;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVerlängernHZ;

    }
}

#pragma warning restore 1591
