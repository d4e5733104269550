/*
 * Runs one shared dialog for correcting a terrain horizon's triangles. CallDialog builds the
 * control and its host form on the first call, then binds a function object and shows the form.
 * The check button copies the two parsed text values and the 3D option into that object, runs its
 * calculation and lists every triangle whose IsOK is false. Picking an entry draws its old
 * triangle in yellow on the temporary display list. Adding the horizon needs a passed check
 * (isTestet); Load, CallDialog, a failed calculation and edits to the offset field clear that
 * flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;

using GeometrieManager;
using bridaVik;
using bridaVik.FunctionCheck;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Its constructor is private, so the only instance is the one CallDialog creates and keeps in
    /// frmControl.
    /// </summary>
    public sealed  class xctrlEasyDGMHorizontKorrektur : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Assigned by each CallDialog call; every handler reads it, so no button works before the
        /// dialog has been opened through CallDialog.
        /// </summary>
        private dgmFunctionHorizonCorrection FunctionConnection;
        /// <summary>
        /// True only after PerformCalculation has finished without an exception;
        /// simpleButton_ADDHORIZON_Click refuses to run while it is false.
        /// </summary>
        private bool isTestet;

        /// <summary>
        /// Created together on the first CallDialog and reused by every later call; the form hosts
        /// the control and is only hidden, never closed, by this code.
        /// </summary>
        private static xctrlEasyDGMHorizontKorrektur frmControl = null;
        private static garvotorForm frmDialog = null;

        /// <summary>
        /// Entry last shown by PerformDisplayTriangle, or null if showing it threw.
        /// </summary>
        private evmeTro.ParallelTriangulationFramework.TriangleErrorData CurrentEntry;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PERFORM_CHECK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CLOSE;
        private DevExpress.XtraEditors.SimpleButton simpleButton_REMOVETRIANGLE;
        /// <summary>
        /// The layout items of this button and of simpleButton_REMOVETRIANGLE have Visibility
        /// Never, so neither button is displayed.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_RETRIEVETRIANGLE;  // hide 
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private CheckEdit checkEdit_DISPLAYTRIANGLE;
        private LayoutControlItem layoutControlItem7;
        private SimpleButton simpleButton_REMOVEEDGE;
        private SimpleButton simpleButton_DRAWEDGE;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private CheckEdit checkEdit_SHOW3D;
        private LayoutControlItem layoutControlItem10;
        private SimpleButton simpleButton_ADDHORIZON;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem1;
        private ListBoxControl checkedListBoxControlError;

        /// <summary>
        /// Defaults written into the two text fields on Load; the function object only receives
        /// values that setValues has parsed from those fields.
        /// </summary>
        private double ParallelOffsetValue = -1.5;
        private double SmallTriangleSidefactor = 50.0;

        private TextEdit textEdit_OFFSET;
        private LayoutControlItem layoutControlItem12;
        private TextEdit textEdit_SIDEFACTOR;
        private LayoutControlItem layoutControlItem13;
        private System.ComponentModel.IContainer components;

        private xctrlEasyDGMHorizontKorrektur()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load fires once, when the control is first shown, so later CallDialog calls keep
        /// whatever the user last typed in the fields.
        /// </summary>
        void xctrlEasyDGMHorizonCorrection_Load(object sender, EventArgs e)
        {
            textEdit_OFFSET.Text = ParallelOffsetValue.ToString();
            textEdit_SIDEFACTOR.Text = SmallTriangleSidefactor.ToString();
            isTestet = false;

        }

        /// <summary>
        /// setValues must succeed first, so the calculation runs with the values currently in the
        /// fields.
        /// </summary>
        private void simpleButton_PERFORM_CHECK_Click(object sender, EventArgs e)
        {
            if (!setValues())
            {
                return;
            }

            PerformCalculation();

        }

        private void setIcons()
        {
            // Each button gets a 24x24 icon from the shared image management instance.
            simpleButton_REMOVETRIANGLE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("RemoveTriangle.ico", true, 24, 24);
            simpleButton_DRAWEDGE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("drawHole.ico", true, 24, 24);
            simpleButton_REMOVEEDGE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ZoomOut.ico", true, 24, 24);
            simpleButton_PERFORM_CHECK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("QuestionCheck.ico", true, 24, 24);
            simpleButton_ADDHORIZON.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("dgm_24x24.ico", true, 24, 24);
            simpleButton_CLOSE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("close_24x24.ico", true, 24, 24);
        }

        private void PerformCalculation()
        {
            // The 3D option is read at click time, so ticking it only takes effect on the next
            // calculation.
            FunctionConnection.Show3D = checkEdit_SHOW3D.Checked;
            try
            {
                // The overlay is stopped on both the success and the exception path.
                var v  = ixderen.baseModuleInterface._Instance.graphicConnection.StartProgressOverlay("Berechnung", null, null);
                FunctionConnection.PerformCalculation();
                ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
            }
            catch (Exception ee) 
            {
                // On failure the list is not cleared, so entries from an earlier run stay visible
                // while isTestet is false.
                ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
                var resu = garvotorMessageBox.ShowMessage(ee.Message, "Fehler bei Berechnung");
                isTestet = false;
                return;
            }

            // The list holds the error objects themselves, which lets PerformDisplayTriangle cast
            // SelectedValue back; for five results with two not OK, two items are added.
            checkedListBoxControlError.Items.Clear();
            bool foundErrors = false;
            foreach (var item in FunctionConnection.ParallelTool.TriangleErrorList)
            {
                if (!item.IsOK)
                {
                    var index = checkedListBoxControlError.Items.Add(item);
                    foundErrors = true;
                }
            }

            // With no problems found, only a message is shown; isTestet still becomes true, so the
            // horizon can be added.
            if (!foundErrors)
            {
                var erg = garvotorMessageBox.ShowMessage("Es wurde keine problematischen Dreiecke gefunden.", "Information");
            }

            isTestet = true;
        }

        /// <summary>
        /// Each call rebinds the function object and clears the flag and the list; Show is
        /// non-modal, and DoEvents lets the form paint before this returns.
        /// </summary>
        public static void CallDialog(dgmFunctionHorizonCorrection functionobj)
        {
            if (frmControl == null)
            {
                frmControl = new xctrlEasyDGMHorizontKorrektur();
                frmDialog = new garvotorForm("garvotorDGM - ParalleES verschneiden DGM Korrektur", true, false, frmControl);
            }

            frmControl.FunctionConnection = functionobj;
            frmControl.isTestet = false;
            frmControl.checkedListBoxControlError.Items.Clear();

            frmDialog.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Selection changes and clicks both redraw with zoom, whether or not the display checkbox
        /// is ticked; a click also re-zooms to an already selected entry.
        /// </summary>
        private void checkedListBoxControlError_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformDisplayTriangle(true);
        }

        private void checkedListBoxControlError_MouseClick(object sender, MouseEventArgs e)
        {
            PerformDisplayTriangle(true);
        }

        /// <summary>
        /// With no selection the cast gives null and AddTriangle3D throws after the display list
        /// was cleared; the catch then sets CurrentEntry to null and RedrawTemp is skipped.
        /// </summary>
        private void PerformDisplayTriangle(bool zoom)
        {
            try
            {
                CurrentEntry = (evmeTro.ParallelTriangulationFramework.TriangleErrorData)checkedListBoxControlError.SelectedValue;
                lorlaZa.localDisplayList localDisplaylist = dgmModuleInterface._Instance.graphicConnection.TGL;
                localDisplaylist.Clear();
                localDisplaylist.AddAdaptiveModesOn();
                localDisplaylist.AddLineWidth(1.0);
                localDisplaylist.AddBorderFillModes(true, true);
                localDisplaylist.AddColorDef(Color.Yellow);
                localDisplaylist.AddTriangle3D(CurrentEntry.TriangleOLD);
                dgmModuleInterface._Instance.graphicConnection.RedrawTemp();
                Application.DoEvents();
                // zoom is false when called from the checkbox handler, which keeps the current
                // view.
                if (zoom)
                {
                    // The extents are built from X and Y of the three vertices only; heights are
                    // ignored.
                    GeoExtents ext = new GeoExtents();
                    ext.ExtendByCoord(CurrentEntry.TriangleOLD.Vertex1.X, CurrentEntry.TriangleOLD.Vertex1.Y);
                    ext.ExtendByCoord(CurrentEntry.TriangleOLD.Vertex2.X, CurrentEntry.TriangleOLD.Vertex2.Y);
                    ext.ExtendByCoord(CurrentEntry.TriangleOLD.Vertex3.X, CurrentEntry.TriangleOLD.Vertex3.Y);
                    dgmModuleInterface._Instance.graphicConnection.ZoomToExtents(ext);
                }
            }
            catch
            {
                CurrentEntry = null;
            }
        }

        /// <summary>
        /// Ticking redraws the current selection without zoom; unticking empties the temporary list
        /// and redraws it.
        /// </summary>
        private void checkEdit_DISPLAYTRIANGLE_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_DISPLAYTRIANGLE.Checked)
            {
                PerformDisplayTriangle(false);
            }
            else
            {
                dgmModuleInterface._Instance.graphicConnection.TGL.Clear();
                dgmModuleInterface._Instance.graphicConnection.RedrawTemp();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Wired to simpleButton_REMOVETRIANGLE; CurrentHorizon is set first so the delete runs on
        /// this dialog's horizon, then the horizon is retriangulated.
        /// </summary>
        private void simpleButtonDrawTriangle_Click(object sender, EventArgs e)
        {
            dgmModuleUI._Instance.CurrentHorizon = FunctionConnection.CurrentDGM;
            dgmModuleUI._Instance.PerformDeleteTriangles();
            RecalculateHorizon();
        }

        /// <summary>
        /// Wired to simpleButton_RETRIEVETRIANGLE; same order as the delete handler, using restore.
        /// </summary>
        private void simpleButtonRestoreTriangle_Click(object sender, EventArgs e)
        {
            dgmModuleUI._Instance.CurrentHorizon = FunctionConnection.CurrentDGM;
            dgmModuleUI._Instance.PerformRestoreTriangles();
            RecalculateHorizon();
        }

        private void simpleButton_DRAWEDGE_Click(object sender, EventArgs e)
        {
            // Starts the interactive command and then shows the prompt; no retriangulation happens
            // here.
            dgmModuleUI._Instance.CurrentHorizon = FunctionConnection.CurrentDGM;
            dgmModuleUI._Instance.PerformDrawEdge();
            dgmModuleInterface._Instance.graphicConnection.DisplayText("Bitte zeichnen sie jetzt eine Bearbeitungsgrenze mit 2 Punkten. Mit ESC bestätigen sie den Zeichenbefehl. Mit der Taste ESC (zweimal kurz hintereinander) brechen sie den Befehl ab.");
        }

        private void simpleButton_REMOVEEDGE_Click(object sender, EventArgs e)
        {
            dgmModuleUI._Instance.CurrentHorizon = FunctionConnection.CurrentDGM;
            dgmModuleUI._Instance.PerformRemoveHorizonEdge();
            dgmModuleInterface._Instance.graphicConnection.DisplayText("Bitte zeichnen sie jetzt eine Bearbeitungsgrenze mit 2 Punkten. Mit ESC bestätigen sie den Zeichenbefehl. Mit der Taste ESC (zweimal kurz hintereinander) brechen sie den Befehl ab.");
        }

        /// <summary>
        /// Retriangulates, rebuilds the horizon's draw buffer, then refreshes the whole graphic, in
        /// that order so the refresh draws the new triangles.
        /// </summary>
        public void RecalculateHorizon()
        {
            FunctionConnection.CurrentDGM.PerformTriangulationOnly();
            FunctionConnection.CurrentDGM.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.RefreshCompleteGraphic();
        }

        private void simpleButton_ADDHORIZON_Click(object sender, EventArgs e)
        {

            if (!setValues())
            {
                return;
            }

            if (!isTestet)
            {
                var erg = garvotorMessageBox.ShowMessage("Bitte führen sie erst eine Berechnung durch.", "Information");
                return;
            }
            // The dialog is hidden right after this call, whatever it returns.
            solsaBex.isl_interface_dgmHorizon newDGM = FunctionConnection.PerformAddHorizon(true);
            HideDialog();

            // Only a dgmHorizon result is opened for editing and redrawn; null or any other type
            // just leaves the dialog hidden.
            if (newDGM != null && newDGM is bridaVik.DataStructures.dgmHorizon)
            {
                var erg = dgmModuleUI._Instance.EditHorizonData((bridaVik.DataStructures.dgmHorizon)newDGM, null, false, true, null);
                ((bridaVik.DataStructures.dgmHorizon)newDGM).GetDrawDataBuffer().Redraw();
                solsaBex.InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();
            }
        }

        private void simpleButton_CLOSE_Click(object sender, EventArgs e)
        {
            HideDialog();
        }

        /// <summary>
        /// Assumes the parent is the hosting XtraForm; hiding keeps the static instances for the
        /// next CallDialog.
        /// </summary>
        public void HideDialog()
        {
            ((XtraForm)this.Parent).Hide();
        }

        /// <summary>
        /// Parsing uses the current culture; the offset is stored before the side factor is
        /// checked, so an unreadable side factor returns false after the offset was already
        /// written.
        /// </summary>
        private bool setValues()
        {
            if (Double.TryParse(textEdit_OFFSET.Text, out double ParallelOffset))
            {
                FunctionConnection.ParallelOffset = ParallelOffset;
            }
            else
            {
                var erg = garvotorMessageBox.ShowMessage("Bitte Offset (in Metern!) eingeben.", "Error");
                return false;
            }
            double SidefactorOffset;
            if (Double.TryParse(textEdit_SIDEFACTOR.Text, out SidefactorOffset))
            {
                FunctionConnection.SmallTriangleSidefactor = SidefactorOffset;
            }
            else
            {
                var erg = garvotorMessageBox.ShowMessage("Bitte Toleranz (in Metern) eingeben.", "Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any offset edit invalidates an earlier check, forcing a new calculation before adding
        /// the horizon.
        /// </summary>
        private void textEdit_OFFSET_EditValueChanged(object sender, EventArgs e)
        {
            isTestet = false;

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposing from Dispose() frees the designer components; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_SIDEFACTOR = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_OFFSET = new DevExpress.XtraEditors.TextEdit();
            this.checkedListBoxControlError = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton_ADDHORIZON = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_SHOW3D = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_REMOVEEDGE = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_DRAWEDGE = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_DISPLAYTRIANGLE = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_CLOSE = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_RETRIEVETRIANGLE = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_PERFORM_CHECK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_REMOVETRIANGLE = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SIDEFACTOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OFFSET.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SHOW3D.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DISPLAYTRIANGLE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEdit_SIDEFACTOR);
            this.layoutControl1.Controls.Add(this.textEdit_OFFSET);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlError);
            this.layoutControl1.Controls.Add(this.simpleButton_ADDHORIZON);
            this.layoutControl1.Controls.Add(this.checkEdit_SHOW3D);
            this.layoutControl1.Controls.Add(this.simpleButton_REMOVEEDGE);
            this.layoutControl1.Controls.Add(this.simpleButton_DRAWEDGE);
            this.layoutControl1.Controls.Add(this.checkEdit_DISPLAYTRIANGLE);
            this.layoutControl1.Controls.Add(this.simpleButton_CLOSE);
            this.layoutControl1.Controls.Add(this.simpleButton_RETRIEVETRIANGLE);
            this.layoutControl1.Controls.Add(this.simpleButton_PERFORM_CHECK);
            this.layoutControl1.Controls.Add(this.simpleButton_REMOVETRIANGLE);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(719, 214, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(670, 700);
            this.layoutControl1.TabIndex = 6;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_SIDEFACTOR
            // 
            this.textEdit_SIDEFACTOR.EditValue = "";
            this.textEdit_SIDEFACTOR.Location = new System.Drawing.Point(246, 80);
            this.textEdit_SIDEFACTOR.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.textEdit_SIDEFACTOR.Name = "textEdit_SIDEFACTOR";
            this.textEdit_SIDEFACTOR.Properties.Mask.EditMask = "n0";
            this.textEdit_SIDEFACTOR.Size = new System.Drawing.Size(401, 44);
            this.textEdit_SIDEFACTOR.StyleController = this.layoutControl1;
            this.textEdit_SIDEFACTOR.TabIndex = 13;
            // 
            // textEdit_OFFSET
            // 
            this.textEdit_OFFSET.EditValue = "";
            this.textEdit_OFFSET.Location = new System.Drawing.Point(246, 25);
            this.textEdit_OFFSET.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.textEdit_OFFSET.Name = "textEdit_OFFSET";
            this.textEdit_OFFSET.Properties.Mask.EditMask = "n0";
            this.textEdit_OFFSET.Size = new System.Drawing.Size(401, 44);
            this.textEdit_OFFSET.StyleController = this.layoutControl1;
            this.textEdit_OFFSET.TabIndex = 12;
            this.textEdit_OFFSET.EditValueChanged += new System.EventHandler(this.textEdit_OFFSET_EditValueChanged);
            // 
            // checkedListBoxControlError
            // 
            this.checkedListBoxControlError.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlError.Location = new System.Drawing.Point(23, 174);
            this.checkedListBoxControlError.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkedListBoxControlError.Name = "checkedListBoxControlError";
            this.checkedListBoxControlError.Size = new System.Drawing.Size(624, 212);
            this.checkedListBoxControlError.StyleController = this.layoutControl1;
            this.checkedListBoxControlError.TabIndex = 11;
            this.checkedListBoxControlError.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlError_SelectedIndexChanged);
            this.checkedListBoxControlError.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxControlError_MouseClick);
            // 
            // simpleButton_ADDHORIZON
            // 
            this.simpleButton_ADDHORIZON.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_ADDHORIZON.Location = new System.Drawing.Point(23, 641);
            this.simpleButton_ADDHORIZON.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.simpleButton_ADDHORIZON.Name = "simpleButton_ADDHORIZON";
            this.simpleButton_ADDHORIZON.Size = new System.Drawing.Size(320, 34);
            this.simpleButton_ADDHORIZON.StyleController = this.layoutControl1;
            this.simpleButton_ADDHORIZON.TabIndex = 10;
            this.simpleButton_ADDHORIZON.Text = "Horizont hinzufügen";
            this.simpleButton_ADDHORIZON.Click += new System.EventHandler(this.simpleButton_ADDHORIZON_Click);
            // 
            // checkEdit_SHOW3D
            // 
            this.checkEdit_SHOW3D.Location = new System.Drawing.Point(23, 572);
            this.checkEdit_SHOW3D.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEdit_SHOW3D.Name = "checkEdit_SHOW3D";
            this.checkEdit_SHOW3D.Properties.Caption = "Weitere Triangles mit 3D Berechnung berechnen";
            this.checkEdit_SHOW3D.Size = new System.Drawing.Size(624, 29);
            this.checkEdit_SHOW3D.StyleController = this.layoutControl1;
            this.checkEdit_SHOW3D.TabIndex = 9;
            // 
            // simpleButton_REMOVEEDGE
            // 
            this.simpleButton_REMOVEEDGE.Location = new System.Drawing.Point(23, 484);
            this.simpleButton_REMOVEEDGE.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.simpleButton_REMOVEEDGE.Name = "simpleButton_REMOVEEDGE";
            this.simpleButton_REMOVEEDGE.Size = new System.Drawing.Size(624, 34);
            this.simpleButton_REMOVEEDGE.StyleController = this.layoutControl1;
            this.simpleButton_REMOVEEDGE.TabIndex = 8;
            this.simpleButton_REMOVEEDGE.Text = "Bearbeitungsrechteck entfernen";
            this.simpleButton_REMOVEEDGE.Click += new System.EventHandler(this.simpleButton_REMOVEEDGE_Click);
            // 
            // simpleButton_DRAWEDGE
            // 
            this.simpleButton_DRAWEDGE.Location = new System.Drawing.Point(23, 440);
            this.simpleButton_DRAWEDGE.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.simpleButton_DRAWEDGE.Name = "simpleButton_DRAWEDGE";
            this.simpleButton_DRAWEDGE.Size = new System.Drawing.Size(624, 34);
            this.simpleButton_DRAWEDGE.StyleController = this.layoutControl1;
            this.simpleButton_DRAWEDGE.TabIndex = 7;
            this.simpleButton_DRAWEDGE.Text = "Bearbeitungsrechteck aufziehen";
            this.simpleButton_DRAWEDGE.Click += new System.EventHandler(this.simpleButton_DRAWEDGE_Click);
            // 
            // checkEdit_DISPLAYTRIANGLE
            // 
            this.checkEdit_DISPLAYTRIANGLE.EditValue = true;
            this.checkEdit_DISPLAYTRIANGLE.Location = new System.Drawing.Point(23, 135);
            this.checkEdit_DISPLAYTRIANGLE.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEdit_DISPLAYTRIANGLE.Name = "checkEdit_DISPLAYTRIANGLE";
            this.checkEdit_DISPLAYTRIANGLE.Properties.Caption = "Dreieck beim auswählen anzeigen";
            this.checkEdit_DISPLAYTRIANGLE.Size = new System.Drawing.Size(624, 29);
            this.checkEdit_DISPLAYTRIANGLE.StyleController = this.layoutControl1;
            this.checkEdit_DISPLAYTRIANGLE.TabIndex = 6;
            this.checkEdit_DISPLAYTRIANGLE.CheckedChanged += new System.EventHandler(this.checkEdit_DISPLAYTRIANGLE_CheckedChanged);
            // 
            // simpleButton_CLOSE
            // 
            this.simpleButton_CLOSE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_CLOSE.Location = new System.Drawing.Point(351, 641);
            this.simpleButton_CLOSE.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.simpleButton_CLOSE.Name = "simpleButton_CLOSE";
            this.simpleButton_CLOSE.Size = new System.Drawing.Size(296, 34);
            this.simpleButton_CLOSE.StyleController = this.layoutControl1;
            this.simpleButton_CLOSE.TabIndex = 2;
            this.simpleButton_CLOSE.Text = "&Schließen";
            this.simpleButton_CLOSE.Click += new System.EventHandler(this.simpleButton_CLOSE_Click);
            // 
            // simpleButton_RETRIEVETRIANGLE
            // 
            this.simpleButton_RETRIEVETRIANGLE.Location = new System.Drawing.Point(338, 396);
            this.simpleButton_RETRIEVETRIANGLE.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.simpleButton_RETRIEVETRIANGLE.Name = "simpleButton_RETRIEVETRIANGLE";
            this.simpleButton_RETRIEVETRIANGLE.Size = new System.Drawing.Size(309, 34);
            this.simpleButton_RETRIEVETRIANGLE.StyleController = this.layoutControl1;
            this.simpleButton_RETRIEVETRIANGLE.TabIndex = 5;
            this.simpleButton_RETRIEVETRIANGLE.Text = "Dreieck wiederherstellen";
            this.simpleButton_RETRIEVETRIANGLE.Click += new System.EventHandler(this.simpleButtonRestoreTriangle_Click);
            // 
            // simpleButton_PERFORM_CHECK
            // 
            this.simpleButton_PERFORM_CHECK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_PERFORM_CHECK.Location = new System.Drawing.Point(23, 528);
            this.simpleButton_PERFORM_CHECK.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.simpleButton_PERFORM_CHECK.Name = "simpleButton_PERFORM_CHECK";
            this.simpleButton_PERFORM_CHECK.Size = new System.Drawing.Size(624, 34);
            this.simpleButton_PERFORM_CHECK.StyleController = this.layoutControl1;
            this.simpleButton_PERFORM_CHECK.TabIndex = 1;
            this.simpleButton_PERFORM_CHECK.Text = "Berechnung durchführen";
            this.simpleButton_PERFORM_CHECK.Click += new System.EventHandler(this.simpleButton_PERFORM_CHECK_Click);
            // 
            // simpleButton_REMOVETRIANGLE
            // 
            this.simpleButton_REMOVETRIANGLE.Location = new System.Drawing.Point(23, 396);
            this.simpleButton_REMOVETRIANGLE.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.simpleButton_REMOVETRIANGLE.Name = "simpleButton_REMOVETRIANGLE";
            this.simpleButton_REMOVETRIANGLE.Size = new System.Drawing.Size(307, 34);
            this.simpleButton_REMOVETRIANGLE.StyleController = this.layoutControl1;
            this.simpleButton_REMOVETRIANGLE.TabIndex = 4;
            this.simpleButton_REMOVETRIANGLE.Text = "Dreieck löschen";
            this.simpleButton_REMOVETRIANGLE.Click += new System.EventHandler(this.simpleButtonDrawTriangle_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem1,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem11});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(670, 700);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_REMOVETRIANGLE;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 371);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(315, 44);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButton_RETRIEVETRIANGLE;
            this.layoutControlItem4.Location = new System.Drawing.Point(315, 371);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(317, 44);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton_PERFORM_CHECK;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 503);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(632, 44);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 586);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(109, 30);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(632, 30);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_CLOSE;
            this.layoutControlItem6.Location = new System.Drawing.Point(328, 616);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(304, 44);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_DISPLAYTRIANGLE;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(183, 39);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(632, 39);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton_DRAWEDGE;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 415);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(632, 44);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButton_REMOVEEDGE;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 459);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(632, 44);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEdit_SHOW3D;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 547);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(632, 39);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkedListBoxControlError;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(632, 222);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_OFFSET;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 55);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(293, 55);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(632, 55);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Abstand des verschobenen\r\nDreieckes";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(200, 25);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_SIDEFACTOR;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 55);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(293, 55);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(632, 55);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Toleranz in Meter, bei welcher\r\nein Dreieck als \"zu klein\" gilt";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(200, 25);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.simpleButton_ADDHORIZON;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 616);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(328, 44);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // xctrlEasyDGMHorizontKorrektur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "xctrlEasyDGMHorizontKorrektur";
            this.Size = new System.Drawing.Size(670, 700);
            this.Load += new System.EventHandler(this.xctrlEasyDGMHorizonCorrection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SIDEFACTOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OFFSET.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SHOW3D.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DISPLAYTRIANGLE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
