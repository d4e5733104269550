/*
 * Fills the macro manager's tree list, expression grid and picker lists from the current macro,
 * draws the macro into display lists, and adds or removes macro parts while keeping the tree in
 * step. BuildTree rebuilds the tree under five root folders, with each node's Tag holding a model
 * object; UpdateNode sets the name column from that Tag, and the custom cell edit handler picks a
 * button editor by the Tag's type. Drawing gets its variables from GetCurrentVariables, which
 * merges the macro's default variables with the override preset chosen in the combo box, and gets
 * its extents from GetPointExtents. The add and remove helpers change the macro first and then
 * append or remove the matching tree node.
 */
using solsaBex;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GeometrieManager;
using lorlaZa;
using ixderen;
using ixderen.Koerper3DFunctions;
using zendaZa.Extensions.BmMacro;
using solvino.zalroRia;
using solvino.zalroRia.BMMacros;
using static solvino.zalroRia.BMMacros.BmMacro;
using zendeRa;
using gardeZo.Interactive;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using valtenia.VectorGeometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBMMacroManager : DevExpress.XtraEditors.XtraUserControl
    {
        #region Tree List UI Updates

        /// <summary>
        /// Rebuilds the whole tree from the macro. The expanded state of the point, line, edge and
        /// volume folders is read before ClearNodes discards the nodes and is put back afterwards,
        /// so only those four folders keep their state across a rebuild.
        /// </summary>
        private void BuildTree()
        {
            TreeList tree = this.treeListMacro;

            // A field that is still null, as before the first build, counts as collapsed.
            bool pointsExpanded = _pointIdentitiesNode != null && _pointIdentitiesNode.Expanded;
            bool linesExpanded = _lineConstructionsNode != null && _lineConstructionsNode.Expanded;
            bool edgesExpanded = _edgeConstructionsNode != null && _edgeConstructionsNode.Expanded;
            bool volumesExpanded = _volumeConstructionsNode != null && _volumeConstructionsNode.Expanded;

            // BeginUpdate here and EndUpdate at the end batch all appends into one repaint.
            tree.BeginUpdate();
            tree.ClearNodes();

            // Nodes are appended with null cell data and the model object as Tag; the name column
            // is filled later by the UpdateNode pass.
            _pointIdentitiesNode = tree.AppendNode(null, null, NodeStructure.PointIdentitiesDir);
            foreach (var identity in _bmMacro.PointIdentities)
            {
                // Each point identity is wrapped with the shared station pointer, so the node is
                // tied to the station that pointer refers to.
                tree.AppendNode(null, _pointIdentitiesNode, new IdentityConstructionPair(identity.Value, _stationPointer));
            }

            _lineConstructionsNode = tree.AppendNode(null, null, NodeStructure.LineConstructionsDir);
            foreach (var lineConstruction in _bmMacro.Lines.Values)
            {
                tree.AppendNode(null, _lineConstructionsNode, lineConstruction);
            }

            _edgeConstructionsNode = tree.AppendNode(null, null, NodeStructure.EdgeConstructionsDir);
            foreach (IEdgeConstruction edgeConstruction in _bmMacro.Edges.Values)
            {
                var edgeNode = tree.AppendNode(null, _edgeConstructionsNode, edgeConstruction);
            }

            _volumeConstructionsNode = tree.AppendNode(null, null, NodeStructure.VolumeConstructionsDir);
            foreach (var volumeConstruction in _bmMacro.Volumes.Values)
            {
                var volumeConstructionNode = tree.AppendNode(null, _volumeConstructionsNode, volumeConstruction);
                // Edges under a volume are wrapped in VolumeEdgeEntry, which records the owning
                // volume and sets these nodes apart from the plain edge nodes;
                // RemoveEdgeFromVolumeConstruction looks child nodes up by this type.
                foreach (IEdgeConstruction edge in volumeConstruction.EdgeConstructions.Values)
                {
                    VolumeEdgeEntry entry = new VolumeEdgeEntry(volumeConstruction, edge);
                    tree.AppendNode(null, volumeConstructionNode, entry);
                }
            }

            _stationChainsNode = tree.AppendNode(null, null, NodeStructure.StationChains);
            foreach (StationChain chain in _bmMacro.StationChains.Values)
            {
                tree.AppendNode(null, _stationChainsNode, chain);
            }

            // UpdateNode applies the column text
            tree.NodesIterator.All.ForEach(UpdateNode);

            // Expanded state is set only after all children exist.
            _pointIdentitiesNode.Expanded = pointsExpanded;
            _lineConstructionsNode.Expanded = linesExpanded;
            _edgeConstructionsNode.Expanded = edgesExpanded;
            _volumeConstructionsNode.Expanded = volumesExpanded;

            tree.EndUpdate();
        }

        /// <summary>
        /// Replaces the grid's data source with one IdentityExpressionPair per expression key of
        /// the current station. ForceInitialize creates the columns so that BestFitColumns and the
        /// lookup of the UIDescription column, which then takes up the remaining width, work on the
        /// new data.
        /// </summary>
        private void BuildExpressionGrid()
        {
            _expressionDataSource = CurrentStation.Expressions.Select(kv => new IdentityExpressionPair(kv.Key, _stationPointer)).ToList();
            gridControlExpressions.DataSource = _expressionDataSource;
            gridControlExpressions.ForceInitialize();
            gridViewExpressions.BestFitColumns();
            gridViewExpressions.AutoFillColumn = gridViewExpressions.Columns["UIDescription"];
        }

        /// <summary>
        /// Reloads the station combo, the point, line and edge pickers used by the editors, and the
        /// override preset list from the macro. Each reload is wrapped in BeginInit and EndInit,
        /// and Clear runs first so no stale items remain.
        /// </summary>
        private void RefreshComboboxValues()
        {
            this.comboBoxEditStationVariant.Properties.BeginInit();
            // Clear if variables change.
            this.comboBoxEditStationVariant.Properties.Items.Clear();
            this.comboBoxEditStationVariant.Properties.Items.AddRange(this._bmMacro.Stations.Values.ToArray());
            this.comboBoxEditStationVariant.Properties.EndInit();

            this.repositoryItemComboBoxPointDefinitions.BeginInit();
            this.repositoryItemComboBoxPointDefinitions.Items.Clear();
            this.repositoryItemComboBoxPointDefinitions.Items.AddRange(this._bmMacro.PointIdentities.Values.ToArray());
            this.repositoryItemComboBoxPointDefinitions.EndInit();

            this.repositoryItemComboBoxLineConstructions.BeginInit();
            this.repositoryItemComboBoxLineConstructions.Items.Clear();
            this.repositoryItemComboBoxLineConstructions.Items.AddRange(this._bmMacro.Lines.Values.ToArray());
            this.repositoryItemComboBoxLineConstructions.EndInit();

            this.repositoryItemComboBoxEdgeConstructions.BeginInit();
            this.repositoryItemComboBoxEdgeConstructions.Items.Clear();
            this.repositoryItemComboBoxEdgeConstructions.Items.AddRange(this._bmMacro.Edges.Values.ToArray());
            this.repositoryItemComboBoxEdgeConstructions.EndInit();

            this.comboBoxEditOverrideVariants.Properties.BeginInit();
            this.comboBoxEditOverrideVariants.Properties.Items.Clear();
            this.comboBoxEditOverrideVariants.Properties.Items.AddRange(this._bmMacro.OverridePresets.ToList());
            // Selects the first override preset, or null when there are none, which replaces any
            // earlier choice; GetCurrentOverrides treats null as a fresh, empty override set.
            this.comboBoxEditOverrideVariants.EditValue = this._bmMacro.OverridePresets.FirstOrDefault();
            this.comboBoxEditOverrideVariants.Properties.EndInit();
        }

        /// <summary>
        /// Updates node's text based in its Tag
        /// </summary>
        private void UpdateNode(TreeListNode node)
        {
            // Every node built in this file carries a non-null Tag, so a null Tag throws instead
            // of leaving a blank row.
            if (node.Tag == null) throw new InvalidOperationException("TreeList nodes must have a non-null Tag");

            switch (node.Tag)
            {
                case NodeStructure str:
                    // Folder nodes show the Description attribute of their NodeStructure value.
                    node.TreeList.SetRowCellValue(node, treeListColumnName, str.GetAttribute<DescriptionAttribute>().Description);
                    break;

                case IMacroComponentName name:
                    node.TreeList.SetRowCellValue(node, treeListColumnName, name.Name);
                    break;

                // Tags without a name, such as wrappers that do not implement IMacroComponentName,
                // fall back to ToString.
                default:
                    node.TreeList.SetRowCellValue(node, treeListColumnName, node.Tag.ToString());
                    break;
            }
        }
        #endregion

        #region Updates/Refreshes with state

        /// <summary>
        /// Evaluates each point identity at the given station with the current variables and grows
        /// a bounding box around the results. If the macro has no points, the extents stay as newly
        /// constructed.
        /// </summary>
        private GeoExtents GetPointExtents(Station station)
        {
            GeoExtents extents = new GeoExtents();
            var variables = GetCurrentVariables();
            foreach (var identity in _bmMacro.PointIdentities.Values)
            {
                Point pnt = station.GetPoint(identity, variables);
                extents.ExtendByPoint(pnt);
            }

            return extents;
        }

        /// <summary>
        /// When no extents are passed, they are computed from the current station. The toolbar
        /// check items decide whether point sources, point names and lines are drawn.
        /// </summary>
        private StationedDrawableOptions GetDefaultDrawOptions(bool setConnectedObject, bool highlight, GeoExtents extents = null)
        {
            if (extents == null) extents = GetPointExtents(CurrentStation);
            return new StationedDrawableOptions(extents, setConnectedObject, highlight, barCheckItemDrawPointSource.Checked, barCheckItemDrawPointNames.Checked, barCheckItemLines.Checked, true);
        }

        /// <summary>
        /// Same as the default options except that no connected object is set, highlighting is on
        /// and the last flag is false.
        /// </summary>
        private StationedDrawableOptions GetTempDrawOptions()
        {
            return new StationedDrawableOptions(GetPointExtents(CurrentStation), false, true, barCheckItemDrawPointSource.Checked, barCheckItemDrawPointNames.Checked, barCheckItemLines.Checked, false);
        }

        private BmMacro.ExpressionOverrides GetCurrentOverrides()
        {
            // The as-cast gives null when nothing is selected or the value is of another type, and
            // an empty override set for the macro is used instead.
            BmMacro.ExpressionOverrides expressionOverride = this.comboBoxEditOverrideVariants.EditValue as BmMacro.ExpressionOverrides;
            return expressionOverride ?? new BmMacro.ExpressionOverrides(_bmMacro);
        }

        private DefaultVariableContext GetCurrentVariables()
        {
            // Each call builds a new context from the macro's defaults and the current overrides
            // and clears its cache before it is returned.
            var overridden = _bmMacro.DefaultVariables.CopyWithOverrides(GetCurrentOverrides());
            overridden.ClearCache();
            return overridden;
        }

        /// <summary>
        /// Clears all display lists and redraws the current macro.
        /// </summary>
        private void Redraw(bool zoomToExtents = false)
        {
            // Clears every display list, draws the whole macro into the main list with connected
            // objects set and no highlight, then repaints. A zoom uses the same extents the
            // drawing used.
            localDisplayList gl = _graphicDataSource.GL;
            _graphicDataSource.ClearAllDisplayLists();
            StationedDrawableOptions drawOptions = GetDefaultDrawOptions(true, false);
            Draw(gl, drawOptions, _bmMacro, CurrentStation);
            _graphicDataSource.RedrawAll();

            if (zoomToExtents)
            {
                _graphicDataSource.ZoomToExtents(drawOptions.Extents);
            }
        }

        /// <summary>
        /// Drawing order is volumes, points, lines, then edges, and all four groups share one
        /// variable context.
        /// </summary>
        private void Draw(localDisplayList gl, StationedDrawableOptions options, BmMacro macro, Station station)
        {
            var variables = GetCurrentVariables();
            Draw(macro.Volumes.Values, station, variables, gl, options);
            Draw(macro.PointIdentities.Values, station, variables, gl, options);
            Draw(macro.Lines.Values, station, variables, gl, options);
            Draw(macro.Edges.Values, station, variables, gl, options);
        }

        private void Draw(IEnumerable<IStationedDrawable> drawables, Station station, IConstructionVariableContext variables, localDisplayList gl, StationedDrawableOptions options)
        {
            foreach (var drawable in drawables)
            {
                drawable.Draw(gl, station, options, variables);
            }
        }

        /// <summary>
        /// Only the temporary list is cleared and redrawn, so the main drawing stays as it is.
        /// Yield turns the single drawable into a one-item sequence for the shared Draw loop, with
        /// highlight on and no connected object set.
        /// </summary>
        private void RedrawTemp(IStationedDrawable temp)
        {
            localDisplayList tempGl = _graphicDataSource.TGL;
            tempGl.Clear();
            StationedDrawableOptions drawOptions = GetDefaultDrawOptions(false, true);
            Draw(temp.Yield(), CurrentStation, GetCurrentVariables(), tempGl, drawOptions);
            _graphicDataSource.RedrawTemp();
        }
        #endregion

        #region Event handlers

        private void barButtonItemImportBTM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The undo snapshot is taken before the macro selection dialog opens. After a
            // selection, NewMacro replaces the current macro before the BT macro is added to the
            // current station; the returned log is shown, and SetMacro then reloads the UI.
            PushUndo("Import BTMacro", UndoRedo.StackableTypes.NonStackable, null, true);
            garvotorProfileMacro macroDirectory = new ToolMacroGatherer().SelectMakro();
            if (macroDirectory == null) return;

            NewMacro();
            ReusableLogList.ShowLog(_bmMacro.AddBTMacro(this.CurrentStation, macroDirectory, out var _));
            SetMacro(_bmMacro, true, false, true);
        }


        private void treeListMacro_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            // Same Tag rule as UpdateNode.
            if (e.Node.Tag == null) throw new InvalidOperationException("TreeList nodes must have a non-null Tag");
            switch (e.Node.Tag)
            {
                case NodeStructure str:
                    // Each folder gets the button editor that belongs to its kind; a NodeStructure
                    // value not listed here leaves the default editor.
                    switch (str)
                    {
                        case NodeStructure.PointIdentitiesDir:
                            e.RepositoryItem = repositoryItemButtonEditPointIdentityConstructionPairs;
                            return;
                        case NodeStructure.LineConstructionsDir:
                            e.RepositoryItem = repositoryItemButtonEditLineConstructions;
                            return;
                        case NodeStructure.EdgeConstructionsDir:
                            e.RepositoryItem = repositoryItemButtonEditEdgeConstructions;
                            return;
                        case NodeStructure.VolumeConstructionsDir:
                            e.RepositoryItem = repositoryItemButtonEditVolumeConstructions;
                            return;
                        case NodeStructure.StationChains:
                            e.RepositoryItem = repositoryItemButtonEditStationChains;
                            return;
                    }
                    break;

                case IdentityConstructionPair ident:
                    // The origin point breaks out without setting an editor, so it keeps the
                    // default one.
                    if (ident.Identity.Equals(_bmMacro.Origin)) break; // Origin cannot be edited
                    e.RepositoryItem = repositoryItemButtonEditPointIdentityElement;
                    return;

                // Type patterns are tried in order, so a Tag that matches several cases gets the
                // editor of the first.
                case ILineConstruction line:
                    e.RepositoryItem = repositoryItemButtonEditLineConstructionElement;
                    return;

                case IEdgeConstruction edge:
                    e.RepositoryItem = repositoryItemButtonEditEdgeConstructionElement;
                    return;

                case IVolumeObjectConstruction volume:
                    e.RepositoryItem = repositoryItemButtonEditVolumeConstructionElement;
                    return;

                case VolumeEdgeEntry volumeEntry:
                    e.RepositoryItem = repositoryItemButtonEditEdgeEntry;
                    break;

                case StationChain chain:
                    e.RepositoryItem = repositoryItemButtonEditStationChain;
                    return;
            }
        }

        #endregion

        #region Node Handling

        /// <summary>
        /// Replaces the selection with the single node and makes it visible by scrolling or
        /// expanding its parents.
        /// </summary>
        private void SelectNode(TreeListNode node)
        {
            treeListMacro.ClearSelection();
            treeListMacro.SelectNode(node);
            int handle = treeListMacro.MakeNodeVisible(node);
        }

        /// <summary>
        /// The macro is changed first, then the point pickers are refreshed. The node is appended
        /// with PadTreeListValues as its cell data instead of null, and UpdateNode is not called
        /// for it.
        /// </summary>
        private TreeListNode AddPointToAllStations(PointIdentity identity, IPointConstruction construction)
        {
            _bmMacro.AddPointToAllStations(CurrentStation, identity, construction);
            var newIdentificationPair = new IdentityConstructionPair(identity, construction, _stationPointer);
            RefreshComboboxValues();
            var node = treeListMacro.AppendNode(PadTreeListValues(newIdentificationPair), _pointIdentitiesNode, newIdentificationPair);
            return node;
        }

        /// <summary>
        /// Removes a point from all stations of the current macro.
        /// </summary>
        private void RemovePointFromAllStations(TreeListNode node, PointIdentity identity)
        {
            // A point in use is never removed. A null station in the result means the point
            // belongs to the initial point set; otherwise the message names the station and the
            // object that uses the point.
            if (_bmMacro.IsPointUsed(identity, out Station out_station, out object out_object))
            {
                string message = $"Point '{identity}' cannot be removed as it is in use.";
                if(out_station == null)
                {
                    message += " It is part of the initial point set.";
                }
                else
                {
                    message += $"{Environment.NewLine}It is defined in station:{Environment.NewLine}{out_station.Name}{Environment.NewLine}";
                }
                message += $"{Environment.NewLine}Used in through:{Environment.NewLine}{out_object}";

                garvotorMessageBox.ShowMessage(message, "Cannot Remove Point", this);
            }
            else
            {
                // The tree node is removed only when the macro reports that the point was removed,
                // so the tree and the model stay in step.
                if (_bmMacro.RemovePoint(identity)) node.Remove();
            }
        }

        private void AddExpressionToAllStations(ExpressionIdentity identity, Expression expression)
        {
            // After the pair is added to the list, BuildExpressionGrid rebuilds the data source
            // from the current station's expressions, so the grid ends up showing the station's
            // state.
            _bmMacro.AddExpressionToAllStations(identity, CurrentStation, expression);
            var newIdentificationPair = new IdentityExpressionPair(identity, expression, _stationPointer);

            _expressionDataSource.Add(newIdentificationPair);
            BuildExpressionGrid();
        }

        /// <summary>
        /// Adds the line to the macro, refreshes the pickers so editors can offer it, and appends
        /// its node to the line folder.
        /// </summary>
        private TreeListNode AddLineConstruction(ILineConstruction line)
        {
            _bmMacro.AddLine(line);
            RefreshComboboxValues();
            return treeListMacro.AppendNode(PadTreeListValues(line), _lineConstructionsNode, line);
        }

        /// <summary>
        /// Same steps as for lines, under the edge folder.
        /// </summary>
        private TreeListNode AddEdgeConstruction(IEdgeConstruction edge)
        {
            _bmMacro.AddEdge(edge);
            RefreshComboboxValues();
            return treeListMacro.AppendNode(PadTreeListValues(edge), _edgeConstructionsNode, edge);
        }

        /// <summary>
        /// Volumes do not appear in any picker, so the combo lists are not refreshed here.
        /// </summary>
        private TreeListNode AddVolumeConstruction(IVolumeObjectConstruction volume)
        {
            _bmMacro.AddVolume(volume);
            return treeListMacro.AppendNode(PadTreeListValues(volume), _volumeConstructionsNode, volume);
        }

        private TreeListNode AddEdgeToVolumeConstruction(TreeListNode volumeNode, IVolumeObjectConstruction volumeConstruction, IEdgeConstruction edge)
        {
            // An edge already in the volume, matched by Guid, gives null and leaves both the model
            // and the tree unchanged. The new node has null cell data, so UpdateNode fills in its
            // text.
            if (volumeConstruction.EdgeConstructions.ContainsKey(edge.Guid)) return null;
            volumeConstruction.AddEdge(edge);

            TreeListNode node = treeListMacro.AppendNode(null, volumeNode, new VolumeEdgeEntry(volumeConstruction, edge));
            UpdateNode(node);
            return node;
        }

        private bool RemoveEdgeFromVolumeConstruction(TreeListNode volumeNode, IVolumeObjectConstruction volumeConstruction, IEdgeConstruction edge)
        {
            // Gives false when the volume does not hold the edge. Otherwise the edge is removed
            // from the model first, and Single then needs exactly one child entry whose Value is
            // that same edge instance.
            if (!volumeConstruction.EdgeConstructions.ContainsKey(edge.Guid)) return false;
            volumeConstruction.RemoveEdge(edge);

            volumeNode.Nodes.Single(n => n.Tag is VolumeEdgeEntry entry && entry.Value == edge).Remove();
            return true;
        }
        #endregion
    }
}
