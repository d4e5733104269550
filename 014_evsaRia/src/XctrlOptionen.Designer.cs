namespace evsaRia
{
    partial class XctrlOptionen
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XctrlOptionen));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.spinEditDirSize = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditMaxSizeBackupFolder = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMaxCountBackup = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_HardwareAcceleration = new DevExpress.XtraEditors.CheckEdit();
            this.checkCoordAssistant = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonCopyVorlageDateien = new DevExpress.XtraEditors.SimpleButton();
            this.textEditMandantNetzwerk = new DevExpress.XtraEditors.TextEdit();
            this.textEditMandant = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonRegisterEasyGis = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEasyGisRegistrierung = new DevExpress.XtraEditors.SimpleButton();
            this.textEditEasyGisPort = new DevExpress.XtraEditors.TextEdit();
            this.textEditEasyGisProxy = new DevExpress.XtraEditors.TextEdit();
            this.textEditEasyGisID = new DevExpress.XtraEditors.TextEdit();
            this.textEditEasyGisToken = new DevExpress.XtraEditors.TextEdit();
            this.textEditEasyGisBenutzer = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonÜbernehmen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonVerwerfen = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditFileCount = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditBackupDirectory = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditProjectFolderSync = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupOptionen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupBackup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMaxBackupCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMaxDirSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEasyGis = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemEasyGisBenutzer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEasyGisToken = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEasyGisID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEasyGisProxy = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEasyGisPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemKPW = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupRegisterEasyGis = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupVorlageDateien = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaxSizeBackupFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaxCountBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HardwareAcceleration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCoordAssistant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMandantNetzwerk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMandant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisProxy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisToken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisBenutzer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFileCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBackupDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProjectFolderSync.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaxBackupCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaxDirSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyGis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisBenutzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisToken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKPW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRegisterEasyGis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVorlageDateien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinEditDirSize);
            this.layoutControl1.Controls.Add(this.checkEditMaxSizeBackupFolder);
            this.layoutControl1.Controls.Add(this.checkEditMaxCountBackup);
            this.layoutControl1.Controls.Add(this.checkEdit_HardwareAcceleration);
            this.layoutControl1.Controls.Add(this.checkCoordAssistant);
            this.layoutControl1.Controls.Add(this.simpleButtonCopyVorlageDateien);
            this.layoutControl1.Controls.Add(this.textEditMandantNetzwerk);
            this.layoutControl1.Controls.Add(this.textEditMandant);
            this.layoutControl1.Controls.Add(this.simpleButtonRegisterEasyGis);
            this.layoutControl1.Controls.Add(this.simpleButtonEasyGisRegistrierung);
            this.layoutControl1.Controls.Add(this.textEditEasyGisPort);
            this.layoutControl1.Controls.Add(this.textEditEasyGisProxy);
            this.layoutControl1.Controls.Add(this.textEditEasyGisID);
            this.layoutControl1.Controls.Add(this.textEditEasyGisToken);
            this.layoutControl1.Controls.Add(this.textEditEasyGisBenutzer);
            this.layoutControl1.Controls.Add(this.simpleButtonÜbernehmen);
            this.layoutControl1.Controls.Add(this.simpleButtonVerwerfen);
            this.layoutControl1.Controls.Add(this.spinEditFileCount);
            this.layoutControl1.Controls.Add(this.checkEditBackupDirectory);
            this.layoutControl1.Controls.Add(this.checkEditProjectFolderSync);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(730, 226, 703, 532);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1192, 781);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // spinEditDirSize
            // 
            this.spinEditDirSize.EditValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEditDirSize.Location = new System.Drawing.Point(317, 175);
            this.spinEditDirSize.Name = "spinEditDirSize";
            this.spinEditDirSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirSize.Properties.IsFloatValue = false;
            this.spinEditDirSize.Properties.Mask.EditMask = "N00";
            this.spinEditDirSize.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEditDirSize.Properties.MinValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.spinEditDirSize.Size = new System.Drawing.Size(839, 24);
            this.spinEditDirSize.StyleController = this.layoutControl1;
            this.spinEditDirSize.TabIndex = 35;
            // 
            // checkEditMaxSizeBackupFolder
            // 
            this.checkEditMaxSizeBackupFolder.Location = new System.Drawing.Point(36, 175);
            this.checkEditMaxSizeBackupFolder.Name = "checkEditMaxSizeBackupFolder";
            this.checkEditMaxSizeBackupFolder.Properties.Caption = "Max. Größe des Backup Verzeichnis (MB)";
            this.checkEditMaxSizeBackupFolder.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkEditMaxSizeBackupFolder.Properties.RadioGroupIndex = 1;
            this.checkEditMaxSizeBackupFolder.Size = new System.Drawing.Size(277, 24);
            this.checkEditMaxSizeBackupFolder.StyleController = this.layoutControl1;
            this.checkEditMaxSizeBackupFolder.TabIndex = 34;
            this.checkEditMaxSizeBackupFolder.TabStop = false;
            // 
            // checkEditMaxCountBackup
            // 
            this.checkEditMaxCountBackup.EditValue = true;
            this.checkEditMaxCountBackup.Location = new System.Drawing.Point(36, 147);
            this.checkEditMaxCountBackup.Name = "checkEditMaxCountBackup";
            this.checkEditMaxCountBackup.Properties.Caption = "Max. Anzahl Backup Dateien";
            this.checkEditMaxCountBackup.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkEditMaxCountBackup.Properties.RadioGroupIndex = 1;
            this.checkEditMaxCountBackup.Size = new System.Drawing.Size(277, 24);
            this.checkEditMaxCountBackup.StyleController = this.layoutControl1;
            this.checkEditMaxCountBackup.TabIndex = 33;
            this.checkEditMaxCountBackup.CheckedChanged += new System.EventHandler(this.checkEditMaxCountBackup_CheckedChanged);
            // 
            // checkEdit_HardwareAcceleration
            // 
            this.checkEdit_HardwareAcceleration.EditValue = true;
            this.checkEdit_HardwareAcceleration.Location = new System.Drawing.Point(598, 80);
            this.checkEdit_HardwareAcceleration.Name = "checkEdit_HardwareAcceleration";
            this.checkEdit_HardwareAcceleration.Properties.Caption = "Startleiste Layout: Hardwarebeschleunigung (für Desktop Benutzung empfohlen)";
            this.checkEdit_HardwareAcceleration.Size = new System.Drawing.Size(570, 24);
            this.checkEdit_HardwareAcceleration.StyleController = this.layoutControl1;
            this.checkEdit_HardwareAcceleration.TabIndex = 32;
            // 
            // checkCoordAssistant
            // 
            this.checkCoordAssistant.Location = new System.Drawing.Point(598, 52);
            this.checkCoordAssistant.Name = "checkCoordAssistant";
            this.checkCoordAssistant.Properties.Caption = "Koordinatenassistent vorhanden und beim Öffnen der Zeichnung Starten?";
            this.checkCoordAssistant.Size = new System.Drawing.Size(570, 24);
            this.checkCoordAssistant.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Koordinatenassistent vorhanden und beim Öffnen der Zeichnung Starten?";
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.checkCoordAssistant.SuperTip = superToolTip1;
            this.checkCoordAssistant.TabIndex = 31;
            // 
            // simpleButtonCopyVorlageDateien
            // 
            this.simpleButtonCopyVorlageDateien.Location = new System.Drawing.Point(36, 255);
            this.simpleButtonCopyVorlageDateien.Name = "simpleButtonCopyVorlageDateien";
            this.simpleButtonCopyVorlageDateien.Size = new System.Drawing.Size(1120, 27);
            this.simpleButtonCopyVorlageDateien.StyleController = this.layoutControl1;
            this.simpleButtonCopyVorlageDateien.TabIndex = 30;
            this.simpleButtonCopyVorlageDateien.Text = "simpleButton1";
            this.simpleButtonCopyVorlageDateien.Click += new System.EventHandler(this.simpleButtonCopyVorlageDateien_Click);
            // 
            // textEditMandantNetzwerk
            // 
            this.textEditMandantNetzwerk.Location = new System.Drawing.Point(115, 577);
            this.textEditMandantNetzwerk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditMandantNetzwerk.Name = "textEditMandantNetzwerk";
            this.textEditMandantNetzwerk.Size = new System.Drawing.Size(1041, 22);
            this.textEditMandantNetzwerk.StyleController = this.layoutControl1;
            this.textEditMandantNetzwerk.TabIndex = 29;
            // 
            // textEditMandant
            // 
            this.textEditMandant.Location = new System.Drawing.Point(115, 364);
            this.textEditMandant.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditMandant.Name = "textEditMandant";
            this.textEditMandant.Size = new System.Drawing.Size(1041, 22);
            this.textEditMandant.StyleController = this.layoutControl1;
            this.textEditMandant.TabIndex = 28;
            // 
            // simpleButtonRegisterEasyGis
            // 
            this.simpleButtonRegisterEasyGis.Location = new System.Drawing.Point(36, 603);
            this.simpleButtonRegisterEasyGis.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.simpleButtonRegisterEasyGis.Name = "simpleButtonRegisterEasyGis";
            this.simpleButtonRegisterEasyGis.Size = new System.Drawing.Size(1120, 27);
            this.simpleButtonRegisterEasyGis.StyleController = this.layoutControl1;
            this.simpleButtonRegisterEasyGis.TabIndex = 27;
            this.simpleButtonRegisterEasyGis.Text = "Registrierung an der Leesistzung anhand der Registrierungsdatei vornehmen";
            this.simpleButtonRegisterEasyGis.Click += new System.EventHandler(this.simpleButtonRegisterEasyGis_Click);
            // 
            // simpleButtonEasyGisRegistrierung
            // 
            this.simpleButtonEasyGisRegistrierung.Location = new System.Drawing.Point(36, 494);
            this.simpleButtonEasyGisRegistrierung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.simpleButtonEasyGisRegistrierung.Name = "simpleButtonEasyGisRegistrierung";
            this.simpleButtonEasyGisRegistrierung.Size = new System.Drawing.Size(1120, 27);
            this.simpleButtonEasyGisRegistrierung.StyleController = this.layoutControl1;
            this.simpleButtonEasyGisRegistrierung.TabIndex = 26;
            this.simpleButtonEasyGisRegistrierung.Text = "Registrierung an der Leesitzung vornehmen";
            this.simpleButtonEasyGisRegistrierung.Click += new System.EventHandler(this.simpleButtonEasyGisRegistrierung_Click);
            // 
            // textEditEasyGisPort
            // 
            this.textEditEasyGisPort.Location = new System.Drawing.Point(115, 468);
            this.textEditEasyGisPort.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditEasyGisPort.Name = "textEditEasyGisPort";
            this.textEditEasyGisPort.Size = new System.Drawing.Size(1041, 22);
            this.textEditEasyGisPort.StyleController = this.layoutControl1;
            this.textEditEasyGisPort.TabIndex = 25;
            // 
            // textEditEasyGisProxy
            // 
            this.textEditEasyGisProxy.Location = new System.Drawing.Point(115, 442);
            this.textEditEasyGisProxy.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditEasyGisProxy.Name = "textEditEasyGisProxy";
            this.textEditEasyGisProxy.Size = new System.Drawing.Size(1041, 22);
            this.textEditEasyGisProxy.StyleController = this.layoutControl1;
            this.textEditEasyGisProxy.TabIndex = 24;
            // 
            // textEditEasyGisID
            // 
            this.textEditEasyGisID.Location = new System.Drawing.Point(115, 416);
            this.textEditEasyGisID.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditEasyGisID.Name = "textEditEasyGisID";
            this.textEditEasyGisID.Size = new System.Drawing.Size(1041, 22);
            this.textEditEasyGisID.StyleController = this.layoutControl1;
            this.textEditEasyGisID.TabIndex = 23;
            // 
            // textEditEasyGisToken
            // 
            this.textEditEasyGisToken.Location = new System.Drawing.Point(115, 390);
            this.textEditEasyGisToken.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditEasyGisToken.Name = "textEditEasyGisToken";
            this.textEditEasyGisToken.Size = new System.Drawing.Size(1041, 22);
            this.textEditEasyGisToken.StyleController = this.layoutControl1;
            this.textEditEasyGisToken.TabIndex = 22;
            // 
            // textEditEasyGisBenutzer
            // 
            this.textEditEasyGisBenutzer.Location = new System.Drawing.Point(115, 338);
            this.textEditEasyGisBenutzer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditEasyGisBenutzer.Name = "textEditEasyGisBenutzer";
            this.textEditEasyGisBenutzer.Size = new System.Drawing.Size(1041, 22);
            this.textEditEasyGisBenutzer.StyleController = this.layoutControl1;
            this.textEditEasyGisBenutzer.TabIndex = 21;
            // 
            // simpleButtonÜbernehmen
            // 
            this.simpleButtonÜbernehmen.Location = new System.Drawing.Point(596, 741);
            this.simpleButtonÜbernehmen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.simpleButtonÜbernehmen.Name = "simpleButtonÜbernehmen";
            this.simpleButtonÜbernehmen.Size = new System.Drawing.Size(584, 27);
            this.simpleButtonÜbernehmen.StyleController = this.layoutControl1;
            this.simpleButtonÜbernehmen.TabIndex = 18;
            this.simpleButtonÜbernehmen.Text = "Übernehmen";
            this.simpleButtonÜbernehmen.Click += new System.EventHandler(this.simpleButtonÜbernehmen_Click);
            // 
            // simpleButtonVerwerfen
            // 
            this.simpleButtonVerwerfen.Location = new System.Drawing.Point(12, 741);
            this.simpleButtonVerwerfen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.simpleButtonVerwerfen.Name = "simpleButtonVerwerfen";
            this.simpleButtonVerwerfen.Size = new System.Drawing.Size(580, 27);
            this.simpleButtonVerwerfen.StyleController = this.layoutControl1;
            this.simpleButtonVerwerfen.TabIndex = 17;
            this.simpleButtonVerwerfen.Text = "Wiederherstellen";
            this.simpleButtonVerwerfen.Click += new System.EventHandler(this.simpleButtonVerwerfen_Click);
            // 
            // spinEditFileCount
            // 
            this.spinEditFileCount.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinEditFileCount.Location = new System.Drawing.Point(317, 147);
            this.spinEditFileCount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.spinEditFileCount.Name = "spinEditFileCount";
            this.spinEditFileCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditFileCount.Properties.IsFloatValue = false;
            this.spinEditFileCount.Properties.Mask.EditMask = "N00";
            this.spinEditFileCount.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditFileCount.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinEditFileCount.Size = new System.Drawing.Size(839, 24);
            this.spinEditFileCount.StyleController = this.layoutControl1;
            this.spinEditFileCount.TabIndex = 13;
            // 
            // checkEditBackupDirectory
            // 
            this.checkEditBackupDirectory.Location = new System.Drawing.Point(24, 80);
            this.checkEditBackupDirectory.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkEditBackupDirectory.Name = "checkEditBackupDirectory";
            this.checkEditBackupDirectory.Properties.Caption = "Backup Verzeichnis beim Schließen der Anwendung bereinigen?";
            this.checkEditBackupDirectory.Size = new System.Drawing.Size(570, 24);
            this.checkEditBackupDirectory.StyleController = this.layoutControl1;
            toolTipItem2.Text = "Hiermit wird beim Schließen der Anwendung das Backup Verzeichnis anhand bestimmte" +
    "r Max. Anzahl oder max. Verzeichnisgröße bereitsauber gehalten!";
            superToolTip2.Items.Add(toolTipItem2);
            this.checkEditBackupDirectory.SuperTip = superToolTip2;
            this.checkEditBackupDirectory.TabIndex = 8;
            this.checkEditBackupDirectory.CheckedChanged += new System.EventHandler(this.checkEditBackupDirectory_CheckedChanged);
            // 
            // checkEditProjectFolderSync
            // 
            this.checkEditProjectFolderSync.Location = new System.Drawing.Point(24, 52);
            this.checkEditProjectFolderSync.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkEditProjectFolderSync.Name = "checkEditProjectFolderSync";
            this.checkEditProjectFolderSync.Properties.Caption = "Hauptprojektordner im Hintergrund synchronisieren";
            this.checkEditProjectFolderSync.Size = new System.Drawing.Size(570, 24);
            this.checkEditProjectFolderSync.StyleController = this.layoutControl1;
            this.checkEditProjectFolderSync.TabIndex = 6;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupOptionen,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1192, 781);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupOptionen
            // 
            this.layoutControlGroupOptionen.CustomizationFormText = "Einrichten";
            this.layoutControlGroupOptionen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlGroupBackup,
            this.layoutControlItem3,
            this.layoutControlGroupEasyGis,
            this.layoutControlGroupRegisterEasyGis,
            this.layoutControlGroupVorlageDateien,
            this.layoutControlItem8,
            this.layoutControlItem12});
            this.layoutControlGroupOptionen.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupOptionen.Name = "layoutControlGroupOptionen";
            this.layoutControlGroupOptionen.Size = new System.Drawing.Size(1172, 647);
            this.layoutControlGroupOptionen.Text = "Einrichten";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEditBackupDirectory;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(574, 28);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroupBackup
            // 
            this.layoutControlGroupBackup.CustomizationFormText = "Backup";
            this.layoutControlGroupBackup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMaxBackupCount,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItemMaxDirSize});
            this.layoutControlGroupBackup.Location = new System.Drawing.Point(0, 56);
            this.layoutControlGroupBackup.Name = "layoutControlGroupBackup";
            this.layoutControlGroupBackup.Size = new System.Drawing.Size(1148, 108);
            this.layoutControlGroupBackup.Text = "Backup-Optionen";
            this.layoutControlGroupBackup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemMaxBackupCount
            // 
            this.layoutControlItemMaxBackupCount.Control = this.spinEditFileCount;
            this.layoutControlItemMaxBackupCount.CustomizationFormText = "Sprache";
            this.layoutControlItemMaxBackupCount.Location = new System.Drawing.Point(281, 0);
            this.layoutControlItemMaxBackupCount.MinSize = new System.Drawing.Size(54, 26);
            this.layoutControlItemMaxBackupCount.Name = "layoutControlItemMaxBackupCount";
            this.layoutControlItemMaxBackupCount.Size = new System.Drawing.Size(843, 28);
            this.layoutControlItemMaxBackupCount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMaxBackupCount.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMaxBackupCount.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEditMaxCountBackup;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(281, 28);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.checkEditMaxSizeBackupFolder;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(281, 28);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItemMaxDirSize
            // 
            this.layoutControlItemMaxDirSize.Control = this.spinEditDirSize;
            this.layoutControlItemMaxDirSize.Enabled = false;
            this.layoutControlItemMaxDirSize.Location = new System.Drawing.Point(281, 28);
            this.layoutControlItemMaxDirSize.Name = "layoutControlItemMaxDirSize";
            this.layoutControlItemMaxDirSize.Size = new System.Drawing.Size(843, 28);
            this.layoutControlItemMaxDirSize.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMaxDirSize.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditProjectFolderSync;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(574, 28);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroupEasyGis
            // 
            this.layoutControlGroupEasyGis.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEasyGisBenutzer,
            this.layoutControlItemEasyGisToken,
            this.layoutControlItemEasyGisID,
            this.layoutControlItemEasyGisProxy,
            this.layoutControlItemEasyGisPort,
            this.layoutControlItem1,
            this.layoutControlItemKPW});
            this.layoutControlGroupEasyGis.Location = new System.Drawing.Point(0, 247);
            this.layoutControlGroupEasyGis.Name = "layoutControlGroupEasyGis";
            this.layoutControlGroupEasyGis.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroupEasyGis.Size = new System.Drawing.Size(1148, 239);
            this.layoutControlGroupEasyGis.Text = "Servereinstellungen manuell eingeben";
            // 
            // layoutControlItemEasyGisBenutzer
            // 
            this.layoutControlItemEasyGisBenutzer.Control = this.textEditEasyGisBenutzer;
            this.layoutControlItemEasyGisBenutzer.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEasyGisBenutzer.Name = "layoutControlItemEasyGisBenutzer";
            this.layoutControlItemEasyGisBenutzer.Size = new System.Drawing.Size(1124, 26);
            this.layoutControlItemEasyGisBenutzer.Text = "Benutzer-ID";
            this.layoutControlItemEasyGisBenutzer.TextSize = new System.Drawing.Size(67, 16);
            // 
            // layoutControlItemEasyGisToken
            // 
            this.layoutControlItemEasyGisToken.Control = this.textEditEasyGisToken;
            this.layoutControlItemEasyGisToken.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemEasyGisToken.Name = "layoutControlItemEasyGisToken";
            this.layoutControlItemEasyGisToken.Size = new System.Drawing.Size(1124, 26);
            this.layoutControlItemEasyGisToken.Text = "User-Token";
            this.layoutControlItemEasyGisToken.TextSize = new System.Drawing.Size(67, 16);
            // 
            // layoutControlItemEasyGisID
            // 
            this.layoutControlItemEasyGisID.Control = this.textEditEasyGisID;
            this.layoutControlItemEasyGisID.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItemEasyGisID.Name = "layoutControlItemEasyGisID";
            this.layoutControlItemEasyGisID.Size = new System.Drawing.Size(1124, 26);
            this.layoutControlItemEasyGisID.Text = "Token-ID";
            this.layoutControlItemEasyGisID.TextSize = new System.Drawing.Size(67, 16);
            // 
            // layoutControlItemEasyGisProxy
            // 
            this.layoutControlItemEasyGisProxy.Control = this.textEditEasyGisProxy;
            this.layoutControlItemEasyGisProxy.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItemEasyGisProxy.Name = "layoutControlItemEasyGisProxy";
            this.layoutControlItemEasyGisProxy.Size = new System.Drawing.Size(1124, 26);
            this.layoutControlItemEasyGisProxy.Text = "Proxy-Adresse";
            this.layoutControlItemEasyGisProxy.TextSize = new System.Drawing.Size(67, 16);
            // 
            // layoutControlItemEasyGisPort
            // 
            this.layoutControlItemEasyGisPort.Control = this.textEditEasyGisPort;
            this.layoutControlItemEasyGisPort.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItemEasyGisPort.Name = "layoutControlItemEasyGisPort";
            this.layoutControlItemEasyGisPort.Size = new System.Drawing.Size(1124, 26);
            this.layoutControlItemEasyGisPort.Text = "Port";
            this.layoutControlItemEasyGisPort.TextSize = new System.Drawing.Size(67, 16);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonEasyGisRegistrierung;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1124, 31);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemKPW
            // 
            this.layoutControlItemKPW.Control = this.textEditMandant;
            this.layoutControlItemKPW.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemKPW.Name = "layoutControlItemKPW";
            this.layoutControlItemKPW.Size = new System.Drawing.Size(1124, 26);
            this.layoutControlItemKPW.Text = "Mandant";
            this.layoutControlItemKPW.TextSize = new System.Drawing.Size(67, 16);
            // 
            // layoutControlGroupRegisterEasyGis
            // 
            this.layoutControlGroupRegisterEasyGis.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem10});
            this.layoutControlGroupRegisterEasyGis.Location = new System.Drawing.Point(0, 486);
            this.layoutControlGroupRegisterEasyGis.Name = "layoutControlGroupRegisterEasyGis";
            this.layoutControlGroupRegisterEasyGis.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroupRegisterEasyGis.Size = new System.Drawing.Size(1148, 109);
            this.layoutControlGroupRegisterEasyGis.Text = "Servereinstellungen anhand der Registrierungsdatei übernehmen";
            this.layoutControlGroupRegisterEasyGis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonRegisterEasyGis;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1124, 31);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEditMandantNetzwerk;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(1124, 26);
            this.layoutControlItem10.Text = "Mandant";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(67, 16);
            // 
            // layoutControlGroupVorlageDateien
            // 
            this.layoutControlGroupVorlageDateien.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11});
            this.layoutControlGroupVorlageDateien.Location = new System.Drawing.Point(0, 164);
            this.layoutControlGroupVorlageDateien.Name = "layoutControlGroupVorlageDateien";
            this.layoutControlGroupVorlageDateien.Size = new System.Drawing.Size(1148, 83);
            this.layoutControlGroupVorlageDateien.Text = "Vorlage Dateien übertragen";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.simpleButtonCopyVorlageDateien;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(1124, 31);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonVerwerfen;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 728);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(584, 31);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonÜbernehmen;
            this.layoutControlItem5.Location = new System.Drawing.Point(584, 728);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(588, 31);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 647);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1172, 81);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkCoordAssistant;
            this.layoutControlItem8.Location = new System.Drawing.Point(574, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(574, 28);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEdit_HardwareAcceleration;
            this.layoutControlItem12.Location = new System.Drawing.Point(574, 28);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(574, 28);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // XctrlOptionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "XctrlOptionen";
            this.Size = new System.Drawing.Size(1192, 781);
            this.Load += new System.EventHandler(this.XctrlOptionen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaxSizeBackupFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaxCountBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HardwareAcceleration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCoordAssistant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMandantNetzwerk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMandant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisProxy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisToken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEasyGisBenutzer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFileCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBackupDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProjectFolderSync.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaxBackupCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaxDirSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyGis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisBenutzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisToken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasyGisPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKPW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRegisterEasyGis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVorlageDateien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit checkEditProjectFolderSync;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOptionen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SpinEdit spinEditFileCount;
        private DevExpress.XtraEditors.CheckEdit checkEditBackupDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBackup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMaxBackupCount;
        private DevExpress.XtraEditors.SimpleButton simpleButtonÜbernehmen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonVerwerfen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditEasyGisPort;
        private DevExpress.XtraEditors.TextEdit textEditEasyGisProxy;
        private DevExpress.XtraEditors.TextEdit textEditEasyGisID;
        private DevExpress.XtraEditors.TextEdit textEditEasyGisToken;
        private DevExpress.XtraEditors.TextEdit textEditEasyGisBenutzer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasyGisBenutzer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasyGisToken;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasyGisID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasyGisProxy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasyGisPort;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEasyGisRegistrierung;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEasyGis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRegisterEasyGis;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRegisterEasyGis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditMandant;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKPW;
        private DevExpress.XtraEditors.TextEdit textEditMandantNetzwerk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopyVorlageDateien;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVorlageDateien;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkCoordAssistant;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEdit_HardwareAcceleration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit checkEditMaxSizeBackupFolder;
        private DevExpress.XtraEditors.CheckEdit checkEditMaxCountBackup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SpinEdit spinEditDirSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMaxDirSize;
    }
}
