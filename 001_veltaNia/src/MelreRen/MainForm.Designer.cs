using ObreDex;
using veltaNia.isl_styleManagement.UserInterface;

namespace MelreRen
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ObreDex.GARVOTORStyleLine garvotorStyleLine1 = new ObreDex.GARVOTORStyleLine();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            ObreDex.GARVOTORStyleMeasure garvotorStyleMeasure1 = new ObreDex.GARVOTORStyleMeasure();
            ObreDex.GARVOTORStylePoint garvotorStylePoint1 = new ObreDex.GARVOTORStylePoint();
            ObreDex.GARVOTORStyleSurface garvotorStyleSurface1 = new ObreDex.GARVOTORStyleSurface();
            ObreDex.GARVOTORStyleText garvotorStyleText1 = new ObreDex.GARVOTORStyleText();
            ObreDex.GARVOTORStyleLine garvotorStyleLine2 = new ObreDex.GARVOTORStyleLine();
            ObreDex.GARVOTORStyleMeasure garvotorStyleMeasure2 = new ObreDex.GARVOTORStyleMeasure();
            ObreDex.GARVOTORStylePoint garvotorStylePoint2 = new ObreDex.GARVOTORStylePoint();
            ObreDex.GARVOTORStyleSurface garvotorStyleSurface2 = new ObreDex.GARVOTORStyleSurface();
            ObreDex.GARVOTORStyleText garvotorStyleText2 = new ObreDex.GARVOTORStyleText();
            ObreDex.GARVOTORStyleLine garvotorStyleLine3 = new ObreDex.GARVOTORStyleLine();
            ObreDex.GARVOTORStyleMeasure garvotorStyleMeasure3 = new ObreDex.GARVOTORStyleMeasure();
            ObreDex.GARVOTORStylePoint garvotorStylePoint3 = new ObreDex.GARVOTORStylePoint();
            ObreDex.GARVOTORStyleSurface garvotorStyleSurface3 = new ObreDex.GARVOTORStyleSurface();
            ObreDex.GARVOTORStyleText garvotorStyleText3 = new ObreDex.GARVOTORStyleText();
            ObreDex.GARVOTORStyleLine garvotorStyleLine4 = new ObreDex.GARVOTORStyleLine();
            ObreDex.GARVOTORStyleMeasure garvotorStyleMeasure4 = new ObreDex.GARVOTORStyleMeasure();
            ObreDex.GARVOTORStylePoint garvotorStylePoint4 = new ObreDex.GARVOTORStylePoint();
            ObreDex.GARVOTORStyleSurface garvotorStyleSurface4 = new ObreDex.GARVOTORStyleSurface();
            ObreDex.GARVOTORStyleText garvotorStyleText4 = new ObreDex.GARVOTORStyleText();
            ObreDex.GARVOTORStyleLine garvotorStyleLine5 = new ObreDex.GARVOTORStyleLine();
            ObreDex.GARVOTORStyleMeasure garvotorStyleMeasure5 = new ObreDex.GARVOTORStyleMeasure();
            ObreDex.GARVOTORStylePoint garvotorStylePoint5 = new ObreDex.GARVOTORStylePoint();
            ObreDex.GARVOTORStyleSurface garvotorStyleSurface5 = new ObreDex.GARVOTORStyleSurface();
            ObreDex.GARVOTORStyleText garvotorStyleText5 = new ObreDex.GARVOTORStyleText();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControlGroupPointStyles = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemNewStyle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenStyle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSyveStyle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSveStyleAs = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteStyle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPDFAusgabe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCleanStyles = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAutoMatch = new DevExpress.XtraBars.BarButtonItem();
            this.butImportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupStiles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPDFAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageStylesPoints = new DevExpress.XtraTab.XtraTabPage();
            this.xctrlStylesPoints = new xctrlStyles();
            this.xtraTabPageStylesLines = new DevExpress.XtraTab.XtraTabPage();
            this.xctrlStylesLines = new xctrlStyles();
            this.xtraTabPageStylesSurfaces = new DevExpress.XtraTab.XtraTabPage();
            this.xctrlStylesSurfaces = new xctrlStyles();
            this.xtraTabPageStylesMeasures = new DevExpress.XtraTab.XtraTabPage();
            this.xctrlStylesMeasure = new xctrlStyles();
            this.xtraTabPageStylesText = new DevExpress.XtraTab.XtraTabPage();
            this.xctrlStylesText = new xctrlStyles();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPointStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageStylesPoints.SuspendLayout();
            this.xtraTabPageStylesLines.SuspendLayout();
            this.xtraTabPageStylesSurfaces.SuspendLayout();
            this.xtraTabPageStylesMeasures.SuspendLayout();
            this.xtraTabPageStylesText.SuspendLayout();
            this.SuspendLayout();
            // 
            // appMenu
            // 
            this.appMenu.Name = "appMenu";
            this.appMenu.ShowRightPane = true;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.sharedImageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1});
            this.barManager1.MaxItemId = 11;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1030, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 526);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1030, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 526);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1030, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 526);
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("sharedImageCollection1.ImageSource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "image000");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "image001");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "image002");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "image003");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "image004");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "image005");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "image006");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "image007");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "image008");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "image009");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "image010");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "image011");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "image012");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "image013");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "image014");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "image015");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "image016");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "image017");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "image018");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "image019");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "image020");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "image021");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "image022");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "image023");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "image024");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "image025");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "image026");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "image027");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "image028");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "image029");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "image030");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "image031");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "image032");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "image033");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "image034");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "image035");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "image036");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "image037");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "image038");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "image039");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "image040");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "image041");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "image042");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "image043");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "image044");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "image045");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "image046");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "image047");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "image048");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "image049");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "image050");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "image051");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "image052");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "image053");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "image054");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "image055");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "image056");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "image057");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "image058");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "image059");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "image060");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "image061");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "image062");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "image063");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "image064");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "image065");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "image066");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "image067");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "image068");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "image069");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "image070");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "image071");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "image072");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "image073");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "image074");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "image075");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "image076");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "image077");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "image078");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "image079");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "image080");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "image081");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "image082");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "image083");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "image084");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "image085");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "image086");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "image087");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "image088");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "image089");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "image090");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "image091");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "image092");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "image093");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "image094");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "image095");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "image096");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "image097");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "image098");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "image099");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "image100");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "image101");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "image102");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "image103");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "image104");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "image105");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "image106");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "image107");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "image108");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "image109");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "image110");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "image111");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "image112");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "image113");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "image114");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "image115");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "image116");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "image117");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "image118");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "image119");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "image120");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "image121");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "image122");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "image123");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "image124");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "image125");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "image126");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "image127");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "image128");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "image129");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "image130");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "image131");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "image132");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "image133");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "image134");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "image135");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "image136");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "image137");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "image138");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "image139");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "image140");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "image141");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "image142");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "image143");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "image144");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "image145");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "image146");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "image147");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "image148");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "image149");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "image150");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "image151");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "image152");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "image153");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "image154");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "image155");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "image156");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "image085");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "image158");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "image159");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "image160");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "image161");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "image162");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "image163");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "image164");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "image165");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "image166");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "image167");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "image168");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "image169");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "image170");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "image171");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "image172");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "image173");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "image174");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "image175");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "image176");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "image177");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "image178");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "image179");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "image180");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "image181");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "image182");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "image183");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "image184");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "image185");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "image186");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "image187");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "image188");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "image189");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "image190");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "image191");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "image192");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "image193");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "image194");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "image195");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "image196");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "image197");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "image198");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "image199");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "image200");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "image201");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "image202");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "image203");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "image204");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "image205");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "image206");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "image207");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "image208");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "image209");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "image210");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "image211");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "image212");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "image213");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "image214");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "image215");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "image216");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "image217");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "image218");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "image219");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "image220");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "image221");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "image222");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "image223");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "image224");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "image225");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "image226");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "image227");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "image228");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "image229");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "image230");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "image231");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "image232");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "image233");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "image234");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "image235");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "image236");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "image237");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "image238");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "image239");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "image240");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "image241");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "image242");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "image243");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "image244");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "image245");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "image246");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "image247");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "image248");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "image249");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "image250");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "image251");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "image252");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "image253");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "image254");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "image255");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "image256");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "image257");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "image258");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "image259");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "image260");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "image261");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "image262");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Neu";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.ImageOptions.ImageIndex = 5;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // layoutControlGroupPointStyles
            // 
            this.layoutControlGroupPointStyles.CustomizationFormText = "layoutControlGroupPointStyles";
            this.layoutControlGroupPointStyles.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupPointStyles.GroupBordersVisible = false;
            this.layoutControlGroupPointStyles.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPointStyles.Name = "layoutControlGroupPointStyles";
            this.layoutControlGroupPointStyles.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupPointStyles.Size = new System.Drawing.Size(646, 494);
            this.layoutControlGroupPointStyles.TextVisible = false;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItemNewStyle,
            this.barButtonItemOpenStyle,
            this.barButtonItemSyveStyle,
            this.barButtonItemSveStyleAs,
            this.barButtonItemDeleteStyle,
            this.barButtonItemClose,
            this.barButtonItemPDFAusgabe,
            this.barButtonItemCleanStyles,
            this.barButtonAutoMatch,
            this.butImportCSV});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.ribbonControl1.MaxItemId = 16;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1030, 158);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItemNewStyle
            // 
            this.barButtonItemNewStyle.Caption = "Neuer Stil";
            this.barButtonItemNewStyle.Id = 1;
            this.barButtonItemNewStyle.Name = "barButtonItemNewStyle";
            this.barButtonItemNewStyle.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemNewStyle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewStyle_ItemClick);
            // 
            // barButtonItemOpenStyle
            // 
            this.barButtonItemOpenStyle.Caption = "Öffnen";
            this.barButtonItemOpenStyle.Id = 2;
            this.barButtonItemOpenStyle.Name = "barButtonItemOpenStyle";
            this.barButtonItemOpenStyle.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemOpenStyle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenStyle_ItemClick);
            // 
            // barButtonItemSyveStyle
            // 
            this.barButtonItemSyveStyle.Caption = "Speichern";
            this.barButtonItemSyveStyle.Id = 3;
            this.barButtonItemSyveStyle.Name = "barButtonItemSyveStyle";
            this.barButtonItemSyveStyle.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSyveStyle.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemSyveStyle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSyveStyle_ItemClick);
            // 
            // barButtonItemSveStyleAs
            // 
            this.barButtonItemSveStyleAs.Caption = "Speichern unter";
            this.barButtonItemSveStyleAs.Id = 4;
            this.barButtonItemSveStyleAs.Name = "barButtonItemSveStyleAs";
            this.barButtonItemSveStyleAs.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSveStyleAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSveStyleAs_ItemClick);
            // 
            // barButtonItemDeleteStyle
            // 
            this.barButtonItemDeleteStyle.Caption = "Stil löschen";
            this.barButtonItemDeleteStyle.Id = 5;
            this.barButtonItemDeleteStyle.Name = "barButtonItemDeleteStyle";
            this.barButtonItemDeleteStyle.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDeleteStyle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteStyle_ItemClick);
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "Schließen";
            this.barButtonItemClose.Id = 8;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barButtonItemPDFAusgabe
            // 
            this.barButtonItemPDFAusgabe.Caption = "PDF-Ausgabe";
            this.barButtonItemPDFAusgabe.Id = 9;
            this.barButtonItemPDFAusgabe.Name = "barButtonItemPDFAusgabe";
            this.barButtonItemPDFAusgabe.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemPDFAusgabe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPDFAusgabe_ItemClick);
            // 
            // barButtonItemCleanStyles
            // 
            this.barButtonItemCleanStyles.Caption = "Stile bereinigen";
            this.barButtonItemCleanStyles.Id = 10;
            this.barButtonItemCleanStyles.Name = "barButtonItemCleanStyles";
            this.barButtonItemCleanStyles.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCleanStyles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCleanStyles_ItemClick);
            // 
            // barButtonAutoMatch
            // 
            this.barButtonAutoMatch.Caption = "Stile zuordnen";
            this.barButtonAutoMatch.Id = 14;
            this.barButtonAutoMatch.Name = "barButtonAutoMatch";
            this.barButtonAutoMatch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonAutoMatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAutoMatch_ItemClick);
            // 
            // butImportCSV
            // 
            this.butImportCSV.Caption = "CSV-Import";
            this.butImportCSV.Id = 15;
            this.butImportCSV.Name = "butImportCSV";
            this.butImportCSV.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butImportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butCSV_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroupStiles,
            this.ribbonPageGroupPDFAusgabe,
            this.ribbonPageGroup3,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Stile";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemNewStyle);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemDeleteStyle);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemCleanStyles);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Bearbeiten";
            // 
            // ribbonPageGroupStiles
            // 
            this.ribbonPageGroupStiles.ItemLinks.Add(this.barButtonItemOpenStyle);
            this.ribbonPageGroupStiles.ItemLinks.Add(this.barButtonItemSyveStyle);
            this.ribbonPageGroupStiles.ItemLinks.Add(this.barButtonItemSveStyleAs);
            this.ribbonPageGroupStiles.ItemLinks.Add(this.butImportCSV);
            this.ribbonPageGroupStiles.Name = "ribbonPageGroupStiles";
            this.ribbonPageGroupStiles.Text = "Datei";
            // 
            // ribbonPageGroupPDFAusgabe
            // 
            this.ribbonPageGroupPDFAusgabe.AllowTextClipping = false;
            this.ribbonPageGroupPDFAusgabe.ItemLinks.Add(this.barButtonItemPDFAusgabe);
            this.ribbonPageGroupPDFAusgabe.Name = "ribbonPageGroupPDFAusgabe";
            this.ribbonPageGroupPDFAusgabe.Text = "PDF-Ausgabe";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonAutoMatch);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Zuordnung";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemClose);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Beenden";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 158);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageStylesPoints;
            this.xtraTabControl1.Size = new System.Drawing.Size(1030, 368);
            this.xtraTabControl1.TabIndex = 24;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageStylesPoints,
            this.xtraTabPageStylesLines,
            this.xtraTabPageStylesSurfaces,
            this.xtraTabPageStylesMeasures,
            this.xtraTabPageStylesText});
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControlStylesPoints_SelectedPageChanging);
            // 
            // xtraTabPageStylesPoints
            // 
            this.xtraTabPageStylesPoints.Controls.Add(this.xctrlStylesPoints);
            this.xtraTabPageStylesPoints.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xtraTabPageStylesPoints.Name = "xtraTabPageStylesPoints";
            this.xtraTabPageStylesPoints.Size = new System.Drawing.Size(1028, 343);
            this.xtraTabPageStylesPoints.Text = "Punktstile";
            // 
            // xctrlStylesPoints
            // 
            garvotorStyleLine1.Bezeichnung = "Standard";
            garvotorStyleLine1.BuzzWordString = "";
            garvotorStyleLine1.Ebene = "";
            garvotorStyleLine1.Kommentar = "";
            garvotorStyleLine1.Linienbreite = 0.1D;
            garvotorStyleLine1.LinienCode = "";
            garvotorStyleLine1.Linienende = System.Drawing.Drawing2D.LineCap.Flat;
            garvotorStyleLine1.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleLine1.Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleLine1.Strichlierungsmuster = ((System.Collections.Generic.List<double>)(resources.GetObject("resource.Strichlierungsmuster")));
            garvotorStyleLine1.StyleID = ((long)(0));
            this.xctrlStylesPoints.CurrentLineStyle = garvotorStyleLine1;
            garvotorStyleMeasure1.Bemassungsart = ObreDex.MeasureStyle.Solid;
            garvotorStyleMeasure1.Bezeichnung = "Standard";
            garvotorStyleMeasure1.BuzzWordString = "";
            garvotorStyleMeasure1.Ebene = "";
            garvotorStyleMeasure1.FlaechenCode = "";
            garvotorStyleMeasure1.Kommentar = "";
            garvotorStyleMeasure1.Linienbreite = 1D;
            garvotorStyleMeasure1.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure1.Linienüberstand = 0.1D;
            garvotorStyleMeasure1.StyleID = ((long)(0));
            garvotorStyleMeasure1.Textabstand = 1D;
            garvotorStyleMeasure1.Textart = new System.Drawing.Font("Arial", 12F);
            garvotorStyleMeasure1.Textfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure1.Textgroesse = 1D;
            this.xctrlStylesPoints.CurrentMeasureStyle = garvotorStyleMeasure1;
            garvotorStylePoint1.Bezeichnung = "Standard";
            garvotorStylePoint1.BuzzWordString = "";
            garvotorStylePoint1.Durchmesser = 1D;
            garvotorStylePoint1.DurchmesserPixel = 1D;
            garvotorStylePoint1.Ebene = "";
            garvotorStylePoint1.Kommentar = "";
            garvotorStylePoint1.Punktcode = "Standard";
            garvotorStylePoint1.Punktfarbe = System.Drawing.Color.Black;
            garvotorStylePoint1.RepresentationMeshFile = null;
            garvotorStylePoint1.StyleID = ((long)(0));
            garvotorStylePoint1.Symbol = "";
            garvotorStylePoint1.Symbol3DReplacement = ObreDex.GARVOTORStylePoint.Symbol3DReplacements.None;
            this.xctrlStylesPoints.CurrentPointStyle = garvotorStylePoint1;
            garvotorStyleSurface1.Bezeichnung = "Standard";
            garvotorStyleSurface1.BuzzWordString = "";
            garvotorStyleSurface1.Ebene = "";
            garvotorStyleSurface1.FlaecheLinienbreite = 1D;
            garvotorStyleSurface1.FlaecheLinienfarbe = System.Drawing.Color.Black;
            garvotorStyleSurface1.FlaecheLinienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleSurface1.FlaechenCode = "";
            garvotorStyleSurface1.Flaechenfarbe = System.Drawing.Color.White;
            garvotorStyleSurface1.FlaecheSchraffurFarbe1 = System.Drawing.Color.Black;
            garvotorStyleSurface1.FlaecheSchraffurFarbe2 = System.Drawing.Color.Black;
            garvotorStyleSurface1.Hatch = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            garvotorStyleSurface1.Kommentar = "";
            garvotorStyleSurface1.StyleID = ((long)(0));
            this.xctrlStylesPoints.CurrentSurfaceStyle = garvotorStyleSurface1;
            garvotorStyleText1.Bezeichnung = "Standard";
            garvotorStyleText1.BuzzWordString = "";
            garvotorStyleText1.Ebene = "";
            garvotorStyleText1.Kommentar = "";
            garvotorStyleText1.StyleID = ((long)(0));
            garvotorStyleText1.Textart = new System.Drawing.Font("Arial", 0.5F);
            garvotorStyleText1.TextCode = "";
            garvotorStyleText1.Textfarbe = System.Drawing.Color.Black;
            this.xctrlStylesPoints.CurrentTextStyle = garvotorStyleText1;
            this.xctrlStylesPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlStylesPoints.Location = new System.Drawing.Point(0, 0);
            this.xctrlStylesPoints.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xctrlStylesPoints.Name = "xctrlStylesPoints";
            this.xctrlStylesPoints.Size = new System.Drawing.Size(1028, 343);
            this.xctrlStylesPoints.TabIndex = 0;
            // 
            // xtraTabPageStylesLines
            // 
            this.xtraTabPageStylesLines.Controls.Add(this.xctrlStylesLines);
            this.xtraTabPageStylesLines.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xtraTabPageStylesLines.Name = "xtraTabPageStylesLines";
            this.xtraTabPageStylesLines.Size = new System.Drawing.Size(1028, 350);
            this.xtraTabPageStylesLines.Text = "Linienstile";
            // 
            // xctrlStylesLines
            // 
            garvotorStyleLine2.Bezeichnung = "Standard";
            garvotorStyleLine2.BuzzWordString = "";
            garvotorStyleLine2.Ebene = "";
            garvotorStyleLine2.Kommentar = "";
            garvotorStyleLine2.Linienbreite = 0.1D;
            garvotorStyleLine2.LinienCode = "";
            garvotorStyleLine2.Linienende = System.Drawing.Drawing2D.LineCap.Flat;
            garvotorStyleLine2.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleLine2.Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleLine2.Strichlierungsmuster = ((System.Collections.Generic.List<double>)(resources.GetObject("resource.Strichlierungsmuster1")));
            garvotorStyleLine2.StyleID = ((long)(0));
            this.xctrlStylesLines.CurrentLineStyle = garvotorStyleLine2;
            garvotorStyleMeasure2.Bemassungsart = ObreDex.MeasureStyle.Solid;
            garvotorStyleMeasure2.Bezeichnung = "Standard";
            garvotorStyleMeasure2.BuzzWordString = "";
            garvotorStyleMeasure2.Ebene = "";
            garvotorStyleMeasure2.FlaechenCode = "";
            garvotorStyleMeasure2.Kommentar = "";
            garvotorStyleMeasure2.Linienbreite = 1D;
            garvotorStyleMeasure2.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure2.Linienüberstand = 0.1D;
            garvotorStyleMeasure2.StyleID = ((long)(0));
            garvotorStyleMeasure2.Textabstand = 1D;
            garvotorStyleMeasure2.Textart = new System.Drawing.Font("Arial", 12F);
            garvotorStyleMeasure2.Textfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure2.Textgroesse = 1D;
            this.xctrlStylesLines.CurrentMeasureStyle = garvotorStyleMeasure2;
            garvotorStylePoint2.Bezeichnung = "Standard";
            garvotorStylePoint2.BuzzWordString = "";
            garvotorStylePoint2.Durchmesser = 1D;
            garvotorStylePoint2.DurchmesserPixel = 1D;
            garvotorStylePoint2.Ebene = "";
            garvotorStylePoint2.Kommentar = "";
            garvotorStylePoint2.Punktcode = "Standard";
            garvotorStylePoint2.Punktfarbe = System.Drawing.Color.Black;
            garvotorStylePoint2.RepresentationMeshFile = null;
            garvotorStylePoint2.StyleID = ((long)(0));
            garvotorStylePoint2.Symbol = "";
            garvotorStylePoint2.Symbol3DReplacement = ObreDex.GARVOTORStylePoint.Symbol3DReplacements.None;
            this.xctrlStylesLines.CurrentPointStyle = garvotorStylePoint2;
            garvotorStyleSurface2.Bezeichnung = "Standard";
            garvotorStyleSurface2.BuzzWordString = "";
            garvotorStyleSurface2.Ebene = "";
            garvotorStyleSurface2.FlaecheLinienbreite = 1D;
            garvotorStyleSurface2.FlaecheLinienfarbe = System.Drawing.Color.Black;
            garvotorStyleSurface2.FlaecheLinienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleSurface2.FlaechenCode = "";
            garvotorStyleSurface2.Flaechenfarbe = System.Drawing.Color.White;
            garvotorStyleSurface2.FlaecheSchraffurFarbe1 = System.Drawing.Color.Black;
            garvotorStyleSurface2.FlaecheSchraffurFarbe2 = System.Drawing.Color.Black;
            garvotorStyleSurface2.Hatch = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            garvotorStyleSurface2.Kommentar = "";
            garvotorStyleSurface2.StyleID = ((long)(0));
            this.xctrlStylesLines.CurrentSurfaceStyle = garvotorStyleSurface2;
            garvotorStyleText2.Bezeichnung = "Standard";
            garvotorStyleText2.BuzzWordString = "";
            garvotorStyleText2.Ebene = "";
            garvotorStyleText2.Kommentar = "";
            garvotorStyleText2.StyleID = ((long)(0));
            garvotorStyleText2.Textart = new System.Drawing.Font("Arial", 0.5F);
            garvotorStyleText2.TextCode = "";
            garvotorStyleText2.Textfarbe = System.Drawing.Color.Black;
            this.xctrlStylesLines.CurrentTextStyle = garvotorStyleText2;
            this.xctrlStylesLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlStylesLines.Location = new System.Drawing.Point(0, 0);
            this.xctrlStylesLines.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xctrlStylesLines.Name = "xctrlStylesLines";
            this.xctrlStylesLines.Size = new System.Drawing.Size(1028, 350);
            this.xctrlStylesLines.TabIndex = 0;
            // 
            // xtraTabPageStylesSurfaces
            // 
            this.xtraTabPageStylesSurfaces.Controls.Add(this.xctrlStylesSurfaces);
            this.xtraTabPageStylesSurfaces.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xtraTabPageStylesSurfaces.Name = "xtraTabPageStylesSurfaces";
            this.xtraTabPageStylesSurfaces.Size = new System.Drawing.Size(1028, 343);
            this.xtraTabPageStylesSurfaces.Text = "Flächenstile";
            // 
            // xctrlStylesSurfaces
            // 
            garvotorStyleLine3.Bezeichnung = "Standard";
            garvotorStyleLine3.BuzzWordString = "";
            garvotorStyleLine3.Ebene = "";
            garvotorStyleLine3.Kommentar = "";
            garvotorStyleLine3.Linienbreite = 0.1D;
            garvotorStyleLine3.LinienCode = "";
            garvotorStyleLine3.Linienende = System.Drawing.Drawing2D.LineCap.Flat;
            garvotorStyleLine3.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleLine3.Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleLine3.Strichlierungsmuster = ((System.Collections.Generic.List<double>)(resources.GetObject("resource.Strichlierungsmuster2")));
            garvotorStyleLine3.StyleID = ((long)(0));
            this.xctrlStylesSurfaces.CurrentLineStyle = garvotorStyleLine3;
            garvotorStyleMeasure3.Bemassungsart = ObreDex.MeasureStyle.Solid;
            garvotorStyleMeasure3.Bezeichnung = "Standard";
            garvotorStyleMeasure3.BuzzWordString = "";
            garvotorStyleMeasure3.Ebene = "";
            garvotorStyleMeasure3.FlaechenCode = "";
            garvotorStyleMeasure3.Kommentar = "";
            garvotorStyleMeasure3.Linienbreite = 1D;
            garvotorStyleMeasure3.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure3.Linienüberstand = 0.1D;
            garvotorStyleMeasure3.StyleID = ((long)(0));
            garvotorStyleMeasure3.Textabstand = 1D;
            garvotorStyleMeasure3.Textart = new System.Drawing.Font("Arial", 12F);
            garvotorStyleMeasure3.Textfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure3.Textgroesse = 1D;
            this.xctrlStylesSurfaces.CurrentMeasureStyle = garvotorStyleMeasure3;
            garvotorStylePoint3.Bezeichnung = "Standard";
            garvotorStylePoint3.BuzzWordString = "";
            garvotorStylePoint3.Durchmesser = 1D;
            garvotorStylePoint3.DurchmesserPixel = 1D;
            garvotorStylePoint3.Ebene = "";
            garvotorStylePoint3.Kommentar = "";
            garvotorStylePoint3.Punktcode = "Standard";
            garvotorStylePoint3.Punktfarbe = System.Drawing.Color.Black;
            garvotorStylePoint3.RepresentationMeshFile = null;
            garvotorStylePoint3.StyleID = ((long)(0));
            garvotorStylePoint3.Symbol = "";
            garvotorStylePoint3.Symbol3DReplacement = ObreDex.GARVOTORStylePoint.Symbol3DReplacements.None;
            this.xctrlStylesSurfaces.CurrentPointStyle = garvotorStylePoint3;
            garvotorStyleSurface3.Bezeichnung = "Standard";
            garvotorStyleSurface3.BuzzWordString = "";
            garvotorStyleSurface3.Ebene = "";
            garvotorStyleSurface3.FlaecheLinienbreite = 1D;
            garvotorStyleSurface3.FlaecheLinienfarbe = System.Drawing.Color.Black;
            garvotorStyleSurface3.FlaecheLinienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleSurface3.FlaechenCode = "";
            garvotorStyleSurface3.Flaechenfarbe = System.Drawing.Color.White;
            garvotorStyleSurface3.FlaecheSchraffurFarbe1 = System.Drawing.Color.Black;
            garvotorStyleSurface3.FlaecheSchraffurFarbe2 = System.Drawing.Color.Black;
            garvotorStyleSurface3.Hatch = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            garvotorStyleSurface3.Kommentar = "";
            garvotorStyleSurface3.StyleID = ((long)(0));
            this.xctrlStylesSurfaces.CurrentSurfaceStyle = garvotorStyleSurface3;
            garvotorStyleText3.Bezeichnung = "Standard";
            garvotorStyleText3.BuzzWordString = "";
            garvotorStyleText3.Ebene = "";
            garvotorStyleText3.Kommentar = "";
            garvotorStyleText3.StyleID = ((long)(0));
            garvotorStyleText3.Textart = new System.Drawing.Font("Arial", 0.5F);
            garvotorStyleText3.TextCode = "";
            garvotorStyleText3.Textfarbe = System.Drawing.Color.Black;
            this.xctrlStylesSurfaces.CurrentTextStyle = garvotorStyleText3;
            this.xctrlStylesSurfaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlStylesSurfaces.Location = new System.Drawing.Point(0, 0);
            this.xctrlStylesSurfaces.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xctrlStylesSurfaces.Name = "xctrlStylesSurfaces";
            this.xctrlStylesSurfaces.Size = new System.Drawing.Size(1028, 343);
            this.xctrlStylesSurfaces.TabIndex = 0;
            // 
            // xtraTabPageStylesMeasures
            // 
            this.xtraTabPageStylesMeasures.Controls.Add(this.xctrlStylesMeasure);
            this.xtraTabPageStylesMeasures.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xtraTabPageStylesMeasures.Name = "xtraTabPageStylesMeasures";
            this.xtraTabPageStylesMeasures.PageVisible = false;
            this.xtraTabPageStylesMeasures.Size = new System.Drawing.Size(1028, 350);
            this.xtraTabPageStylesMeasures.Text = "Bemaßungsstile";
            // 
            // xctrlStylesMeasure
            // 
            garvotorStyleLine4.Bezeichnung = "Standard";
            garvotorStyleLine4.BuzzWordString = "";
            garvotorStyleLine4.Ebene = "";
            garvotorStyleLine4.Kommentar = "";
            garvotorStyleLine4.Linienbreite = 0.1D;
            garvotorStyleLine4.LinienCode = "";
            garvotorStyleLine4.Linienende = System.Drawing.Drawing2D.LineCap.Flat;
            garvotorStyleLine4.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleLine4.Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleLine4.Strichlierungsmuster = ((System.Collections.Generic.List<double>)(resources.GetObject("resource.Strichlierungsmuster3")));
            garvotorStyleLine4.StyleID = ((long)(0));
            this.xctrlStylesMeasure.CurrentLineStyle = garvotorStyleLine4;
            garvotorStyleMeasure4.Bemassungsart = ObreDex.MeasureStyle.Solid;
            garvotorStyleMeasure4.Bezeichnung = "Standard";
            garvotorStyleMeasure4.BuzzWordString = "";
            garvotorStyleMeasure4.Ebene = "";
            garvotorStyleMeasure4.FlaechenCode = "";
            garvotorStyleMeasure4.Kommentar = "";
            garvotorStyleMeasure4.Linienbreite = 1D;
            garvotorStyleMeasure4.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure4.Linienüberstand = 0.1D;
            garvotorStyleMeasure4.StyleID = ((long)(0));
            garvotorStyleMeasure4.Textabstand = 1D;
            garvotorStyleMeasure4.Textart = new System.Drawing.Font("Arial", 12F);
            garvotorStyleMeasure4.Textfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure4.Textgroesse = 1D;
            this.xctrlStylesMeasure.CurrentMeasureStyle = garvotorStyleMeasure4;
            garvotorStylePoint4.Bezeichnung = "Standard";
            garvotorStylePoint4.BuzzWordString = "";
            garvotorStylePoint4.Durchmesser = 1D;
            garvotorStylePoint4.DurchmesserPixel = 1D;
            garvotorStylePoint4.Ebene = "";
            garvotorStylePoint4.Kommentar = "";
            garvotorStylePoint4.Punktcode = "Standard";
            garvotorStylePoint4.Punktfarbe = System.Drawing.Color.Black;
            garvotorStylePoint4.RepresentationMeshFile = null;
            garvotorStylePoint4.StyleID = ((long)(0));
            garvotorStylePoint4.Symbol = "";
            garvotorStylePoint4.Symbol3DReplacement = ObreDex.GARVOTORStylePoint.Symbol3DReplacements.None;
            this.xctrlStylesMeasure.CurrentPointStyle = garvotorStylePoint4;
            garvotorStyleSurface4.Bezeichnung = "Standard";
            garvotorStyleSurface4.BuzzWordString = "";
            garvotorStyleSurface4.Ebene = "";
            garvotorStyleSurface4.FlaecheLinienbreite = 1D;
            garvotorStyleSurface4.FlaecheLinienfarbe = System.Drawing.Color.Black;
            garvotorStyleSurface4.FlaecheLinienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleSurface4.FlaechenCode = "";
            garvotorStyleSurface4.Flaechenfarbe = System.Drawing.Color.White;
            garvotorStyleSurface4.FlaecheSchraffurFarbe1 = System.Drawing.Color.Black;
            garvotorStyleSurface4.FlaecheSchraffurFarbe2 = System.Drawing.Color.Black;
            garvotorStyleSurface4.Hatch = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            garvotorStyleSurface4.Kommentar = "";
            garvotorStyleSurface4.StyleID = ((long)(0));
            this.xctrlStylesMeasure.CurrentSurfaceStyle = garvotorStyleSurface4;
            garvotorStyleText4.Bezeichnung = "Standard";
            garvotorStyleText4.BuzzWordString = "";
            garvotorStyleText4.Ebene = "";
            garvotorStyleText4.Kommentar = "";
            garvotorStyleText4.StyleID = ((long)(0));
            garvotorStyleText4.Textart = new System.Drawing.Font("Arial", 0.5F);
            garvotorStyleText4.TextCode = "";
            garvotorStyleText4.Textfarbe = System.Drawing.Color.Black;
            this.xctrlStylesMeasure.CurrentTextStyle = garvotorStyleText4;
            this.xctrlStylesMeasure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlStylesMeasure.Location = new System.Drawing.Point(0, 0);
            this.xctrlStylesMeasure.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xctrlStylesMeasure.Name = "xctrlStylesMeasure";
            this.xctrlStylesMeasure.Size = new System.Drawing.Size(1028, 350);
            this.xctrlStylesMeasure.TabIndex = 0;
            // 
            // xtraTabPageStylesText
            // 
            this.xtraTabPageStylesText.Controls.Add(this.xctrlStylesText);
            this.xtraTabPageStylesText.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xtraTabPageStylesText.Name = "xtraTabPageStylesText";
            this.xtraTabPageStylesText.PageVisible = false;
            this.xtraTabPageStylesText.Size = new System.Drawing.Size(1028, 350);
            this.xtraTabPageStylesText.Text = "Textstile";
            // 
            // xctrlStylesText
            // 
            garvotorStyleLine5.Bezeichnung = "Standard";
            garvotorStyleLine5.BuzzWordString = "";
            garvotorStyleLine5.Ebene = "";
            garvotorStyleLine5.Kommentar = "";
            garvotorStyleLine5.Linienbreite = 0.1D;
            garvotorStyleLine5.LinienCode = "";
            garvotorStyleLine5.Linienende = System.Drawing.Drawing2D.LineCap.Flat;
            garvotorStyleLine5.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleLine5.Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleLine5.Strichlierungsmuster = ((System.Collections.Generic.List<double>)(resources.GetObject("resource.Strichlierungsmuster4")));
            garvotorStyleLine5.StyleID = ((long)(0));
            this.xctrlStylesText.CurrentLineStyle = garvotorStyleLine5;
            garvotorStyleMeasure5.Bemassungsart = ObreDex.MeasureStyle.Solid;
            garvotorStyleMeasure5.Bezeichnung = "Standard";
            garvotorStyleMeasure5.BuzzWordString = "";
            garvotorStyleMeasure5.Ebene = "";
            garvotorStyleMeasure5.FlaechenCode = "";
            garvotorStyleMeasure5.Kommentar = "";
            garvotorStyleMeasure5.Linienbreite = 1D;
            garvotorStyleMeasure5.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure5.Linienüberstand = 0.1D;
            garvotorStyleMeasure5.StyleID = ((long)(0));
            garvotorStyleMeasure5.Textabstand = 1D;
            garvotorStyleMeasure5.Textart = new System.Drawing.Font("Arial", 12F);
            garvotorStyleMeasure5.Textfarbe = System.Drawing.Color.Black;
            garvotorStyleMeasure5.Textgroesse = 1D;
            this.xctrlStylesText.CurrentMeasureStyle = garvotorStyleMeasure5;
            garvotorStylePoint5.Bezeichnung = "Standard";
            garvotorStylePoint5.BuzzWordString = "";
            garvotorStylePoint5.Durchmesser = 1D;
            garvotorStylePoint5.DurchmesserPixel = 1D;
            garvotorStylePoint5.Ebene = "";
            garvotorStylePoint5.Kommentar = "";
            garvotorStylePoint5.Punktcode = "Standard";
            garvotorStylePoint5.Punktfarbe = System.Drawing.Color.Black;
            garvotorStylePoint5.RepresentationMeshFile = null;
            garvotorStylePoint5.StyleID = ((long)(0));
            garvotorStylePoint5.Symbol = "";
            garvotorStylePoint5.Symbol3DReplacement = ObreDex.GARVOTORStylePoint.Symbol3DReplacements.None;
            this.xctrlStylesText.CurrentPointStyle = garvotorStylePoint5;
            garvotorStyleSurface5.Bezeichnung = "Standard";
            garvotorStyleSurface5.BuzzWordString = "";
            garvotorStyleSurface5.Ebene = "";
            garvotorStyleSurface5.FlaecheLinienbreite = 1D;
            garvotorStyleSurface5.FlaecheLinienfarbe = System.Drawing.Color.Black;
            garvotorStyleSurface5.FlaecheLinienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleSurface5.FlaechenCode = "";
            garvotorStyleSurface5.Flaechenfarbe = System.Drawing.Color.White;
            garvotorStyleSurface5.FlaecheSchraffurFarbe1 = System.Drawing.Color.Black;
            garvotorStyleSurface5.FlaecheSchraffurFarbe2 = System.Drawing.Color.Black;
            garvotorStyleSurface5.Hatch = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            garvotorStyleSurface5.Kommentar = "";
            garvotorStyleSurface5.StyleID = ((long)(0));
            this.xctrlStylesText.CurrentSurfaceStyle = garvotorStyleSurface5;
            garvotorStyleText5.Bezeichnung = "Standard";
            garvotorStyleText5.BuzzWordString = "";
            garvotorStyleText5.Ebene = "";
            garvotorStyleText5.Kommentar = "";
            garvotorStyleText5.StyleID = ((long)(0));
            garvotorStyleText5.Textart = new System.Drawing.Font("Arial", 0.5F);
            garvotorStyleText5.TextCode = "";
            garvotorStyleText5.Textfarbe = System.Drawing.Color.Black;
            this.xctrlStylesText.CurrentTextStyle = garvotorStyleText5;
            this.xctrlStylesText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlStylesText.Location = new System.Drawing.Point(0, 0);
            this.xctrlStylesText.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.xctrlStylesText.Name = "xctrlStylesText";
            this.xctrlStylesText.Size = new System.Drawing.Size(1028, 350);
            this.xctrlStylesText.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 526);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stilverwaltung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPointStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageStylesPoints.ResumeLayout(false);
            this.xtraTabPageStylesLines.ResumeLayout(false);
            this.xtraTabPageStylesSurfaces.ResumeLayout(false);
            this.xtraTabPageStylesMeasures.ResumeLayout(false);
            this.xtraTabPageStylesText.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public DevExpress.Utils.SharedImageCollection sharedImageCollection1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPointStyles;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNewStyle;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSyveStyle;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSveStyleAs;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteStyle;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStylesPoints;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStylesLines;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStylesSurfaces;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStylesMeasures;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStylesText;
        private xctrlStyles xctrlStylesPoints;
        private xctrlStyles xctrlStylesLines;
        private xctrlStyles xctrlStylesSurfaces;
        private xctrlStyles xctrlStylesMeasure;
        private xctrlStyles xctrlStylesText;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupStiles;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPDFAusgabe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPDFAusgabe;
        public DevExpress.XtraBars.BarButtonItem barButtonItemOpenStyle;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCleanStyles;
        private DevExpress.XtraBars.BarButtonItem barButtonAutoMatch;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem butImportCSV;
    }
}
