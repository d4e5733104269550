/*
 * Shows a docked DevExpress panel where the user picks two axes and runs axis calculations on
 * them. The axes come from lookup lists, filled from Data._Instance.listOfAxes each time the
 * control is entered, or from a pick in the CAD view. Axis-cut results come back from
 * Fachkonzept._Instance as a DataTable. That table is bound to the grid, kept in
 * currentAxisCutTable, drawn through AchsManager.Graphics and can then be exported as a PDF. A
 * DXErrorProvider checks that both axes are chosen before each cut. The print button is enabled
 * after a cut and disabled after each export.
 */
using AchsManager;
using lorsaTra;
using ixderen;
using lorlaZa;
using fennoNor;
using fenreNo;
using WelvaNix;
using RalleVia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using caltaBex;


using DevExpress.XtraGrid.Columns;
using garvotor_Imagemanagement;

namespace lorsaTra
{
    public class xctrlEasyAMAchsschnitt : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the most recently constructed control, because the constructor overwrites it, so
        /// _Instance returns the latest instance and not necessarily the first one created.
        /// </summary>
        private static xctrlEasyAMAchsschnitt instance;
        /// <summary>
        /// Set by both cut handlers to the same DataTable that was just bound to the grid.
        /// </summary>
        private DataTable currentAxisCutTable = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlAchsschnitt;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAchsSchnitt;
        private DevExpress.XtraEditors.TextEdit textEditAchse2Abstand;
        private DevExpress.XtraEditors.TextEdit textEditAchse1Abstand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAchse1Abstand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAchse2Abstand;
        private DevExpress.XtraGrid.GridControl gridControlIntersectionLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIntersectionLines;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAchse2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAchse1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditAchse1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAchse1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditAchse2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAchse2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStat1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAchsschnittStationenAchse2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSchnittpunkteAktuelleAchsen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSchnittpunkteAlleAchsen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAchsschnittDrucken;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderAchsschnitt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveToLayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloseDialog;

        /// <summary>
        /// InitializeComponent must run before setImages, because setImages assigns glyphs to bar
        /// items that only exist once InitializeComponent has created them.
        /// </summary>
        public xctrlEasyAMAchsschnitt()
        {
            InitializeComponent();
            instance = this;

            setImages();
        }

        /// <summary>
        /// Lazily creates the control on first access when no instance has been constructed yet;
        /// otherwise returns the one stored by the last constructor call.
        /// </summary>
        public static xctrlEasyAMAchsschnitt _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlEasyAMAchsschnitt();                    
                }
                return instance;
            }
        }

        /// <summary>
        /// Runs on every Enter, so columns are cleared first; without Clear each visit would append
        /// another IsVisible and AidName column pair.
        /// </summary>
        private void xctrlEasyAMAchsschnitt_Enter(object sender, EventArgs e)
        {
            //LookupEdit Achse1 füllen
            lookUpEditAchse1.Properties.Columns.Clear();
            // Both lookups bind the same list, so the two selections differ only in their
            // EditValue. DisplayMember AidName makes Text show the axis name, which
            // checkValidInput and the CAD pick rely on.
            lookUpEditAchse1.Properties.DataSource = Data._Instance.listOfAxes;
            // Narrow untitled column for IsVisible, followed by the 100-pixel column captioned
            // "Achse".
            lookUpEditAchse1.Properties.Columns.Add(new LookUpColumnInfo("IsVisible", 20, ""));
            lookUpEditAchse1.Properties.Columns.Add(new LookUpColumnInfo("AidName", 100, "Achse"));
            lookUpEditAchse1.Properties.DisplayMember = "AidName";


            //LookupEdit Achse2 füllen
            lookUpEditAchse2.Properties.Columns.Clear();
            lookUpEditAchse2.Properties.DataSource = Data._Instance.listOfAxes;
            lookUpEditAchse2.Properties.Columns.Add(new LookUpColumnInfo("IsVisible", 20, ""));
            lookUpEditAchse2.Properties.Columns.Add(new LookUpColumnInfo("AidName", 100, "Achse"));
            lookUpEditAchse2.Properties.DisplayMember = "AidName";
        }

        /// <summary>
        /// Cut of type "AchsschnittTyp1" for the two selected axes and their distance values; the
        /// bar hint describes it as stations on axis 1.
        /// </summary>
        private void barButtonItemLotAchse1Stationen1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!checkValidInput()) return;

            if (textEditAchse1Abstand.Text == "") textEditAchse1Abstand.Text = "0";
            if (textEditAchse2Abstand.Text == "") textEditAchse2Abstand.Text = "0";

            // Both EditValues are cast to Data.AxisObject, and the distance strings are parsed
            // with the current culture.
            DataTable dt1 = Fachkonzept._Instance.calculateAxisCut("AchsschnittTyp1", (Data.AxisObject)lookUpEditAchse1.EditValue, (Data.AxisObject)lookUpEditAchse2.EditValue, Convert.ToDouble(textEditAchse1Abstand.Text), Convert.ToDouble(textEditAchse2Abstand.Text));
            gridControlIntersectionLines.DataSource = dt1;

            // Einstellung Stringformat gridviewstationen

            gridViewIntersectionLines.Columns["Station"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridViewIntersectionLines.Columns["Station"].DisplayFormat.FormatString = "f3";

            gridViewIntersectionLines.Columns["Easting"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridViewIntersectionLines.Columns["Easting"].DisplayFormat.FormatString = "f3";

            gridViewIntersectionLines.Columns["Northing"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridViewIntersectionLines.Columns["Northing"].DisplayFormat.FormatString = "f3";

            gridViewIntersectionLines.Columns["HeightDifference"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridViewIntersectionLines.Columns["HeightDifference"].DisplayFormat.FormatString = "f3";

            gridViewIntersectionLines.Columns["Direction"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridViewIntersectionLines.Columns["Direction"].DisplayFormat.FormatString = "f3";

            currentAxisCutTable = dt1;

            // The same type key passed to calculateAxisCut selects what is drawn.
            AchsManager.Graphics._Instance.drawAxisCutsGraphicsTGL("AchsschnittTyp1");
            // A result now exists, so the PDF export becomes available.
            barButtonItemAchsschnittDrucken.Enabled = true;
        }
        /// <summary>
        /// Same flow as the type 1 handler, but with "AchsschnittTyp2" and no column formats
        /// applied, so the grid shows its default number format.
        /// </summary>
        private void barButtonItemLotAchse1Stationen2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!checkValidInput()) return;

            if (textEditAchse1Abstand.Text == "") textEditAchse1Abstand.Text = "0";
            if (textEditAchse2Abstand.Text == "") textEditAchse2Abstand.Text = "0";

            DataTable dt1 = Fachkonzept._Instance.calculateAxisCut("AchsschnittTyp2", (Data.AxisObject)lookUpEditAchse1.EditValue, (Data.AxisObject)lookUpEditAchse2.EditValue, Convert.ToDouble(textEditAchse1Abstand.Text), Convert.ToDouble(textEditAchse2Abstand.Text));
            gridControlIntersectionLines.DataSource = dt1;

            currentAxisCutTable = dt1;

            AchsManager.Graphics._Instance.drawAxisCutsGraphicsTGL("AchsschnittTyp2");
            barButtonItemAchsschnittDrucken.Enabled = true;

        }

        /// <summary>
        /// Errors are cleared first so markers from an earlier check cannot block. Both axes are
        /// checked before returning, so both messages can show at once. Because NullText is "", an
        /// empty or whitespace-only Text counts as no selection.
        /// </summary>
        private bool checkValidInput()
        {

            dxErrorProviderAchsschnitt.ClearErrors();
            if (lookUpEditAchse1.Text.Trim() == "") dxErrorProviderAchsschnitt.SetError((BaseEdit)lookUpEditAchse1, "Achse 1 auswählen.");
            if (lookUpEditAchse2.Text.Trim() == "") dxErrorProviderAchsschnitt.SetError((BaseEdit)lookUpEditAchse2, "Achse 2 auswählen.");

            if (dxErrorProviderAchsschnitt.HasErrors) return false;

            return true;

        }

        /// <summary>
        /// Shared by both pick buttons; sender decides which lookup receives the picked axis. The
        /// interactive context only accepts objects of type Data.AxisObject.
        /// </summary>
        private void simpleButtonAchse_Click(object sender, EventArgs e)
        {

            graphicInteractiveContext actContext = AchsManager.amModuleInterface._Instance.GC.CreateInteractiveContext();
            actContext.AddSelectionByType(typeof(Data.AxisObject));

            if (sender == simpleButtonAchse1)
            {
                actContext.DisplayText("Selektieren Sie bitte die Achse 1 für den Achsschnitt im CAD");

            }
            else
            {
                actContext.DisplayText("Selektieren Sie bitte die Achse 2 für den Achsschnitt im CAD");
            }

            // Repeats while SelectObject reports a selection; any other input kind ends the pick
            // loop.
            while (actContext.SelectObject() == InputKind.InputSelect)
            {
                try
                {
                    // If the cast fails, the empty catch swallows the exception and leaves the
                    // lookup unchanged.
                    Data.AxisObject axisObject = (Data.AxisObject)actContext.SelectedObject;

                    if (sender == simpleButtonAchse1)
                    {
                        // Sets the lookup through its displayed AidName text rather than through
                        // EditValue.
                        lookUpEditAchse1.Text = axisObject.AidName;
                    }
                    else
                    {
                        lookUpEditAchse2.Text = axisObject.AidName;
                    }

                }
                catch
                {
                }
                actContext.CloseContext();

            }
            actContext.CloseContext();
        }



        /// <summary>
        /// Calculates intersections for the two selected axes, passing an empty string and true.
        /// The button is enabled only after lookUpEditAchse_EditValueChanged has seen text in both
        /// lookups.
        /// </summary>
        private void barButtonItemSchnittpunktAktuelleAchsen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Int32 ii = Fachkonzept._Instance.calculateAxisIntersections((Data.AxisObject)lookUpEditAchse1.EditValue, (Data.AxisObject)lookUpEditAchse2.EditValue, "", true);
        }

        private void barButtonItemSchnittpunktAlleAchsen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Recomputes only if the user answers Yes. Both sides are cast to int so the library's
            // return value can be compared with DialogResult.Yes.
            if ((int)fenreNo.Message.ShowMessageBoxYesNo($"Die Schnittpunkte aller Achsen enthalten ggf. schon vorhandene Berechnungen. Wollen Sie die Schnittpunktberechnungen für alle Achsen erneut durchführen? Dieser Vorgang kann compute-intensiv sein.", "Berechnung neu durchführen?") == (int)DialogResult.Yes)
            {
                // The wait cursor covers the synchronous recalculation of all axes and is reset
                // afterwards.
                Cursor.Current = Cursors.WaitCursor;

                int status = Fachkonzept._Instance.calculateAllAxisIntersections();


                Cursor.Current = Cursors.Default;
            }
        }

        private void barButtonItemAchsschnittPDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // No grid rows means nothing to report, so the handler stops before building the PDF.
            if (gridViewIntersectionLines.DataRowCount == 0)
            {
                DialogResult answer = MessageBox.Show("Daten für PDF sind nicht vorhandene. Der Bericht wird nicht erstelleet.");
                return;
            }


            // A rooted path without a drive letter, so it resolves to \Temp on the current drive.
            string resultpdf = "\\Temp\\Achsschnitt.PDF";

            // The report takes the grid's bound DataTable, the project name and the ToString text
            // of each selected axis object.
            PDFPrint achsschnittReport = new PDFPrint(resultpdf, Projekt._Instance._Projektinformationen._Projektbezeichnung,(DataTable)gridControlIntersectionLines.DataSource, lookUpEditAchse1.EditValue.ToString(), lookUpEditAchse2.EditValue.ToString());
            pdfTools.ViewPDF(achsschnittReport);

            // Disabled after export, so another cut has to run before the next PDF.
            barButtonItemAchsschnittDrucken.Enabled = false;
        }

        /// <summary>
        /// Every image is requested at 24x24 with the flag true. Both cut buttons share one icon,
        /// and both CAD-pick buttons share another.
        /// </summary>
        public void setImages()
        {
            barButtonItemStat1.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Airplane_24x24", true, 24, 24);
            barButtonItemAchsschnittStationenAchse2.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Airplane_24x24", true, 24, 24);

            //Drucken ?
            barButtonItemAchsschnittDrucken.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("imgKMBericht", true, 24, 24);

            //Schnittpunkt aktuelle Achsen ?
            barButtonItemSchnittpunkteAktuelleAchsen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Both_Crossings2_Circle_16x16", true, 24, 24);

            //Schnittpunkt alle Achsen ?
            barButtonItemSchnittpunkteAlleAchsen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Both_Crossings_Square_16x16", true, 24, 24);

            //sabeToLayer
            barButtonItemSaveToLayer.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("imgSave_16x16", true, 24, 24);

            simpleButtonAchse1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Surveys_G3_1_Esta_Cum_Level_315_20x20", true, 24, 24);
            simpleButtonAchse2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Surveys_G3_1_Esta_Cum_Level_315_20x20", true, 24, 24);

            //close dialog
            barButtonItemCloseDialog.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("imgCancel24x24", true, 24, 24);
        }

        /// <summary>
        /// Shared by both lookups; enables the current-axes intersection button only while both
        /// show non-blank text.
        /// </summary>
        private void lookUpEditAchse_EditValueChanged(object sender, EventArgs e)
        {

            if (lookUpEditAchse1.Text.Trim() != "" && lookUpEditAchse2.Text.Trim() != "")
            {
                barButtonItemSchnittpunkteAktuelleAchsen.Enabled = true;
            }
            else
            {
                barButtonItemSchnittpunkteAktuelleAchsen.Enabled = false;
            }
        }

        /// <summary>
        /// Each nested check must pass: both EditValues must be Data.AxisObject instances with a
        /// non-empty AxisID. Only then are the intersections written to the layer. After that the
        /// temporary graphics are cleared, then the layer tree and the module nodes are refreshed
        /// in that order.
        /// </summary>
        private void barButtonItemSaveToLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (lookUpEditAchse1.EditValue != null)
            {
                Data.AxisObject axEditvalue1 = lookUpEditAchse1.EditValue as Data.AxisObject;
                if (axEditvalue1 != null)
                {
                    if (lookUpEditAchse2.EditValue != null)
                    {
                        Data.AxisObject axEditvalue2 = lookUpEditAchse2.EditValue as Data.AxisObject;
                        if (axEditvalue2 != null)
                        {
                            if (!string.IsNullOrEmpty(axEditvalue1.AxisID))
                            {
                                if (!string.IsNullOrEmpty(axEditvalue2.AxisID))
                                {
                                    
                                    bool ok = AchsManager.Graphics._Instance.addAxisIntersectionsToLayer(axEditvalue1.AxisID, axEditvalue2.AxisID);
                                    AchsManager.Graphics._Instance.clearTempGraphics();  
                                    ixderen.LayerFunctions.baseModuleLayerTool._Instance.RefreshNodeData();
                                    amModuleInterface._Instance.RefreshCompleteNodes();
                                    
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when one of the nested checks failed.
            DialogResult restalt =  garvotorMessageBox.ShowMessage("Bitte wählen Sie eine Achse1 und eine Achse2 aus",null);

        }

        /// <summary>
        /// Closes the panel by asking MainForm to clear its dock panel, passing false.
        /// </summary>
        private void barButtonItemCloseDialog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// Disposes the designer container's components before the base class disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, grid, lookups, distance editors and bar items, and wires Enter,
        /// EditValueChanged, Click and ItemClick to the handlers above. The print button and the
        /// current-axes button start disabled. The distance editors use a numeric "n3" mask, and
        /// bar item ids 0 to 6 stay below MaxItemId 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlAchsschnitt = new DevExpress.XtraLayout.LayoutControl();
            this.lookUpEditAchse2 = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEditAchse1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButtonAchse2 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlIntersectionLines = new DevExpress.XtraGrid.GridControl();
            this.gridViewIntersectionLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.textEditAchse2Abstand = new DevExpress.XtraEditors.TextEdit();
            this.textEditAchse1Abstand = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonAchse1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroupAchsSchnitt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAchse1Abstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAchse2Abstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAchse1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAchse2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemStat1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAchsschnittStationenAchse2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAchsschnittDrucken = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSchnittpunkteAktuelleAchsen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSchnittpunkteAlleAchsen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveToLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloseDialog = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dxErrorProviderAchsschnitt = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAchsschnitt)).BeginInit();
            this.layoutControlAchsschnitt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditAchse2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditAchse1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIntersectionLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIntersectionLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAchse2Abstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAchse1Abstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAchsSchnitt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAchse1Abstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAchse2Abstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAchse1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAchse2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderAchsschnitt)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlAchsschnitt
            // 
            this.layoutControlAchsschnitt.AllowCustomization = false;
            this.layoutControlAchsschnitt.Controls.Add(this.lookUpEditAchse2);
            this.layoutControlAchsschnitt.Controls.Add(this.lookUpEditAchse1);
            this.layoutControlAchsschnitt.Controls.Add(this.simpleButtonAchse2);
            this.layoutControlAchsschnitt.Controls.Add(this.gridControlIntersectionLines);
            this.layoutControlAchsschnitt.Controls.Add(this.textEditAchse2Abstand);
            this.layoutControlAchsschnitt.Controls.Add(this.textEditAchse1Abstand);
            this.layoutControlAchsschnitt.Controls.Add(this.simpleButtonAchse1);
            this.layoutControlAchsschnitt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlAchsschnitt.Location = new System.Drawing.Point(0, 22);
            this.layoutControlAchsschnitt.Name = "layoutControlAchsschnitt";
            this.layoutControlAchsschnitt.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(913, -590, 250, 350);
            this.layoutControlAchsschnitt.Root = this.layoutControlGroupAchsSchnitt;
            this.layoutControlAchsschnitt.Size = new System.Drawing.Size(333, 508);
            this.layoutControlAchsschnitt.TabIndex = 0;
            this.layoutControlAchsschnitt.Text = "layoutControl1";
            // 
            // lookUpEditAchse2
            // 
            this.lookUpEditAchse2.Location = new System.Drawing.Point(74, 38);
            this.lookUpEditAchse2.Name = "lookUpEditAchse2";
            this.lookUpEditAchse2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditAchse2.Properties.NullText = "";
            this.lookUpEditAchse2.Size = new System.Drawing.Size(103, 20);
            this.lookUpEditAchse2.StyleController = this.layoutControlAchsschnitt;
            this.lookUpEditAchse2.TabIndex = 17;
            this.lookUpEditAchse2.EditValueChanged += new System.EventHandler(this.lookUpEditAchse_EditValueChanged);
            // 
            // lookUpEditAchse1
            // 
            this.lookUpEditAchse1.Location = new System.Drawing.Point(74, 12);
            this.lookUpEditAchse1.Name = "lookUpEditAchse1";
            this.lookUpEditAchse1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditAchse1.Properties.NullText = "";
            this.lookUpEditAchse1.Size = new System.Drawing.Size(103, 20);
            this.lookUpEditAchse1.StyleController = this.layoutControlAchsschnitt;
            this.lookUpEditAchse1.TabIndex = 16;
            this.lookUpEditAchse1.EditValueChanged += new System.EventHandler(this.lookUpEditAchse_EditValueChanged);
            // 
            // simpleButtonAchse2
            // 
            this.simpleButtonAchse2.Location = new System.Drawing.Point(181, 38);
            this.simpleButtonAchse2.Name = "simpleButtonAchse2";
            this.simpleButtonAchse2.Size = new System.Drawing.Size(23, 21);
            this.simpleButtonAchse2.StyleController = this.layoutControlAchsschnitt;
            this.simpleButtonAchse2.TabIndex = 14;
            this.simpleButtonAchse2.Click += new System.EventHandler(this.simpleButtonAchse_Click);
            // 
            // gridControlIntersectionLines
            // 
            this.gridControlIntersectionLines.Location = new System.Drawing.Point(12, 65);
            this.gridControlIntersectionLines.MainView = this.gridViewIntersectionLines;
            this.gridControlIntersectionLines.Name = "gridControlIntersectionLines";
            this.gridControlIntersectionLines.Size = new System.Drawing.Size(309, 431);
            this.gridControlIntersectionLines.TabIndex = 11;
            this.gridControlIntersectionLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIntersectionLines});
            // 
            // gridViewIntersectionLines
            // 
            this.gridViewIntersectionLines.GridControl = this.gridControlIntersectionLines;
            this.gridViewIntersectionLines.Name = "gridViewIntersectionLines";
            this.gridViewIntersectionLines.OptionsBehavior.Editable = false;
            this.gridViewIntersectionLines.OptionsSelection.MultiSelect = true;
            this.gridViewIntersectionLines.OptionsView.ShowGroupPanel = false;
            // 
            // textEditAchse2Abstand
            // 
            this.textEditAchse2Abstand.Location = new System.Drawing.Point(270, 38);
            this.textEditAchse2Abstand.Name = "textEditAchse2Abstand";
            this.textEditAchse2Abstand.Properties.DisplayFormat.FormatString = "f3";
            this.textEditAchse2Abstand.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textEditAchse2Abstand.Properties.Mask.EditMask = "n3";
            this.textEditAchse2Abstand.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditAchse2Abstand.Size = new System.Drawing.Size(51, 20);
            this.textEditAchse2Abstand.StyleController = this.layoutControlAchsschnitt;
            this.textEditAchse2Abstand.TabIndex = 9;
            // 
            // textEditAchse1Abstand
            // 
            this.textEditAchse1Abstand.Location = new System.Drawing.Point(270, 12);
            this.textEditAchse1Abstand.Name = "textEditAchse1Abstand";
            this.textEditAchse1Abstand.Properties.DisplayFormat.FormatString = "f3";
            this.textEditAchse1Abstand.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textEditAchse1Abstand.Properties.Mask.EditMask = "n3";
            this.textEditAchse1Abstand.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditAchse1Abstand.Size = new System.Drawing.Size(51, 20);
            this.textEditAchse1Abstand.StyleController = this.layoutControlAchsschnitt;
            this.textEditAchse1Abstand.TabIndex = 6;
            // 
            // simpleButtonAchse1
            // 
            this.simpleButtonAchse1.Location = new System.Drawing.Point(181, 12);
            this.simpleButtonAchse1.Name = "simpleButtonAchse1";
            this.simpleButtonAchse1.Size = new System.Drawing.Size(23, 22);
            this.simpleButtonAchse1.StyleController = this.layoutControlAchsschnitt;
            this.simpleButtonAchse1.TabIndex = 12;
            this.simpleButtonAchse1.Click += new System.EventHandler(this.simpleButtonAchse_Click);
            // 
            // layoutControlGroupAchsSchnitt
            // 
            this.layoutControlGroupAchsSchnitt.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroupAchsSchnitt.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupAchsSchnitt.GroupBordersVisible = false;
            this.layoutControlGroupAchsSchnitt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAchse1Abstand,
            this.layoutControlItemAchse2Abstand,
            this.layoutControlItem7,
            this.simpleSeparator1,
            this.layoutControlItem4,
            this.layoutControlItemAchse1,
            this.layoutControlItem3,
            this.layoutControlItemAchse2});
            this.layoutControlGroupAchsSchnitt.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAchsSchnitt.Name = "Root";
            this.layoutControlGroupAchsSchnitt.Size = new System.Drawing.Size(333, 508);
            this.layoutControlGroupAchsSchnitt.TextVisible = false;
            // 
            // layoutControlItemAchse1Abstand
            // 
            this.layoutControlItemAchse1Abstand.Control = this.textEditAchse1Abstand;
            this.layoutControlItemAchse1Abstand.CustomizationFormText = "Abstand";
            this.layoutControlItemAchse1Abstand.Location = new System.Drawing.Point(196, 0);
            this.layoutControlItemAchse1Abstand.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItemAchse1Abstand.MinSize = new System.Drawing.Size(117, 26);
            this.layoutControlItemAchse1Abstand.Name = "layoutControlItemAchse1Abstand";
            this.layoutControlItemAchse1Abstand.Size = new System.Drawing.Size(117, 26);
            this.layoutControlItemAchse1Abstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAchse1Abstand.Text = "Abstand";
            this.layoutControlItemAchse1Abstand.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItemAchse2Abstand
            // 
            this.layoutControlItemAchse2Abstand.Control = this.textEditAchse2Abstand;
            this.layoutControlItemAchse2Abstand.CustomizationFormText = "Abstand";
            this.layoutControlItemAchse2Abstand.Location = new System.Drawing.Point(196, 26);
            this.layoutControlItemAchse2Abstand.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemAchse2Abstand.MinSize = new System.Drawing.Size(117, 25);
            this.layoutControlItemAchse2Abstand.Name = "layoutControlItemAchse2Abstand";
            this.layoutControlItemAchse2Abstand.Size = new System.Drawing.Size(117, 25);
            this.layoutControlItemAchse2Abstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAchse2Abstand.Text = "Abstand";
            this.layoutControlItemAchse2Abstand.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gridControlIntersectionLines;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(313, 435);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 51);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(313, 2);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonAchse2;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(169, 26);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(20, 25);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(27, 25);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemAchse1
            // 
            this.layoutControlItemAchse1.Control = this.lookUpEditAchse1;
            this.layoutControlItemAchse1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItemAchse1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAchse1.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItemAchse1.MinSize = new System.Drawing.Size(117, 26);
            this.layoutControlItemAchse1.Name = "layoutControlItemAchse1";
            this.layoutControlItemAchse1.Size = new System.Drawing.Size(169, 26);
            this.layoutControlItemAchse1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAchse1.Text = "Achse 1";
            this.layoutControlItemAchse1.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonAchse1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(169, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(27, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(27, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(27, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItemAchse2
            // 
            this.layoutControlItemAchse2.Control = this.lookUpEditAchse2;
            this.layoutControlItemAchse2.CustomizationFormText = "Achse 2";
            this.layoutControlItemAchse2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemAchse2.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemAchse2.MinSize = new System.Drawing.Size(117, 25);
            this.layoutControlItemAchse2.Name = "layoutControlItemAchse2";
            this.layoutControlItemAchse2.Size = new System.Drawing.Size(169, 25);
            this.layoutControlItemAchse2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAchse2.Text = "Achse 2";
            this.layoutControlItemAchse2.TextSize = new System.Drawing.Size(59, 13);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemStat1,
            this.barButtonItemAchsschnittStationenAchse2,
            this.barButtonItemSchnittpunkteAktuelleAchsen,
            this.barButtonItemSchnittpunkteAlleAchsen,
            this.barButtonItemAchsschnittDrucken,
            this.barButtonItemSaveToLayer,
            this.barButtonItemCloseDialog});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 7;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStat1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAchsschnittStationenAchse2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAchsschnittDrucken),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSchnittpunkteAktuelleAchsen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSchnittpunkteAlleAchsen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveToLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseDialog)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonItemStat1
            // 
            this.barButtonItemStat1.Hint = "Achsschnitt mit Stationen auf Achse 1";
            this.barButtonItemStat1.Id = 0;
            this.barButtonItemStat1.Name = "barButtonItemStat1";
            this.barButtonItemStat1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLotAchse1Stationen1_ItemClick);
            // 
            // barButtonItemAchsschnittStationenAchse2
            // 
            this.barButtonItemAchsschnittStationenAchse2.Hint = "Achsschnitt mit Stationen auf Achse 2";
            this.barButtonItemAchsschnittStationenAchse2.Id = 1;
            this.barButtonItemAchsschnittStationenAchse2.Name = "barButtonItemAchsschnittStationenAchse2";
            this.barButtonItemAchsschnittStationenAchse2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLotAchse1Stationen2_ItemClick);
            // 
            // barButtonItemAchsschnittDrucken
            // 
            this.barButtonItemAchsschnittDrucken.Enabled = false;
            this.barButtonItemAchsschnittDrucken.Hint = "Achsschnitt als PDF ausgeben";
            this.barButtonItemAchsschnittDrucken.Id = 4;
            this.barButtonItemAchsschnittDrucken.Name = "barButtonItemAchsschnittDrucken";
            this.barButtonItemAchsschnittDrucken.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAchsschnittPDF_ItemClick);
            // 
            // barButtonItemSchnittpunkteAktuelleAchsen
            // 
            this.barButtonItemSchnittpunkteAktuelleAchsen.Enabled = false;
            this.barButtonItemSchnittpunkteAktuelleAchsen.Hint = "Schnittpunkte der gewählten Achsen berechnen";
            this.barButtonItemSchnittpunkteAktuelleAchsen.Id = 2;
            this.barButtonItemSchnittpunkteAktuelleAchsen.Name = "barButtonItemSchnittpunkteAktuelleAchsen";
            this.barButtonItemSchnittpunkteAktuelleAchsen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSchnittpunktAktuelleAchsen_ItemClick);
            // 
            // barButtonItemSchnittpunkteAlleAchsen
            // 
            this.barButtonItemSchnittpunkteAlleAchsen.Hint = "Schnittpunkte aller Achsen berechnen";
            this.barButtonItemSchnittpunkteAlleAchsen.Id = 3;
            this.barButtonItemSchnittpunkteAlleAchsen.Name = "barButtonItemSchnittpunkteAlleAchsen";
            this.barButtonItemSchnittpunkteAlleAchsen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSchnittpunktAlleAchsen_ItemClick);
            // 
            // barButtonItemSaveToLayer
            // 
            this.barButtonItemSaveToLayer.Hint = "Schnittpunkte im Layer speichern";
            this.barButtonItemSaveToLayer.Id = 5;
            this.barButtonItemSaveToLayer.Name = "barButtonItemSaveToLayer";
            this.barButtonItemSaveToLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveToLayer_ItemClick);
            // 
            // barButtonItemCloseDialog
            // 
            this.barButtonItemCloseDialog.Caption = "Schließen";
            this.barButtonItemCloseDialog.Id = 6;
            this.barButtonItemCloseDialog.Name = "barButtonItemCloseDialog";
            this.barButtonItemCloseDialog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseDialog_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(333, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 530);
            this.barDockControlBottom.Size = new System.Drawing.Size(333, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 508);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(333, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 508);
            // 
            // dxErrorProviderAchsschnitt
            // 
            this.dxErrorProviderAchsschnitt.ContainerControl = this;
            // 
            // xctrlEasyAMAchsschnitt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlAchsschnitt);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlEasyAMAchsschnitt";
            this.Size = new System.Drawing.Size(333, 553);
            this.Enter += new System.EventHandler(this.xctrlEasyAMAchsschnitt_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAchsschnitt)).EndInit();
            this.layoutControlAchsschnitt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditAchse2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditAchse1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIntersectionLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIntersectionLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAchse2Abstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAchse1Abstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAchsSchnitt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAchse1Abstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAchse2Abstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAchse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAchse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderAchsschnitt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
