/*
 * A WinForms control for editing two kinds of station range on one profile object: validity
 * ranges, shown as text in a list box, and, for points only, construction station ranges, each of
 * which gets a construction by drag and drop between two tree lists. setDataSource must run first.
 * It stores the object and sets exactly one of currentPoint or currentMacro, which the later
 * handlers depend on. Start and end combos are filled from
 * dynamicCrossProfile._Instance._StationenList, and the add buttons parse their text as doubles.
 * Every change to the model is followed by rebuilding the list or the trees from the object's own
 * collections, so the views never keep state of their own.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using TallaZo;
using garvotor_Imagemanagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace quaveNia
{
    public class xctrlStationRangeAssignment : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Text of the most recently selected list entry, in the form "start - end". The
        /// remove-validity handler parses it back into two numbers.
        /// </summary>
        string rangeString = "";
        /// <summary>
        /// Range whose top-level node has focus in treeListStationRanges. It is null when a
        /// construction child node or no node has focus.
        /// </summary>
        GARVOTOR_ConstructionStationRange currentRange;
        /// <summary>
        /// Set by setDataSource. Its type decides which of currentPoint and currentMacro is
        /// non-null; the other is null.
        /// </summary>
        GARVOTOR_ProfileObject currentObject;
        GARVOTOR_ProfilePoint currentPoint;
        GARVOTOR_ProfileMacro currentMacro;
        /// <summary>
        /// Hit info captured on a plain left-button press in the constructions tree. MouseMove
        /// reads it to decide whether to start a drag.
        /// </summary>
        TreeListHitInfo dragTreeHitInfo = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStationRange;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEndstation;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStartstation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartstation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndstation;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupValidity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRemoveStationRange;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddStationRange;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRemoveValidity;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddValidity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraTreeList.TreeList treeListConstructions;
        private DevExpress.XtraTreeList.TreeList treeListStationRanges;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        public xctrlStationRangeAssignment()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Assigns 24×24 images from the shared image manager. The add buttons share one key and
        /// the remove buttons share another.
        /// </summary>
        private void setIcons()
        {
            simpleButtonAddValidity.Image = Management._Instance.GetImage("cmdAddItem", true, 24, 24);

            simpleButtonRemoveValidity.Image = Management._Instance.GetImage("cmdRemoveItem", true, 24, 24);

            simpleButtonAddStationRange.Image = Management._Instance.GetImage("cmdAddItem", true, 24, 24);

            simpleButtonRemoveStationRange.Image = Management._Instance.GetImage("cmdRemoveItem", true, 24, 24);

            simpleButtonOK.Image = Management._Instance.GetImage("accept", true, 24, 24);
        }

        /// <summary>
        /// Loads the object into the control. It fills both combos with the full station list,
        /// rebuilds the validity list, and shows the station-range group only for a point that
        /// already has construction ranges. For a point with none, or for a macro, the group is
        /// hidden.
        /// </summary>
        public void setDataSource(GARVOTOR_ProfileObject currentObject)
        {
            this.currentObject = currentObject;

            comboBoxEditStartstation.Properties.Items.Clear();
            comboBoxEditStartstation.Properties.Items.AddRange(dynamicCrossProfile._Instance._StationenList);
            comboBoxEditEndstation.Properties.Items.Clear();
            comboBoxEditEndstation.Properties.Items.AddRange(dynamicCrossProfile._Instance._StationenList);

            // The handler is detached while the items are cleared, so clearing does not run it and
            // overwrite rangeString. It is reattached before the new entries are added.
            listBoxControl1.SelectedIndexChanged -= listBoxControl1_SelectedIndexChanged;
            listBoxControl1.Items.Clear();
            listBoxControl1.SelectedIndexChanged += listBoxControl1_SelectedIndexChanged;
            foreach (GARVOTOR_PointStationRange item in currentObject._ListOfPointStationRanges)
            {
                listBoxControl1.Items.Add(item.startStation.ToString() + " - " + item.endStation.ToString());
            }

            // Exact type match, so a subclass of GARVOTOR_ProfilePoint takes the else branch.
            // Anything that is not exactly a point must be a GARVOTOR_ProfileMacro, or the cast
            // throws.
            if (currentObject.GetType().Equals(typeof(GARVOTOR_ProfilePoint)))
            {
                currentPoint = (GARVOTOR_ProfilePoint)currentObject;
                currentMacro = null;
                if (currentPoint._ListOfConstructionStationRanges.Count > 0)
                {
                    layoutControlGroupStationRange.Visibility = LayoutVisibility.Always;
                    setDataSourceTrees();

                }
                else
                    layoutControlGroupStationRange.Visibility = LayoutVisibility.Never;

            }
            else
            {
                layoutControlGroupStationRange.Visibility = LayoutVisibility.Never;
                currentMacro = (GARVOTOR_ProfileMacro)currentObject;
                currentPoint = null;
            }
        }

        /// <summary>
        /// Clears nodes and columns in both trees, then gives each tree one read-only column.
        /// Clearing the columns first keeps repeated calls from stacking duplicate columns.
        /// </summary>
        private void setTreelist()
        {
            // TreeList Stationsbereiche:
            DevExpress.XtraTreeList.Columns.TreeListColumn zuordnungColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            zuordnungColumn.Caption = "Zuordnung";
            zuordnungColumn.FieldName = "Zuordnung";
            zuordnungColumn.Name = "treeListColumnZuordnung";
            zuordnungColumn.Visible = true;
            zuordnungColumn.VisibleIndex = 0;
            zuordnungColumn.OptionsColumn.ReadOnly = true;
            treeListStationRanges.Nodes.Clear();
            treeListStationRanges.Columns.Clear();
            treeListStationRanges.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { zuordnungColumn });

            // TreeList Construction
            DevExpress.XtraTreeList.Columns.TreeListColumn constructionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            constructionColumn.Caption = "Construction";
            constructionColumn.FieldName = "Construction";
            constructionColumn.Name = "treeListColumnConstructions";
            constructionColumn.Visible = true;
            constructionColumn.VisibleIndex = 0;
            constructionColumn.OptionsColumn.ReadOnly = true;
            treeListConstructions.Nodes.Clear();
            treeListConstructions.Columns.Clear();
            treeListConstructions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { constructionColumn });
        }

        /// <summary>
        /// Rebuilds both trees from currentPoint, so it needs a non-null currentPoint. Range nodes
        /// are top level and tagged with the range; an assigned construction becomes a child node
        /// tagged with the construction. The constructions tree is flat, with each node tagged with
        /// its construction.
        /// </summary>
        public void setDataSourceTrees()
        {
            try
            {
                // The handlers are detached so that clearing and appending nodes does not fire
                // focus or drag logic halfway through the rebuild. Detaching first also means the
                // re-add in finally leaves exactly one subscription, even though
                // InitializeComponent already attached them.
                treeListStationRanges.FocusedNodeChanged -= treeListStationRanges_FocusedNodeChanged;
                treeListConstructions.MouseDown -= treeListConstruction_MouseDown;
                treeListConstructions.MouseMove -= treeListConstruction_MouseMove;

                treeListStationRanges.ClearNodes();
                treeListConstructions.ClearNodes();

                setTreelist();
                foreach (var item in currentPoint._ListOfConstructionStationRanges)
                {

                    TreeListNode rangeNode = treeListStationRanges.AppendNode(new object[] { item.startStation.ToString() + " - " + item.endStation.ToString() }, null);
                    rangeNode.Tag = item;
                    if (item.construction != null)
                        treeListStationRanges.AppendNode(new object[] { item.construction._Name }, rangeNode).Tag = item.construction;
                }

                treeListStationRanges.ExpandAll();

                foreach (GARVOTOR_ProfileConstruction item in currentPoint._Constructions)
                {
                    treeListConstructions.AppendNode(new object[] { item._Name }, null).Tag = item;
                }
            }
            finally
            {
                // Runs even if the rebuild throws, so the trees never stay without their handlers.
                treeListStationRanges.FocusedNodeChanged += treeListStationRanges_FocusedNodeChanged;
                treeListConstructions.MouseDown += treeListConstruction_MouseDown;
                treeListConstructions.MouseMove += treeListConstruction_MouseMove;
            }
        }

        /// <summary>
        /// Colours only the top-level range nodes: salmon while no construction is assigned, white
        /// once one is. Child nodes and untagged nodes keep the default style. The check is an
        /// exact type match.
        /// </summary>
        private void treeListStationRanges_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null)
                if (e.Node.Tag.GetType() == typeof(GARVOTOR_ConstructionStationRange))
                {
                    if (((GARVOTOR_ConstructionStationRange)e.Node.Tag).construction == null)
                    {
                        e.Appearance.BackColor = Color.LightSalmon;
                        return;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.White;
                        return;
                    }
                }
        }

        private void treeListConstruction_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press with no modifier keys records hit info. A press with Ctrl or Shift
            // leaves the earlier value in place.
            if (e.Button == MouseButtons.Left && ModifierKeys == Keys.None)
            {
                // Remember the hit info on the mouse down event.
                dragTreeHitInfo = (sender as TreeList).CalcHitInfo(new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// A drag starts only when the press landed on a cell and the cursor has left a DragSize
        /// rectangle centred on the press point. For example, with a 4×4 DragSize and a press at
        /// (100,50), the rectangle spans x 98–101 and y 48–51, so moving to (102,50) starts the
        /// drag. The node's Tag is cast to a construction, which holds for every node of the
        /// constructions tree.
        /// </summary>
        private void treeListConstruction_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (dragTreeHitInfo != null)
                {
                    if (dragTreeHitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                    {
                        Size dragSize = SystemInformation.DragSize;
                        Rectangle dragRect = new Rectangle(new Point(dragTreeHitInfo.MousePoint.X - dragSize.Width / 2,
                            dragTreeHitInfo.MousePoint.Y - dragSize.Height / 2), dragSize);

                        if (!dragRect.Contains(new Point(e.X, e.Y)))
                        {
                            GARVOTOR_ProfileConstruction selectedCar = (GARVOTOR_ProfileConstruction)dragTreeHitInfo.Node.Tag;

                            // Perform drag-and-drop.
                            DragDropEffects dropEffect = (sender as TreeList).DoDragDrop(selectedCar, DragDropEffects.Copy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the screen drop point to client coordinates and finds the cell under it. Only a
        /// top-level range node accepts the construction, replacing any earlier one. A drop on a
        /// construction child node or an untagged node returns without a rebuild. A drop outside
        /// any cell leaves the model as it was but still rebuilds the trees.
        /// </summary>
        private void treeListStationRanges_DragDrop(object sender, DragEventArgs e)
        {
            GARVOTOR_ProfileConstruction selectedCar = (GARVOTOR_ProfileConstruction)e.Data.GetData(typeof(GARVOTOR_ProfileConstruction));
            TreeListNode dropNode = null;
            TreeListHitInfo hitInformation = treeListStationRanges.CalcHitInfo(treeListStationRanges.PointToClient(new Point(e.X, e.Y)));
            if (hitInformation.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
            {
                dropNode = hitInformation.Node;
            }

            if (dropNode != null)
            {
                if (dropNode.Tag != null)
                {
                    if (dropNode.Tag is GARVOTOR_ConstructionStationRange)
                        (dropNode.Tag as GARVOTOR_ConstructionStationRange).construction = selectedCar;
                    else
                        return;
                }
                else
                    return;
            }
            // The rebuild replaces the child node under the target range, and the cell style
            // updates it from salmon to white.
            e.Effect = DragDropEffects.None;
            setDataSourceTrees();
        }

        /// <summary>
        /// Accepts the drag as a copy only when the payload holds a construction, which is what
        /// treeListConstruction_MouseMove supplies. Anything else is refused.
        /// </summary>
        private void treeListStationRanges_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(GARVOTOR_ProfileConstruction)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// OK button. For a point, every construction range must have a construction before the
        /// parent form is closed; one unassigned range shows the message and keeps the control
        /// open. For a macro, currentPoint is null, so the check is skipped and the form closes at
        /// once.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            bool checkValidity = true;
            if (currentPoint != null)
                foreach (GARVOTOR_ConstructionStationRange item in currentPoint._ListOfConstructionStationRanges)
                {
                    if (item.construction == null)
                    {
                        // es ist noch ein Bereich nicht zu weisen
                        checkValidity = false;
                        break;
                    }
                }

            if (!checkValidity)
            {
                DialogResult result = MessageBox.Show("Nicht alle Stationsbereiche sind zugeordnet! Abbrechen?");
                return;
            }
            Functions.CloseParentForm(this, false);
        }

        /// <summary>
        /// Adds a validity range through the object's own check. If either combo text is not a
        /// number, nothing happens and no message appears. When the object refuses, its message is
        /// shown and the list is left as it was; on success the list is rebuilt from the object's
        /// collection.
        /// </summary>
        private void simpleButtonAddValidity_Click(object sender, EventArgs e)
        {
            string errorMessage = "";
            if (double.TryParse(comboBoxEditStartstation.Text.Trim(), out double start))
            {
                if (double.TryParse(comboBoxEditEndstation.Text.Trim(), out double end))
                {
                    if (!currentObject.addPointStationRange(start, end, out errorMessage))
                    {
                        MessageBox.Show(errorMessage);
                        return;
                    }
                    else
                    {
                        this.listBoxControl1.Items.Clear();
                        foreach (GARVOTOR_PointStationRange item in currentObject._ListOfPointStationRanges)
                        {
                            listBoxControl1.Items.Add(item.startStation.ToString() + " - " + item.endStation.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the selected text back into two numbers and removes the first entry whose start
        /// and end equal them exactly. For example, "12.5 - 20" splits into "12.5" and "20". A
        /// match therefore depends on the list text having been produced by the same ToString used
        /// when the list was filled.
        /// </summary>
        private void simpleButtonRemoveValidity_Click(object sender, EventArgs e)
        {
            if (rangeString == "") return;
            int count = 0;
            string[] range = rangeString.Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
            foreach (GARVOTOR_PointStationRange item in currentObject._ListOfPointStationRanges)
            {
                if (item.startStation == double.Parse(range[0].ToString()))
                    if (item.endStation == double.Parse(range[1].ToString()))
                    {
                        currentObject._ListOfPointStationRanges.Remove(item);
                        if (currentObject._ListOfPointStationRanges.Count == 0) simpleButtonRemoveValidity.Enabled = false; else simpleButtonRemoveValidity.Enabled = true;
                        // Rebuilding through setDataSource refreshes the list, the combos, and,
                        // for a point, the trees. The loop stops at the first match, so only one
                        // entry is removed.
                        setDataSource(currentObject);
                        break;
                    }
                count++;
            }
        }

        /// <summary>
        /// Remembers the selected entry's text and enables removal. The Count check skips the empty
        /// list.
        /// </summary>
        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxControl1.Items.Count > 0)
            {
                simpleButtonRemoveValidity.Enabled = true;
                rangeString = listBoxControl1.Items[listBoxControl1.SelectedIndex].ToString();
            }
        }

        /// <summary>
        /// Adds a construction range to currentPoint, which is reachable only while the
        /// station-range group is visible. Both combo texts must parse as numbers. The trees are
        /// then rebuilt from currentPoint's list, so they show whatever the call left there.
        /// </summary>
        private void simpleButtonAddStationRange_Click(object sender, EventArgs e)
        {
            string errorMessage = "";
            if (double.TryParse(comboBoxEditStartstation.Text.Trim(), out double start))
            {
                if (double.TryParse(comboBoxEditEndstation.Text.Trim(), out double end))
                {
                    bool result = currentPoint.addConstructionStationRange(start, end, out errorMessage);
                    setDataSourceTrees();
                }

            }
        }

        /// <summary>
        /// Removes the range tracked by focus. Because focus events are detached during the
        /// rebuild, currentRange and the button state are re-read afterwards from whichever node
        /// ends up focused.
        /// </summary>
        private void simpleButtonRemoveStationRange_Click(object sender, EventArgs e)
        {
            currentPoint._ListOfConstructionStationRanges.Remove(currentRange);
            setDataSourceTrees();
            currentRange = treeListStationRanges.FocusedNode?.Tag as GARVOTOR_ConstructionStationRange;
            simpleButtonRemoveStationRange.Enabled = currentRange != null;
        }

        /// <summary>
        /// Focus on a range node makes it removable. Focus on a construction child node clears
        /// currentRange and disables removal.
        /// </summary>
        private void treeListStationRanges_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (treeListStationRanges.FocusedNode.Tag is GARVOTOR_ConstructionStationRange)
            {
                currentRange = (GARVOTOR_ConstructionStationRange)treeListStationRanges.FocusedNode.Tag;
                simpleButtonRemoveStationRange.Enabled = true;
            }
            else
            {
                simpleButtonRemoveStationRange.Enabled = false;
                currentRange = null;
            }
        }

        /// <summary>
        /// Limits the end combo to stations at or after the chosen start. For example, with
        /// stations 50, 100 and 150 and a start of 100, the end list becomes 100 and 150. The start
        /// text is parsed again for every station compared.
        /// </summary>
        private void comboBoxEditStartstation_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxEditEndstation.Properties.Items.Clear();
            foreach (profileStation item in dynamicCrossProfile._Instance._StationenList)
            {

                if (item._Station >= double.Parse(comboBoxEditStartstation.Text.Trim()))
                {
                    comboBoxEditEndstation.Properties.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Enables both add buttons once both combos hold text. This handler never disables them.
        /// </summary>
        private void comboBoxEditEndstation_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxEditStartstation.Text.Trim() != "")
                if (comboBoxEditEndstation.Text.Trim() != "")
                {
                    simpleButtonAddStationRange.Enabled = true;
                    simpleButtonAddValidity.Enabled = true;
                }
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
        /// Designer layout. The top row holds the start and end combos, followed by the validity
        /// group, the station-range group and the OK button. All four add and remove buttons start
        /// disabled, and only treeListStationRanges accepts drops.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.treeListConstructions = new DevExpress.XtraTreeList.TreeList();
            this.treeListStationRanges = new DevExpress.XtraTreeList.TreeList();
            this.simpleButtonRemoveStationRange = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAddStationRange = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRemoveValidity = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAddValidity = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.comboBoxEditEndstation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditStartstation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupStationRange = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupValidity = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemStartstation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndstation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListConstructions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListStationRanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEndstation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStartstation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStationRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupValidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartstation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndstation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.treeListConstructions);
            this.layoutControl1.Controls.Add(this.treeListStationRanges);
            this.layoutControl1.Controls.Add(this.simpleButtonRemoveStationRange);
            this.layoutControl1.Controls.Add(this.simpleButtonAddStationRange);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.simpleButtonRemoveValidity);
            this.layoutControl1.Controls.Add(this.simpleButtonAddValidity);
            this.layoutControl1.Controls.Add(this.listBoxControl1);
            this.layoutControl1.Controls.Add(this.comboBoxEditEndstation);
            this.layoutControl1.Controls.Add(this.comboBoxEditStartstation);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1084, -831, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(698, 666);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // treeListConstructions
            // 
            this.treeListConstructions.Location = new System.Drawing.Point(351, 397);
            this.treeListConstructions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeListConstructions.MinWidth = 23;
            this.treeListConstructions.Name = "treeListConstructions";
            this.treeListConstructions.OptionsBehavior.Editable = false;
            this.treeListConstructions.Size = new System.Drawing.Size(330, 221);
            this.treeListConstructions.TabIndex = 14;
            this.treeListConstructions.TreeLevelWidth = 21;
            this.treeListConstructions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListConstruction_MouseDown);
            this.treeListConstructions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeListConstruction_MouseMove);
            // 
            // treeListStationRanges
            // 
            this.treeListStationRanges.AllowDrop = true;
            this.treeListStationRanges.Location = new System.Drawing.Point(17, 397);
            this.treeListStationRanges.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeListStationRanges.MinWidth = 23;
            this.treeListStationRanges.Name = "treeListStationRanges";
            this.treeListStationRanges.OptionsBehavior.Editable = false;
            this.treeListStationRanges.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListStationRanges.Size = new System.Drawing.Size(330, 221);
            this.treeListStationRanges.TabIndex = 13;
            this.treeListStationRanges.TreeLevelWidth = 21;
            this.treeListStationRanges.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListStationRanges_NodeCellStyle);
            this.treeListStationRanges.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListStationRanges_FocusedNodeChanged);
            this.treeListStationRanges.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListStationRanges_DragDrop);
            this.treeListStationRanges.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListStationRanges_DragOver);
            // 
            // simpleButtonRemoveStationRange
            // 
            this.simpleButtonRemoveStationRange.Enabled = false;
            this.simpleButtonRemoveStationRange.Location = new System.Drawing.Point(45, 367);
            this.simpleButtonRemoveStationRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonRemoveStationRange.Name = "simpleButtonRemoveStationRange";
            this.simpleButtonRemoveStationRange.Size = new System.Drawing.Size(24, 26);
            this.simpleButtonRemoveStationRange.StyleController = this.layoutControl1;
            this.simpleButtonRemoveStationRange.TabIndex = 12;
            this.simpleButtonRemoveStationRange.Click += new System.EventHandler(this.simpleButtonRemoveStationRange_Click);
            // 
            // simpleButtonAddStationRange
            // 
            this.simpleButtonAddStationRange.Enabled = false;
            this.simpleButtonAddStationRange.Location = new System.Drawing.Point(17, 367);
            this.simpleButtonAddStationRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonAddStationRange.Name = "simpleButtonAddStationRange";
            this.simpleButtonAddStationRange.Size = new System.Drawing.Size(24, 26);
            this.simpleButtonAddStationRange.StyleController = this.layoutControl1;
            this.simpleButtonAddStationRange.TabIndex = 11;
            this.simpleButtonAddStationRange.Click += new System.EventHandler(this.simpleButtonAddStationRange_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 627);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(674, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 15;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButtonRemoveValidity
            // 
            this.simpleButtonRemoveValidity.Enabled = false;
            this.simpleButtonRemoveValidity.Location = new System.Drawing.Point(45, 73);
            this.simpleButtonRemoveValidity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonRemoveValidity.Name = "simpleButtonRemoveValidity";
            this.simpleButtonRemoveValidity.Size = new System.Drawing.Size(24, 26);
            this.simpleButtonRemoveValidity.StyleController = this.layoutControl1;
            this.simpleButtonRemoveValidity.TabIndex = 10;
            this.simpleButtonRemoveValidity.Click += new System.EventHandler(this.simpleButtonRemoveValidity_Click);
            // 
            // simpleButtonAddValidity
            // 
            this.simpleButtonAddValidity.Enabled = false;
            this.simpleButtonAddValidity.Location = new System.Drawing.Point(17, 73);
            this.simpleButtonAddValidity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonAddValidity.Name = "simpleButtonAddValidity";
            this.simpleButtonAddValidity.Size = new System.Drawing.Size(24, 26);
            this.simpleButtonAddValidity.StyleController = this.layoutControl1;
            this.simpleButtonAddValidity.TabIndex = 9;
            this.simpleButtonAddValidity.Click += new System.EventHandler(this.simpleButtonAddValidity_Click);
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.Location = new System.Drawing.Point(17, 103);
            this.listBoxControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.Size = new System.Drawing.Size(664, 224);
            this.listBoxControl1.StyleController = this.layoutControl1;
            this.listBoxControl1.TabIndex = 8;
            this.listBoxControl1.SelectedIndexChanged += new System.EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // comboBoxEditEndstation
            // 
            this.comboBoxEditEndstation.Location = new System.Drawing.Point(420, 12);
            this.comboBoxEditEndstation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditEndstation.Name = "comboBoxEditEndstation";
            this.comboBoxEditEndstation.Properties.AutoHeight = false;
            this.comboBoxEditEndstation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditEndstation.Size = new System.Drawing.Size(266, 26);
            this.comboBoxEditEndstation.StyleController = this.layoutControl1;
            this.comboBoxEditEndstation.TabIndex = 7;
            this.comboBoxEditEndstation.SelectedValueChanged += new System.EventHandler(this.comboBoxEditEndstation_SelectedValueChanged);
            // 
            // comboBoxEditStartstation
            // 
            this.comboBoxEditStartstation.Location = new System.Drawing.Point(81, 12);
            this.comboBoxEditStartstation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditStartstation.Name = "comboBoxEditStartstation";
            this.comboBoxEditStartstation.Properties.AutoHeight = false;
            this.comboBoxEditStartstation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStartstation.Size = new System.Drawing.Size(266, 26);
            this.comboBoxEditStartstation.StyleController = this.layoutControl1;
            this.comboBoxEditStartstation.TabIndex = 6;
            this.comboBoxEditStartstation.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditStartstation_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupStationRange,
            this.layoutControlGroupValidity,
            this.layoutControlItemStartstation,
            this.layoutControlItemEndstation,
            this.layoutControlItem8});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(698, 666);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupStationRange
            // 
            this.layoutControlGroupStationRange.CustomizationFormText = "Stationsbereiche";
            this.layoutControlGroupStationRange.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroupStationRange.Location = new System.Drawing.Point(0, 324);
            this.layoutControlGroupStationRange.Name = "layoutControlGroupStationRange";
            this.layoutControlGroupStationRange.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupStationRange.Size = new System.Drawing.Size(678, 291);
            this.layoutControlGroupStationRange.Text = "Stationsbereiche";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonAddStationRange;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(28, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButtonRemoveStationRange;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(28, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(28, 30);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(56, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(612, 30);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeListStationRanges;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(334, 225);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.treeListConstructions;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(334, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(334, 225);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroupValidity
            // 
            this.layoutControlGroupValidity.CustomizationFormText = "Gültigkeitsbereiche";
            this.layoutControlGroupValidity.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1});
            this.layoutControlGroupValidity.Location = new System.Drawing.Point(0, 30);
            this.layoutControlGroupValidity.Name = "layoutControlGroupValidity";
            this.layoutControlGroupValidity.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupValidity.Size = new System.Drawing.Size(678, 294);
            this.layoutControlGroupValidity.Text = "Gültigkeitsbereiche";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.listBoxControl1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(63, 5);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(668, 228);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonAddValidity;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(28, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonRemoveValidity;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(28, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(28, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(56, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(612, 30);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemStartstation
            // 
            this.layoutControlItemStartstation.Control = this.comboBoxEditStartstation;
            this.layoutControlItemStartstation.CustomizationFormText = "Startstation";
            this.layoutControlItemStartstation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemStartstation.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItemStartstation.MinSize = new System.Drawing.Size(134, 30);
            this.layoutControlItemStartstation.Name = "layoutControlItemStartstation";
            this.layoutControlItemStartstation.Size = new System.Drawing.Size(339, 30);
            this.layoutControlItemStartstation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemStartstation.Text = "Startstation";
            this.layoutControlItemStartstation.TextSize = new System.Drawing.Size(66, 16);
            // 
            // layoutControlItemEndstation
            // 
            this.layoutControlItemEndstation.Control = this.comboBoxEditEndstation;
            this.layoutControlItemEndstation.CustomizationFormText = "Endstation";
            this.layoutControlItemEndstation.Location = new System.Drawing.Point(339, 0);
            this.layoutControlItemEndstation.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItemEndstation.MinSize = new System.Drawing.Size(134, 30);
            this.layoutControlItemEndstation.Name = "layoutControlItemEndstation";
            this.layoutControlItemEndstation.Size = new System.Drawing.Size(339, 30);
            this.layoutControlItemEndstation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemEndstation.Text = "Endstation";
            this.layoutControlItemEndstation.TextSize = new System.Drawing.Size(66, 16);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButtonOK;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 615);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(678, 31);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // xctrlStationRangeAssignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlStationRangeAssignment";
            this.Size = new System.Drawing.Size(698, 666);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListConstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListStationRanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEndstation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStartstation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStationRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupValidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartstation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndstation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
