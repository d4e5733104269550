/*
 * Merges the positions of a second bill of quantities (the right tree, "PositionsLeft") into a
 * main one (the left tree), showing both as DevExpress tree lists whose rows carry Node or
 * MatchableNode wrappers around PositionStufe objects in their Tag. The constructor builds both
 * trees, the columns and one OZ mask editor per level, and later Node instances read these back
 * through their Owner. The user pairs right-tree positions with main-tree positions by dragging,
 * by automatic matching on full OZ or style, or by "Rest übernehmen", which appends each unmatched
 * position to the main bill under a new OZ. OZ parts in the main tree can be edited or renumbered.
 * Accepting validates the main tree, writes the edited OZ parts back into the PositionStufe
 * hierarchy, merges each matched pair into the main bill and raises Accepted. Matched, Match,
 * Visible and FilteredOut on the nodes, plus _currentlyDragging, are the shared state that the
 * event handlers, the cell painter and the scroll timer all read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.Utils.DragDrop;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using solvino;
using veltaNia;
using veltaNia.garvotor_commonUI;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.garvotor_common;
using sytaTec;
using ObreDex;
using StepType = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType;

namespace lorsaTra.Basis.LvUpdate
{
    public partial class xctrlLvUpdate: XtraUserControl
    {
        /// <summary>
        /// Main bill: it is edited in place, receives new positions from "Rest übernehmen" and, on
        /// accept, the merged positions.
        /// </summary>
        readonly Leistungsverzeichnis _main;
        /// <summary>
        /// Second bill, shown read-only in the right tree; its positions are the ones to be
        /// matched.
        /// </summary>
        readonly Leistungsverzeichnis _secondary;
        /// <summary>
        /// "Update" column, which exists only in the main tree; its cell shows the PositionStufe
        /// matched to the row.
        /// </summary>
        readonly TreeListColumn _matchColumnMain;
        /// <summary>
        /// Column of the main tree for each ColumnTypes value, including Match; used to toggle
        /// visibility and to focus the Oz column.
        /// </summary>
        readonly Dictionary<ColumnTypes, TreeListColumn> _mainColumns;
        /// <summary>
        /// Columns of the right tree; it has no Match entry, so TryGetValue skips that type for
        /// this tree.
        /// </summary>
        readonly Dictionary<ColumnTypes, TreeListColumn> _positionsLeftColumns;
        /// <summary>
        /// OZ editor per level for the main mask. Key i is the index of a step in GAEBSteps before
        /// the first Position step, and a node's Level picks its editor and validation regex.
        /// </summary>
        readonly IReadOnlyDictionary<int, RepositoryItemButtonEdit> _ozStepReposMain;
        /// <summary>
        /// Same as _ozStepReposMain, but built from the right bill's mask for the right tree's OZ
        /// cells.
        /// </summary>
        readonly IReadOnlyDictionary<int, RepositoryItemButtonEdit> _ozStepReposLeft;
        /// <summary>
        /// Number of non-Position steps minus one. For a mask with steps Gruppenstufe,
        /// Gruppenstufe, GAEBLowerTitle, Position it is 3 - 1 = 2. NewPosition compares a node's
        /// level with this value minus one.
        /// </summary>
        readonly int _mainDeepestLevel;

        /// <summary>
        /// Node currently being dragged from either tree, or null. It is set on BeginDragDrop and
        /// cleared on EndDragDrop; the cell painter and the scroll timer read it.
        /// </summary>
        INode _currentlyDragging;

        /// <summary>
        /// Field names serve both as column FieldName and as the key in SetValue/ShowEditor, so
        /// InitTreeColumns, UpdateTreeNode and the editor switch must use the same constants.
        /// </summary>
        const string FIELDNAME_OZ = "oz";
        const string FIELDNAME_SHORT_TEXT = "shortText";
        const string FIELDNAME_MATCH = "match";
        const string FIELDNAME_UNIT = "unit";
        const string FIELDNAME_STYLE = "style";
        const string FIELDNAME_WHOLE_OZ = "wholeOz";
        /// <summary>
        /// Base caption of the unit filter check box; FilterMain appends the selected unit in
        /// brackets.
        /// </summary>
        const string CHECKEDIT_UNIT_FILTER_CAPTION = "Nur gleiche Einheiten";

        /// <summary>
        /// Raised by the accept handler with the merged positions, keyed by the normalized OZ that
        /// each right-tree position had before the merge.
        /// </summary>
        public event Action<IReadOnlyDictionary<string, sytaTec.PositionStufe>> Accepted;

        /// <summary>
        /// Kinds of tree columns. Description supplies the caption and DefaultChecked the initial
        /// visibility in the column combo box. Declaration order is the left-to-right order that
        /// SortColumns applies.
        /// </summary>
        enum ColumnTypes
        {
            [Description("Teil-Oz")][DefaultChecked(true)] Oz,
            [Description("Ganze Oz")][DefaultChecked(false)] WholeOz,
            [Description("Kurztext")][DefaultChecked(true)] ShortText,
            [Description("Einheit")][DefaultChecked(true)] Unit,
            [Description("Stil")][DefaultChecked(false)] Style,
            [Description("Update")][DefaultChecked(true)] Match,
        }

        /// <summary>
        /// Wrapper stored in every TreeListNode.Tag of both trees, linking a tree row with its
        /// PositionStufe and the matching state.
        /// </summary>
        interface INode
        {
            INode Parent { get; }
            NodeSources Source { get; }
            IEnumerable<INode> Children { get; }
            xctrlLvUpdate Owner { get; }
            sytaTec.PositionStufe Position { get; }
            TreeListNode TreeNode { get; }
            int Level { get; }
            string Mask { get; }
            /// <summary>
            /// Full OZ built from the OzParts of this node and all its tree ancestors.
            /// </summary>
            string WholeNodeOz { get; }
            bool ReadOnly { get; }
            /// <summary>
            /// This node's own OZ segment as edited in the tree; for a position it has the form
            /// "title.position".
            /// </summary>
            string OzPart { get; set; }
            /// <summary>
            /// True when this node has been paired, on either side.
            /// </summary>
            bool Matched { get; set; }
            /// <summary>
            /// Visible and FilteredOut are kept separately and combined, so that clearing the unit
            /// filter does not show matched right-tree nodes again.
            /// </summary>
            bool Visible { get; set; }
            bool FilteredOut { get; set; }
            /// <summary>
            /// Which drags may start at this node and which drops it accepts.
            /// </summary>
            NodeDragDropPolicies DragDropPolicy { get; }
           
            /// <summary>
            /// Reads or writes the value of one column; UpdateTreeNode reads it and
            /// CellValueChanged writes it.
            /// </summary>
            object this[ColumnTypes type]
            {
                get;
                set;
                
            }
        }
        /// <summary>
        /// Main-tree node that is not a Gruppenstufe; Match holds the right-tree node paired with
        /// it, or null.
        /// </summary>
        interface IMatchableNode: INode
        {
            INode Match { get; set; }
        }

        /// <summary>
        /// Flags can be combined, e.g. Draggable | DroppableFromSecondary; HasFlag tests single
        /// bits.
        /// </summary>
        [Flags]
        enum NodeDragDropPolicies
        {
            Disallowed = 0,
            Draggable = 1,
            DroppableFromMain = 2,
            DroppableFromSecondary = 4,
        }
        /// <summary>
        /// Tree a node belongs to; the right tree is named PositionsLeft.
        /// </summary>
        enum NodeSources
        {
            None,
            Main,
            PositionsLeft,
        }
        /// <summary>
        /// Base wrapper; right-tree nodes and main Gruppenstufe nodes use it directly.
        /// </summary>
        private class Node: INode
        {
            bool _visible;
            bool _filteredOut;
            
            /// <summary>
            /// The level must be a key of the owner's OZ editor dictionary for this tree, so the
            /// constructor must only run after those dictionaries exist.
            /// </summary>
            public Node(xctrlLvUpdate owner, int level, NodeSources source, sytaTec.PositionStufe position, TreeListNode treeNode)
            {
                Position = position;
                // Positions are shown beside their lower title, so their part takes the parent's
                // ValueStufe as prefix: parent "03" and position "0010" give "03.0010".
                OzPart = Position.Type == StepType.Position ? Position.Parent.ValueStufe + "." + Position.ValueStufe : Position.ValueStufe;
                // Every right-tree node is read-only, so its indexer setter throws.
                ReadOnly = source == NodeSources.PositionsLeft;
                Level = level;
                Source = source;
                Owner = owner;
                TreeNode = treeNode;
                Matched = false;
                // Regex mask of the node's level, taken from the editor dictionary of the node's
                // tree.
                Mask = ReadOnly ? owner._ozStepReposLeft[level].MaskSettings.MaskExpression : owner._ozStepReposMain[level].MaskSettings.MaskExpression;
                _filteredOut = false;
                _visible = true;

                // Main lower titles and positions can be dragged and accept right-tree drops;
                // right-tree ones only accept such drops. Main Gruppenstufen can be dragged and
                // accept main drops; right-tree ones do neither. Any other step type keeps the
                // default Disallowed (0).
                switch (position.Type)
                {
                    case StepType.GAEBLowerTitle:
                    case StepType.Position:
                        DragDropPolicy = source == NodeSources.Main ? NodeDragDropPolicies.Draggable | NodeDragDropPolicies.DroppableFromSecondary : NodeDragDropPolicies.DroppableFromSecondary;
                        break;
                    case StepType.Gruppenstufe:
                        if (source == NodeSources.Main)
                            DragDropPolicy = NodeDragDropPolicies.Draggable | NodeDragDropPolicies.DroppableFromMain;
                        else
                            DragDropPolicy = NodeDragDropPolicies.Disallowed;
                        break;
                }
            }
            
            public sytaTec.PositionStufe Position { get; }
            public TreeListNode TreeNode { get; }
            /// <summary>
            /// Parent and Children follow the tree rows, not the PositionStufe links, so they
            /// reflect what the user sees and moves.
            /// </summary>
            public INode Parent => TreeNode.ParentNode?.Tag as INode;
            /// <summary>
            /// The cast throws if a child row has no INode in its Tag.
            /// </summary>
            public IEnumerable<INode> Children => TreeNode.Nodes.Select(n => n.Tag).Cast<INode>();
            public xctrlLvUpdate Owner { get; }
            public NodeDragDropPolicies DragDropPolicy { get; }
            public NodeSources Source { get; }
            public int Level { get; }
            public string Mask { get; }
            public bool ReadOnly { get; }
            /// <summary>
            /// Walks from this node up to the root, reverses the chain, joins the OzParts with dots
            /// and normalizes. Root "01", child "02" and position "03.0010" give "01.02.03.0010"
            /// before NormalizeOz.
            /// </summary>
            public string WholeNodeOz => PositionStufe.NormalizeOz(string.Join(".", ((INode)this).TraverseLinks<INode>(n => n.Parent, true).Reverse().Select(n => n.OzPart)));

            public bool Matched { get; set; }
            public string OzPart { get; set; }
            /// <summary>
            /// Setting the current value again returns early and does not touch the tree row.
            /// </summary>
            public bool Visible
            {
                get => _visible;
                set
                {
                    if (value == _visible)
                        return;
                    _visible = value;
                    UpdateTreeNodeVisible();
                }
            }
            public bool FilteredOut
            {
                get => _filteredOut;
                set
                {
                    if (value == _filteredOut)
                        return;
                    _filteredOut = value;
                    UpdateTreeNodeVisible();
                }
            }
            
            /// <summary>
            /// Plain nodes have no Match value: reading ColumnTypes.Match falls into default and
            /// throws NotSupportedException, which is why UpdateTreeNode asks for it only on
            /// matchable nodes.
            /// </summary>
            public virtual object this[ColumnTypes type]
            {
                get
                {
                    switch (type)
                    {
                        case ColumnTypes.Oz:
                            return OzPart;
                        case ColumnTypes.ShortText:
                            return Position.Kurztext;
                        case ColumnTypes.Unit:
                            return Position.Einheit._GARVOTOR_Einheit;
                        case ColumnTypes.Style:
                            return Position.StyleLink.GetStyle();
                        case ColumnTypes.WholeOz:
                            return WholeNodeOz;
                        default:
                            throw new NotSupportedException();
                    }
                }
                // Writing WholeOz or Match throws, because both are derived values and not stored
                // on the node.
                set
                {
                    if (ReadOnly)
                    {
                        throw new InvalidOperationException("Node is read-only.");
                    }
                    switch (type)
                    {
                        case ColumnTypes.Oz:
                            OzPart = (string)value;
                            break;
                        case ColumnTypes.ShortText:
                            Position.Kurztext = (string)value;
                            break;
                        case ColumnTypes.Unit:
                            Position.Einheit._GARVOTOR_Einheit = (solvino.Einheiten.Einheit)value;
                            break;
                        case ColumnTypes.Style:
                            Position.StyleLink.SetLink((ObreDex.GARVOTORStyle) value);
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
            }

            /// <summary>
            /// A row is shown only while it is visible and not filtered out.
            /// </summary>
            void UpdateTreeNodeVisible()
            {
                TreeNode.Visible =  _visible && !_filteredOut;
            }
        }
        /// <summary>
        /// Main-tree wrapper for lower titles and positions; it adds the Match link.
        /// </summary>
        sealed class MatchableNode: Node, IMatchableNode
        {
            public MatchableNode(xctrlLvUpdate owner, int level, NodeSources source, sytaTec.PositionStufe position, TreeListNode treeNode) : base(owner, level, source, position, treeNode)
            {
                Match = null;
            }

            public INode Match { get; set; }
            /// <summary>
            /// Only the getter is overridden; writes still go to the setter of Node.
            /// </summary>
            public override object this[ColumnTypes type] 
            {
                // The Match column shows the matched node's PositionStufe, or null while
                // unmatched.
                get => type == ColumnTypes.Match ? Match?.Position : base[type];
            }

            /// <summary>
            /// The text form is the position's normalized OZ.
            /// </summary>
            public override string ToString()
            {
                return Position.NormalizedValueOZ;
            }
        }

        /// <summary>
        /// Parameterless constructor only builds the designer components; no tree is filled and the
        /// readonly fields stay null.
        /// </summary>
        public xctrlLvUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds both trees from the two bills; main must not be the same instance as
        /// positionsLeft.
        /// </summary>
        public xctrlLvUpdate(Leistungsverzeichnis main, Leistungsverzeichnis positionsLeft)
        {
            // Reference comparison: one and the same Leistungsverzeichnis on both sides is
            // rejected before any UI is built.
            if (main == positionsLeft)
                throw new ArgumentException("Leistungsverzeichnisse dürfen nicht derselben Instanz entsprechen.");

            InitializeComponent();
            // setIcons swallows every exception, so a missing image leaves the button without an
            // icon instead of failing construction.
            setIcons();

            // Adds the GAEB type description and the mask text of each bill to the tree labels.
            layoutControlItemMainTree.Text += ": " + main.OZMask.GAEBType.GetAttribute<DescriptionAttribute>().Description + ", " + main.OZMask.Mask;
            layoutControlItemPositionsLeftTree.Text += ": " + positionsLeft.OZMask.GAEBType.GetAttribute<DescriptionAttribute>().Description + ", " + positionsLeft.OZMask.Mask;

            _currentlyDragging = null;
           
            _mainColumns = new Dictionary<ColumnTypes, TreeListColumn>();
            _positionsLeftColumns = new Dictionary<ColumnTypes, TreeListColumn>();
            _main = main;
            _secondary = positionsLeft;
            // Counts the non-Position steps; see _mainDeepestLevel for an example.
            _mainDeepestLevel = _main.OZMask.GAEBSteps.Count(s => s.Type != StepType.Position) - 1;
            
            // InitTreeColumns is a lazy iterator; AddRange enumerates it, and the columns are
            // added to the tree only during that enumeration.
            _mainColumns.AddRange(InitTreeColumns(treeListMain, true));
            _positionsLeftColumns.AddRange(InitTreeColumns(treeListPositionsLeft, false));

            // The Match column is added to the main tree only, so the right tree never shows it.
            _matchColumnMain = new TreeListColumn
            {
                FieldName = FIELDNAME_MATCH, 
                Caption = "Update", 
                Visible = true,
                Tag = ColumnTypes.Match,
            };
            int matchIndex = treeListMain.Columns.Add(_matchColumnMain);
            _mainColumns.Add(ColumnTypes.Match, _matchColumnMain);

            // Built before AddToTree because every Node constructor reads its mask from these
            // dictionaries.
            _ozStepReposMain = CreateOzRepoItems(repositoryItemButtonEditOz, main.OZMask);
            _ozStepReposLeft = CreateOzRepoItems(repositoryItemButtonEditOz, positionsLeft.OZMask);

            // Fills both trees; rows of the same OZ path are merged.
            AddToTree(_main, treeListMain, true);
            AddToTree(_secondary, treeListPositionsLeft, false);

            treeListMain.ExpandAll();
            treeListPositionsLeft.ExpandAll();

            // Fills the column combo with every ColumnTypes value by caption; the local Selector
            // then sets each item's initial check state from DefaultChecked.
            checkedComboBoxEditColumnVisible.Properties.AddEnum<ColumnTypes>(t=>t.GetAttribute<DescriptionAttribute>().Description);
            checkedComboBoxEditColumnVisible.Properties.Items.ForEach(Selector);
            

            // Offers every Einheit enum value in the unit editor.
            repositoryItemComboBoxUnit.Items.AddRange(Enum.GetValues(typeof(Einheiten.Einheit)));

            checkEditMatchUnits.Properties.Caption = CHECKEDIT_UNIT_FILTER_CAPTION;

            // Visibility first, then ordering, because SortColumns only positions visible columns.
            UpdateColumnVisibilities();
            SortColumns(treeListMain);
            SortColumns(treeListPositionsLeft);

            // The Oz columns get their header width as minimum width, so BestFitColumns cannot
            // make them narrower than the caption.
            SetColumnWidthToContent(_mainColumns[ColumnTypes.Oz]);
            SetColumnWidthToContent(_positionsLeftColumns[ColumnTypes.Oz]);

            treeListMain.BestFitColumns();
            treeListPositionsLeft.BestFitColumns();
            
            // Sets the item's CheckState from the DefaultChecked attribute of its ColumnTypes
            // value and returns the same state.
            CheckState Selector(CheckedListBoxItem i)
            {
                var r = i.CheckState = ((ColumnTypes)i.Value)
                .GetAttribute<DefaultCheckedAttribute>().Checked ? CheckState.Checked : CheckState.Unchecked;
                return r;
            }
        }

        /// <summary>
        /// Keeps the column at least as wide as its header text.
        /// </summary>
        static void SetColumnWidthToContent(TreeListColumn col)
        {
            col.MinWidth = col.GetHeaderBestWidth();
        }

        /// <summary>
        /// Makes one OZ editor per step index until the first Position step. A lower title's mask
        /// also covers a trailing Position step, so it accepts "title.position". For steps
        /// Gruppenstufe, GAEBLowerTitle, Position the keys are 0 and 1, and key 1 uses
        /// [GAEBLowerTitle, Position].
        /// </summary>
        static IReadOnlyDictionary<int, RepositoryItemButtonEdit> CreateOzRepoItems(RepositoryItemButtonEdit template, Leistungsverzeichnis.GAEBOZMask mask)
        {
            var result = new Dictionary<int, RepositoryItemButtonEdit>();
            for (int i = 0; i < mask.GAEBSteps.Count; i++)
            {
                var step = mask.GAEBSteps[i];
                if(step.Type == StepType.Position)
                    break;
                var steps = new List<Leistungsverzeichnis.GAEBOZMask.GAEBStep>{step};
                if (step.Type == StepType.GAEBLowerTitle)
                    if (mask.GAEBSteps.Last().Type == StepType.Position)
                        steps.Add(mask.GAEBSteps.Last());

                // Only Gruppenstufe editors keep the template's buttons (new child, popup menu);
                // all other levels hide them.
                bool isLastStep = step.Type == StepType.Gruppenstufe;

                var repo = new RepositoryItemButtonEdit();
                // Each level gets its own copy of the template, so setting its mask does not
                // change the other levels.
                repo.Assign(template);
                if (!isLastStep)
                    repo.Buttons.ForEach(b => b.Visible = false);
                // The regex mask of this level is built from the step list gathered above.
                repo.MaskSettings.MaskExpression = Leistungsverzeichnis.GAEBOZMask.GetRegexMask(mask.GAEBType, steps, false);
                result.Add(i, repo);
            }
            return result.AsReadOnly();
        }


        /// <summary>
        /// Creates the five shared columns; the Oz column sorts by display text. Editing is allowed
        /// only for the main tree.
        /// </summary>
        static IEnumerable<KeyValuePair<ColumnTypes, TreeListColumn>> InitTreeColumns(TreeList treeList, bool allowEdit)
        {
            var columns = new []
            {
                new TreeListColumn { FieldName = FIELDNAME_OZ, Tag = ColumnTypes.Oz, SortIndex = 0, SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText },
                new TreeListColumn { FieldName = FIELDNAME_SHORT_TEXT, Tag = ColumnTypes.ShortText},
                new TreeListColumn { FieldName = FIELDNAME_UNIT, Tag = ColumnTypes.Unit},
                new TreeListColumn { FieldName = FIELDNAME_STYLE, Tag = ColumnTypes.Style},
                new TreeListColumn { FieldName = FIELDNAME_WHOLE_OZ, Tag = ColumnTypes.WholeOz},
            };

            foreach (TreeListColumn basicColumn in columns)
            {
                ColumnTypes colType = (ColumnTypes) basicColumn.Tag;
                basicColumn.OptionsColumn.AllowEdit = allowEdit;
                basicColumn.Caption = colType.GetAttribute<DescriptionAttribute>().Description;
                treeList.Columns.Add(basicColumn);
                yield return new KeyValuePair<ColumnTypes, TreeListColumn>(colType, basicColumn);
            }
        }
        
        /// <summary>
        /// Adds every root PositionStufe of the bill at level 0 with no parent.
        /// </summary>
        void AddToTree(Leistungsverzeichnis lv, TreeList treeList, bool isMainTree)
        {
            foreach (sytaTec.PositionStufe stufe in lv.PositionsStufen)
            {
                AddToTree(stufe, 0, treeList, null, isMainTree);
            }
        }

        /// <summary>
        /// Adds current and its subtree under parent, reusing an existing sibling with the same
        /// normalized OZ part. This lets "Rest übernehmen" re-add a whole branch and create only
        /// the rows that are missing.
        /// </summary>
        void AddToTree(sytaTec.PositionStufe current, int currentLevel, TreeList treeList, INode parent, bool isMainTree)
        {
            // A position is placed under its lower title's parent row, beside the title and not
            // below it, so its OzPart carries the title prefix.
            TreeListNode parentNode = current.Type == StepType.Position ? parent?.TreeNode?.ParentNode : parent?.TreeNode ;
            if (parentNode != null)
            {
                // The parent row must belong to the tree being filled.
                if (treeList != parentNode.TreeList)
                    throw new ArgumentException("Node gehört nicht zum angegebenen TreeList.");
            }
            
            // Looks for a sibling whose normalized OzPart equals the part current would get; rows
            // with a null OzPart are skipped.
            var found = (parentNode == null 
                ? treeList.Nodes.Select(n => n.Tag).Cast<INode>() 
                : parentNode.Nodes.Select(n => n.Tag).Cast<INode>()).FirstOrDefault(c => c.OzPart != null && PositionStufe.NormalizeOz(c.OzPart) == PositionStufe.NormalizeOz(current.Type == StepType.Position ? current.Parent.ValueStufe + "." + current.ValueStufe : current.ValueStufe));
            if (found == null)
            {
                TreeListNode treeNode = treeList.AppendNode(null, parentNode);
                NodeSources source = isMainTree ? NodeSources.Main : NodeSources.PositionsLeft ;
                INode node;
                // In the main tree every non-Gruppenstufe row is matchable; AutoMatch and the drop
                // handler rely on this when casting.
                if (isMainTree && current.Type != StepType.Gruppenstufe)
                {
                    node = new MatchableNode(this, currentLevel, source, current, treeNode);
                }
                else
                {
                    node = new Node(this, currentLevel, source, current, treeNode);
                }
                found = node;
                // The Tag must be set before UpdateTreeNode, which reads the node from it.
                treeNode.Tag = found;
                UpdateTreeNode(treeNode);
            }
            // Children of a lower title stay on the title's level because positions are shown
            // beside the title; all other types go one level deeper.
            int childLevel = current.Type == StepType.GAEBLowerTitle ? currentLevel : currentLevel + 1;
            foreach (sytaTec.PositionStufe child in current.Children)
                AddToTree(child, childLevel, treeList, found, isMainTree);
        }

        /// <summary>
        /// Wrappers of the top-level rows only.
        /// </summary>
        IEnumerable<INode> GetRoots(TreeList treeList)
        {
            return treeList.Nodes.Select(n => n.Tag).Cast<INode>();
        }
        /// <summary>
        /// Pre-order enumeration of a row and all rows below it, hidden rows included.
        /// </summary>
        IEnumerable<INode> GetNodes(TreeListNode treeNode)
        {
            yield return (INode)treeNode.Tag;
            foreach (var n in treeNode.Nodes.SelectMany(GetNodes))
            {
                yield return n;
            }
        }
        
        /// <summary>
        /// Pre-order enumeration of every row in the tree.
        /// </summary>
        IEnumerable<INode> GetNodes(TreeList treeList)
        {
            return treeList.Nodes.SelectMany(GetNodes);
        }

        /// <summary>
        /// Finds a node by full OZ. The OZ is split by the mask, and each position value is joined
        /// to the previous part with a dot. "01.02.0010" with steps Gruppenstufe, GAEBLowerTitle,
        /// Position gives ["01", "02.0010"]. Each part is then matched against the normalized
        /// OzParts one level further down; it returns null as soon as a part is not found.
        /// </summary>
        INode FindNode(string oz, Leistungsverzeichnis.GAEBOZMask mask, IEnumerable<INode> roots)
        {
            List<string> parts = new List<string>();

            var values = mask.ParseOz(PositionStufe.NormalizeOz(oz)).ToList();
            for (var i = 0; i < values.Count; i++)
            {
                var (val, stepType) = values[i];
                switch (stepType)
                {
                    case StepType.Gruppenstufe:
                    case StepType.GAEBLowerTitle:
                        parts.Add(val);
                        break;
                    case StepType.Position:
                        parts[parts.Count - 1] += "." + val;
                        break;
                }
            }

            // The first part is looked up among the roots, and each later part among the children
            // of the node found before.
            var found = roots.FirstOrDefault(r => PositionStufe.NormalizeOz(r.OzPart) == parts[0]);
            if (found == null)
                return null;
            parts.RemoveAt(0);
            while (parts.Count > 0)
            {
                found = found.Children.FirstOrDefault(r => PositionStufe.NormalizeOz(r.OzPart) == parts[0]);
                parts.RemoveAt(0);
                if (found == null)
                    return null;
            }
            return found;
        }

        /// <summary>
        /// Copies the node's indexer values into the row cells; it must be called after changing a
        /// node so the tree shows the change.
        /// </summary>
        static void UpdateTreeNode(TreeListNode treeListNode)
        {
            if (!(treeListNode.Tag is INode node)) throw new ArgumentException();
            
            treeListNode.SetValue(FIELDNAME_OZ, node[ColumnTypes.Oz]);
            treeListNode.SetValue(FIELDNAME_SHORT_TEXT, node[ColumnTypes.ShortText]);
            treeListNode.SetValue(FIELDNAME_UNIT, node[ColumnTypes.Unit]);
            treeListNode.SetValue(FIELDNAME_STYLE, node[ColumnTypes.Style]);
            treeListNode.SetValue(FIELDNAME_WHOLE_OZ, node[ColumnTypes.WholeOz]);

            // Only matchable nodes have a Match value; asking a plain Node for it throws.
            if(node is IMatchableNode)
                treeListNode.SetValue(FIELDNAME_MATCH, node[ColumnTypes.Match]);
        }
        
        /// <summary>
        /// Hit test at a screen point; the column under the point is returned as well, and the row
        /// is null when the point is off any row.
        /// </summary>
        private static TreeListNode GetDestinationNode(TreeList treeList, Point location, out TreeListColumn hitColumn)
        {
            Point mousePos = treeList.PointToClient(location);
            var hitInfo = treeList.CalcHitInfo(mousePos);
            hitColumn = hitInfo.Column;
            return hitInfo.Node;
        }

        /// <summary>
        /// Decides during a drag over the main tree whether the target row accepts the single
        /// dragged row. Drops from the main tree follow AllowDropFromMain; drops from the right
        /// tree need DroppableFromSecondary. A rejected drop shows its reason as a hint at the
        /// target cell. An accepted drop is a Copy and puts the source node in e.Tag for the
        /// DragDrop handler.
        /// </summary>
        private void dragDropEventsMain_DragOver(object sender, DragOverEventArgs e)
        {
            var target = GetDestinationNode(treeListMain, e.Location, out var column);
            if (target == null || !(target.Tag is INode targetNode))
            {
                e.Action = DragDropActions.None;
                e.Handled = true;
                return;
            }
           
            // Single throws if more than one row is being dragged.
            INode source = e.GetData<IEnumerable<TreeListNode>>().Select(n => n.Tag).Cast<INode>().Single();

            bool valid;
            string message = null;
            switch (source.Source)
            {
                case NodeSources.Main:
                    valid = AllowDropFromMain(targetNode, source, out message);
                    break;
                case NodeSources.PositionsLeft:
                    valid = targetNode.DragDropPolicy.HasFlag(NodeDragDropPolicies.DroppableFromSecondary);
                    message = valid ? null : "Das Ziel erlaubt kein Droppen aus dem zweiten Verzeichnis.";
                    break;
                default:
                    throw new NotSupportedException();
            }
            if (!valid)
            {
                ShowMessage(targetNode, message, column?.FieldName);
                e.Action = DragDropActions.None;
                e.Handled = true;
                return;
            }
            HideMessage();
            e.Action = DragDropActions.Copy;
            e.Handled = true;

            // DragDrop reads the source from here and does not decode the drag data again.
            e.Tag = source;
        }

        /// <summary>
        /// A main-tree node may be dropped on a target that accepts main drops, lies exactly one
        /// level above the source and has no child with the same raw OzPart. Example: a level-1
        /// node "02" onto a level-0 Gruppenstufe with children "01" and "03" is allowed. The cell
        /// painter uses the same rules to colour targets.
        /// </summary>
        static bool AllowDropFromMain(INode target, INode source, out string message)
        {
            if (!target.DragDropPolicy.HasFlag(NodeDragDropPolicies.DroppableFromMain))
            {
                message = "Knoten erlauben kein Droppen aus Hauptverzeichnis.";
                return false;
            }
            if (source.Level != target.Level + 1)
            {
                message = "Source-Level muss genau 1 unterhalb target-Level liegen.";
                return false;
            }
            // The OzParts are compared as they stand, without NormalizeOz.
            if (target.Children.Select(n => n.OzPart).ToHashSet().Contains(source.OzPart))
            {
                message = "Ziel hat bereits Kind-OZ: " + source.OzPart + ".";
                return false;
            }
            message = null;
            return true;
        }
        
        /// <summary>
        /// Carries out a drop accepted by DragOver. A right-tree node replaces any earlier match of
        /// the target: the old partner is shown and unmarked again, and the new one is hidden and
        /// linked both ways. A main-tree node only has the target policy checked again.
        /// </summary>
        private void dragDropEventsMain_DragDrop(object sender, DragDropEventArgs e)
        {
            if (!(e.Tag is INode source)) throw new InvalidOperationException();
            
            var target = GetDestinationNode(treeListMain, e.Location, out var column);
            if (target == null)
                throw new InvalidOperationException();

            switch (source.Source)
            {
                case NodeSources.PositionsLeft:
                    if (!(target.Tag is IMatchableNode matchable)) throw new InvalidOperationException();
                    if (matchable.Matched)
                    {
                        matchable.Match.Visible = true;
                        matchable.Match.Matched = false;
                    }
                    // The focus is cleared inside Begin/EndUpdate so the row being hidden is no
                    // longer the focused row.
                    source.TreeNode.TreeList.BeginUpdate();
                    source.TreeNode.TreeList.FocusedNode = null;
                    source.Visible = false;
                    source.TreeNode.TreeList.EndUpdate();
                    matchable.Match = source;
                    matchable.Matched = true;
                    source.Matched = true;
                    
                    // Refreshes the Update cell so it shows the new partner.
                    UpdateTreeNode(matchable.TreeNode);
                    e.Handled = true;
                    break;
                case NodeSources.Main:
                    if (!((INode) target.Tag).DragDropPolicy.HasFlag(NodeDragDropPolicies.DroppableFromMain))
                        throw new InvalidOperationException();
                    break;
            }
        }

        /// <summary>
        /// Breaks a pair: the right-tree partner is shown and unmarked, and the main node's link is
        /// cleared. Unmatched nodes are left as they are.
        /// </summary>
        void Unmatch(IMatchableNode matchable)
        {
            if (!matchable.Matched)
                return;

            matchable.Match.Visible = true;
            matchable.Match.Matched = false;
            
            matchable.Matched = false;
            matchable.Match = null;
            UpdateTreeNode(matchable.TreeNode);
        }

        /// <summary>
        /// Delete button in the Update cell; it acts on the focused main row, which is the row
        /// whose button was clicked.
        /// </summary>
        private void repositoryItemButtonEditRemoveMatch_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Delete)
                throw new NotSupportedException();

            if (!(treeListMain.FocusedNode.Tag is IMatchableNode matchable))
            {
                return;
            }
            Unmatch(matchable);
        }

        /// <summary>
        /// Picks the editor per cell in both trees. By default a cell gets a button edit with its
        /// text hidden. Only the Update cell of a matched row gets the delete button. The OZ cell
        /// gets the mask editor of its tree and level, and the unit cell gets the combo except on
        /// Gruppenstufen.
        /// </summary>
        private void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            var node = (INode)e.Node.Tag;
            e.RepositoryItem = repositoryItemButtonEditDisabled;
            switch (e.Column.FieldName)
            {
                case FIELDNAME_MATCH:
                    if (node is IMatchableNode matchable && matchable.Match != null)
                        e.RepositoryItem = repositoryItemButtonEditRemoveMatch;
                    break;
                case FIELDNAME_SHORT_TEXT:
                    e.RepositoryItem = repositoryItemMemoEditText;
                    break;
                case FIELDNAME_OZ:
                    if (node == null) break;
                    // sender tells which tree asks, because both trees share this handler but use
                    // different mask dictionaries.
                    if (sender.Equals(treeListMain))
                        e.RepositoryItem = _ozStepReposMain[node.Level];
                    else if(sender.Equals(treeListPositionsLeft))
                        e.RepositoryItem = _ozStepReposLeft[node.Level];
                    
                    break;
                case FIELDNAME_UNIT:
                    if(node != null && node.Position.Type != StepType.Gruppenstufe)
                        e.RepositoryItem = repositoryItemComboBoxUnit;
                    break;
            }
        }

        /// <summary>
        /// Disabled-cell rule for the right tree: on Gruppenstufe rows every cell except OZ is
        /// disabled; other rows stay enabled.
        /// </summary>
        private void disabledCellEvents_ProcessingCell(object sender, ProcessCellEventArgs e)
        {
            if (e.Source is TreeList treeList)
            {
                var node = treeList.FindNodeByID(e.RecordId).Tag as INode;
                if (node == null) throw new NotSupportedException("neinei!");
                e.Disabled = node.Position.Type == StepType.Gruppenstufe && e.FieldName != FIELDNAME_OZ;
            }
            else
                throw new NotSupportedException("nein!");
        }

       

        /// <summary>
        /// The scroll timer runs for as long as a drag lasts.
        /// </summary>
        void StartDragging(INode draggingNode)
        {
            _currentlyDragging = draggingNode;
            timerScroll.Start();
        }

        void StopDragging()
        {
            _currentlyDragging = null;
            timerScroll.Stop();
        }

        /// <summary>
        /// Right-tree drags may not start on Gruppenstufen. The main tree is repainted so the cell
        /// painter colours the possible targets.
        /// </summary>
        private void dragDropEventsPositionsLeft_BeginDragDrop(object sender, BeginDragDropEventArgs e)
        {
            if (!(((IEnumerable<TreeListNode>)e.Data).Single().Tag is INode node) || node.Position.Type == StepType.Gruppenstufe)
            {
                e.Cancel = true;
                return;
            }
            StartDragging(node);
            treeListMain.Refresh();
        }
        

        /// <summary>
        /// Main-tree drags start only on nodes with the Draggable flag.
        /// </summary>
        private void dragDropEventsMain_BeginDragDrop(object sender, BeginDragDropEventArgs e)
        {
            var node = ((IEnumerable<TreeListNode>)e.Data).Select(n => n.Tag).Cast<INode>().Single();
            if(!node.DragDropPolicy.HasFlag(NodeDragDropPolicies.Draggable))
            {
                e.Cancel = true;
                return;
            }
            StartDragging(node);
            treeListMain.Refresh();
        }

        /// <summary>
        /// Clearing the drag state and repainting the main tree removes the target colours.
        /// </summary>
        private void dragDropEventsPositionsLeft_EndDragDrop(object sender, EndDragDropEventArgs e)
        {
            StopDragging();
            treeListMain.Refresh();
        }

        private void dragDropEventsMain_EndDragDrop(object sender, EndDragDropEventArgs e)
        {
            StopDragging();
            treeListMain.Refresh();
        }

        /// <summary>
        /// Colours main-tree cells. With no drag in progress, the Update cell of matched rows is
        /// grey. While a main node is dragged, every cell of each row that AllowDropFromMain
        /// accepts turns green. While a right node is dragged, the Update cell turns green if free
        /// and yellow if a drop would replace an existing match.
        /// </summary>
        private void treeListMain_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            INode node = (INode)e.Node.Tag;

            if (_currentlyDragging == null)
            {
                if (node is IMatchableNode matchable)
                {
                    if (e.Column.FieldName == FIELDNAME_MATCH)
                    {
                        if(matchable.Matched)
                            e.Appearance.BackColor = Color.LightGray;
                    }
                }
                e.Appearance.BorderColor = Color.LightGray;
                return;
            }
            
            switch (_currentlyDragging.Source)
            {
                case NodeSources.Main:
                    if (AllowDropFromMain(node, _currentlyDragging, out _))
                    {
                        e.Appearance.BackColor = Color.ForestGreen;
                        e.Appearance.BorderColor = Color.ForestGreen;
                    }
                    break;

                case NodeSources.PositionsLeft:
                    if (e.Column.FieldName == FIELDNAME_MATCH)
                    {
                        if (node is IMatchableNode matchable)
                        {
                            e.Appearance.BackColor = matchable.Match == null ? Color.ForestGreen : Color.Yellow;
                        }
                    }
                    break;
            }
            
        }


        /// <summary>
        /// Appends each unmatched right-tree position that is not a Gruppenstufe to the main bill
        /// under an OZ taken from an OZCounter. For each one it adds the new position's branch to
        /// the main tree, finds the new row by its OZ and pairs it with the right node. The main
        /// tree is locked against redraw for the whole loop.
        /// </summary>
        private void simpleButtonMoveRest_Click(object sender, EventArgs e)
        {
            OZCounter counter = new OZCounter(_main, true);
            treeListMain.BeginUpdate();
            foreach (INode secondaryNode in GetNodes(treeListPositionsLeft))
            {
                if(secondaryNode.Position.Type == StepType.Gruppenstufe)
                    continue;
                if (secondaryNode.Matched) 
                    continue;

                var newPosition = new sytaTec.PositionStufe();
                newPosition.SetDataByOther(secondaryNode.Position, false);
                // The OZ is read from the counter before Decrement is called on it.
                string newOz = counter.ToString();
                newPosition.ValueOZ = newOz;
                _ = counter.Decrement();

                newPosition.OZMask = _main.OZMask;
                var modifiedRoots = _main.AddPosition(newPosition);
                // The branch is added starting from the last element of GetParents, at level 0.
                // Rows that already exist are reused, so only the new rows are created.
                AddToTree(newPosition.GetParents().Last(), 0, treeListMain, null, true);
                // The new row is located by its full OZ; if it cannot be found the method throws.
                var node = FindNode(newOz, _main.OZMask, GetRoots(treeListMain));
                if (node == null) throw new Exception("Wie jetzt? " + newOz);

                if(!(node is IMatchableNode matchable))
                    throw new InvalidCastException();
                
                matchable.Match = secondaryNode;
                matchable.Matched = true;
                secondaryNode.Matched = true;
                secondaryNode.Visible = false;
                UpdateTreeNode(matchable.TreeNode);
            }
            treeListMain.EndUpdate();
        }

        /// <summary>
        /// Matches over every row of both trees.
        /// </summary>
        int AutoMatch<TKey>(Func<INode, TKey> keySelector)
        {

            return AutoMatch(keySelector, GetNodes(treeListMain).AsReadOnly(), GetNodes(treeListPositionsLeft).AsReadOnly());
        }
        
        /// <summary>
        /// Groups the non-Gruppenstufe nodes of both sides by the key and pairs a right node only
        /// when its key is unique on both sides and neither node is matched yet. Returns the number
        /// left unpaired. Example: key A with one node on each side, B with two right nodes, C with
        /// one right node and none in main gives A paired and a count of 2 + 1 = 3.
        /// </summary>
        int AutoMatch<TKey>(Func<INode, TKey> keySelector, IReadOnlyList<INode> mainNodes, IReadOnlyList<INode> nodesLeft)
        {
            // The cast to IMatchableNode holds because every non-Gruppenstufe main row is created
            // as a MatchableNode.
            var mainPositions = mainNodes
                .Where(n => n.Position.Type != StepType.Gruppenstufe).Cast<IMatchableNode>()
                .ToLookup(n => keySelector(n), n=> n);
            var secondaryPositions = nodesLeft
                .Where(n => n.Position.Type != StepType.Gruppenstufe)
                .ToLookup(keySelector, n => n);
            treeListMain.BeginUpdate();
            var unmatchedCount = 0;
            foreach (var grouping in secondaryPositions)
            {
                int sNumberOfNodes = grouping.Count();
                // An ambiguous key on the right counts all of its nodes as unpaired.
                if (sNumberOfNodes != 1)
                {
                    unmatchedCount += sNumberOfNodes;
                    continue;
                }

                var secondaryNode = grouping.Single();
                // An already matched right node is skipped without being counted.
                if(secondaryNode.Matched) 
                    continue;

                var searchedKeys = mainPositions[grouping.Key];
                int mNumberOfNodes = searchedKeys.Count();
                if (mNumberOfNodes != 1)
                {
                    unmatchedCount++;
                    continue;
                }
                var matchedNode = searchedKeys.Single();
                if (matchedNode.Matched)
                {
                    unmatchedCount++;
                    continue;
                }

                matchedNode.Match = secondaryNode;
                matchedNode.Matched = true;
                secondaryNode.Matched = true;
                secondaryNode.Visible = false;
                UpdateTreeNode(matchedNode.TreeNode);

            }
            treeListMain.EndUpdate();

            return unmatchedCount;
        }

        /// <summary>
        /// Shows a notice with the count unless it is zero.
        /// </summary>
        void ShowWarningUmatched(int unmatchedCount)
        {
            if(unmatchedCount == 0)
                return;
            DialogResult r = garvotorMessageBox.ShowMessage(
            $"Beim automatischen Zuordnen wurden {unmatchedCount} positions bzw. Titel nicht ausgeschnitten", "Hinweis", this);
        }

        /// <summary>
        /// Pairs nodes whose full OZs are equal.
        /// </summary>
        private void simpleButtonMatchOzs_Click(object sender, EventArgs e)
        {
            ShowWarningUmatched(AutoMatch(node => node.WholeNodeOz));
        }


        /// <summary>
        /// Pairs nodes whose styles have the same internal reference ID.
        /// </summary>
        private void simpleButtonMatchStyles_Click(object sender, EventArgs e)
        {
            ShowWarningUmatched(AutoMatch(node => node.Position.StyleLink.GetInternalReferenceID()));
        }


        /// <summary>
        /// Checks the main tree from its roots and returns the first invalid node with its message,
        /// or null when every node passes.
        /// </summary>
        INode ValidateMain(out string mssg)
        {
            var nodes = treeListMain.Nodes.Select(n => n.Tag).Cast<INode>();
            var tmp = FindInvalidNode(nodes, out mssg);
            if (tmp != null) return tmp;
            
            mssg = "Es gibt doppelte Oz-Parts auf einer Ebene.";
            return null;
        }

        /// <summary>
        /// Depth-first check. Every OzPart must be non-null and match the regex of its level's main
        /// mask (Regex.Match succeeds on a match anywhere in the part). Normalized OzParts must
        /// also be unique among siblings. The first failing node is returned with its message.
        /// </summary>
        INode FindInvalidNode(IEnumerable<INode> nodesLevel, out string m)
        {
            HashSet<string> s = new HashSet<string>();
            foreach (INode current in nodesLevel)
            {
                if (current.OzPart == null || !Regex.Match(current.OzPart, _ozStepReposMain[current.Level].MaskSettings.MaskExpression).Success)
                {
                    m = "Ein Teilfeld ist außerhalb des Regex-Bereichs";
                    return current;
                }

                if (!s.Add(PositionStufe.NormalizeOz(current.OzPart)))
                {
                    m = "Es ist alles durcheinander";
                    return current;
                }

                var innerResult = FindInvalidNode(current.Children, out m);
                if (innerResult != null)
                {
                    return innerResult;
                }

            }

            m = null;
            return null;
        }

        /// <summary>
        /// Writes the OZ parts and parent links of the main tree back into the PositionStufe
        /// objects, top down, and then sets the root positions of the main bill from the roots of
        /// the tree.
        /// </summary>
        void ApplyOzParts()
        {
            var nodes = treeListMain.Nodes.Select(n => n.Tag).Cast<INode>();
            foreach (INode r in nodes)
            {
                ApplyOzParts(r);
            }
            _main.SetRootPositions(nodes.Select(r => r.Position));
        }

        /// <summary>
        /// One segment is a title or group: ValueOZ is cleared, ValueStufe is set and the node is
        /// attached to its parent's position. Two segments are a position: it is attached to the
        /// child of the parent position whose normalized ValueStufe equals the prefix, and that
        /// child is created if missing. For "03.0010" the position goes under child "03" with
        /// ValueStufe "0010". More segments throw.
        /// </summary>
        static void ApplyOzParts(INode current)
        {
            string [] split = current.OzPart.Split('.');
            switch (split.Length)
            {
                case 1:
                    current.Position.ValueOZ = null;
                    current.Position.ValueStufe = current.OzPart;
                    // Old children are dropped; the recursion below re-adds them from the tree
                    // rows, so the tree decides the structure.
                    current.Position.ClearChildren();
                    current.Parent?.Position.Add(current.Position);
                    break;
                case 2:
                    split[0] = PositionStufe.NormalizeOz(split[0]);
                    var parentPosition = current.Parent.Position.Children.FirstOrDefault(p => PositionStufe.NormalizeOz(p.ValueStufe) == split[0]);
                    if (parentPosition == null)
                    {
                        parentPosition = new PositionStufe(current.Parent.Position, current.Parent.Position.OZMask)
                        {
                            ValueStufe = split[0]
                        };
                    }

                    current.Position.ValueOZ = null;
                    current.Position.ValueStufe = split[1];
                    current.Position.ClearChildren();
                    parentPosition.Add(current.Position);
                    break;
                default:
                    throw new InvalidOperationException();
            }

            foreach (INode node in current.Children)
            {
                ApplyOzParts(node);
            }
            // Called after every child has been attached.
            current.Position.SetParentRelationship();
        }

        /// <summary>
        /// Top-left screen point of a cell; false when the cell is not on screen.
        /// </summary>
        static bool TryGetCellScreenLocation(TreeListNode treeNode, TreeListColumn col, out Point location)
        {
            if (!TryGetCellScreenBounds(treeNode, col, out var bounds))
            {
                location = Point.Empty;
                return false;
            }
            location = bounds.Location;
            return true;
        }

        /// <summary>
        /// Screen rectangle of a cell; a hidden column is made visible first. It fails when the row
        /// has no view info, i.e. it is not laid out, or when the cell's bottom lies below the
        /// tree's lower edge.
        /// </summary>
        static bool TryGetCellScreenBounds(TreeListNode treeNode, TreeListColumn col, out Rectangle bounds)
        {
            TreeList treeList = treeNode.TreeList;
            if (col.Visible == false)
                col.Visible = true;
            var row = treeList.ViewInfo.RowsInfo[treeNode];
            var cell = row?.Cells?.Single(c => c.Column == col);
            if (cell == null)
            {
                bounds = Rectangle.Empty;
                return false;
            }

            // The cell bounds are client coordinates and the tree bounds are in parent
            // coordinates, so the tree's Top is added before comparing the bottoms.
            if (treeList.Bounds.Bottom < cell.Bounds.Bottom + treeList.Bounds.Top)
            {
                bounds = Rectangle.Empty;
                return false;
            }
            bounds = treeList.RectangleToScreen(cell.Bounds);
            return true;
        }


        /// <summary>
        /// Points the user at a cell. The column is shown if needed, the cell is focused and its
        /// editor opened. If no editor opens, the hint is placed at the cell's screen position when
        /// it can be found; otherwise it is shown next to the main tree's active editor. A null
        /// field name falls back to the OZ column.
        /// </summary>
        void ShowMessage(INode node, string message, string onFieldName = FIELDNAME_OZ)
        {
            onFieldName = onFieldName ?? FIELDNAME_OZ;
            TreeList treeList = node.TreeNode.TreeList;
            TreeListColumn column = treeList.Columns[onFieldName];
            if (!column.Visible)
            {
                column.Visible = true;
                SortColumns(treeList);
            }
            
            treeList.FocusedNode = node.TreeNode;
            treeList.FocusedColumn = column;
            treeList.ShowEditor(onFieldName);
            if (treeList.ActiveEditor == null)
            {
                if (TryGetCellScreenLocation(node.TreeNode, column, out var location))
                {
                    defaultToolTipController.DefaultController.ShowHint(message, ToolTipLocation.BottomLeft, location);
                    return;
                }
            }
            defaultToolTipController.DefaultController.ShowHint(message, treeListMain.ActiveEditor, ToolTipLocation.BottomLeft);
        }
        
        /// <summary>
        /// Hides the hint left by ShowMessage.
        /// </summary>
        void HideMessage()
        {
            defaultToolTipController.DefaultController.HideHint();
        }

        /// <summary>
        /// Accept button. The steps run in a fixed order: every right-tree position must be
        /// matched, the main tree must pass validation, and only then are the OZ parts written
        /// back, so the OZs read in the merge loop already reflect the user's edits. Each pair is
        /// then merged, and Accepted is raised.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            INode firstUnmatched = GetNodes(treeListPositionsLeft).Where(n => n.Position.Type != StepType.Gruppenstufe)
                .FirstOrDefault(n => !n.Matched);
            if (firstUnmatched != null)
            {
                ShowMessage(firstUnmatched, "Darf nicht.", FIELDNAME_OZ);
                return;
            }

            
            var invalidNode = ValidateMain(out var message);
            if (invalidNode != null)
            {
                ShowMessage(invalidNode, message, FIELDNAME_OZ);
                return;
            }
            
            ApplyOzParts();
            
            // Keys are compared after NormalizeOz, so two spellings of the same OZ collide and Add
            // throws for the second.
            var unmatchedNodes = new Dictionary<string, sytaTec.PositionStufe>(
                ProxyEqualityComparer.Create<string, string>(oz => PositionStufe.NormalizeOz(oz)));

            // Merges each pair into the right-tree position: it takes the main position's data, OZ
            // and children and is then added to the main bill. Both positions are first detached
            // from their parents.
            foreach (IMatchableNode m in GetNodes(treeListMain).Where(n => n.Matched).Cast<IMatchableNode>())
            {
                var restLhs = m.Match.Position;
                var restRhs = m.Position;

                string oldLhs = restLhs.NormalizedValueOZ;
                string oldRhs = restRhs.NormalizedValueOZ;
                
                restRhs.Parent?.Remove(restRhs);
                restLhs.Parent?.Remove(restLhs);

                // The right position's style, colour and unit are saved because SetDataByOther
                // overwrites them.
                var styleLhs = restLhs.Style;
                var lhsColor = restLhs.Color;
                var lhsUnit = restLhs.Einheit;

                restLhs.SetDataByOther(restRhs, false);
                // The saved values return only where the main position left them unset (null
                // style, default colour, unit "keine").
                if (restLhs.Style == null)
                    restLhs.Style = styleLhs;
                if (restLhs.Color == PositionStufe.DefaultColor)
                    restLhs.Color = lhsColor;
                if (restLhs.Einheit._GARVOTOR_Einheit == solvino.Einheiten.Einheit.keine)
                    restLhs.Einheit = lhsUnit;
                
                
                // The merged position takes over the main position's OZ.
                restLhs.ValueOZ = oldRhs;

                restLhs.AddRange(restRhs.Children);
                var s = _main.AddPosition(restLhs);
                // The key is the OZ the right position had before the merge.
                unmatchedNodes.Add(oldLhs, restLhs);
            }

            Accepted?.Invoke(unmatchedNodes.AsReadOnly());
        }

        /// <summary>
        /// Sets FilteredOut on every row of the tree: while the check box is on and a unit is
        /// given, rows whose unit differs are filtered out; in every other case the flag is
        /// cleared.
        /// </summary>
        void CustomFilter(TreeList treeList, Einheiten.Einheit? selectedUnit)
        {
            foreach (INode i in treeList.Nodes.TraverseTreeStructure<TreeListNodes, TreeListNode, TreeListNode>(n => n, n => n, n => n.Nodes).Select(tn => tn.Tag).Cast<INode>())
            {
                if (checkEditMatchUnits.Checked)
                {
                    if (selectedUnit != null && !selectedUnit.Equals(i[ColumnTypes.Unit]))
                    {
                        i.FilteredOut = true;
                        continue;
                    }
                }
                
                i.FilteredOut = false;
            }
        }

        /// <summary>
        /// Uses the unit of the single selected main row, shows it in the check box caption and
        /// filters the right tree by it. With no row selected the filter is lifted.
        /// </summary>
        private void FilterMain()
        {
            object temp = treeListMain.Selection.SingleOrDefault()?.Tag;

            var selected = (temp as INode)?[ColumnTypes.Unit] as solvino.Einheiten.Einheit?;
            if (selected != null)
                checkEditMatchUnits.Properties.Caption = $"{CHECKEDIT_UNIT_FILTER_CAPTION} ({selected.Value})";
            else
            {
                checkEditMatchUnits.Properties.Caption = CHECKEDIT_UNIT_FILTER_CAPTION;
            }

            CustomFilter(treeListPositionsLeft, selected);
        }


        /// <summary>
        /// Unchecking resets the caption; FilterMain then clears every FilteredOut flag because the
        /// check box is off.
        /// </summary>
        private void checkEditMatchUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkEditMatchUnits.Checked)
            {
                checkEditMatchUnits.Properties.Caption = CHECKEDIT_UNIT_FILTER_CAPTION;
            }
            FilterMain();

        }

        /// <summary>
        /// The filter follows the selection only while the check box is on.
        /// </summary>
        private void treeListMain_SelectionChanged(object sender, EventArgs e)
        {
            if(checkEditMatchUnits.Checked)
                FilterMain();
        }

        /// <summary>
        /// Gives VisibleIndex 0 to the visible columns in descending enum order, so each one pushes
        /// the previous ones right. Visible Oz, ShortText and Match: Match gets 0, then ShortText
        /// gets 0 and Match 1, then Oz gets 0, giving Oz, ShortText, Match.
        /// </summary>
        void SortColumns(TreeList treeList)
        {
            var sortIndizes = Enum.GetValues(typeof(ColumnTypes)).Cast<ColumnTypes>().Select((e, i) => (e,i)).ToDictionary(t => t.e, t => t.i);
            treeList.Columns.Where(c => c.Visible).OrderByDescending(c => sortIndizes[(ColumnTypes)c.Tag]).ForEach(c => c.VisibleIndex = 0);
        }

        private void checkedComboBoxEditColumnVisible_Properties_EditValueChanged(object sender, EventArgs e)
        {
            UpdateColumnVisibilities();
        }

        /// <summary>
        /// Applies the combo's check states to the columns of both trees; then the columns are
        /// ordered again.
        /// </summary>
        void UpdateColumnVisibilities()
        {
            foreach (CheckedListBoxItem listBoxItem in checkedComboBoxEditColumnVisible.Properties.Items.AsEnumerable())
            {
                ColumnTypes type = (ColumnTypes)listBoxItem.Value;
                if (_mainColumns.TryGetValue(type, out var col))
                {
                    col.Visible = listBoxItem.CheckState == CheckState.Checked;
                }
                if (_positionsLeftColumns.TryGetValue(type, out col))
                {
                    col.Visible = listBoxItem.CheckState == CheckState.Checked;
                }
            }
            SortColumns(treeListMain);
            SortColumns(treeListPositionsLeft);
        }

   

        /// <summary>
        /// Writes a user's cell edit into the node through its indexer. Values set by
        /// UpdateTreeNode are ignored, so refreshing a row does not write back into the node.
        /// </summary>
        private void treeListMain_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (!e.ChangedByUser)
                return;
            ((INode) e.Node.Tag)[(ColumnTypes) e.Column.Tag] = e.Value;
        }

        /// <summary>
        /// Runs every 25 ms while a main node is dragged. When the pointer is not over a row and
        /// lies above or below the main tree's client area, the tree scrolls one row up or down.
        /// </summary>
        private void timerScroll_Tick(object sender, EventArgs e)
        {
            if(_currentlyDragging == null || _currentlyDragging.Source != NodeSources.Main)
                return;
            var clientPos = treeListMain.PointToClient(MousePosition);
            var hit = treeListMain.CalcHitInfo(clientPos);
            if (hit.HitInfoType == HitInfoType.Row)
                return;

            if (clientPos.Y < 0)
            {
                treeListMain.TopVisibleNodeIndex--;
                return;
            }
            if (clientPos.Y > treeListMain.ClientSize.Height)
            {
                treeListMain.TopVisibleNodeIndex++;
            }
        }

        /// <summary>
        /// Buttons of the OZ editor act on the focused main row: Ellipsis opens the popup menu and
        /// Glyph adds a child step.
        /// </summary>
        private void repositoryItemButtonEditOz_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var node = (INode) treeListMain.FocusedNode.Tag;
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Ellipsis:
                    ShowPopup(node);
                    break;
                case ButtonPredefines.Glyph:
                    NewPosition(node);
                    break;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// A right click on a node opens the same menu as its ellipsis button.
        /// </summary>
        private void treeListMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && treeListMain.CalcHitInfo(e.Location).Node?.Tag is INode node)
                ShowPopup(node);
        }

        /// <summary>
        /// Menu for a node with children: renumber its children, break all pairs in its subtree, or
        /// auto-match. The auto-match lists are taken when the menu opens; on the main side they
        /// cover only this subtree, on the right side the whole tree.
        /// </summary>
        void ShowPopup(INode node)
        {
            if(node == null || !node.Children.Any())
                return;
            
            DXPopupMenu popup = new DXPopupMenu();
            var mainNodes = GetNodes(node.TreeNode).AsReadOnly();
            var nodesLeft = GetNodes(treeListPositionsLeft).AsReadOnly();

            DXSubMenuItem sub = new DXSubMenuItem("Automatisches Ausschneiden");
            sub.Items.AddRange(new DXMenuItem("Über volle Oz", (x, y) => AutoMatch(n => n.WholeNodeOz, mainNodes, nodesLeft)), 
                               new DXMenuItem("Über Stil"  ,  (x, y) => AutoMatch(n => n.Position.StyleLink.GetInternalReferenceID(), mainNodes, nodesLeft)));

            popup.Items.AddRange(new DXMenuItem("Rekursiv nachnummerieren", Renumber_Click), 
                                 new DXMenuItem("Zuordnungen aufheben", Unmatch_Click),
                                 sub);
            popup.ShowPopup(node.TreeNode.TreeList, node.TreeNode.TreeList.PointToClient(Control.MousePosition));
            return;

            void Renumber_Click(object x, EventArgs y) => Renumber(node.Children);
            void Unmatch_Click(object x, EventArgs y) => UnmatchDescendants(node);
        }
        /// <summary>
        /// Adds an empty child one level below node, opens its OZ editor and focuses that cell.
        /// Directly above the deepest level the child is a matchable GAEBLowerTitle, otherwise a
        /// Gruppenstufe. With _mainDeepestLevel 2, a node on level 1 gets a lower title on level 2.
        /// </summary>
        void NewPosition(INode node)
        {
            bool isLowestLevel = node.Level == _mainDeepestLevel - 1;
            var newNode = new PositionStufe(node.Position, node.Position.OZMask)
            {
                Type = isLowestLevel ? StepType.GAEBLowerTitle : StepType.Gruppenstufe,
                ValueStufe = string.Empty,
            };

            // The new node's level + 1 must be a key in _ozStepReposMain, because the Node
            // constructor reads its mask there.
            var newTreeNode = treeListMain.AppendNode(null, node.TreeNode);
            INode newINode = isLowestLevel ? (INode) new MatchableNode(this, node.Level + 1, node.Source, newNode, newTreeNode) : new Node(this, node.Level + 1, node.Source, newNode, newTreeNode);
            newTreeNode.Tag = newINode;
            UpdateTreeNode(newTreeNode);
            // The open editor is closed before the focus moves to the new row.
            treeListMain.HideEditor();
            treeListMain.FocusedNode = newTreeNode;
            treeListMain.FocusedColumn = _mainColumns[ColumnTypes.Oz];
            treeListMain.ShowEditor();
        }

        /// <summary>
        /// Adds an empty root row to the main tree and opens its OZ editor. Whether it is a plain
        /// or a matchable node depends on the Type that a new PositionStufe starts with.
        /// </summary>
        private void simpleButtonNewRoot_Click(object sender, EventArgs e)
        {
            PositionStufe newPosition = new PositionStufe
            {
                OZMask = _main.OZMask,
                ValueOZ = string.Empty,
            };

            var newTreeNode = treeListMain.AppendNode(null, null);
            INode newINode = newPosition.Type == StepType.Gruppenstufe 
                ? new Node(this, 0, NodeSources.Main, newPosition, newTreeNode) 
                : new MatchableNode(this, 0, NodeSources.Main, newPosition, newTreeNode); 
            newTreeNode.Tag = newINode;

            treeListMain.FocusedNode = newTreeNode;
            treeListMain.ShowEditor(FIELDNAME_OZ);
        }

        /// <summary>
        /// Asks for a number per level in a dialog and renumbers roots and everything below them.
        /// Levels above rootLevel cannot be set in the dialog. If the dialog is closed without
        /// accepting, wid stays null and nothing changes.
        /// </summary>
        void Renumber(IEnumerable<INode> roots)
        {
            var rootLevel = roots.AsReadOnly()[0].Level;
            int[] wid = null;
            
            using(var x = new xctrlRenumberPositionsSteps(_main.OZMask))
            using(garvotorForm frm = new garvotorForm("Renummieren", false, true, x)
            {
                TopMost = false, 
                FormBorderStyle = FormBorderStyle.Sizable,
            })
            {
                x.Accepted += (o) =>
                {
                    wid = o;
                    frm.Close();
                };
                x.Cancelled += frm.Close;
                x.StepDisabled += (o, disabledArgs) => { disabledArgs.Disabled |= disabledArgs.Level < rootLevel; };

                frm.ShowDialog(this);

                if (wid == null)
                    return;
            }

            // Digit count per non-Position step and the largest number it can hold: length 2 gives
            // 99.
            var lengths = _main.OZMask.GAEBSteps.Where(s => s.Type != StepType.Position).Select(s => s.Length).AsReadOnly();
            var maxValues = lengths.Select(l => (int)Math.Pow(10, l) - 1).AsReadOnly();
            Applyy(roots.AsReadOnly());
            // Renumbers one sibling list. Titles and groups (parts without a dot) get numbers
            // starting at wid[level] in steps of the same value, capped at the level maximum and
            // zero-padded. With length 2 and 10 they become "10", "20", "30". Positions then keep
            // their own part and take the new number of the title they refer to.
            void Applyy(IReadOnlyList<INode> nodes)
            {
                if (nodes.Count == 0) return;
                int lvl = nodes[0].Level;
                int wi = wid[lvl];
                int current = Math.Min(maxValues[lvl],wi);
                var renamed = new Dictionary<string, string>();
                foreach (var node in nodes.Where(n => n.OzPart == null || n.OzPart.Split('.').Length != 2))
                {
                    string oldPart = node.OzPart;
                    node.OzPart = current.ToString().PadLeft(lengths[node.Level], '0');
                    if (oldPart != null)
                        renamed[PositionStufe.NormalizeOz(oldPart)] = node.OzPart;
                    current += wi;
                    current = Math.Min(maxValues[node.Level], current);
                    UpdateTreeNode(node.TreeNode);
                    Applyy(node.Children.ToList());
                }
                // Positions keep their own part and take over the new number of their lower title.
                foreach (var node in nodes.Where(n => n.OzPart != null && n.OzPart.Split('.').Length == 2))
                {
                    string[] parts = node.OzPart.Split('.');
                    // A position whose title prefix was not renamed keeps its OzPart.
                    if (renamed.TryGetValue(PositionStufe.NormalizeOz(parts[0]), out var title))
                        node.OzPart = title + "." + parts[1];
                    UpdateTreeNode(node.TreeNode);
                    Applyy(node.Children.ToList());
                }
            }
            
        }

        /// <summary>
        /// Renumbers the whole main tree.
        /// </summary>
        private void simpleButtonRenumberMain_Click(object sender, EventArgs e)
        {
            Renumber(GetRoots(treeListMain));
        }

        /// <summary>
        /// Breaks every pair in root and all rows below it.
        /// </summary>
        void UnmatchDescendants(INode root)
        {
            var current = root;
            if (current is IMatchableNode matchable)
            {
                Unmatch(matchable);
            }
            foreach (INode child in current.Children)
            {
                UnmatchDescendants(child);
            }
        }
        

    

        private void simpleButtonHelp_Click(object sender, EventArgs e)
        {
            
        }


        private void xctrlLvUpdate_PaintEx(object sender, XtraPaintEventArgs e)
        {

        }

        private void barButtonItemWurzelstufe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PositionStufe newPosition = new PositionStufe
            {
                OZMask = _main.OZMask,
                ValueOZ = string.Empty,
            };

            var newTreeNode = treeListMain.AppendNode(null, null);
            INode newINode = newPosition.Type == StepType.Gruppenstufe
                ? new Node(this, 0, NodeSources.Main, newPosition, newTreeNode)
                : new MatchableNode(this, 0, NodeSources.Main, newPosition, newTreeNode);
            newTreeNode.Tag = newINode;

            treeListMain.FocusedNode = newTreeNode;
            treeListMain.ShowEditor(FIELDNAME_OZ);
        }

        /// <summary>
        /// The group's only custom header button has an empty caption; clicking it shows a help
        /// hint next to the right tree.
        /// </summary>
        private void layoutControlGroup2_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            if (e.Button.Properties.Caption == string.Empty)
            {
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("Es können nur")
                .AppendLine("\t - Leistungspositionen und Titel (Baustufe) in rechte Maske geschoben werden.")
                .AppendLine("\t - Leistungspositionen sind grün hinterlegt und mit linken Maske zu 'Update' wenn die Elemente übereinstimmen.");

                defaultToolTipController.DefaultController.ShowHint(sb.ToString(), treeListPositionsLeft, ToolTipLocation.RightBottom);

            }
        }

        /// <summary>
        /// Loads the button icons at 24×24.
        /// </summary>
        void setIcons()
        {
            try
            {
                this.simpleButtonNewRoot.ImageOptions.Image = global::garvotor_Imagemanagement.Management._Instance.GetImage(@"OpenBuildingProject\AddFolder.svg", true, 24, 24);
                this.simpleButtonRenumberMain.ImageOptions.Image = global::garvotor_Imagemanagement.Management._Instance.GetImage(@"RoomBuilder\renummerieren.svg", true, 24, 24);
                this.simpleButtonMoveRest.ImageOptions.Image = global::garvotor_Imagemanagement.Management._Instance.GetImage(@"AddinLVEditor\Next.svg", true, 24, 24);
                this.simpleButtonMatchStyles.ImageOptions.Image = global::garvotor_Imagemanagement.Management._Instance.GetImage(@"_Format\ParaStyle.svg", true, 24, 24);
                this.simpleButtonMatchOzs.ImageOptions.Image = global::garvotor_Imagemanagement.Management._Instance.GetImage(@"Toolbox\Search.svg", true, 24, 24);
            } catch { }
        }

        /// <summary>
        /// Disposes the designer components with the control.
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
        /// Designer container; components added to it are disposed together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTreeList.TreeList treeListPositionsLeft;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPositionsLeftTree;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMoveRest;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.Behaviors.Common.DisabledCellEvents disabledCellEventsPositionsLeft;
        private DevExpress.XtraEditors.CheckEdit checkEditMatchUnits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMatchOzs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMatchStyles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditColumnVisible;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemColumnVisibility;
        private DevExpress.Utils.DragDrop.DragDropEvents dragDropEventsPositionsLeft;
        private DevExpress.Utils.DragDrop.DragDropEvents dragDropEventsMain;
        /// <summary>
        /// Drives auto-scrolling of the main tree during drags; it ticks only between StartDragging
        /// and StopDragging.
        /// </summary>
        private System.Windows.Forms.Timer timerScroll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNewRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRenumberMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTreeList.TreeList treeListMain;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditRemoveMatch;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditDisabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditText;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditOz;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxUnit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditFullOz;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMainTree;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGlobaleOptionen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOptionenHauptverzeichnis;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;

        /// <summary>
        /// Designer-generated layout and wiring. Both trees share the CustomNodeCellEdit handler,
        /// and only the main tree gets the selection, painting, cell-change and mouse handlers. The
        /// right tree gets a disabled-cell behaviour and a drag-drop behaviour, and the main tree
        /// only a drag-drop behaviour. Drop events are handled for the main tree only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.AppearanceObject appearanceObject1 = new DevExpress.Utils.AppearanceObject();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlLvUpdate));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonRenumberMain = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNewRoot = new DevExpress.XtraEditors.SimpleButton();
            this.checkedComboBoxEditColumnVisible = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.simpleButtonMatchStyles = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMatchOzs = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditMatchUnits = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMoveRest = new DevExpress.XtraEditors.SimpleButton();
            this.treeListPositionsLeft = new DevExpress.XtraTreeList.TreeList();
            this.treeListMain = new DevExpress.XtraTreeList.TreeList();
            this.repositoryItemButtonEditRemoveMatch = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemMemoEditText = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemButtonEditOz = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemComboBoxUnit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEditFullOz = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMainTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPositionsLeftTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupOptionenHauptverzeichnis = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupGlobaleOptionen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemColumnVisibility = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.disabledCellEventsPositionsLeft = new DevExpress.Utils.Behaviors.Common.DisabledCellEvents(this.components);
            this.dragDropEventsPositionsLeft = new DevExpress.Utils.DragDrop.DragDropEvents(this.components);
            this.dragDropEventsMain = new DevExpress.Utils.DragDrop.DragDropEvents(this.components);
            this.timerScroll = new System.Windows.Forms.Timer(this.components);
            this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditColumnVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListPositionsLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditRemoveMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditOz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditFullOz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMainTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPositionsLeftTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionenHauptverzeichnis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGlobaleOptionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemColumnVisibility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.simpleButtonRenumberMain);
            this.layoutControl.Controls.Add(this.simpleButtonNewRoot);
            this.layoutControl.Controls.Add(this.checkedComboBoxEditColumnVisible);
            this.layoutControl.Controls.Add(this.simpleButtonMatchStyles);
            this.layoutControl.Controls.Add(this.simpleButtonMatchOzs);
            this.layoutControl.Controls.Add(this.checkEditMatchUnits);
            this.layoutControl.Controls.Add(this.simpleButtonAccept);
            this.layoutControl.Controls.Add(this.simpleButtonMoveRest);
            this.layoutControl.Controls.Add(this.treeListPositionsLeft);
            this.layoutControl.Controls.Add(this.treeListMain);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-992, 655, 899, 646);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(1221, 659);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // simpleButtonRenumberMain
            // 
            this.simpleButtonRenumberMain.Location = new System.Drawing.Point(24, 129);
            this.simpleButtonRenumberMain.Name = "simpleButtonRenumberMain";
            this.simpleButtonRenumberMain.Size = new System.Drawing.Size(571, 32);
            this.simpleButtonRenumberMain.StyleController = this.layoutControl;
            this.simpleButtonRenumberMain.TabIndex = 1;
            this.simpleButtonRenumberMain.Text = "Rekursiv nachnummerieren";
            this.simpleButtonRenumberMain.Click += new System.EventHandler(this.simpleButtonRenumberMain_Click);
            // 
            // simpleButtonNewRoot
            // 
            this.simpleButtonNewRoot.Location = new System.Drawing.Point(24, 91);
            this.simpleButtonNewRoot.Name = "simpleButtonNewRoot";
            this.simpleButtonNewRoot.Size = new System.Drawing.Size(571, 34);
            this.simpleButtonNewRoot.StyleController = this.layoutControl;
            this.simpleButtonNewRoot.TabIndex = 12;
            this.simpleButtonNewRoot.Text = "Neue Wurzelstufe";
            this.simpleButtonNewRoot.ToolTip = "Fügt dem Hauptverzeichnis eine neue Stufe auf oberster Ebene hinzu.";
            this.simpleButtonNewRoot.Click += new System.EventHandler(this.simpleButtonNewRoot_Click);
            // 
            // checkedComboBoxEditColumnVisible
            // 
            this.checkedComboBoxEditColumnVisible.Location = new System.Drawing.Point(743, 50);
            this.checkedComboBoxEditColumnVisible.MinimumSize = new System.Drawing.Size(163, 35);
            this.checkedComboBoxEditColumnVisible.Name = "checkedComboBoxEditColumnVisible";
            this.checkedComboBoxEditColumnVisible.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditColumnVisible.Properties.EditValueChanged += new System.EventHandler(this.checkedComboBoxEditColumnVisible_Properties_EditValueChanged);
            this.checkedComboBoxEditColumnVisible.Size = new System.Drawing.Size(454, 35);
            this.checkedComboBoxEditColumnVisible.StyleController = this.layoutControl;
            this.checkedComboBoxEditColumnVisible.TabIndex = 11;
            // 
            // simpleButtonMatchStyles
            // 
            this.simpleButtonMatchStyles.Location = new System.Drawing.Point(623, 125);
            this.simpleButtonMatchStyles.Name = "simpleButtonMatchStyles";
            this.simpleButtonMatchStyles.Size = new System.Drawing.Size(289, 36);
            this.simpleButtonMatchStyles.StyleController = this.layoutControl;
            this.simpleButtonMatchStyles.TabIndex = 10;
            this.simpleButtonMatchStyles.Text = "Über Stil zuordnen";
            this.simpleButtonMatchStyles.ToolTip = "Ordnet Positionen mit gleichem Stil automatisch zu.";
            this.simpleButtonMatchStyles.Click += new System.EventHandler(this.simpleButtonMatchStyles_Click);
            // 
            // simpleButtonMatchOzs
            // 
            this.simpleButtonMatchOzs.Location = new System.Drawing.Point(916, 125);
            this.simpleButtonMatchOzs.Name = "simpleButtonMatchOzs";
            this.simpleButtonMatchOzs.Size = new System.Drawing.Size(281, 36);
            this.simpleButtonMatchOzs.StyleController = this.layoutControl;
            this.simpleButtonMatchOzs.TabIndex = 9;
            this.simpleButtonMatchOzs.Text = "Über Oz zuordnen";
            this.simpleButtonMatchOzs.ToolTip = "Ordnet Positionen mit gleicher voller Oz automatisch zu.";
            this.simpleButtonMatchOzs.Click += new System.EventHandler(this.simpleButtonMatchOzs_Click);
            // 
            // checkEditMatchUnits
            // 
            this.checkEditMatchUnits.Location = new System.Drawing.Point(24, 50);
            this.checkEditMatchUnits.Name = "checkEditMatchUnits";
            this.checkEditMatchUnits.Properties.Caption = "Nur gleiche Einheiten";
            this.checkEditMatchUnits.Size = new System.Drawing.Size(571, 24);
            this.checkEditMatchUnits.StyleController = this.layoutControl;
            this.checkEditMatchUnits.TabIndex = 8;
            this.checkEditMatchUnits.ToolTip = "Zeigt rechts nur Positionen mit der Einheit der ausgewählten Position an.";
            this.checkEditMatchUnits.CheckedChanged += new System.EventHandler(this.checkEditMatchUnits_CheckedChanged);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Location = new System.Drawing.Point(611, 620);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(598, 27);
            this.simpleButtonAccept.StyleController = this.layoutControl;
            this.simpleButtonAccept.TabIndex = 7;
            this.simpleButtonAccept.Text = "Übernehmen";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButtonMoveRest
            // 
            this.simpleButtonMoveRest.Location = new System.Drawing.Point(623, 89);
            this.simpleButtonMoveRest.Name = "simpleButtonMoveRest";
            this.simpleButtonMoveRest.Size = new System.Drawing.Size(574, 32);
            this.simpleButtonMoveRest.StyleController = this.layoutControl;
            this.simpleButtonMoveRest.TabIndex = 6;
            this.simpleButtonMoveRest.Text = "Rest übernehmen";
            this.simpleButtonMoveRest.ToolTip = "Übernimmt alle noch nicht zugeordneten Positionen in das Hauptverzeichnis.";
            this.simpleButtonMoveRest.Click += new System.EventHandler(this.simpleButtonMoveRest_Click);
            // 
            // treeListPositionsLeft
            // 
            this.behaviorManager.SetBehaviors(this.treeListPositionsLeft, new DevExpress.Utils.Behaviors.Behavior[] {
            ((DevExpress.Utils.Behaviors.Behavior)(DevExpress.Utils.Behaviors.Common.DisabledCellBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDisabledCellSource), "", appearanceObject1, this.disabledCellEventsPositionsLeft))),
            ((DevExpress.Utils.Behaviors.Behavior)(DevExpress.Utils.DragDrop.DragDropBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDragDropSource), true, true, false, true, this.dragDropEventsPositionsLeft)))});
            this.treeListPositionsLeft.Location = new System.Drawing.Point(623, 217);
            this.treeListPositionsLeft.MinWidth = 23;
            this.treeListPositionsLeft.Name = "treeListPositionsLeft";
            this.treeListPositionsLeft.OptionsFind.AlwaysVisible = true;
            this.treeListPositionsLeft.OptionsFind.FindMode = DevExpress.XtraTreeList.FindMode.Always;
            this.treeListPositionsLeft.Size = new System.Drawing.Size(574, 387);
            this.treeListPositionsLeft.TabIndex = 5;
            this.treeListPositionsLeft.TreeLevelWidth = 14;
            this.treeListPositionsLeft.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            // 
            // treeListMain
            // 
            this.behaviorManager.SetBehaviors(this.treeListMain, new DevExpress.Utils.Behaviors.Behavior[] {
            ((DevExpress.Utils.Behaviors.Behavior)(DevExpress.Utils.DragDrop.DragDropBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDragDropSource), true, true, true, true, this.dragDropEventsMain)))});
            this.treeListMain.Location = new System.Drawing.Point(24, 215);
            this.treeListMain.MinWidth = 23;
            this.treeListMain.Name = "treeListMain";
            this.treeListMain.OptionsFind.AlwaysVisible = true;
            this.treeListMain.OptionsFind.FindMode = DevExpress.XtraTreeList.FindMode.Always;
            this.treeListMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditRemoveMatch,
            this.repositoryItemButtonEditDisabled,
            this.repositoryItemMemoEditText,
            this.repositoryItemButtonEditOz,
            this.repositoryItemComboBoxUnit,
            this.repositoryItemTextEditFullOz});
            this.treeListMain.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeListMain.Size = new System.Drawing.Size(571, 389);
            this.treeListMain.TabIndex = 4;
            this.treeListMain.TreeLevelWidth = 14;
            this.treeListMain.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.treeListMain.SelectionChanged += new System.EventHandler(this.treeListMain_SelectionChanged);
            this.treeListMain.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListMain_CustomDrawNodeCell);
            this.treeListMain.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListMain_CellValueChanged);
            this.treeListMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListMain_MouseDown);
            // 
            // repositoryItemButtonEditRemoveMatch
            // 
            this.repositoryItemButtonEditRemoveMatch.AutoHeight = false;
            this.repositoryItemButtonEditRemoveMatch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemButtonEditRemoveMatch.Name = "repositoryItemButtonEditRemoveMatch";
            this.repositoryItemButtonEditRemoveMatch.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditRemoveMatch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditRemoveMatch_ButtonClick);
            // 
            // repositoryItemButtonEditDisabled
            // 
            this.repositoryItemButtonEditDisabled.AutoHeight = false;
            this.repositoryItemButtonEditDisabled.Name = "repositoryItemButtonEditDisabled";
            this.repositoryItemButtonEditDisabled.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemMemoEditText
            // 
            this.repositoryItemMemoEditText.Name = "repositoryItemMemoEditText";
            // 
            // repositoryItemButtonEditOz
            // 
            this.repositoryItemButtonEditOz.AutoHeight = false;
            this.repositoryItemButtonEditOz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEditOz.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.repositoryItemButtonEditOz.Name = "repositoryItemButtonEditOz";
            this.repositoryItemButtonEditOz.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditOz_ButtonClick);
            // 
            // repositoryItemComboBoxUnit
            // 
            this.repositoryItemComboBoxUnit.AutoHeight = false;
            this.repositoryItemComboBoxUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxUnit.Name = "repositoryItemComboBoxUnit";
            this.repositoryItemComboBoxUnit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemTextEditFullOz
            // 
            this.repositoryItemTextEditFullOz.AutoHeight = false;
            this.repositoryItemTextEditFullOz.Name = "repositoryItemTextEditFullOz";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroupOptionenHauptverzeichnis,
            this.layoutControlGroupGlobaleOptionen});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1221, 659);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonAccept;
            this.layoutControlItem2.Location = new System.Drawing.Point(599, 608);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(602, 31);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 608);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(599, 31);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Hauptverzeichnis";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMainTree});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 165);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(599, 443);
            this.layoutControlGroup1.Text = "Hauptverzeichnis";
            // 
            // layoutControlItemMainTree
            // 
            this.layoutControlItemMainTree.Control = this.treeListMain;
            this.layoutControlItemMainTree.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMainTree.Name = "layoutControlItemMainTree";
            this.layoutControlItemMainTree.Size = new System.Drawing.Size(575, 393);
            this.layoutControlItemMainTree.Text = "Hauptverzeichnis";
            this.layoutControlItemMainTree.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemMainTree.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMainTree.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            buttonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonImageOptions1.SvgImage")));
            buttonImageOptions1.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup2.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1)});
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPositionsLeftTree});
            this.layoutControlGroup2.Location = new System.Drawing.Point(599, 165);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(602, 443);
            this.layoutControlGroup2.Text = "Zu übernehmende Positionen";
            this.layoutControlGroup2.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.layoutControlGroup2_CustomButtonClick);
            // 
            // layoutControlItemPositionsLeftTree
            // 
            this.layoutControlItemPositionsLeftTree.Control = this.treeListPositionsLeft;
            this.layoutControlItemPositionsLeftTree.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPositionsLeftTree.Name = "layoutControlItemPositionsLeftTree";
            this.layoutControlItemPositionsLeftTree.Size = new System.Drawing.Size(578, 391);
            this.layoutControlItemPositionsLeftTree.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPositionsLeftTree.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPositionsLeftTree.TextVisible = false;
            // 
            // layoutControlGroupOptionenHauptverzeichnis
            // 
            this.layoutControlGroupOptionenHauptverzeichnis.CustomizationFormText = "Optionen Hauptverzeichnis";
            this.layoutControlGroupOptionenHauptverzeichnis.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem7,
            this.layoutControlItem6});
            this.layoutControlGroupOptionenHauptverzeichnis.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupOptionenHauptverzeichnis.Name = "layoutControlGroupOptionenHauptverzeichnis";
            this.layoutControlGroupOptionenHauptverzeichnis.Size = new System.Drawing.Size(599, 165);
            this.layoutControlGroupOptionenHauptverzeichnis.Text = "Optionen Hauptverzeichnis";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditMatchUnits;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 41);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(124, 41);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(575, 41);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButtonRenumberMain;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 79);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(111, 36);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(575, 36);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonNewRoot;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(109, 38);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(575, 38);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroupGlobaleOptionen
            // 
            this.layoutControlGroupGlobaleOptionen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemColumnVisibility,
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem4});
            this.layoutControlGroupGlobaleOptionen.Location = new System.Drawing.Point(599, 0);
            this.layoutControlGroupGlobaleOptionen.Name = "layoutControlGroupGlobaleOptionen";
            this.layoutControlGroupGlobaleOptionen.Size = new System.Drawing.Size(602, 165);
            this.layoutControlGroupGlobaleOptionen.Text = "Globale Optionen";
            // 
            // layoutControlItemColumnVisibility
            // 
            this.layoutControlItemColumnVisibility.Control = this.checkedComboBoxEditColumnVisible;
            this.layoutControlItemColumnVisibility.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemColumnVisibility.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItemColumnVisibility.MinSize = new System.Drawing.Size(287, 39);
            this.layoutControlItemColumnVisibility.Name = "layoutControlItemColumnVisibility";
            this.layoutControlItemColumnVisibility.Size = new System.Drawing.Size(578, 39);
            this.layoutControlItemColumnVisibility.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemColumnVisibility.Text = "Sichtbare Spalten";
            this.layoutControlItemColumnVisibility.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemColumnVisibility.TextSize = new System.Drawing.Size(108, 16);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonMoveRest;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(107, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(578, 36);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonMatchStyles;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(98, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(293, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonMatchOzs;
            this.layoutControlItem4.Location = new System.Drawing.Point(293, 75);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(95, 40);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(285, 40);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // disabledCellEventsPositionsLeft
            // 
            this.disabledCellEventsPositionsLeft.ProcessingCell += new System.EventHandler<DevExpress.Utils.Behaviors.Common.ProcessCellEventArgs>(this.disabledCellEvents_ProcessingCell);
            // 
            // dragDropEventsPositionsLeft
            // 
            this.dragDropEventsPositionsLeft.BeginDragDrop += new DevExpress.Utils.DragDrop.BeginDragDropEventHandler(this.dragDropEventsPositionsLeft_BeginDragDrop);
            this.dragDropEventsPositionsLeft.EndDragDrop += new DevExpress.Utils.DragDrop.EndDragDropEventHandler(this.dragDropEventsPositionsLeft_EndDragDrop);
            // 
            // dragDropEventsMain
            // 
            this.dragDropEventsMain.DragOver += new DevExpress.Utils.DragDrop.DragOverEventHandler(this.dragDropEventsMain_DragOver);
            this.dragDropEventsMain.DragDrop += new DevExpress.Utils.DragDrop.DragDropEventHandler(this.dragDropEventsMain_DragDrop);
            this.dragDropEventsMain.BeginDragDrop += new DevExpress.Utils.DragDrop.BeginDragDropEventHandler(this.dragDropEventsMain_BeginDragDrop);
            this.dragDropEventsMain.EndDragDrop += new DevExpress.Utils.DragDrop.EndDragDropEventHandler(this.dragDropEventsMain_EndDragDrop);
            // 
            // timerScroll
            // 
            this.timerScroll.Interval = 25;
            this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
            // 
            // defaultToolTipController
            // 
            this.defaultToolTipController.DefaultController.KeepWhileHovered = true;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1});
            this.barManager.MaxItemId = 8;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckedComboBoxEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1221, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 659);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1221, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 659);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1221, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 659);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 7;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            this.repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
            // 
            // spreadsheetControl1
            // 
            this.spreadsheetControl1.Location = new System.Drawing.Point(0, 0);
            this.spreadsheetControl1.MenuManager = this.barManager;
            this.spreadsheetControl1.Name = "spreadsheetControl1";
            this.spreadsheetControl1.Size = new System.Drawing.Size(400, 200);
            this.spreadsheetControl1.TabIndex = 0;
            this.spreadsheetControl1.Text = "spreadsheetControl1";
            // 
            // xctrlLvUpdate
            // 
            this.defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlLvUpdate";
            this.Size = new System.Drawing.Size(1221, 659);
            this.PaintEx += new DevExpress.Utils.XtraPaintEventHandler(this.xctrlLvUpdate_PaintEx);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditColumnVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListPositionsLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditRemoveMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditOz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditFullOz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMainTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPositionsLeftTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionenHauptverzeichnis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGlobaleOptionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemColumnVisibility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
