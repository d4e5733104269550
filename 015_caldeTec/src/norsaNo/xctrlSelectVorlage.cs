/*
 * A control that lets the user pick a template directory to import from, or name a template to
 * export to, below the configured config path. On load it makes sure the config directory exists,
 * loads one DirectoryStructure per subdirectory and fills the left tree with each structure and
 * its nested directories. Focusing a directory fills the right tree with that directory's entries
 * and copies its name into the name box. OK, or a double-click on a directory cell, sets
 * ResultPath and closes the control; Cancel closes it without touching ResultPath. The mode given
 * to the constructor drives the icons, whether the name can be edited, the OK text and how the
 * result path is built.
 */
using torviVik;
using talneRa;
using garvotor_Imagemanagement;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using solsaBex;
using DevExpress.XtraTreeList.Nodes;

namespace norsaNo
{
    public partial class xctrlSelectVorlage : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The mode's name is also the OK button text, because Load assigns it through ToString.
        /// </summary>
        public enum TemplateMode
        {
            Import,
            Export
        }

        #region _Members

        /// <summary>
        /// Filled by LoadData, which appends without clearing it first.
        /// </summary>
        private List<DirectoryStructure> _structureList = new List<DirectoryStructure>();

        private TemplateMode _mode;
        /// <summary>
        /// True while SetDirectoriesDataSource rebuilds the directory tree, so FocusedNodeChanged
        /// does not load files in the middle of the rebuild.
        /// </summary>
        private bool _isLoadingDataSource = false;

        /// <summary>
        /// Load resets it to an empty string; only SetResultPath gives it a path.
        /// </summary>
        private string _resultPath;

        #endregion

        #region _Constructor

        /// <summary>
        /// The mode is stored before SetIcons runs, because SetIcons reads it to pick the OK icon.
        /// </summary>
        public xctrlSelectVorlage(TemplateMode mode)
        {
            InitializeComponent();

            _mode = mode;

            SetIcons();
        }

        #endregion

        #region _Properties

        public string ResultPath
        {
            get { return _resultPath; }
        }

        #endregion

        #region Set Icons

        private void SetIcons()
        {
            string image_name = _mode == TemplateMode.Import ? "download" : "upload";

            simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage(image_name, true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = Management._Instance.GetImage("end", true, 24, 24);
        }

        #endregion

        #region _Methoden

        #region Load_Data

        private void xctrlSelectVorlage_Load(object sender, EventArgs e)
        {
            // Reset here so that closing through Cancel leaves ResultPath empty.
            _resultPath = "";

            // Created if missing, so that GetDirectories in LoadData has a directory to enumerate.
            if (!Directory.Exists(Fachkonzept._Instance._ConfigPath))
            {
                Directory.CreateDirectory(Fachkonzept._Instance._ConfigPath);
            }
            // In Import mode the name box only shows the focused directory's name; in Export mode
            // the user types the template name.
            if (_mode == TemplateMode.Import)
            {
                textEditName.Properties.ReadOnly = true;
                textEditName.BackColor = Color.White;
            }
            else
            {
                textEditName.Properties.ReadOnly = false;
            }

            textEditPath.Text = Fachkonzept._Instance._ConfigPath;
            simpleButtonOK.Text = _mode.ToString();

            // Structures are loaded before the trees are reset and filled from them.
            LoadData();

            InitializeTreeList(treeListDirectories);
            InitializeTreeList(treeListFiles);

            SetDirectoriesDataSource();
        }

        public void LoadData()
        {
            // Only direct subdirectories of the config path are read; a subdirectory for which
            // LoadStructure returns null is dropped.
            DirectoryInfo dir_info = new DirectoryInfo(Fachkonzept._Instance._ConfigPath);

            _structureList.AddRange(
                dir_info.GetDirectories().Select(
                    di => Fachkonzept._Instance.LoadStructure(di.FullName)).Where(s => s != null));
        }

        #endregion

        #region TreeList

        /// <summary>
        /// Resets the tree to one "Name" column, which the single value in each appended node
        /// fills.
        /// </summary>
        public void InitializeTreeList(TreeList treeList)
        {
            treeList.SelectImageList = Management._Instance._ImageCollectionTree;
            treeList.Nodes.Clear();
            treeList.Columns.Clear();

            int colIndex = treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn() { Caption = "Name", VisibleIndex = 0 });
        }

        private void treeList_NodeCellStyle(object sender,
            DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            // Only the focused node gets the green background; all other cells keep the default
            // style.
            if (!e.Node.Focused) return;
            
            e.Appearance.BackColor = Color.FromArgb(101, 179, 58);
        }

        private void treeList_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            TreeListNode node = e.Node;
            // Nodes whose Tag does not implement this interface keep the default image.
            garvotor_interface_node_iconname data = node.Tag as garvotor_interface_node_iconname;

            if (data == null) return;
            e.NodeImageIndex = InterfaceToolTreeListUpdate._Instance.GetImageIndex(data.GetNodeIconName());
        }

        #endregion

        #region DataSource_Directories

        private void SetDirectoriesDataSource()
        {
            _isLoadingDataSource = true;
            
            treeListDirectories.Nodes.Clear();

            AddDirectoryStructuresToTreeList(_structureList, null);

            _isLoadingDataSource = false;

            // Leaves no directory focused, so in Import mode the user must pick one before the
            // name box is filled.
            treeListDirectories.FocusedNode = null;

            if (_mode == TemplateMode.Export)
            {
                // In Export mode the directory named by the current data's hidden name is focused,
                // which in turn fills the name box. If no top-level node matches, the hidden name
                // itself is used as the template name.
                if(!GARVOTOR_Oberbauten._Instance.Data.MainDirectory.HiddenName.Equals(string.Empty))
                {
                    SelectDirectoryByName(GARVOTOR_Oberbauten._Instance.Data.MainDirectory.HiddenName);

                    if (treeListDirectories.FocusedNode == null)
                    {
                        textEditName.Text = GARVOTOR_Oberbauten._Instance.Data.MainDirectory.HiddenName;
                    }
                }
            }
        }

        private void AddDirectoryStructuresToTreeList(IEnumerable<DirectoryStructure> structures, TreeListNode rootNode)
        {
            foreach (DirectoryStructure s in structures)
            {
                // Each structure becomes a top-level node tagged with the structure itself; its
                // directories follow as nested nodes.
                TreeListNode root_node = treeListDirectories.AppendNode(new object[] { s.MainDirectory.Name }, rootNode, s);
                AddDirectoryToTreeList(s.MainDirectory, root_node);
            }
        }

        private void AddDirectoryToTreeList(OberbauDirectory ordner, TreeListNode rootNode)
        {
            foreach (OberbauDirectory subOrdner in ordner.SubDirectories)
            {
                // Each node is tagged with its directory, and the tree nests as deep as
                // SubDirectories does.
                TreeListNode root_node = treeListDirectories.AppendNode(new object[] { subOrdner.Name }, rootNode, subOrdner);
                AddDirectoryToTreeList(subOrdner, root_node);
            }
        }

        private void SelectDirectoryByName(string name)
        {
            TreeListNode node = null;
            // Searches only the top-level nodes and compares names exactly, case-sensitively.
            node = treeListDirectories.Nodes.FirstOrDefault(n =>
            {
                OberbauDirectory ordner = n.GetInternalDirectory();

                if (ordner != null)
                    return ordner.Name.Equals(name);
                else
                    return false;
            });

            if (node == null) return;

            treeListDirectories.FocusedNode = node;
        }

        private void treeListDirectories_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (treeListDirectories.FocusedNode == null) return;
            // if data source not loaded then return, otherwise error when initializing. There is a call to this event for unknown reasons
            if(_isLoadingDataSource) return;

            SetFilesDataSource();
        }

        #endregion

        #region DataSource_Files

        private void SetFilesDataSource()
        {
            treeListFiles.Nodes.Clear();

            // If either lookup yields null, the file list stays empty and the name box keeps its
            // text.
            DirectoryStructure structure = treeListDirectories.FocusedNode.GetParentStructure();
            OberbauDirectory ordner = treeListDirectories.FocusedNode.GetInternalDirectory();

            if (structure == null || ordner == null) return;

            foreach (GARVOTOR_Guid oberbauGuid in ordner.OberbauIdList._InternalList)
            {
                // GUIDs that resolve to no entry in the structure are skipped.
                GARVOTOR_Oberbau oberbau = structure.GetOberbauByGuid(oberbauGuid._InternalGuid);
                if (oberbau != null)
                {
                    treeListFiles.AppendNode(new object[] { oberbau.Name + ".isloberbau" }, null, oberbau);
                }
            }

            // This is the only place that fills the name box in Import mode, so a non-empty name
            // there means a directory is focused.
            textEditName.Text = ordner.Name;
        }

        #endregion

        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            // Once the name is non-empty, the error set by SetResultPath is cleared.
            if (textEditName.Text.Equals(string.Empty)) return;
            textEditName.ErrorText = string.Empty;
        }

        #endregion

        #region _EventHandlers

        private void treeListDirectories_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a plain left double-click counts; any held modifier key cancels it.
            if (e.Button != MouseButtons.Left || Control.ModifierKeys != Keys.None) return;

            TreeList tl = sender as TreeList;
            Point point = tl.PointToClient(Control.MousePosition);

            var info = tl.CalcHitInfo(point);

            // Only a hit on a cell focuses the node and commits, so a double-click on an expand
            // button or on empty space does nothing.
            if (info.HitInfoType == HitInfoType.Cell)
            {
                tl.FocusedNode = info.Node;

                SetResultPath();
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            SetResultPath();
        }

        private void SetResultPath()
        {
            // With an empty name the control stays open and shows an error instead.
            if (textEditName.Text.Equals(string.Empty))
            {
                textEditName.ErrorText = _mode == TemplateMode.Import ? "Name eingeben" : "Vorlagenname eingeben";
                textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            }
            else
            {
                // Import resolves the focused directory against the config path. Export joins the
                // config path with the cleaned name; for example "C:\cfg" and a typed name give
                // "C:\cfg\" followed by the cleaned name.
                _resultPath = _mode == TemplateMode.Import ?
                    treeListDirectories.FocusedNode.GetCompletePath(Fachkonzept._Instance._ConfigPath) :
                    Path.Combine(Fachkonzept._Instance._ConfigPath, dataFunctions.CleanFileName(textEditName.Text));

                garvotorForm.CloseForm(this);
            }
        }

        /// <summary>
        /// Closes without a result, so ResultPath keeps the empty string set in Load.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            garvotorForm.CloseForm(this);
        }

        #endregion
    }
}
