namespace lorsaTra {
    partial class xctrlPunktkonstruktionRelativZuLinien {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.SimpleButton but_VerlaengerungLinieUm;
        private DevExpress.XtraEditors.TextEdit textEdit_VerlaengerungLinie_Um;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroupMode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVerlaengerungDerLinie;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_VerlaengerungLinie_Um;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_VerlaengerungLine_Um;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLinieAnStation;
        private DevExpress.XtraEditors.SimpleButton but_LiniePicken;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_LiniePicken;
        private DevExpress.XtraEditors.LabelControl lbl_Laenge3D;
        private DevExpress.XtraEditors.LabelControl lbl_Laenge2D;
        private DevExpress.XtraEditors.LabelControl lbl_Z1;
        private DevExpress.XtraEditors.LabelControl lbl_Y1;
        private DevExpress.XtraEditors.LabelControl lbl_X1;
        private DevExpress.XtraEditors.SimpleButton but_LinieAnStation_WinkelRelativ;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_PunktcodeAuswahl;
        private DevExpress.XtraEditors.SimpleButton but_LinieAnStation_SeitlicherAbstand;
        private DevExpress.XtraEditors.TextEdit tb_LinieAnStation_SeitlicherAbstand;
        private DevExpress.XtraEditors.TextEdit tb_LinieAnStation_WinkelRelativ;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinieAnStation_WinkelRelativ;
        private DevExpress.XtraEditors.SimpleButton but_LinieAnStation_MiddleValue;
        private DevExpress.XtraEditors.SimpleButton but_LinieAnStation_Station;
        private DevExpress.XtraEditors.TextEdit tb__LinieAnStation_Station;
        private DevExpress.XtraEditors.SimpleButton but_PunktAbsetzen;
        private DevExpress.XtraEditors.SimpleButton but_VerlaengerungLinie_WinkelAbsolut;
        private DevExpress.XtraEditors.SimpleButton but_VerlaengerungLinie_WinkelRelativ;
        private DevExpress.XtraEditors.TextEdit tb_VerlaengerungLinie_WinkelAbsolut;
        private DevExpress.XtraEditors.TextEdit tb_VerlaengerungLinie_WinkelRelativ;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VerlaengerungLinie_WinkelAbsolut;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VerlaengerungLinie_WinkelRelativ;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_VerlaengerungLinie_WinkelRelativ;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_VerlaengerungLinie_WinkelAbsolut;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_VerlaengerungLinie_WinkelRelativ;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_VerlaengerungLinie_WinkelAbsolut;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_VerlaengerungLinie_WinkelRelativ;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_VerlaengerungLinie_WinkelAbsolut;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Station;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Station;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_MiddleValue;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_WinkelRelativ;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_LinieAnStation_WinkelRelativ;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_LinieAnStation_SeitlicherAbstand;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_LinieAnStation_SeitlicherAbstand;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_LinieAnStation_WinkelRelativ;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAbsetzen;
        private DevExpress.XtraLayout.LayoutControlItem lc_lookUpEdit_PunktcodeAuswahl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLinienwerte;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_X1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_Y1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_Z1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_2DLaenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_3DLaenge;
        private DevExpress.XtraEditors.LabelControl lbl_DeltaY;
        private DevExpress.XtraEditors.LabelControl lbl_DeltaX;
        private DevExpress.XtraEditors.LabelControl lbl_Z2;
        private DevExpress.XtraEditors.LabelControl lbl_Y2;
        private DevExpress.XtraEditors.LabelControl lbl_X2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_X2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_Y2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_Z2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_DeltaX;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_DeltaY;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHoehe;
        private DevExpress.XtraEditors.TextEdit textEdit_WERT_HOEHE;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MODUS_HOEHE;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_POINT_X;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEdit_POINT_Z;
        private DevExpress.XtraEditors.TextEdit textEdit_POINT_Y;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.LabelControl lbl_NAME2;
        private DevExpress.XtraEditors.LabelControl lbl_NAME1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.lbl_NAME2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_NAME1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_POINT_Z = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_WERT_HOEHE = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_MODUS_HOEHE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_DeltaY = new DevExpress.XtraEditors.LabelControl();
            this.lbl_DeltaX = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_POINT_Y = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Z2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Y2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_X2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_POINT_X = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Laenge3D = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Laenge2D = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Z1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Y1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_X1 = new DevExpress.XtraEditors.LabelControl();
            this.but_LinieAnStation_WinkelRelativ = new DevExpress.XtraEditors.SimpleButton();
            this.lookUpEdit_PunktcodeAuswahl = new DevExpress.XtraEditors.LookUpEdit();
            this.but_LinieAnStation_SeitlicherAbstand = new DevExpress.XtraEditors.SimpleButton();
            this.tb_LinieAnStation_SeitlicherAbstand = new DevExpress.XtraEditors.TextEdit();
            this.tb_LinieAnStation_WinkelRelativ = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_LinieAnStation_WinkelRelativ = new DevExpress.XtraEditors.CheckEdit();
            this.but_LinieAnStation_MiddleValue = new DevExpress.XtraEditors.SimpleButton();
            this.but_LinieAnStation_Station = new DevExpress.XtraEditors.SimpleButton();
            this.tb__LinieAnStation_Station = new DevExpress.XtraEditors.TextEdit();
            this.but_PunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
            this.but_VerlaengerungLinie_WinkelAbsolut = new DevExpress.XtraEditors.SimpleButton();
            this.but_VerlaengerungLinie_WinkelRelativ = new DevExpress.XtraEditors.SimpleButton();
            this.tb_VerlaengerungLinie_WinkelAbsolut = new DevExpress.XtraEditors.TextEdit();
            this.tb_VerlaengerungLinie_WinkelRelativ = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_VerlaengerungLinie_WinkelRelativ = new DevExpress.XtraEditors.CheckEdit();
            this.but_LiniePicken = new DevExpress.XtraEditors.SimpleButton();
            this.but_VerlaengerungLinieUm = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_VerlaengerungLinie_Um = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroupMode = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupVerlaengerungDerLinie = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_VerlaengerungLinie_Um = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_VerlaengerungLine_Um = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_VerlaengerungLinie_WinkelRelativ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_VerlaengerungLinie_WinkelRelativ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_VerlaengerungLinie_WinkelAbsolut = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupLinieAnStation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_Station = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Station = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_MiddleValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_WinkelRelativ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_LinieAnStation_WinkelRelativ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_LinieAnStation_SeitlicherAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_LinieAnStation_SeitlicherAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_LinieAnStation_WinkelRelativ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_LiniePicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lookUpEdit_PunktcodeAuswahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupLinienwerte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_label_X1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_Y1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_Z1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_2DLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_3DLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_X2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_Y2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_Z2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_DeltaX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_DeltaY = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupHoehe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_POINT_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_WERT_HOEHE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_POINT_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_POINT_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_PunktcodeAuswahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LinieAnStation_SeitlicherAbstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LinieAnStation_WinkelRelativ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinieAnStation_WinkelRelativ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb__LinieAnStation_Station.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_VerlaengerungLinie_WinkelAbsolut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_VerlaengerungLinie_WinkelRelativ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VerlaengerungLinie_WinkelAbsolut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VerlaengerungLinie_WinkelRelativ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VerlaengerungLinie_Um.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroupMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVerlaengerungDerLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_Um)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLine_Um)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_WinkelRelativ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_WinkelAbsolut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLinie_WinkelRelativ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLinie_WinkelAbsolut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLinieAnStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Station)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Station)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_MiddleValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_WinkelRelativ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_LinieAnStation_WinkelRelativ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_LinieAnStation_SeitlicherAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LinieAnStation_SeitlicherAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LinieAnStation_WinkelRelativ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LiniePicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lookUpEdit_PunktcodeAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLinienwerte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Y1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Z1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_2DLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_3DLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Z2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.lbl_NAME2);
            this.layoutControlMain.Controls.Add(this.lbl_NAME1);
            this.layoutControlMain.Controls.Add(this.textEdit_POINT_Z);
            this.layoutControlMain.Controls.Add(this.textEdit_WERT_HOEHE);
            this.layoutControlMain.Controls.Add(this.comboBoxEdit_MODUS_HOEHE);
            this.layoutControlMain.Controls.Add(this.lbl_DeltaY);
            this.layoutControlMain.Controls.Add(this.lbl_DeltaX);
            this.layoutControlMain.Controls.Add(this.textEdit_POINT_Y);
            this.layoutControlMain.Controls.Add(this.lbl_Z2);
            this.layoutControlMain.Controls.Add(this.lbl_Y2);
            this.layoutControlMain.Controls.Add(this.lbl_X2);
            this.layoutControlMain.Controls.Add(this.textEdit_POINT_X);
            this.layoutControlMain.Controls.Add(this.lbl_Laenge3D);
            this.layoutControlMain.Controls.Add(this.lbl_Laenge2D);
            this.layoutControlMain.Controls.Add(this.lbl_Z1);
            this.layoutControlMain.Controls.Add(this.lbl_Y1);
            this.layoutControlMain.Controls.Add(this.lbl_X1);
            this.layoutControlMain.Controls.Add(this.but_LinieAnStation_WinkelRelativ);
            this.layoutControlMain.Controls.Add(this.lookUpEdit_PunktcodeAuswahl);
            this.layoutControlMain.Controls.Add(this.but_LinieAnStation_SeitlicherAbstand);
            this.layoutControlMain.Controls.Add(this.tb_LinieAnStation_SeitlicherAbstand);
            this.layoutControlMain.Controls.Add(this.tb_LinieAnStation_WinkelRelativ);
            this.layoutControlMain.Controls.Add(this.checkEdit_LinieAnStation_WinkelRelativ);
            this.layoutControlMain.Controls.Add(this.but_LinieAnStation_MiddleValue);
            this.layoutControlMain.Controls.Add(this.but_LinieAnStation_Station);
            this.layoutControlMain.Controls.Add(this.tb__LinieAnStation_Station);
            this.layoutControlMain.Controls.Add(this.but_PunktAbsetzen);
            this.layoutControlMain.Controls.Add(this.but_VerlaengerungLinie_WinkelAbsolut);
            this.layoutControlMain.Controls.Add(this.but_VerlaengerungLinie_WinkelRelativ);
            this.layoutControlMain.Controls.Add(this.tb_VerlaengerungLinie_WinkelAbsolut);
            this.layoutControlMain.Controls.Add(this.tb_VerlaengerungLinie_WinkelRelativ);
            this.layoutControlMain.Controls.Add(this.checkEdit_VerlaengerungLinie_WinkelAbsolut);
            this.layoutControlMain.Controls.Add(this.checkEdit_VerlaengerungLinie_WinkelRelativ);
            this.layoutControlMain.Controls.Add(this.but_LiniePicken);
            this.layoutControlMain.Controls.Add(this.but_VerlaengerungLinieUm);
            this.layoutControlMain.Controls.Add(this.textEdit_VerlaengerungLinie_Um);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(778, -878, 587, 350);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(434, 741);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // lbl_NAME2
            // 
            this.lbl_NAME2.Appearance.Options.UseTextOptions = true;
            this.lbl_NAME2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_NAME2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_NAME2.Location = new System.Drawing.Point(267, 70);
            this.lbl_NAME2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_NAME2.Name = "lbl_NAME2";
            this.lbl_NAME2.Size = new System.Drawing.Size(153, 16);
            this.lbl_NAME2.StyleController = this.layoutControlMain;
            this.lbl_NAME2.TabIndex = 43;
            this.lbl_NAME2.Text = "-";
            // 
            // lbl_NAME1
            // 
            this.lbl_NAME1.Appearance.Options.UseTextOptions = true;
            this.lbl_NAME1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_NAME1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_NAME1.Location = new System.Drawing.Point(57, 70);
            this.lbl_NAME1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_NAME1.Name = "lbl_NAME1";
            this.lbl_NAME1.Size = new System.Drawing.Size(140, 16);
            this.lbl_NAME1.StyleController = this.layoutControlMain;
            this.lbl_NAME1.TabIndex = 42;
            this.lbl_NAME1.Text = "-";
            // 
            // textEdit_POINT_Z
            // 
            this.textEdit_POINT_Z.Location = new System.Drawing.Point(127, 288);
            this.textEdit_POINT_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_POINT_Z.Name = "textEdit_POINT_Z";
            this.textEdit_POINT_Z.Size = new System.Drawing.Size(293, 22);
            this.textEdit_POINT_Z.StyleController = this.layoutControlMain;
            this.textEdit_POINT_Z.TabIndex = 41;
            // 
            // textEdit_WERT_HOEHE
            // 
            this.textEdit_WERT_HOEHE.Location = new System.Drawing.Point(56, 540);
            this.textEdit_WERT_HOEHE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_WERT_HOEHE.Name = "textEdit_WERT_HOEHE";
            this.textEdit_WERT_HOEHE.Size = new System.Drawing.Size(364, 22);
            this.textEdit_WERT_HOEHE.StyleController = this.layoutControlMain;
            this.textEdit_WERT_HOEHE.TabIndex = 37;
            this.textEdit_WERT_HOEHE.EditValueChanged += new System.EventHandler(this.textEdit_WERT_HOEHE_EditValueChanged);
            // 
            // comboBoxEdit_MODUS_HOEHE
            // 
            this.comboBoxEdit_MODUS_HOEHE.EditValue = "((((";
            this.comboBoxEdit_MODUS_HOEHE.Location = new System.Drawing.Point(14, 514);
            this.comboBoxEdit_MODUS_HOEHE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_MODUS_HOEHE.Name = "comboBoxEdit_MODUS_HOEHE";
            this.comboBoxEdit_MODUS_HOEHE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_MODUS_HOEHE.Properties.Items.AddRange(new object[] {
            "wie Start",
            "((((",
            ")))",
            ")))",
            "))))",
            "(",
            ""});
            this.comboBoxEdit_MODUS_HOEHE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_MODUS_HOEHE.Size = new System.Drawing.Size(406, 22);
            this.comboBoxEdit_MODUS_HOEHE.StyleController = this.layoutControlMain;
            this.comboBoxEdit_MODUS_HOEHE.TabIndex = 36;
            this.comboBoxEdit_MODUS_HOEHE.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_MODUS_HOEHE_SelectedIndexChanged);
            // 
            // lbl_DeltaY
            // 
            this.lbl_DeltaY.Appearance.Options.UseTextOptions = true;
            this.lbl_DeltaY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_DeltaY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_DeltaY.Location = new System.Drawing.Point(274, 170);
            this.lbl_DeltaY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_DeltaY.Name = "lbl_DeltaY";
            this.lbl_DeltaY.Size = new System.Drawing.Size(146, 16);
            this.lbl_DeltaY.StyleController = this.layoutControlMain;
            this.lbl_DeltaY.TabIndex = 35;
            this.lbl_DeltaY.Text = "-";
            // 
            // lbl_DeltaX
            // 
            this.lbl_DeltaX.Appearance.Options.UseTextOptions = true;
            this.lbl_DeltaX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_DeltaX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_DeltaX.Location = new System.Drawing.Point(275, 150);
            this.lbl_DeltaX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_DeltaX.Name = "lbl_DeltaX";
            this.lbl_DeltaX.Size = new System.Drawing.Size(145, 16);
            this.lbl_DeltaX.StyleController = this.layoutControlMain;
            this.lbl_DeltaX.TabIndex = 34;
            this.lbl_DeltaX.Text = "-";
            // 
            // textEdit_POINT_Y
            // 
            this.textEdit_POINT_Y.Location = new System.Drawing.Point(127, 262);
            this.textEdit_POINT_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_POINT_Y.Name = "textEdit_POINT_Y";
            this.textEdit_POINT_Y.Size = new System.Drawing.Size(293, 22);
            this.textEdit_POINT_Y.StyleController = this.layoutControlMain;
            this.textEdit_POINT_Y.TabIndex = 40;
            // 
            // lbl_Z2
            // 
            this.lbl_Z2.Appearance.Options.UseTextOptions = true;
            this.lbl_Z2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_Z2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Z2.Location = new System.Drawing.Point(263, 130);
            this.lbl_Z2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Z2.Name = "lbl_Z2";
            this.lbl_Z2.Size = new System.Drawing.Size(157, 16);
            this.lbl_Z2.StyleController = this.layoutControlMain;
            this.lbl_Z2.TabIndex = 33;
            this.lbl_Z2.Text = "-";
            // 
            // lbl_Y2
            // 
            this.lbl_Y2.Appearance.Options.UseTextOptions = true;
            this.lbl_Y2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_Y2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Y2.Location = new System.Drawing.Point(262, 110);
            this.lbl_Y2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Y2.Name = "lbl_Y2";
            this.lbl_Y2.Size = new System.Drawing.Size(158, 16);
            this.lbl_Y2.StyleController = this.layoutControlMain;
            this.lbl_Y2.TabIndex = 32;
            this.lbl_Y2.Text = "-";
            // 
            // lbl_X2
            // 
            this.lbl_X2.Appearance.Options.UseTextOptions = true;
            this.lbl_X2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_X2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_X2.Location = new System.Drawing.Point(272, 90);
            this.lbl_X2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_X2.Name = "lbl_X2";
            this.lbl_X2.Size = new System.Drawing.Size(148, 16);
            this.lbl_X2.StyleController = this.layoutControlMain;
            this.lbl_X2.TabIndex = 31;
            this.lbl_X2.Text = "-";
            // 
            // textEdit_POINT_X
            // 
            this.textEdit_POINT_X.Location = new System.Drawing.Point(127, 236);
            this.textEdit_POINT_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_POINT_X.Name = "textEdit_POINT_X";
            this.textEdit_POINT_X.Size = new System.Drawing.Size(293, 22);
            this.textEdit_POINT_X.StyleController = this.layoutControlMain;
            this.textEdit_POINT_X.TabIndex = 39;
            this.textEdit_POINT_X.EditValueChanged += new System.EventHandler(this.textEdit_POINT_X_EditValueChanged);
            // 
            // lbl_Laenge3D
            // 
            this.lbl_Laenge3D.Appearance.Options.UseTextOptions = true;
            this.lbl_Laenge3D.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_Laenge3D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Laenge3D.Location = new System.Drawing.Point(77, 170);
            this.lbl_Laenge3D.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Laenge3D.Name = "lbl_Laenge3D";
            this.lbl_Laenge3D.Size = new System.Drawing.Size(120, 16);
            this.lbl_Laenge3D.StyleController = this.layoutControlMain;
            this.lbl_Laenge3D.TabIndex = 30;
            this.lbl_Laenge3D.Text = "-";
            // 
            // lbl_Laenge2D
            // 
            this.lbl_Laenge2D.Appearance.Options.UseTextOptions = true;
            this.lbl_Laenge2D.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_Laenge2D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Laenge2D.Location = new System.Drawing.Point(77, 150);
            this.lbl_Laenge2D.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Laenge2D.Name = "lbl_Laenge2D";
            this.lbl_Laenge2D.Size = new System.Drawing.Size(120, 16);
            this.lbl_Laenge2D.StyleController = this.layoutControlMain;
            this.lbl_Laenge2D.TabIndex = 29;
            this.lbl_Laenge2D.Text = "-";
            // 
            // lbl_Z1
            // 
            this.lbl_Z1.Appearance.Options.UseTextOptions = true;
            this.lbl_Z1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_Z1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Z1.Location = new System.Drawing.Point(53, 130);
            this.lbl_Z1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Z1.Name = "lbl_Z1";
            this.lbl_Z1.Size = new System.Drawing.Size(144, 16);
            this.lbl_Z1.StyleController = this.layoutControlMain;
            this.lbl_Z1.TabIndex = 28;
            this.lbl_Z1.Text = "-";
            // 
            // lbl_Y1
            // 
            this.lbl_Y1.Appearance.Options.UseTextOptions = true;
            this.lbl_Y1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_Y1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Y1.Location = new System.Drawing.Point(52, 110);
            this.lbl_Y1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_Y1.Name = "lbl_Y1";
            this.lbl_Y1.Size = new System.Drawing.Size(145, 16);
            this.lbl_Y1.StyleController = this.layoutControlMain;
            this.lbl_Y1.TabIndex = 27;
            this.lbl_Y1.Text = "-";
            // 
            // lbl_X1
            // 
            this.lbl_X1.Appearance.Options.UseTextOptions = true;
            this.lbl_X1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_X1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_X1.Location = new System.Drawing.Point(62, 90);
            this.lbl_X1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_X1.Name = "lbl_X1";
            this.lbl_X1.Size = new System.Drawing.Size(135, 16);
            this.lbl_X1.StyleController = this.layoutControlMain;
            this.lbl_X1.TabIndex = 26;
            this.lbl_X1.Text = "-";
            // 
            // but_LinieAnStation_WinkelRelativ
            // 
            this.but_LinieAnStation_WinkelRelativ.Location = new System.Drawing.Point(348, 394);
            this.but_LinieAnStation_WinkelRelativ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_LinieAnStation_WinkelRelativ.Name = "but_LinieAnStation_WinkelRelativ";
            this.but_LinieAnStation_WinkelRelativ.Size = new System.Drawing.Size(27, 27);
            this.but_LinieAnStation_WinkelRelativ.StyleController = this.layoutControlMain;
            this.but_LinieAnStation_WinkelRelativ.TabIndex = 24;
            this.but_LinieAnStation_WinkelRelativ.Text = "...";
            this.but_LinieAnStation_WinkelRelativ.Click += new System.EventHandler(this.but_LinieAnStation_WinkelRelativ_Click);
            // 
            // lookUpEdit_PunktcodeAuswahl
            // 
            this.lookUpEdit_PunktcodeAuswahl.Location = new System.Drawing.Point(116, 685);
            this.lookUpEdit_PunktcodeAuswahl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lookUpEdit_PunktcodeAuswahl.Name = "lookUpEdit_PunktcodeAuswahl";
            this.lookUpEdit_PunktcodeAuswahl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_PunktcodeAuswahl.Properties.NullText = "";
            this.lookUpEdit_PunktcodeAuswahl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpEdit_PunktcodeAuswahl.Size = new System.Drawing.Size(315, 22);
            this.lookUpEdit_PunktcodeAuswahl.StyleController = this.layoutControlMain;
            this.lookUpEdit_PunktcodeAuswahl.TabIndex = 22;
            this.lookUpEdit_PunktcodeAuswahl.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.lookUpEdit_PunktcodeAuswahl_ProcessNewValue);
            this.lookUpEdit_PunktcodeAuswahl.EditValueChanged += new System.EventHandler(this.lookUpEdit_PunktcodeAuswahl_EditValueChanged);
            // 
            // but_LinieAnStation_SeitlicherAbstand
            // 
            this.but_LinieAnStation_SeitlicherAbstand.Location = new System.Drawing.Point(348, 425);
            this.but_LinieAnStation_SeitlicherAbstand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_LinieAnStation_SeitlicherAbstand.Name = "but_LinieAnStation_SeitlicherAbstand";
            this.but_LinieAnStation_SeitlicherAbstand.Size = new System.Drawing.Size(27, 27);
            this.but_LinieAnStation_SeitlicherAbstand.StyleController = this.layoutControlMain;
            this.but_LinieAnStation_SeitlicherAbstand.TabIndex = 21;
            this.but_LinieAnStation_SeitlicherAbstand.Text = "...";
            this.but_LinieAnStation_SeitlicherAbstand.Click += new System.EventHandler(this.but_LinieAnStation_SeitlicherAbstand_Click);
            // 
            // tb_LinieAnStation_SeitlicherAbstand
            // 
            this.tb_LinieAnStation_SeitlicherAbstand.Location = new System.Drawing.Point(165, 425);
            this.tb_LinieAnStation_SeitlicherAbstand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_LinieAnStation_SeitlicherAbstand.Name = "tb_LinieAnStation_SeitlicherAbstand";
            this.tb_LinieAnStation_SeitlicherAbstand.Properties.AutoHeight = false;
            this.tb_LinieAnStation_SeitlicherAbstand.Size = new System.Drawing.Size(179, 27);
            this.tb_LinieAnStation_SeitlicherAbstand.StyleController = this.layoutControlMain;
            this.tb_LinieAnStation_SeitlicherAbstand.TabIndex = 20;
            this.tb_LinieAnStation_SeitlicherAbstand.EditValueChanged += new System.EventHandler(this.tb_LinieAnStation_SeitlicherAbstand_EditValueChanged);
            // 
            // tb_LinieAnStation_WinkelRelativ
            // 
            this.tb_LinieAnStation_WinkelRelativ.Location = new System.Drawing.Point(166, 394);
            this.tb_LinieAnStation_WinkelRelativ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_LinieAnStation_WinkelRelativ.Name = "tb_LinieAnStation_WinkelRelativ";
            this.tb_LinieAnStation_WinkelRelativ.Properties.AutoHeight = false;
            this.tb_LinieAnStation_WinkelRelativ.Size = new System.Drawing.Size(178, 27);
            this.tb_LinieAnStation_WinkelRelativ.StyleController = this.layoutControlMain;
            this.tb_LinieAnStation_WinkelRelativ.TabIndex = 19;
            this.tb_LinieAnStation_WinkelRelativ.EditValueChanged += new System.EventHandler(this.tb_LinieAnStation_WinkelRelativ_EditValueChanged);
            // 
            // checkEdit_LinieAnStation_WinkelRelativ
            // 
            this.checkEdit_LinieAnStation_WinkelRelativ.Location = new System.Drawing.Point(15, 394);
            this.checkEdit_LinieAnStation_WinkelRelativ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_LinieAnStation_WinkelRelativ.Name = "checkEdit_LinieAnStation_WinkelRelativ";
            this.checkEdit_LinieAnStation_WinkelRelativ.Properties.Caption = "relativer Winkel";
            this.checkEdit_LinieAnStation_WinkelRelativ.Size = new System.Drawing.Size(147, 21);
            this.checkEdit_LinieAnStation_WinkelRelativ.StyleController = this.layoutControlMain;
            this.checkEdit_LinieAnStation_WinkelRelativ.TabIndex = 18;
            this.checkEdit_LinieAnStation_WinkelRelativ.CheckedChanged += new System.EventHandler(this.checkEdit_LinieAnStation_WinkelRelativ_CheckedChanged);
            this.checkEdit_LinieAnStation_WinkelRelativ.EditValueChanged += new System.EventHandler(this.checkEdit_LinieAnStation_WinkelRelativ_EditValueChanged);
            // 
            // but_LinieAnStation_MiddleValue
            // 
            this.but_LinieAnStation_MiddleValue.Location = new System.Drawing.Point(379, 362);
            this.but_LinieAnStation_MiddleValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_LinieAnStation_MiddleValue.Name = "but_LinieAnStation_MiddleValue";
            this.but_LinieAnStation_MiddleValue.Size = new System.Drawing.Size(40, 28);
            this.but_LinieAnStation_MiddleValue.StyleController = this.layoutControlMain;
            this.but_LinieAnStation_MiddleValue.TabIndex = 17;
            this.but_LinieAnStation_MiddleValue.Text = "Mitte";
            this.but_LinieAnStation_MiddleValue.Click += new System.EventHandler(this.but_LinieAnStation_MiddleValue_Click);
            // 
            // but_LinieAnStation_Station
            // 
            this.but_LinieAnStation_Station.Location = new System.Drawing.Point(348, 362);
            this.but_LinieAnStation_Station.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_LinieAnStation_Station.Name = "but_LinieAnStation_Station";
            this.but_LinieAnStation_Station.Size = new System.Drawing.Size(27, 28);
            this.but_LinieAnStation_Station.StyleController = this.layoutControlMain;
            this.but_LinieAnStation_Station.TabIndex = 16;
            this.but_LinieAnStation_Station.Text = "...";
            this.but_LinieAnStation_Station.Click += new System.EventHandler(this.but_LinieAnStation_Station_Click);
            // 
            // tb__LinieAnStation_Station
            // 
            this.tb__LinieAnStation_Station.Location = new System.Drawing.Point(165, 362);
            this.tb__LinieAnStation_Station.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb__LinieAnStation_Station.Name = "tb__LinieAnStation_Station";
            this.tb__LinieAnStation_Station.Properties.AutoHeight = false;
            this.tb__LinieAnStation_Station.Size = new System.Drawing.Size(179, 28);
            this.tb__LinieAnStation_Station.StyleController = this.layoutControlMain;
            this.tb__LinieAnStation_Station.TabIndex = 15;
            this.tb__LinieAnStation_Station.EditValueChanged += new System.EventHandler(this.tb__LinieAnStation_Station_EditValueChanged);
            // 
            // but_PunktAbsetzen
            // 
            this.but_PunktAbsetzen.Location = new System.Drawing.Point(3, 711);
            this.but_PunktAbsetzen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PunktAbsetzen.Name = "but_PunktAbsetzen";
            this.but_PunktAbsetzen.Size = new System.Drawing.Size(428, 27);
            this.but_PunktAbsetzen.StyleController = this.layoutControlMain;
            this.but_PunktAbsetzen.TabIndex = 14;
            this.but_PunktAbsetzen.Text = "Neuen Punkt setzen";
            this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
            // 
            // but_VerlaengerungLinie_WinkelAbsolut
            // 
            this.but_VerlaengerungLinie_WinkelAbsolut.Location = new System.Drawing.Point(392, 424);
            this.but_VerlaengerungLinie_WinkelAbsolut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_VerlaengerungLinie_WinkelAbsolut.Name = "but_VerlaengerungLinie_WinkelAbsolut";
            this.but_VerlaengerungLinie_WinkelAbsolut.Size = new System.Drawing.Size(27, 27);
            this.but_VerlaengerungLinie_WinkelAbsolut.StyleController = this.layoutControlMain;
            this.but_VerlaengerungLinie_WinkelAbsolut.TabIndex = 12;
            this.but_VerlaengerungLinie_WinkelAbsolut.Text = "...";
            this.but_VerlaengerungLinie_WinkelAbsolut.Click += new System.EventHandler(this.but_VerlaengerungLinie_WinkelAbsolut_Click);
            // 
            // but_VerlaengerungLinie_WinkelRelativ
            // 
            this.but_VerlaengerungLinie_WinkelRelativ.Location = new System.Drawing.Point(392, 393);
            this.but_VerlaengerungLinie_WinkelRelativ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_VerlaengerungLinie_WinkelRelativ.Name = "but_VerlaengerungLinie_WinkelRelativ";
            this.but_VerlaengerungLinie_WinkelRelativ.Size = new System.Drawing.Size(27, 27);
            this.but_VerlaengerungLinie_WinkelRelativ.StyleController = this.layoutControlMain;
            this.but_VerlaengerungLinie_WinkelRelativ.TabIndex = 11;
            this.but_VerlaengerungLinie_WinkelRelativ.Text = "...";
            this.but_VerlaengerungLinie_WinkelRelativ.Click += new System.EventHandler(this.but_VerlaengerungLinie_WinkelRelativ_Click);
            // 
            // tb_VerlaengerungLinie_WinkelAbsolut
            // 
            this.tb_VerlaengerungLinie_WinkelAbsolut.Location = new System.Drawing.Point(171, 424);
            this.tb_VerlaengerungLinie_WinkelAbsolut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_VerlaengerungLinie_WinkelAbsolut.Name = "tb_VerlaengerungLinie_WinkelAbsolut";
            this.tb_VerlaengerungLinie_WinkelAbsolut.Size = new System.Drawing.Size(217, 22);
            this.tb_VerlaengerungLinie_WinkelAbsolut.StyleController = this.layoutControlMain;
            this.tb_VerlaengerungLinie_WinkelAbsolut.TabIndex = 10;
            this.tb_VerlaengerungLinie_WinkelAbsolut.EditValueChanged += new System.EventHandler(this.tb_VerlaengerungLinie_WinkelAbsolut_EditValueChanged);
            // 
            // tb_VerlaengerungLinie_WinkelRelativ
            // 
            this.tb_VerlaengerungLinie_WinkelRelativ.Location = new System.Drawing.Point(171, 393);
            this.tb_VerlaengerungLinie_WinkelRelativ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_VerlaengerungLinie_WinkelRelativ.Name = "tb_VerlaengerungLinie_WinkelRelativ";
            this.tb_VerlaengerungLinie_WinkelRelativ.Size = new System.Drawing.Size(217, 22);
            this.tb_VerlaengerungLinie_WinkelRelativ.StyleController = this.layoutControlMain;
            this.tb_VerlaengerungLinie_WinkelRelativ.TabIndex = 9;
            this.tb_VerlaengerungLinie_WinkelRelativ.EditValueChanged += new System.EventHandler(this.tb_VerlaengerungLinie_WinkelRelativ_EditValueChanged);
            // 
            // checkEdit_VerlaengerungLinie_WinkelAbsolut
            // 
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut.Location = new System.Drawing.Point(15, 424);
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut.Name = "checkEdit_VerlaengerungLinie_WinkelAbsolut";
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut.Properties.Caption = "absoluter Winkel";
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut.Size = new System.Drawing.Size(152, 21);
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut.StyleController = this.layoutControlMain;
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut.TabIndex = 8;
            this.checkEdit_VerlaengerungLinie_WinkelAbsolut.CheckedChanged += new System.EventHandler(this.checkEdit_VerlaengerungLinie_WinkelAbsolut_CheckedChanged);
            // 
            // checkEdit_VerlaengerungLinie_WinkelRelativ
            // 
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.Location = new System.Drawing.Point(15, 393);
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.Name = "checkEdit_VerlaengerungLinie_WinkelRelativ";
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.Properties.Caption = "relativer Winkel";
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.Size = new System.Drawing.Size(152, 21);
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.StyleController = this.layoutControlMain;
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.TabIndex = 7;
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.CheckedChanged += new System.EventHandler(this.checkEdit_VerlaengerungLinie_WinkelRelativ_CheckedChanged);
            this.checkEdit_VerlaengerungLinie_WinkelRelativ.EditValueChanged += new System.EventHandler(this.checkEdit_VerlaengerungLinie_WinkelRelativ_EditValueChanged);
            // 
            // but_LiniePicken
            // 
            this.but_LiniePicken.Location = new System.Drawing.Point(3, 3);
            this.but_LiniePicken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_LiniePicken.Name = "but_LiniePicken";
            this.but_LiniePicken.Size = new System.Drawing.Size(428, 27);
            this.but_LiniePicken.StyleController = this.layoutControlMain;
            this.but_LiniePicken.TabIndex = 6;
            this.but_LiniePicken.Text = "Linie wählen";
            this.but_LiniePicken.Click += new System.EventHandler(this.but_LiniePicken_Click);
            // 
            // but_VerlaengerungLinieUm
            // 
            this.but_VerlaengerungLinieUm.Location = new System.Drawing.Point(392, 362);
            this.but_VerlaengerungLinieUm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_VerlaengerungLinieUm.Name = "but_VerlaengerungLinieUm";
            this.but_VerlaengerungLinieUm.Size = new System.Drawing.Size(27, 27);
            this.but_VerlaengerungLinieUm.StyleController = this.layoutControlMain;
            this.but_VerlaengerungLinieUm.TabIndex = 5;
            this.but_VerlaengerungLinieUm.Text = "...";
            this.but_VerlaengerungLinieUm.Click += new System.EventHandler(this.but_VerlaengerungLinieUm_Click);
            // 
            // textEdit_VerlaengerungLinie_Um
            // 
            this.textEdit_VerlaengerungLinie_Um.Location = new System.Drawing.Point(171, 362);
            this.textEdit_VerlaengerungLinie_Um.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_VerlaengerungLinie_Um.Name = "textEdit_VerlaengerungLinie_Um";
            this.textEdit_VerlaengerungLinie_Um.Size = new System.Drawing.Size(217, 22);
            this.textEdit_VerlaengerungLinie_Um.StyleController = this.layoutControlMain;
            this.textEdit_VerlaengerungLinie_Um.TabIndex = 4;
            this.textEdit_VerlaengerungLinie_Um.EditValueChanged += new System.EventHandler(this.textEdit_VerlaengerungLinie_Um_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroupMode,
            this.lc_but_LiniePicken,
            this.lc_but_PunktAbsetzen,
            this.lc_lookUpEdit_PunktcodeAuswahl,
            this.layoutControlGroupLinienwerte,
            this.layoutControlGroup3,
            this.layoutControlGroup2,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(434, 741);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroupMode
            // 
            this.tabbedControlGroupMode.CustomizationFormText = "Werte Abstecken";
            this.tabbedControlGroupMode.Location = new System.Drawing.Point(0, 321);
            this.tabbedControlGroupMode.Name = "tabbedControlGroupMode";
            this.tabbedControlGroupMode.SelectedTabPage = this.layoutControlGroupVerlaengerungDerLinie;
            this.tabbedControlGroupMode.Size = new System.Drawing.Size(432, 154);
            this.tabbedControlGroupMode.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupVerlaengerungDerLinie,
            this.layoutControlGroupLinieAnStation});
            this.tabbedControlGroupMode.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroupMode_SelectedPageChanged);
            // 
            // layoutControlGroupVerlaengerungDerLinie
            // 
            this.layoutControlGroupVerlaengerungDerLinie.CustomizationFormText = "Verlängerung der Linie";
            this.layoutControlGroupVerlaengerungDerLinie.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_VerlaengerungLinie_Um,
            this.lc_but_VerlaengerungLine_Um,
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ,
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut,
            this.lc_tb_VerlaengerungLinie_WinkelRelativ,
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut,
            this.lc_but_VerlaengerungLinie_WinkelRelativ,
            this.lc_but_VerlaengerungLinie_WinkelAbsolut,
            this.emptySpaceItem1});
            this.layoutControlGroupVerlaengerungDerLinie.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupVerlaengerungDerLinie.Name = "layoutControlGroupVerlaengerungDerLinie";
            this.layoutControlGroupVerlaengerungDerLinie.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroupVerlaengerungDerLinie.Size = new System.Drawing.Size(408, 104);
            this.layoutControlGroupVerlaengerungDerLinie.Text = "Verlängerung der Linie";
            // 
            // lc_tb_VerlaengerungLinie_Um
            // 
            this.lc_tb_VerlaengerungLinie_Um.Control = this.textEdit_VerlaengerungLinie_Um;
            this.lc_tb_VerlaengerungLinie_Um.CustomizationFormText = "um";
            this.lc_tb_VerlaengerungLinie_Um.Location = new System.Drawing.Point(0, 0);
            this.lc_tb_VerlaengerungLinie_Um.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_tb_VerlaengerungLinie_Um.MinSize = new System.Drawing.Size(178, 31);
            this.lc_tb_VerlaengerungLinie_Um.Name = "lc_tb_VerlaengerungLinie_Um";
            this.lc_tb_VerlaengerungLinie_Um.Size = new System.Drawing.Size(377, 31);
            this.lc_tb_VerlaengerungLinie_Um.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_VerlaengerungLinie_Um.Text = "um";
            this.lc_tb_VerlaengerungLinie_Um.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_tb_VerlaengerungLinie_Um.TextSize = new System.Drawing.Size(110, 16);
            this.lc_tb_VerlaengerungLinie_Um.TextToControlDistance = 46;
            // 
            // lc_but_VerlaengerungLine_Um
            // 
            this.lc_but_VerlaengerungLine_Um.Control = this.but_VerlaengerungLinieUm;
            this.lc_but_VerlaengerungLine_Um.CustomizationFormText = "layoutControlItem1";
            this.lc_but_VerlaengerungLine_Um.Location = new System.Drawing.Point(377, 0);
            this.lc_but_VerlaengerungLine_Um.MaxSize = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLine_Um.MinSize = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLine_Um.Name = "lc_but_VerlaengerungLine_Um";
            this.lc_but_VerlaengerungLine_Um.Size = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLine_Um.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_VerlaengerungLine_Um.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_VerlaengerungLine_Um.TextVisible = false;
            // 
            // lc_checkEdit_VerlaengerungLinie_WinkelRelativ
            // 
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.Control = this.checkEdit_VerlaengerungLinie_WinkelRelativ;
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.CustomizationFormText = "layoutControlItem3";
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.Location = new System.Drawing.Point(0, 31);
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.MinSize = new System.Drawing.Size(129, 31);
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.Name = "lc_checkEdit_VerlaengerungLinie_WinkelRelativ";
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.Size = new System.Drawing.Size(156, 31);
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ.TextVisible = false;
            // 
            // lc_checkEdit_VerlaengerungLinie_WinkelAbsolut
            // 
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.Control = this.checkEdit_VerlaengerungLinie_WinkelAbsolut;
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.CustomizationFormText = "layoutControlItem6";
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.Location = new System.Drawing.Point(0, 62);
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.MinSize = new System.Drawing.Size(134, 31);
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.Name = "lc_checkEdit_VerlaengerungLinie_WinkelAbsolut";
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.Size = new System.Drawing.Size(156, 31);
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut.TextVisible = false;
            // 
            // lc_tb_VerlaengerungLinie_WinkelRelativ
            // 
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.Control = this.tb_VerlaengerungLinie_WinkelRelativ;
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.CustomizationFormText = "x-Wert";
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.Location = new System.Drawing.Point(156, 31);
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.MinSize = new System.Drawing.Size(66, 31);
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.Name = "lc_tb_VerlaengerungLinie_WinkelRelativ";
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.Size = new System.Drawing.Size(221, 31);
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_tb_VerlaengerungLinie_WinkelRelativ.TextVisible = false;
            // 
            // lc_tb_VerlaengerungLinie_WinkelAbsolut
            // 
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.Control = this.tb_VerlaengerungLinie_WinkelAbsolut;
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.CustomizationFormText = "layoutControlItem7";
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.Location = new System.Drawing.Point(156, 62);
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.MinSize = new System.Drawing.Size(66, 31);
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.Name = "lc_tb_VerlaengerungLinie_WinkelAbsolut";
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.Size = new System.Drawing.Size(221, 31);
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.TextSize = new System.Drawing.Size(0, 0);
            this.lc_tb_VerlaengerungLinie_WinkelAbsolut.TextVisible = false;
            // 
            // lc_but_VerlaengerungLinie_WinkelRelativ
            // 
            this.lc_but_VerlaengerungLinie_WinkelRelativ.Control = this.but_VerlaengerungLinie_WinkelRelativ;
            this.lc_but_VerlaengerungLinie_WinkelRelativ.CustomizationFormText = "layoutControlItem8";
            this.lc_but_VerlaengerungLinie_WinkelRelativ.Location = new System.Drawing.Point(377, 31);
            this.lc_but_VerlaengerungLinie_WinkelRelativ.MaxSize = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLinie_WinkelRelativ.MinSize = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLinie_WinkelRelativ.Name = "lc_but_VerlaengerungLinie_WinkelRelativ";
            this.lc_but_VerlaengerungLinie_WinkelRelativ.Size = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLinie_WinkelRelativ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_VerlaengerungLinie_WinkelRelativ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_VerlaengerungLinie_WinkelRelativ.TextVisible = false;
            // 
            // lc_but_VerlaengerungLinie_WinkelAbsolut
            // 
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.Control = this.but_VerlaengerungLinie_WinkelAbsolut;
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.CustomizationFormText = "layoutControlItem9";
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.Location = new System.Drawing.Point(377, 62);
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.MaxSize = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.MinSize = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.Name = "lc_but_VerlaengerungLinie_WinkelAbsolut";
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.Size = new System.Drawing.Size(31, 31);
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_VerlaengerungLinie_WinkelAbsolut.TextVisible = false;
            // 
            // layoutControlGroupLinieAnStation
            // 
            this.layoutControlGroupLinieAnStation.CustomizationFormText = "Linie Station";
            this.layoutControlGroupLinieAnStation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_Station,
            this.lc_but_Station,
            this.lc_but_MiddleValue,
            this.lc_checkEdit_WinkelRelativ,
            this.lc_textEdit_LinieAnStation_WinkelRelativ,
            this.lc_tb_LinieAnStation_SeitlicherAbstand,
            this.lc_but_LinieAnStation_SeitlicherAbstand,
            this.lc_but_LinieAnStation_WinkelRelativ,
            this.emptySpaceItem3,
            this.emptySpaceItem5});
            this.layoutControlGroupLinieAnStation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupLinieAnStation.Name = "layoutControlGroupLinieAnStation";
            this.layoutControlGroupLinieAnStation.Size = new System.Drawing.Size(408, 104);
            this.layoutControlGroupLinieAnStation.Text = "Linie Station";
            // 
            // lc_tb_Station
            // 
            this.lc_tb_Station.Control = this.tb__LinieAnStation_Station;
            this.lc_tb_Station.CustomizationFormText = "Station";
            this.lc_tb_Station.Location = new System.Drawing.Point(0, 0);
            this.lc_tb_Station.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_tb_Station.MinSize = new System.Drawing.Size(216, 32);
            this.lc_tb_Station.Name = "lc_tb_Station";
            this.lc_tb_Station.Size = new System.Drawing.Size(333, 32);
            this.lc_tb_Station.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_Station.Text = "Station";
            this.lc_tb_Station.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_tb_Station.TextSize = new System.Drawing.Size(110, 16);
            this.lc_tb_Station.TextToControlDistance = 40;
            // 
            // lc_but_Station
            // 
            this.lc_but_Station.Control = this.but_LinieAnStation_Station;
            this.lc_but_Station.CustomizationFormText = "layoutControlItem2";
            this.lc_but_Station.Location = new System.Drawing.Point(333, 0);
            this.lc_but_Station.MaxSize = new System.Drawing.Size(31, 32);
            this.lc_but_Station.MinSize = new System.Drawing.Size(31, 32);
            this.lc_but_Station.Name = "lc_but_Station";
            this.lc_but_Station.Size = new System.Drawing.Size(31, 32);
            this.lc_but_Station.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Station.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Station.TextVisible = false;
            // 
            // lc_but_MiddleValue
            // 
            this.lc_but_MiddleValue.Control = this.but_LinieAnStation_MiddleValue;
            this.lc_but_MiddleValue.CustomizationFormText = "layoutControlItem8";
            this.lc_but_MiddleValue.Location = new System.Drawing.Point(364, 0);
            this.lc_but_MiddleValue.MaxSize = new System.Drawing.Size(44, 32);
            this.lc_but_MiddleValue.MinSize = new System.Drawing.Size(44, 32);
            this.lc_but_MiddleValue.Name = "lc_but_MiddleValue";
            this.lc_but_MiddleValue.Size = new System.Drawing.Size(44, 32);
            this.lc_but_MiddleValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_MiddleValue.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_MiddleValue.TextVisible = false;
            // 
            // lc_checkEdit_WinkelRelativ
            // 
            this.lc_checkEdit_WinkelRelativ.Control = this.checkEdit_LinieAnStation_WinkelRelativ;
            this.lc_checkEdit_WinkelRelativ.CustomizationFormText = "layoutControlItem9";
            this.lc_checkEdit_WinkelRelativ.Location = new System.Drawing.Point(0, 32);
            this.lc_checkEdit_WinkelRelativ.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_checkEdit_WinkelRelativ.MinSize = new System.Drawing.Size(133, 31);
            this.lc_checkEdit_WinkelRelativ.Name = "lc_checkEdit_WinkelRelativ";
            this.lc_checkEdit_WinkelRelativ.Size = new System.Drawing.Size(151, 31);
            this.lc_checkEdit_WinkelRelativ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_WinkelRelativ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_WinkelRelativ.TextVisible = false;
            // 
            // lc_textEdit_LinieAnStation_WinkelRelativ
            // 
            this.lc_textEdit_LinieAnStation_WinkelRelativ.Control = this.tb_LinieAnStation_WinkelRelativ;
            this.lc_textEdit_LinieAnStation_WinkelRelativ.CustomizationFormText = "layoutControlItem10";
            this.lc_textEdit_LinieAnStation_WinkelRelativ.Location = new System.Drawing.Point(151, 32);
            this.lc_textEdit_LinieAnStation_WinkelRelativ.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_textEdit_LinieAnStation_WinkelRelativ.MinSize = new System.Drawing.Size(66, 31);
            this.lc_textEdit_LinieAnStation_WinkelRelativ.Name = "lc_textEdit_LinieAnStation_WinkelRelativ";
            this.lc_textEdit_LinieAnStation_WinkelRelativ.Size = new System.Drawing.Size(182, 31);
            this.lc_textEdit_LinieAnStation_WinkelRelativ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_LinieAnStation_WinkelRelativ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEdit_LinieAnStation_WinkelRelativ.TextVisible = false;
            // 
            // lc_tb_LinieAnStation_SeitlicherAbstand
            // 
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Control = this.tb_LinieAnStation_SeitlicherAbstand;
            this.lc_tb_LinieAnStation_SeitlicherAbstand.CustomizationFormText = "Seitlicher Abstand";
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Location = new System.Drawing.Point(0, 63);
            this.lc_tb_LinieAnStation_SeitlicherAbstand.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_tb_LinieAnStation_SeitlicherAbstand.MinSize = new System.Drawing.Size(216, 31);
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Name = "lc_tb_LinieAnStation_SeitlicherAbstand";
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Size = new System.Drawing.Size(333, 31);
            this.lc_tb_LinieAnStation_SeitlicherAbstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Text = "Seitlicher Abstand";
            this.lc_tb_LinieAnStation_SeitlicherAbstand.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_tb_LinieAnStation_SeitlicherAbstand.TextSize = new System.Drawing.Size(110, 16);
            this.lc_tb_LinieAnStation_SeitlicherAbstand.TextToControlDistance = 40;
            // 
            // lc_but_LinieAnStation_SeitlicherAbstand
            // 
            this.lc_but_LinieAnStation_SeitlicherAbstand.Control = this.but_LinieAnStation_SeitlicherAbstand;
            this.lc_but_LinieAnStation_SeitlicherAbstand.CustomizationFormText = "layoutControlItem12";
            this.lc_but_LinieAnStation_SeitlicherAbstand.Location = new System.Drawing.Point(333, 63);
            this.lc_but_LinieAnStation_SeitlicherAbstand.MaxSize = new System.Drawing.Size(31, 31);
            this.lc_but_LinieAnStation_SeitlicherAbstand.MinSize = new System.Drawing.Size(31, 31);
            this.lc_but_LinieAnStation_SeitlicherAbstand.Name = "lc_but_LinieAnStation_SeitlicherAbstand";
            this.lc_but_LinieAnStation_SeitlicherAbstand.Size = new System.Drawing.Size(31, 31);
            this.lc_but_LinieAnStation_SeitlicherAbstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_LinieAnStation_SeitlicherAbstand.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_LinieAnStation_SeitlicherAbstand.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(364, 32);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(44, 62);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_LinieAnStation_WinkelRelativ
            // 
            this.lc_but_LinieAnStation_WinkelRelativ.Control = this.but_LinieAnStation_WinkelRelativ;
            this.lc_but_LinieAnStation_WinkelRelativ.CustomizationFormText = "layoutControlItem13";
            this.lc_but_LinieAnStation_WinkelRelativ.Location = new System.Drawing.Point(333, 32);
            this.lc_but_LinieAnStation_WinkelRelativ.MaxSize = new System.Drawing.Size(31, 31);
            this.lc_but_LinieAnStation_WinkelRelativ.MinSize = new System.Drawing.Size(31, 31);
            this.lc_but_LinieAnStation_WinkelRelativ.Name = "lc_but_LinieAnStation_WinkelRelativ";
            this.lc_but_LinieAnStation_WinkelRelativ.Size = new System.Drawing.Size(31, 31);
            this.lc_but_LinieAnStation_WinkelRelativ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_LinieAnStation_WinkelRelativ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_LinieAnStation_WinkelRelativ.TextVisible = false;
            // 
            // lc_but_LiniePicken
            // 
            this.lc_but_LiniePicken.Control = this.but_LiniePicken;
            this.lc_but_LiniePicken.CustomizationFormText = "layoutControlItem2";
            this.lc_but_LiniePicken.Location = new System.Drawing.Point(0, 0);
            this.lc_but_LiniePicken.Name = "lc_but_LiniePicken";
            this.lc_but_LiniePicken.Size = new System.Drawing.Size(432, 31);
            this.lc_but_LiniePicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_LiniePicken.TextVisible = false;
            // 
            // lc_but_PunktAbsetzen
            // 
            this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
            this.lc_but_PunktAbsetzen.CustomizationFormText = "layoutControlItem4";
            this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 708);
            this.lc_but_PunktAbsetzen.Name = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(432, 31);
            this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAbsetzen.TextVisible = false;
            // 
            // lc_lookUpEdit_PunktcodeAuswahl
            // 
            this.lc_lookUpEdit_PunktcodeAuswahl.Control = this.lookUpEdit_PunktcodeAuswahl;
            this.lc_lookUpEdit_PunktcodeAuswahl.CustomizationFormText = "Punktcode";
            this.lc_lookUpEdit_PunktcodeAuswahl.Location = new System.Drawing.Point(0, 682);
            this.lc_lookUpEdit_PunktcodeAuswahl.Name = "lc_lookUpEdit_PunktcodeAuswahl";
            this.lc_lookUpEdit_PunktcodeAuswahl.Size = new System.Drawing.Size(432, 26);
            this.lc_lookUpEdit_PunktcodeAuswahl.Text = "Punktcode";
            this.lc_lookUpEdit_PunktcodeAuswahl.TextSize = new System.Drawing.Size(110, 16);
            // 
            // layoutControlGroupLinienwerte
            // 
            this.layoutControlGroupLinienwerte.CustomizationFormText = "Linienwerte";
            this.layoutControlGroupLinienwerte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_label_X1,
            this.lc_Label_Y1,
            this.lc_Label_Z1,
            this.lc_Label_2DLaenge,
            this.lc_Label_3DLaenge,
            this.lc_label_X2,
            this.lc_label_Y2,
            this.lc_label_Z2,
            this.lc_label_DeltaX,
            this.lc_label_DeltaY,
            this.emptySpaceItem4,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroupLinienwerte.Location = new System.Drawing.Point(0, 31);
            this.layoutControlGroupLinienwerte.Name = "layoutControlGroupLinienwerte";
            this.layoutControlGroupLinienwerte.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroupLinienwerte.Size = new System.Drawing.Size(432, 166);
            this.layoutControlGroupLinienwerte.Text = "Linienwerte";
            // 
            // lc_label_X1
            // 
            this.lc_label_X1.Control = this.lbl_X1;
            this.lc_label_X1.CustomizationFormText = "X1";
            this.lc_label_X1.Location = new System.Drawing.Point(0, 20);
            this.lc_label_X1.Name = "lc_label_X1";
            this.lc_label_X1.Size = new System.Drawing.Size(187, 20);
            this.lc_label_X1.Text = "X1";
            this.lc_label_X1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_X1.TextSize = new System.Drawing.Size(43, 16);
            this.lc_label_X1.TextToControlDistance = 5;
            // 
            // lc_Label_Y1
            // 
            this.lc_Label_Y1.Control = this.lbl_Y1;
            this.lc_Label_Y1.CustomizationFormText = "Y1";
            this.lc_Label_Y1.Location = new System.Drawing.Point(0, 40);
            this.lc_Label_Y1.Name = "lc_Label_Y1";
            this.lc_Label_Y1.Size = new System.Drawing.Size(187, 20);
            this.lc_Label_Y1.Text = "Y1";
            this.lc_Label_Y1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_Y1.TextSize = new System.Drawing.Size(33, 16);
            this.lc_Label_Y1.TextToControlDistance = 5;
            // 
            // lc_Label_Z1
            // 
            this.lc_Label_Z1.Control = this.lbl_Z1;
            this.lc_Label_Z1.CustomizationFormText = "Z1";
            this.lc_Label_Z1.Location = new System.Drawing.Point(0, 60);
            this.lc_Label_Z1.Name = "lc_Label_Z1";
            this.lc_Label_Z1.Size = new System.Drawing.Size(187, 20);
            this.lc_Label_Z1.Text = "Z1";
            this.lc_Label_Z1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_Z1.TextSize = new System.Drawing.Size(34, 16);
            this.lc_Label_Z1.TextToControlDistance = 5;
            // 
            // lc_Label_2DLaenge
            // 
            this.lc_Label_2DLaenge.Control = this.lbl_Laenge2D;
            this.lc_Label_2DLaenge.CustomizationFormText = "2D-Länge:";
            this.lc_Label_2DLaenge.Location = new System.Drawing.Point(0, 80);
            this.lc_Label_2DLaenge.Name = "lc_Label_2DLaenge";
            this.lc_Label_2DLaenge.Size = new System.Drawing.Size(187, 20);
            this.lc_Label_2DLaenge.Text = "2D-Länge:";
            this.lc_Label_2DLaenge.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_2DLaenge.TextSize = new System.Drawing.Size(58, 16);
            this.lc_Label_2DLaenge.TextToControlDistance = 5;
            // 
            // lc_Label_3DLaenge
            // 
            this.lc_Label_3DLaenge.Control = this.lbl_Laenge3D;
            this.lc_Label_3DLaenge.CustomizationFormText = "3D-Länge:";
            this.lc_Label_3DLaenge.Location = new System.Drawing.Point(0, 100);
            this.lc_Label_3DLaenge.Name = "lc_Label_3DLaenge";
            this.lc_Label_3DLaenge.Size = new System.Drawing.Size(187, 20);
            this.lc_Label_3DLaenge.Text = "3D-Länge:";
            this.lc_Label_3DLaenge.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_3DLaenge.TextSize = new System.Drawing.Size(58, 16);
            this.lc_Label_3DLaenge.TextToControlDistance = 5;
            // 
            // lc_label_X2
            // 
            this.lc_label_X2.Control = this.lbl_X2;
            this.lc_label_X2.CustomizationFormText = "X2";
            this.lc_label_X2.Location = new System.Drawing.Point(210, 20);
            this.lc_label_X2.Name = "lc_label_X2";
            this.lc_label_X2.Size = new System.Drawing.Size(200, 20);
            this.lc_label_X2.Text = "X2";
            this.lc_label_X2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_X2.TextSize = new System.Drawing.Size(43, 16);
            this.lc_label_X2.TextToControlDistance = 5;
            // 
            // lc_label_Y2
            // 
            this.lc_label_Y2.Control = this.lbl_Y2;
            this.lc_label_Y2.CustomizationFormText = "Y2";
            this.lc_label_Y2.Location = new System.Drawing.Point(210, 40);
            this.lc_label_Y2.Name = "lc_label_Y2";
            this.lc_label_Y2.Size = new System.Drawing.Size(200, 20);
            this.lc_label_Y2.Text = "Y2";
            this.lc_label_Y2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_Y2.TextSize = new System.Drawing.Size(33, 16);
            this.lc_label_Y2.TextToControlDistance = 5;
            // 
            // lc_label_Z2
            // 
            this.lc_label_Z2.Control = this.lbl_Z2;
            this.lc_label_Z2.CustomizationFormText = "Z2";
            this.lc_label_Z2.Location = new System.Drawing.Point(210, 60);
            this.lc_label_Z2.Name = "lc_label_Z2";
            this.lc_label_Z2.Size = new System.Drawing.Size(200, 20);
            this.lc_label_Z2.Text = "Z2";
            this.lc_label_Z2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_Z2.TextSize = new System.Drawing.Size(34, 16);
            this.lc_label_Z2.TextToControlDistance = 5;
            // 
            // lc_label_DeltaX
            // 
            this.lc_label_DeltaX.Control = this.lbl_DeltaX;
            this.lc_label_DeltaX.CustomizationFormText = "deltaX:";
            this.lc_label_DeltaX.Location = new System.Drawing.Point(210, 80);
            this.lc_label_DeltaX.Name = "lc_label_DeltaX";
            this.lc_label_DeltaX.Size = new System.Drawing.Size(200, 20);
            this.lc_label_DeltaX.Text = "deltaX:";
            this.lc_label_DeltaX.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_DeltaX.TextSize = new System.Drawing.Size(46, 16);
            this.lc_label_DeltaX.TextToControlDistance = 5;
            // 
            // lc_label_DeltaY
            // 
            this.lc_label_DeltaY.Control = this.lbl_DeltaY;
            this.lc_label_DeltaY.CustomizationFormText = "deltaY:";
            this.lc_label_DeltaY.Location = new System.Drawing.Point(210, 100);
            this.lc_label_DeltaY.Name = "lc_label_DeltaY";
            this.lc_label_DeltaY.Size = new System.Drawing.Size(200, 20);
            this.lc_label_DeltaY.Text = "deltaY:";
            this.lc_label_DeltaY.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_DeltaY.TextSize = new System.Drawing.Size(45, 16);
            this.lc_label_DeltaY.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(187, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(23, 615);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(23, 1);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(23, 120);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.BestFitWeight = 70;
            this.layoutControlItem7.Control = this.lbl_NAME1;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(187, 20);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(38, 16);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lbl_NAME2;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(210, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(200, 20);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(38, 16);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Koordinaten";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 197);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroup3.Size = new System.Drawing.Size(432, 124);
            this.layoutControlGroup3.Text = "Koordinaten";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.BestFitWeight = 50;
            this.layoutControlItem5.Control = this.textEdit_POINT_X;
            this.layoutControlItem5.CustomizationFormText = "X:";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(410, 26);
            this.layoutControlItem5.Text = "X:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(110, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_POINT_Y;
            this.layoutControlItem4.CustomizationFormText = "Y:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(410, 26);
            this.layoutControlItem4.Text = "Y:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(110, 16);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_POINT_Z;
            this.layoutControlItem6.CustomizationFormText = "Z:";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(410, 26);
            this.layoutControlItem6.Text = "Z:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(110, 16);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Höhe Modus Wert";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 475);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroup2.Size = new System.Drawing.Size(432, 98);
            this.layoutControlGroup2.Text = "Höhe Modus Wert";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_MODUS_HOEHE;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(410, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_WERT_HOEHE;
            this.layoutControlItem2.CustomizationFormText = "Wert:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(410, 26);
            this.layoutControlItem2.Text = "Wert:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(37, 16);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 573);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(432, 109);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupHoehe
            // 
            this.layoutControlGroupHoehe.CustomizationFormText = "Höhe Modus";
            this.layoutControlGroupHoehe.Location = new System.Drawing.Point(0, 78);
            this.layoutControlGroupHoehe.Name = "layoutControlGroupHoehe";
            this.layoutControlGroupHoehe.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupHoehe.Size = new System.Drawing.Size(287, 43);
            this.layoutControlGroupHoehe.Text = "Höhe Modus";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lbl_X1;
            this.layoutControlItem3.CustomizationFormText = "X1";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(105, 17);
            this.layoutControlItem3.Text = "X1";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 93);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(408, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 94);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(408, 10);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlPunktkonstruktionRelativZuLinien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlPunktkonstruktionRelativZuLinien";
            this.Size = new System.Drawing.Size(434, 741);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionRelativZuLinien_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionRelativZuLinien_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_POINT_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_WERT_HOEHE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_POINT_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_POINT_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_PunktcodeAuswahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LinieAnStation_SeitlicherAbstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LinieAnStation_WinkelRelativ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinieAnStation_WinkelRelativ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb__LinieAnStation_Station.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_VerlaengerungLinie_WinkelAbsolut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_VerlaengerungLinie_WinkelRelativ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VerlaengerungLinie_WinkelAbsolut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VerlaengerungLinie_WinkelRelativ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VerlaengerungLinie_Um.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroupMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVerlaengerungDerLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_Um)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLine_Um)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_VerlaengerungLinie_WinkelRelativ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_VerlaengerungLinie_WinkelAbsolut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_WinkelRelativ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_WinkelAbsolut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLinie_WinkelRelativ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLinie_WinkelAbsolut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLinieAnStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Station)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Station)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_MiddleValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_WinkelRelativ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_LinieAnStation_WinkelRelativ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_LinieAnStation_SeitlicherAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LinieAnStation_SeitlicherAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LinieAnStation_WinkelRelativ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LiniePicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lookUpEdit_PunktcodeAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLinienwerte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Y1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Z1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_2DLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_3DLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Z2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
