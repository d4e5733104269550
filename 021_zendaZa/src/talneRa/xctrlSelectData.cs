/*
 * Shows the files of one folder with a given extension in a tree list, lets the user pick one or
 * type a name, and on confirmation turns that name into a full path in _ResultPath and closes the
 * hosting form. SetData only stores the mode, folder, suggested name and extension, and the Load
 * handler reads them, so SetData has to run before the control loads. The isSettingDS flag
 * silences the focus and name-change handlers while the code itself fills in values. In Speichern
 * and Export modes an existing target file needs the user's confirmation.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace talneRa {

    public partial class xctrlSelectData : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// Decides whether the name box is editable (read-only for Laden and Import) and whether an
        /// existing file triggers a confirmation prompt (Speichern and Export).
        /// </summary>
        private solsaBex.garvotor_definition_DataProcessingMode mode;
        /// <summary>
        /// Stays empty on cancel; set only by startFunction once a name passes the check and the
        /// user allows writing.
        /// </summary>
        private string resultPath;
        /// <summary>
        /// While true, focus changes and name edits made by the code itself do not overwrite the
        /// name or run the name check.
        /// </summary>
        private bool isSettingDS;
        public string _DataName {
            get { return this.textEditName.Text; }
            set { this.textEditName.Text = value; }
        }
        public string _ResultPath { get { return this.resultPath; } }

        private string path = "";
        private string fileName = "";
        private string fileExtension = "";
        private List<FileInfo> fileList = new List<FileInfo>();

        public xctrlSelectData() {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the values; they take effect when the Load handler runs.
        /// </summary>
        public void SetData(
            solsaBex.garvotor_definition_DataProcessingMode mode,
            string path, string fileName, string fileExtension) {
            this.mode = mode;
            this.path = path;
            this.fileName = fileName;
            this.fileExtension = fileExtension;
        }

        #region Laden

        /// <summary>
        /// Clears any earlier result, then fills the name box under the guard flag so the suggested
        /// name does not trigger an error display before the user types.
        /// </summary>
        private void xctrlSelectVorlage_Load(object sender, EventArgs e) {

            resultPath = "";

            isSettingDS = true;

            if (mode == solsaBex.garvotor_definition_DataProcessingMode.Laden ||
               mode == solsaBex.garvotor_definition_DataProcessingMode.Import) {
                this.textEditName.Properties.ReadOnly = true;
                this.textEditName.BackColor = System.Drawing.Color.White;
            } else {
                this.textEditName.Properties.ReadOnly = false;
                this._DataName = fileName;
            }

            isSettingDS = false;
            this.textEditPath.Text = path;
            // The OK caption is the mode's enum name, not fixed text.
            this.simpleButtonOK.Text = mode.ToString();

            // The order matters: fileList must be loaded before setDataSourceFiles builds nodes
            // from it, and setOptions clears nodes and columns before they are refilled.
            loadData();
            setOptions(this.treeListFiles);
            setDataSourceFiles();
        }

        /// <summary>
        /// A failed load is swallowed and fileList keeps its previous contents (an empty list at
        /// first), so an unreadable folder shows the "no files" panel.
        /// </summary>
        public void loadData() {
            try {
                this.fileList = SelectData_Funktions.LoadData(this.path, this.fileExtension);
            } catch { }
            switchViewMode();
        }

        #endregion

        /// <summary>
        /// Shows either the tree or the placeholder panel; the designer hides the panel at start.
        /// </summary>
        private void switchViewMode() {
            if (fileList.Count == 0) {
                this.lc_treeListFiles.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_panelControlFiles.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                return;
            }
            this.lc_panelControlFiles.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lc_treeListFiles.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Replaces the designer's state image list with the shared 16-pixel collection and
        /// rebuilds the three columns in the same order as the values appended per node: name,
        /// date, size.
        /// </summary>
        public void setOptions(TreeList treeList) {
            treeList.StateImageList = garvotor_Imagemanagement.Management._Instance._ImageCollection_16;
            treeList.SelectImageList = garvotor_Imagemanagement.Management._Instance._ImageCollection_16;
            treeList.Nodes.Clear();

            #region Spalten
            treeList.Columns.Clear();

            TreeListColumn tlcTextName = new TreeListColumn();
            tlcTextName.Caption = "Name";
            tlcTextName.Width = 280;
            tlcTextName.Visible = true;
            tlcTextName.VisibleIndex = 1;

            TreeListColumn tlcÄnderung = new TreeListColumn();
            tlcÄnderung.Caption = "Änderung";
            tlcÄnderung.Visible = true;
            tlcÄnderung.VisibleIndex = 1;

            TreeListColumn tlcBytes = new TreeListColumn();
            tlcBytes.Caption = "Größe";
            tlcBytes.Visible = true;
            tlcBytes.VisibleIndex = 1;

            treeList.Columns.AddRange(new TreeListColumn[] {
                    tlcTextName,
                    tlcÄnderung,
                    tlcBytes});
            #endregion
        }

        /// <summary>
        /// Every file becomes a top-level node (parent stays null). Its Tag keeps the FileInfo that
        /// the focus handler reads back. The date is shown as year-month-day.
        /// </summary>
        private void setDataSourceFiles() {

            this.isSettingDS = true;
            this.treeListFiles.Nodes.Clear();

            TreeListNode parent = null;

            foreach (FileInfo fi in this.fileList) {

                TreeListNode node = this.treeListFiles.AppendNode(
                    new object[] {
                       fi.Name,
                       fi.LastWriteTime.ToString("yyyy-MM-dd"),
                       SelectData_Funktions.ConvertByteToKBString(fi.Length)
                    },
                    parent);
                node.Tag = fi;
                node.StateImageIndex = 0;
            }

            this.isSettingDS = false;
            // Runs after the guard is lifted, but the focus handler returns on a null node, so no
            // name is filled in.
            this.treeListFiles.FocusedNode = null;
        }

        #region TreeList - Knoten aktualisieren

        /// <summary>
        /// Suggests the focused file's name without its extension, for example "report.xml" with
        /// ".xml" becomes "report"; Replace removes every occurrence of the extension text.
        /// </summary>
        private void treeListFiles_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
            if (this.treeListFiles.FocusedNode == null || isSettingDS) return;

            FileInfo fi = (FileInfo)this.treeListFiles.FocusedNode.Tag;
            this._DataName = fi.Name.Replace(this.fileExtension, "");
        }

        #endregion

        #region Namensprüfung

        /// <summary>
        /// The result is discarded; the call is made for its side effect of setting or clearing the
        /// error text.
        /// </summary>
        private void textEditName_EditValueChanged(object sender, EventArgs e) {
            if (isSettingDS) return;
            bool ok = checkName();
        }

        /// <summary>
        /// CheckFileName supplies the message for an invalid name. An empty name gets a
        /// mode-specific message. A valid name leaves info empty, which clears the shown error.
        /// </summary>
        private bool checkName() {
            bool check = true;

            string info = "";
            if (!talneRa.dataFunctions.CheckFileName(this._DataName, out info)) {
                check = false;
            }
            else if (this._DataName == string.Empty) {
                info = "kein Name angegeben";
                if (mode == solsaBex.garvotor_definition_DataProcessingMode.Laden ||
                    mode == solsaBex.garvotor_definition_DataProcessingMode.Import) {
                    info = "kein Namensvorschlag möglich";
                }
                check = false;
            }
            this.textEditName.ErrorText = info;
            this.textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            return check;
        }

        #endregion

        #region ÖFFNEN - Dateien "Mausdoppelklick oder Taste"

        /// <summary>
        /// Reacts only to a plain left double-click on a cell. Focusing the node first lets the
        /// focus handler copy the file name into the name box before startFunction checks it.
        /// </summary>
        private void treeListFiles_MouseDoubleClick(object sender, MouseEventArgs e) {
            TreeList treeList = sender as TreeList;
            if (e.Button == MouseButtons.Left) {

                if (ModifierKeys == Keys.None) {
                    Point point = treeList.PointToClient(MousePosition);
                    TreeListHitInfo info = treeList.CalcHitInfo(point);
                    if (info.HitInfoType == HitInfoType.Cell) {
                        treeList.FocusedNode = info.Node;
                        startFunction();
                    }
                }
            }
        }

        #endregion

        private void simpleButtonOK_Click(object sender, EventArgs e) {
            startFunction();
        }

        private void startFunction() {
            if (checkName()) {

                // The name is checked as typed but the path is built from its cleaned form plus
                // the extension.
                string file = Path.Combine(this.path, talneRa.dataFunctions.CleanFileName(this._DataName) + this.fileExtension);
                bool hasWritePermission = true;
                if (mode == solsaBex.garvotor_definition_DataProcessingMode.Speichern ||
                    mode == solsaBex.garvotor_definition_DataProcessingMode.Export) {
                    if (File.Exists(file)) {
                        if (MessageBox.Show(
                            talneRa.dataFunctions.CleanFileName(this._DataName) + this.fileExtension +
                            @"
ist bereits vorhanden.

Soll diese Datei bearbeitet werden?",
                            "Hinweis",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                            // Answering No leaves the control open and resultPath unchanged.
                            hasWritePermission = false;
                        }
                    }
                }
                
                if (hasWritePermission) {
                    this.resultPath = file;
                    garvotorForm.CloseForm(this);
                }
            }
        }

        /// <summary>
        /// Closes without setting resultPath, so callers see an empty result.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e) {
            garvotorForm.CloseForm(this);
        }

        #region Funktionen - allgemein

        /// <summary>
        /// Orange with alpha 10 + percent, capped at 255: 50 gives alpha 60. A percent below -10
        /// gives a negative alpha, FromArgb throws, and the catch returns opaque white.
        /// </summary>
        public Color getGrayColorByPercentValue(int percent) {
            try {
                int val = 10 + percent;
                if (val > 255) val = 255;
                Color actBackColor = Color.Orange;
                return System.Drawing.Color.FromArgb(
                    val,
                    actBackColor.R,
                    actBackColor.G,
                    actBackColor.B);
            } catch { }
            return System.Drawing.Color.FromArgb(255, 255, 255);
        }

        #endregion
    }
}
