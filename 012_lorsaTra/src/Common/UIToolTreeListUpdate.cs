/*
 * Keeps a DevExpress TreeList in step with a tree of CommonDataObjectNode data objects, and pushes
 * check-box changes back into the model's visibility. Tree nodes are made by the overridable
 * AddTreeNode, hold their data node in Tag, are kept in a private lookup set, and are linked back
 * through the data node's ConnectedTreeNodeList. SetRootNodeData stores the root data node and
 * runs RefreshTreelist on the main form's thread. That refresh wraps a recursive SetSubNodeData
 * pass, which adds missing children, updates text, check state and icon of existing ones, removes
 * orphaned removable nodes and descends. Recreating the columns clears every node and the lookup
 * set, so node building comes after column creation.
 */
namespace lorsaTra.Common
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using DevExpress.Utils.Svg;
	using DevExpress.Utils;
	using DevExpress.XtraGrid;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using garvotor_Imagemanagement;
	using torvaRel;
	using solsaBex;
	using calvaTec;
	using lorlaZa;
	using caltaBex;
	using fennoNor.garvotor_system;

	public class UIToolTreeListUpdate : isl_interface_ToolTreeListUpdate
	{
		protected TreeList OwnTreeList;
		/// <summary>
		/// Optional; when set and its main-layer sorting is enabled, RefreshTreelist switches the
		/// first column to custom ascending sorting with its comparer.
		/// </summary>
		protected xctrlTreeList ExtendedOwnTreeList = null;
		/// <summary>
		/// Makes CallCreateTreeListColumns run only once until ResetTreeListColumns clears it.
		/// </summary>
		private bool _hasColumnsCreated = false;
		/// <summary>
		/// Root of the data tree that each RefreshTreelist walks; stored by SetRootNodeData.
		/// </summary>
		private CommonDataObjectNode _currentDataMainNode = null;
		private TreeListNode _treeRootNode = null;
		/// <summary>
		/// Set whenever a node is created for a data node flagged IsCurrentNodeAfterLoading, so the
		/// last such node added wins; RefreshTreelist scrolls to it and focuses it.
		/// </summary>
		private TreeListNode _currentNodeAfterReload = null;
		/// <summary>
		/// Every tree node created through this class, searched by FindTreeListNode(s) and
		/// VisibilityChanged; nodes removed in SetSubNodeData are taken out again.
		/// </summary>
		private HashSet<TreeListNode> _treeNodeAccess = new();

		/// <summary>
		/// Stays true until a refresh finds the first top-level node collapsed; that refresh
		/// expands everything once and clears it.
		/// </summary>
		private bool _isLoading = true;
		/// <summary>
		/// Static, so it gates graphic redraws after check-box changes for every instance at once.
		/// </summary>
		public static bool RedrawGraphicActive = true;

		/// <summary>
		/// Re-entry guard for SubSetVisibilityByCheckMode: while false, a nested call only updates
		/// the check box and returns before touching the model.
		/// </summary>
		private bool _isSetVisibiltyByCheckModeActive = true;

		public UIToolTreeListUpdate()
		{
			// The shared InterfaceToolTreeListUpdate._Instance points at the most recently
			// constructed instance.
			InterfaceToolTreeListUpdate._Instance = this;
		}

		public void SetTreeList(TreeList treeList)
		{
			OwnTreeList = treeList;
			// The SVG collection serves node and select images, the raster collection serves state
			// images; both are filled on demand by GetImageIndexByName.
			OwnTreeList.SelectImageList = Management._Instance._SVGCollectionTree;
			OwnTreeList.StateImageList = Management._Instance._ImageCollectionTree;
		}
		public void SetExtendedTreeList(xctrlTreeList treeList)
		{
			ExtendedOwnTreeList = treeList;
		}
		public void CollapseTree()
		{
			// After CollapseAll each top-level node is expanded again, so top-level nodes show
			// their direct children while deeper levels stay collapsed.
			OwnTreeList.CollapseAll();
			foreach(TreeListNode node in OwnTreeList.Nodes)
			{
				//Unterpunkte nochmal auf aufklappen stellen
				node.Expanded = true;
			}
		}
		public void ExpandTree()
		{
			OwnTreeList.ExpandAll();
		}
		public void ResetTreeListColumns()
		{
			_hasColumnsCreated = false;
			CallCreateTreeListColumns();
		}
		public void CallCreateTreeListColumns()
		{
			// Nodes and the lookup set are cleared together before the columns, so the set never
			// points at nodes from an old column layout.
			if (!_hasColumnsCreated)
			{
				OwnTreeList.Nodes.Clear();
				_treeNodeAccess.Clear();
                OwnTreeList.Columns.Clear();

                CreateTreeListColumns();

                _hasColumnsCreated = true;
			}
		}
		/// <summary>
		/// Hook for subclasses; the base adds no columns.
		/// </summary>
		public virtual void CreateTreeListColumns()
		{
		}

		

		/// <summary>
		/// A data node can be shown in several tree lists, so only the first connected node that
		/// belongs to this instance's TreeList is returned, or null.
		/// </summary>
		public TreeListNode GetTreelistNode(CommonDataObjectNode node)
		{
			foreach (TreeListNode treeNode in node.ConnectedTreeNodeList)
			{
				if (treeNode.TreeList == OwnTreeList)
				{
					return treeNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null without adding anything when the parent isn't shown in this tree; otherwise
		/// it builds the new node, registers it, sets its icon and then fills its whole subtree
		/// through SetSubNodeData.
		/// </summary>
		public TreeListNode AddNewNodeToTreeList(CommonDataObjectNode parentNode, CommonDataObjectNode newNode)
		{
			var nodeInIg = GetTreelistNode(parentNode);

			if (nodeInIg is null)
				return null;

			var newTreeNode = AddTreeNode(nodeInIg, newNode);

			// Registering in both the lookup set and ConnectedTreeNodeList lets later lookups,
			// refreshes and check-state syncing reach the node.
			if (!_treeNodeAccess.Contains(newTreeNode))
			{
				_treeNodeAccess.Add(newTreeNode);
			}
			if (!newNode.ConnectedTreeNodeList.Contains(newTreeNode))
			{
				newNode.ConnectedTreeNodeList.Add(newTreeNode);
			}

			// to comply with the old pattern, the image is set here
			SetImage(newNode, newTreeNode);

			if (newNode.IsCurrentNodeAfterLoading)
			{
				_currentNodeAfterReload = newTreeNode;
			}

			SetSubNodeData(newTreeNode, newNode, true);

			return newTreeNode;
		}
		/// <summary>
		/// Same registration as AddNewNodeToTreeList but without building children; SetSubNodeData
		/// uses it and passes null as mainNode for a top-level node.
		/// </summary>
		public TreeListNode CallAddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode)
		{
			TreeListNode newTreeNode = AddTreeNode(mainNode, dataAddNode);
			if (!_treeNodeAccess.Contains(newTreeNode))
			{
				_treeNodeAccess.Add(newTreeNode);
			}
			if (!dataAddNode.ConnectedTreeNodeList.Contains(newTreeNode))
			{
				dataAddNode.ConnectedTreeNodeList.Add(newTreeNode);
			}

			SetImage(dataAddNode, newTreeNode);

			if (dataAddNode.IsCurrentNodeAfterLoading)
			{
				_currentNodeAfterReload = newTreeNode;
			}
			return newTreeNode;
		}
		/// <summary>
		/// Does nothing unless the arguments are a CommonDataObjectNode and a TreeListNode.
		/// </summary>
		public void SetImage(isl_interface_commonData_ObjectNode dataAddNode, object newTreeNode)
		{
			if (dataAddNode is CommonDataObjectNode commonDataObjectNode)
			{
				if (newTreeNode is TreeListNode treelistNode)
				{
					SetImage(commonDataObjectNode, treelistNode);
				}
			}
		}
		private static void SetImage(CommonDataObjectNode dataAddNode, TreeListNode newTreeNode)
		{
			try
			{
				// An ImageIndex of 0 marks a node whose icon must be resolved and loaded; an empty
				// icon name gives -1, meaning no image.
				if (newTreeNode.ImageIndex == 0)
				{
					dataAddNode.IconName = dataAddNode.GetIconName();
					if (dataAddNode.GetIconName().Length > 0)
					{
						newTreeNode.ImageIndex = GetImageIndexByName(dataAddNode.GetIconName());
						newTreeNode.SelectImageIndex = newTreeNode.ImageIndex;
					}
					else
					{
						newTreeNode.ImageIndex = -1;
						newTreeNode.SelectImageIndex = newTreeNode.ImageIndex;
					}
				}
				else
				{
					//pruefen ob icon geaendert werden muss
					try
					{
						// Here the index is only looked up and nothing is loaded, so a name not
						// yet in the collection gives -1; SetSubNodeData sets the index to 0 first
						// when the icon changed, so a new icon such as "b.svg" replacing "a.svg"
						// goes through the loading branch instead.
						newTreeNode.ImageIndex = Management._Instance._ImageCollectionTree.Images.Keys.IndexOf(dataAddNode.GetIconName());
						newTreeNode.SelectImageIndex = newTreeNode.ImageIndex;
					}
					catch (Exception) { }

				}
			}
			catch
			{
			}
		}

		public int GetImageIndex(isl_interface_commonData_ObjectNode node)
		{
			// Nodes without the icon-name interface get -1.
			if (node is not garvotor_interface_node_iconname nodeIconName)
			{
				return -1;
			}

			return GetImageIndexByName(nodeIconName.GetNodeIconName());
		}


		/// <summary>
		/// Get IndexImage from Picture
		/// </summary>
		/// <param name="iconName">Name of picture file</param>
		/// <returns></returns>

		public int GetImageIndex(string iconName)
		{
			return GetImageIndexByName(iconName);
		}
		/// <summary>
		/// Only names ending in ".svg" are accepted, compared case-sensitively, so "a.SVG" gives
		/// -1; on first use the raster image and the SVG are appended to their collections
		/// together.
		/// </summary>
		public static int GetImageIndexByName(string iconName)
		{
			if (string.IsNullOrEmpty(iconName) || Path.GetExtension(iconName) != ".svg")
			{
				return -1;
			}

			// SelectImageIndex copies ImageIndex, which comes from the raster collection's keys,
			// so both collections line up only while every image is added here in the same order.
			if (!Management._Instance._ImageCollectionTree.Images.Keys.Contains(iconName))
			{
				// 16 pixels matches the 16x16 resource folder AddDevExpressSvg reads from.
				const int s = 16;
				Management._Instance._ImageCollectionTree.AddImage(Management._Instance.GetImage(iconName, s, s), iconName);
				AddDevExpressSvg(iconName);
			}
			return Management._Instance._ImageCollectionTree.Images.Keys.IndexOf(iconName);
		}
		private static void AddDevExpressSvg(string iconName)
		{
			// The resource name is the fixed prefix plus the file name, e.g. "x.svg" becomes
			// "icons._16x16.svg.x.svg".
			var svgImage = new SvgImage(Management._Instance._IconAssembly.GetManifestResourceStream($"icons._16x16.svg.{iconName}"));
			Management._Instance._SVGCollectionTree.Add(svgImage);
		}

		/// <summary>
		/// Factory hook; the base returns null. Lookups find a node only when its Tag holds the
		/// data node, compared by reference.
		/// </summary>
		public virtual TreeListNode AddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode)
		{
			return null;
		}
		/// <summary>
		/// Linear scan of the lookup set by reference equality on Tag; when several nodes match,
		/// which one is returned follows the set's enumeration order; null if none.
		/// </summary>
		public TreeListNode FindTreeListNode(CommonDataObjectNode datanode)
		{
			TreeListNode foundNode = null;
			foreach (TreeListNode curNode in _treeNodeAccess)
			{
				if (curNode.Tag != null)
				{
					if (curNode.Tag == datanode)
					{
						foundNode = curNode;
						break;
					}
				}
			}
			return foundNode;
		}
		/// <summary>
		/// Returns every node showing this data node, e.g. the same object listed under two
		/// parents.
		/// </summary>
		public List<TreeListNode> FindTreeListNodes(CommonDataObjectNode datanode)
		{
			List<TreeListNode> foundNodes = [];
			foreach (TreeListNode curNode in _treeNodeAccess)
			{
				if (curNode.Tag != null)
				{
					if (curNode.Tag == datanode)
					{
						foundNodes.Add(curNode);
					}
				}
			}
			return foundNodes;
		}
		public void SetRootNodeData(CommonDataObjectNode dataMainNode, bool addRootNode = true)
		{
			_currentDataMainNode = dataMainNode;
			SetRootNodeData();
		}
		private void SetRootNodeData()
		{
			// Captured from the current first top-level node; null on an empty tree.
			_treeRootNode = null;
			if (OwnTreeList.Nodes.Count > 0)
			{
				_treeRootNode = OwnTreeList.Nodes[0];
			}

			// Invoke blocks until RefreshTreelist has run on the main form's thread.
			if (ThreadHelper.MainApplicationForm.InvokeRequired)
			{
				// damit der Treelist sauber refresht (muessen im main thread laufen)
				ThreadHelper.MainApplicationForm.Invoke(new CallDelegateRefreshTreelist(RefreshTreelist), null);
			}
			else
			{
				RefreshTreelist();
			}
		}
		public void RefreshTreelist()
		{
			_currentNodeAfterReload = null;
			bool needExpand = false;

			// An empty tree means a first build, so everything is expanded afterwards; _isLoading
			// is only cleared on the collapsed-first-node path, not here.
			if (OwnTreeList.Nodes.Count < 1)
			{
				needExpand = true;
			}
			else
			{
				if (_isLoading)
				{
					if (OwnTreeList.Nodes[0].Expanded == false)
					{
						needExpand = true;
						_isLoading = false;
					}
				}
			}

			try
			{
				// EndUnboundLoad sits in finally so the batch is closed even when the refresh
				// throws, since that exception is swallowed.
				OwnTreeList.BeginUnboundLoad();

				if (ExtendedOwnTreeList != null)
				{
					if (ExtendedOwnTreeList.SortingMainNodeLayerEnabled)
					{
						if (OwnTreeList.Columns.Count > 0)
						{
							OwnTreeList.CompareNodeValues += ExtendedOwnTreeList.treeList_CompareNodeValues;
							OwnTreeList.Columns[0].SortMode = ColumnSortMode.Custom;
							OwnTreeList.Columns[0].SortOrder = SortOrder.Ascending;
						}
					}
				}

				// With isMainCall true a top-level node is created for the root when none exists
				// yet.
				SetSubNodeData(_treeRootNode, _currentDataMainNode, true);
			}
			catch
			{
			}
			finally
			{
				OwnTreeList.EndUnboundLoad();
			}
			if (needExpand)
			{
				OwnTreeList.ExpandAll();
			}

			// _currentNodeAfterReload was reset at the start, so only a node created during this
			// pass is focused.
			if (_currentNodeAfterReload != null)
			{
				OwnTreeList.MakeNodeVisible(_currentNodeAfterReload);
				OwnTreeList.SetFocusedNode(_currentNodeAfterReload);
			}
		}
		public void SetSubNodeData(TreeListNode treeRootNode, CommonDataObjectNode dataMainNode, bool isMainCall)
		{
			// the node knows about the project it belongs to. EnterpriseNodes are directly bound to an external project, so refreshing via the node object is not possible.
			if (dataMainNode.InternalObject != null)
			{
				if (dataMainNode.InternalObject is CommonDataExternalProject)
				{
					dataMainNode.ReloadExternalNodes();
				}
			}
			// Every tree node showing this data node is synced; when none exists, only the main
			// call creates one, and a recursive call then has nothing to do.
			List<TreeListNode> mainTreelistNodes = FindTreeListNodes(dataMainNode);
			if (mainTreelistNodes.Count == 0)
			{
				if (isMainCall)
				{
					var newTreeNode = CallAddTreeNode(null, dataMainNode);
					mainTreelistNodes.Add(newTreeNode);
				}
			}
			foreach (var mainTreelistNode in mainTreelistNodes)
			{
				// Children in AddNever mode, with the invisible interface, or failing
				// CheckNodeVisibility are not added; an existing tree node for such a child stays,
				// because the removal pass below matches against SubObjectList.
				for (int i = 0; i < dataMainNode.SubObjectList.Count; i++)
				{
					CommonDataObjectNode subDataNode = dataMainNode.SubObjectList[i];
					// The display name is refreshed first so the text comparison below uses the
					// current value.
					subDataNode.UpdateDisplayName();
					if (subDataNode.NodeTreeListMode != CommonDataObjectNode.NodeTreeListModeDef.AddNever)
					{
						if (subDataNode.InternalObject != null)
						{
							if (subDataNode.InternalObject is garvotor_interface_node_invisible)
							{
								continue;
							}
							if (subDataNode.InternalObject is INodeCheckVisibility nodeCheckInterface && !nodeCheckInterface.CheckNodeVisibility(subDataNode))
							{
								continue;
							}

							if (subDataNode.InternalObject is garvotor_interface_node_iconname nodeIconName)
							{
								subDataNode.IconName = nodeIconName.GetNodeIconName();
							}
						}

						// An existing child gets its column 0 text, Checked state from IsVisible
						// and its icon updated only where they differ.
						TreeListNode findTreeNode = FindTreeSubNodeByObject(mainTreelistNode, subDataNode);
						if (findTreeNode == null)
						{
							var childNode = CallAddTreeNode(mainTreelistNode, subDataNode);
						}
						else
						{
							try
							{
								string subDataNodeNeuInnerText = subDataNode.DisplayName;
								if ((string)findTreeNode.GetValue(0) != subDataNodeNeuInnerText)
								{
									findTreeNode.SetValue(0, subDataNodeNeuInnerText);
								}
								if (findTreeNode.Checked != subDataNode.IsVisible)
								{
									findTreeNode.Checked = subDataNode.IsVisible;
								}

								// Example: the node shows index 3 but the new icon's key sits at 5
								// or is missing (-1); the index is set to 0 so SetImage takes its
								// loading branch.
								if (findTreeNode.ImageIndex != Management._Instance._ImageCollectionTree.Images.Keys.IndexOf(subDataNode.GetIconName()))
								{
									//Register Icon neu
									findTreeNode.ImageIndex = 0; //übergangsweise setzen damit bewust ist das es verändert wurde und dann intigriert wird
									SetImage(subDataNode, findTreeNode);
								}

							}
							catch (Exception)
							{
							}

							// The match may have been made by InternalObject, and the Tag then
							// swapped to this data node, so the link is added here.
							if (!subDataNode.ConnectedTreeNodeList.Contains(findTreeNode))
							{
								subDataNode.ConnectedTreeNodeList.Add(findTreeNode);
							}
						}
					}
				}

				// A child is removed only when its data node is removable and no entry of
				// SubObjectList matches it; nodes are collected first so the loop doesn't change
				// the collection it enumerates.
				List<TreeListNode> needClearTreeNodeList = [];
				foreach (TreeListNode subTreeNode in mainTreelistNode.Nodes)
				{
					if (subTreeNode.Tag != null)
					{
						if (subTreeNode.Tag is CommonDataObjectNode subDataNode)
						{
							if (subDataNode.IsRemovable)
							{
								if (FindDataSubNodeByObject(dataMainNode, subTreeNode) == null)
								{
									needClearTreeNodeList.Add(subTreeNode);
									if (subDataNode.ConnectedTreeNodeList.Contains(subTreeNode))
										subDataNode.ConnectedTreeNodeList.Remove(subTreeNode);
								}
							}
						}
					}
				}
				foreach (TreeListNode tn in needClearTreeNodeList)
				{
					try
					{
						// Each removal failure is swallowed on its own, so one bad node doesn't
						// stop the rest.
						mainTreelistNode.Nodes.Remove(tn);
						_ = _treeNodeAccess.Remove(tn);
					}
					catch
					{
					}
				}

				// refresh reference nodes
				foreach (CommonDataObjectNode subDataNode in dataMainNode.SubObjectList)
				{
					// The recursion finds tree nodes through the lookup set, not through the node
					// passed in, and with isMainCall false it never creates a top-level node.
					if (subDataNode.NodeTreeListMode != CommonDataObjectNode.NodeTreeListModeDef.AddNever)
					{
						TreeListNode referenceTreeNode = FindTreeSubNodeByObject(mainTreelistNode, subDataNode);
						SetSubNodeData(referenceTreeNode, subDataNode, false);
					}
				}
			}

		}
		/// <summary>
		/// Matches by InternalObject through object.Equals, so when changeNode has no
		/// InternalObject, every tagged node whose data node also has none gets the new check
		/// state.
		/// </summary>
		public void VisibilityChanged(CommonDataObjectNode changeNode)
		{
			foreach (TreeListNode curNode in _treeNodeAccess)
			{
				if (curNode.Tag != null)
				{
					if (curNode.Tag is CommonDataObjectNode checkNode)
					{
						if (Equals(checkNode.InternalObject, changeNode.InternalObject))
						{
							if (curNode.Checked != changeNode.IsVisible)
							{
								curNode.Checked = changeNode.IsVisible;
							}
						}
					}
				}
			}
		}




		/// <summary>
		/// Searches direct children only: by InternalObject reference when the data node has one,
		/// otherwise by Tag reference; a match by object replaces the Tag so later Tag lookups find
		/// the new data node.
		/// </summary>
		private TreeListNode FindTreeSubNodeByObject(TreeListNode mainNode, CommonDataObjectNode dataNode)
		{
			TreeListNode foundNode = null;

			foreach (TreeListNode subNode in mainNode.Nodes)
			{
				if (subNode.Tag != null)
				{
					if (subNode.Tag is CommonDataObjectNode subNodeData)
					{
						if (dataNode.InternalObject != null)
						{
							if (subNodeData.InternalObject == dataNode.InternalObject)
							{
								foundNode = subNode;
								// we have to update the node actually
								foundNode.Tag = dataNode;
								break;
							}
						}
						else
						{
							if (subNode.Tag == dataNode)
							{
								foundNode = subNode;
								break;
							}
						}
					}
				}
			}

			return foundNode;
		}
		/// <summary>
		/// Inverse of FindTreeSubNodeByObject; the Tag cast relies on the caller having checked the
		/// type. A placeholder without InternalObject matches by reference, any other node by
		/// InternalObject among children that have one.
		/// </summary>
		private CommonDataObjectNode FindDataSubNodeByObject(CommonDataObjectNode mainDataNode, TreeListNode treeNode)
		{
			CommonDataObjectNode foundNode = null;
			CommonDataObjectNode treeNodeNode = (CommonDataObjectNode)treeNode.Tag;

			// fix for the case where the node contains an empty placeholder instead of an actual node
			if (treeNodeNode.InternalObject == null)
			{
				foreach (CommonDataObjectNode dataSubNode in mainDataNode.SubObjectList)
				{
					if (treeNode.Tag == dataSubNode)
					{
						foundNode = dataSubNode;
						break;
					}
				}
			}
			else
			{
				foreach (CommonDataObjectNode dataSubNode in mainDataNode.SubObjectList)
				{
					if (dataSubNode.InternalObject != null)
					{
						if (treeNodeNode.InternalObject == dataSubNode.InternalObject)
						{
							foundNode = dataSubNode;
							break;
						}
					}
				}
			}

			return foundNode;
		}


		private delegate void CallDelegateRefreshTreelist();

		/// <summary>
		/// Turns the guard on first so the outermost call always reaches the model.
		/// </summary>
		public void SetVisibilityByCheckMode(TreeListNode maintreenode, bool ismainnodechecked, bool refreshgraphic)
		{
			_isSetVisibiltyByCheckModeActive = true;
			SubSetVisibilityByCheckMode(maintreenode, ismainnodechecked, refreshgraphic);
		}

		/// <summary>
		/// Visibility-Eigenschaften an ein Node  verteilen
		/// </summary>
		/// <param name="maintreenode"></param>
		/// <param name="ismainnodechecked"></param>
		/// <param name="refreshgraphic"></param>
		///
		private void SubSetVisibilityByCheckMode(TreeListNode maintreenode, bool ismainnodechecked, bool refreshgraphic)
		{
            // A Tag that is null or of another type throws here, before anything changes.
            CommonDataObjectNode datanode = (CommonDataObjectNode)maintreenode.Tag;

			// Zunächst das spezifische Objekt prüfen
			if(! datanode.SetVisibilityByObjecttype(ismainnodechecked, true)) return;

			if (maintreenode.Checked != ismainnodechecked)
			{
				maintreenode.Checked = ismainnodechecked;
			}

			if (!_isSetVisibiltyByCheckModeActive)
			{
				return;
			}
			_isSetVisibiltyByCheckModeActive = false;

			try
			{
                // im Data-Node sichtbarkeit ans Modell übertragen
                datanode.IsVisible = maintreenode.Checked;
				// For buffered drawables the buffer gets the visibility, but main visibility
				// becomes false whenever the buffer reports it isn't main-visible, e.g. checked
				// true with GetIsMainVisible false passes false.
				if(datanode.InternalObject is garvotor_interface_bufferedDrawable bufferedDrawable)
				{
					// im Data-Node sichtbarkeit ans Modell übertragen
					bufferedDrawable.GetDrawDataBuffer().SetVisibility(datanode.IsVisible);
					bool isMainVisible = datanode.IsVisible;
					if (bufferedDrawable.GetDrawDataBuffer().GetIsMainVisible() == false)
					{
						isMainVisible = false;
					}
					datanode.SetMainVisibilityByCheckMode(isMainVisible, true);
				}
				else
				{
					datanode.SetMainVisibilityByCheckMode(maintreenode.Checked, true);
				}


				// auch den/die Treelisteintraege angleichen
				foreach (TreeListNode curTreeNode in datanode.ConnectedTreeNodeList)
				{
					// Aligns every tree node of this data node, including those in other tree
					// lists.
					curTreeNode.Checked = maintreenode.Checked;
				}

				// refresh graphic
				if (RedrawGraphicActive && refreshgraphic)
				{
					// The redraw happens only when both the static switch and the caller allow it.
					RefreshNodeByObjecttype(datanode);
				}

			}
			catch
			{ }





			// Exceptions are swallowed above, so the guard is always turned back on.
			_isSetVisibiltyByCheckModeActive = true;


		}

		/// <summary>
		/// Applies the type filter per node; nodes whose data object isn't a TDataObj are left
		/// unchanged, and parents are made visible by default.
		/// </summary>
		public void SetVisibilityByType<TDataObj>(IEnumerable<TreeListNode> allNodes, bool ismainnodechecked, bool refreshgraphic) where TDataObj : class
		{
			foreach (var node in allNodes)
			{
				SetVisibilityByType<TDataObj>(node, ismainnodechecked);
			}
		}

		public void SetVisibilityByType<TDataObj>(TreeListNode node, bool ismainnodechecked, bool setParentsVisible = true)
            where TDataObj : class
        {
			CommonDataObjectNode datanode = node.Tag as CommonDataObjectNode;
			// A node without a data node also returns here, because null never matches the type
			// test.
			if (datanode?.InternalObject is TDataObj == false)
			{
				return;
			}

			SetVisibility(node, datanode, ismainnodechecked, setParentsVisible);
		}

		/// <summary>
		/// Unlike SubSetVisibilityByCheckMode this has no re-entry guard and never redraws
		/// graphics; null arguments return at once.
		/// </summary>
		internal void SetVisibility(TreeListNode maintreenode, CommonDataObjectNode nodeObject, bool ismainnodechecked, bool setParentsVisible = true)
		{
            if (maintreenode == null || nodeObject == null)
                return;

            CommonDataObjectNode datanode = nodeObject;
			// Zunächst das spezifische Objekt prüfen
			if (!datanode.SetVisibilityByObjecttype(ismainnodechecked, true)) return;

			if (maintreenode.Checked != ismainnodechecked)
			{
				maintreenode.Checked = ismainnodechecked;
			}

			datanode.IsVisible = maintreenode.Checked;
			if (datanode.InternalObject is garvotor_interface_bufferedDrawable bufferedDrawable)
			{
				// im Data-Node sichtbarkeit ans Modell übertragen
				bufferedDrawable.GetDrawDataBuffer().SetVisibility(datanode.IsVisible);
				bool isMainVisible = datanode.IsVisible;
				if (bufferedDrawable.GetDrawDataBuffer().GetIsMainVisible() == false)
				{
					isMainVisible = false;
				}
				datanode.SetMainVisibilityByCheckMode(isMainVisible, true);
			}
			else
			{
				datanode.SetMainVisibilityByCheckMode(maintreenode.Checked, true);
			}

            if(setParentsVisible)
            {
				// auch alle Parents visible schalten
				if (datanode.IsVisible)
				{
					// Walks up recursively: checking a grandchild checks its parent, then the top
					// node, whose null ParentNode ends the walk in SetVisibility.
					SetParentVisible(maintreenode.ParentNode, ismainnodechecked);
				}
			}

			// auch den/die Treelisteintraege angleichen
			foreach (TreeListNode curTreeNode in datanode.ConnectedTreeNodeList.Cast<TreeListNode>())
			{
				// Cast throws if ConnectedTreeNodeList holds anything other than TreeListNode.
				curTreeNode.Checked = maintreenode.Checked;
			}
		}

		internal void SetParentVisible(TreeListNode node, bool ismainnodechecked)
		{
			// A null node or non-data Tag is passed on, and SetVisibility returns for nulls.
			CommonDataObjectNode dataNode = node?.Tag as CommonDataObjectNode;
            SetVisibility(node, dataNode, ismainnodechecked, true);
		}

		public void RefreshNodeByObjecttype(CommonDataObjectNode node)
		{
			// Cases are tried in order and the first match picks one refresh; RedrawPositionText
			// is called only for nodes that are neither external projects nor buffered drawables,
			// and the full graphic refresh is the fallback.
			if(node.InternalObject is torvaRel.CommonDataExternalProject)
			{
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
				return;
			}
			if(node.InternalObject is lorlaZa.garvotor_interface_bufferedDrawable)
			{
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
				return;
			}
			if (node.RedrawPositionText())
			{
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
				gmModuleUI._Instance.ReloadNodes();
				return;
			}
			if (node.InternalObject is garvotor_interface_RefreshGraphicCalledByModule)
			{
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshModuleGrafic();
				return;
			}

			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
		}

		/// <summary>
		/// recursive method to refresh the values of each node. From implementation perspective of the ig its bad, because we have to set single values, which cant be bound to the changing values itself.
		/// </summary>
		/// <param name="rootObjectNode"></param>
		public static void RefreshValues(CommonDataObjectNode rootObjectNode)
		{
			// The node's refresh event runs before its display name is read below.
			if (rootObjectNode.InternalObject is garvotor_interface_commonnode_event eventNodeObject)
			{
				// run update event for current node
				rootObjectNode.RefreshValuesEvent(null, false);
			}
			// Column 0 is updated in every connected tree node across tree lists; a failure on one
			// node is swallowed.
			foreach (TreeListNode treeNode in rootObjectNode.ConnectedTreeNodeList)
			{
				try
				{
					string treeNodeCurrentDisplay = (string)treeNode.GetValue(0);
					string newDisplayName = rootObjectNode.GetDisplayName();
					if (treeNodeCurrentDisplay != newDisplayName)
					{
						treeNode.SetValue(0, newDisplayName);
					}
				}
				catch { }
			}
			// Depth-first over the whole data subtree, including children that are hidden or never
			// added to a tree.
			foreach (CommonDataObjectNode subNode in rootObjectNode.SubObjectList)
			{
				RefreshValues(subNode);
			}
		}


	}
}
