namespace caldeTec
{
    partial class xRibbonSegmente
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonSegmente));
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this._ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
            this.but_SegmenteAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.but_SegmenteLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.but_SegmentBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.RibbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupSegmente = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.dropDownPunktkonstruktionen = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dropDownImportEasyDGM = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "small_000");
            this.ribbonImageCollection.Images.SetKeyName(1, "small_001");
            this.ribbonImageCollection.Images.SetKeyName(2, "small_002");
            this.ribbonImageCollection.Images.SetKeyName(3, "small_003");
            this.ribbonImageCollection.Images.SetKeyName(4, "small_004");
            this.ribbonImageCollection.Images.SetKeyName(5, "small_005");
            this.ribbonImageCollection.Images.SetKeyName(6, "small_006");
            this.ribbonImageCollection.Images.SetKeyName(7, "small_007");
            this.ribbonImageCollection.Images.SetKeyName(8, "small_008");
            this.ribbonImageCollection.Images.SetKeyName(9, "small_009");
            this.ribbonImageCollection.Images.SetKeyName(10, "small_010");
            this.ribbonImageCollection.Images.SetKeyName(11, "small_011");
            this.ribbonImageCollection.Images.SetKeyName(12, "small_012");
            this.ribbonImageCollection.Images.SetKeyName(13, "small_013");
            this.ribbonImageCollection.Images.SetKeyName(14, "small_014");
            this.ribbonImageCollection.Images.SetKeyName(15, "small_015");
            this.ribbonImageCollection.Images.SetKeyName(16, "small_016");
            this.ribbonImageCollection.Images.SetKeyName(17, "small_017");
            this.ribbonImageCollection.Images.SetKeyName(18, "small_018");
            this.ribbonImageCollection.Images.SetKeyName(19, "small_019");
            this.ribbonImageCollection.Images.SetKeyName(20, "small_020");
            this.ribbonImageCollection.Images.SetKeyName(21, "small_021");
            this.ribbonImageCollection.Images.SetKeyName(22, "small_022");
            this.ribbonImageCollection.Images.SetKeyName(23, "small_023");
            this.ribbonImageCollection.Images.SetKeyName(24, "small_024");
            this.ribbonImageCollection.Images.SetKeyName(25, "small_025");
            this.ribbonImageCollection.Images.SetKeyName(26, "small_026");
            this.ribbonImageCollection.Images.SetKeyName(27, "small_027");
            this.ribbonImageCollection.Images.SetKeyName(28, "small_028");
            this.ribbonImageCollection.Images.SetKeyName(29, "small_029");
            this.ribbonImageCollection.Images.SetKeyName(30, "small_030");
            this.ribbonImageCollection.Images.SetKeyName(31, "small_031");
            this.ribbonImageCollection.Images.SetKeyName(32, "small_032");
            this.ribbonImageCollection.Images.SetKeyName(33, "small_033");
            this.ribbonImageCollection.Images.SetKeyName(34, "small_034");
            this.ribbonImageCollection.Images.SetKeyName(35, "small_035");
            this.ribbonImageCollection.Images.SetKeyName(36, "small_036");
            this.ribbonImageCollection.Images.SetKeyName(37, "small_037");
            this.ribbonImageCollection.Images.SetKeyName(38, "small_038");
            this.ribbonImageCollection.Images.SetKeyName(39, "small_039");
            this.ribbonImageCollection.Images.SetKeyName(40, "small_040");
            this.ribbonImageCollection.Images.SetKeyName(41, "small_041");
            this.ribbonImageCollection.Images.SetKeyName(42, "small_042");
            this.ribbonImageCollection.Images.SetKeyName(43, "small_043");
            this.ribbonImageCollection.Images.SetKeyName(44, "small_044");
            this.ribbonImageCollection.Images.SetKeyName(45, "small_045");
            this.ribbonImageCollection.Images.SetKeyName(46, "small_046");
            this.ribbonImageCollection.Images.SetKeyName(47, "small_047");
            this.ribbonImageCollection.Images.SetKeyName(48, "small_048");
            this.ribbonImageCollection.Images.SetKeyName(49, "small_049");
            this.ribbonImageCollection.Images.SetKeyName(50, "small_050");
            this.ribbonImageCollection.Images.SetKeyName(51, "small_051");
            this.ribbonImageCollection.Images.SetKeyName(52, "small_052");
            this.ribbonImageCollection.Images.SetKeyName(53, "small_053");
            this.ribbonImageCollection.Images.SetKeyName(54, "small_054");
            this.ribbonImageCollection.Images.SetKeyName(55, "small_055");
            this.ribbonImageCollection.Images.SetKeyName(56, "small_056");
            this.ribbonImageCollection.Images.SetKeyName(57, "small_057");
            this.ribbonImageCollection.Images.SetKeyName(58, "small_058");
            this.ribbonImageCollection.Images.SetKeyName(59, "small_059");
            this.ribbonImageCollection.Images.SetKeyName(60, "small_060");
            this.ribbonImageCollection.Images.SetKeyName(61, "small_061");
            this.ribbonImageCollection.Images.SetKeyName(62, "small_062");
            this.ribbonImageCollection.Images.SetKeyName(63, "small_063");
            this.ribbonImageCollection.Images.SetKeyName(64, "small_064");
            this.ribbonImageCollection.Images.SetKeyName(65, "small_065");
            this.ribbonImageCollection.Images.SetKeyName(66, "small_066");
            this.ribbonImageCollection.Images.SetKeyName(67, "small_067");
            this.ribbonImageCollection.Images.SetKeyName(68, "small_068");
            this.ribbonImageCollection.Images.SetKeyName(69, "small_069");
            this.ribbonImageCollection.Images.SetKeyName(70, "small_070");
            this.ribbonImageCollection.Images.SetKeyName(71, "small_071");
            this.ribbonImageCollection.Images.SetKeyName(72, "small_072");
            this.ribbonImageCollection.Images.SetKeyName(73, "small_073");
            this.ribbonImageCollection.Images.SetKeyName(74, "small_074");
            this.ribbonImageCollection.Images.SetKeyName(75, "small_075");
            this.ribbonImageCollection.Images.SetKeyName(76, "small_076");
            this.ribbonImageCollection.Images.SetKeyName(77, "small_077");
            this.ribbonImageCollection.Images.SetKeyName(78, "small_078");
            this.ribbonImageCollection.Images.SetKeyName(79, "small_079");
            this.ribbonImageCollection.Images.SetKeyName(80, "small_080");
            this.ribbonImageCollection.Images.SetKeyName(81, "small_081");
            this.ribbonImageCollection.Images.SetKeyName(82, "small_082");
            this.ribbonImageCollection.Images.SetKeyName(83, "small_083");
            this.ribbonImageCollection.Images.SetKeyName(84, "small_084");
            this.ribbonImageCollection.Images.SetKeyName(85, "small_085");
            this.ribbonImageCollection.Images.SetKeyName(86, "small_086");
            this.ribbonImageCollection.Images.SetKeyName(87, "small_087");
            this.ribbonImageCollection.Images.SetKeyName(88, "small_088");
            this.ribbonImageCollection.Images.SetKeyName(89, "small_089");
            this.ribbonImageCollection.Images.SetKeyName(90, "small_090");
            this.ribbonImageCollection.Images.SetKeyName(91, "small_091");
            this.ribbonImageCollection.Images.SetKeyName(92, "small_092");
            this.ribbonImageCollection.Images.SetKeyName(93, "small_093");
            this.ribbonImageCollection.Images.SetKeyName(94, "small_094");
            this.ribbonImageCollection.Images.SetKeyName(95, "small_095");
            this.ribbonImageCollection.Images.SetKeyName(96, "small_096");
            this.ribbonImageCollection.Images.SetKeyName(97, "small_097");
            this.ribbonImageCollection.Images.SetKeyName(98, "small_098");
            this.ribbonImageCollection.Images.SetKeyName(99, "small_099");
            this.ribbonImageCollection.Images.SetKeyName(100, "small_100");
            this.ribbonImageCollection.Images.SetKeyName(101, "small_101");
            this.ribbonImageCollection.Images.SetKeyName(102, "small_102");
            this.ribbonImageCollection.Images.SetKeyName(103, "small_103");
            this.ribbonImageCollection.Images.SetKeyName(104, "small_104");
            this.ribbonImageCollection.Images.SetKeyName(105, "small_105");
            this.ribbonImageCollection.Images.SetKeyName(106, "small_106");
            this.ribbonImageCollection.Images.SetKeyName(107, "small_107");
            this.ribbonImageCollection.Images.SetKeyName(108, "small_108");
            this.ribbonImageCollection.Images.SetKeyName(109, "small_109");
            this.ribbonImageCollection.Images.SetKeyName(110, "small_110");
            this.ribbonImageCollection.Images.SetKeyName(111, "small_111");
            this.ribbonImageCollection.Images.SetKeyName(112, "small_112");
            this.ribbonImageCollection.Images.SetKeyName(113, "small_113");
            this.ribbonImageCollection.Images.SetKeyName(114, "small_114");
            this.ribbonImageCollection.Images.SetKeyName(115, "small_115");
            this.ribbonImageCollection.Images.SetKeyName(116, "small_116");
            this.ribbonImageCollection.Images.SetKeyName(117, "small_117");
            this.ribbonImageCollection.Images.SetKeyName(118, "small_118");
            this.ribbonImageCollection.Images.SetKeyName(119, "small_119");
            this.ribbonImageCollection.Images.SetKeyName(120, "small_120");
            this.ribbonImageCollection.Images.SetKeyName(121, "small_121");
            this.ribbonImageCollection.Images.SetKeyName(122, "small_122");
            this.ribbonImageCollection.Images.SetKeyName(123, "small_123");
            this.ribbonImageCollection.Images.SetKeyName(124, "small_124");
            this.ribbonImageCollection.Images.SetKeyName(125, "small_125");
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "large_000");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "large_001");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "large_002");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "large_003");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "large_004");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "large_005");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "large_006");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "large_007");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "large_008");
            this.ribbonImageCollectionLarge.Images.SetKeyName(9, "large_009");
            this.ribbonImageCollectionLarge.Images.SetKeyName(10, "large_010");
            this.ribbonImageCollectionLarge.Images.SetKeyName(11, "large_011");
            this.ribbonImageCollectionLarge.Images.SetKeyName(12, "large_012");
            this.ribbonImageCollectionLarge.Images.SetKeyName(13, "large_013");
            this.ribbonImageCollectionLarge.Images.SetKeyName(14, "large_014");
            this.ribbonImageCollectionLarge.Images.SetKeyName(15, "large_015");
            this.ribbonImageCollectionLarge.Images.SetKeyName(16, "large_016");
            this.ribbonImageCollectionLarge.Images.SetKeyName(17, "large_017");
            this.ribbonImageCollectionLarge.Images.SetKeyName(18, "large_018");
            this.ribbonImageCollectionLarge.Images.SetKeyName(19, "large_019");
            this.ribbonImageCollectionLarge.Images.SetKeyName(20, "large_020");
            this.ribbonImageCollectionLarge.Images.SetKeyName(21, "large_021");
            this.ribbonImageCollectionLarge.Images.SetKeyName(22, "large_022");
            this.ribbonImageCollectionLarge.Images.SetKeyName(23, "large_023");
            this.ribbonImageCollectionLarge.Images.SetKeyName(24, "small_069");
            this.ribbonImageCollectionLarge.Images.SetKeyName(25, "large_025");
            this.ribbonImageCollectionLarge.Images.SetKeyName(26, "large_026");
            this.ribbonImageCollectionLarge.Images.SetKeyName(27, "large_027");
            this.ribbonImageCollectionLarge.Images.SetKeyName(28, "large_028");
            this.ribbonImageCollectionLarge.Images.SetKeyName(29, "large_029");
            this.ribbonImageCollectionLarge.Images.SetKeyName(30, "large_030");
            this.ribbonImageCollectionLarge.Images.SetKeyName(31, "large_031");
            this.ribbonImageCollectionLarge.Images.SetKeyName(32, "large_032");
            this.ribbonImageCollectionLarge.Images.SetKeyName(33, "large_033");
            this.ribbonImageCollectionLarge.Images.SetKeyName(34, "large_034");
            this.ribbonImageCollectionLarge.Images.SetKeyName(35, "large_035");
            this.ribbonImageCollectionLarge.Images.SetKeyName(36, "large_036");
            this.ribbonImageCollectionLarge.Images.SetKeyName(37, "large_037");
            this.ribbonImageCollectionLarge.Images.SetKeyName(38, "large_038");
            this.ribbonImageCollectionLarge.Images.SetKeyName(39, "large_039");
            this.ribbonImageCollectionLarge.Images.SetKeyName(40, "large_040");
            this.ribbonImageCollectionLarge.Images.SetKeyName(41, "large_041");
            this.ribbonImageCollectionLarge.Images.SetKeyName(42, "large_042");
            this.ribbonImageCollectionLarge.Images.SetKeyName(43, "large_043");
            this.ribbonImageCollectionLarge.Images.SetKeyName(44, "large_044");
            this.ribbonImageCollectionLarge.Images.SetKeyName(45, "large_045");
            this.ribbonImageCollectionLarge.Images.SetKeyName(46, "large_046");
            this.ribbonImageCollectionLarge.Images.SetKeyName(47, "large_047");
            this.ribbonImageCollectionLarge.Images.SetKeyName(48, "large_048");
            this.ribbonImageCollectionLarge.Images.SetKeyName(49, "large_049");
            this.ribbonImageCollectionLarge.Images.SetKeyName(50, "large_050");
            this.ribbonImageCollectionLarge.Images.SetKeyName(51, "large_051");
            this.ribbonImageCollectionLarge.Images.SetKeyName(52, "large_052");
            this.ribbonImageCollectionLarge.Images.SetKeyName(53, "large_053");
            this.ribbonImageCollectionLarge.Images.SetKeyName(54, "large_054");
            this.ribbonImageCollectionLarge.Images.SetKeyName(55, "large_055");
            this.ribbonImageCollectionLarge.Images.SetKeyName(56, "large_056");
            this.ribbonImageCollectionLarge.Images.SetKeyName(57, "large_057");
            this.ribbonImageCollectionLarge.Images.SetKeyName(58, "large_058");
            this.ribbonImageCollectionLarge.Images.SetKeyName(59, "large_059");
            this.ribbonImageCollectionLarge.Images.SetKeyName(60, "large_060");
            this.ribbonImageCollectionLarge.Images.SetKeyName(61, "large_061");
            this.ribbonImageCollectionLarge.Images.SetKeyName(62, "large_062");
            this.ribbonImageCollectionLarge.Images.SetKeyName(63, "large_063");
            this.ribbonImageCollectionLarge.Images.SetKeyName(64, "large_064");
            this.ribbonImageCollectionLarge.Images.SetKeyName(65, "large_065");
            this.ribbonImageCollectionLarge.Images.SetKeyName(66, "large_066");
            this.ribbonImageCollectionLarge.Images.SetKeyName(67, "large_067");
            this.ribbonImageCollectionLarge.Images.SetKeyName(68, "large_068");
            this.ribbonImageCollectionLarge.Images.SetKeyName(69, "large_069");
            this.ribbonImageCollectionLarge.Images.SetKeyName(70, "large_070");
            this.ribbonImageCollectionLarge.Images.SetKeyName(71, "large_071");
            this.ribbonImageCollectionLarge.Images.SetKeyName(72, "large_072");
            this.ribbonImageCollectionLarge.Images.SetKeyName(73, "large_073");
            this.ribbonImageCollectionLarge.Images.SetKeyName(74, "large_074");
            this.ribbonImageCollectionLarge.Images.SetKeyName(75, "large_075");
            this.ribbonImageCollectionLarge.Images.SetKeyName(76, "small_089");
            this.ribbonImageCollectionLarge.Images.SetKeyName(77, "large_077");
            this.ribbonImageCollectionLarge.Images.SetKeyName(78, "large_078");
            this.ribbonImageCollectionLarge.Images.SetKeyName(79, "large_079");
            this.ribbonImageCollectionLarge.Images.SetKeyName(80, "large_080");
            this.ribbonImageCollectionLarge.Images.SetKeyName(81, "large_081");
            this.ribbonImageCollectionLarge.Images.SetKeyName(82, "large_082");
            this.ribbonImageCollectionLarge.Images.SetKeyName(83, "large_083");
            this.ribbonImageCollectionLarge.Images.SetKeyName(84, "large_084");
            this.ribbonImageCollectionLarge.Images.SetKeyName(85, "large_085");
            this.ribbonImageCollectionLarge.Images.SetKeyName(86, "large_086");
            this.ribbonImageCollectionLarge.Images.SetKeyName(87, "large_087");
            this.ribbonImageCollectionLarge.Images.SetKeyName(88, "large_088");
            this.ribbonImageCollectionLarge.Images.SetKeyName(89, "large_089");
            this.ribbonImageCollectionLarge.Images.SetKeyName(90, "large_090");
            this.ribbonImageCollectionLarge.Images.SetKeyName(91, "large_091");
            this.ribbonImageCollectionLarge.Images.SetKeyName(92, "large_092");
            this.ribbonImageCollectionLarge.Images.SetKeyName(93, "large_093");
            this.ribbonImageCollectionLarge.Images.SetKeyName(94, "large_094");
            this.ribbonImageCollectionLarge.Images.SetKeyName(95, "large_095");
            this.ribbonImageCollectionLarge.Images.SetKeyName(96, "large_096");
            this.ribbonImageCollectionLarge.Images.SetKeyName(97, "large_097");
            this.ribbonImageCollectionLarge.Images.SetKeyName(98, "large_098");
            this.ribbonImageCollectionLarge.Images.SetKeyName(99, "large_099");
            this.ribbonImageCollectionLarge.Images.SetKeyName(100, "large_100");
            this.ribbonImageCollectionLarge.Images.SetKeyName(101, "large_101");
            this.ribbonImageCollectionLarge.Images.SetKeyName(102, "large_102");
            this.ribbonImageCollectionLarge.Images.SetKeyName(103, "large_103");
            this.ribbonImageCollectionLarge.Images.SetKeyName(104, "large_104");
            this.ribbonImageCollectionLarge.Images.SetKeyName(105, "large_105");
            this.ribbonImageCollectionLarge.Images.SetKeyName(106, "large_106");
            this.ribbonImageCollectionLarge.Images.SetKeyName(107, "large_107");
            this.ribbonImageCollectionLarge.Images.SetKeyName(108, "large_108");
            this.ribbonImageCollectionLarge.Images.SetKeyName(109, "large_109");
            this.ribbonImageCollectionLarge.Images.SetKeyName(110, "large_110");
            this.ribbonImageCollectionLarge.Images.SetKeyName(111, "large_111");
            this.ribbonImageCollectionLarge.Images.SetKeyName(112, "large_112");
            this.ribbonImageCollectionLarge.Images.SetKeyName(113, "large_113");
            this.ribbonImageCollectionLarge.Images.SetKeyName(114, "large_114");
            this.ribbonImageCollectionLarge.Images.SetKeyName(115, "large_115");
            this.ribbonImageCollectionLarge.Images.SetKeyName(116, "large_116");
            this.ribbonImageCollectionLarge.Images.SetKeyName(117, "large_117");
            this.ribbonImageCollectionLarge.Images.SetKeyName(118, "large_118");
            this.ribbonImageCollectionLarge.Images.SetKeyName(119, "large_119");
            this.ribbonImageCollectionLarge.Images.SetKeyName(120, "large_120");
            this.ribbonImageCollectionLarge.Images.SetKeyName(121, "large_121");
            this.ribbonImageCollectionLarge.Images.SetKeyName(122, "large_122");
            this.ribbonImageCollectionLarge.Images.SetKeyName(123, "large_123");
            this.ribbonImageCollectionLarge.Images.SetKeyName(124, "large_124");
            this.ribbonImageCollectionLarge.Images.SetKeyName(125, "large_125");
            this.ribbonImageCollectionLarge.Images.SetKeyName(126, "large_126");
            // 
            // _ribbonControl
            // 
            this._ribbonControl.ApplicationButtonText = null;
            this._ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this._ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(22);
            this._ribbonControl.ExpandCollapseItem.Id = 0;
            this._ribbonControl.Images = this.sharedImageCollection1;
            this._ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._ribbonControl.ExpandCollapseItem,
            this.but_SegmenteAnlegen,
            this.but_SegmenteLoeschen,
            this.but_SegmentBearbeiten});
            this._ribbonControl.LargeImages = this.sharedImageCollection1;
            this._ribbonControl.Location = new System.Drawing.Point(0, 0);
            this._ribbonControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this._ribbonControl.MaxItemId = 162;
            this._ribbonControl.Name = "_ribbonControl";
            this._ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.RibbonPageStart});
            this._ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this._ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this._ribbonControl.Size = new System.Drawing.Size(802, 201);
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("sharedImageCollection1.ImageSource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "shared_000");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "shared_001");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "shared_002");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "shared_003");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "small_002");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "large_002");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "small_007");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "large_007");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "small_006");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "large_006");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "small_003");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "large_003");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "small_008");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "large_008");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "shared_014");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "small_000");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "large_000");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "small_001");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "large_001");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "small_004");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "large_004");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "small_005");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "large_005");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "shared_023");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "shared_024");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "shared_025");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "small_010");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "small_011");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "small_012");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "small_013");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "small_014");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "small_015");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "small_016");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "small_017");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "small_018");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "small_019");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "small_020");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "small_021");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "small_022");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "small_023");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "small_024");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "small_025");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "small_026");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "small_027");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "small_028");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "small_029");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "small_030");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "small_031");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "small_032");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "small_033");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "small_034");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "small_035");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "small_036");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "small_037");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "small_038");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "small_039");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "small_040");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "small_041");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "small_042");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "small_043");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "small_044");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "small_045");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "small_046");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "small_047");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "small_048");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "small_049");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "small_050");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "small_051");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "small_052");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "small_053");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "small_054");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "small_055");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "small_056");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "small_057");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "small_058");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "small_059");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "small_060");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "small_061");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "small_062");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "small_063");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "small_064");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "small_065");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "small_066");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "small_067");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "small_068");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "small_069");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "small_070");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "small_071");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "small_072");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "small_073");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "small_074");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "small_075");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "small_076");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "small_077");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "small_078");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "small_079");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "small_080");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "small_081");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "small_082");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "small_083");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "small_084");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "small_085");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "small_086");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "small_087");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "small_088");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "small_089");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "small_090");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "small_091");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "small_092");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "small_093");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "small_094");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "small_095");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "small_096");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "small_097");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "small_098");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "small_099");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "small_100");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "small_101");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "small_102");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "small_103");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "small_104");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "small_105");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "small_106");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "small_107");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "small_108");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "small_109");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "small_110");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "small_111");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "small_112");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "small_113");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "small_114");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "small_115");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "small_116");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "small_117");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "small_118");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "small_119");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "small_120");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "small_121");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "small_122");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "small_123");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "small_124");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "small_125");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "small_009");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "large_010");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "large_011");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "large_012");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "large_013");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "large_014");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "large_015");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "large_016");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "large_017");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "large_018");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "large_019");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "large_020");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "large_021");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "large_022");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "large_023");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "small_069");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "large_025");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "large_026");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "large_027");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "large_028");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "large_029");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "large_030");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "large_031");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "large_032");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "large_033");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "large_034");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "large_035");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "large_036");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "large_037");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "large_038");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "large_039");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "large_040");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "large_041");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "large_042");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "large_043");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "large_044");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "large_045");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "large_046");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "large_047");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "large_048");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "large_049");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "large_050");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "large_051");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "large_052");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "large_053");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "large_054");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "large_055");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "large_056");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "large_057");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "large_058");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "large_059");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "shared_193");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "large_060");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "large_061");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "shared_196");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "large_062");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "large_063");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "large_064");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "large_065");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "large_066");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "large_067");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "large_068");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "large_069");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "large_070");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "large_071");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "large_072");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "large_073");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "large_074");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "large_075");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "shared_211");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "large_077");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "large_078");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "large_079");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "large_080");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "large_081");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "large_082");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "large_083");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "large_084");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "large_085");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "large_086");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "large_087");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "large_088");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "large_089");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "large_090");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "large_009");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "large_091");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "large_092");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "large_093");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "large_094");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "large_095");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "large_096");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "large_097");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "large_098");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "large_099");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "large_100");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "large_101");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "large_102");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "large_103");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "large_104");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "large_105");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "large_106");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "large_107");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "large_108");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "large_109");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "large_110");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "large_111");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "large_112");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "large_113");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "large_114");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "large_115");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "large_116");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "large_117");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "large_118");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "large_119");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "large_120");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "large_121");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "large_122");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "large_123");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "large_124");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "large_125");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "large_126");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // but_SegmenteAnlegen
            // 
            this.but_SegmenteAnlegen.Caption = "Segment anlegen";
            this.but_SegmenteAnlegen.Id = 157;
            this.but_SegmenteAnlegen.Name = "but_SegmenteAnlegen";
            this.but_SegmenteAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_SegmenteAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SegmenteAnlegen_ItemClick);
            // 
            // but_SegmenteLoeschen
            // 
            this.but_SegmenteLoeschen.Caption = "Segment löschen";
            this.but_SegmenteLoeschen.Id = 159;
            this.but_SegmenteLoeschen.Name = "but_SegmenteLoeschen";
            this.but_SegmenteLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_SegmenteLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SegmenteLoeschen_ItemClick);
            // 
            // but_SegmentBearbeiten
            // 
            this.but_SegmentBearbeiten.Caption = "Segment bearbeiten";
            this.but_SegmentBearbeiten.Id = 161;
            this.but_SegmentBearbeiten.Name = "but_SegmentBearbeiten";
            this.but_SegmentBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_SegmentBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SegmentBearbeiten_ItemClick);
            // 
            // RibbonPageStart
            // 
            this.RibbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupSegmente});
            this.RibbonPageStart.Name = "RibbonPageStart";
            this.RibbonPageStart.Text = "Start";
            // 
            // ribbonPageGroupSegmente
            // 
            this.ribbonPageGroupSegmente.ItemLinks.Add(this.but_SegmenteAnlegen, true);
            this.ribbonPageGroupSegmente.ItemLinks.Add(this.but_SegmentBearbeiten, true);
            this.ribbonPageGroupSegmente.ItemLinks.Add(this.but_SegmenteLoeschen, true);
            this.ribbonPageGroupSegmente.Name = "ribbonPageGroupSegmente";
            this.ribbonPageGroupSegmente.Text = "Segmente";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // dropDownPunktkonstruktionen
            // 
            this.dropDownPunktkonstruktionen.Name = "dropDownPunktkonstruktionen";
            this.dropDownPunktkonstruktionen.Ribbon = this._ribbonControl;
            // 
            // dropDownImportEasyDGM
            // 
            this.dropDownImportEasyDGM.Name = "dropDownImportEasyDGM";
            this.dropDownImportEasyDGM.Ribbon = this._ribbonControl;
            // 
            // popupMenu
            // 
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Ribbon = this._ribbonControl;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem1.Caption = "Import";
            this.barButtonItem1.DropDownControl = this.dropDownImportEasyDGM;
            this.barButtonItem1.Id = 83;
            this.barButtonItem1.ImageOptions.ImageIndex = 15;
            this.barButtonItem1.ImageOptions.LargeImageIndex = 41;
            this.barButtonItem1.LargeWidth = 50;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xRibbonSegmente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 149);
            this.Controls.Add(this._ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "xRibbonSegmente";
            this.Text = "Segmente";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPageStart;
        public DevExpress.XtraBars.Ribbon.RibbonControl _ribbonControl;
        private DevExpress.XtraBars.PopupMenu dropDownPunktkonstruktionen;
        private DevExpress.XtraBars.PopupMenu dropDownImportEasyDGM;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.Utils.SharedImageCollection sharedImageCollection1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSegmente;
        private DevExpress.XtraBars.BarButtonItem but_SegmenteAnlegen;
        private DevExpress.XtraBars.BarButtonItem but_SegmenteLoeschen;
        private DevExpress.XtraBars.BarButtonItem but_SegmentBearbeiten;
    }
}
