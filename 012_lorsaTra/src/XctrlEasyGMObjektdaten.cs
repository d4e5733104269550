/*
 * Hosts a single shared panel that shows the module's object tree in a DevExpress TreeList above a
 * property grid, with a second tab holding a grouped tree. Focusing a node fills the property
 * grid, highlights the object in the graphics, zooms to it if that option is on, and refreshes
 * whichever panel is docked on the right. Checking a node changes visibility through the
 * UIToolTreeListUpdateGMData helper and passes the change on to the group tree. The helper is
 * created lazily by CheckTreelistTool, so ReloadNodes or AddNewNodeToModuleTree must run before
 * handlers that use OwnTreeListTool directly. Dragging is switched on only while a position node
 * is focused, and a drop is allowed only among siblings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using WelvaNix;
using lorsaTra.Common;
using torvaRel;
using solsaBex;
using bridaVik.DataStructures;
using calvaTec;
using calvaTec.DataStructures;
using lorlaZa;
using veltaNia.garvotor_commonUI;
using caltaBex;
using fennoNor.Extensions.Generic;
using zalroRia;
using fenreNo;

namespace lorsaTra
{
	public sealed class XctrlEasyGMObjektdaten : garvotorControlBase
	{
		/// <summary>
		/// Backing field for _Instance; it is created on first access and never reset in this
		/// class.
		/// </summary>
		private static XctrlEasyGMObjektdaten _instance;

		/// <summary>
		/// Re-entry guard for treeList_ColumnFilterChanged while that handler copies the find text
		/// from one tree to the other.
		/// </summary>
		private bool _findFilterChangedEventEnable;

		/// <summary>
		/// Property object last handed to the grid; SelectNode sets it to null at the start of
		/// every call.
		/// </summary>
		private isl_interface_property CurrentPropertyObject;

		/// <summary>
		/// Data node of the last focus that carried a CommonDataObjectNode tag; a focus on a node
		/// without such a tag leaves the old value. The priority buttons and the grip button act on
		/// it.
		/// </summary>
		private CommonDataObjectNode CurrentFocusedNode;

		/// <summary>
		/// Null until CheckTreelistTool creates it; the check, visibility and expand/collapse
		/// handlers call it without a null check.
		/// </summary>
		private UIToolTreeListUpdateGMData OwnTreeListTool;

		/// <summary>
		/// Cleared before a layer change is started from the context menu.
		/// </summary>
		public bool IsPositionChangeActive;

		private System.Drawing.Font BoldCellFont;

		/// <summary>
		/// Node being dragged; set when a drag starts and cleared on drop or when the drag ends.
		/// </summary>
		private TreeListNode CurrentDraggingNode;

		/// <summary>
		/// Node under the cursor during a drag; GetDragDropEffect repaints the old and new target
		/// whenever it changes.
		/// </summary>
		private TreeListNode CurrentTargetNode;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraBars.BarManager barManagerMain;

		private DevExpress.XtraBars.Bar barMain;

		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		private DevExpress.XtraBars.BarButtonItem ts_ButObjektSpeichern;

		private DevExpress.XtraBars.BarButtonItem ts_butZoomBeiAuswahl;

		private DevExpress.XtraBars.PopupMenu popupMenuFlaechenabzug;

		private DevExpress.XtraBars.BarButtonItem ts_butFlaecheAbziehen;

		private DevExpress.XtraBars.BarButtonItem ts_butFlaechenabzugLoeschen;

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;

		private DevExpress.XtraTreeList.TreeList treeList;

		private DevExpress.XtraTreeList.Columns.TreeListColumn TreeEntryNode;

		private DevExpress.XtraBars.BarButtonItem ts_butSelectObject;

		private DevExpress.XtraBars.PopupMenu popupMenuAendern;

		private DevExpress.XtraBars.BarButtonItem barButtonItem1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem2;

		private DevExpress.XtraBars.BarButtonItem tsPriorityDown;

		private DevExpress.XtraBars.BarButtonItem tsPrioriryUp;

		private DevExpress.XtraBars.PopupMenu popupMenuPriority;

		private xctrlPropertyGrid xctrlPropertyGrid;

		private DevExpress.XtraBars.BarButtonItem butTreeClose;

		private DevExpress.XtraBars.BarButtonItem butTreeOpenAll;

		private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;

		public DevExpress.XtraBars.BarButtonItem ButCallGripFunction;

		private DevExpress.XtraBars.BarButtonItem ts_butFlaechenabzugLoeschenAll;

		private DevExpress.XtraTab.XtraTabControl xtraTabControl_OBJECTTREES;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage_STANDARDTREE;

		private DevExpress.XtraBars.BarDockControl barDockControl3;

		private DevExpress.XtraBars.BarDockControl barDockControl4;

		private DevExpress.XtraBars.BarDockControl barDockControl2;

		private DevExpress.XtraBars.BarDockControl barDockControl1;

		private DevExpress.XtraBars.BarManager barManager1;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage_GROUPTREE;

		public lorsaTra.easyGM.xctrlEasyGMTreeListGroup xctrlEasyGMTreeListGroups;

		private DevExpress.XtraBars.BarSubItem barSubItemPriority;

		/// <summary>
		/// Creates the control on first access; every later call returns that same instance.
		/// </summary>
		public static XctrlEasyGMObjektdaten _Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new XctrlEasyGMObjektdaten();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Private so that _Instance is the only way to get the control; setIcons must run after
		/// InitializeComponent, which creates the buttons it assigns glyphs to.
		/// </summary>
		private XctrlEasyGMObjektdaten()
		{
			InitializeComponent();
			setIcons();
			_findFilterChangedEventEnable = true;
		}

		/// <summary>
		/// Looks up the node wrapping gmobj and focuses it, which raises FocusedNodeChanged and so
		/// runs SelectNode; if no node is found, the focus does not change.
		/// </summary>
		public void SetCurrentFocusedNodeByObject(gmObjectBase gmobj)
		{
			TreeListNode treeListNode = CommonTreeListFunctions.FindNodeByObject(treeList, gmobj);
			if (treeListNode != null)
			{
				treeList.FocusedNode = treeListNode;
			}
		}

		/// <summary>
		/// Loads every toolbar glyph from the shared image manager at 24 by 24 pixels.
		/// </summary>
		private void setIcons()
		{
			ts_butSelectObject.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("search-for-a-folder_119832", true, 24, 24);
			ts_butZoomBeiAuswahl.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("zoom_81589", true, 24, 24);
			ts_ButObjektSpeichern.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("btn_save_6813", true, 24, 24);
			butTreeOpenAll.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("expand_81640", true, 24, 24);
			butTreeClose.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("collapse_81681", true, 24, 24);
			barSubItemPriority.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("ausgeliehen_322782", true, 24, 24);
			tsPrioriryUp.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("plus_322821", true, 24, 24);
			tsPriorityDown.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("ausgeliehen_322782", true, 24, 24);
		}

		/// <summary>
		/// Hands the main bar manager's items to the host, which can merge them into its own bars.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<DevExpress.XtraBars.BarItem> GetBarItems()
		{
			return barManagerMain.Items;
		}

		/// <summary>
		/// Returns the split container's two panels, which hold the tree tabs and the property
		/// grid.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> GetControls()
		{
			return splitContainerControl.Controls.OfType<System.Windows.Forms.Control>();
		}

		public TreeList GetMainTreeList()
		{
			return treeList;
		}

		public TreeListNode GetFocusedNode()
		{
			return treeList.FocusedNode;
		}

		/// <summary>
		/// Nodes from another tree list, such as the group tree, are ignored; only a node of this
		/// tree is focused and scrolled into view.
		/// </summary>
		public void FireNodeSelectionChanged(TreeListNode onnode)
		{
			if (onnode.TreeList == treeList)
			{
				treeList.SetFocusedNode(onnode);
				treeList.MakeNodeVisible(onnode);
			}
		}

		/// <summary>
		/// Runs the same visibility logic as a user check, but only for nodes of this tree.
		/// </summary>
		public void FireNodeCheckChanged(TreeListNode onnode)
		{
			if (onnode.TreeList == treeList)
			{
				treeList_AfterCheckNode(treeList, new NodeEventArgs(onnode));
			}
		}

		public void RefreshPropertyGrid()
		{
			xctrlPropertyGrid.RefreshCurrentData();
		}

		/// <summary>
		/// Creates the helper once, binds it to the tree and builds its columns; later calls do
		/// nothing.
		/// </summary>
		public void CheckTreelistTool()
		{
			if (OwnTreeListTool == null)
			{
				OwnTreeListTool = new UIToolTreeListUpdateGMData();
				OwnTreeListTool.SetTreeList(treeList);
				OwnTreeListTool.CallCreateTreeListColumns();
			}
		}

		/// <summary>
		/// Replaces the tree's content with the module's current root node through the helper.
		/// </summary>
		public void ReloadNodes()
		{
			CheckTreelistTool();
			OwnTreeListTool.SetRootNodeData(calvaTec.gmModuleInterface._Instance.GetRootNode(), false);
		}

		public void AddNewNodeToModuleTree(CommonDataObjectNode parentNode, CommonDataObjectNode newNode)
		{
			CheckTreelistTool();
			OwnTreeListTool.AddNewNodeToTreeList(parentNode, newNode);
		}

		/// <summary>
		/// Searches only the direct children of the first root node, matching on InternalObject
		/// rather than on node identity. It copies IsVisible into the check state and then
		/// reapplies visibility. Any exception, including a tree with no root or a helper that was
		/// never created, is swallowed and leaves the tree as it was.
		/// </summary>
		public void PerformEventVisibilityChange(CommonDataObjectNode changenode)
		{
			try
			{
				foreach (TreeListNode node in treeList.Nodes[0].Nodes)
				{
					if (node.Tag != null && node.Tag is CommonDataObjectNode && object.Equals(((CommonDataObjectNode)node.Tag).InternalObject, changenode.InternalObject))
					{
						if (node.Checked != changenode.IsVisible)
						{
							node.Checked = changenode.IsVisible;
						}
						OwnTreeListTool.SetVisibilityByCheckMode(node, node.Checked, true);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Allows single-node dragging; SelectNode calls this only when a position node gets focus.
		/// </summary>
		public void ActivateNodeDragging()
		{
			treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
			treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
		}

		/// <summary>
		/// Turns dragging off; SelectNode calls this first on every focus change.
		/// </summary>
		public void DeactivateNodeDragging()
		{
			treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.None;
			treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
		}

		/// <summary>
		/// Refreshes the panel docked on the right, if there is one, for the module's selected
		/// object. For the position/layer macro panel, ChangeEventActive is off during RefreshData
		/// so that the refresh itself is not handled as a user change. For the line-edit panel, the
		/// selected object's internal line is passed on, but only when it has one.
		/// </summary>
		private void SetCurrentControlData()
		{
			DevExpress.XtraEditors.XtraUserControl currentDockControlRight = MainForm._Instance.GetCurrentDockControlRight();
			if (currentDockControlRight == null)
			{
				return;
			}
			if (currentDockControlRight is lorsaTra.easyGM.xctrlEasyGMPositionLayerMacroSelection)
			{
				lorsaTra.easyGM.xctrlEasyGMPositionLayerMacroSelection xctrlEasyGMPositionLayerMacroSelection = (lorsaTra.easyGM.xctrlEasyGMPositionLayerMacroSelection)currentDockControlRight;
				xctrlEasyGMPositionLayerMacroSelection.ChangeEventActive = false;
				xctrlEasyGMPositionLayerMacroSelection.RefreshData(calvaTec.gmModuleUI._Instance.SelectedObject);
				xctrlEasyGMPositionLayerMacroSelection.ChangeEventActive = true;
			}
			else if (currentDockControlRight is xctrlKonstruktionLinienzugAendern && calvaTec.gmModuleUI._Instance.SelectedObject.gmObject.GetInternalLine() != null)
			{
				ixderen.LineDataFunctions.baseModuleLineEdit._Instance.SetCurrentLine((CommonDataNamedLine)calvaTec.gmModuleUI._Instance.SelectedObject.gmObject.GetInternalLine().CommonLineObject);
			}
		}

		/// <summary>
		/// Any focus change, whether by the user or by code, goes through SelectNode.
		/// </summary>
		private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			SelectNode(e.Node);
		}

		/// <summary>
		/// Reapplies the selection for the focused node, for example after the underlying data has
		/// changed.
		/// </summary>
		public void SelectCurrentNode()
		{
			SelectNode(treeList.FocusedNode);
		}

		/// <summary>
		/// Builds the tree's context menu from the focused node's object. The four visibility items
		/// are always present, and BeginGroup gives the first of them a separator. A gmObjectBase
		/// gets the BPO export in front, plus the 3D export when the BetaINI file exists, which is
		/// enabled only for a gmObjectArea. A layer definition gets "Schicht ändern" in front, and
		/// any other object gets the four items alone.
		/// </summary>
		private System.Collections.Generic.IReadOnlyList<DevExpress.Utils.Menu.DXMenuItem> GenerateContextMenuItems(object context)
		{
			DevExpress.Utils.Menu.DXMenuItem[] array = new DevExpress.Utils.Menu.DXMenuItem[4]
			{
				new DevExpress.Utils.Menu.DXMenuItem("Alle Unsichtbar", delegate
				{
					SetVisibleAll(false);
				})
				{
					BeginGroup = true
				},
				new DevExpress.Utils.Menu.DXMenuItem("Alle Sichtbar", delegate
				{
					SetVisibleAll(visible: true);
				}),
				new DevExpress.Utils.Menu.DXMenuItem("Auswahl Unsichtbar", delegate
				{
					ContextInvisibleSelection();
				}),
				new DevExpress.Utils.Menu.DXMenuItem("Auswahl Sichtbar", delegate
				{
					ContextVisibleSelection();
				})
			};
			if (context is gmObjectBase gmObject)
			{
				List<DevExpress.Utils.Menu.DXMenuItem> list = new List<DevExpress.Utils.Menu.DXMenuItem>
				{
					new DevExpress.Utils.Menu.DXMenuItem("BPO Bauart 2", delegate
					{
						ContextExportBPO(gmObject);
					})
				};
				if (fennoNor.fenreNo.BetaINI.FileExists())
				{
					list.Add(new DevExpress.Utils.Menu.DXMenuItem("3D Horizontal Export", delegate
					{
						ContextSchichtHorizonExport(gmObject as calvaTec.DataStructures.gmObjectArea);
					})
					{
						Enabled = (gmObject is calvaTec.DataStructures.gmObjectArea)
					});
				}
				list.AddRange(array);
				return list.AsReadOnly();
			}
			if (context is gmLayerConnectionLocal.LayerDefinition layerDefinition)
			{
				return array.Prepend(new DevExpress.Utils.Menu.DXMenuItem("Schicht ändern", delegate
				{
					ContextSchichtEdit(layerDefinition);
				})).AsReadOnly();
			}
			return array;
		}

		/// <summary>
		/// Dragging is turned off first and switched on again only for position nodes, so a focus
		/// that throws leaves dragging off.
		/// </summary>
		private void SelectNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			// clearPropertyGrid stays true unless the property grid was filled; any failure before that
			// point leaves it set, so the grid is cleared instead of showing a stale object.
			bool clearPropertyGrid = true;
			CurrentPropertyObject = null;
			DeactivateNodeDragging();
			try
			{
				if (node != null && node.Tag is CommonDataObjectNode)
				{
					CommonDataObjectNode commonDataObjectNode = (CommonDataObjectNode)node.Tag;
					CurrentFocusedNode = commonDataObjectNode;
					if (commonDataObjectNode.InternalObject is isl_interface_property isl_interface_property)
					{
						try
						{
							// Zooms only while the toggle button is down and the extents are
							// valid; they are widened with ExtendByOffset(1.0) before the zoom.
							if (commonDataObjectNode.InternalObject is gmObjectBase gmObjectBase && ts_butZoomBeiAuswahl.Down)
							{
								GeometrieManager.GeoExtents extents = gmObjectBase.GetExtents();
								if (extents.IsValid())
								{
									extents.ExtendByOffset(1.0);
									calvaTec.gmModuleInterface._Instance.graphicConnection.ZoomToExtents(extents);
								}
							}
							// The grid, current work object, highlight and information target all
							// receive the same internal object, so the order here does not depend
							// on one another.
							CurrentPropertyObject = isl_interface_property;
							xctrlPropertyGrid.SetPropertyObject(CurrentPropertyObject, false, true, commonDataObjectNode);
							gmModuleUI._Instance.SetCurrentWorkObject(commonDataObjectNode);
							CommonDisplayFunctions.HightlightObject(commonDataObjectNode.InternalObject, false, null, true);
							graphicInteractiveContext.SetLastSelectedObjectForInformation(commonDataObjectNode.InternalObject);
							try
							{
								// Errors in refreshing the right-hand panel are swallowed on their
								// own, so a failure there still lets clearPropertyGrid be reset and the
								// grid keep the object.
								if (commonDataObjectNode.InternalObject is calvaTec.DataStructures.gmObjectBase)
								{
									SetCurrentControlData();
								}
							}
							catch
							{
							}
							clearPropertyGrid = false;
						}
						catch
						{
						}
					}
					// Runs even when filling the property grid failed. Subset objects disable the
					// area-deduction buttons, other gm objects enable them, positions enable
					// dragging, and anything else clears the highlights in all modules.
					if (commonDataObjectNode.InternalObject is gmObjectBase)
					{
						if (commonDataObjectNode.InternalObject is calvaTec.DataStructures.gmObjectTeilmenge)
						{
							calvaTec.gmModuleUI._Instance.SetStateOfAbzugsflächenButtons(enabled: false);
						}
						else
						{
							calvaTec.gmModuleUI._Instance.SetStateOfAbzugsflächenButtons(enabled: true);
						}
					}
					else if (commonDataObjectNode.InternalObject is CommonDataPosition)
					{
						ActivateNodeDragging();
					}
					else
					{
						calvaTec.gmModuleInterface._Instance.GC.UnhightlightAllModules(true);
					}
				}
			}
			catch
			{
			}
			if (clearPropertyGrid)
			{
				xctrlPropertyGrid.ClearSelectedObject();
			}
		}

		/// <summary>
		/// Asks the user to pick objects in the graphics until the pick is a gmObjectBase that has
		/// a node in this tree. treeListNode is assigned inside the loop condition, and
		/// short-circuiting means only gm objects are looked up. Any input other than a selection,
		/// such as a cancel, ends the loop with treeListNode still null. The context is closed in
		/// either case, and focusing the node then runs SelectNode.
		/// </summary>
		private void ts_butSelectObject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			graphicInteractiveContext context = calvaTec.gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = null;
			context.DisplayText("Objekt wählen");
			context.AddSelectionByType(typeof(calvaTec.DataStructures.gmObjectBase));
			while (context.SelectObject() == InputKind.InputSelect && (!(context.SelectedObject is calvaTec.DataStructures.gmObjectBase) || (treeListNode = CommonTreeListFunctions.FindNodeByObject(treeList, context.SelectedObject)) == null))
			{
			}
			context.CloseContext();
			if (treeListNode != null)
			{
				treeList.FocusedNode = treeListNode;
			}
		}

		/// <summary>
		/// Lowers the focused data node's drawing priority, marks the buffered objects as changed
		/// and redraws; does nothing before any node has been focused.
		/// </summary>
		private void tsPriorityDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (CurrentFocusedNode != null)
			{
				CurrentFocusedNode.DecreaseDrawingPriority();
				calvaTec.gmModuleInterface._Instance.GC.SetBufferedObjectsDrawingPriorityChanged();
				calvaTec.gmModuleInterface._Instance.GC.RedrawAll();
			}
		}

		/// <summary>
		/// Same as tsPriorityDown_ItemClick but raises the priority.
		/// </summary>
		private void tsPrioriryUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (CurrentFocusedNode != null)
			{
				CurrentFocusedNode.IncreaseDrawingPriority();
				calvaTec.gmModuleInterface._Instance.GC.SetBufferedObjectsDrawingPriorityChanged();
				calvaTec.gmModuleInterface._Instance.GC.RedrawAll();
			}
		}

		/// <summary>
		/// The image lists are assigned only at run time; in the designer, base.DesignMode is true
		/// and this step is skipped.
		/// </summary>
		private void XctrlEasyGMObjektdaten_Load(object sender, EventArgs e)
		{
			if (!base.DesignMode)
			{
				treeList.StateImageList = garvotor_Imagemanagement.Management._Instance._ImageCollectionTree;
				treeList.SelectImageList = garvotor_Imagemanagement.Management._Instance._ImageCollectionTree;
			}
		}

		/// <summary>
		/// Applies the visibility to every direct child of the first root node. An exception stops
		/// the loop partway, but the project's buffered nodes are refreshed afterwards either way.
		/// </summary>
		private void SetVisibleAll(bool visible)
		{
			try
			{
				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode in treeList.Nodes[0].Nodes)
				{
					OwnTreeListTool.SetVisibilityByCheckMode(treeListNode, visible, false);
				}
			}
			catch
			{
			}
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}

		private void ContextVisibleSelection()
		{
			calvaTec.gmModuleUI.FunctionClassVisibleBySelection._Instance.PerformSetVisible();
		}

		private void ContextInvisibleSelection()
		{
			calvaTec.gmModuleUI.FunctionClassVisibleBySelection._Instance.PerformSetInvisible();
		}

		/// <summary>
		/// Offers a save dialog that opens in the project folder; on success a confirmation is
		/// shown, otherwise the message from exortBPO is shown as an error.
		/// </summary>
		private void ContextExportBPO(gmObjectBase gmObject)
		{
			using SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "BPO Bauart 2(*.sti)|*.sti";
			saveFileDialog.InitialDirectory = Projekt._Instance._Projektpfad;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (calvaTec.gmModuleUI._Instance.exortBPO(gmObject, saveFileDialog.FileName, out var message))
				{
					garvotorMessageBox.ShowMessage("Daten wurden erfolgreich exportiert.\nSollen die exportierten Daten gedreht werden?", "Winkel für Flächendrehung", IconTypes.Information, null);
				}
				else
				{
					garvotorMessageBox.ShowMessage(message, "", IconTypes.Error, null);
				}
			}
		}

		/// <summary>
		/// Clears IsPositionChangeActive and resets any running new-object function before starting
		/// the layer change.
		/// </summary>
		private void ContextSchichtEdit(gmLayerConnectionLocal.LayerDefinition layerDefinition)
		{
			IsPositionChangeActive = false;
			gmModuleUI._Instance.ResetNewFunction();
			calvaTec.gmModuleUI._Instance.PerformLayerChange(layerDefinition);
		}

		/// <summary>
		/// area is null when the menu's object was not a gmObjectArea, because of the as-cast in
		/// the menu lambda. One horizon is created and added for each non-empty triangle group, so
		/// an area with three groups of which one is empty adds two horizons.
		/// </summary>
		private void ContextSchichtHorizonExport(calvaTec.DataStructures.gmObjectArea area)
		{
			if (area == null)
			{
				return;
			}
			foreach (TriangleGroup layerTriangle in area.GetLayerTriangles())
			{
				if (layerTriangle.Count > 0)
				{
					isl_interface_dgmHorizon horizonInterface = bridaVik.DataStructures.dgmHorizon.CreateByGroup(layerTriangle);
					bridaVik.dgmModuleInterface._Instance.AddHorizonNode((dgmHorizon)horizonInterface);
				}
			}
		}

		/// <summary>
		/// Levels 0 and 1 use the bold font. Their background is light gray for the fixed category
		/// names listed here and green at alpha 60 for any other name. A tag that is not a data
		/// node, or is null, throws inside the try and leaves those rows bold with no background
		/// set. Deeper levels use the tree's normal font, and the focused row always gets the same
		/// green as SelectedRow.
		/// </summary>
		private void treeList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			System.Drawing.Color green = System.Drawing.Color.Green;
			if (e.Node.Level == 0 || e.Node.Level == 1)
			{
				e.Appearance.ForeColor = System.Drawing.Color.Black;
				e.Appearance.Font = BoldCellFont;
				try
				{
					CommonDataObjectNode commonDataObjectNode = (CommonDataObjectNode)e.Node.Tag;
					if (commonDataObjectNode.DisplayName != "Punkte" && commonDataObjectNode.DisplayName != "Geschützte Punkte" && commonDataObjectNode.DisplayName != "Linien" && commonDataObjectNode.DisplayName != "Flächen" && commonDataObjectNode.DisplayName != "Polygone" && commonDataObjectNode.DisplayName != "Horizontale 3D Arrays" && commonDataObjectNode.DisplayName != "Layermanagement")
					{
						e.Appearance.BackColor = System.Drawing.Color.FromArgb(60, green.R, green.G, green.B);
					}
					else
					{
						e.Appearance.BackColor = System.Drawing.Color.LightGray;
					}
				}
				catch (System.Exception)
				{
				}
			}
			else if (e.Node.Level == 2)
			{
				e.Appearance.ForeColor = System.Drawing.Color.Black;
				e.Appearance.Font = treeList.Font;
			}
			else if (e.Node.Level > 2)
			{
				e.Appearance.ForeColor = System.Drawing.Color.Black;
				e.Appearance.Font = treeList.Font;
			}
			else
			{
				e.Appearance.ForeColor = System.Drawing.Color.Black;
				e.Appearance.Font = treeList.Font;
			}
			if (e.Node.Focused)
			{
				e.Appearance.BackColor = System.Drawing.Color.FromArgb(101, 179, 58);
			}
		}

		/// <summary>
		/// Unchecking first clears the temporary graphics, then the helper applies the new check
		/// state, and finally the group tree's shared instance is told about the node.
		/// </summary>
		private void treeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			if (!e.Node.Checked)
			{
				calvaTec.gmModuleInterface._Instance.GC.ClearTempGraphic();
			}
			OwnTreeListTool.SetVisibilityByCheckMode(e.Node, e.Node.Checked, true);
			lorsaTra.easyGM.xctrlEasyGMTreeListGroup._Instance.FireNodeCheckChanged(e.Node);
		}

		private void treeList_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 'I' || e.KeyChar == 'i')
			{
				graphicInteractiveContext.CallOnInformationEvent();
			}
		}

		/// <summary>
		/// Collapses whichever tree the selected tab shows: the group tree's own helper on the
		/// group tab, this tree's helper otherwise.
		/// </summary>
		private void butTreeClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (xtraTabControl_OBJECTTREES.SelectedTabPage != xtraTabPage_GROUPTREE)
			{
				OwnTreeListTool.CollapseTree();
			}
			else
			{
				xctrlEasyGMTreeListGroups.GetOwnTreeListTool().CollapseTree();
			}
		}

		/// <summary>
		/// Expands whichever tree the selected tab shows, with the same tab test as
		/// butTreeClose_ItemClick.
		/// </summary>
		private void butTreeOpenAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (xtraTabControl_OBJECTTREES.SelectedTabPage != xtraTabPage_GROUPTREE)
			{
				OwnTreeListTool.ExpandTree();
			}
			else
			{
				xctrlEasyGMTreeListGroups.GetOwnTreeListTool().ExpandTree();
			}
		}

		/// <summary>
		/// Only for a focused object that implements the grip interface: the grip tool runs with a
		/// new interactive context, and its context is closed afterwards.
		/// </summary>
		private void ButCallGripFunction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (CurrentFocusedNode != null && CurrentFocusedNode.InternalObject is lorlaZa.garvotor_interface_grip)
			{
				graphicInteractiveGripTool._Instance.PerformWithSingleObject(calvaTec.gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext(), (lorlaZa.garvotor_interface_grip)CurrentFocusedNode.InternalObject, true, null);
				graphicInteractiveGripTool._Instance.GC.CloseContext();
			}
		}

		/// <summary>
		/// Finds the node under the mouse and moves the highlighted target to it, repainting both
		/// the old and the new target. Move is returned only for two different nodes with the same
		/// parent. For example, siblings A and B under one layer give Move, while dropping A onto
		/// its parent or onto a node under another layer gives None.
		/// </summary>
		private System.Windows.Forms.DragDropEffects GetDragDropEffect(DevExpress.XtraTreeList.TreeList tl, DevExpress.XtraTreeList.Nodes.TreeListNode dragNode)
		{
			System.Drawing.Point tablePos = tl.PointToClient(System.Windows.Forms.Control.MousePosition);
			DevExpress.XtraTreeList.Nodes.TreeListNode node = tl.CalcHitInfo(tablePos).Node;
			if (CurrentTargetNode != null)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode currentTargetNode = CurrentTargetNode;
				CurrentTargetNode = null;
				treeList.RefreshNode(currentTargetNode);
			}
			if (node != dragNode)
			{
				CurrentTargetNode = node;
				treeList.RefreshNode(CurrentTargetNode);
			}
			if (dragNode != null && node != null && dragNode != node && dragNode.ParentNode == node.ParentNode)
			{
				return System.Windows.Forms.DragDropEffects.Move;
			}
			return System.Windows.Forms.DragDropEffects.None;
		}

		/// <summary>
		/// The drag data carries the dragged TreeListNode; its allowed effect is computed from the
		/// current mouse position.
		/// </summary>
		private void treeList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
			e.Effect = GetDragDropEffect(sender as DevExpress.XtraTreeList.TreeList, treeListNode);
			CurrentDraggingNode = treeListNode;
		}

		/// <summary>
		/// Gives the dragged node the index of the node it was dropped on; for example, dropping C
		/// onto A among siblings [A, B, C] calls SetNodeIndex(C, 0) and gives [C, A, B]. Only
		/// siblings reach this point, because DragOver allows Move for siblings alone. When the
		/// parent carries a data node, the new order is written back into the data nodes, and the
		/// project nodes, graphics and right panel are refreshed.
		/// </summary>
		private void treeList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DevExpress.XtraTreeList.TreeList treeList = sender as DevExpress.XtraTreeList.TreeList;
			System.Drawing.Point tablePos = treeList.PointToClient(new System.Drawing.Point(e.X, e.Y));
			DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
			DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList.CalcHitInfo(tablePos).Node;
			treeList.SetNodeIndex(treeListNode, treeList.GetNodeIndex(node));
			e.Effect = System.Windows.Forms.DragDropEffects.None;
			CurrentDraggingNode = null;
			CurrentTargetNode = null;
			DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = treeListNode.ParentNode;
			if (parentNode.Tag != null && parentNode.Tag is CommonDataObjectNode)
			{
				CommonDataNodeBase.SetTreeSubNodeSortingStateToCommonNodes(parentNode);
				caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
				caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
				SetCurrentControlData();
			}
		}

		/// <summary>
		/// Clears the drag state when a drag ends.
		/// </summary>
		private void treeList_AfterDragNode(object sender, DevExpress.XtraTreeList.AfterDragNodeEventArgs e)
		{
			CurrentDraggingNode = null;
			CurrentTargetNode = null;
		}

		/// <summary>
		/// Clears the drag state after a drop.
		/// </summary>
		private void treeList_AfterDropNode(object sender, DevExpress.XtraTreeList.AfterDropNodeEventArgs e)
		{
			CurrentDraggingNode = null;
			CurrentTargetNode = null;
		}

		/// <summary>
		/// Records the node when a drag starts; no target exists yet.
		/// </summary>
		private void treeList_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
		{
			CurrentDraggingNode = e.Node;
			CurrentTargetNode = null;
		}

		private void treeList_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
		{
			// Returning Handled without drawing hides the check box for nodes without data, nodes
			// with HasCheckBox false, and objects marked garvotor_interface_nocheckbox.
			if (e.Node.Tag == null)
			{
				e.Handled = true;
			}
			else
			{
				// A tag of any other type returns without setting Handled, so the default check
				// box is drawn.
				if (!(e.Node.Tag is CommonDataObjectNode))
				{
					return;
				}
				CommonDataObjectNode commonDataObjectNode = (CommonDataObjectNode)e.Node.Tag;
				if (!commonDataObjectNode.HasCheckBox)
				{
					e.Handled = true;
				}
				else if (commonDataObjectNode.InternalObject != null && commonDataObjectNode.InternalObject is garvotor_interface_nocheckbox)
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// The handler serves both this tree and the group control, which is subscribed to it as
		/// well, and copies the sender's find text into the other one. The flag is cleared around
		/// the copy.
		/// </summary>
		private void treeList_ColumnFilterChanged(object sender, System.EventArgs e)
		{
			if (!_findFilterChangedEventEnable)
			{
				return;
			}
			DevExpress.XtraTreeList.TreeList treeList = sender as DevExpress.XtraTreeList.TreeList;
			_findFilterChangedEventEnable = false;
			if (treeList.Equals(this.treeList))
			{
				xctrlEasyGMTreeListGroups.FindFilterText = treeList.FindFilterText;
			}
			else
			{
				this.treeList.FindFilterText = treeList.FindFilterText;
			}
			_findFilterChangedEventEnable = true;
		}

		/// <summary>
		/// Only nodes tagged with a data node get extra items, which are added after the default
		/// menu items and built from the node's internal object.
		/// </summary>
		private void treeList_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
		{
			if (!(e.HitInfo?.Node?.Tag as torvaRel.CommonDataObjectNode is { } obj))
			{
				return;
			}
			((DXSubMenuItem)e.Menu).Items.AddRange(GenerateContextMenuItems(obj.InternalObject));
		}

		/// <summary>
		/// Disposes the designer's component container, which holds the bar managers and popup
		/// menus, before the base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the main bar manager with its top toolbar, a second bar manager with
		/// empty dock controls, and a vertical split with the tree tabs above the property grid,
		/// divided at 390. All tree event handlers are connected here.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            barManagerMain = new DevExpress.XtraBars.BarManager(components);
            barMain = new DevExpress.XtraBars.Bar();
            ts_butSelectObject = new DevExpress.XtraBars.BarButtonItem();
            ts_butZoomBeiAuswahl = new DevExpress.XtraBars.BarButtonItem();
            ts_ButObjektSpeichern = new DevExpress.XtraBars.BarButtonItem();
            barSubItemPriority = new DevExpress.XtraBars.BarSubItem();
            tsPrioriryUp = new DevExpress.XtraBars.BarButtonItem();
            tsPriorityDown = new DevExpress.XtraBars.BarButtonItem();
            butTreeOpenAll = new DevExpress.XtraBars.BarButtonItem();
            butTreeClose = new DevExpress.XtraBars.BarButtonItem();
            ButCallGripFunction = new DevExpress.XtraBars.BarButtonItem();
            barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ts_butFlaecheAbziehen = new DevExpress.XtraBars.BarButtonItem();
            ts_butFlaechenabzugLoeschen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            ts_butFlaechenabzugLoeschenAll = new DevExpress.XtraBars.BarButtonItem();
            popupMenuPriority = new DevExpress.XtraBars.PopupMenu(components);
            popupMenuFlaechenabzug = new DevExpress.XtraBars.PopupMenu(components);
            popupMenuAendern = new DevExpress.XtraBars.PopupMenu(components);
            splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            xtraTabControl_OBJECTTREES = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_STANDARDTREE = new DevExpress.XtraTab.XtraTabPage();
            treeList = new DevExpress.XtraTreeList.TreeList();
            TreeEntryNode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            xtraTabPage_GROUPTREE = new DevExpress.XtraTab.XtraTabPage();
            xctrlEasyGMTreeListGroups = new lorsaTra.easyGM.xctrlEasyGMTreeListGroup();
            xctrlPropertyGrid = new xctrlPropertyGrid();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)barManagerMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuPriority).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuFlaechenabzug).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuAendern).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl.Panel1).BeginInit();
            splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl.Panel2).BeginInit();
            splitContainerControl.Panel2.SuspendLayout();
            splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_OBJECTTREES).BeginInit();
            xtraTabControl_OBJECTTREES.SuspendLayout();
            xtraTabPage_STANDARDTREE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // barManagerMain
            // 
            barManagerMain.AllowCustomization = false;
            barManagerMain.AllowQuickCustomization = false;
            barManagerMain.AllowShowToolbarsPopup = false;
            barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] { barMain });
            barManagerMain.Controller = barAndDockingController1;
            barManagerMain.DockControls.Add(barDockControlTop);
            barManagerMain.DockControls.Add(barDockControlBottom);
            barManagerMain.DockControls.Add(barDockControlLeft);
            barManagerMain.DockControls.Add(barDockControlRight);
            barManagerMain.Form = this;
            barManagerMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ts_ButObjektSpeichern, ts_butZoomBeiAuswahl, ts_butFlaecheAbziehen, ts_butFlaechenabzugLoeschen, ts_butSelectObject, barButtonItem1, barButtonItem2, tsPriorityDown, tsPrioriryUp, butTreeClose, butTreeOpenAll, ButCallGripFunction, ts_butFlaechenabzugLoeschenAll, barSubItemPriority });
            barManagerMain.MainMenu = barMain;
            barManagerMain.MaxItemId = 30;
            // 
            // barMain
            // 
            barMain.BarName = "Main menu";
            barMain.DockCol = 0;
            barMain.DockRow = 0;
            barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(ts_butSelectObject), new DevExpress.XtraBars.LinkPersistInfo(ts_butZoomBeiAuswahl), new DevExpress.XtraBars.LinkPersistInfo(ts_ButObjektSpeichern), new DevExpress.XtraBars.LinkPersistInfo(barSubItemPriority), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.KeyTip, butTreeOpenAll, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", ""), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.KeyTip, butTreeClose, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", ""), new DevExpress.XtraBars.LinkPersistInfo(ButCallGripFunction) });
            barMain.OptionsBar.AllowQuickCustomization = false;
            barMain.OptionsBar.MultiLine = true;
            barMain.Text = "Main menu";
            // 
            // ts_butSelectObject
            // 
            ts_butSelectObject.Caption = "Objekt wählen";
            ts_butSelectObject.Id = 9;
            ts_butSelectObject.Name = "ts_butSelectObject";
            ts_butSelectObject.ItemClick += ts_butSelectObject_ItemClick;
            // 
            // ts_butZoomBeiAuswahl
            // 
            ts_butZoomBeiAuswahl.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            ts_butZoomBeiAuswahl.Caption = "Zoom bei der Auswahl";
            ts_butZoomBeiAuswahl.Id = 4;
            ts_butZoomBeiAuswahl.Name = "ts_butZoomBeiAuswahl";
            // 
            // ts_ButObjektSpeichern
            // 
            ts_ButObjektSpeichern.Caption = "Speichern";
            ts_ButObjektSpeichern.Id = 2;
            ts_ButObjektSpeichern.Name = "ts_ButObjektSpeichern";
            ts_ButObjektSpeichern.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barSubItemPriority
            // 
            barSubItemPriority.Id = 29;
            barSubItemPriority.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(tsPrioriryUp), new DevExpress.XtraBars.LinkPersistInfo(tsPriorityDown) });
            barSubItemPriority.Name = "barSubItemPriority";
            barSubItemPriority.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tsPrioriryUp
            // 
            tsPrioriryUp.Caption = "nach oben";
            tsPrioriryUp.Id = 16;
            tsPrioriryUp.Name = "tsPrioriryUp";
            tsPrioriryUp.ItemClick += this.tsPrioriryUp_ItemClick;
            // 
            // tsPriorityDown
            // 
            tsPriorityDown.Caption = "nach unten";
            tsPriorityDown.Id = 15;
            tsPriorityDown.Name = "tsPriorityDown";
            tsPriorityDown.ItemClick += this.tsPriorityDown_ItemClick;
            // 
            // butTreeOpenAll
            // 
            butTreeOpenAll.Caption = "Alle öffnen";
            butTreeOpenAll.Id = 23;
            butTreeOpenAll.ImageOptions.Image = lorsaTra.Properties.Resources._436_Aufklappen_16;
            butTreeOpenAll.Name = "butTreeOpenAll";
            butTreeOpenAll.ItemClick += butTreeOpenAll_ItemClick;
            // 
            // butTreeClose
            // 
            butTreeClose.Caption = "Alle schließen";
            butTreeClose.Id = 22;
            butTreeClose.Name = "butTreeClose";
            butTreeClose.ItemClick += butTreeClose_ItemClick;
            // 
            // ButCallGripFunction
            // 
            ButCallGripFunction.Caption = "Öffnen";
            ButCallGripFunction.Id = 24;
            ButCallGripFunction.Name = "ButCallGripFunction";
            ButCallGripFunction.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            ButCallGripFunction.ItemClick += ButCallGripFunction_ItemClick;
            // 
            // barAndDockingController1
            // 
            barAndDockingController1.PaintStyleName = "Office2003";
            barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerMain;
            barDockControlTop.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            barDockControlTop.Size = new System.Drawing.Size(359, 80);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 868);
            barDockControlBottom.Manager = barManagerMain;
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            barDockControlBottom.Size = new System.Drawing.Size(359, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 80);
            barDockControlLeft.Manager = barManagerMain;
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            barDockControlLeft.Size = new System.Drawing.Size(0, 788);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(359, 80);
            barDockControlRight.Manager = barManagerMain;
            barDockControlRight.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            barDockControlRight.Size = new System.Drawing.Size(0, 788);
            // 
            // ts_butFlaecheAbziehen
            // 
            ts_butFlaecheAbziehen.Caption = "Fläche abziehen";
            ts_butFlaecheAbziehen.Id = 6;
            ts_butFlaecheAbziehen.Name = "ts_butFlaecheAbziehen";
            // 
            // ts_butFlaechenabzugLoeschen
            // 
            ts_butFlaechenabzugLoeschen.Caption = "Flächenabzug löschen";
            ts_butFlaechenabzugLoeschen.Id = 7;
            ts_butFlaechenabzugLoeschen.Name = "ts_butFlaechenabzugLoeschen";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Schichtdaten ändern";
            barButtonItem1.Id = 10;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Schicht in Ebene wandeln";
            barButtonItem2.Id = 11;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // ts_butFlaechenabzugLoeschenAll
            // 
            ts_butFlaechenabzugLoeschenAll.Caption = "Flächenabzüge löschen";
            ts_butFlaechenabzugLoeschenAll.Id = 26;
            ts_butFlaechenabzugLoeschenAll.Name = "ts_butFlaechenabzugLoeschenAll";
            // 
            // popupMenuPriority
            // 
            popupMenuPriority.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(tsPriorityDown), new DevExpress.XtraBars.LinkPersistInfo(tsPrioriryUp) });
            popupMenuPriority.Manager = barManagerMain;
            popupMenuPriority.Name = "popupMenuPriority";
            // 
            // popupMenuFlaechenabzug
            // 
            popupMenuFlaechenabzug.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(ts_butFlaecheAbziehen), new DevExpress.XtraBars.LinkPersistInfo(ts_butFlaechenabzugLoeschen), new DevExpress.XtraBars.LinkPersistInfo(ts_butFlaechenabzugLoeschenAll) });
            popupMenuFlaechenabzug.Manager = barManagerMain;
            popupMenuFlaechenabzug.Name = "popupMenuFlaechenabzug";
            // 
            // popupMenuAendern
            // 
            popupMenuAendern.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem2) });
            popupMenuAendern.Manager = barManagerMain;
            popupMenuAendern.Name = "popupMenuAendern";
            // 
            // splitContainerControl
            // 
            splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl.Horizontal = false;
            splitContainerControl.Location = new System.Drawing.Point(0, 80);
            splitContainerControl.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            splitContainerControl.Panel1.Controls.Add(xtraTabControl_OBJECTTREES);
            splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            splitContainerControl.Panel2.Controls.Add(xctrlPropertyGrid);
            splitContainerControl.Panel2.Text = "Panel2";
            splitContainerControl.Size = new System.Drawing.Size(359, 788);
            splitContainerControl.SplitterPosition = 390;
            splitContainerControl.TabIndex = 5;
            // 
            // xtraTabControl_OBJECTTREES
            // 
            xtraTabControl_OBJECTTREES.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xtraTabControl_OBJECTTREES.AppearancePage.HeaderActive.Options.UseFont = true;
            xtraTabControl_OBJECTTREES.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl_OBJECTTREES.Location = new System.Drawing.Point(0, 0);
            xtraTabControl_OBJECTTREES.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            xtraTabControl_OBJECTTREES.Name = "xtraTabControl_OBJECTTREES";
            xtraTabControl_OBJECTTREES.SelectedTabPage = xtraTabPage_STANDARDTREE;
            xtraTabControl_OBJECTTREES.Size = new System.Drawing.Size(359, 390);
            xtraTabControl_OBJECTTREES.TabIndex = 1;
            xtraTabControl_OBJECTTREES.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_STANDARDTREE, xtraTabPage_GROUPTREE });
            // 
            // xtraTabPage_STANDARDTREE
            // 
            xtraTabPage_STANDARDTREE.Controls.Add(treeList);
            xtraTabPage_STANDARDTREE.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            xtraTabPage_STANDARDTREE.Name = "xtraTabPage_STANDARDTREE";
            xtraTabPage_STANDARDTREE.Size = new System.Drawing.Size(357, 351);
            xtraTabPage_STANDARDTREE.Text = "Einzelobjekte";
            // 
            // treeList
            // 
            treeList.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.DarkOliveGreen;
            treeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.WhiteSmoke;
            treeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            treeList.Appearance.HorzLine.ForeColor = System.Drawing.Color.Goldenrod;
            treeList.Appearance.HorzLine.Options.UseForeColor = true;
            treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(101, 179, 58);
            treeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            treeList.Appearance.SelectedRow.Options.UseBackColor = true;
            treeList.Appearance.SelectedRow.Options.UseForeColor = true;
            treeList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            treeList.Appearance.TreeLine.ForeColor = System.Drawing.Color.Teal;
            treeList.Appearance.TreeLine.Options.UseBackColor = true;
            treeList.Appearance.TreeLine.Options.UseForeColor = true;
            treeList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            treeList.Appearance.VertLine.ForeColor = System.Drawing.Color.DimGray;
            treeList.Appearance.VertLine.Options.UseBackColor = true;
            treeList.Appearance.VertLine.Options.UseForeColor = true;
            treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { TreeEntryNode });
            treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            treeList.FixedLineWidth = 1;
            treeList.HorzScrollStep = 2;
            treeList.Location = new System.Drawing.Point(0, 0);
            treeList.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            treeList.Name = "treeList";
            treeList.OptionsBehavior.AutoNodeHeight = false;
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsFilter.ExpandNodesOnFiltering = true;
            treeList.OptionsFind.AlwaysVisible = true;
            treeList.OptionsMenu.ShowExpandCollapseItems = false;
            treeList.OptionsView.BestFitNodes = DevExpress.XtraTreeList.TreeListBestFitNodes.All;
            treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowPreview = true;
            treeList.OptionsView.ShowVertLines = false;
            treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            treeList.Size = new System.Drawing.Size(446, 439);
            treeList.TabIndex = 0;
            treeList.TreeLevelWidth = 16;
            treeList.NodeCellStyle += this.treeList_NodeCellStyle;
            treeList.BeforeDragNode += this.treeList_BeforeDragNode;
            treeList.AfterDragNode += this.treeList_AfterDragNode;
            treeList.AfterCheckNode += this.treeList_AfterCheckNode;
            treeList.FocusedNodeChanged += this.treeList_FocusedNodeChanged;
            treeList.AfterDropNode += this.treeList_AfterDropNode;
            treeList.CustomDrawNodeCheckBox += this.treeList_CustomDrawNodeCheckBox;
            treeList.PopupMenuShowing += this.treeList_PopupMenuShowing;
            treeList.ColumnFilterChanged += this.treeList_ColumnFilterChanged;
            treeList.DragDrop += this.treeList_DragDrop;
            treeList.DragOver += this.treeList_DragOver;
            treeList.KeyPress += this.treeList_KeyPress;
            // 
            // TreeEntryNode
            // 
            TreeEntryNode.Caption = "Stab./Geo.-Bearbeiter";
            TreeEntryNode.FieldName = "TreeEntryNode";
            TreeEntryNode.MinWidth = 34;
            TreeEntryNode.Name = "TreeEntryNode";
            TreeEntryNode.OptionsColumn.AllowEdit = false;
            TreeEntryNode.OptionsColumn.AllowMove = false;
            TreeEntryNode.OptionsColumn.AllowMoveToCustomizationForm = false;
            TreeEntryNode.OptionsColumn.AllowSort = false;
            TreeEntryNode.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            TreeEntryNode.Visible = true;
            TreeEntryNode.VisibleIndex = 0;
            // 
            // xtraTabPage_GROUPTREE
            // 
            xtraTabPage_GROUPTREE.Controls.Add(xctrlEasyGMTreeListGroups);
            xtraTabPage_GROUPTREE.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            xtraTabPage_GROUPTREE.Name = "xtraTabPage_GROUPTREE";
            xtraTabPage_GROUPTREE.Size = new System.Drawing.Size(357, 351);
            xtraTabPage_GROUPTREE.Text = "Gruppen";
            // 
            // xctrlEasyGMTreeListGroups
            // 
            xctrlEasyGMTreeListGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            xctrlEasyGMTreeListGroups.FindFilterText = "";
            xctrlEasyGMTreeListGroups.Location = new System.Drawing.Point(0, 0);
            xctrlEasyGMTreeListGroups.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            xctrlEasyGMTreeListGroups.Name = "xctrlEasyGMTreeListGroups";
            xctrlEasyGMTreeListGroups.Size = new System.Drawing.Size(306, 285);
            xctrlEasyGMTreeListGroups.TabIndex = 0;
            xctrlEasyGMTreeListGroups.ColumnFilterChanged += this.treeList_ColumnFilterChanged;
            // 
            // xctrlPropertyGrid
            // 
            xctrlPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            xctrlPropertyGrid.Location = new System.Drawing.Point(0, 0);
            xctrlPropertyGrid.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            xctrlPropertyGrid.Name = "xctrlPropertyGrid";
            xctrlPropertyGrid.PerformModuleNotification = false;
            xctrlPropertyGrid.Size = new System.Drawing.Size(359, 386);
            xctrlPropertyGrid.TabIndex = 0;
            // 
            // barManager1
            // 
            barManager1.Controller = barAndDockingController1;
            barManager1.DockControls.Add(barDockControl1);
            barManager1.DockControls.Add(barDockControl2);
            barManager1.DockControls.Add(barDockControl3);
            barManager1.DockControls.Add(barDockControl4);
            barManager1.Form = this;
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControl1.Location = new System.Drawing.Point(0, 0);
            barDockControl1.Manager = barManager1;
            barDockControl1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            barDockControl1.Size = new System.Drawing.Size(359, 0);
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControl2.Location = new System.Drawing.Point(0, 868);
            barDockControl2.Manager = barManager1;
            barDockControl2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            barDockControl2.Size = new System.Drawing.Size(359, 0);
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControl3.Location = new System.Drawing.Point(0, 0);
            barDockControl3.Manager = barManager1;
            barDockControl3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            barDockControl3.Size = new System.Drawing.Size(0, 868);
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControl4.Location = new System.Drawing.Point(359, 0);
            barDockControl4.Manager = barManager1;
            barDockControl4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            barDockControl4.Size = new System.Drawing.Size(0, 868);
            // 
            // XctrlEasyGMObjektdaten
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(splitContainerControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            MinimumSize = new System.Drawing.Size(70, 0);
            Name = "XctrlEasyGMObjektdaten";
            Size = new System.Drawing.Size(359, 868);
            Load += XctrlEasyGMObjektdaten_Load;
            ((System.ComponentModel.ISupportInitialize)barManagerMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController1).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuPriority).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuFlaechenabzug).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuAendern).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl.Panel1).EndInit();
            splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl.Panel2).EndInit();
            splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl).EndInit();
            splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_OBJECTTREES).EndInit();
            xtraTabControl_OBJECTTREES.ResumeLayout(false);
            xtraTabPage_STANDARDTREE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
