/*
 * Shows each volume cut definition of the current project as a tree, together with the PDF report
 * files found in that definition's report directory, and offers actions to run, edit or remove a
 * definition and to open, delete or merge its reports. LoadData rebuilds the tree from the
 * project's cut list. For each definition it adds a root node and a child node that both carry the
 * definition in Tag, then a directory node, then one node per file in that directory. Focus
 * changes store the focused node and its owning definition in shared fields and pick the
 * right-click menu for that kind of node. The menu handlers and the public Perform methods act on
 * those fields and then call LoadData so the tree shows the new state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using bridaVik.DataStructures;
using bridaVik;
using solsaBex;
using solvino;
using garvotor_Imagemanagement;
using ixritec;

namespace lorsaTra
{
    /// <summary>
    /// The constructor is private, so the control is only reached through the static _Instance
    /// property.
    /// </summary>
    public sealed class xctrlEasyDGMVerschneidungen : DevExpress.XtraEditors.XtraUserControl
    {
        
        /// <summary>
        /// Backing field for _Instance; it stays null until the property is first read.
        /// </summary>
        private static xctrlEasyDGMVerschneidungen _instance;

        
        /// <summary>
        /// Definition that the Perform methods act on; it is set by focus changes and re-resolved
        /// by LoadData after each rebuild.
        /// </summary>
        private dgmCutDefinition CurrentCutDef= null;
        /// <summary>
        /// Right-click menus, one per node kind; treeListDef_FocusedNodeChanged swaps them into
        /// treeListDef.ContextMenu.
        /// </summary>
        private ContextMenu treemenuCUTDEF;
        private ContextMenu treemenuENTRYPATH;
        private ContextMenu treemenuENTRYFILE;

        /// <summary>
        /// Last focused node; the menu handlers inspect its Tag to decide whether they apply.
        /// </summary>
        private TreeListNode CurrentNode = null;

        /// <summary>
        /// Tag for the "PDF Protokolle" node; FilePath holds the report directory that its child
        /// file nodes were listed from.
        /// </summary>
        private class NodeEntryDirectory
        {
            public string NodeName = string.Empty;
            public string FilePath = string.Empty;
            public override string ToString()
            {
                return this.NodeName;
            }
        }

        /// <summary>
        /// Tag for one report file node; FilePath is the full path returned by Directory.GetFiles,
        /// and NodeName is only the file name.
        /// </summary>
        private class NodeEntryFile
        {
            public string NodeName = string.Empty;
            public string FilePath = string.Empty;
            public override string ToString()
            {
                return this.NodeName;
            }
        }

        /// <summary>
        /// Creates the control on first access and returns the same object afterwards.
        /// </summary>
        public static xctrlEasyDGMVerschneidungen _Instance
        {
            get {
                if (_instance == null)
                {
                    _instance = new xctrlEasyDGMVerschneidungen();
                }
                return xctrlEasyDGMVerschneidungen._instance; 
            }
        }

        /// <summary>
        /// Bold variant of the tree font, created once by LoadBoldCellFont and reused for every
        /// styled cell.
        /// </summary>
        Font BoldCellFont = null;

        private xctrlEasyDGMVerschneidungen()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The current definition survives a rebuild only if it is still in the project list. If it
        /// is not, the first list entry is chosen, or null when the list is empty. After
        /// PerformRemoveCurrentCut, for example, the removed entry is no longer found, so the
        /// selection falls back to entry 0.
        /// </summary>
        public void LoadData()
        {
            bool cdefLoaded = false;
            this.treeListDef.Nodes.Clear();
            foreach (dgmCutDefinition cutdef in dgmProjectData._Instance.VolumeCutList)
            {
                this.LoadCutDefinitionData(cutdef);
                if (CurrentCutDef == cutdef)
                {
                    cdefLoaded = true;

                }
            }
            // cdefLoaded can also become true when LoadCutDefinitionData swapped CurrentCutDef to
            // a list entry with the same display name, because that check runs after the call.
            if (!cdefLoaded)
            {
                CurrentCutDef = null;
            }
            if (CurrentCutDef == null)
            {
                if (dgmProjectData._Instance.VolumeCutList.Count>0)
                {
                    this.CurrentCutDef = dgmProjectData._Instance.VolumeCutList[0];

                }
            }
            this.treeListDef.ExpandAll();
        }

        private void LoadCutDefinitionData(dgmCutDefinition cutdef)
        {
            // Points the report tool at this definition's subdirectory of the project base path;
            // GetProjectBasePath then returns that directory for the listing below.
            ReportManagementTool._Instance.SetProjectBasePath(InterfaceProjectManagement.Instance.IF_GetProjectBasePath(), cutdef.GetDirectoryName());
            // Level 0 node labelled with the calculation name. The single value in the array fills
            // the one "Name" column created by InitTreeListLayer.
            TreeListNode rootnode = this.treeListDef.AppendNode(new object[] { cutdef.CalculationName }, null);
            rootnode.Tag = cutdef;
            rootnode.Checked = true;

            // Level 1 node that carries the same definition in Tag; the directory and file
            // handlers climb up to it to find their definition.
            TreeListNode cutnode = this.treeListDef.AppendNode(new object[] { cutdef.GetDisplayName() }, rootnode);
            cutnode.Tag = cutdef;
            cutnode.Checked = true;

            
            // Level 2 node; its FilePath is read here, after SetProjectBasePath, so it names this
            // definition's report directory.
            NodeEntryDirectory nedir = new NodeEntryDirectory();
            nedir.NodeName = "PDF Protokolle";
            nedir.FilePath = ReportManagementTool._Instance.GetProjectBasePath();
            TreeListNode pathnode = this.treeListDef.AppendNode(new object[] { nedir.NodeName }, cutnode);
            pathnode.Tag = nedir;
            pathnode.Checked = true;

            // Every file in the directory is listed, not only PDFs. If the directory is missing or
            // unreadable, the exception is swallowed and the directory node simply has no
            // children.
            try
            {
                string[] entries = Directory.GetFiles(ReportManagementTool._Instance.GetProjectBasePath());
                foreach(string entry in entries )
                {
                    NodeEntryFile nfile = new NodeEntryFile();
                    nfile.FilePath = entry;
                    nfile.NodeName = System.IO.Path.GetFileName(entry);
                    TreeListNode filenodeentry = this.treeListDef.AppendNode(new object[] { nfile.NodeName }, pathnode);
                    filenodeentry.Tag = nfile;
                    filenodeentry.Checked = true;                     

                }
            }
            catch
            {
            }

            // Definitions are matched by display name, not by reference, so a freshly loaded
            // object replaces the old one and its cut node is selected. If several definitions
            // share the name, the last one loaded wins.
            if (CurrentCutDef != null)
            {
                if (cutdef != null)
                {
                    if (CurrentCutDef.GetDisplayName() == cutdef.GetDisplayName())
                    {
                        this.CurrentCutDef = cutdef;
                        cutnode.Selected = true;
                    }
                }
            }
        }

            /// <summary>
            /// Applies only when a directory node is focused; the file paths of all its child
            /// nodes, checked or not, are merged into a report in the directory's path.
            /// </summary>
            public void callConcatenatePDF(object sender, EventArgs e)
        {
            if (CurrentNode == null)
                return;
            if (!(CurrentNode.Tag is NodeEntryDirectory))
                return;
            
            NodeEntryDirectory combinationList = CurrentNode.Tag as NodeEntryDirectory;

            // With no file children, the user gets a message instead of a merge call.
            string[] convert = GetFilenames(CurrentNode);
            if (convert.Length > 0)
            {
                try
                {
                    ReportManagementTool.ConcatenateReportFiles(convert, combinationList.FilePath);
                }
                catch (System.IO.IOException)
                {
                    DialogResult createResult = garvotorMessageBox.ShowMessage("Die Datei ist nicht zugreifbar. Bitte prüfen Sie ob die Datei noch geöffnet ist!", "Fehler");

                }
            }
            else
            {
                MessageBox.Show("Keine PDF-Dateien zum verbinden vorhanden!", "Keine Dateien vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            // The tree is rebuilt even after a failed merge, so the file list matches what is now
            // on disk.
            LoadData();            
        }

        /// <summary>
        /// Does nothing unless a file node is focused.
        /// </summary>
        public void callViewPDF(object sender, EventArgs e)
        {
            if (CurrentNode != null && CurrentNode.Tag is NodeEntryFile)
            {
                ReportManagementTool.ViewPDF(((NodeEntryFile)CurrentNode.Tag).FilePath);
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the focused node's file and rebuilds the tree so the node
        /// disappears.
        /// </summary>
        public void callDeleteSinglePDF(object sender, EventArgs e)
        {
            if (CurrentNode != null && CurrentNode.Tag is NodeEntryFile)
            {
                NodeEntryFile nef = (NodeEntryFile)CurrentNode.Tag;

                if (MessageBox.Show("Sind Sie sicher, dass Sie die den Bericht: " + nef.NodeName + " Löschen wollen?", "Löschen",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ReportManagementTool.RemoveFile(nef.FilePath);
                    this.LoadData();
                }

            }
        }

        /// <summary>
        /// Deletes every file listed under the focused directory node, regardless of check state,
        /// after one confirmation.
        /// </summary>
        public void callDeleteAllPDF(object sender, EventArgs e)
        {
            if (CurrentNode == null)
                return;
            if (!(CurrentNode.Tag is NodeEntryDirectory))
                return;

            NodeEntryDirectory combinationList = CurrentNode.Tag as NodeEntryDirectory;

                if (MessageBox.Show("Sind Sie sicher, dass Sie alle Berichte für: " + combinationList.NodeName + " Löschen wollen?", "Löschen", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ReportManagementTool.RemoveFiles(GetFilenames(CurrentNode));
                    this.LoadData();
                }
        }

        
        /// <summary>
        /// Returns all file paths under the node, ignoring check boxes.
        /// </summary>
        private static string[] GetFilenames(TreeListNode rootnode)
        {
            return GetActiveFilenames(rootnode, false);
        }

        /// <summary>
        /// Looks only at direct children whose Tag is a NodeEntryFile. With checkActiv true,
        /// unchecked children are skipped. A directory node with three file children, one
        /// unchecked, yields three paths with false and two with true.
        /// </summary>
        private static string[] GetActiveFilenames(TreeListNode rootnode, bool checkActiv = true)
        {
            List<string> retval = new List<string>();
            foreach (TreeListNode tn in rootnode.Nodes)
            {
                if (tn.Tag is NodeEntryFile)
                {
                    if (checkActiv)
                    {
                        if (!tn.Checked)
                            continue;
                    }
                    NodeEntryFile nef = (NodeEntryFile)tn.Tag;
                    retval.Add(nef.FilePath);
                }
            }
            return retval.ToArray();
        }
        /// <summary>
        /// Runs the cut for the current definition after confirmation, then rebuilds so that report
        /// files written meanwhile are listed.
        /// </summary>
        public void PerformCalculation()
        {
            if (this.CurrentCutDef != null)
            {
                if (MessageBox.Show("Soll die Berechnungsaufgabe: "
                    + this.CurrentCutDef.GetDisplayName() + " durchgeführt werden?", "Frage",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dgmModuleUI._Instance.PerformHorizonCut(this.CurrentCutDef);
                    this.LoadData();
                }
            }
        }

        /// <summary>
        /// Replaces all columns with a single "Name" column. Because it also clears the nodes, it
        /// has to run before LoadData, as the Load handler does.
        /// </summary>
        public void InitTreeListLayer()
        {

            TreeListColumn column4 = new TreeListColumn();
            column4.Caption = "Name";
            column4.FieldName = "Name";
            column4.Width = 100;
            column4.Name = "treelistColumnname";
            column4.Visible = true;
            column4.VisibleIndex = 1;

            this.treeListDef.Nodes.Clear();
            this.treeListDef.Columns.Clear();
            this.treeListDef.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[]
            {
            column4
            });
        }

        /// <summary>
        /// Builds the directory and file menus, wires their items to the handlers above, then sets
        /// up the column and fills the tree in that order.
        /// </summary>
        private void xctrlEasyDGMVerschneidungen_Load(object sender, EventArgs e)
        {
            this.treemenuCUTDEF = new ContextMenu();
            this.treemenuENTRYPATH = new ContextMenu();

            MenuItem mputz = new MenuItem("PDF-Bericht erstellen");
            mputz.Click += new EventHandler(this.callConcatenatePDF);
            int putzIdx = treemenuENTRYPATH.MenuItems.Add(mputz);

            MenuItem mgotz2 = new MenuItem("Alle PDF löschen");
            mgotz2.Click += new EventHandler(this.callDeleteAllPDF);
            int gotz2Idx = treemenuENTRYPATH.MenuItems.Add(mgotz2);

            this.treemenuENTRYFILE = new ContextMenu();

            MenuItem gmputz = new MenuItem("PDF-Bericht öffnen");
            gmputz.Click += new EventHandler(this.callViewPDF);
            int gputzIdx = treemenuENTRYFILE.MenuItems.Add(gmputz);

            MenuItem gmgotz = new MenuItem("PDF-Bericht löschen");
            gmgotz.Click += new EventHandler(this.callDeleteSinglePDF);            
            int ggotzIdx = treemenuENTRYFILE.MenuItems.Add(gmgotz);

            this.InitTreeListLayer();

            LoadData();
        }

        /// <summary>
        /// Node depth decides the definition: level 0 and 1 nodes carry it directly, a directory
        /// node's parent carries it, and a file node's grandparent carries it. Any exception, for
        /// example from a null node, is swallowed, leaving the earlier state in place.
        /// </summary>
        private void treeListDef_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                this.CurrentNode = e.Node;
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag is bridaVik.DataStructures.dgmCutDefinition)
                    {//Zeigt auf das Dokument in welchem der Eintrag liegt....
                        this.CurrentCutDef = (dgmCutDefinition)e.Node.Tag;
                        this.treeListDef.ContextMenu = this.treemenuCUTDEF;
                    }
                    else
                        if (e.Node.Tag is NodeEntryDirectory)
                    {//Zeigt auf das Dokument in welchem der Eintrag liegt....
                        this.CurrentCutDef = (dgmCutDefinition)e.Node.ParentNode.Tag;
                        this.treeListDef.ContextMenu = this.treemenuENTRYPATH;
                    }
                    else
                        if (e.Node.Tag is NodeEntryFile)
                    {//Zeigt auf das Dokument in welchem der Eintrag liegt....
                        this.CurrentCutDef = (dgmCutDefinition)e.Node.ParentNode.ParentNode.Tag;
                        this.treeListDef.ContextMenu = this.treemenuENTRYFILE;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the parameter dialog for the current definition, with the control for that
        /// definition passed in, and then reloads the tree.
        /// </summary>
        public void PerformEditCurrentCut()
        {
            if (this.CurrentCutDef != null)
            {
                easyDGM.xctrleasyDGMVerschneidung ec = new easyDGM.xctrleasyDGMVerschneidung();
                ec.cutdef = this.CurrentCutDef;
                frmDialog fda = new frmDialog("Parameter des Verschneiden der beiden DGM definieren", false, false, ec,
                    "Starte Verschneidungsvorgang");
                fda.Show();

                this.LoadData();
            }
        }
    
    /// <summary>
    /// Confirms, removes the definition from the project data and rebuilds; LoadData then chooses a
    /// new current definition.
    /// </summary>
    public void PerformRemoveCurrentCut()
        {
            if (CurrentCutDef != null)
            {
                if (MessageBox.Show("Soll die Definition der Verschneidung: " 
                    + this.CurrentCutDef.GetDisplayName() + " entfernt werden?","Frage",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dgmProjectData._Instance.RemoveDefinition(this.CurrentCutDef);
                    this.LoadData();
                }
            }
        }

        /// <summary>
        /// Creates the bold font once; later calls reuse it.
        /// </summary>
        public void LoadBoldCellFont()
        {
            if (this.BoldCellFont == null)
            {
                this.BoldCellFont = new Font(this.treeListDef.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Styles by depth: roots get a translucent green (alpha 60) background and a bold font,
        /// cut nodes get light gray and bold, and deeper nodes get a transparent background with
        /// the normal font.
        /// </summary>
        private void treeListDef_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            this.LoadBoldCellFont();

            if (e.Node.Level == 0)
            {
                e.Appearance.BackColor = Color.FromArgb(60, Color.Green.R, Color.Green.G, Color.Green.B);
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.Font = this.BoldCellFont;

            }
            else if (e.Node.Level == 1)
            {
                e.Appearance.BackColor = Color.LightGray;
                e.Appearance.Font = this.BoldCellFont;

            }
            else
            {
                if (e.Node.Level > 1)
                {
                    e.Appearance.BackColor = Color.Transparent;
                    e.Appearance.ForeColor = Color.Black;
                    e.Appearance.Font = this.treeListDef.Font;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Black;
                    e.Appearance.Font = this.treeListDef.Font;

                }
            }


            // The focus color is applied after the level colors, so it overrides them for the
            // focused node.
            if (e.Node.Focused) e.Appearance.BackColor = Color.FromArgb(101, 179, 58); //Setzt diesen neuen Standard für alle aktiven Knoten.
            if (e.Node.Id == -100000)
            {
                e.Appearance.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Only a root node starts filtering. The operation then sets the visibility of that root
        /// and its whole subtree, and Handled is set at every level so the tree's own filtering
        /// does not run.
        /// </summary>
        private void treeListDef_FilterNode(object sender, FilterNodeEventArgs e)
        {
            TreeListNode node = e.Node;
            int level = node.Level;

            if (level == 0)
            {
                // filtering starts from root level
                var treeList = sender as TreeList;
                // The pattern is the auto-filter row's value in the first column; an empty string
                // is used when any part of that chain is null.
                var pattern = treeList?.Nodes?.AutoFilterNode?.GetValue(treeList.Columns[0])?.ToString() ?? "";

                FilterNodeOperation operation = new FilterNodeOperation(pattern);
                operation.Execute(e.Node);
            }
            // if filtering is handled, set Handled property to true 
            e.Handled = true;

        }

        private void treeListDef_CalcNodeHeight(object sender, CalcNodeHeightEventArgs e)
        {

        }

        /// <summary>
        /// Draws each cell itself: a horizontal gradient from BackColor to BackColor2 of the
        /// appearance set in treeListDef_NodeCellStyle, then the cell text in the tree's font.
        /// </summary>
        private void treeListDef_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            string displaytext = e.CellText;
            string secondarytext = string.Empty;
            
            Font displaytextfont = this.treeListDef.Font;
            Brush mybrushbackground;
            Brush mybrushtext;

            mybrushbackground = e.Cache.GetGradientBrush(e.Bounds, e.Appearance.BackColor, e.Appearance.BackColor2, LinearGradientMode.Horizontal);
            mybrushtext = e.Cache.GetSolidBrush(e.Appearance.ForeColor);
            e.Cache.FillRectangle(mybrushbackground, e.Bounds);

            e.Cache.DrawString(displaytext, displaytextfont, mybrushtext, e.Bounds, e.Appearance.GetStringFormat());

            if (secondarytext.Length > 0)
            {
                SizeF size = e.Cache.CalcTextSize(displaytext, displaytextfont, e.Appearance.GetStringFormat(), 100);
                mybrushtext = e.Cache.GetSolidBrush(System.Drawing.Color.Black);
                Rectangle adderford = new Rectangle(e.Bounds.Location, e.Bounds.Size);
                adderford.Offset((int)size.Width, 0);
                e.Cache.DrawString(" / " + secondarytext, this.treeListDef.Font, mybrushtext, adderford,
                   e.Appearance.GetStringFormat());
            }
            int iconsize = 16;
            if (e.Node.Id == -100000)
            {//Position Iconbereich
                // The 16-pixel image is drawn only in the last visible column, right-aligned and 2
                // pixels below the cell top.
                if (e.Column.VisibleIndex == e.Column.TreeList.VisibleColumns.Count - 1)
                {
                    e.Graphics.DrawImage(Management._Instance.GetImage("legende.png", true, iconsize, iconsize), new Point(e.Bounds.X + e.Bounds.Width - iconsize, e.Bounds.Y + 2));
                }
            }
            // Suppresses the default drawing, which would otherwise paint over the custom cell.
            e.Handled = true;
        }

        /// <summary>
        /// On a right click, shows whichever menu focus last selected at the click position;
        /// nothing happens if none is set.
        /// </summary>
        private void treeListDef_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.treeListDef.ContextMenu?.Show(this.treeListDef, e.Location);
            }
        }

        #region Searchfunctions
        /// <summary>
        /// Shows or hides a root and all of its descendants together, based only on the root's own
        /// cell text.
        /// </summary>
        private class FilterNodeOperation : TreeListOperation
        {
            string pattern;
            public FilterNodeOperation(string _pattern) => pattern = _pattern;
            /// <summary>
            /// An empty pattern matches every root, because Contains("") is true, so everything
            /// becomes visible.
            /// </summary>
            public override void Execute(TreeListNode node)
            {
                if (NodeContainsPattern(node, pattern)) // check if the precise node corresponds to the search pattern
                {
                    bool isVisible = true;

                    node.Visible = isVisible;
                    SetVisibilityChildNodes(isVisible, node);
                }
                else
                {
                    bool isVisible = false;
                    SetVisibilityChildNodes(isVisible, node);
                    node.Visible = isVisible;                     
                }
            }

            /// <summary>
            /// Behandelt die Sichtbarkeit aller Folgenden Knoten.
            /// Ist es wichtig um sicherzustellen, dass dierkt under-Knoten von sich selektierenden Knoten selektiert werden.
            /// </summary>
            /// <param name="visible"></param>
            /// <param name="node"></param>
            private void SetVisibilityChildNodes(bool visible, TreeListNode node)
            {
                if (node.HasChildren)
                {
                    foreach (TreeListNode child in node.Nodes)
                    {
                        child.Visible = visible;
                        if (child.HasChildren)
                            SetVisibilityChildNodes(visible, child);
                    }
                }
            }

            /// <summary>
            /// Matching is a case-sensitive substring test over every column value. With the
            /// pattern "Cut", a root named "Cut A" matches but one named "cut a" does not.
            /// </summary>
            private bool NodeContainsPattern(TreeListNode node, string pattern)
            {
                foreach (TreeListColumn col in node.TreeList.Columns)
                {
                    if (node.GetValue(col).ToString().Contains(pattern)) return true;
                }
                return false;
            }
        }
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the control.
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
        /// Places the tree in a single layout item. The tree is read-only, shows the auto-filter
        /// row but no column headers, grid lines or indicator, and is wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.treeListDef = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.treeListDef);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(372, 521);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // treeListDef
            // 
            this.treeListDef.Location = new System.Drawing.Point(7, 33);
            this.treeListDef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeListDef.MinWidth = 23;
            this.treeListDef.Name = "treeListDef";
            this.treeListDef.OptionsBehavior.AutoNodeHeight = false;
            this.treeListDef.OptionsBehavior.Editable = false;
            this.treeListDef.OptionsFilter.AllowColumnMRUFilterList = false;
            this.treeListDef.OptionsFilter.AllowFilterEditor = false;
            this.treeListDef.OptionsFilter.AllowMRUFilterList = false;
            this.treeListDef.OptionsMenu.ShowExpandCollapseItems = false;
            this.treeListDef.OptionsView.ShowAutoFilterRow = true;
            this.treeListDef.OptionsView.ShowColumns = false;
            this.treeListDef.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.treeListDef.OptionsView.ShowHorzLines = false;
            this.treeListDef.OptionsView.ShowIndicator = false;
            this.treeListDef.OptionsView.ShowVertLines = false;
            this.treeListDef.Size = new System.Drawing.Size(358, 481);
            this.treeListDef.TabIndex = 4;
            this.treeListDef.TreeLevelWidth = 21;
            this.treeListDef.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.treeListDef_FilterNode);
            this.treeListDef.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListDef_NodeCellStyle);
            this.treeListDef.CalcNodeHeight += new DevExpress.XtraTreeList.CalcNodeHeightEventHandler(this.treeListDef_CalcNodeHeight);
            this.treeListDef.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListDef_FocusedNodeChanged);
            this.treeListDef.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListDef_CustomDrawNodeCell);
            this.treeListDef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListDef_MouseDown);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(372, 521);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Berechnungsübersicht (aktuell definierte Verschneidungen)";
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup2.Size = new System.Drawing.Size(370, 519);
            this.layoutControlGroup2.Text = "Berechnungsübersicht (aktuell definierte Geländemodelle)";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeListDef;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(362, 485);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlEasyDGMVerschneidungen
            // 
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlEasyDGMVerschneidungen";
            this.Size = new System.Drawing.Size(372, 521);
            this.Load += new System.EventHandler(this.xctrlEasyDGMVerschneidungen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListDef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        /// <summary>
        /// Tree holding the definition, directory and file nodes.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListDef;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

    }
}
