/*
 * Hosts the main ribbon window of an MDI application that opens a DWG/DXF drawing in a maximized
 * child window and lets the user choose how it is imported. Each constructor activates the Teigha
 * runtime and creates a Services object, which FormClosing disposes. On Load the form reads
 * conversion settings, sets button images and calls modeSelection, which shows ribbon groups by
 * mode and asks for a file unless a path came in through the constructor. The "import as" buttons
 * go through importTypeSelected, which opens the FormView2D dialog, sets a return mode and then
 * either runs the import or shows the preview flyout, whose two buttons confirm or discard it.
 * Editing buttons forward to FormChild.CurrentForm.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.AssimpNet;
using ixderen;
using DevExpress.Utils.Extensions;
using fenreNo;

namespace telnoVex
{
    public partial class FormMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        /// <summary>
        /// Created in each constructor after odActivate. FormClosing disposes it and sets it to
        /// null, so nothing may use it once closing has begun.
        /// </summary>
        Teigha.Runtime.Services TSrv;
        /// <summary>
        /// Constructor for the case where the user picks the file. It only stores the mode flags;
        /// modeSelection reads them later in FormMain_Load and shows the file dialog.
        /// </summary>
        public FormMain(bool importSymbolsOnly = false, bool isImport = true)
        {
            // Activation runs before the Services object is built and before any control exists.
            // Both constructors keep this order.
            Teigha.Runtime.Services.odActivate(@"YOUR_ODA_USER_INFO", @"YOUR_ODA_USER_SIGNATURE");
            TSrv = new Teigha.Runtime.Services();

            InitializeComponent();

            // Each new instance overwrites this. Get therefore returns the most recently
            // constructed form, and nothing clears it when that form closes.
            GlobalInstance = this;

            this.StartPosition = FormStartPosition.CenterScreen;
            _isImport = isImport;
            _importSymbolsOnly = importSymbolsOnly;

        }

        /// <summary>
        /// Constructor for a known file. It opens the drawing at once and sets _fixedFile, so
        /// modeSelection does not show the file dialog during Load.
        /// </summary>
        public FormMain(string path, bool importSymbolsOnly = false, bool isImport = true)
        {
            Teigha.Runtime.Services.odActivate(@"YOUR_ODA_USER_INFO", @"YOUR_ODA_USER_SIGNATURE");


            TSrv = new Teigha.Runtime.Services();
            InitializeComponent();
            GlobalInstance = this;
            _isImport = isImport;
            _importSymbolsOnly = importSymbolsOnly;


            // openDwgFile(string) passes _importSymbolsOnly to the new FormChild, so that flag
            // must be assigned before this call, as it is above.
            openDwgFile(path);

            _fixedFile = true;

        }

        static FormMain GlobalInstance = null;

        public static FormMain Get()
        {
            return GlobalInstance;
        }

        /// <summary>
        /// Empty until openDwgFile(string) stores a path. FormClosing deletes the file only when
        /// this is non-empty and DeleteFileAfterLoading is true.
        /// </summary>
        string _completeFilePath = "";

        /// <summary>
        /// Public switch for callers. When true, the loaded drawing file is deleted while the form
        /// is closing, and a failed delete is reported in a message box.
        /// </summary>
        public bool DeleteFileAfterLoading = false;
        bool _importSymbolsOnly = false;
        /// <summary>
        /// Set when the file dialog is cancelled in symbols-only mode. In that case Load does not
        /// close the form; FormMain_Shown closes it.
        /// </summary>
        bool _closed = false;
        bool _isImport = false;
        bool _fixedFile = false;

        /// <summary>
        /// Set only when modeSelection fails during Load. It suppresses the coordinate check in
        /// FormMain_FormClosed.
        /// </summary>
        bool _cancelled = false;

        #region Events

        /// <summary>
        /// True from Load until FormClosed. It is static, so it reflects whichever instance last
        /// loaded or closed.
        /// </summary>
        public static bool IsRunning = false;

        /// <summary>
        /// Settings are loaded before modeSelection can open a drawing. If modeSelection returns
        /// false (the dialog was cancelled in normal import mode), the form closes straight from
        /// Load.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            IsRunning = true;
            GARVOTOR_ConversionDef.LoadConfigData();
            setIcons();
            if (!modeSelection())
            {
                _cancelled = true;
                this.Close();
            }

        }
        /// <summary>
        /// Initializes the icon set, then looks up each image by key at 48x48. An exception is
        /// caught for the whole block, so any button after the failing lookup keeps no image.
        /// </summary>
        private void setIcons()
        {
            garvotor_icons.Icons._Instance.initializeIcons();
            try
            {
                barButtonItemImportDWG.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("import", true, 48, 48);
                barButtonItemExportSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("open", true, 48, 48);
                barButtonItemSettings.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("settings", true, 48, 48);

                barButtonItemSymboleImport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("symbole", true, 48, 48);

                barButtonItemClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete", true, 48, 48);

                barButtonItemImportHintergrundplan1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("dgm_20", true, 48, 48);
                barButtonItemImportPunktgruppe.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("pointGroup_20", true, 48, 48);
                barButtonItemImportLiniengruppe.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("mesh_20", true, 48, 48);
                barButtonItemImportObjektGM.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("import_Object_20", true, 48, 48);
                barButtonItemImportObjektDGM.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("import_Civil_Object_24", true, 48, 48);

                barButtonItemDelete.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete_Civil", true, 48, 48);
                barButtonItemUNDO.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("undo_24", true, 48, 48);

                barButtonItemMeasure.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("levelDetails_24", true, 48, 48);
                barButtonItemExplode.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("explode_24", true, 48, 48);
                barButtonItemScale.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("scale_24", true, 48, 48);


                barButtonItemGenateSelection.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("selectAll_24", true, 48, 48);
                barButtonItemClearSelection.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("unselectAll_24", true, 48, 48);
                barButtonItemRemoveAtZero.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("bildtor_24", true, 48, 48);

            }
            catch { }
        }

        /// <summary>
        /// Maps the flags to ribbon layout: import plus symbols-only gives zr(false, true), import
        /// alone gives zr(true, false), and non-import gives zr(false, false). Non-import and
        /// fixed-file cases return true without a dialog. Otherwise the result is that of
        /// openDwgFile(true).
        /// </summary>
        private bool modeSelection()
        {
            if (_isImport)
            {
                if (_importSymbolsOnly)
                {
                    zr(false, true);
                }
                else
                {
                    zr(true, false);
                }

                if (!_fixedFile)
                {
                    return openDwgFile(true);
                }
            }
            else
            {
                zr(false, false);
            }

            return true;
        }

        /// <summary>
        /// TSrv is disposed first, before the optional file delete. A delete error shows its own
        /// message box; any other exception here is swallowed so closing continues.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                TSrv.Dispose();
                TSrv = null;
                if (DeleteFileAfterLoading)
                {
                    if (_completeFilePath.Length > 0)
                    {
                        try
                        {
                            System.IO.File.Delete(_completeFilePath);
                        }
                        catch (Exception exc) {
                            DialogResult dg = garvotorMessageBox.ShowMessage(exc.Message, "Fehler", null);

                        }
                    }
                }
            }
            catch { }
        }
        #endregion Events

        #region common functionalities

        //save dwg file
        private void saveDwgFile()
        {
            // Saving is done entirely by FormChild's static method; this form holds no drawing
            // state.
            FormChild.CallSaveFile();
        }

        /// <summary>
        /// Closes the current child first, so at most the newly opened drawing stays active. The
        /// path is recorded here and on the object returned by IF.Get() before the child window is
        /// created.
        /// </summary>
        private void openDwgFile(string path)
        {
            _completeFilePath = path;
            if (FormChild.CurrentForm != null)
            {
                FormChild.CurrentForm.Close();
            }

            // binden des Filenames an FormView2D Message
            IF.Get().LoadedFileName = path;

            // Open file
            FormChild Child = new FormChild(_importSymbolsOnly)
            {
                DWGFilePath = path,
                MdiParent = this,
                WindowState = FormWindowState.Maximized
            };

            Child.FormClosed += new FormClosedEventHandler(ChildForm_FormClosed);
            Child.Show();
        }

        /// <summary>
        /// Returns false only when the dialog is cancelled outside symbols-only mode. Cancelling in
        /// symbols-only mode sets _closed and returns true. An exception shows a message and also
        /// returns true. Load passes true to stop the progress overlay before the dialog appears;
        /// the ribbon button passes false.
        /// </summary>
        private bool openDwgFile(bool closeWaitDialog)
        {
            string projectPath = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;

            if (closeWaitDialog)
            {
                ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
            }
            OpenFileDialog OpenFileDialog = new OpenFileDialog();
            OpenFileDialog.Title = "Datei zum Import aussuchen...";
            OpenFileDialog.Filter = "DWG/DXF Files (*.dwg;*.dxf)|*.dwg;*.dxf";


            try
            {
                if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    openDwgFile(OpenFileDialog.FileName);

                }
                else
                {
                    if (this._importSymbolsOnly)
                    {
                        _closed = true;
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            catch (Exception Exception)
            {
                DialogResult dg = garvotorMessageBox.ShowMessage(Exception.Message, "Fehler", null);
            }

            return true;
        }

        #endregion common functionalities

        #region Menu Events

        /// <summary>
        /// Opens FormView2D with visible-layer conversion and preview both on, the same arguments
        /// importTypeSelected takes from the two check items. The next handler differs only by
        /// converting all lines.
        /// </summary>
        private void garvoTorLayerErzeugenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormView2D.CallDialog(this, true, true);
        }

        private void garvoTorLayerErzeugenKomplettToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormView2D.CallDialog(this, false, true);
        }
        #endregion Menu Events

        #region Form Events

        private void ChildForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        //progress related

        public void StartProgress(string text)
        {
            // Public so other windows can signal long work. Callers must pair it with EndProgress,
            // which restores the cursor and the "Bereit..." label.
            Cursor = Cursors.WaitCursor;
            toolStripStatusLabel.Text = "PROCESSING: " + text;
        }

        public void EndProgress()
        {
            Cursor = Cursors.Default;

            toolStripStatusLabel.Text = "Bereit...";
        }
        #endregion Form Events

        #region BackgroundWorker Events

        private void backgroundWorkerMAIN_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void backgroundWorkerMAIN_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        #endregion BackgroundWorker Events

        /// <summary>
        /// The coordinate check runs only for import mode that was not cancelled in Load. A
        /// symbols-only dialog cancel still triggers it, because that path leaves _cancelled false.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsRunning = false;

            if (!_cancelled && _isImport)
            {
                caltaBex.projectManagermentUI._Instance?.IF_StartCoordCheck();
            }
        }

        /// <summary>
        /// Clears FormView2D's static dialog reference on every show. The deferred close for
        /// _closed happens here, after Load has finished.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            FormView2D.GlobalDialog = null;
            if (_closed)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Asks for confirmation, then imports the block symbols from the current child database.
        /// In symbols-only mode it then triggers a data reload and closes, which ends that mode's
        /// only task.
        /// </summary>
        private void symboleImportieren()
        {

            if(garvotorMessageBox.ShowMessage("Alle Symbole aus der DWG Datei importieren?" + Environment.NewLine +
                "Alle bereits importierte Symbole werden vor dem Import komplett gelöscht.",
                "Frage",
                new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No },
                iconType: fenreNo.IconTypes.Frage) == System.Windows.Forms.DialogResult.Yes)
            {
                ToolSymbolImport importSymbols = new ToolSymbolImport();
                importSymbols.ImportSymbolBlocks(FormChild.GetCurrentDatabase());
                if (_importSymbolsOnly)
                {
                    solsaBex.InterfaceModuleCAD.Instance.IF_PerformLoadData();
                    this.Close();
                }
            }
        }


        /// <summary>
        /// The dialog is opened first with the two check states, then RetMode is set from the
        /// clicked button. Hintergrundplan1 matches no branch and gets UseAsLayer. With preview
        /// checked the import waits for the flyout's confirm button; otherwise it runs immediately.
        /// </summary>
        private void importTypeSelected(DevExpress.XtraBars.BarButtonItem button)
        {
            FormView2D.CallDialog(this, barCheckItemImportKonvertierenSichtbar.Checked, barCheckItemImportVorschau.Checked);

            // Abfragen ob als Punktgruppe, als Liniengruppe oder als Abstecker Punkten/Linien
            if (button == barButtonItemImportPunktgruppe)
            {
                IF.Get().RetMode = IF.ReturnModeDef.UseAsPointGroup;
            }
            else if (button == barButtonItemImportLiniengruppe)
            {
                IF.Get().RetMode = IF.ReturnModeDef.UseAsLineGroup;
            }
            else if (button == barButtonItemImportObjektGM)
            {
                IF.Get().RetMode = IF.ReturnModeDef.UseAsEasyGMData;
            }
            else if (button == barButtonItemImportObjektDGM)
            {
                IF.Get().RetMode = IF.ReturnModeDef.UseAsEasyDGMData;
            }
            else
            {
                IF.Get().RetMode = IF.ReturnModeDef.UseAsLayer;
            }

            if (barCheckItemImportVorschau.Checked)
            {
                flyoutPanel1.ShowPopup();
            }
            else
            {
                IF.Get().CallBack.CallImportFunction();
            }
        }

        /// <summary>
        /// RetMode is reset to Nothing before closing, so a plain close carries no import mode.
        /// </summary>
        private void closeForm()
        {
            IF.Get().RetMode = IF.ReturnModeDef.Nothing;
            this.Close();
        }

        #region EventHandler
        private void barButtonItemImportDWG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The result is ignored: a cancelled dialog leaves the form open with the current
            // drawing.
            bool ret = openDwgFile(false);

        }

        private void barButtonItemSymboleImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            symboleImportieren();

        }


        private void barButtonItemExportSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save to Directory
            saveDwgFile();
        }

        /// <summary>
        /// Shared by Punktgruppe, ObjektGM, Hintergrundplan1 and ObjektDGM. Liniengruppe has its
        /// own handler that does the same, and importTypeSelected tells the buttons apart by
        /// reference.
        /// </summary>
        private void barButtonItemsImportAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarButtonItem button = (DevExpress.XtraBars.BarButtonItem)e.Item;
            importTypeSelected(button);
        }


        private void barButtonItemImportLiniengruppe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarButtonItem button = (DevExpress.XtraBars.BarButtonItem)e.Item;
            importTypeSelected(button);
        }

        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            closeForm();
        }

        private void barButtonItemSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormConversionDef.CallDialog();
        }



        /// <summary>
        /// Confirms the preview: hides the flyout, runs the same import call as the no-preview
        /// path, then re-maximizes the child window.
        /// </summary>
        private void simpleButtonVorschauBestätigen_Click(object sender, EventArgs e)
        {
            flyoutPanel1.HidePopup();
            IF.Get().CallBack.CallImportFunction();
            FormChild.maximizeWindowInParent();
        }

        /// <summary>
        /// Discards the preview. The FormView2D dialog is closed only if it is still open, since
        /// FormMain_Shown or the dialog itself may have cleared GlobalDialog.
        /// </summary>
        private void simpleButtonVorschauVerwerfen_Click(object sender, EventArgs e)
        {
            flyoutPanel1.HidePopup();
            if (FormView2D.GlobalDialog != null)
            {
                FormView2D.closeForm();
            }
            FormChild.maximizeWindowInParent();
        }



        private void barButtonItemMeasure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // These handlers do nothing when no child drawing window is open; CurrentForm may be
            // null.
            FormChild.CurrentForm?.PerformMeasure();
        }

        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.PerformDelete();
        }

        private void barButtonItemExplode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.PerformExplode();
        }

        private void barButtonItemScale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.PerformScale();

        }

        private void barButtonItemClearSelection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.PerformClearSelection();
        }

        private void barButtonItemGenateSelection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.PerformNegateSelection();
        }

        private void barButtonItemRemoveAtZero_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.PerformRemoveAtZero();
        }

        private void barButtonItemRemoveOutside_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.PerformRemoveOutside();
        }

        /// <summary>
        /// The designer hides this item (Visibility Never). When shown, it saves through the
        /// current child's SaveFile.
        /// </summary>
        private void barButtonItemSaveOriginal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.SaveFile();
        }

        private void barButtonItemUNDO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormChild.CurrentForm?.PerformUndo();

        }
        #endregion EventHandler
        
        
        /// <summary>
        /// The import flag controls the import, settings, check and change groups; the symbol flag
        /// controls the symbol group. The Save button shows and the DWG-open button hides when
        /// either flag is set. For example, zr(false, false) leaves only the open button, Settings
        /// and Close.
        /// </summary>
        private void zr(bool import, bool symbol)
        {
            ribbonPageGroupImport.Visible = import;
            ribbonPageGroupImportEinstellungen.Visible = import;
            ribbonPageGroupSymbole.Visible = symbol;

            ribbonPageGroupCheck.Visible = import;
            ribbonPageGroupChange.Visible = import;

            if (import || symbol)
            {
                barButtonItemExportSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barButtonItemImportDWG.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                barButtonItemExportSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barButtonItemImportDWG.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }

        }


    }
}
