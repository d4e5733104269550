/*
 * A DevExpress user control that asks for a plan name, then creates a project and starts an
 * external application with module arguments. The constructor checks whether the given path is a
 * folder or a file, and setControls uses that result and the isAufriss flag to fill the name box,
 * show the module toggles for licensed modules, and label the back button. Each edit of the name
 * box re-validates it and switches the create button on or off. The button or the Enter key then
 * runs createGRP, which rejects an existing .ipkt file, collects the checked modules into an
 * argument string, resets shared project and explorer state, and launches the application. The
 * back button calls a delegate that the host must set first.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using WelvaNix;
using static evsaRia.Projektverwaltung;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;




namespace evsaRia
{
    public class xctrlProjektAssistentFileName : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit checkEditEasyKM;
        private DevExpress.XtraEditors.CheckEdit checkEditEasyAM;
        private DevExpress.XtraEditors.CheckEdit checkEditEasyDGM;
        private DevExpress.XtraEditors.CheckEdit checkEditEasyGM;
        private DevExpress.XtraEditors.TextEdit textEditNewFileName;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_Plandefinition;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditEasyGM;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditEasyDGM;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditEasyAM;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditEasyKM;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton but_Zurueck;
        private DevExpress.XtraEditors.SimpleButton but_Anlegen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Zurueck;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless callback that the back button runs; the host supplies it through
        /// SetUserClickBackFunction.
        /// </summary>
        public delegate void UserClickFunction();

        /// <summary>
        /// True when the constructor path is a folder. It chooses the back button's label and skips
        /// pre-filling the name from the selected file.
        /// </summary>
        bool isNewProject = false;
        bool isAufriss = false;
        Projekt _Projekt = null;
        string DirectoryPath = "";
        /// <summary>
        /// Set only when the constructor path is a file; otherwise it stays empty.
        /// </summary>
        string FilePath = "";
        /// <summary>
        /// Must be assigned before the back button is clicked, because the click handler calls it
        /// without a null check.
        /// </summary>
        public UserClickFunction CurrentUserClickBackFunction = null;

        public xctrlProjektAssistentFileName(Projekt projekt, string Path,bool isAufriss)
        {
            InitializeComponent();
            // Load focuses the box again through BeginInvoke, after the control is shown.
            textEditNewFileName.Focus();
            _Projekt = projekt;

            bool result = true;
            // Any exception from IsFolder, such as for a path that does not exist, counts as a
            // folder, so an unknown path leads to new-project mode.
            try
            {
                result = IsFolder(Path);
            }

            catch
            {
                result = true;
            }

            if (result == true)
            {
               DirectoryPath = Path;
               isNewProject = true;
            }

            else
            {
                // Example: "C:\p\a.ipkt" gives DirectoryPath "C:\p", and FilePath keeps the whole
                // path.
                DirectoryPath = System.IO.Path.GetDirectoryName(Path);
                FilePath = Path;
            }
            this.isAufriss = isAufriss;
            // setControls reads DirectoryPath and isAufriss, so it must run after they are set.
            // setIcons reads the button text that setControls writes, so it must run after
            // setControls.
            setControls();
            setIcons();
        }

        private void setIcons()
        {
            // The label from setControls picks the icon: "Zurück" (new project) gets the
            // NewProject image, any other label gets close.
            if (but_Zurueck.Text == "Zurück")
            {
                but_Zurueck.ImageOptions.Image = Management._Instance.GetImage("NewProject", true, 24, 24);
            }
            else
            {
                but_Zurueck.ImageOptions.Image = Management._Instance.GetImage("close", true, 24, 24);
            }

            but_Anlegen.ImageOptions.Image = Management._Instance.GetImage("Apply", true, 24, 24);
        }
        public void setControls()
        {
            // For an existing file, the name starts as the selected file's name without its
            // extension. In Aufriss mode the lines below overwrite it.
            if (!isNewProject)
            {
                if (Projektverwaltung.Data._Instance._SelectedFile != null)
                    textEditNewFileName.Text = System.IO.Path.GetFileNameWithoutExtension(Projektverwaltung.Data._Instance._SelectedFile.FullName);
            }

            // All four toggles are hidden first, and only the non-Aufriss branch shows licensed
            // ones again, so Aufriss mode shows none.
            lc_checkEditEasyGM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_checkEditEasyDGM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_checkEditEasyAM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_checkEditEasyKM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (isAufriss)
            {
                lbl_Plandefinition.Text = "Aufriss-Definition:";
                // The name is the last folder segment. A trailing separator makes GetFileName
                // return "", e.g. "C:\p\Haus\", so DirectoryInfo.Name supplies "Haus" instead.
                textEditNewFileName.Text = System.IO.Path.GetFileName(DirectoryPath);
                if (textEditNewFileName.Text == "")
                {
                    System.IO.DirectoryInfo di1 = new System.IO.DirectoryInfo(DirectoryPath);
                    textEditNewFileName.Text = di1.Name;
                }
                textEditNewFileName.Enabled = false;
            }

            else
            {
                lbl_Plandefinition.Text = "Grundriss-Definition:";
                // GM and DGM are shown and checked when licensed. AM and KM are only shown, and
                // keep their current checked state.
                if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyGM.FeatureId))
                {
                    lc_checkEditEasyGM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    checkEditEasyGM.Checked = true;
                }


                if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyDGM.FeatureId))
                {
                    lc_checkEditEasyDGM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    checkEditEasyDGM.Checked = true;
                }


                if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyAM.FeatureId))
                {
                    lc_checkEditEasyAM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }


                if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyKM.FeatureId))
                {
                    lc_checkEditEasyKM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }

            if (isNewProject)
            {
                but_Zurueck.Text = "Zurück";
            }

            else
            {
                but_Zurueck.Text = "Abbrechen";
            }


            // Create starts enabled only with a non-empty name. Later edits go through the
            // TextChanged handler.
            if (string.IsNullOrEmpty(textEditNewFileName.Text))
            {
                but_Anlegen.Enabled = false;
            }

            else
            {
                but_Anlegen.Enabled = true;
            }
        }

        /// <summary>
        /// File.GetAttributes throws for a missing path; the constructor catches that.
        /// </summary>
        private bool IsFolder(string path)
        {
            return (File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory;
        }
        private void but_Zurueck_Click(object sender, EventArgs e)
        {
            CurrentUserClickBackFunction();
        }

        private void createGRP()
        {

            string GARVOTORApplicationParameter = "";            
            string oldPfadTemp = Projekt._Instance._Projektpfad;


            if (string.IsNullOrEmpty(textEditNewFileName.Text))
            {
                DialogResult dr1 = garvotorMessageBox.ShowMessage("Kein Neuer Dateiname\nEs wurde kein Dateiname angegeben!", "Fehler");
            } 
            else
            {                
                if (!isAufriss)
                {
                    // The duplicate check runs only outside Aufriss mode: "Plan1" is tested as
                    // "<oldPfadTemp>\Plan1.ipkt".
                    string CServerPath = Path.Combine(oldPfadTemp, textEditNewFileName.Text + ".ipkt");
                  
                    if ((File.Exists(CServerPath))) 
                    {
                        DialogResult dg = garvotorMessageBox.ShowMessage("Die Datei\n" + textEditNewFileName.Text + "\nexistiert bereits!", "Fehler");
                        return;
                    }

                    // Each checked toggle adds " -a <module>"; GM and AM checked give " -a easyGM
                    // -a easyAM", with a leading space.
                    if (checkEditEasyGM.Checked)
                    {
                        GARVOTORApplicationParameter += " -a easyGM";
                    }
                    if (checkEditEasyDGM.Checked)
                    {
                        GARVOTORApplicationParameter += " -a easyDGM";
                    }
                    if (checkEditEasyAM.Checked)
                    {
                        GARVOTORApplicationParameter += " -a easyAM";
                    }
                    if (checkEditEasyKM.Checked)
                    {
                        GARVOTORApplicationParameter += " -a easyKM";
                    }
                }

                // The project is created and made current, the explorer tree is rebuilt from the
                // main project folder and shown, and then the selected file and path are set
                // before the application starts.
                Projekt.CreateNewProject(_Projekt);
                Projekt._Instance = _Projekt;
                XctrlProjectExplorer._Instance.treeListMain.ClearNodes();
                XctrlProjectExplorer._Instance.SetDirectoryNodes(Pfade._Instance._HauptProjektordner, null);
                MainForm._Instance.setControls(XctrlProjectExplorer._Instance);
                // The FileInfo holds only the trimmed name, with no folder or extension, so it
                // resolves against the process's current directory.
                Data._Instance._SelectedFile = new System.IO.FileInfo(textEditNewFileName.Text.Trim());
                Projekt._Instance._Projektpfad = oldPfadTemp;
                bool bl = Functions._Instance.startGARVOTOR_Application(GARVOTORApplicationParameter, isAufriss);
            }
        }
        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            createGRP();
        }

        public void SetUserClickBackFunction(UserClickFunction function)
        {
            CurrentUserClickBackFunction = function;
        }

        private void textEditProjectName_TextChanged(object sender, EventArgs e)
        {
            // A name passes only if IsValidFilename accepts it and it has no '.' or '\'; "Plan.1"
            // is rejected. An empty name clears the error but still disables Create.
            if (talneRa.IF.IsValidFilename(textEditNewFileName.Text) && !textEditNewFileName.Text.Contains(".") && !textEditNewFileName.Text.Contains(@"\"))
            {
                dxErrorProvider1.ClearErrors();
                if (string.IsNullOrEmpty(textEditNewFileName.Text))
                {
                    but_Anlegen.Enabled = false;
                }

                else
                {
                    but_Anlegen.Enabled = true;
                }
            }

            else
            {
                but_Anlegen.Enabled = false;
                dxErrorProvider1.SetError(textEditNewFileName, "Der angegebene Dateiname ist ungültig!");
   
            }

          
        }

        private void textEditProjectName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs create only while the button is enabled, so the keyboard cannot bypass
            // validation.
            if(e.KeyData == Keys.Return && but_Anlegen.Enabled)
            {
                but_Anlegen_Click(sender, e);
            }
        }

        private void xctrlProjektAssistentProjectName_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so this replaces the name that setControls filled
            // in, even the folder name in Aufriss mode. The TextChanged handler then re-validates
            // it.
            textEditNewFileName.Text = Projekt._Instance.GetNextFileName();
            // BeginInvoke posts the focus call so it runs after the load message has been handled.
            var t = BeginInvoke((Action)(() =>
            {
                textEditNewFileName.Focus();
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the GM and DGM toggles start checked through EditValue, and the name
        /// box's TextChanged and KeyDown, the button clicks and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_Zurueck = new DevExpress.XtraEditors.SimpleButton();
            this.but_Anlegen = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditEasyKM = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEasyAM = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEasyDGM = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEasyGM = new DevExpress.XtraEditors.CheckEdit();
            this.textEditNewFileName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lbl_Plandefinition = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_checkEditEasyGM = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditEasyDGM = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditEasyAM = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditEasyKM = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Zurueck = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyKM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyAM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyDGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNewFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Plandefinition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEasyGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEasyDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEasyAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEasyKM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Zurueck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_Zurueck);
            this.layoutControl1.Controls.Add(this.but_Anlegen);
            this.layoutControl1.Controls.Add(this.checkEditEasyKM);
            this.layoutControl1.Controls.Add(this.checkEditEasyAM);
            this.layoutControl1.Controls.Add(this.checkEditEasyDGM);
            this.layoutControl1.Controls.Add(this.checkEditEasyGM);
            this.layoutControl1.Controls.Add(this.textEditNewFileName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(954, 73, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(728, 352);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_Zurueck
            // 
            this.but_Zurueck.Location = new System.Drawing.Point(12, 320);
            this.but_Zurueck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Zurueck.Name = "but_Zurueck";
            this.but_Zurueck.Size = new System.Drawing.Size(350, 20);
            this.but_Zurueck.StyleController = this.layoutControl1;
            this.but_Zurueck.TabIndex = 12;
            this.but_Zurueck.Text = "Zurück";
            this.but_Zurueck.Click += new System.EventHandler(this.but_Zurueck_Click);
            // 
            // but_Anlegen
            // 
            this.but_Anlegen.Location = new System.Drawing.Point(366, 320);
            this.but_Anlegen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Anlegen.Name = "but_Anlegen";
            this.but_Anlegen.Size = new System.Drawing.Size(350, 20);
            this.but_Anlegen.StyleController = this.layoutControl1;
            this.but_Anlegen.TabIndex = 11;
            this.but_Anlegen.Text = "Anlegen";
            this.but_Anlegen.Click += new System.EventHandler(this.but_Anlegen_Click);
            // 
            // checkEditEasyKM
            // 
            this.checkEditEasyKM.Location = new System.Drawing.Point(12, 156);
            this.checkEditEasyKM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditEasyKM.Name = "checkEditEasyKM";
            this.checkEditEasyKM.Properties.Caption = "easyKM";
            this.checkEditEasyKM.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditEasyKM.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditEasyKM.Size = new System.Drawing.Size(350, 22);
            this.checkEditEasyKM.StyleController = this.layoutControl1;
            this.checkEditEasyKM.TabIndex = 10;
            // 
            // checkEditEasyAM
            // 
            this.checkEditEasyAM.Location = new System.Drawing.Point(12, 132);
            this.checkEditEasyAM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditEasyAM.Name = "checkEditEasyAM";
            this.checkEditEasyAM.Properties.Caption = "easyAM";
            this.checkEditEasyAM.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditEasyAM.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditEasyAM.Size = new System.Drawing.Size(350, 22);
            this.checkEditEasyAM.StyleController = this.layoutControl1;
            this.checkEditEasyAM.TabIndex = 7;
            // 
            // checkEditEasyDGM
            // 
            this.checkEditEasyDGM.EditValue = true;
            this.checkEditEasyDGM.Location = new System.Drawing.Point(12, 108);
            this.checkEditEasyDGM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditEasyDGM.Name = "checkEditEasyDGM";
            this.checkEditEasyDGM.Properties.Caption = "easyDGM";
            this.checkEditEasyDGM.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditEasyDGM.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditEasyDGM.Size = new System.Drawing.Size(350, 22);
            this.checkEditEasyDGM.StyleController = this.layoutControl1;
            this.checkEditEasyDGM.TabIndex = 6;
            // 
            // checkEditEasyGM
            // 
            this.checkEditEasyGM.EditValue = true;
            this.checkEditEasyGM.Location = new System.Drawing.Point(12, 84);
            this.checkEditEasyGM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditEasyGM.Name = "checkEditEasyGM";
            this.checkEditEasyGM.Properties.Caption = "easyGM";
            this.checkEditEasyGM.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditEasyGM.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditEasyGM.Size = new System.Drawing.Size(350, 22);
            this.checkEditEasyGM.StyleController = this.layoutControl1;
            this.checkEditEasyGM.TabIndex = 5;
            // 
            // textEditNewFileName
            // 
            this.textEditNewFileName.EditValue = "";
            this.textEditNewFileName.Location = new System.Drawing.Point(47, 51);
            this.textEditNewFileName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditNewFileName.Name = "textEditNewFileName";
            this.textEditNewFileName.Size = new System.Drawing.Size(669, 20);
            this.textEditNewFileName.StyleController = this.layoutControl1;
            this.textEditNewFileName.TabIndex = 4;
            this.textEditNewFileName.TextChanged += new System.EventHandler(this.textEditProjectName_TextChanged);
            this.textEditNewFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditProjectName_KeyDown);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lbl_Plandefinition,
            this.simpleSeparator1,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.lc_checkEditEasyGM,
            this.lc_checkEditEasyDGM,
            this.lc_checkEditEasyAM,
            this.lc_checkEditEasyKM,
            this.emptySpaceItem3,
            this.lc_but_Zurueck,
            this.emptySpaceItem5,
            this.layoutControlItem8});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(728, 352);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lbl_Plandefinition
            // 
            this.lbl_Plandefinition.AllowHotTrack = false;
            this.lbl_Plandefinition.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_Plandefinition.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_Plandefinition.CustomizationFormText = "lbl_Plandefinition";
            this.lbl_Plandefinition.Location = new System.Drawing.Point(0, 0);
            this.lbl_Plandefinition.Name = "lbl_Plandefinition";
            this.lbl_Plandefinition.Size = new System.Drawing.Size(708, 18);
            this.lbl_Plandefinition.Text = "Plan-Definition:";
            this.lbl_Plandefinition.TextSize = new System.Drawing.Size(145, 14);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 18);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(708, 1);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditNewFileName;
            this.layoutControlItem1.CustomizationFormText = "Name:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(708, 24);
            this.layoutControlItem1.Text = "Name:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(30, 20);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 19);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(708, 20);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditEasyGM
            // 
            this.lc_checkEditEasyGM.Control = this.checkEditEasyGM;
            this.lc_checkEditEasyGM.CustomizationFormText = "lc_checkEditEasyGM";
            this.lc_checkEditEasyGM.Location = new System.Drawing.Point(0, 72);
            this.lc_checkEditEasyGM.MaxSize = new System.Drawing.Size(354, 24);
            this.lc_checkEditEasyGM.MinSize = new System.Drawing.Size(354, 24);
            this.lc_checkEditEasyGM.Name = "lc_checkEditEasyGM";
            this.lc_checkEditEasyGM.Size = new System.Drawing.Size(708, 24);
            this.lc_checkEditEasyGM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditEasyGM.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditEasyGM.TextVisible = false;
            // 
            // lc_checkEditEasyDGM
            // 
            this.lc_checkEditEasyDGM.Control = this.checkEditEasyDGM;
            this.lc_checkEditEasyDGM.CustomizationFormText = "lc_checkEditEasyDGM";
            this.lc_checkEditEasyDGM.Location = new System.Drawing.Point(0, 96);
            this.lc_checkEditEasyDGM.MaxSize = new System.Drawing.Size(354, 24);
            this.lc_checkEditEasyDGM.MinSize = new System.Drawing.Size(354, 24);
            this.lc_checkEditEasyDGM.Name = "lc_checkEditEasyDGM";
            this.lc_checkEditEasyDGM.Size = new System.Drawing.Size(708, 24);
            this.lc_checkEditEasyDGM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditEasyDGM.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditEasyDGM.TextVisible = false;
            // 
            // lc_checkEditEasyAM
            // 
            this.lc_checkEditEasyAM.Control = this.checkEditEasyAM;
            this.lc_checkEditEasyAM.CustomizationFormText = "lc_checkEditEasyAM";
            this.lc_checkEditEasyAM.Location = new System.Drawing.Point(0, 120);
            this.lc_checkEditEasyAM.MaxSize = new System.Drawing.Size(354, 24);
            this.lc_checkEditEasyAM.MinSize = new System.Drawing.Size(354, 24);
            this.lc_checkEditEasyAM.Name = "lc_checkEditEasyAM";
            this.lc_checkEditEasyAM.Size = new System.Drawing.Size(708, 24);
            this.lc_checkEditEasyAM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditEasyAM.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditEasyAM.TextVisible = false;
            // 
            // lc_checkEditEasyKM
            // 
            this.lc_checkEditEasyKM.Control = this.checkEditEasyKM;
            this.lc_checkEditEasyKM.CustomizationFormText = "lc_checkEditEasyKM";
            this.lc_checkEditEasyKM.Location = new System.Drawing.Point(0, 144);
            this.lc_checkEditEasyKM.MaxSize = new System.Drawing.Size(354, 24);
            this.lc_checkEditEasyKM.MinSize = new System.Drawing.Size(354, 24);
            this.lc_checkEditEasyKM.Name = "lc_checkEditEasyKM";
            this.lc_checkEditEasyKM.Size = new System.Drawing.Size(708, 24);
            this.lc_checkEditEasyKM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditEasyKM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_checkEditEasyKM.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditEasyKM.TextToControlDistance = 0;
            this.lc_checkEditEasyKM.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 63);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 9);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 9);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(708, 9);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.but_Anlegen;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(354, 308);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(48, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(354, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // lc_but_Zurueck
            // 
            this.lc_but_Zurueck.Control = this.but_Zurueck;
            this.lc_but_Zurueck.CustomizationFormText = "lc_but_Zurueck";
            this.lc_but_Zurueck.Location = new System.Drawing.Point(0, 308);
            this.lc_but_Zurueck.MaxSize = new System.Drawing.Size(0, 24);
            this.lc_but_Zurueck.MinSize = new System.Drawing.Size(42, 24);
            this.lc_but_Zurueck.Name = "lc_but_Zurueck";
            this.lc_but_Zurueck.Size = new System.Drawing.Size(354, 24);
            this.lc_but_Zurueck.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Zurueck.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Zurueck.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(708, 140);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 133);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(352, 1);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(50, 20);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // xctrlProjektAssistentFileName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlProjektAssistentFileName";
            this.Size = new System.Drawing.Size(728, 352);
            this.Load += new System.EventHandler(this.xctrlProjektAssistentProjectName_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyKM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyAM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyDGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEasyGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNewFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Plandefinition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEasyGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEasyAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEasyKM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Zurueck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
