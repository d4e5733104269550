/*
 * Shows a small dialog where the user types a project name, with keystrokes limited to letters,
 * digits, underscore, hyphen and space. In copy mode, OK only keeps the typed name. Otherwise
 * createNewProject finds the parent folder: the user picks it, or an external program call uses a
 * preset name and the last working directory. createFolderFile then creates the project folder and
 * an empty .belvolio file and records both through the Versionsverwaltung instance. The
 * isOKClicked and isCancelled flags are shared by the button, key and closing handlers, so closing
 * without going through OK leaves IsCancelled true. Callers set IsProjectCopy before showing the
 * dialog and read IsCancelled and the Projekt* properties after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Dialog that names a new project and, outside copy mode, creates its folder and empty .belvolio
    /// file and registers them in the version management. Callers read IsCancelled and the Projekt*
    /// properties after it closes.
    /// </summary>
    public class CreateProject : Form
    {
        /// <summary>
        /// Stays false until Load, so Move events raised before the form has loaded do not dim it.
        /// </summary>
        private bool canMove;
        private bool isProjectCopy;
        private bool isExternalProgramCall;
        /// <summary>
        /// Set at the start of an OK click and reset on failed paths. FormClosing treats any close
        /// while it is false as a cancel.
        /// </summary>
        private bool isOKClicked;
        private bool isCancelled;
        private BELVOLIO.Datenhaltung.Versionsverwaltung verV;
        private easyQP mainForm;
        private Label lNewProject;
        private TextBox tbNewProject;
        private Button bNewProjectOK;
        private Button bNewProjectCancel;
        private HelpProvider CreateProjektHelpProvider;
        private Container components;
        private string projectName = "";
        /// <summary>
        /// Holds only the file name, such as Wall.belvolio, whereas projectDirName holds the full
        /// folder path.
        /// </summary>
        private string projectFileName = "";
        private string projectDirName = "";

        /// <summary>
        /// isExternalCall selects the path in createNewProject that takes the name from
        /// easyQP.externalCallProjektName instead of the text box and skips the folder browser.
        /// </summary>
        public CreateProject(easyQP mainForm, bool isExternalCall)
        {
            InitializeComponent();
            easyQP.FormatForWinXP((Form)this);
            verV = new BELVOLIO.Datenhaltung.Versionsverwaltung();
            this.mainForm = mainForm;
            isExternalProgramCall = isExternalCall;
        }

        /// <summary>
        /// Write-only and must be set before OK is clicked. In copy mode OK only stores the typed
        /// name and closes without touching the file system.
        /// </summary>
        public bool IsProjectCopy
        {
            set
            {
                isProjectCopy = value;
            }
        }

        public bool IsCancelled
        {
            get
            {
                return isCancelled;
            }
        }

        public string ProjektName
        {
            get
            {
                return projectName;
            }
        }

        public string ProjektFileName
        {
            get
            {
                return projectFileName;
            }
        }

        public string ProjektDirName
        {
            get
            {
                return projectDirName;
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateProject));
            lNewProject = new Label();
            tbNewProject = new TextBox();
            bNewProjectOK = new Button();
            bNewProjectCancel = new Button();
            CreateProjektHelpProvider = new HelpProvider();
            SuspendLayout();
            lNewProject.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lNewProject.ForeColor = Color.Black;
            lNewProject.Location = new Point(24, 16);
            lNewProject.Name = "lNewProject";
            lNewProject.Size = new Size(100, 16);
            lNewProject.TabIndex = 0;
            lNewProject.Text = "Neues Projekt:";
            tbNewProject.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbNewProject.ForeColor = Color.Black;
            CreateProjektHelpProvider.SetHelpString((Control)tbNewProject, "Bitte geben Sie einen wiedererkennbaren Namen f\x00FCr Ihr Projekt ein.");
            tbNewProject.Location = new Point(24, 32);
            tbNewProject.Name = "tbNewProject";
            CreateProjektHelpProvider.SetShowHelp((Control)tbNewProject, true);
            tbNewProject.Size = new Size(232, 22);
            tbNewProject.TabIndex = 1;
            tbNewProject.Text = "";
            tbNewProject.KeyPress += new KeyPressEventHandler(tbNewProject_KeyPress);
            bNewProjectOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            bNewProjectOK.ForeColor = Color.Black;
            CreateProjektHelpProvider.SetHelpString((Control)bNewProjectOK, "Erstellt das neue Projekt und schlie\x00DFt den Dialog.");
            bNewProjectOK.Location = new Point(37, 69);
            bNewProjectOK.Name = "bNewProjectOK";
            CreateProjektHelpProvider.SetShowHelp((Control)bNewProjectOK, true);
            bNewProjectOK.Size = new Size(104, 23);
            bNewProjectOK.TabIndex = 2;
            bNewProjectOK.Text = "OK";
            bNewProjectOK.Click += new EventHandler(bNewProjectOK_Click);
            bNewProjectCancel.DialogResult = DialogResult.Cancel;
            bNewProjectCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            bNewProjectCancel.ForeColor = Color.Black;
            CreateProjektHelpProvider.SetHelpString((Control)bNewProjectCancel, "Schlie\x00DFt den Dialog ohne ein Projekt zu erstellen.");
            bNewProjectCancel.Location = new Point(147, 69);
            bNewProjectCancel.Name = "bNewProjectCancel";
            CreateProjektHelpProvider.SetShowHelp((Control)bNewProjectCancel, true);
            bNewProjectCancel.Size = new Size(104, 23);
            bNewProjectCancel.TabIndex = 3;
            bNewProjectCancel.Text = "Abbrechen";
            bNewProjectCancel.Click += new EventHandler(bNewProjectCancel_Click);
            AcceptButton = (IButtonControl)bNewProjectOK;
            AutoScaleBaseSize = new Size(5, 13);
            CancelButton = (IButtonControl)bNewProjectCancel;
            ClientSize = new Size(280, 112);
            Controls.Add((Control)bNewProjectCancel);
            Controls.Add((Control)bNewProjectOK);
            Controls.Add((Control)tbNewProject);
            Controls.Add((Control)lNewProject);
            HelpButton = true;
            Icon = (Icon)resources.GetObject("CreateProject.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(296, 150);
            MinimizeBox = false;
            MinimumSize = new Size(296, 150);
            Name = "CreateProject";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Projekt erstellen";
            TopMost = true;
            Load += new EventHandler(CreateProject_Load);
            Move += new EventHandler(CreateProject_Move);
            FormClosing += new FormClosingEventHandler(CreateProject_FormClosing);
            KeyDown += new KeyEventHandler(CreateProject_KeyDown);
            ResizeEnd += new EventHandler(CreateProject_ResizeEnd);
            ResumeLayout(false);
            PerformLayout();
        }

        private void bNewProjectOK_Click(object sender, EventArgs e)
        {
            // Cleared first so that only later failures in createNewProject or createFolderFile
            // can set it again.
            isCancelled = false;
            isOKClicked = true;
            if (!isProjectCopy)
            {
                createNewProject();
            }
            else
            {
                projectName = tbNewProject.Text;
                Close();
            }
        }

        public void createNewProject()
        {
            string str = "";
            // The stored last working directory is used when present, with the main form's ProjDir
            // as the fallback. It is the folder browser's start folder and the parent folder for
            // external calls.
            if (verV.getElementOfFile(easyQP.systemDir, "LetzteArbeitsverzeichnisse ") == "")
            {
                str = mainForm.ProjDir;
            }
            else
            {
                str = verV.getElementOfFile(easyQP.systemDir, "LetzteArbeitsverzeichnisse ");
            }
            if (!isExternalProgramCall)
            {
                // An empty name falls through to the message box further down, which keeps the
                // dialog open.
                if (tbNewProject.Text != "")
                {
                    projectName = tbNewProject.Text;
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    folderBrowserDialog.ShowNewFolderButton = false;
                    folderBrowserDialog.SelectedPath = str;
                    folderBrowserDialog.Description = "Projektdatei anlegen im Verzeichnis :";
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Example: picking C:\Proj for the name "Wall" gives the folder
                        // C:\Proj\Wall and the file C:\Proj\Wall\Wall.belvolio.
                        string dirName = folderBrowserDialog.SelectedPath + "\\" + projectName;
                        string fileName = dirName + "\\" + projectName + ".belvolio";
                        projectDirName = dirName;
                        projectFileName = projectName + ".belvolio";
                        createFolderFile(folderBrowserDialog.SelectedPath, dirName, fileName);
                    }
                    else
                    {
                        // Dismissing the folder browser counts as cancelling the whole dialog.
                        isOKClicked = false;
                        isCancelled = true;
                        Close();
                    }
                    // Reached after either branch, so a failure reported by createFolderFile still
                    // closes the dialog, with IsCancelled true.
                    Close();
                    return;
                }
            }
            if (isExternalProgramCall)
            {
                // The text box is ignored here. Example: name Wall with last directory C:\Proj
                // gives the folder C:\Proj\Wall and the file C:\Proj\Wall\Wall.belvolio.
                projectName = easyQP.externalCallProjektName;
                string dirName = str + "\\" + easyQP.externalCallProjektName;
                string fileName = dirName + "\\" + easyQP.externalCallProjektName + ".belvolio";
                projectDirName = dirName;
                projectFileName = easyQP.externalCallProjektName + ".belvolio";
                createFolderFile(mainForm.ProjDir, dirName, fileName);
            }
            else
            {
                // Only an empty name typed by the user reaches here. isOKClicked is reset so a
                // later close counts as cancel, and the return keeps the dialog open for a new
                // entry.
                DialogResult dialogResult = MessageBox.Show("Bitte einen Projektnamen eingeben.", "Neues Projekt erstellen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                isOKClicked = false;
                return;
            }
            Close();
        }

        /// <summary>
        /// Expects newProjektDirName to be the project folder and newProjektFileName the full path
        /// of the file inside it. On each reported failure it shows a message, sets isCancelled and
        /// returns before anything is registered.
        /// </summary>
        private void createFolderFile(string projectsPath, string newProjektDirName, string newProjektFileName)
        {
            bool flag = false;
            // A new folder is accepted only if the version management reports the file name as
            // new, and an existing folder is rejected. When easyQP.isExternalCall is set, neither
            // check stops the method and an existing folder is reused.
            if (!System.IO.Directory.Exists(newProjektDirName))
            {
                if (!verV.checkForNewFileName(newProjektFileName) && !easyQP.isExternalCall)
                {
                    DialogResult dialogResult = MessageBox.Show("Dateiname ist schon an anderer Stelle vergeben oder bei der letzten \u00FCberpr\u00FCfung nicht eindeutig gewesen.");
                    isCancelled = true;
                    return;
                }
            }
            else if (!easyQP.isExternalCall)
            {
                MessageBox.Show("Projektordner ist vorhanden!  Name wurde abgelehnt! Ein neuer Name ist erforderlich!");
                isCancelled = true;
                isOKClicked = false;
                return;
            }
            if (System.IO.Directory.Exists(newProjektDirName))
            {
                System.IO.StreamWriter streamWriter = null;
                try
                {
                    // Opening with append set to false creates the file or empties an existing
                    // one. The writer is closed at once, leaving an empty project file.
                    streamWriter = new System.IO.StreamWriter(newProjektFileName, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Die neue Projektdatei " + projectName + " ist nicht nutzbar !\nje Fehler wurde gefunden:" + ex.Message, "Projekt anlegen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    isCancelled = true;
                    return;
                }
                streamWriter.Close();
            }
            else
            {
                // Only the StreamWriter is inside the try, so an exception from CreateDirectory
                // propagates to the caller.
                System.IO.Directory.CreateDirectory(newProjektDirName);
                System.IO.StreamWriter streamWriter = null;
                try
                {
                    streamWriter = new System.IO.StreamWriter(newProjektFileName, false);
                }
                catch (Exception ex)
                {
                    DialogResult dialogResult = MessageBox.Show("Die neue Projektdatei " + projectName + " ist nicht nutzbar !\nje Fehler wurde gefunden:" + ex.Message, "Projekt anlegen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    isCancelled = true;
                    return;
                }
                streamWriter.Close();
            }
            if (flag)
            {
                string str = verV.updateExistingFileEntry(newProjektDirName, projectName + ".belvolio", "BQPOOL");
            }
            else
            {
                // The parent folder is cut at the last backslash, so C:\Proj\Wall gives C:\Proj.
                // That folder becomes the active directory before the entry for Wall.belvolio in
                // the project folder is written.
                int length = newProjektDirName.LastIndexOf("\\");
                string parentDir = newProjektDirName.Substring(0, length);
                verV.updateActiveDirectory(parentDir);
                verV.writeNewProjectEntry(newProjektDirName, projectName + ".belvolio");
            }
        }

        private void bNewProjectCancel_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            Close();
        }

        private void tbNewProject_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Length is checked before the key is added. With 60 characters one more key is still
            // accepted, so typing stops at 61, while backspace always passes this check.
            if (e.KeyChar != '\b' && tbNewProject.Text.Length > 60)
            {
                e.Handled = true;
            }
            else if (char.IsNumber(e.KeyChar) || char.IsControl(e.KeyChar) || (char.IsLetter(e.KeyChar) || e.KeyChar == '_') || (e.KeyChar == '-' || e.KeyChar == ' '))
            {
                // char.IsLetter accepts ß, so it is rejected explicitly. Control characters pass
                // so that editing keys such as backspace keep working.
                if (e.KeyChar == 'ß')
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void CreateProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers the Cancel button, Escape, the title-bar close and any failed OK path alike.
            if (!isOKClicked)
            {
                isCancelled = true;
            }
        }

        private void CreateProject_Load(object sender, EventArgs e)
        {
            canMove = true;
        }

        /// <summary>
        /// Dims the form to half opacity while it is dragged. ResizeEnd, which WinForms also raises
        /// when a move ends, restores full opacity.
        /// </summary>
        private void CreateProject_Move(object sender, EventArgs e)
        {
            if (canMove)
            {
                Opacity = 0.5;
            }
        }

        private void CreateProject_ResizeEnd(object sender, EventArgs e)
        {
            Opacity = 1.0;
        }

        private void CreateProject_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes through FormClosing and therefore counts as a cancel. Return runs the
            // same handler as the OK button.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                EventArgs e1 = new EventArgs();
                bNewProjectOK_Click(bNewProjectOK, e1);
            }
        }
    }
}
