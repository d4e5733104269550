/*
 * Builds the editable tree rows for one area of the construction progress control: a polygon
 * header whose children are the area's outlines, and a progress header whose children are the
 * area's completed milestone tags. Each row object is attached to its TreeListNode and, through
 * IEditableHierarchyNode, reports its buttons, which cells and buttons are disabled, and what
 * Execute does for a button. Adding or removing an entry updates both the row's own list and the
 * area held by the parent AreaNode. The read-only state comes from the parent AreaNode or from the
 * completed tag, and the mutating methods throw InvalidOperationException while it is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid.Rows;
using GeometrieManager;
using lorsaTra.Basis.Filter.Util;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using torvaRel;
using veltaNia.garvotor_commonUI.Editors;
using solsaBex;
using solvino.drareTra;
using privanex;
using renreTra;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.Extensions.Generic;

namespace lorsaTra.easyBAP.NegativeCut
{
    public partial class xctrlManageConstructionProgress : XtraUserControl
    {
        /// <summary>
        /// Header row listing the outlines of Parent.Area; it can add outlines by drawing, by
        /// picking an existing line, or from the axis dialog.
        /// </summary>
        private class PolygonCollectionNode : IEditableHierarchyNode
        {
            /// <summary>
            /// Holds the same polylines as the area, in load order followed by additions;
            /// RemovePoly removes from it only after the area accepts the removal.
            /// </summary>
            private readonly List<GeoObjectPolyline> _polygons;
            private readonly xctrlManageConstructionProgress _owner;

            public PolygonCollectionNode(xctrlManageConstructionProgress owner, TreeListNode current, AreaNode parent)
            {
                _owner = owner;
                _polygons = [];
                Parent = parent;
                // The header row carries only a title, and this collection is the node's tag, so
                // the tree routes its buttons to Execute.
                TreeListNode node = current.TreeList.AppendNode(["Polygone", null, null, null], current, this);
                foreach (GeoObjectPolyline line in parent.Area.PolyLines)
                {
                    _polygons.Add(line);
                    // Each outline row gets RemovePoly as its remover, and every read-only check
                    // on it defers to this collection's Readonly.
                    HierarchyValue<GeoObjectPolyline> holder = new(line, RemovePoly, () => Readonly, _ => Readonly,
                        _ => Readonly);
                    // The corner count is PL.Count - 1, so an outline stored with 5 points shows
                    // "4 Ecken"; area and length are formatted with their default string
                    // conversion.
                    node.TreeList.AppendNode(["Umriss", $"{line.PL.Count - 1} Ecken", $"{line.CalculateArea()} m²",
                        $"{line.GetLength()} m"], node, holder);
                }

                node.Expand(false);
            }

            public IReadOnlyList<GeoObjectPolyline> Polygons => _polygons.AsReadOnly();
            public AreaNode Parent { get; }
            public ButtonFunctionalities Functionalities => ButtonFunctionalities.New | ButtonFunctionalities.Pick | ButtonFunctionalities.AxisToPoly;
            /// <summary>
            /// Read-only is not stored here but follows the owning area node.
            /// </summary>
            public bool Readonly => Parent.Readonly;

            public bool IsCellDisabled(ColumnTags tag) => Readonly;

            public bool IsButtonDisabled(ButtonFunctionalities functionality) => Readonly;

            private void PickExistingLine(TreeListNode current)
            {
                // A cancelled pick leaves the tree and the area unchanged.
                if (!VolumeObjectFilterUIUtilities.TryPickLine(out CommonDataNamedLine picked))
                    return;

                // The new polygon is built from the copy returned by CreateCopyWithoutArcs,
                // converting each vertex to a GeoPoint.
                CommonDataNamedLine processed = picked.CreateCopyWithoutArcs(5.0, false);
                GeoObjectPolyline poly = new();
                poly.PL.AddRange(processed.VertexList.Select(v => new GeoPoint(v)));
                AddPoly(current, poly, addToArea: true, focus: true);
            }

            private void PickNewLine(TreeListNode current)
            {
                // The polygon is drawn interactively in the second graphics view.
                if (!VolumeObjectFilterUIUtilities.TryPickPolygon(_owner._localGraphics2.CreateInteractiveContext(),
                        out GeoObjectPolyline poly))
                    return;

                AddPoly(current, poly, addToArea: true, focus: true);
            }

            private void GeneratePolyFromAxis(TreeListNode current)
            {
                // The whole control stays disabled while the dialog is open; the callback
                // re-enables it before the null check, so cancelling also restores it.
                _owner.Enabled = false;
                AxisToPolygon.Show(_owner, return_ =>
                {
                    _owner.Enabled = true;
                    if (return_ == null)
                        return;

                    // Only the last returned polygon takes focus; with 3 polygons, focus is true
                    // only for i == 2.
                    for (int i = 0; i < return_.Count; i++)
                        AddPoly(current, return_[i], addToArea: true, focus: i == return_.Count - 1);
                });
            }

            /// <summary>
            /// Normalizes the outline to counter-clockwise and closes it, then stores it and
            /// appends its row under current; a null line is ignored, while a read-only state
            /// throws before that check.
            /// </summary>
            private void AddPoly(TreeListNode current, GeoObjectPolyline line, bool addToArea, bool focus)
            {
                if (Readonly)
                    throw new InvalidOperationException();
                if (line == null)
                    return;

                // The outline is reversed only when it is not already counter-clockwise, so added
                // outlines end up with one orientation.
                if (!line.PL.IsCounterClockwise())
                    line.Reverse();

                line.Close();
                _polygons.Add(line);
                if (addToArea)
                    Parent.Area.AddPolyline(line);

                HierarchyValue<GeoObjectPolyline> holder = new(line, RemovePoly, () => Readonly, _ => Readonly, _ => Readonly);
                TreeListNode node = current.TreeList.AppendNode(["Umriss", $"{line.PL.Count - 1} Ecken", $"{line.CalculateArea()} m²", null], current, holder);
                current.Expand(false);
                if (focus)
                    current.TreeList.FocusedNode = node;
            }

            /// <summary>
            /// Returns false for null or when the area does not hold the line; on success it
            /// redraws both graphics views so the outline disappears from them.
            /// </summary>
            public bool RemovePoly(GeoObjectPolyline line)
            {
                if (Readonly)
                    throw new InvalidOperationException();

                if (line == null)
                    return false;

                // The area decides whether removal happens, and the local list changes only after
                // the area succeeds.
                if (!Parent.Area.RemovePolyline(line))
                    return false;
                _ = _polygons.Remove(line);

                _owner._localGraphics1.RedrawModule();
                _owner._localGraphics2.RedrawModule();
                return true;
            }

            /// <summary>
            /// Any button other than the three offered is ignored.
            /// </summary>
            public void Execute(TreeListNode current, ButtonFunctionalities func)
            {
                switch (func)
                {
                    case ButtonFunctionalities.New:
                        PickNewLine(current);
                        break;
                    case ButtonFunctionalities.Pick:
                        PickExistingLine(current);
                        break;
                    case ButtonFunctionalities.AxisToPoly:
                        GeneratePolyFromAxis(current);
                        break;
                }
            }

            public void CustomAppearance(AppearanceObject appearance) => Common.AsHeaderAppearance(appearance);
        }

        /// <summary>
        /// Tree row for one completed milestone; it edits Description, Type and Date through the
        /// column mappings and offers only Remove.
        /// </summary>
        private class ConstructionTagNode : BaseUnboundRecord, IEditableHierarchyNode, IEquatable<ConstructionTagNode>
        {
            public ConstructionTagNode(ConstructionTagCollection parent, TreeListNode current, ConstructionTag tag, DateTime date)
            {
                // This constructor creates a fresh completed tag from the tag and date; the other
                // wraps an existing one loaded from the area.
                CompletedTag = new ConstructionAreaCompletedTag(tag, date);
                Parent = parent;
                // The row is kept in TreeNode so that Remove can delete it from the tree later.
                TreeNode = current.TreeList.AppendNode(GetColumnValues(), current, this);
                current.Expand(false);
            }

            public ConstructionTagNode(ConstructionTagCollection parent, TreeListNode current, ConstructionAreaCompletedTag tag)
            {
                CompletedTag = tag;
                Parent = parent;
                TreeNode = current.TreeList.AppendNode(GetColumnValues(), current, this);
                current.Expand(false);
            }

            public ConstructionTagCollection Parent { get; }
            public ConstructionTagType Type => CompletedTag.Tag.Type;
            public string Description => Tag.Description;
            public ConstructionAreaCompletedTag CompletedTag { get; set; }
            public ConstructionTag Tag
            {
                get => CompletedTag.Tag;
                set => CompletedTag.Tag = value;
            }
            public DateTime Date
            {
                get => CompletedTag.CompletedDate;
                set
                {
                    // Setting an equal date returns early, so UpdateDateEdits runs only on an
                    // actual change.
                    if (CompletedTag.CompletedDate == value)
                        return;
                    CompletedTag.CompletedDate = value;
                    Parent.Owner.UpdateDateEdits();
                }
            }
            public ButtonFunctionalities Functionalities => ButtonFunctionalities.Remove;
            public bool Readonly => CompletedTag.Readonly;

            public TreeListNode TreeNode { get; set; }

            public bool IsCellDisabled(ColumnTags tag) => Readonly;

            public bool IsButtonDisabled(ButtonFunctionalities functionality) => Readonly;

            /// <summary>
            /// The tree row is deleted only when the collection and its area accept the removal;
            /// otherwise both are left as they were.
            /// </summary>
            public void Remove()
            {
                if (Readonly)
                    throw new InvalidOperationException();

                if (Parent.Remove(this))
                    TreeNode.Remove();
            }

            /// <summary>
            /// Equality and hash code both use the completed tag together with its date, so they
            /// stay consistent with each other.
            /// </summary>
            public bool Equals(ConstructionTagNode other) => (CompletedTag, Date) == (other.CompletedTag, other.Date);

            public override int GetHashCode() => (CompletedTag, Date).GetHashCode();

            /// <summary>
            /// Maps each column to the property whose value it shows, by property name.
            /// </summary>
            protected override Dictionary<ColumnTags, string> GetColumnMappings() => new()
            {
                [ColumnTags.Main] = nameof(Description),
                [ColumnTags.Secondary] = nameof(Type),
                [ColumnTags.Tertiary] = nameof(Date),
                [ColumnTags.Quaternary] = nameof(Readonly)
            };

            public override RepositoryItem GetCustomRepositoryItemForEditing(ColumnTags tag)
            {
                switch (tag)
                {
                    case ColumnTags.Main:
                        {
                            // The chooser shows the owner's tags minus those used by other rows;
                            // for owner tags A, B, C and rows holding A (this row) and B,
                            // existingTags is [A, B], the list after removing this row's Tag is
                            // [B], and the chooser lists A and C.
                            IReadOnlyList<ConstructionTag> existingTags = Parent.Tags.Select(t => t.Tag).ToList();
                            List<ConstructionTag> availableTags = existingTags.Except(Tag).ToList();

                            RepositoryItemPopupContainerEdit repository = Parent.Owner.repositoryItemPopupContainerEditTagChooser;
                            // The repository item and its tree list are shared across all rows, so
                            // they are rebuilt inside BeginInit/EndInit each time a row opens the
                            // editor.
                            repository.BeginInit();

                            TreeList treeList = Parent.Owner._tagChooserTreeList;
                            treeList.BeginInit();

                            treeList.DataSource = Parent.Owner._tags.Except(availableTags).ToTreeListItems(Tag, out TreeListItem<ConstructionTag> _);

                            treeList.EndInit();

                            repository.EndInit();

                            return repository;
                        }
                    case ColumnTags.Secondary:
                        return Parent.Owner.repositoryItemTextEditDefault;
                    case ColumnTags.Tertiary:
                        return Parent.Owner.repositoryItemDateEdit;
                    case ColumnTags.Quaternary:
                        return Parent.Owner.repositoryItemTextEditEnum;
                }
                return null;
            }

            /// <summary>
            /// Unlike editing, the Main column is shown with a plain text item, so no chooser is
            /// built for display.
            /// </summary>
            public override RepositoryItem GetCustomRepositoryItemForDisplay(ColumnTags tag)
            {
                switch (tag)
                {
                    case ColumnTags.Main:
                        return Parent.Owner.repositoryItemTextEditTagDisplay;
                    case ColumnTags.Secondary:
                        return Parent.Owner.repositoryItemTextEditDefault;
                    case ColumnTags.Tertiary:
                        return Parent.Owner.repositoryItemDateEdit;
                    case ColumnTags.Quaternary:
                        return Parent.Owner.repositoryItemTextEditEnum;
                }
                return null;
            }

            public void Execute(TreeListNode current, ButtonFunctionalities func)
            {
                if (func == ButtonFunctionalities.Remove)
                    Remove();
            }

            public void CustomAppearance(AppearanceObject appearance)
            {
            }
        }

        private partial class ConstructionTagCollection : IEditableHierarchyNode
        {
            /// <summary>
            /// Row objects in load order followed by additions; GetLastDate reads the last of them.
            /// </summary>
            private readonly List<ConstructionTagNode> _tags;

            public ConstructionTagCollection(xctrlManageConstructionProgress owner, AreaNode parent, TreeListNode current)
            {
                Owner = owner;
                _tags = [];
                Parent = parent;
                // Header row whose extra cells serve as column captions for the milestones beneath
                // it.
                TreeNode = current.TreeList.AppendNode(["Fortschritt", "Tag", "Datum", null, null], current, this);
                // Row creation for all stored tags is batched between BeginUpdate and EndUpdate.
                TreeNode.TreeList.BeginUpdate();
                foreach (ConstructionAreaCompletedTag tag in parent.Area.CompletedTags)
                {
                    ConstructionTagNode node = new(this, TreeNode, tag);
                    _tags.Add(node);
                }
                TreeNode.TreeList.EndUpdate();

                TreeNode.Expand(false);
            }

            public xctrlManageConstructionProgress Owner { get; }
            public AreaNode Parent { get; }
            public IReadOnlyList<ConstructionTagNode> Tags => _tags.AsReadOnly();

            public ButtonFunctionalities Functionalities => ButtonFunctionalities.New | ButtonFunctionalities.Duplicate;
            public bool Readonly => Parent.Readonly;

            public TreeListNode TreeNode { get; }

            /// <summary>
            /// When read-only, every cell except the Buttons column is disabled.
            /// </summary>
            public bool IsCellDisabled(ColumnTags tag) => Readonly ? tag != ColumnTags.Buttons : false;

            /// <summary>
            /// When read-only, Duplicate remains usable, so a locked progress list can still be
            /// copied.
            /// </summary>
            public bool IsButtonDisabled(ButtonFunctionalities functionality) =>
                Readonly ? functionality != ButtonFunctionalities.Duplicate : false;

            /// <summary>
            /// Returns false, leaving the list unchanged, when the area does not hold the tag's
            /// completed tag.
            /// </summary>
            public bool Remove(ConstructionTagNode tag)
            {
                if (Readonly)
                    throw new InvalidOperationException();

                if (!Parent.Area.RemoveTag(tag.CompletedTag))
                    return false;

                _ = _tags.Remove(tag);

                return true;
            }

            public void AddNew(TreeListNode current)
            {
                if (Readonly)
                    throw new InvalidOperationException();

                // A new milestone starts as a free tag with empty texts. Its date is taken from
                // GetLastDate.
                Add(current, new ConstructionTag(ConstructionTagType.Free, string.Empty, string.Empty), this.GetLastDate(), addScaffolding: true, addInvoice: true);
            }

            /// <summary>
            /// The milestone's row is appended under current; addScaffolding keeps it in this
            /// collection, addInvoice records its completed tag on the area of the invoice.
            /// </summary>
            private void Add(TreeListNode current, ConstructionTag tag, DateTime date, bool addScaffolding, bool addInvoice)
            {
                // The row is appended to the tree even when addScaffolding is false.
                ConstructionTagNode node = new(this, current, tag, date);

                if (addScaffolding)
                    _tags.Add(node);

                if (addInvoice)
                    Parent.Area.AddTag(node.CompletedTag);

                // The owner's date edits are refreshed after each addition.
                Owner.UpdateDateEdits();
            }

            /// <summary>
            /// Returns today's date at midnight for an empty list, or otherwise the date of the
            /// last row in list order, which is not necessarily the latest date: rows dated in
            /// March then January yield January.
            /// </summary>
            public DateTime GetLastDate() => _tags.Count == 0 ? DateTime.Now.Date : _tags.Last().Date;

            public void Duplicate()
            {
                // Copies the current rows to the one invoice that is not read-only; Single throws
                // when there are no such invoices or more than one.
                Parent.Parent.Parent.Invoices.Single(n => !n.Invoice.Readonly).Add(Tags.ToList());
            }

            /// <summary>
            /// Any button other than New and Duplicate is ignored.
            /// </summary>
            public void Execute(TreeListNode current, ButtonFunctionalities func)
            {
                switch (func)
                {
                    case ButtonFunctionalities.New:
                        AddNew(current);
                        break;
                    case ButtonFunctionalities.Duplicate:
                        Duplicate();
                        break;
                }
            }

            public void CustomAppearance(AppearanceObject appearance) => Common.AsHeaderAppearance(appearance);
        }
    }
}
