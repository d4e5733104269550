namespace MelreRen
{
    partial class xctrlLineEnter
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlLineEnter));
            this.layoutControlLine = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonGruppeSetzen = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditBemassung = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonShowLineStyles = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditLine = new DevExpress.XtraEditors.SpinEdit();
            this.colorPickEditLine = new DevExpress.XtraEditors.ColorPickEdit();
            this.imageComboBoxEditLine = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditBemassung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonGruppeSetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLine)).BeginInit();
            this.layoutControlLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBemassung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditBemassung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonGruppeSetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlLine
            // 
            this.layoutControlLine.AllowCustomization = false;
            this.layoutControlLine.Controls.Add(this.simpleButtonGruppeSetzen);
            this.layoutControlLine.Controls.Add(this.checkEditBemassung);
            this.layoutControlLine.Controls.Add(this.simpleButtonShowLineStyles);
            this.layoutControlLine.Controls.Add(this.spinEditLine);
            this.layoutControlLine.Controls.Add(this.colorPickEditLine);
            this.layoutControlLine.Controls.Add(this.imageComboBoxEditLine);
            this.layoutControlLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlLine.Location = new System.Drawing.Point(0, 0);
            this.layoutControlLine.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.layoutControlLine.Name = "layoutControlLine";
            this.layoutControlLine.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(507, 488, 655, 350);
            this.layoutControlLine.Root = this.layoutControlGroup1;
            this.layoutControlLine.Size = new System.Drawing.Size(266, 149);
            this.layoutControlLine.TabIndex = 0;
            this.layoutControlLine.Text = "layoutControl1";
            // 
            // simpleButtonGruppeSetzen
            // 
            this.simpleButtonGruppeSetzen.Location = new System.Drawing.Point(2, 124);
            this.simpleButtonGruppeSetzen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simpleButtonGruppeSetzen.Name = "simpleButtonGruppeSetzen";
            this.simpleButtonGruppeSetzen.Size = new System.Drawing.Size(262, 22);
            this.simpleButtonGruppeSetzen.StyleController = this.layoutControlLine;
            this.simpleButtonGruppeSetzen.TabIndex = 34;
            this.simpleButtonGruppeSetzen.Text = "Linietyp auf Gruppe setzen";
            this.simpleButtonGruppeSetzen.Click += new System.EventHandler(this.simpleButtonGruppeSetzen_Click);
            // 
            // checkEditBemassung
            // 
            this.checkEditBemassung.Location = new System.Drawing.Point(2, 100);
            this.checkEditBemassung.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditBemassung.Name = "checkEditBemassung";
            this.checkEditBemassung.Properties.Caption = "Bemaßung";
            this.checkEditBemassung.Size = new System.Drawing.Size(262, 20);
            this.checkEditBemassung.StyleController = this.layoutControlLine;
            this.checkEditBemassung.TabIndex = 32;
            this.checkEditBemassung.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // simpleButtonShowLineStyles
            // 
            this.simpleButtonShowLineStyles.Location = new System.Drawing.Point(2, 2);
            this.simpleButtonShowLineStyles.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simpleButtonShowLineStyles.Name = "simpleButtonShowLineStyles";
            this.simpleButtonShowLineStyles.Size = new System.Drawing.Size(262, 22);
            this.simpleButtonShowLineStyles.StyleController = this.layoutControlLine;
            this.simpleButtonShowLineStyles.TabIndex = 31;
            this.simpleButtonShowLineStyles.Text = "Linienstil auswählen";
            this.simpleButtonShowLineStyles.Click += new System.EventHandler(this.simpleButtonShowLineStyles_Click);
            // 
            // spinEditLine
            // 
            this.spinEditLine.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditLine.Location = new System.Drawing.Point(71, 28);
            this.spinEditLine.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.spinEditLine.Name = "spinEditLine";
            this.spinEditLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditLine.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditLine.Size = new System.Drawing.Size(193, 20);
            this.spinEditLine.StyleController = this.layoutControlLine;
            this.spinEditLine.TabIndex = 27;
            this.spinEditLine.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // colorPickEditLine
            // 
            this.colorPickEditLine.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditLine.Location = new System.Drawing.Point(71, 52);
            this.colorPickEditLine.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.colorPickEditLine.Name = "colorPickEditLine";
            this.colorPickEditLine.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditLine.Size = new System.Drawing.Size(193, 20);
            this.colorPickEditLine.StyleController = this.layoutControlLine;
            this.colorPickEditLine.TabIndex = 26;
            this.colorPickEditLine.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // imageComboBoxEditLine
            // 
            this.imageComboBoxEditLine.Location = new System.Drawing.Point(71, 76);
            this.imageComboBoxEditLine.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.imageComboBoxEditLine.Name = "imageComboBoxEditLine";
            this.imageComboBoxEditLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditLine.Size = new System.Drawing.Size(193, 20);
            this.imageComboBoxEditLine.StyleController = this.layoutControlLine;
            this.imageComboBoxEditLine.TabIndex = 28;
            this.imageComboBoxEditLine.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.lc_checkEditBemassung,
            this.lc_simpleButtonGruppeSetzen});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(266, 149);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.spinEditLine;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItem6.Text = "Linienbreite";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.colorPickEditLine;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItem7.Text = "Linienfarbe";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.imageComboBoxEditLine;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItem8.Text = "Linientyp";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonShowLineStyles;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(266, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_checkEditBemassung
            // 
            this.lc_checkEditBemassung.Control = this.checkEditBemassung;
            this.lc_checkEditBemassung.Location = new System.Drawing.Point(0, 98);
            this.lc_checkEditBemassung.Name = "lc_checkEditBemassung";
            this.lc_checkEditBemassung.Size = new System.Drawing.Size(266, 24);
            this.lc_checkEditBemassung.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditBemassung.TextVisible = false;
            this.lc_checkEditBemassung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_simpleButtonGruppeSetzen
            // 
            this.lc_simpleButtonGruppeSetzen.Control = this.simpleButtonGruppeSetzen;
            this.lc_simpleButtonGruppeSetzen.Location = new System.Drawing.Point(0, 122);
            this.lc_simpleButtonGruppeSetzen.Name = "lc_simpleButtonGruppeSetzen";
            this.lc_simpleButtonGruppeSetzen.Size = new System.Drawing.Size(266, 27);
            this.lc_simpleButtonGruppeSetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonGruppeSetzen.TextVisible = false;
            this.lc_simpleButtonGruppeSetzen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("resource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "_16_0449.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "_16_0450.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "_16_0451.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "_16_0452.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "_16_0453.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "_16_0454.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "_16_0455.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "_16_0456.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "_16_0457.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "_16_0458.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "_16_0459.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "_16_0460.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "_16_0461.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "_16_0462.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "_16_0463.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "_16_0464.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "_16_0465.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "_16_0466.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "_16_0467.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "_16_0468.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "_16_0469.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "_16_0470.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "_16_0471.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "_16_0472.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "_16_0473.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "_16_0474.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "_16_0475.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "_16_0476.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "_16_0477.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "_16_0478.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "_16_0479.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "_16_0480.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "_16_0481.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "_16_0482.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "_16_0483.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "_16_0484.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "_16_0485.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "_16_0486.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "_16_0487.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "_16_0488.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "_16_0489.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "_16_0490.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "_16_0491.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "_16_0492.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "_16_0493.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "_16_0494.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "_16_0495.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "_16_0496.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "_16_0497.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "_16_0498.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "_16_0499.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "_16_0500.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "_16_0501.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "_16_0502.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "_16_0503.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "_16_0504.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "_16_0505.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "_16_0506.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "_16_0507.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "_16_0508.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "_16_0509.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "_16_0510.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "_16_0511.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "_16_0512.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "_16_0513.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "_16_0514.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "_16_0515.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "_16_0516.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "_16_0517.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "_16_0518.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "_16_0519.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "_16_0520.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "_16_0521.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "_16_0522.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "_16_0523.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "_16_0524.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "_16_0525.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "_16_0526.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "_16_0527.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "_16_0528.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "_16_0529.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "_16_0530.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "_16_0531.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "_16_0532.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "_16_0533.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "_16_0534.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "_16_0535.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "_16_0536.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "_16_0537.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "_16_0538.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "_16_0539.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "_16_0540.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "_16_0541.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "_16_0542.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "_16_0543.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "_16_0544.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "_16_0545.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "_16_0546.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "_16_0547.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "_16_0548.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "_16_0549.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "_16_0550.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "_16_0551.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "_16_0552.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "_16_0553.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "_16_0554.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "_16_0555.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "_16_0556.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "_16_0557.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "_16_0558.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "_16_0559.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "_16_0560.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "_16_0561.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "_16_0562.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "_16_0563.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "_16_0564.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "_16_0565.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "_16_0566.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "_16_0567.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "_16_0568.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "_16_0569.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "_16_0570.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "_16_0571.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "_16_0572.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "_16_0573.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "_16_0574.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "_16_0575.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "_16_0576.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "_16_0577.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "_16_0578.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "_16_0579.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "_16_0580.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "_16_0581.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "_16_0582.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "_16_0583.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "_16_0584.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "_16_0585.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "_16_0586.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "_16_0587.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "_16_0588.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "_16_0589.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "_16_0590.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "_16_0591.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "_16_0592.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "_16_0593.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "_16_0594.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "_16_0595.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "_16_0596.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "_16_0597.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "_16_0598.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "_16_0599.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "_16_0600.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "_16_0601.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "_16_0602.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "_16_0603.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "_16_0604.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "_16_0605.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "_16_0606.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "_16_0607.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "_16_0608.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "_16_0609.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "_16_0610.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "_16_0611.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "_16_0612.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "_16_0613.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "_16_0614.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "_16_0615.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "_16_0616.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "_16_0617.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "_16_0618.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "_16_0619.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "_16_0620.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "_16_0621.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "_16_0622.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "_16_0623.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "_16_0624.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "_16_0625.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "_16_0626.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "_16_0627.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "_16_0628.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "_16_0629.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "_16_0630.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "_16_0631.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "_16_0632.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "_16_0633.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "_16_0634.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "_16_0635.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "_16_0636.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "_16_0637.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "_16_0638.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "_16_0639.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "_16_0640.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "_16_0641.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "_16_0642.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "_16_0643.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "_16_0644.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "_16_0645.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "_16_0646.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "_16_0647.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "_16_0648.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "_16_0649.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "_16_0650.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "_16_0651.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "_16_0652.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "_16_0653.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "_16_0654.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "_16_0655.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "_16_0656.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "_16_0657.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "_16_0658.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "_16_0659.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "_16_0660.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "_16_0661.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "_16_0662.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "_16_0663.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "_16_0664.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "_16_0665.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "_16_0666.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "_16_0667.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "_16_0668.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "_16_0669.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "_16_0670.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "_16_0671.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "_16_0672.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "_16_0673.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "_16_0674.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "_16_0675.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "_16_0676.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "_16_0677.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "_16_0678.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "_16_0679.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "_16_0680.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "_16_0681.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "_16_0682.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "_16_0683.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "_16_0684.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "_16_0685.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "_16_0686.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "_16_0687.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "_16_0688.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "_16_0689.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "_16_0690.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "_16_0691.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "_16_0692.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "_16_0693.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "_16_0694.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "_16_0695.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "_16_0696.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "_16_0697.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "_16_0698.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "_16_0699.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "_16_0700.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "_16_0701.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "_16_0702.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "_16_0703.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "_16_0704.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "_16_0705.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "_16_0706.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "_16_0707.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "_16_0708.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "_16_0709.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "_16_0710.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "_16_0711.ico");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // xctrlLineEnter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlLine);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "xctrlLineEnter";
            this.Size = new System.Drawing.Size(266, 149);
            this.Load += new System.EventHandler(this.xctrlLineEnter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLine)).EndInit();
            this.layoutControlLine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBemassung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditBemassung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonGruppeSetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlLine;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.Utils.SharedImageCollection sharedImageCollection1;
        private DevExpress.XtraEditors.SpinEdit spinEditLine;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditLine;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButtonShowLineStyles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGruppeSetzen;
        private DevExpress.XtraEditors.CheckEdit checkEditBemassung;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditBemassung;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonGruppeSetzen;
    }
}
