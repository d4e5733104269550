/*
 * Runs the style-management window: a ribbon of file and edit commands above five tabs, each
 * hosting its own xctrlStyles control for point, line, surface, measure or text styles. The field
 * currentStyleType records which tab is active. The tab-changing handler and initializeTabControl
 * set it, and the New, Open, Delete and CSV handlers read it to choose both the StyleManagement
 * call and the control to reload. Adding, deleting, cleaning and CSV import go through
 * StyleManagement._Instance, after which the affected control is rebuilt with initializeControls.
 * On closing, the active tab's current style is copied into a field exposed through the
 * CurrentXxxStyle properties.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;
using DevExpress.Utils;

using ObreDex;


using veltaNia.isl_styleManagement.UserInterface;
using System.Drawing.Drawing2D;
using System.Drawing;

using RalleVia;
using sytaTec;
using caltaBex;

using DevExpress.XtraEditors;

using Newtonsoft.Json.Converters;

using veltaNia.garvotor_styleManagement.UserInterface;

namespace MelreRen
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Tracks the active tab. It is written by the tab-changing handler, initializeTabControl
        /// and the clean-styles handler, and read by New, Open, Delete, CSV import and FormClosing.
        /// </summary>
        private StyleTypes currentStyleType;
        /// <summary>
        /// These five cached styles start as fresh default instances. Only MainForm_FormClosing
        /// replaces them, and only the one matching the active tab, so the other four keep their
        /// earlier values.
        /// </summary>
        private GARVOTORStylePoint currentPointStyle = new GARVOTORStylePoint();
        private GARVOTORStyleLine currentLineStyle = new GARVOTORStyleLine();
        private GARVOTORStyleSurface currentSurfaceStyle = new GARVOTORStyleSurface();
        private GARVOTORStyleMeasure currentMeasureStyle = new GARVOTORStyleMeasure();
        private GARVOTORStyleText currentTextStyle = new GARVOTORStyleText();


        /// <summary>
        /// A single import/export helper shared by the Open, Save, Save As and loadTemplateData
        /// paths.
        /// </summary>
        private ImExportTool_Style imExportTool = new ImExportTool_Style();

     

        private MainForm()
        {
            // InitializeComponent must run first, because disableBetaFunctions changes
            // barButtonItemCleanStyles, which the designer code creates.
            InitializeComponent();
            disableBetaFunctions();
        }

        /// <summary>
        /// These properties expose the cached fields, not the controls' live selection. For
        /// example, closing the form while the Lines tab is active refreshes CurrentLineStyle, but
        /// CurrentPointStyle keeps whatever it held before.
        /// </summary>
        public GARVOTORStylePoint CurrentPointStyle { get { return currentPointStyle; } set { currentPointStyle = value; } }
        public GARVOTORStyleLine CurrentLineStyle { get { return currentLineStyle; } set { currentLineStyle = value; } }
        public GARVOTORStyleSurface CurrentSurfaceStyle { get { return currentSurfaceStyle; } set { currentSurfaceStyle = value; } }
        public GARVOTORStyleMeasure CurrentMeasureStyle { get { return currentMeasureStyle; } set { currentMeasureStyle = value; } }
        public GARVOTORStyleText CurrentTextStyle { get { return currentTextStyle; } set { currentTextStyle = value; } }

        private static MainForm instance;
        /// <summary>
        /// The form is created lazily on first access through _Instance, and the private
        /// constructor forces every caller through this property. Every caller shows it with
        /// ShowDialog, and closing a modal form only hides it, so the same form is reused.
        /// </summary>
        public static MainForm _Instance { get { if (instance == null) instance = new MainForm(); return MainForm.instance; } }

        private void disableBetaFunctions()
        {
            // When this check returns true, the clean-styles button is hidden. Otherwise it is
            // shown with red text so it stands apart from the other ribbon buttons.
            if (fennoNor.fenreNo.BetaINI.NoFileExists())
            {
                barButtonItemCleanStyles.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                barButtonItemCleanStyles.ItemAppearance.Normal.ForeColor = Color.Red;
                barButtonItemCleanStyles.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Wraps a single type in a one-element list so both overloads share the same enabling and
        /// selection logic.
        /// </summary>
        public void initializeTabControl(StyleTypes styleType)
        {
            List<StyleTypes> styleTypeList = new List<StyleTypes>();
            styleTypeList.Add(styleType);
            initializeTabControl(styleTypeList);
        }

        public void initializeTabControl(List<StyleTypes> styleTypeList)
        {
            // Every page is disabled first, so only the types in the list end up usable. Indexes 0
            // to 4 follow the designer's AddRange order: points, lines, surfaces, measures, text.
            xtraTabControl1.TabPages[0].PageEnabled = false;
            xtraTabControl1.TabPages[1].PageEnabled = false;
            xtraTabControl1.TabPages[2].PageEnabled = false;
            xtraTabControl1.TabPages[3].PageEnabled = false;
            xtraTabControl1.TabPages[4].PageEnabled = false;

            foreach (StyleTypes styleType in styleTypeList)
            {
                // StyleTypes.All enables every page and stops the loop, so any further entries
                // in the list are ignored. An empty list leaves all five pages disabled and the
                // selection loop below finds nothing to select.
                if (styleType == StyleTypes.All)
                {
                    xtraTabControl1.TabPages[0].PageEnabled = true;
                    xtraTabControl1.TabPages[1].PageEnabled = true;
                    xtraTabControl1.TabPages[2].PageEnabled = true;
                    xtraTabControl1.TabPages[3].PageEnabled = true;
                    xtraTabControl1.TabPages[4].PageEnabled = true;
                    break;
                }
                else
                {
                    // Each type enables only its own page. Pages 3 and 4 keep the PageVisible =
                    // false set by the designer, which this method does not change.
                    if (styleType == StyleTypes.Point) xtraTabControl1.TabPages[0].PageEnabled = true;
                    else if (styleType == StyleTypes.Line) xtraTabControl1.TabPages[1].PageEnabled = true;
                    else if (styleType == StyleTypes.Surface) xtraTabControl1.TabPages[2].PageEnabled = true;
                    else if (styleType == StyleTypes.Measure) xtraTabControl1.TabPages[3].PageEnabled = true;
                    else if (styleType == StyleTypes.Text) xtraTabControl1.TabPages[4].PageEnabled = true;
                }
            }

            // Selects the first enabled page in index order. For example, a list of {Text, Line}
            // enables pages 1 and 4, so page 1 is selected, the Lines control is initialized and
            // currentStyleType becomes Line.
            foreach (XtraTabPage tabPage in xtraTabControl1.TabPages)
            {
                if (tabPage.PageEnabled == true)
                {
                    this.xtraTabControl1.SelectedTabPage = tabPage;
                    switch (xtraTabControl1.TabPages.IndexOf(tabPage))
                    {
                        case 0:
                            xctrlStylesPoints.initializeControls(StyleTypes.Point);
                            currentStyleType = StyleTypes.Point;
                            break;
                        case 1:
                            xctrlStylesLines.initializeControls(StyleTypes.Line);
                            currentStyleType = StyleTypes.Line;
                            break;
                        case 2:
                            xctrlStylesSurfaces.initializeControls(StyleTypes.Surface);
                            currentStyleType = StyleTypes.Surface;
                            break;
                        case 3:
                            xctrlStylesMeasure.initializeControls(StyleTypes.Measure);
                            currentStyleType = StyleTypes.Measure;
                            break;
                        case 4:
                            xctrlStylesText.initializeControls(StyleTypes.Text);
                            currentStyleType = StyleTypes.Text;
                            break;
                        default:
                            break;
                    }
                    // Stops after the first enabled page, so only one control is initialized here.
                    // The other enabled pages load when they are switched to.
                    break;
                }

            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Only the points control is filled at load, matching the designer's initial
            // SelectedTabPage. The other controls are filled on first switch or by
            // initializeTabControl.
            xctrlStylesPoints.initializeControls (StyleTypes.Point);

            // Images are fetched at load time rather than in the designer; setImages ignores any
            // failure.
            setImages();
        }

        private void xtraTabControlStylesPoints_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // e.Page is the page being switched to. Its control is rebuilt on every switch, so
            // changes made to StyleManagement while another tab was active, such as an Open or a
            // clean, show up here.
            if (e.Page == xtraTabPageStylesPoints)
            {
                xctrlStylesPoints.initializeControls(StyleTypes.Point);
                currentStyleType = StyleTypes.Point;
            }

            else if (e.Page == xtraTabPageStylesLines)
            {
                xctrlStylesLines.initializeControls(StyleTypes.Line);
                currentStyleType = StyleTypes.Line;
            }

            else if (e.Page == xtraTabPageStylesSurfaces)
            {
                xctrlStylesSurfaces.initializeControls(StyleTypes.Surface);
                currentStyleType = StyleTypes.Surface;
            }

            else if (e.Page == xtraTabPageStylesMeasures)
            {
                xctrlStylesMeasure.initializeControls(StyleTypes.Measure);
                currentStyleType = StyleTypes.Measure;
            }

            else if (e.Page == xtraTabPageStylesText)
            {
                xctrlStylesText.initializeControls(StyleTypes.Text);
                currentStyleType = StyleTypes.Text;
            }           
        }

        /// <summary>
        /// These getters read straight from each tab's control rather than from the cached fields,
        /// which only change on closing.
        /// </summary>
        private GARVOTORStylePoint getCurrentPointStyle()
        {
            return xctrlStylesPoints.CurrentPointStyle;
        }

        private GARVOTORStyleLine getCurrentLineStyle()
        {
            return xctrlStylesLines.CurrentLineStyle;
        }

        private GARVOTORStyleSurface getCurrentSurfaceStyle()
        {
            return xctrlStylesSurfaces.CurrentSurfaceStyle;
        }

        private GARVOTORStyleMeasure getCurrentMeasureStyle()
        {
            return xctrlStylesMeasure.CurrentMeasureStyle;
        }

        private GARVOTORStyleText getCurrentTextStyle()
        {
            return xctrlStylesText.CurrentTextStyle;
        }


        private void barButtonItemStylesAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
        }


        private void barButtonItemStylesHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the style of the active tab is copied into its cached field. Because this
            // handler runs for every close, including the Close button path, the cache reflects
            // the control's state at that moment.
            if (currentStyleType == StyleTypes.Surface)
            {
                currentSurfaceStyle = xctrlStylesSurfaces.CurrentSurfaceStyle;
            }
            else if (currentStyleType == StyleTypes.Line)
            {
                currentLineStyle = xctrlStylesLines.CurrentLineStyle;
            }
            else if (currentStyleType == StyleTypes.Measure)
            {
                currentMeasureStyle = xctrlStylesMeasure.CurrentMeasureStyle;
            }
            else if (currentStyleType == StyleTypes.Point)
            {
                currentPointStyle = xctrlStylesPoints.CurrentPointStyle;
            }
            else if (currentStyleType == StyleTypes.Text)
            {
                currentTextStyle = xctrlStylesText.CurrentTextStyle;
            }
        }

        private void barButtonItemNewStyle_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Any exception thrown inside the block is caught and discarded, so the form stays
            // open without a message and the control may not be reloaded.
            try
            {
                if (currentStyleType == StyleTypes.Point)
                {
                    bool styleHasBeenAdded = false;
                    // The point path alone reports success through the ref flag. When the flag
                    // stays false, a message is shown and the method returns before the control is
                    // reloaded.
                    GARVOTORStylePoint newlyAddedElement = StyleManagement._Instance.addNewPointStyle (Color.Red, 1, 1, "Auto.1000", ref styleHasBeenAdded,"Punkte");
                    if (styleHasBeenAdded == false)
                    {
                        DialogResult dialogResult = MessageBox.Show("Fehler beim Bilden eines eindeutigen Bezeichners für den neuen Style.");
                        return;
                    }
                    // The list is reloaded first, and then the new element is passed to
                    // focusNewCreatedStyle.
                    xctrlStylesPoints.initializeControls(StyleTypes.Point);
                    xctrlStylesPoints.focusNewCreatedStyle(StyleTypes.Point, newlyAddedElement);
                }
                else if (currentStyleType == StyleTypes.Line)
                {
                    // Math.Round(0.1, 1) yields 0.1, the same width the designer defaults use for
                    // lines.
                    GARVOTORStyleLine newlyAddedElement = StyleManagement._Instance.addNewLineStyle(Color.Black, DashStyle.Solid, Math.Round(0.1, 1), "Neuer Linienstil");
                    xctrlStylesLines.initializeControls(StyleTypes.Line);
                    // The line and surface controls also refresh their property-grid drop-down
                    // values after reloading. The point, measure and text branches do not.
                    xctrlStylesLines.setPropertyGridDropDownValues();
                    xctrlStylesLines.focusNewCreatedStyle(StyleTypes.Line, newlyAddedElement);
                }
                else if (currentStyleType == StyleTypes.Surface)
                {
                    GARVOTORStyleSurface newlyAddedElement = StyleManagement._Instance.AddNewSurfaceStyle(FlaecheFuellung.Muster, Color.Red, HatchStyle.Cross, "Neuer Flächenstil");
                    xctrlStylesSurfaces.initializeControls(StyleTypes.Surface);
                    xctrlStylesSurfaces.setPropertyGridDropDownValues();
                    xctrlStylesSurfaces.focusNewCreatedStyle(StyleTypes.Surface, newlyAddedElement);
                }
                else if (currentStyleType == StyleTypes.Measure)
                {
                    GARVOTORStyleMeasure newlyAddedElement = StyleManagement._Instance.addNewMeasureStyle(Color.Red, new Font("Arial", 12f), 1, 1, "Pfeile", MeasureStyle.Solid);
                    xctrlStylesMeasure.initializeControls(StyleTypes.Measure);
                    xctrlStylesMeasure.focusNewCreatedStyle(StyleTypes.Measure, newlyAddedElement);
                }
                else if (currentStyleType == StyleTypes.Text)
                {
                    GARVOTORStyleText newlyAddedElement = StyleManagement._Instance.addNewTextStyle(new Font("Arial", 12f), Color.Black, "Neuer Stil");
                    xctrlStylesText.initializeControls(StyleTypes.Text);
                    xctrlStylesText.focusNewCreatedStyle(StyleTypes.Text, newlyAddedElement);
                }
            }
            catch { }
        }

        private void barButtonItemOpenStyle_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Controls are refreshed only when LoadData returns true. Only the active tab is
            // reloaded here; the other tabs pick up the loaded data through the tab-changing
            // handler when selected.
            if (imExportTool.LoadData())
            {
                if (currentStyleType == StyleTypes.Point)
                {
                    xctrlStylesPoints.initializeControls(StyleTypes.Point);
                }
                else if (currentStyleType == StyleTypes.Line)
                {
                    xctrlStylesLines.initializeControls(StyleTypes.Line);
                    xctrlStylesLines.setPropertyGridDropDownValues();
                }
                else if (currentStyleType == StyleTypes.Surface)
                {
                    xctrlStylesSurfaces.initializeControls(StyleTypes.Surface);
                    xctrlStylesSurfaces.setPropertyGridDropDownValues();
                }
                else if (currentStyleType == StyleTypes.Measure)
                {
                    xctrlStylesMeasure.initializeControls(StyleTypes.Measure);
                }
                else if (currentStyleType == StyleTypes.Text)
                {
                    xctrlStylesText.initializeControls(StyleTypes.Text);
                }
            }
        }

        public void loadTemplateData(string fileName)
        {
            // Existing style data is cleared before deserializing, so the file's styles replace
            // the current set instead of being added to it. The window title is then set to the
            // file path.
            StyleManagement._Instance.ClearStyleData();
            imExportTool.DeserializeData(fileName);
            this.Text = fileName;
        }

        private void barButtonItemSyveStyle_ItemClick(object sender, ItemClickEventArgs e)
        {    
            // The confirmation appears only when SaveData returns true. The designer sets this
            // button's visibility to Never, so it does not appear on the ribbon.
            if (imExportTool.SaveData ())
            {
            DialogResult dialogResult = MessageBox.Show("Style erfolgreich gespeichert.");
            }
        }

        

        public void setImages()
        {
            // All assignments share one try block, so a failure on any image skips every later
            // button and the window icon. The exception is discarded.
            try
            {
                // Each ribbon image is requested at 48 by 48 pixels, matching the Large
                // RibbonStyle the designer gives these buttons.
                barButtonItemNewStyle.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("new_32x32.png", true, 48, 48);
                barButtonItemOpenStyle.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("open_32x32.png", true, 48, 48);
                barButtonItemSyveStyle.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save_32x32.png", true, 48, 48);
                barButtonItemSveStyleAs.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save_as_32x32.png", true, 48, 48);
                barButtonItemDeleteStyle.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel_32x32.png", true, 48, 48);
                barButtonItemClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("exit1_32x32.png", true, 48, 48);
                barButtonAutoMatch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("matchStyle.png", true, 48, 48);
                barButtonItemPDFAusgabe.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("PdfFileIcon_32x32.png", true, 48, 48);
                butImportCSV.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("import_32x32.png", true, 48, 48);

                // The icon is built from a 24 by 24 copy of the image. SetResolution sets its DPI
                // to 16 before an icon is created from the bitmap's HICON handle.
                Bitmap icon = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("styles.png", true, 24, 24));
                icon.SetResolution(16, 16);
                this.Icon = Icon.FromHandle(icon.GetHicon());
            }
            catch (Exception)
            {

            }
        }

        private void barButtonItemSveStyleAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A message appears only when SaveDataAs returns true; a cancel or failure shows
            // nothing.
            if (imExportTool.SaveDataAs())
            {
                System.Windows.Forms.DialogResult dialogResult = MessageBox.Show("Projekt erfolgreich gespeichert.");
            }
        }

        private void barButtonItemDeleteStyle_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing is deleted when the active tab's list has no selected item. After a
            // deletion, the same control is reloaded so the removed style disappears from its
            // list.
            if (currentStyleType == StyleTypes.Point)
            {
                if (xctrlStylesPoints.ListBoxSelectedItem != null)
                {
                    StyleManagement._Instance.deletePointStyle(xctrlStylesPoints.ListBoxSelectedItem);
                    xctrlStylesPoints.initializeControls(StyleTypes.Point);
                }
            }
            else if (currentStyleType == StyleTypes.Line)
            {
                if (xctrlStylesLines.ListBoxSelectedItem != null)
                {
                    StyleManagement._Instance.deleteLineStyle(xctrlStylesLines.ListBoxSelectedItem);
                    xctrlStylesLines.initializeControls(StyleTypes.Line);
                }
            }
            else if (currentStyleType == StyleTypes.Surface)
            {
                if (xctrlStylesSurfaces.ListBoxSelectedItem != null)
                {
                    StyleManagement._Instance.deleteSurfaceStyle(xctrlStylesSurfaces.ListBoxSelectedItem);
                    xctrlStylesSurfaces.initializeControls(StyleTypes.Surface);
                }
            }
            else if (currentStyleType == StyleTypes.Measure)
            {
                if (xctrlStylesMeasure.ListBoxSelectedItem != null)
                {
                    bool blockStyleBeenRemoved = StyleManagement._Instance.deleteMeasureStyle(xctrlStylesMeasure.ListBoxSelectedItem);

                    xctrlStylesMeasure.initializeControls(StyleTypes.Measure);
                }
            }
            else if (currentStyleType == StyleTypes.Text)
            {
                if (xctrlStylesText.ListBoxSelectedItem != null)
                {
                    StyleManagement._Instance.DeleteTextStyle(xctrlStylesText.ListBoxSelectedItem);
                    xctrlStylesText.initializeControls(StyleTypes.Text);
                }
            }
        }

        private void barButtonItemClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Editing is closed on all five controls, not just the active one. This happens before
            // RefreshLVLinks and Close, and Close then raises MainForm_FormClosing, which copies
            // the active tab's style.
            xctrlStylesPoints.CloseEditing();
            xctrlStylesLines.CloseEditing();
            xctrlStylesSurfaces.CloseEditing();
            xctrlStylesMeasure.CloseEditing();
            xctrlStylesText.CloseEditing();
            projectManagermentInterface._Instance.RefreshLVLinks();
            this.Close();
        }

        private void barButtonItemPDF_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void barButtonItemPDFAusgabe_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only a Yes answer sets the flag. Any other result leaves it false, and the flag is
            // passed as the last argument of the Drucken report titled Stildefinition.
            bool blockTexturDName = false;
            if (garvotorMessageBox.ShowMessage("Wollen Sie den o. g. Dateinamen in diesem Report mit ausgeben?", null) == DialogResult.Yes)
            {
                blockTexturDName = true;
            }

            pdfTools.ViewPDF(new ObreDex.Drucken("Stildefinition", "", "", blockTexturDName));
        }

        private void barButtonItemCleanStyles_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cleaning acts on line styles only. The Lines control is reloaded at once only when
            // its tab is selected; otherwise it reloads through the tab-changing handler on the
            // next switch to it.
            StyleManagement._Instance.CleanLineStyles();

            if (xtraTabControl1.SelectedTabPage == xtraTabPageStylesLines)
            {
                xctrlStylesLines.initializeControls(StyleTypes.Line);
                currentStyleType = StyleTypes.Line;
            }
        }

        private void barButtonAutoMatch_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Surface matches come first and point matches are appended after them. The combined
            // list is handed to the picker dialog with this form as its owner.
            List<KeyValuePair<PositionStufe, List<GARVOTORStyle>>> foundStyles = Leistungsverzeichnis.Instance.MatchPositionsByStyleBuzzWords(StyleTypes.Surface);
            foundStyles.AddRange (Leistungsverzeichnis.Instance.MatchPositionsByStyleBuzzWords(StyleTypes.Point));

            xctrlStylePicker.ShowDialog(this, foundStyles);
        }

        private void butCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog()
            {
                Filter = "CSV Dateien|*.csv",
            };

            DialogResult dialogResult = openFileDialog1.ShowDialog();
            // The import runs only when a file name was chosen; the dialog result itself is not
            // checked. A failed import shows the error text returned through errorMessage.
            if (openFileDialog1.FileName != "")
            {
                string errorMessage = "";
                if (StyleManagement._Instance.importCSV(openFileDialog1.FileName, out errorMessage) == false)
                {
                    dialogResult = garvotorMessageBox.ShowMessage(errorMessage, "Fehler beim Import");
                }
            }
            // Only the points control is reloaded, and this happens whether the import succeeded,
            // failed or was skipped. Other tabs pick up imported styles when next selected.
            if (currentStyleType == StyleTypes.Point)
            {
                xctrlStylesPoints.initializeControls(StyleTypes.Point);
            }
        }
    }
}
