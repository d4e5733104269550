/*
 * Turns construction tags into a flat list of keyed items grouped under one root item per tag
 * type. It also shows such a list in a DevExpress tree where selection and checkboxes are kept in
 * step, and can run that tree as a modal picker. ToTreeListItems builds the items, and CreateTree
 * binds them through Key and ParentKey, with -1 as the root parent. SelectValues wraps the tree in
 * a form and returns the values of the selected rows. Clicking a checkbox selects or unselects
 * that node and its descendants through SetCheckState, and any selection change redraws the
 * checkboxes to match the selection.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.garvotor_common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace veltaNia.garvotor_commonUI.Editors;

public static class TreeListItemExtensions
{
    /// <summary>
    /// Edit value a tag picker sets when the user chooses to remove the tag instead of picking one.
    /// </summary>
    public static readonly object Dummy = new object ();

    public static IReadOnlyList<TreeListItem<ConstructionTag>> ToTreeListItems (
        this IEnumerable<ConstructionTag> tags,
        ConstructionTag current,
        out TreeListItem<ConstructionTag> currentItem
    )
    {
        // Roots and tags share one counter, so every key is unique: with three tag types, the
        // roots get 0 to 2 and the first tag gets 3.
        int idCounter = 0;
        currentItem = null;

        // Roots use -1 as parent, matching the tree's RootValue, and carry a null value, so
        // SelectValues leaves them out of its result.
        var rootItems = Enum.GetValues (typeof (ConstructionTagType))
            .Cast<ConstructionTagType> ()
            .ToDictionary (t => t, t => new TreeListItem<ConstructionTag> (
                idCounter++, -1, null, t.GetAttribute<System.ComponentModel.DescriptionAttribute> ().Description, null, false
            ));

        var result = new List<TreeListItem<ConstructionTag>> (rootItems.Values);
        foreach (var tag in tags) {
            // If several tags equal current, currentItem ends as the last of them; it stays null
            // when current is null or matches nothing.
            bool itemChecked = current is not null && current.Equals (tag);
            var item = new TreeListItem<ConstructionTag> (
                idCounter++, rootItems[tag.Type].Key, tag, tag.DisplayName, tag.Description, itemChecked
            );
            result.Add (item);
            if (itemChecked) currentItem = item;
        }

        return result.AsReadOnly ();
    }

    public static TreeList CreateTree<T> (this IEnumerable<TreeListItem<T>> items)
    {
        var tree = new TreeList () {
            KeyFieldName = nameof (TreeListItem<T>.Key),
            ParentFieldName = nameof (TreeListItem<T>.ParentKey),
            HierarchyFieldName = nameof (TreeListItem<T>.DisplayString),
            CheckBoxFieldName = nameof (TreeListItem<T>.Checked),
            RootValue = -1
        };
        tree.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
        tree.OptionsSelection.MultiSelect = true;
        tree.OptionsSelection.UseIndicatorForSelection = true;
        tree.OptionsFilter.FilterMode = FilterMode.Smart;
        tree.OptionsView.ShowAutoFilterRow = true;
        tree.OptionsView.ShowColumns = false;
        tree.OptionsBehavior.PopulateServiceColumns = true;
        tree.OptionsBehavior.AutoPopulateColumns = true;

        var treeListItems = items.AsReadOnly ();
        tree.DataSource = treeListItems;
        tree.ClearSelection ();
        tree.UncheckAll ();

        // Items already marked Checked become the starting selection.
        treeListItems.Where (d => d.Checked).Select (d => tree.FindNodeByKeyID (d.Key)).ForEach (tree.SelectNode);
        // Both handlers use this flag: each one changes checks or selection, which could raise the
        // other handler, and the flag makes those nested events return early.
        bool updatesDisabled = false;

        tree.SelectionChanged += (s, e) => {
            if ( updatesDisabled ) return;
            tree.BeginUpdate ();
            updatesDisabled = true;
            tree.UncheckAll ();

            // The true argument carries each selected node's checked state to its child nodes.
            tree.Selection.ForEach (n => tree.SetNodeCheckState (n, CheckState.Checked, true));
            updatesDisabled = false;
            tree.EndUpdate ();
        };
        tree.NodeChanged += (s, e) => {
            // Only user clicks are handled; other node changes are ignored.
            if ( e.ChangeType != NodeChangeTypeEnum.Click ) return;
            if ( updatesDisabled ) return;
            tree.BeginUpdate ();
            updatesDisabled = true;
            // A click first changes the selection of the node and its whole subtree, then
            // reapplies the node's check state to its children.
            SetCheckState<T> (e.Node, e.Node.Checked);
            tree.SetNodeCheckState (e.Node, e.Node.CheckState, true);
            updatesDisabled = false;
            tree.EndUpdate ();
        };

        tree.Columns.AddField (nameof (TreeListItem<T>.DisplayString)).Visible = true;
        tree.Columns.AddField (nameof (TreeListItem<T>.Description)).Visible = true;

        return tree;
    }

    public static IReadOnlyList<T> SelectValues<T> (this IEnumerable<TreeListItem<T>> items, Size size, IWin32Window owner)
        where T : class
    {
        IReadOnlyList<T> result = null;
        // The tree and the form are disposed when the method returns.
        using var tree = CreateTree (items);

        using var form = new XtraForm ();
        form.Size = size;
        form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        form.StartPosition = FormStartPosition.CenterScreen;
        form.Padding = new Padding (9);
        tree.Dock = DockStyle.Fill;
        // Expanding waits until Load, so the tree has built its nodes from the data source.
        form.Load += (x, y) => {
            tree.ForceInitialize ();
            tree.ExpandAll ();
        };

        var b = new SimpleButton () {
            Text = "OK",
            Dock = DockStyle.Bottom
        };
        b.Click += (s, e) => {
            // Category rows have a null Value and are dropped here.
            result = tree.Selection.Select (n => n.GetValue<TreeListItem<T>> ()).Select (l => l.Value).Where (v => v is not null).ToList ().AsReadOnly ();
            form.DialogResult = DialogResult.OK;
        };

        form.Controls.AddRange (new Control[] { tree, b });
        form.ShowDialog (owner);

        // Closing the form without pressing OK leaves result null, so an empty array is returned.
        return result ?? Array.Empty<T> ();
    }

    /// <summary>
    /// Walks the node and all its descendants depth-first, selecting each one when selected is true
    /// and unselecting it otherwise.
    /// </summary>
    internal static void SetCheckState<T> (TreeListNode node, bool selected)
    {
        if ( selected )
            node.TreeList.SelectNode (node);
        else
            node.TreeList.UnselectNode (node);

        foreach ( var child in node.Nodes.AsEnumerable () ) SetCheckState<T> (child, selected);
    }
}
