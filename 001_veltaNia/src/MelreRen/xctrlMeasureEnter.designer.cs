namespace MelreRen
{
    partial class xctrlMeasureEnter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlMeasureEnter));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.imageComboBoxEditMeasureStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.spinEditMeasureSize = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMeasureFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.fontEditMeasure = new DevExpress.XtraEditors.FontEdit();
            this.colorPickEditMeasure = new DevExpress.XtraEditors.ColorPickEdit();
            this.simpleButtonMeasure = new DevExpress.XtraEditors.SimpleButton();
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMeasureColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMeasureFont = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMeasureFontSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMeasureSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMeasureStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStyleButton = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditMeasureStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMeasureSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMeasureFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditMeasure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditMeasure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStyleButton)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.imageComboBoxEditMeasureStyle);
            this.layoutControl1.Controls.Add(this.spinEditMeasureSize);
            this.layoutControl1.Controls.Add(this.spinEditMeasureFontSize);
            this.layoutControl1.Controls.Add(this.fontEditMeasure);
            this.layoutControl1.Controls.Add(this.colorPickEditMeasure);
            this.layoutControl1.Controls.Add(this.simpleButtonMeasure);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1165, 573, 684, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(0, 0);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // imageComboBoxEditMeasureStyle
            // 
            this.imageComboBoxEditMeasureStyle.Location = new System.Drawing.Point(157, 287);
            this.imageComboBoxEditMeasureStyle.Margin = new System.Windows.Forms.Padding(6);
            this.imageComboBoxEditMeasureStyle.Name = "imageComboBoxEditMeasureStyle";
            this.imageComboBoxEditMeasureStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditMeasureStyle.Size = new System.Drawing.Size(291, 44);
            this.imageComboBoxEditMeasureStyle.StyleController = this.layoutControl1;
            this.imageComboBoxEditMeasureStyle.TabIndex = 9;
            // 
            // spinEditMeasureSize
            // 
            this.spinEditMeasureSize.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditMeasureSize.Location = new System.Drawing.Point(157, 237);
            this.spinEditMeasureSize.Margin = new System.Windows.Forms.Padding(6);
            this.spinEditMeasureSize.Name = "spinEditMeasureSize";
            this.spinEditMeasureSize.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditMeasureSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditMeasureSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMeasureSize.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditMeasureSize.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditMeasureSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditMeasureSize.Size = new System.Drawing.Size(291, 44);
            this.spinEditMeasureSize.StyleController = this.layoutControl1;
            this.spinEditMeasureSize.TabIndex = 8;
            // 
            // spinEditMeasureFontSize
            // 
            this.spinEditMeasureFontSize.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditMeasureFontSize.Location = new System.Drawing.Point(157, 187);
            this.spinEditMeasureFontSize.Margin = new System.Windows.Forms.Padding(6);
            this.spinEditMeasureFontSize.Name = "spinEditMeasureFontSize";
            this.spinEditMeasureFontSize.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditMeasureFontSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditMeasureFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMeasureFontSize.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditMeasureFontSize.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditMeasureFontSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditMeasureFontSize.Size = new System.Drawing.Size(291, 44);
            this.spinEditMeasureFontSize.StyleController = this.layoutControl1;
            this.spinEditMeasureFontSize.TabIndex = 7;
            // 
            // fontEditMeasure
            // 
            this.fontEditMeasure.Location = new System.Drawing.Point(157, 137);
            this.fontEditMeasure.Margin = new System.Windows.Forms.Padding(6);
            this.fontEditMeasure.Name = "fontEditMeasure";
            this.fontEditMeasure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEditMeasure.Size = new System.Drawing.Size(291, 44);
            this.fontEditMeasure.StyleController = this.layoutControl1;
            this.fontEditMeasure.TabIndex = 6;
            // 
            // colorPickEditMeasure
            // 
            this.colorPickEditMeasure.EditValue = System.Drawing.Color.White;
            this.colorPickEditMeasure.Location = new System.Drawing.Point(16, 87);
            this.colorPickEditMeasure.Margin = new System.Windows.Forms.Padding(6);
            this.colorPickEditMeasure.Name = "colorPickEditMeasure";
            this.colorPickEditMeasure.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditMeasure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditMeasure.Size = new System.Drawing.Size(432, 44);
            this.colorPickEditMeasure.StyleController = this.layoutControl1;
            this.colorPickEditMeasure.TabIndex = 5;
            // 
            // simpleButtonMeasure
            // 
            this.simpleButtonMeasure.ImageOptions.ImageList = this.sharedImageCollection1;
            this.simpleButtonMeasure.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonMeasure.Location = new System.Drawing.Point(16, 16);
            this.simpleButtonMeasure.Margin = new System.Windows.Forms.Padding(6);
            this.simpleButtonMeasure.Name = "simpleButtonMeasure";
            this.simpleButtonMeasure.Size = new System.Drawing.Size(432, 34);
            this.simpleButtonMeasure.StyleController = this.layoutControl1;
            this.simpleButtonMeasure.TabIndex = 4;
            this.simpleButtonMeasure.Text = "Style: [NeuerStil]";
            this.simpleButtonMeasure.Click += new System.EventHandler(this.simpleButtonMeasure_Click);
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("resource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "ArrowLeft_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "Hatch_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "BreadCrumbs_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "GenerateTable_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "ShowLabels_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "GenerateHatch_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "ForceNames_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "GenerateItems_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "Dimension_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "Dimension2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "DimensionCross_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "Flag_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "Arrow_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "Line16_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "Line_15x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "Check_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "CheckGreen_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "CheckRed_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "Write_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "Lock_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "Unlock_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "Transfer_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "Gear_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "Import_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "BreakPoint_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "BreakPoint2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "ReplaceGraphic_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "Font_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "authentication_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "chiffre_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "ChangePassword_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "userlogin_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "resetpassword_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "EditingTools_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "EditFormula_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "CalculateScriptResult_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "AddAdditionalTrigger_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "Transform_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "Image_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "Labelling_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "Positionen_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "Offset_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "Neigung_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "GenerateHatchPoint_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "GenerateGrid_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "Profile_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "ArrowRight_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "GenerateBreakingEdge_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "MaterialsDXF_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "Polyline_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "Ellipse_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "Hatch32_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "ThreeDots_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "appearance_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "addlayer_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "TwoDots_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "Edit_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "StaticTex_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "Latex_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "Text_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "Animation_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "ManyImages_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "Dope_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "dxf_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "drwg_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "ArrowDown_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "BIM_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "ENG_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "ArrowUp_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "DeleteLayers_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "chiffreConceptDrafter_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "Rhombus_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "parameters_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "TestScript_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "Script_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "mapping_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "Timefiles_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "StatusManagement_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "CoordinatesGrid_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "Language_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "Eclamation_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "Google_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "GARVOTOR_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "newGARVOTOR_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "Excel_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "Coordinates_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "link2view_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "Warning_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "ArrowRight2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "Error_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "Information_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "ArrowLeft2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "ArrowToRight_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "Dots2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "Dots_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "Delete_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "AddPluginConfig_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "CreateScript_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "ComponentNumbers_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "Package_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "Cross_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "HDD_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "Reset_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "MakeSolid_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "CheckboxSolid_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "Binary_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "alarm_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "Save_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "Search_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "BitmapEditor_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "aliasFiles_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "Quickview_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "Visualization_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "StateFilterBlue.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "testScript_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "Chiffre_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "Report_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "archive.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "Add_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "Download_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "Load_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "Formate.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "LogoGreen_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "DLL_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "32x32Download.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "Help_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "Keys_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "chiffre.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "ConceptDrafter_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "layers_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "DeleteBackground_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "DeleteImages_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "ArrowDown2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "Tables_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "Circle_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "CoordinateSystem_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "Autorotate_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "ArrowUp2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "fonts_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "mixedGraph_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "convert_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "ImportKeyboard.jpg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "ZIP_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "Call_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "help_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "deleteImagesWriting_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "Excel_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "MaterialsMove_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "Gear_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "Exit_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "- Copy.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "Chiffre_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "components_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "Profil2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "Query_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "MemberModell_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "TwoDots2_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "Coordinates_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "ArrowRight3_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "Back_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "Catalogs.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "measured_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "imprint_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "BIM_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "SQL_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "Add_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "Hatch_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "ArrowClearTrigger_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "Availability_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "CarryForward_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "Revisions_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "TeleConsulting_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "Targetmanagement_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "Autocad.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "Entwurfsplanung.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "Poller.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "Tables_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "MaterialsExport_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "Databases_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "def_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "8bit_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "Import2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "task_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "Domain_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "Import_Export_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "Time_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "CADPanel_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "Update_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "Update_Report_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "Location_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "ManyViewPorts_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "Update_Report_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "Navigation1_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "Editvar_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "ArrowHome_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "OtherClient_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "apply_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "Take_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "keys_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "Settings_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "WringsideEditor_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "Repeat_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "CreateModels_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "ReplaceConfigBitmap_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "Export_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "Export_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "Ausmass.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "FindSymbol.jpg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "Iso19650.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "Smartcatch.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "Scenario.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "ZIPExport_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "SQL_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "Transfer2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "next_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "ActivateSplines_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "Book_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "Call_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "stl_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "deleteImages_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "Open_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "materialEditor_16Y16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "Like_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "Trigger.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "SimpleFormularEdit_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "convert_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "initializeReportGenerator_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "Name_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "Write_3x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "ShowMainData_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "extension_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "plugin_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "NamedViews_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "IfcImported_16_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "Dispatch.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "NetDLL2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "ArrowDown3_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "Table_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "Information2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "export_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "Information_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "MaterialsNeu_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "ModelBuilding_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "Library_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "Documentation.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "Repeat2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "Bemassung.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "sendData_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "CreateTable_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "Cleaner_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "2D_Tools_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "garvotor_GitHub.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "Arrow2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "ImportKeyboard_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "Analize_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "BIM_BoX_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "BIM_BoX_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "Linefilter.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "QuestionRed_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "Question_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "ComputationalNodes_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "Excel_16x161.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "Tool_16x16.png");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMeasureColor,
            this.layoutControlItemMeasureFont,
            this.layoutControlItemMeasureFontSize,
            this.layoutControlItemMeasureSize,
            this.layoutControlItemMeasureStyle,
            this.layoutControlItemStyleButton});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(464, 352);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemMeasureColor
            // 
            this.layoutControlItemMeasureColor.Control = this.colorPickEditMeasure;
            this.layoutControlItemMeasureColor.CustomizationFormText = "Maßstabslinien-Farbe";
            this.layoutControlItemMeasureColor.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemMeasureColor.MaxSize = new System.Drawing.Size(0, 81);
            this.layoutControlItemMeasureColor.MinSize = new System.Drawing.Size(131, 81);
            this.layoutControlItemMeasureColor.Name = "layoutControlItemMeasureColor";
            this.layoutControlItemMeasureColor.Size = new System.Drawing.Size(438, 81);
            this.layoutControlItemMeasureColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMeasureColor.Text = "Maßstabslinien-Farbe";
            this.layoutControlItemMeasureColor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemMeasureColor.TextSize = new System.Drawing.Size(125, 25);
            // 
            // layoutControlItemMeasureFont
            // 
            this.layoutControlItemMeasureFont.Control = this.fontEditMeasure;
            this.layoutControlItemMeasureFont.CustomizationFormText = "Maßstabstext-Schriftart";
            this.layoutControlItemMeasureFont.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItemMeasureFont.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItemMeasureFont.MinSize = new System.Drawing.Size(238, 50);
            this.layoutControlItemMeasureFont.Name = "layoutControlItemMeasureFont";
            this.layoutControlItemMeasureFont.Size = new System.Drawing.Size(438, 50);
            this.layoutControlItemMeasureFont.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMeasureFont.Text = "Maßstabstext-Schriftart";
            this.layoutControlItemMeasureFont.TextSize = new System.Drawing.Size(125, 25);
            this.layoutControlItemMeasureFont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemMeasureFontSize
            // 
            this.layoutControlItemMeasureFontSize.Control = this.spinEditMeasureFontSize;
            this.layoutControlItemMeasureFontSize.CustomizationFormText = "Maßstabstext-Größe";
            this.layoutControlItemMeasureFontSize.Location = new System.Drawing.Point(0, 171);
            this.layoutControlItemMeasureFontSize.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItemMeasureFontSize.MinSize = new System.Drawing.Size(238, 50);
            this.layoutControlItemMeasureFontSize.Name = "layoutControlItemMeasureFontSize";
            this.layoutControlItemMeasureFontSize.Size = new System.Drawing.Size(438, 50);
            this.layoutControlItemMeasureFontSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMeasureFontSize.Text = "Maßstabstext-Größe";
            this.layoutControlItemMeasureFontSize.TextSize = new System.Drawing.Size(125, 25);
            // 
            // layoutControlItemMeasureSize
            // 
            this.layoutControlItemMeasureSize.Control = this.spinEditMeasureSize;
            this.layoutControlItemMeasureSize.CustomizationFormText = "Maßstabslinien-Breite";
            this.layoutControlItemMeasureSize.Location = new System.Drawing.Point(0, 221);
            this.layoutControlItemMeasureSize.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItemMeasureSize.MinSize = new System.Drawing.Size(238, 50);
            this.layoutControlItemMeasureSize.Name = "layoutControlItemMeasureSize";
            this.layoutControlItemMeasureSize.Size = new System.Drawing.Size(438, 50);
            this.layoutControlItemMeasureSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMeasureSize.Text = "Maßstabslinien-Breite";
            this.layoutControlItemMeasureSize.TextSize = new System.Drawing.Size(125, 25);
            // 
            // layoutControlItemMeasureStyle
            // 
            this.layoutControlItemMeasureStyle.Control = this.imageComboBoxEditMeasureStyle;
            this.layoutControlItemMeasureStyle.Location = new System.Drawing.Point(0, 271);
            this.layoutControlItemMeasureStyle.MaxSize = new System.Drawing.Size(0, 52);
            this.layoutControlItemMeasureStyle.MinSize = new System.Drawing.Size(238, 52);
            this.layoutControlItemMeasureStyle.Name = "layoutControlItemMeasureStyle";
            this.layoutControlItemMeasureStyle.Size = new System.Drawing.Size(438, 55);
            this.layoutControlItemMeasureStyle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMeasureStyle.Text = "Maßstabstil:";
            this.layoutControlItemMeasureStyle.TextSize = new System.Drawing.Size(125, 25);
            // 
            // layoutControlItemStyleButton
            // 
            this.layoutControlItemStyleButton.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItemStyleButton.Control = this.simpleButtonMeasure;
            this.layoutControlItemStyleButton.CustomizationFormText = "Button";
            this.layoutControlItemStyleButton.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemStyleButton.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItemStyleButton.MinSize = new System.Drawing.Size(183, 40);
            this.layoutControlItemStyleButton.Name = "layoutControlItemStyleButton";
            this.layoutControlItemStyleButton.Size = new System.Drawing.Size(438, 40);
            this.layoutControlItemStyleButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemStyleButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemStyleButton.TextVisible = false;
            // 
            // xctrlMeasureEnter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "xctrlMeasureEnter";
            this.Size = new System.Drawing.Size(0, 0);
            this.Load += new System.EventHandler(this.xctrlMeasureEnter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditMeasureStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMeasureSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMeasureFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditMeasure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditMeasure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeasureStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStyleButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit spinEditMeasureSize;
        private DevExpress.XtraEditors.SpinEdit spinEditMeasureFontSize;
        private DevExpress.XtraEditors.FontEdit fontEditMeasure;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditMeasure;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMeasure;
        private DevExpress.Utils.SharedImageCollection sharedImageCollection1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStyleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMeasureColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMeasureFont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMeasureFontSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMeasureSize;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditMeasureStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMeasureStyle;
    }
}
