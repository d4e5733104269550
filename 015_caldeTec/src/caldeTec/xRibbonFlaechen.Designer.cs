using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Drawing;
using System.Windows.Forms;
using veltaNia;

namespace caldeTec
{
    public class xRibbonFlaechen : DevExpress.XtraEditors.XtraForm
    {
        #region Singleton
        private static xRibbonFlaechen instance;


        public static xRibbonFlaechen _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonFlaechen();
                }
                return instance;
            }
        }
        #endregion

        public xRibbonFlaechen()
        {
            InitializeComponent();
            this.setIcons();
        }

        private void setIcons()
        {
            this.but_FlaecheAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add", true, 48, 48);
            this.but_FlaecheBearbeiten.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit", true, 48, 48);
            this.but_FlaecheLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete", true, 48, 48);
        }

        private void but_FlaechenLaden_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendeRa.Fachkonzept._Instance.FlaechenLaden(Data._Instance._ProfileMacro);
            MainForm._Instance._ctrlFlaechen.SetDataSources();
        }

        private void but_FlaechenSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendeRa.Fachkonzept._Instance.FlaechenSpeichern(Data._Instance._ProfileMacro);
        }

        private void but_FlaecheAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            bool bRet = zendeRa.Fachkonzept._Instance.FlaecheAnlegen(Data._Instance._ProfileMacro);

            MainForm._Instance._ctrlFlaechen.SetDataSources();
        }

        private void but_FlaecheLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (MainForm._Instance._ctrlFlaechen._SelectedFlaeche != null)
            {
                if (garvotorMessageBox.ShowMessage("Wollen Sie die Fläche "
                    + MainForm._Instance._ctrlFlaechen._SelectedFlaeche._Name + " löschen?", "",
                    new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No },
                    System.Drawing.SystemIcons.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                if (!zendeRa.Fachkonzept._Instance.FlaecheLoeschen(Data._Instance._ProfileMacro,
                    MainForm._Instance._ctrlFlaechen._SelectedFlaeche._Name))
                {
                    System.Windows.Forms.DialogResult res = garvotorMessageBox.ShowMessage("Die Fläche kann nicht aus allen Verfahren entfernt werden. Verwenden Sie dazu den ASCII-Editor.", "Fehler",
                                                                                      System.Drawing.SystemIcons.Error);
                    return;
                }
                MainForm._Instance._ctrlFlaechen.SetDataSources();
                MainForm._Instance.refreshGraphic();
            }
            else
            {
                System.Windows.Forms.DialogResult res = garvotorMessageBox.ShowMessage("Sie müssen vorher eine Fläche in der Tabelle markieren.", "Hinweis", System.Drawing.SystemIcons.Information);
            }
        }

        private void but_FlaecheBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (MainForm._Instance._ctrlFlaechen._SelectedFlaeche != null)
            {
                bool bRet = zendeRa.Fachkonzept._Instance.FlaecheBearbeiten(MainForm._Instance._ctrlFlaechen._SelectedFlaeche);
            }
            else
            {
                System.Windows.Forms.DialogResult res = garvotorMessageBox.ShowMessage("Sie müssen vorher eine Fläche in der Tabelle markieren.", "Hinweis", System.Drawing.SystemIcons.Information);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
         
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonFlaechen));
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this._ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
            this.but_FlaecheAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.but_FlaecheLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.but_FlaecheBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.RibbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFlaechen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.dropDownPunktkonstruktionen = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dropDownImportEasyDGM = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Image.svg");
            this.ribbonImageCollection.Images.SetKeyName(1, "ImageList.svg");
            this.ribbonImageCollection.Images.SetKeyName(2, "RainyDay.svg");
            this.ribbonImageCollection.Images.SetKeyName(3, "GlanceImages.svg");
            this.ribbonImageCollection.Images.SetKeyName(4, "Gallery.svg");
            this.ribbonImageCollection.Images.SetKeyName(5, "DragGlyph.svg");
            this.ribbonImageCollection.Images.SetKeyName(6, "Filter.svg");
            this.ribbonImageCollection.Images.SetKeyName(7, "ScatteredThunderstorms.svg");
            this.ribbonImageCollection.Images.SetKeyName(8, "FormatListNumbered.svg");
            this.ribbonImageCollection.Images.SetKeyName(9, "Library2.svg");
            this.ribbonImageCollection.Images.SetKeyName(10, "Edit.svg");
            this.ribbonImageCollection.Images.SetKeyName(11, "Design/DbObjectDataSource_24x24.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "DesginerHistoryListBy_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "Design/Box_color_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "Design/ToFront_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(15, "Design/AdjustBothDescriptionImageSize_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(16, "Image.svg");
            this.ribbonImageCollection.Images.SetKeyName(17, "ImageList.svg");
            this.ribbonImageCollection.Images.SetKeyName(18, "RainyDay.svg");
            this.ribbonImageCollection.Images.SetKeyName(19, "GlanceImages.svg");
            this.ribbonImageCollection.Images.SetKeyName(20, "Gallery.svg");
            this.ribbonImageCollection.Images.SetKeyName(21, "DragGlyph.svg");
            this.ribbonImageCollection.Images.SetKeyName(22, "Filter.svg");
            this.ribbonImageCollection.Images.SetKeyName(23, "ScatteredThunderstorms.svg");
            this.ribbonImageCollection.Images.SetKeyName(24, "icon/485e066e-8a3c-4f9c-a7d3-8e79d7d817b7.png");
            this.ribbonImageCollection.Images.SetKeyName(25, "icon/690478e7-e97f-4c40-8c13-ed1b87730b3b.png");
            this.ribbonImageCollection.Images.SetKeyName(26, "Library2.svg");
            this.ribbonImageCollection.Images.SetKeyName(27, "Edit.svg");
            this.ribbonImageCollection.Images.SetKeyName(28, "Arrow_19856.svg");
            this.ribbonImageCollection.Images.SetKeyName(29, "Document_19900.svg");
            this.ribbonImageCollection.Images.SetKeyName(30, "SelectList_8295.svg");
            this.ribbonImageCollection.Images.SetKeyName(31, "Summary_10291.svg");
            this.ribbonImageCollection.Images.SetKeyName(32, "NoRequest_16933.svg");
            this.ribbonImageCollection.Images.SetKeyName(33, "Template_15788.svg");
            this.ribbonImageCollection.Images.SetKeyName(34, "FileWithError_14773.svg");
            this.ribbonImageCollection.Images.SetKeyName(35, "Image.svg");
            this.ribbonImageCollection.Images.SetKeyName(36, "ImageList.svg");
            this.ribbonImageCollection.Images.SetKeyName(37, "RainyDay.svg");
            this.ribbonImageCollection.Images.SetKeyName(38, "GlanceImages.svg");
            this.ribbonImageCollection.Images.SetKeyName(39, "Gallery.svg");
            this.ribbonImageCollection.Images.SetKeyName(40, "DragGlyph.svg");
            this.ribbonImageCollection.Images.SetKeyName(41, "Filter.svg");
            this.ribbonImageCollection.Images.SetKeyName(42, "ScatteredThunderstorms.svg");
            this.ribbonImageCollection.Images.SetKeyName(43, "FormatListNumbered.svg");
            this.ribbonImageCollection.Images.SetKeyName(44, "Library2.svg");
            this.ribbonImageCollection.Images.SetKeyName(45, "Edit.svg");
            this.ribbonImageCollection.Images.SetKeyName(46, "BO_BarVertical.svg");
            this.ribbonImageCollection.Images.SetKeyName(47, "Editor_Image.svgz");
            this.ribbonImageCollection.Images.SetKeyName(48, "Image.svg");
            this.ribbonImageCollection.Images.SetKeyName(49, "ImageList.svg");
            this.ribbonImageCollection.Images.SetKeyName(50, "RainyDay.svg");
            this.ribbonImageCollection.Images.SetKeyName(51, "GlanceImages.svg");
            this.ribbonImageCollection.Images.SetKeyName(52, "Gallery.svg");
            this.ribbonImageCollection.Images.SetKeyName(53, "DragGlyph.svg");
            this.ribbonImageCollection.Images.SetKeyName(54, "Filter.svg");
            this.ribbonImageCollection.Images.SetKeyName(55, "ScatteredThunderstorms.svg");
            this.ribbonImageCollection.Images.SetKeyName(56, "TaskList.svg");
            this.ribbonImageCollection.Images.SetKeyName(57, "Library2.svg");
            this.ribbonImageCollection.Images.SetKeyName(58, "SearchBox.svg");
            this.ribbonImageCollection.Images.SetKeyName(59, "Image.svg");
            this.ribbonImageCollection.Images.SetKeyName(60, "ImageList.svg");
            this.ribbonImageCollection.Images.SetKeyName(61, "RainyDay.svg");
            this.ribbonImageCollection.Images.SetKeyName(62, "GlanceImages.svg");
            this.ribbonImageCollection.Images.SetKeyName(63, "Gallery.svg");
            this.ribbonImageCollection.Images.SetKeyName(64, "DragGlyph.svg");
            this.ribbonImageCollection.Images.SetKeyName(65, "Filter.svg");
            this.ribbonImageCollection.Images.SetKeyName(66, "ScatteredThunderstorms.svg");
            this.ribbonImageCollection.Images.SetKeyName(67, "FormatListNumbered.svg");
            this.ribbonImageCollection.Images.SetKeyName(68, "Library2.svg");
            this.ribbonImageCollection.Images.SetKeyName(69, "Edit.svg");
            this.ribbonImageCollection.Images.SetKeyName(70, "G_1.png");
            this.ribbonImageCollection.Images.SetKeyName(71, "G_2.png");
            this.ribbonImageCollection.Images.SetKeyName(72, "YY_1.png");
            this.ribbonImageCollection.Images.SetKeyName(73, "VA_1.png");
            this.ribbonImageCollection.Images.SetKeyName(74, "G.png");
            this.ribbonImageCollection.Images.SetKeyName(75, "NA.png");
            this.ribbonImageCollection.Images.SetKeyName(76, "zRA.png");
            this.ribbonImageCollection.Images.SetKeyName(77, "FA.png");
            this.ribbonImageCollection.Images.SetKeyName(78, "NA_parkende_Fahrzeuge.png");
            this.ribbonImageCollection.Images.SetKeyName(79, "SA.png");
            this.ribbonImageCollection.Images.SetKeyName(80, "direktZulaessig.png");
            this.ribbonImageCollection.Images.SetKeyName(81, "Image.svg");
            this.ribbonImageCollection.Images.SetKeyName(82, "ImageList.svg");
            this.ribbonImageCollection.Images.SetKeyName(83, "RainyDay.svg");
            this.ribbonImageCollection.Images.SetKeyName(84, "GlanceImages.svg");
            this.ribbonImageCollection.Images.SetKeyName(85, "Gallery.svg");
            this.ribbonImageCollection.Images.SetKeyName(86, "DragGlyph.svg");
            this.ribbonImageCollection.Images.SetKeyName(87, "Filter.svg");
            this.ribbonImageCollection.Images.SetKeyName(88, "ScatteredThunderstorms.svg");
            this.ribbonImageCollection.Images.SetKeyName(89, "Fa.png");
            this.ribbonImageCollection.Images.SetKeyName(90, "na.png");
            this.ribbonImageCollection.Images.SetKeyName(91, "yy_ol.png");
            this.ribbonImageCollection.Images.SetKeyName(92, "va.png");
            this.ribbonImageCollection.Images.SetKeyName(93, "FormatListNumbered.svg");
            this.ribbonImageCollection.Images.SetKeyName(94, "Library2.svg");
            this.ribbonImageCollection.Images.SetKeyName(95, "Edit.svg");
            this.ribbonImageCollection.Images.SetKeyName(96, "Arrow_19856.svg");
            this.ribbonImageCollection.Images.SetKeyName(97, "Document_19900.svg");
            this.ribbonImageCollection.Images.SetKeyName(98, "SelectList_8295.svg");
            this.ribbonImageCollection.Images.SetKeyName(99, "Summary_10291.svg");
            this.ribbonImageCollection.Images.SetKeyName(100, "NoRequest_16933.svg");
            this.ribbonImageCollection.Images.SetKeyName(101, "Template_15788.svg");
            this.ribbonImageCollection.Images.SetKeyName(102, "FileWithError_14773.svg");
            this.ribbonImageCollection.Images.SetKeyName(103, "Image.svg");
            this.ribbonImageCollection.Images.SetKeyName(104, "ImageList.svg");
            this.ribbonImageCollection.Images.SetKeyName(105, "RainyDay.svg");
            this.ribbonImageCollection.Images.SetKeyName(106, "GlanceImages.svg");
            this.ribbonImageCollection.Images.SetKeyName(107, "Gallery.svg");
            this.ribbonImageCollection.Images.SetKeyName(108, "DragGlyph.svg");
            this.ribbonImageCollection.Images.SetKeyName(109, "Filter.svg");
            this.ribbonImageCollection.Images.SetKeyName(110, "ScatteredThunderstorms.svg");
            this.ribbonImageCollection.Images.SetKeyName(111, "icon/485e066e-8a3c-4f9c-a7d3-8e79d7d817b7.png");
            this.ribbonImageCollection.Images.SetKeyName(112, "icon/690478e7-e97f-4c40-8c13-ed1b87730b3b.png");
            this.ribbonImageCollection.Images.SetKeyName(113, "Library2.svg");
            this.ribbonImageCollection.Images.SetKeyName(114, "Edit.svg");
            this.ribbonImageCollection.Images.SetKeyName(115, "Arrow_19856.svg");
            this.ribbonImageCollection.Images.SetKeyName(116, "Document_19900.svg");
            this.ribbonImageCollection.Images.SetKeyName(117, "SelectList_8295.svg");
            this.ribbonImageCollection.Images.SetKeyName(118, "Summary_10291.svg");
            this.ribbonImageCollection.Images.SetKeyName(119, "NoRequest_16933.svg");
            this.ribbonImageCollection.Images.SetKeyName(120, "Template_15788.svg");
            this.ribbonImageCollection.Images.SetKeyName(121, "FileWithError_14773.svg");
            this.ribbonImageCollection.Images.SetKeyName(122, "Image.svg");
            this.ribbonImageCollection.Images.SetKeyName(123, "ImageList.svg");
            this.ribbonImageCollection.Images.SetKeyName(124, "RainyDay.svg");
            this.ribbonImageCollection.Images.SetKeyName(125, "GlanceImages.svg");
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "DevAV/Sales.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "Arrow_19856.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "Document_19900.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "SelectList_8295.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "Summary_10291.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "NoRequest_16933.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "Template_15788.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "FileWithError_14773.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "Image_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(9, "ImageList_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(10, "RainyDay_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(11, "GlanceImages_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(12, "Gallery_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(13, "DragGlyph_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(14, "Filter_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(15, "ScatteredThunderstorms_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(16, "FormatListNumbered_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(17, "Library2_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(18, "Edit_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(19, "Image_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(20, "ImageList_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(21, "RainyDay_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(22, "GlanceImages_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(23, "Gallery_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(24, "DragGlyph_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(25, "Filter_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(26, "ScatteredThunderstorms_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(27, "icon/485e066e-8a3c-4f9c-a7d3-8e79d7d817b7.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(28, "icon/690478e7-e97f-4c40-8c13-ed1b87730b3b.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(29, "Library2_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(30, "Edit_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(31, "Image_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(32, "ImageList_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(33, "RainyDay_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(34, "GlanceImages_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(35, "Gallery_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(36, "DragGlyph_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(37, "Filter_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(38, "ScatteredThunderstorms_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(39, "Arrow_19856.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(40, "Document_19900.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(41, "SelectList_8295.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(42, "Summary_10291.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(43, "NoRequest_16933.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(44, "Template_15788.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(45, "FileWithError_14773.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(46, "FormatListNumbered_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(47, "Library2_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(48, "Edit_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(49, "Arrow_19856.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(50, "Document_19900.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(51, "SelectList_8295.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(52, "Summary_10291.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(53, "NoRequest_16933.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(54, "Template_15788.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(55, "FileWithError_14773.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(56, "DevAV/icon/admin.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(57, "Edit_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(58, "icon/plusSymbol.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(59, "icon/A_Plus_icon.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(60, "DevAV/Sales.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(61, "icon/navigationBarItemLarge.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(62, "DevAV/Customers_Groups.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(63, "Edit_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(64, "DevAV/managersNewGroup.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(65, "DevAV/Customers_Groups.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(66, "DevAV/Database/Paulie_Low.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(67, "DevAV/Database/Brooke_Hammer.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(68, "G.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(69, "Fa.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(70, "FA.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(71, "NA.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(72, "yy_ol.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(73, "va.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(74, "SA.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(75, "va.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(76, "yy_ol.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(77, "SA.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(78, "NA.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(79, "Arrow_19856.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(80, "Document_19900.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(81, "SelectList_8295.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(82, "Summary_10291.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(83, "NoRequest_16933.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(84, "Template_15788.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(85, "FileWithError_14773.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(86, "icon/485e066e-8a3c-4f9c-a7d3-8e79d7d817b7.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(87, "icon/690478e7-e97f-4c40-8c13-ed1b87730b3b.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(88, "Library2_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(89, "Edit_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(90, "Arrow_19856.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(91, "Document_19900.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(92, "SelectList_8295.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(93, "Summary_10291.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(94, "NoRequest_16933.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(95, "Template_15788.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(96, "FileWithError_14773.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(97, "Image_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(98, "ImageList_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(99, "RainyDay_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(100, "GlanceImages_large.svg");
            this.ribbonImageCollectionLarge.Images.SetKeyName(101, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(102, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(103, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(104, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(105, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(106, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(107, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(108, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(109, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(110, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(111, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(112, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(113, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(114, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(115, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(116, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(117, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(118, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(119, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(120, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(121, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(122, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(123, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(124, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(125, "Edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(126, "Edit_32x32.png");
            // 
            // _ribbonControl
            // 
            this._ribbonControl.ApplicationButtonText = null;
            this._ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this._ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(56, 57, 56, 57);
            this._ribbonControl.ExpandCollapseItem.Id = 0;
            this._ribbonControl.Images = this.sharedImageCollection1;
            this._ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._ribbonControl.ExpandCollapseItem,
            this.but_FlaecheAnlegen,
            this.but_FlaecheLoeschen,
            this.but_FlaecheBearbeiten});
            this._ribbonControl.LargeImages = this.sharedImageCollection1;
            this._ribbonControl.Location = new System.Drawing.Point(0, 0);
            this._ribbonControl.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this._ribbonControl.MaxItemId = 163;
            this._ribbonControl.Name = "_ribbonControl";
            this._ribbonControl.OptionsMenuMinWidth = 715;
            this._ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.RibbonPageStart});
            this._ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this._ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this._ribbonControl.Size = new System.Drawing.Size(1738, 348);
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("sharedImageCollection1.ImageSource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "Add_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "New_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "Delete_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "Add_Item_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "EditableItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "Exclamation_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "Format Numeric Zip Code_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "Grid Group By_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "Image_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "Info_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "Insert Date_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "New Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "NewItemTable_Standard_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "Preview_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "Send_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "NewItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "Magnifier_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "Mail_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "ExportToXML_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "ArrangeColumns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "Grid Edit Columns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "Grid Format Number_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "EditDataSource_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "Clock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "Funktion_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "Insert Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "Insert Signature_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "n_first_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "Postpone_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "Print_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "Save_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "Star_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "Add_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "New_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "Delete_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "Add_Item_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "EditableItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "Exclamation_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "Format Numeric Zip Code_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "Grid Group By_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "Image_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "Info_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "Insert Date_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "New Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "NewItemTable_Standard_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "Preview_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "Send_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "NewItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "Magnifier_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "Mail_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "ExportToXML_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "ArrangeColumns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "Grid Edit Columns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "Grid Format Number_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "EditDataSource_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "Clock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "Funktion_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "Insert Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "Insert Signature_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "n_first_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "Postpone_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "Print_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "Save_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "Star_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "Add_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "New_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "Delete_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "Add_Item_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "EditableItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "Exclamation_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "Format Numeric Zip Code_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "Grid Group By_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "Image_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "Info_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "Insert Date_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "New Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "NewItemTable_Standard_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "Preview_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "Send_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "NewItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "Magnifier_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "Mail_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "ExportToXML_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "ArrangeColumns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "Grid Edit Columns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "Grid Format Number_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "EditDataSource_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "Clock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "Funktion_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "Insert Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "Insert Signature_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "n_first_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "Postpone_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "Print_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "Save_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "Star_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "EditableItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "Preview_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "Add_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "New_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "Delete_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "Add_Item_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "EditableItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "Exclamation_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "Format Numeric Zip Code_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "Grid Group By_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "Image_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "Info_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "Insert Date_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "New Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "NewItemTable_Standard_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "Preview_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "Send_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "NewItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "Magnifier_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "Mail_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "ExportToXML_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "ArrangeColumns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "Grid Edit Columns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "Grid Format Number_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "EditDataSource_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "Clock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "Funktion_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "Insert Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "Insert Signature_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "n_first_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "Postpone_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "Print_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "Save_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "Star_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "Image.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "ImageList.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "RainyDay.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "GlanceImages.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "Gallery.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "DragGlyph.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "Filter.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "ScatteredThunderstorms.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "Image_large.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "ImageList_large.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "RainyDay_large.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "GlanceImages_large.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "Gallery_large.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "DragGlyph_large.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "Filter_large.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "ScatteredThunderstorms_large.svg");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "Add_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "New_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "Delete_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "Add_Item_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "EditableItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "Exclamation_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "Format Numeric Zip Code_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "Grid Group By_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "Image_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "Info_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "Insert Date_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "New Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "NewItemTable_Standard_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "Preview_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "Send_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "NewItem_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "Magnifier_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "Mail_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "ExportToXML_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "ArrangeColumns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "Grid Edit Columns_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "Grid Format Number_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "EditDataSource_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "Clock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "Funktion_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "Insert Scissors_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "Insert Signature_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "n_first_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "Postpone_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "Print_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "Save_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "Star_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "Edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "Edit_32x32.png");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // but_FlaecheAnlegen
            // 
            this.but_FlaecheAnlegen.Caption = "anlegen";
            this.but_FlaecheAnlegen.Id = 157;
            this.but_FlaecheAnlegen.Name = "but_FlaecheAnlegen";
            this.but_FlaecheAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_FlaecheAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_FlaecheAnlegen_ItemClick);
            // 
            // but_FlaecheLoeschen
            // 
            this.but_FlaecheLoeschen.Caption = "löschen";
            this.but_FlaecheLoeschen.Id = 161;
            this.but_FlaecheLoeschen.Name = "but_FlaecheLoeschen";
            this.but_FlaecheLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_FlaecheLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_FlaecheLoeschen_ItemClick);
            // 
            // but_FlaecheBearbeiten
            // 
            this.but_FlaecheBearbeiten.Caption = "bearbeiten";
            this.but_FlaecheBearbeiten.Id = 162;
            this.but_FlaecheBearbeiten.Name = "but_FlaecheBearbeiten";
            this.but_FlaecheBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_FlaecheBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_FlaecheBearbeiten_ItemClick);
            // 
            // RibbonPageStart
            // 
            this.RibbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFlaechen});
            this.RibbonPageStart.Name = "RibbonPageStart";
            this.RibbonPageStart.Text = "Start";
            // 
            // ribbonPageGroupFlaechen
            // 
            this.ribbonPageGroupFlaechen.ItemLinks.Add(this.but_FlaecheAnlegen, true);
            DevExpress.XtraBars.BarItemLink barItemLink1 = this.ribbonPageGroupFlaechen.ItemLinks.Add(this.but_FlaecheBearbeiten, true);
            DevExpress.XtraBars.BarItemLink barItemLink2 = this.ribbonPageGroupFlaechen.ItemLinks.Add(this.but_FlaecheLoeschen, true);
            this.ribbonPageGroupFlaechen.Name = "ribbonPageGroupFlaechen";
            this.ribbonPageGroupFlaechen.Text = "Flächen";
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
            this.barButtonItem1.Caption = "laden und erzeugen";
            this.barButtonItem1.DropDownControl = this.dropDownImportEasyDGM;
            this.barButtonItem1.Id = 83;
            this.barButtonItem1.ImageOptions.ImageIndex = 15;
            this.barButtonItem1.ImageOptions.LargeImageIndex = 41;
            this.barButtonItem1.LargeWidth = 50;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xRibbonFlaechen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1738, 410);
            this.Controls.Add(this._ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "xRibbonFlaechen";
            this.Text = "Flächenverwaltung";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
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
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFlaechen;
        private DevExpress.XtraBars.BarButtonItem but_FlaecheAnlegen;
        private DevExpress.XtraBars.BarButtonItem but_FlaecheLoeschen;
        private DevExpress.XtraBars.BarButtonItem but_FlaecheBearbeiten;
    }
}
