/*
 * Builds the rows of a DevExpress TreeList that edits macro lines, with one Element object per row
 * wrapping a model object: a line group, its common volumes, a line, or the line's points, station
 * changes, external lines and axis reference lines. Each constructor first appends its own node,
 * passing itself as the node tag, and then constructs its child elements under that node, so a
 * parent node always exists before its children. The elements keep no list of their children; the
 * tree nodes hold the structure. Per column, GetValue and SetValue read and write the model,
 * GetNodeCellEdit picks one of the owning control's repository editors, and ShouldRedraw reports
 * whether an edit needs a repaint or a new triangulation. LineRootElement and GroupRootElement let
 * any row reach the line or group above it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using GeometrieManager;
using solvino.drareTra;
using solvino.zalroRia;
using solvino.zalroRia.BMMacros;
using fennoNor.garvotor_common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;

namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBmMacroElements : XtraUserControl
    {
        /// <summary>
        /// Base of every tree row, and the tag object of its node. Subclasses supply Name and Value
        /// and override the column methods for the columns they handle.
        /// </summary>
        abstract class Element
        {
            /// <summary>
            /// Shown read-only in the property grid. Subclasses can still rename through SetValue
            /// on the Main column.
            /// </summary>
            [Description("Der Name des Elements")]
            [ReadOnly(true)]
            [Editable(false)]
            public abstract string Name { get; set; }

            /// <summary>
            /// Hidden from the property grid because it feeds the tree's Value column instead.
            /// </summary>
            [Browsable(false)]
            public abstract object Value { get; set; }

            /// <summary>
            /// The line element this row belongs to, or null for rows above line level, such as the
            /// group and its common volumes.
            /// </summary>
            [Browsable(false)]
            public abstract BmMacroLineElement LineRootElement { get; }

            /// <summary>
            /// Null by default. Subclasses that can reach a group override it, either directly or
            /// through their line or parent.
            /// </summary>
            [Browsable(false)]
            public virtual BmMacroLineGroupElement GroupRootElement => null;

            /// <summary>
            /// Null by default. Only the line element returns a model object here, namely its line.
            /// </summary>
            [Browsable(false)]
            public virtual object ConnectedObject => null;

            /// <summary>
            /// Assigned once in each subclass constructor from the result of CreateNode. The
            /// protected setter keeps other classes from replacing it.
            /// </summary>
            [Browsable(false)]
            public TreeListNode Node {  get; protected set; }

            /// <summary>
            /// Does nothing, so every subclass constructor must create and assign Node itself.
            /// </summary>
            protected Element()
            {
                
            }

            /// <summary>
            /// Null means the row gets no dedicated editor for that column.
            /// </summary>
            public virtual RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
            {
                return null;
            }

            /// <summary>
            /// Returns null by default. None of the classes shown here override it.
            /// </summary>
            public virtual RepositoryItem GetNodeCellEditForEditing(xctrlBmMacroElements ctrl, Columns column)
            {
                return null;
            }

            /// <summary>
            /// Maps a tree column to the value it displays. Visible yields null, so base rows show
            /// no checkbox state. Any column outside the three handled ones throws
            /// ArgumentException.
            /// </summary>
            public virtual object GetValue(Columns column)
            {
                switch (column)
                {
                    case Columns.Visible:
                        return null;

                    case Columns.Main:
                        return Name;

                    case Columns.Value:
                        return Value;

                    default:
                        throw new ArgumentException();
                }
            }

            /// <summary>
            /// Main casts the value to string, so a non-string value throws InvalidCastException.
            /// Edits to the Visible column are ignored by the base class, and any unknown column
            /// throws.
            /// </summary>
            public virtual void SetValue(Columns column, object value)
            {
                switch (column)
                {
                    case Columns.Main:
                        Name = (string)value;
                        break;

                    case Columns.Value:
                        Value = value;
                        break;

                    case Columns.Visible:
                        break;

                    default:
                        throw new ArgumentException();
                }
            }

            /// <summary>
            /// By default no column edit triggers a repaint or a new triangulation.
            /// </summary>
            public virtual bool ShouldRedraw(Columns column, out bool triangulationChange)
            {
                triangulationChange = false;
                return false;
            }

            /// <summary>
            /// A null parentNode appends the node at root level. The element's Node property is
            /// only assigned by the caller after this returns, so it is still null while UpdateNode
            /// runs with the new node.
            /// </summary>
            protected virtual TreeListNode CreateNode(xctrlBmMacroElements owner, TreeListNode parentNode)
            {
                var node = owner.treeListMain.AppendNode(null, parentNode, this);

                owner.UpdateNode(node);

                return node;
            }
        }

        /// <summary>
        /// Root row for a line group. It owns a common-volumes row followed by one row for each
        /// line in the group.
        /// </summary>
        sealed class BmMacroLineGroupElement : Element
        {
            /// <summary>
            /// Order matters. The group node must exist before the children attach to it, and the
            /// common-volumes row is created first so it sits above the lines. ExpandAll runs last,
            /// once the whole subtree exists, so every level opens.
            /// </summary>
            public BmMacroLineGroupElement(xctrlBmMacroElements owner, BmMacroLineGroup group)
            {
                // Checked before CreateNode, so a null group never leaves an orphaned node in the
                // tree.
                Group = group ?? throw new ArgumentNullException(nameof(group));
                Node = CreateNode(owner, null);

                new BmMacroLineGroupCommonVolumes(owner, this);

                foreach (var subLine in group.Lines)
                {
                    new BmMacroLineElement(owner, this, subLine);
                }

                Node.ExpandAll();
            }

            public BmMacroLineGroup Group { get; }

            public override string Name
            {
                get => Group.Name;
                set => Group.Name = value;
            }

            /// <summary>
            /// Returns the group model itself for the Value column editor. Assignments are
            /// discarded.
            /// </summary>
            public override object Value
            {
                get => Group;
                set { }
            }

            /// <summary>
            /// Null because the group sits above all lines.
            /// </summary>
            public override BmMacroLineElement LineRootElement => null;
            public override BmMacroLineGroupElement GroupRootElement => this;

            /// <summary>
            /// The check editor toggles group visibility, and the button editor is specific to line
            /// groups. All other columns fall back to the base class and get no editor.
            /// </summary>
            public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
            {
                switch (column)
                {
                    case Columns.Visible:
                        return ctrl.repositoryItemCheckEdit;

                    case Columns.Value:
                        return ctrl.repositoryItemButtonEditLineGroup;

                    default:
                        return base.GetNodeCellEdit(ctrl, column);
                }
            }

            /// <summary>
            /// The Visible column toggles Group.Visible, and the value must be a bool. Main and
            /// Value are handled by the base class.
            /// </summary>
            public override void SetValue(Columns column, object value)
            {
                if (column == Columns.Visible)
                {
                    Group.Visible = (bool)value;
                    return;
                }

                base.SetValue(column, value);
            }

            /// <summary>
            /// Reports Group.Visible so the checkbox reflects the model. All other columns use the
            /// base mapping.
            /// </summary>
            public override object GetValue(Columns column)
            {
                if (column == Columns.Visible)
                {
                    return Group.Visible;
                }

                return base.GetValue(column);
            }

            /// <summary>
            /// A visibility change only needs a repaint. The geometry is unchanged, so
            /// triangulationChange stays false.
            /// </summary>
            public override bool ShouldRedraw(Columns column, out bool triangulationChange)
            {
                if (column == Columns.Visible)
                {
                    triangulationChange = false;
                    return true;
                }

                triangulationChange = false;
                return false;
            }
        }

        /// <summary>
        /// Fixed container row under a group. It lists the group's common volumes and carries their
        /// shared visibility flag.
        /// </summary>
        sealed class BmMacroLineGroupCommonVolumes : Element
        {
            /// <summary>
            /// Appended under the group's node, with one child row per entry of
            /// Group.CommonVolumes, in that order.
            /// </summary>
            public BmMacroLineGroupCommonVolumes(xctrlBmMacroElements owner,
                BmMacroLineGroupElement group)
            {
                // Set before CreateNode, so GroupRootElement is already available when this
                // element is passed to UpdateNode.
                GroupRootElement = group;
                Node = CreateNode(owner, group.Node);

                foreach (var commonVolume in group.Group.CommonVolumes)
                {
                    new BmMacroLineGroupCommonVolume(owner, this, commonVolume);
                }
            }

            public override BmMacroLineGroupElement GroupRootElement { get; }

            /// <summary>
            /// A fixed phrase label. Renames are discarded.
            /// </summary>
            public override string Name
            {
                get => PhrasesDefinitions.CommonVolumes;
                set { }
            }

            public override object Value
            {
                get => null;
                set { }
            }

            public override BmMacroLineElement LineRootElement => null;

            /// <summary>
            /// The check editor drives CommonVolumesVisible. Every column other than Visible and
            /// Value gets no editor.
            /// </summary>
            public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
            {
                switch (column)
                {
                    case Columns.Visible:
                        return ctrl.repositoryItemCheckEdit;

                    case Columns.Value:
                        return ctrl.repositoryItemButtonEditLineGroupExternal;

                    default:
                        return null;
                }
            }

            /// <summary>
            /// Writes the group's CommonVolumesVisible flag, which is separate from Group.Visible,
            /// so the volumes can be hidden on their own.
            /// </summary>
            public override void SetValue(Columns column, object value)
            {
                if (column == Columns.Visible)
                {
                    GroupRootElement.Group.CommonVolumesVisible = (bool)value;
                    return;
                }

                base.SetValue(column, value);
            }

            /// <summary>
            /// Reads the same CommonVolumesVisible flag for the checkbox. Other columns use the
            /// base mapping, where Value is null.
            /// </summary>
            public override object GetValue(Columns column)
            {
                if (column == Columns.Visible)
                {
                    return GroupRootElement.Group.CommonVolumesVisible;
                }

                return base.GetValue(column);
            }

            /// <summary>
            /// Toggling the volumes' visibility only repaints and does not retriangulate.
            /// </summary>
            public override bool ShouldRedraw(Columns column, out bool triangulationChange)
            {
                if (column == Columns.Visible)
                {
                    triangulationChange = false;
                    return true;
                }

                triangulationChange = false;
                return false;
            }
        }

        /// <summary>
        /// One common volume of a group. Its name and the three extra properties below pass
        /// straight through to the model object.
        /// </summary>
        sealed class BmMacroLineGroupCommonVolume : Element
        {
            /// <summary>
            /// Parent and CommonVolume are set before the node is created, so both are available
            /// when the element is handed to UpdateNode.
            /// </summary>
            public BmMacroLineGroupCommonVolume(xctrlBmMacroElements owner,
                BmMacroLineGroupCommonVolumes volumesElement, BmMacroLineGroup.CommonVolume commonVolume)
            {
                Parent = volumesElement;
                CommonVolume = commonVolume;

                Node = CreateNode(owner, volumesElement.Node);
            }

            [Browsable(false)]
            public BmMacroLineGroup.CommonVolume CommonVolume { get; }

            [Browsable(false)]
            public BmMacroLineGroupCommonVolumes Parent { get; }

            public override string Name
            {
                get => CommonVolume.Name;
                set => CommonVolume.Name = value;
            }

            public override object Value
            {
                get => null;
                set { }
            }

            /// <summary>
            /// Property-grid entries that read and write the common volume directly. No validation
            /// happens here.
            /// </summary>
            [DisplayName("Gemeinsamer Kantenschlüssel")]
            public string CommonEdgeKey
            {
                get => CommonVolume.EdgeKey;
                set => CommonVolume.EdgeKey = value;
            }

            [DisplayName("Bauteiltyp")]
            public garvotor_ComponentType ComponentType
            {
                get => CommonVolume.ComponentType;
                set => CommonVolume.ComponentType = value;
            }

            [DisplayName("Material")]
            public ObreDex.GARVOTORMaterial Material
            {
                get => CommonVolume.Material;
                set => CommonVolume.Material = value;
            }

            public override BmMacroLineElement LineRootElement => null;
            /// <summary>
            /// Resolved through the container, which holds the group.
            /// </summary>
            public override BmMacroLineGroupElement GroupRootElement => Parent.GroupRootElement;

            /// <summary>
            /// Only the Value column gets an editor, the common-volume button editor. All other
            /// cells have none.
            /// </summary>
            public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
            {
                if (column == Columns.Value)
                {
                    return ctrl.repositoryItemButtonEditCommonVolume;
                }

                return null;
            }
        }

        /// <summary>
        /// Container row under a line, with one child row per key in the line's external-line
        /// dictionary.
        /// </summary>
        sealed class BmMacroLineExternalLines : Element
        {
            public BmMacroLineExternalLines(xctrlBmMacroElements owner, BmMacroLineElement parent)
            {
                LineRootElement = parent;
                Node = CreateNode(owner, parent.Node);

                // Fills the missing slots before the keys are enumerated. The rows built below
                // therefore cover the dictionary as it stands after filling, including any slots
                // just added.
                parent.Line.FillMissingExternalLineSlots();

                // Rows are created in the dictionary's key enumeration order, and each row refers
                // to its entry only by key.
                foreach (var key in parent.Line.ExternalLines.Keys)
                {
                    new BmMacroLineExternalLine(owner, this, key);
                }
            }

            /// <summary>
            /// A fixed label. Renames are ignored.
            /// </summary>
            public override string Name
            {
                get => "Externe Linien";
                set { }
            }

            public override object Value
            {
                get => null;
                set { }
            }

            public override BmMacroLineElement LineRootElement { get; }
            /// <summary>
            /// Comes from the owning line. It is null when that line was built without a group.
            /// </summary>
            public override BmMacroLineGroupElement GroupRootElement => LineRootElement.GroupRootElement;
        }

        /// <summary>
        /// Row for one external line. It stores only its dictionary key and looks the entry up on
        /// every access.
        /// </summary>
        sealed class BmMacroLineExternalLine : Element
        {
            /// <summary>
            /// The current dictionary key. A rename replaces it.
            /// </summary>
            string _key;

            public BmMacroLineExternalLine(xctrlBmMacroElements owner, BmMacroLineExternalLines parent, string key)
            {
                _key = key;
                Parent = parent;
                Node = CreateNode(owner, parent.Node);
            }

            public override string Name
            {
                get => _key;
                // A rename moves the entry to a new key. Setting the same key does nothing, and an
                // existing key throws before anything is removed. The entry is read before removal
                // so it can be re-added. For example, renaming "A" to "B" reads entry A, removes
                // it, sets _key to "B" and adds the entry under B. If the removal reports failure,
                // _key and the dictionary stay as they were.
                set
                {
                    if (value == _key) return;

                    if (LineRootElement.Line.ExternalLines.ContainsKey(value))
                    {
                        throw new InvalidOperationException("Exists already: " + value);
                    }

                    var external = LineRootElement.Line.ExternalLines[_key];
                    if (!LineRootElement.Line.RemoveExternalLine(_key))
                    {
                        return;
                    }

                    _key = value;

                    LineRootElement.Line.AddExternalLine(_key, external);
                }
            }

            public override object Value
            {
                // Looked up by the current key on every read, so after a rename it finds the entry
                // under its new key.
                get => LineRootElement.Line.ExternalLines[_key];

                // The value must be a point list, or the cast throws InvalidCastException.
                // SetValue below never routes the Value column here.
                set => LineRootElement.Line.SetExternalLine(_key, (IReadOnlyList<valtenia.VectorGeometry.Point>)value);
            }

            /// <summary>
            /// Shows the external line's own properties as a read-only nested entry in the property
            /// grid.
            /// </summary>
            [ReadOnly(true)]
            [TypeConverter(typeof(PropertyGridNested))]
            [Editable(false)]
            public BmMacroLine.IExternalLine Line => Parent.LineRootElement.Line.ExternalLines[_key];

            [Browsable(false)]
            public BmMacroLineExternalLines Parent { get; }

            public override BmMacroLineElement LineRootElement => Parent.LineRootElement;

            /// <summary>
            /// The Value column gets the external-line button editor. Other columns fall back to
            /// the base class, which gives none.
            /// </summary>
            public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
            {
                if (column == Columns.Value)
                {
                    return ctrl.repositoryItemButtonEditExternalLine;
                }
                
                return base.GetNodeCellEdit(ctrl, column);
            }

            /// <summary>
            /// The Value column shows a summary built from the line's name, two spaces and its
            /// vertex count in parentheses. For example, a line named "Kante" with 12 vertices
            /// shows "Kante  (12)". Other columns use the base mapping.
            /// </summary>
            public override object GetValue(Columns column)
            {
                switch (column)
                {
                    case Columns.Main:
                        return Name;

                    case Columns.Value:
                        return $"{Line.Name}  ({Line.VertexCount})";

                    default:
                        return base.GetValue(column);
                }
            }

            /// <summary>
            /// Only Main is written, which performs the rename above. Value and Visible edits are
            /// ignored.
            /// </summary>
            public override void SetValue(Columns column, object value)
            {
                if (column == Columns.Main)
                {
                    Name = (string)value;
                    return;
                }
            }
        }

        /// <summary>
        /// Row for one macro line. Its constructor builds the line's fixed set of child rows.
        /// </summary>
        sealed class BmMacroLineElement : Element
        {
            /// <summary>
            /// The group may be null, in which case the line node is appended at root level. The
            /// five child containers are created in a fixed order, and that order is their order
            /// under the line node. Expand(false) opens only this node, unlike the group's
            /// ExpandAll.
            /// </summary>
            public BmMacroLineElement(xctrlBmMacroElements owner, BmMacroLineGroupElement group, BmMacroLine line)
            {
                // Checked before any node is appended, so a null line adds nothing to the tree.
                Line = line ?? throw new ArgumentNullException(nameof(line));
                Parent = group;
                Node = CreateNode(owner, group?.Node);

                new BmMacroLineBorderStation(owner, this);
                new BmMacroLinePoints(owner, this);
                new BmMacroLineStationChanges(owner, this);
                new BmMacroLineExternalLines(owner, this);
                new BmMacroAxisReferenceLines(owner, this);

                Node.Expand(false);
            }

            [Browsable(false)]
            public BmMacroLine Line { get; }

            [Browsable(false)]
            public override BmMacroLineElement LineRootElement => this;

            public override string Name
            {
                get => Line.Name;
                set => Line.Name = value;
            }

            /// <summary>
            /// The line model itself is used for the Value column's button editor. Assignments are
            /// ignored.
            /// </summary>
            [Browsable(false)]
            public override object Value
            {
                get => Line;
                set { }
            }

            /// <summary>
            /// Hidden from the property grid because it drives the Visible column's checkbox
            /// instead.
            /// </summary>
            [Browsable(false)]
            public bool Visible
            {
                get => Line.Visible;
                set => Line.Visible = value;
            }

            [Browsable(false)]
            public override object ConnectedObject => Line;

            [Description("Der Standardwert, den stationierte Punkte verwenden um sich \"oben\" zu berrechnen, falls diese keinen lokalen definieren")]
            [DisplayName("Standard")]
            [Category("Orientierung")]
            public BmMacroLine.UpReferenceModeChanges DefaultUpReferenceMode
            {
                get => Line.DefaultUpReferenceMode;
                set => Line.DefaultUpReferenceMode = value;
            }

            [DisplayName("Start")]
            [Category("Orientierung")]
            [Description("Der Startwert, den der erste stationierte Punkte verwenden soll um sich \"oben\" zu berrechnen, falls dieser nicht überschrieben wird")]
            public BmMacroLine.UpReferenceModeChanges StartUpReferenceMode
            {
                get => Line.StartUpReferenceMode;
                set => Line.StartUpReferenceMode = value;
            }

            [Description("Standardmodus der Linie für \"Up-Vektor erzwingen\"")]
            [DisplayName("Standard")]
            [Category("Up-Vektor erzwingen")]
            public BmMacroLine.ForcedUpVectorModeChanges DefaultForceUpVector
            {
                get => Line.DefaultForcedUpVector;
                set => Line.DefaultForcedUpVector = value;
            }

            [Description("Beim Anfang verwendeter Modus für \"Up-Vektor erzwingen\"")]
            [Category("Up-Vektor erzwingen")]
            [DisplayName("Start")]
            public BmMacroLine.ForcedUpVectorModeChanges StartForceUpVector
            {
                get => Line.StartForcedUpVectorMode;
                set => Line.StartForcedUpVectorMode = value;
            }

            [DisplayName("Linien Exportieren")]
            [Description("Ggf Konturlinien in den Linienspeicher exportieren")]
            public bool EnableLineExport
            {
                get => Line.EnableLineExport;
                set => Line.EnableLineExport = value;
            }

            [DisplayName("Richtung")]
            [Description("Makro entlang der Linie rechts oder links einfügen")]
            public Direction Direction
            {
                get => Line.Direction;
                set => Line.Direction = value;
            }

            [DisplayName("Maximale Kantenlänge")]
            [Description("Wenn ein Segment die maximale Länge überschreitet, wird diese in einzelteile zerteilt. Daraus entstehen \"virtuelle Punkte\" (bei 0 wird die Länge nicht geprüft)")]
            public double MaxDistance
            {
                get => Line.MaximumStationedDistance;
                set => Line.MaximumStationedDistance = value;
            }

            [Description("Aufteilung der Körper von so groß wie möglich bishin zu jeder Kante einzeln")]
            [DisplayName("Triangulationsmodus")]
            public BmMacroLine.TriangulationModes TriangulationMode
            {
                get => Line.TriangulationMode;
                set => Line.TriangulationMode = value;
            }

            [DisplayName("Globale Überschreibung")]
            [Description("Setzt Überschreibungen von Variablen nach einer Station nicht zurück und propagiert diese, bis sie wieder überschrieben werden (oder zurückgesetzt werden)")]
            public bool PropagateOverrides
            {
                get => Line.PropogateOverrides;
                set => Line.PropogateOverrides = value;
            }

            /// <summary>
            /// Get-only, so the grid can edit the effects object's own properties, but the object
            /// itself cannot be replaced from here.
            /// </summary>
            [DisplayName("Post-Triangulation")]
            [Description("Nachbrenner für die Volumenkörper, um diese vor der Finalisierung zu schneiden, oder anderweitig anzupassen")]
            public BmMacroLine.PostTriangulationEffects PostEffects => Line.PostEffects;

            [DisplayName("Virtuelle Punkte interpolieren")]
            [Description("Virtuelle Punkte (z.B. diejenigen die aufgrund von zu langen Kanten künstlich erzeugt werden), werden standardmäßig interpoliert, ansonsten wird die zuletzt gesetzte Stationsvariante verwendet")]
            public bool InterpolateDefaultInjections
            {
                get => Line.InterpolateDefaultInjections;
                set => Line.InterpolateDefaultInjections = value;
            }

            [DisplayName("Selbstüberschneidung in 2D entfernen")]
            [Description("Versucht die Triangulation über eine Selbstüberschneidung der Leitlinien neu zu rechnen. Je vertikaler die eigentliche Triangulation und komplexer das überschnittene Gebiet (besonders bei geschlossenen Linien), desto fehleranfälliger ist der Algorithmus. Kann massive Fehlkonstruktionen hervorrufen und den Prozess enorm verlangsamen.")]
            public bool TryRemoveSelfIntersections2D
            {
                get => Line.TryRemoveSelfIntersections2D;
                set => Line.TryRemoveSelfIntersections2D = value;
            }

            /// <summary>
            /// Null for a line created without a group.
            /// </summary>
            [Browsable(false)]
            public BmMacroLineGroupElement Parent { get; }

            public override BmMacroLineGroupElement GroupRootElement => Parent;

            /// <summary>
            /// Unlike the base class, Visible returns the line's flag, so a checkbox value is
            /// shown. Unknown columns still throw ArgumentException.
            /// </summary>
            public override object GetValue(Columns column)
            {
                switch (column)
                {
                    case Columns.Visible:
                        return Visible;

                    case Columns.Main:
                        return Name;

                    case Columns.Value:
                        return Value;

                    default:
                        throw new ArgumentException();
                }
            }

            /// <summary>
            /// Every cast assumes the editor's type: bool for Visible and string for Main. Value
            /// goes to the Value setter, which discards it.
            /// </summary>
            public override void SetValue(Columns column, object value)
            {
                switch (column)
                {
                    case Columns.Visible:
                        Visible = (bool)value;
                        break;

                    case Columns.Main:
                        Name = (string)value;
                        break;

                    case Columns.Value:
                        Value = value;
                        break;

                    default:
                        throw new ArgumentException();
                }
            }

            /// <summary>
            /// The button editor is one shared repository item. Its Ellipsis button's visibility is
            /// therefore set for this row every time the editor is requested. The button shows when
            /// the line is in a group or the control's _allowRemove is set, so a root-level line
            /// with _allowRemove false hides it. Single throws unless the editor has exactly one
            /// Ellipsis button. Main and any other column get no editor.
            /// </summary>
            public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
            {
                switch (column)
                {
                    case Columns.Visible:
                        return ctrl.repositoryItemCheckEdit;

                    case Columns.Value:
                        ctrl.repositoryItemButtonEditLine.Buttons.Single(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis).Visible = GroupRootElement != null || ctrl._allowRemove;
                        return ctrl.repositoryItemButtonEditLine;

                }

                return null;
            }

            /// <summary>
            /// Showing or hiding a line only repaints and never flags a triangulation change.
            /// </summary>
            public override bool ShouldRedraw(Columns column, out bool triangulationChange)
            {
                if (column == Columns.Visible)
                {
                    triangulationChange = false;
                    return true;
                }

                triangulationChange = false;
                return false;
            }

            protected override TreeListNode CreateNode(xctrlBmMacroElements owner, TreeListNode parentNode)
            {
                var node = owner.treeListMain.AppendNode(null, parentNode, this);

                owner.UpdateNode(node);

                return node;
            }
        }
        
        /// <summary>
        /// Container row under a line, with one child row per entry in Line.StationChanges, in that
        /// order.
        /// </summary>
        sealed class BmMacroLineStationChanges : Element
        {
            public BmMacroLineStationChanges(xctrlBmMacroElements owner, BmMacroLineElement parent)
            {
                Parent = parent;
                Node = CreateNode(owner, parent.Node);

                var entries = parent.Line.StationChanges;
                foreach (var entry in entries)
                {
                    new BmMacroLineStationChange(owner, entry, this);
                }
            }

            [Browsable(false)]
            public BmMacroLineElement Parent { get; }

            public override BmMacroLineElement LineRootElement => Parent;

            public override string Name
            {
                get => PhrasesDefinitions.StationChanges;
                set { }
            }

            [Browsable(false)]
            public override object Value
            {
                get => null;
                set { }
            }

            /// <summary>
            /// The read-only text editor keeps the fixed label from being renamed in place. The
            /// button editor opens the station changes.
            /// </summary>
            public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
            {
                switch (column)
                {
                    case Columns.Main:
                        return ctrl.repositoryItemTextEditReadOnly;

                    case Columns.Value:
                        return ctrl.repositoryItemButtonEditStationChanges;

                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Container row under a line, with one child row per entry in Line.Points, in that order.
        /// </summary>
        sealed class BmMacroLinePoints : Element
        {
            public BmMacroLinePoints(xctrlBmMacroElements owner, BmMacroLineElement parent)
            {
                Parent = parent;
                Node = CreateNode(owner, parent.Node);

                var entries = parent.Line.Points;
                foreach (var entry in entries)
                {
                    new BmMacroLinePoint(owner, entry, this);
                }
            }

            [Browsable(false)]
            public BmMacroLineElement Parent { get; }

            public override BmMacroLineElement LineRootElement => Parent;

            public override string Name
            {
                get => "Punkte";
                set { }
            }

            [Browsable(false)]
            public override object Value
            {
                get => null;
                set { }
            }

            /// <summary>
            /// The label is read-only in the Main column, and the Value column's button editor is
            /// used to edit the points.
            /// </summary>
            public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
            {
                switch (column)
                {
                    case Columns.Main:
                        return ctrl.repositoryItemTextEditReadOnly;

                    case Columns.Value:
                        return ctrl.repositoryItemButtonEditLinePoints;

                    default:
                        return null;
                }
            }
        }

        sealed partial class BmMacroAxisReferenceLines : Element
        {
            /// <summary>
            /// Appended under the line's node, with one child row per entry of
            /// Line.CrossAngleReferenceLines.
            /// </summary>
            public BmMacroAxisReferenceLines(xctrlBmMacroElements owner, BmMacroLineElement parent)
            {
                Parent = parent;
                Node = CreateNode(owner, parent.Node);

                var entries = parent.Line.CrossAngleReferenceLines;
                foreach (var entry in entries)
                {
                    new BmMacroAxisReferenceLine(owner, this, entry);
                }
            }

            [Browsable(false)]
            public BmMacroLineElement Parent { get; }

            public override BmMacroLineElement LineRootElement => Parent;

            public override string Name
            {
                get => PhrasesDefinitions.StationChanges;
                set { }
            }

            [Browsable(false)]
            public override object Value
            {
                get => null;
                set { }
            }
        }

        /// <summary>
        /// Builds an xctrlStationChainEntries form from the given entries and shows it with this
        /// control as the second argument. The lambda hands ShowForm the form's AcceptButton.
        /// </summary>
        void ShowStationChainEntries(IReadOnlyList<BmMacro.StationChain.Entry> entryCopies)
        {
            var form = new xctrlStationChainEntries(entryCopies);

            form.ShowForm(PhrasesDefinitions.SingleStations, this, true, c => c.AcceptButton);

        }
    }
}
