/*
 * Shows cost carrier groups and cost carriers from the shared
 * sytaTec.Kostentraeger._Instance._KostentraegerBasis list in two tree lists, and lets the user
 * assign a carrier to a group with a percentage. The group tree has one top-level row per Gruppe
 * and one child row per Zuweisung. The carrier tree lists each Traeger not yet allocated to the
 * focused group. Each row's Tag holds its model object, and the selection properties, the assign
 * button and the cell-edit handlers all read it to decide what to change. Loading calls
 * setDataSource, which must add the columns before any synchronize method adds rows positionally.
 * Every model change ends by rebuilding the trees from the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace pelveNo
{
    public partial class xctrlKostentraeger : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// InitializeComponent has to run first, because setIcons writes to the button it creates.
        /// </summary>
        public xctrlKostentraeger()
        {
            InitializeComponent();
            setIcons();
        }
        private void setIcons()
        {
            // The button image comes from the image manager singleton at 24 by 24 pixels.
            but_KostentraegerZuweisen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_dot", true, 24, 24);
        }
        #region Properties
        /// <summary>
        /// Resolves through getSelectedKostentraegergruppeNode, so focusing an allocated carrier
        /// row still yields the group above it; null when nothing suitable is focused.
        /// </summary>
        public sytaTec.Kostentraeger.Gruppe _SelectedKostentraegerGruppe
        {
            get
            {
                if(getSelectedKostentraegergruppeNode() != null)
                {
                    if (getSelectedKostentraegergruppeNode().Tag is sytaTec.Kostentraeger.Gruppe)
                    {
                        return getSelectedKostentraegergruppeNode().Tag as sytaTec.Kostentraeger.Gruppe;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Reads only the carrier tree; null when nothing is focused there or the focused row's Tag
        /// is not a Traeger.
        /// </summary>
        public sytaTec.Kostentraeger.Traeger _SelectedKostentraeger
        {
            get
            {
                if (getSelectedKostentraegerNode() != null)
                {
                    if (getSelectedKostentraegerNode().Tag is sytaTec.Kostentraeger.Traeger)
                    {
                        return getSelectedKostentraegerNode().Tag as sytaTec.Kostentraeger.Traeger;
                    }
                }
                return null;
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Builds new column objects on every call, then clears the rows and columns of both trees
        /// before filling them again, so it can be called repeatedly without piling up columns.
        /// </summary>
        public void setDataSource()
        {
            {
                // One color picker repository item is shared by both Farbe columns, so both trees
                // edit colors the same way.
                DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit rep_colorPicker = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
                // treeListC[0] --> Kostentraeger
                DevExpress.XtraTreeList.Columns.TreeListColumn column_Kostentraegergruppe_Name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                column_Kostentraegergruppe_Name.Caption = "Name";
                column_Kostentraegergruppe_Name.FieldName = "Name";
                column_Kostentraegergruppe_Name.MinWidth = 130;
                column_Kostentraegergruppe_Name.Name = "columnKostentraegergruppe_Name";
                column_Kostentraegergruppe_Name.Visible = true;
                column_Kostentraegergruppe_Name.VisibleIndex = 1;

                DevExpress.XtraTreeList.Columns.TreeListColumn column_Kostentraegergruppe_Farbe = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                column_Kostentraegergruppe_Farbe.Caption = "Farbe";
                column_Kostentraegergruppe_Farbe.FieldName = "Farbe";
                column_Kostentraegergruppe_Farbe.MinWidth = 40;
                column_Kostentraegergruppe_Farbe.Name = "columnKostentraegergruppe_Farbe";
                column_Kostentraegergruppe_Farbe.Visible = true;
                column_Kostentraegergruppe_Farbe.VisibleIndex = 2;
                column_Kostentraegergruppe_Farbe.ColumnEdit = rep_colorPicker;

                // treeListC[1] --> Kostentraeger in Kostentraegergrupppe
                DevExpress.XtraTreeList.Columns.TreeListColumn column_Kostentraegerallocated_Name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                column_Kostentraegerallocated_Name.Caption = "Name";
                column_Kostentraegerallocated_Name.FieldName = "Name";
                column_Kostentraegerallocated_Name.MinWidth = 130;
                column_Kostentraegerallocated_Name.Name = "columnKostentraegerallocated_Name";
                column_Kostentraegerallocated_Name.Visible = true;
                column_Kostentraegerallocated_Name.VisibleIndex = 1;

                DevExpress.XtraTreeList.Columns.TreeListColumn column_Kostentraegerallocated_Farbe = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                column_Kostentraegerallocated_Farbe.Caption = "Farbe";
                column_Kostentraegerallocated_Farbe.FieldName = "Farbe";
                column_Kostentraegerallocated_Farbe.Width = 40;
                column_Kostentraegerallocated_Farbe.OptionsColumn.FixedWidth = true;
                column_Kostentraegerallocated_Farbe.Name = "columnKostentraegerallocated_Farbe";
                column_Kostentraegerallocated_Farbe.Visible = true;
                column_Kostentraegerallocated_Farbe.VisibleIndex = 2;
                column_Kostentraegerallocated_Farbe.ColumnEdit = rep_colorPicker;

                DevExpress.XtraTreeList.Columns.TreeListColumn column_Kostentraegerallocated_Prozent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                // The edit handlers switch on the column Caption ("Name", "Farbe", "%"), so
                // renaming a caption silently stops that column's edits from reaching the model.
                column_Kostentraegerallocated_Prozent.Caption = "%";
                column_Kostentraegerallocated_Prozent.FieldName = "%";
                column_Kostentraegerallocated_Prozent.Width = 50;
                column_Kostentraegerallocated_Prozent.OptionsColumn.FixedWidth = true;
                column_Kostentraegerallocated_Prozent.Name = "columnKostentraegerallocated_Prozent";
                column_Kostentraegerallocated_Prozent.Visible = true;
                column_Kostentraegerallocated_Prozent.VisibleIndex = 3;

                // Rows are cleared before the columns because rows added later are positional
                // arrays that must match the new column order.
                treeList_Kostentraegergruppe.Nodes.Clear();
                treeList_Kostentraeger.Nodes.Clear();

                treeList_Kostentraegergruppe.Columns.Clear();
                treeList_Kostentraeger.Columns.Clear();
                // Go by these AddRange calls, not by the variable names: the group tree gets Name,
                // Farbe and %, and the carrier tree gets Name and Farbe.
                treeList_Kostentraegergruppe.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { column_Kostentraegerallocated_Name, column_Kostentraegerallocated_Farbe,column_Kostentraegerallocated_Prozent});
                treeList_Kostentraeger.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { column_Kostentraegergruppe_Name, column_Kostentraegergruppe_Farbe });
                // Fills the group tree, which in turn fills the carrier tree.
                synchronizeKostentraegerGruppenTreeList();
            }
            
        }
        /// <summary>
        /// Rebuilds the group tree from the model and then the carrier tree. Expand states are
        /// saved by the Name column before clearing and restored after the rows exist again, so
        /// rows are matched by name. The carrier list is filtered by whichever group node is
        /// focused at that moment.
        /// </summary>
        public void synchronizeKostentraegerGruppenTreeList()
        {
            Functions._Instance.saveNodeStates(treeList_Kostentraegergruppe.Nodes, "Name", true);
            // The focused node reference is captured before Nodes.Clear so focus can be set back
            // after the rebuild.
            DevExpress.XtraTreeList.Nodes.TreeListNode nodeFocused = null;
            if (treeList_Kostentraegergruppe.FocusedNode != null)
            {
                nodeFocused = treeList_Kostentraegergruppe.FocusedNode;
            }
            treeList_Kostentraegergruppe.Nodes.Clear();
            DevExpress.XtraTreeList.Nodes.TreeListNodes nodes_Kostentraegergruppe = new DevExpress.XtraTreeList.Nodes.TreeListNodes(treeList_Kostentraegergruppe);

            foreach (sytaTec.Kostentraeger.Basis basis in sytaTec.Kostentraeger._Instance._KostentraegerBasis)
            {
                // Exact type comparison: only objects whose runtime type is Gruppe itself become
                // group rows.
                if (basis.GetType() == typeof(sytaTec.Kostentraeger.Gruppe))
                {
                    sytaTec.Kostentraeger.Gruppe gruppe = (sytaTec.Kostentraeger.Gruppe)basis;
                    // The group's third cell is the allocated share, derived as 100 minus
                    // getRestPercent; a rest of 30 shows 70.
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList_Kostentraegergruppe.Nodes.Add(new object[] { gruppe.Name, gruppe.Farbe, (100 - gruppe.getRestPercent()) });
                    node.Tag = gruppe;
                    // Each allocation with a non-null _Traeger becomes a child row showing that
                    // carrier's name, color and its own percentage. Allocations without a carrier
                    // are skipped.
                    foreach (sytaTec.Kostentraeger.Zuweisung zuweisung in gruppe._Zuweisungen)
                    {
                        sytaTec.Kostentraeger.Zuweisung zuweis = zuweisung;
                        if (zuweis._Traeger != null)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode node_child = node.Nodes.Add(new object[] { zuweis._Traeger.Name, zuweis._Traeger.Farbe, zuweis._Prozent });
                            node_child.Tag = zuweis._Traeger;
                        }
                    }
                }
            }
            // The carrier tree depends on the group selection, so it is rebuilt together with the
            // group tree.
            synchronizeKostentraegerTreeList();
            Functions._Instance.loadNodeStates(treeList_Kostentraegergruppe.Nodes, "Name");
            if (nodeFocused != null)
            {
                treeList_Kostentraegergruppe.SetFocusedNode(nodeFocused);
            }
        }
        /// <summary>
        /// Lists every object whose runtime type is exactly Traeger. When a group is selected,
        /// carriers already allocated to it are left out, so one carrier is not offered twice to
        /// the same group. With no group selected, all carriers are listed.
        /// </summary>
        public void synchronizeKostentraegerTreeList()
        {
            treeList_Kostentraeger.Nodes.Clear();
            foreach (sytaTec.Kostentraeger.Basis basis in sytaTec.Kostentraeger._Instance._KostentraegerBasis)
            {
                if (basis.GetType() == typeof(sytaTec.Kostentraeger.Traeger))
                {

                    sytaTec.Kostentraeger.Traeger traeger = (sytaTec.Kostentraeger.Traeger)basis;
                    // The property is evaluated anew for each carrier, each time reading the
                    // current focus of the group tree.
                    if (_SelectedKostentraegerGruppe != null)
                    {
                        if (!_SelectedKostentraegerGruppe.getAllocatedTraeger().Contains(traeger))
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList_Kostentraeger.Nodes.Add(new object[] { traeger.Name, traeger.Farbe });
                            node.Tag = traeger;
                        }
                    }
                    else
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList_Kostentraeger.Nodes.Add(new object[] { traeger.Name, traeger.Farbe });
                        node.Tag = traeger;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the focused group row. For a focused child row tagged Traeger it climbs to the
        /// parent and returns that if it is tagged Gruppe. Returns null otherwise.
        /// </summary>
        DevExpress.XtraTreeList.Nodes.TreeListNode getSelectedKostentraegergruppeNode()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
            if (treeList_Kostentraegergruppe.FocusedNode != null)
            {
                if (treeList_Kostentraegergruppe.FocusedNode.Tag is sytaTec.Kostentraeger.Gruppe)
                {
                    node = treeList_Kostentraegergruppe.FocusedNode;
                }
                else if (treeList_Kostentraegergruppe.FocusedNode.Tag is sytaTec.Kostentraeger.Traeger)
                {
                    if (treeList_Kostentraegergruppe.FocusedNode.ParentNode.Tag is sytaTec.Kostentraeger.Gruppe)
                    {
                        node = treeList_Kostentraegergruppe.FocusedNode.ParentNode;
                    }
                }
            }
            return node;
        }
        /// <summary>
        /// Unlike the group lookup, this does not climb, because the carrier tree is built flat.
        /// </summary>
        DevExpress.XtraTreeList.Nodes.TreeListNode getSelectedKostentraegerNode()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
            if (treeList_Kostentraeger.FocusedNode != null)
            {
                if (treeList_Kostentraeger.FocusedNode.Tag is sytaTec.Kostentraeger.Traeger)
                {
                    node = treeList_Kostentraeger.FocusedNode;
                }
            }
            return node;
        }
        /// <summary>
        /// First, when a group is selected, writes its remaining percentage into tb_Prozent and
        /// enables or disables the input and the button by whether anything is left. The check
        /// after that decides the button's final state in all cases.
        /// </summary>
        public void setControlsMode()
        {
            if (getSelectedKostentraegergruppeNode() != null)
            {
                // Prefills the input with the whole remaining percentage, so assigning without
                // editing uses up the rest; a rest of 25 puts "25" in the box.
                tb_Prozent.Text = _SelectedKostentraegerGruppe.getRestPercent().ToString();
                if (_SelectedKostentraegerGruppe.getRestPercent() == 0)
                {
                    //Kostentraegergruppe nicht zuweisbar
                    but_KostentraegerZuweisen.Enabled = false;
                    tb_Prozent.Enabled = false;
                }
                else
                {
                    tb_Prozent.Enabled = true;

                    but_KostentraegerZuweisen.Enabled = true;
                }
            }
            // The button stays enabled only if the text, with "%" removed and trimmed, parses to a
            // non-zero integer and both trees have rows. "25" passes; "0", "abc" or an empty
            // carrier tree disables it. Without a selected group the existing text is tested
            // unchanged.
            int prozent = 0;
            if (!Int32.TryParse(tb_Prozent.Text.Replace("%", "").Trim(), out prozent) || prozent == 0 || treeList_Kostentraeger.Nodes.Count == 0 || treeList_Kostentraegergruppe.Nodes.Count == 0)
            {
                but_KostentraegerZuweisen.Enabled = false;
                return;
            }
            else
                but_KostentraegerZuweisen.Enabled = true;
        }
        #endregion

        #region Events
        /// <summary>
        /// The trees stay empty until the control is loaded.
        /// </summary>
        private void xctrlKostentraeger_Load(object sender, EventArgs e)
        {
            setDataSource();

        }
        /// <summary>
        /// A different group changes which carriers are still free and how much percentage is left,
        /// so both are recomputed.
        /// </summary>
        private void treeList_Kostentraegergruppe_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            synchronizeKostentraegerTreeList();
            setControlsMode();
        }

        /// <summary>
        /// Assigns the selected carrier to the selected group with the percentage from tb_Prozent.
        /// It proceeds only if both are selected and the number parses and does not exceed the
        /// group's remaining percentage. With a rest of 40, entering 30 is added, and entering 50
        /// shows the information box and changes nothing. Every rejected case shows the same
        /// message.
        /// </summary>
        private void but_KostentraegerZuweisen_Click(object sender, EventArgs e)
        {
            int prozent = 0;
            DevExpress.XtraTreeList.Nodes.TreeListNode nodeFocused = null;
            if (treeList_Kostentraegergruppe.FocusedNode != null)
            {
                nodeFocused = treeList_Kostentraegergruppe.FocusedNode;
            }
            if ((_SelectedKostentraegerGruppe != null) && (_SelectedKostentraeger != null))
            {
                if (Int32.TryParse(tb_Prozent.Text.Replace("%", "").Trim(), out prozent))
                {
                    if (prozent <= _SelectedKostentraegerGruppe.getRestPercent())
                    {
                        sytaTec.Kostentraeger.Zuweisung zuweis = new sytaTec.Kostentraeger.Zuweisung();
                        zuweis._Traeger = _SelectedKostentraeger;
                        zuweis._Prozent = prozent;
                        // The allocation is added straight to the group's list. Repeats are held
                        // back only by the carrier tree hiding carriers the group already has.
                        _SelectedKostentraegerGruppe._Zuweisungen.Add(zuweis);
                        // The rebuild makes the new child row appear and removes the carrier from
                        // the free list; setControlsMode then prefills the new remainder.
                        synchronizeKostentraegerGruppenTreeList();
                        setControlsMode();
                        
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Der zuzuweisende Prozentsatz ist größer als der 100% abzüglich aller bisher zugewiesener Träger.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Der zuzuweisende Prozentsatz ist größer als der 100% abzüglich aller bisher zugewiesener Träger.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                DialogResult dr = MessageBox.Show("Der zuzuweisende Prozentsatz ist größer als der 100% abzüglich aller bisher zugewiesener Träger.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Runs on every path, restoring focus to the group-tree node captured at the start.
            treeList_Kostentraegergruppe.SetFocusedNode(nodeFocused);
        }

        /// <summary>
        /// The button depends on a carrier being focused, so its state is recomputed.
        /// </summary>
        private void treeList_Kostentraeger_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            setControlsMode();
        }
        #endregion

        /// <summary>
        /// Writes committed edits from the group tree back to the model, chosen by the row's Tag
        /// and the column caption. For a group row, "%" is derived, so the cell is reset to 100
        /// minus the rest. For a carrier child row, the parent group is used for percentage
        /// bookkeeping.
        /// </summary>
        private void treeList_Kostentraegergruppe_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (e.Node.Tag is sytaTec.Kostentraeger.Gruppe)
            {
                sytaTec.Kostentraeger.Gruppe group = e.Node.Tag as sytaTec.Kostentraeger.Gruppe;
                switch (e.Column.Caption)
                {
                    case "Name":
                        group.Name = e.Value.ToString();
                        break;
                    case "Farbe":
                        group.Farbe = (Color)e.Value;
                        break;
                    case "%":
                        e.Node.SetValue("columnKostentraegerallocated_Prozent", (100 - group.getRestPercent()));
                        break;
                }
            }
            else if (e.Node.Tag is sytaTec.Kostentraeger.Traeger)
            {
                sytaTec.Kostentraeger.Traeger traeger = e.Node.Tag as sytaTec.Kostentraeger.Traeger;
                sytaTec.Kostentraeger.Gruppe group = e.Node.ParentNode.Tag as sytaTec.Kostentraeger.Gruppe;
                switch (e.Column.Caption)
                {
                    case "Name":
                        //Name
                        traeger.Name = e.Value.ToString();
                        break;
                    case "Farbe":
                        //Farbe
                        traeger.Farbe = (Color)e.Value;
                        break;
                    case "%":
                        //Prozent
                        int prozent_pre = group.getPercentFromAllocatedKostentraeger(traeger);
                        int prozent_new = 0;
                        // Only integers from 1 to 100 are applied; other input leaves the model as
                        // it was.
                        if (Int32.TryParse(e.Value.ToString(), out prozent_new) && (prozent_new > 0) && (prozent_new <= 100))
                        {
                            group.setPercentToAllocatedKostentraeger(prozent_new, traeger);
                            // A negative rest means the group's allocations now exceed the total,
                            // so the previous share is restored. For example, if a change to 30
                            // makes the rest -10, the old value comes back.
                            if (group.getRestPercent() < 0)
                            {
                                group.setPercentToAllocatedKostentraeger(prozent_pre, traeger);
                            }
                        }
                        break;
                }
                    
            }
            // The rebuild discards whatever the cell shows and redraws from the model, so rejected
            // or reverted values disappear and group totals are recomputed.
            synchronizeKostentraegerGruppenTreeList();
        }

        /// <summary>
        /// Validates the percentage input and sets the button state. Both a group and a carrier
        /// must be selected. The valid range is 1 to the group's remaining percentage, or 1 to 100
        /// if no group is found; otherwise an error icon is shown on the box. With a rest of 25,
        /// "30" is flagged with the text "1% und 25%".
        /// </summary>
        private void tb_Prozent_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Old errors are cleared first, so only the result of this check is shown.
            dxErrorProvider1.ClearErrors();
            if((getSelectedKostentraegergruppeNode() == null) || (getSelectedKostentraegerNode() == null))
            {
                but_KostentraegerZuweisen.Enabled = false;
                return;
            }
            if (tb_Prozent.Enabled)
            {
                int wert = 0;
                // The button is disabled up front and is enabled again only on paths that pass
                // every check.
                but_KostentraegerZuweisen.Enabled = false;
                if (Int32.TryParse(tb_Prozent.Text, out wert))
                {
                    if (_SelectedKostentraegerGruppe != null)
                    {
                        if ((wert <= 0) || wert > _SelectedKostentraegerGruppe.getRestPercent())
                        {
                            dxErrorProvider1.SetError(tb_Prozent, "Der Wert muss zwischen 1% und " + _SelectedKostentraegerGruppe.getRestPercent().ToString() + "% liegen.");
                            return;
                        }
                    }
                    if ((wert <= 0) || wert > 100)
                    {
                        dxErrorProvider1.SetError(tb_Prozent, "Der Wert muss zwischen 1% und 100% liegen.");
                        return;
                    }
                    but_KostentraegerZuweisen.Enabled = true;
                }
                else
                {
                    // After a failed parse wert is still 0, so when a group is selected this range
                    // check reports an error.
                    if (_SelectedKostentraegerGruppe != null)
                    {
                        if ((wert <= 0) || wert > _SelectedKostentraegerGruppe.getRestPercent())
                        {
                            dxErrorProvider1.SetError(tb_Prozent, "Der Wert muss zwischen 1% und " + _SelectedKostentraegerGruppe.getRestPercent().ToString() + "% liegen.");
                            return;
                        }
                    }
                    but_KostentraegerZuweisen.Enabled = true;
                }
            }
            
        }

        /// <summary>
        /// Runs while a cell is still being edited. Color changes are written to the model at once,
        /// so the picker's choice reaches the object before it is committed. Name changes wait for
        /// CellValueChanged.
        /// </summary>
        private void treeList_Kostentraegergruppe_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (e.Node.Tag is sytaTec.Kostentraeger.Gruppe)
            {
                sytaTec.Kostentraeger.Gruppe group = e.Node.Tag as sytaTec.Kostentraeger.Gruppe;
                switch (e.Column.Caption)
                {
                    case "Name":
                        break;
                    case "Farbe":
                        group.Farbe = (Color)e.Value;
                        break;
                    case "%":

                        break;
                }
            }
            else if (e.Node.Tag is sytaTec.Kostentraeger.Traeger)
            {
                sytaTec.Kostentraeger.Traeger traeger = e.Node.Tag as sytaTec.Kostentraeger.Traeger;
                object objparent = e.Node.ParentNode.Tag;
                switch (e.Column.Caption)
                {
                    case "Name":
                        break;
                    case "Farbe":
                        traeger.Farbe = (Color)e.Value;
                        break;
                    case "%":
                        int prozent = 0;
                        // The live check accepts 1 to 99 and marks the percent column, looked up
                        // by its Name, with an error otherwise. The committed handler accepts up
                        // to 100.
                        if (Int32.TryParse(e.Value.ToString(), out prozent) && (prozent > 0) && (prozent < 100))
                        {
                            treeList_Kostentraegergruppe.ClearColumnErrors();
                        }
                        else
                        {
                            treeList_Kostentraegergruppe.SetColumnError(treeList_Kostentraegergruppe.Columns["columnKostentraegerallocated_Prozent"], "Prozentsatz muss positiv und kleiner als 100 sein.");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Every row in the carrier tree is tagged with a Traeger, so the cast is expected to
        /// succeed. After the model is updated, the group tree is rebuilt so allocated child rows
        /// show the new name or color.
        /// </summary>
        private void treeList_Kostentraeger_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            sytaTec.Kostentraeger.Traeger traeger = e.Node.Tag as sytaTec.Kostentraeger.Traeger;
            switch (e.Column.Caption)
            {
                case "Name":
                    traeger.Name = e.Value.ToString();
                    break;
                case "Farbe":
                    traeger.Farbe = (Color)e.Value;
                    break;
            }
            synchronizeKostentraegerGruppenTreeList();
        }

        /// <summary>
        /// Only color changes are previewed into the model; name edits are applied in
        /// CellValueChanged.
        /// </summary>
        private void treeList_Kostentraeger_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            sytaTec.Kostentraeger.Traeger traeger = e.Node.Tag as sytaTec.Kostentraeger.Traeger;
            switch (e.Column.Caption)
            {
                case "Name":
                    break;
                case "Farbe":
                    traeger.Farbe = (Color)e.Value;
                    break;
            }
        }
    }
}
