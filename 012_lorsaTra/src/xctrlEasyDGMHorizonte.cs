/*
 * A singleton WinForms user control that shows the horizon and group hierarchy in a DevExpress
 * tree list above a property grid, and passes its context-menu and toolbar commands on to
 * dgmModuleUI. The Load handler hooks up the tree events, sets isLoadedAndReady and asks for the
 * first reload. ReloadHorizonData does nothing before that flag is set, and it creates the nested
 * UIToolTreeListUpdateDGMData helper on demand; the helper builds a single Name column and adds
 * one tree node per CommonDataObjectNode. Focusing a node sends its object to the property grid,
 * highlights it and chooses which context menu is attached. The drag handlers decide whether a
 * drop is allowed and then reorder the tree and refresh the project. The check and double-click
 * handlers change visibility.
 */
#region USING_DIRECTIVES
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using System.Linq;

using bridaVik;
using garvotor_Imagemanagement;
using bridaVik.DataStructures;
using zenvoVio;
using torvaRel;
using caltaBex;
using lorlaZa;



using lorsaTra.Common;
using lorsaTra.easyDGM;
using solsaBex;
#endregion

namespace lorsaTra {
	public sealed class xctrlEasyDGMHorizonte : DevExpress.XtraEditors.XtraUserControl {
		/// <summary>
		/// Backing field for the singleton. Because the constructor is private, _Instance is the
		/// only way to get the control.
		/// </summary>
		private static xctrlEasyDGMHorizonte _instance;
		/// <summary>
		/// Helper that fills and updates the tree list. ReloadHorizonData creates it and sets it
		/// back to null on a complete reload. The enable/disable, expand/collapse and check
		/// handlers use it, so they rely on a reload having run first.
		/// </summary>
		private UIToolTreeListUpdateDGMData OwnTreeListTool;
		/// <summary>
		/// Set to true only after the Load handler has hooked up the tree events. While it is
		/// false, ReloadHorizonData returns at once, so reload requests that arrive before loading
		/// are ignored.
		/// </summary>
		public bool isLoadedAndReady;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private xctrlTreeList xctrlTreeListHorizonte;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHorizonte;
		private xctrlPropertyGrid xctrlPropertyGrid;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem dynamischeBearbeitungToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem horizontLöschenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rEBExportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dXFExportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem horizonteLöschentoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem neuerHorizontAusUmringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportLandXML;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ENABLE;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DISABLE;
		private System.Windows.Forms.ToolStripMenuItem aktuellenHorizontKopierenToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTreeOpenAll;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTreeClose;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Gruppe;
		private System.Windows.Forms.ToolStripMenuItem gruppeLeerenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem abrechnungsflächenReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LiniengruppeToolStripMenuItem1;
		/// <summary>
		/// Creates the control on first access and returns that same instance on every later
		/// access.
		/// </summary>
		public static xctrlEasyDGMHorizonte _Instance {
			get {
				if (_instance == null) {
					_instance = new xctrlEasyDGMHorizonte();
				}
				return _instance;
			}
		}
		/// <summary>
		/// InitializeComponent must run before setIcons because it creates the bar buttons. Only
		/// the drag handlers are hooked up here; the focus, check and double-click handlers are
		/// added in the Load handler.
		/// </summary>
		private xctrlEasyDGMHorizonte() {
			InitializeComponent();

			setIcons();


			this.xctrlTreeListHorizonte.TreeListDragDrop += treeList_DragDrop;
			this.xctrlTreeListHorizonte.GetDragDropEffect += treeListHorizonte_GetDragDropEffect;
		}

		private void setIcons() {
			// Loads the expand and collapse button images at 24x24 from the management image
			// folder.
			barButtonItemTreeOpenAll.ImageOptions.Image = Management._Instance.GetImage(Management.cBilder + "Expand.bmp", true, 24, 24);
			barButtonItemTreeClose.ImageOptions.Image = Management._Instance.GetImage(Management.cBilder + "Collapse.bmp", true, 24, 24);
		}

		// Key Functions for communication with the other moudle system
		#region  "Communication Functions"

		/// <summary>
		/// Function to get the member treelist element of the dgm ui to use in the own basic ui tools to handle the treelist element
		/// </summary>
		/// <returns></returns>
		public DevExpress.XtraTreeList.TreeList GetMainTreeList() {
			// Other methods here reach the underlying DevExpress TreeList through this call, not
			// through the wrapper itself.
			return this.xctrlTreeListHorizonte.GetMainTreeList();
		}
		/// <summary>
		/// function to set the current selected data of the treelist to the property grid of the control and reflect
		/// the setting to the current reported object in the garvotor_propertyGrid_class datastructre to be able to reports all changes outside
		/// </summary>
		/// <param name="propobj"></param>
		public void SetCurrentPropertyObject(isl_interface_property propobj) {
			this.xctrlPropertyGrid.SetPropertyObject(propobj);
		}

		/// <summary>
		/// function that finds the correct node in the treelist by the given horizon object and sets it to the current selected node of the treelist to indicate which one is chosen
		/// </summary>
		/// <param name="dgm"></param>
		public void SetCurrentFocusedNodeByObject(dgmHorizon dgm) {
			// The node is found by the object it carries. If no node matches, the current focus is
			// left as it is.
			DevExpress.XtraTreeList.Nodes.TreeListNode foundNode = CommonTreeListFunctions.FindNodeByObject(this.GetMainTreeList(), dgm);
			if (foundNode != null) {
				this.GetMainTreeList().FocusedNode = foundNode;
			}
		}
		#endregion


		// some basic member to reload the complete treelist, starting clean
		#region "Treelist and property load functions"

		/// <summary>
		/// function to reload data to the dgm tree listing. here it will get the root node data and enter it to the tree list
		/// </summary>
		/// <param name="reloadComplete">
		/// flag to indicate that you want to reset the treelist completly and reload the complete structre
		/// </param>
		public void ReloadHorizonData(bool reloadComplete) {
			if (!this.isLoadedAndReady) {
				return;
			}
			// A complete reload drops the helper and all nodes, so the next block rebuilds the
			// columns from scratch.
			if (reloadComplete) {
				OwnTreeListTool = null;
				this.xctrlTreeListHorizonte.GetMainTreeList().Nodes.Clear();
			}
			if (OwnTreeListTool == null) {
				OwnTreeListTool = new UIToolTreeListUpdateDGMData();
				OwnTreeListTool.SetTreeList(this.xctrlTreeListHorizonte.GetMainTreeList());
				OwnTreeListTool.CallCreateTreeListColumns();
			}
			// Runs on every reload. A partial reload keeps the existing helper and columns and
			// only supplies the root data again.
			OwnTreeListTool.SetRootNodeData(dgmModuleInterface._Instance.GetRootNode(), true);
		}

		/// <summary>
		/// wrapper do refresh the current property grid
		/// </summary>
		public void refreshCurrentPropertyData() {
			this.xctrlPropertyGrid.RefreshCurrentData();
		}
		#endregion

		#region "External Option Functions"

		/// <summary>
		/// function to handle visibility change on other node change side
		/// </summary>
		/// <param name="changenode"></param>
		public void PerformEventVisibilityChange(CommonDataObjectNode changenode) {
			// Walks all nodes, nested ones included, because several tree nodes can carry the same
			// internal object. Each matching node's check mark is set to the new visibility only
			// when the two differ.
			foreach (TreeListNode tempNode in this.GetMainTreeList().NodesIterator.All) {
				if (tempNode.Tag != null) {
					if (tempNode.Tag is CommonDataObjectNode) {
						if (object.Equals(((CommonDataObjectNode)tempNode.Tag).InternalObject, changenode.InternalObject)) {
							if (tempNode.Checked != changenode.IsVisible) {
								tempNode.Checked = changenode.IsVisible;
							}
						}
					}

				}
			}
		}
		#endregion

		#region "Drag Drop Handling"


		/// <summary>
		/// Runs when a dragged node is released. The node is first moved to the drop node's index,
		/// and only then is the data checked. A horizon dropped on a group other than the result
		/// group is sorted into that group by dgmModuleUI. In every other case, the new child order
		/// under the old parent is written back to the data nodes. Finally the project nodes and
		/// graphics are refreshed.
		/// </summary>
		private void treeList_DragDrop(object sender, DragEventArgs e) {
			// called, when drag drop action is released.
			TreeList tl = sender as TreeList;
			// Drag coordinates arrive in screen coordinates and have to be converted before hit
			// testing.
			Point formPoint = tl.PointToClient(new Point(e.X, e.Y));       // Convert the control coordinates

			TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
			TreeListHitInfo info = tl.CalcHitInfo(formPoint);
			TreeListNode dropNode = info.Node;

			// Move the dragged node when the TreeListNode.MoveTo method is unavailable (in older product versions).
			tl.SetNodeIndex(dragNode, tl.GetNodeIndex(dropNode));

			e.Effect = DragDropEffects.None; // >> DragDrop and Effect reset

			// Clears the wrapper's stored drag node once the drop has been handled.
			this.xctrlTreeListHorizonte.SetDragDropNodeToNull();

			TreeListNode oldparentnode = dragNode.ParentNode;

			if (oldparentnode.Tag != null) {
				if (oldparentnode.Tag is CommonDataObjectNode) {
					bool sortedInGroup = false;
					CommonDataObjectNode dataobj = dropNode.Tag as CommonDataObjectNode;
					if (dataobj != null) {
						dgmGroupData targetNodeTag = dataobj.InternalObject as dgmGroupData;
						if (targetNodeTag != null) {
							CommonDataObjectNode dragobj = dragNode.Tag as CommonDataObjectNode;
							if (dragobj != null) {
								if (dragobj.InternalObject is dgmHorizon) {
									// The result group, identified by its name, never takes
									// dragged horizons; GetDragDropEffect makes the same name
									// check.
									if (targetNodeTag.Name != dgmModuleInterface.dgmHorizonGroupOrganizer._Instance._ErgebnisGruppeString) {
										dgmModuleUI._Instance.SortDragNodeInGroupNode(dragobj, dataobj);
										sortedInGroup = true;
									}
								}
							}
						}
					}

					// sortiere nach der vergebenen id.

					// ändert nur die position in den treelistnodes!

					if (!sortedInGroup) {
						// Only the position among the tree nodes changed, so the sorting state of
						// the old parent's children is written back to the data nodes.
						CommonDataNodeBase.SetTreeSubNodeSortingStateToCommonNodes(oldparentnode);
					}
					projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
					projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
				}
			}
		}

		/// <summary>
		/// Called while a drag is in progress. It first moves the drop highlight: the previous
		/// target is cleared and repainted, and the node under the mouse becomes the new target
		/// unless it is the dragged node. Move is allowed in two cases. The first is a drop on a
		/// sibling, unless both the parent and the drop node are groups. The second is a drop on
		/// any group other than the result group. Example: dragging group G1 onto a sibling group
		/// G2 skips the first case and is allowed by the second, unless G2 is the result group.
		/// </summary>
		private void treeListHorizonte_GetDragDropEffect(object sender, xctrlTreeList.NodeDragDropEventArgs e) {
			TreeList tl = sender as TreeList;
			// Hit-tests at the current mouse position after converting it to client coordinates.
			Point formPoint = tl.PointToClient(Control.MousePosition);       // Convert the control coordinates
			TreeListHitInfo info = tl.CalcHitInfo(formPoint);
			TreeListNode dropNode = info.Node;
			if (e.TargetNode != null) {
				TreeListNode tlnode3 = e.TargetNode;
				e.TargetNode = null;
				tl.RefreshNode(tlnode3);
			}
			if (dropNode != e.DragNode) {
				e.TargetNode = dropNode;
				tl.RefreshNode(e.TargetNode);
			}

			if (e.DragNode != null) {
				if (dropNode != null) {
					if (e.DragNode != dropNode) {
						if (e.DragNode.ParentNode == dropNode.ParentNode) {
							bool treatByNormalDragDrop = false;
							CommonDataObjectNode oldparent = e.DragNode.ParentNode.Tag as CommonDataObjectNode;
							if (oldparent != null) {
								if (oldparent.InternalObject is dgmGroupData) {
									CommonDataObjectNode droptarget = dropNode.Tag as CommonDataObjectNode;
									if (droptarget != null) {
										if (droptarget.InternalObject is dgmGroupData) {
											treatByNormalDragDrop = true;
										}
									}
								}
							}
							// Sibling reordering is allowed straight away. The group-on-group case
							// falls through to the group rule below.
							if (!treatByNormalDragDrop) {
								e.Effect = DragDropEffects.Move;
								return;
							}
						}
					}
				}
			}

			if (e.DragNode != null) {
				if (dropNode != null) {
					if (e.DragNode != dropNode) {
						var dataobj = dropNode.Tag as CommonDataObjectNode;
						if (dataobj != null) {
							dgmGroupData targetNodeTag = dataobj.InternalObject as dgmGroupData;
							if (targetNodeTag != null) {
								if (targetNodeTag.Name != dgmModuleInterface.dgmHorizonGroupOrganizer._Instance._ErgebnisGruppeString) {
									e.Effect = DragDropEffects.Move;
									return;
								}
							}
						}
					}
				}
			}

			// Reached when there is no drag node, no node under the mouse, or no valid target.
			e.Effect = DragDropEffects.None;
		}

		#endregion

		#region "Basic Option Routines"





		/// <summary>
		/// function that will be called, if there will be a new node selected in the treelist.
		/// this is most important in this module system
		/// </summary>
		void treeListHorizonte_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
			// While nodeResetFlag stays true, the property grid is cleared at the end. The context
			// menu and node dragging are switched off first. Only horizon nodes switch them back
			// on, and group nodes get the group menu instead, so every other node has no context
			// menu.
			bool nodeResetFlag = true;
			this.xctrlTreeListHorizonte.GetMainTreeList().ContextMenuStrip = null;


			xctrlTreeListHorizonte.DeactivateNodeDragging();

			// Exceptions here are swallowed, and the flag check below still runs.
			try {
				if (e.Node.Tag != null) {
					if (e.Node.Tag is CommonDataObjectNode) {
						CommonDataObjectNode dataobj = (CommonDataObjectNode)e.Node.Tag;
						if (dataobj.InternalObject is isl_interface_property) {
							if (dataobj.InternalObject is isl_interface_property) {
								var p = (isl_interface_property)dataobj.InternalObject;
								try {
									this.xctrlPropertyGrid.SetPropertyObject(p);
								} catch {
								}
								nodeResetFlag = false;
							}

							// Highlights the object in the graphic and records it as the last
							// selected object for information display.
							CommonDisplayFunctions.HightlightObject(dataobj.InternalObject, false, null, true);

							graphicInteractiveContext.SetLastSelectedObjectForInformation(dataobj.InternalObject);

							// special  select option to change the current active horizon
							if (dataobj.InternalObject is dgmHorizon) {
								// Only horizon nodes change the current horizon and allow
								// dragging, so a drag can only start from a horizon.
								dgmModuleUI._Instance.CurrentHorizon = (dgmHorizon)dataobj.InternalObject;
								this.xctrlTreeListHorizonte.GetMainTreeList().ContextMenuStrip = this.contextMenuStrip;
								this.xctrlTreeListHorizonte.ActivateNodeDragging();
							}

							if (dataobj.InternalObject is dgmGroupData) {
								this.xctrlTreeListHorizonte.GetMainTreeList().ContextMenuStrip = this.contextMenuStrip_Gruppe;
							}


							nodeResetFlag = false;
						} else {
							// For any other data node, only the root node has an effect: it clears
							// the current horizon and removes all highlights. The grid is then
							// cleared because the flag is still true.
							CommonDataObjectNode rootnode = dgmModuleInterface._Instance.CurrentRootNode;
							if (dataobj == rootnode) {
								// deaktivier alles im Grafischen
								dgmModuleUI._Instance.CurrentHorizon = null;
								dgmModuleInterface._Instance.GC.UnhightlightAllModules(true);
							}
						}
					}
				}
			} catch {
			}

			if (nodeResetFlag) {
				this.xctrlPropertyGrid.ClearSelectedObject();
			}
		}


		/// <summary>
		/// function to select all nodes
		/// </summary>
		private void but_AlleAuswaehlen_Click(object sender, EventArgs e) {
			xctrlTreeListHorizonte.CheckAll();
		}

		/// <summary>
		/// function to deselct all nodes
		/// </summary>
		private void but_AlleAbwaehlen_Click(object sender, EventArgs e) {
			xctrlTreeListHorizonte.UncheckAll();
		}

		#endregion




		#region "Extended Option Functions"

		/// <summary>
		/// function to change to dynamic edit mode
		/// </summary>
		private void dynamischeBearbeitungToolStripMenuItem_Click(object sender, EventArgs e) {
			dgmModuleUI._Instance.PerformDynamic();
		}

		/// <summary>
		/// function to remove currently selected horizon in the treelist
		/// </summary>
		private void horizontLöschenToolStripMenuItem_Click(object sender, EventArgs e) {
			dgmModuleUI._Instance.RemoveCurrentHorizon();
		}

		private void rEBExportToolStripMenuItem_Click(object sender, EventArgs e) {
			dgmModuleUI._Instance.PerformExportREB();
		}

		private void dXFExportToolStripMenuItem_Click(object sender, EventArgs e) {
			dgmModuleUI._Instance.ExportSingleHorizonToDWG();
		}

		private void horizonteLöschentoolStripMenuItem_Click(object sender, EventArgs e) {
			dgmModuleUI._Instance.PerformRemoveActiveHorizons();
		}

		private void neuerHorizontAusUmringToolStripMenuItem_Click(object sender, EventArgs e) {
			dgmModuleUI._Instance.PerformCreateDGMByHull();
		}

		private void exportLandXML_Click(object sender, EventArgs e) {

			// When all point numbers are numeric, no dialog is shown and true is passed. Otherwise
			// the user's choice from the options dialog is passed.
			bool xc = true;

			if (!dgmModuleUI._Instance.hasNumericPointNumbers()) {
				xFrmLandXML_Options dialog = new xFrmLandXML_Options();
				dialog.ShowDialog();
				xc = dialog.useOriginalPointNumber;
			}

			dgmModuleUI._Instance.PerformExportLandXML(xc);
		}




		/// <summary>
		/// function to activate all dgm child nodes
		/// </summary>
		private void toolStripMenuItem_ENABLE_Click(object sender, EventArgs e) {
			try {
				// Makes every node whose object implements isl_interface_dgmHorizon visible. Any
				// exception is swallowed, including the one thrown if the helper has not been
				// created yet. The buffered nodes are refreshed either way.
				OwnTreeListTool.SetVisibilityByType<isl_interface_dgmHorizon>(this.xctrlTreeListHorizonte.GetMainTreeList().NodesIterator.All, true, false);
			} catch {
			}
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}

		/// <summary>
		/// function to deactivate all dgm child nodes
		/// </summary>
		private void toolStripMenuItem_DISABLE_Click(object sender, EventArgs e) {
			try {
				// Same as enable, but hides those nodes.
				OwnTreeListTool.SetVisibilityByType<isl_interface_dgmHorizon>(this.xctrlTreeListHorizonte.GetMainTreeList().NodesIterator.All, false, false);
			} catch {
			}
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}

		/// <summary>
		/// function to copy the current horizon and move the copy in our structure
		/// </summary>
		private void aktuellenHorizontKopierenToolStripMenuItem_Click(object sender, EventArgs e) {
			dgmHorizon kop; 
			// The copy comes back through the out parameter and is moved only when creation
			// reports success.
			if(dgmModuleUI._Instance.PerformCreateDGMByCopy(out kop)) {
				dgmModuleUI._Instance.CallMoveHorizon(kop);
			}
		}

		#endregion

		/// <summary>
		/// Helper subclass that defines the column and node layout for this tree.
		/// </summary>
		public class UIToolTreeListUpdateDGMData : UIToolTreeListUpdate {

			// here we need to overload the abstract member AddTreeNode
			public UIToolTreeListUpdateDGMData() : base() {
			}

			/// <summary>
			/// Function somehow starting point for all treelist creations
			/// here the treelist colummns should be administrated to a new type depending depending on the context
			/// </summary>
			public override void CreateTreeListColumns() {
				// A single Name column. Nodes and columns are cleared before it is added, so
				// calling this again replaces the layout and removes every existing node.
				TreeListColumn primarycol = new TreeListColumn();
				primarycol.Caption = "Name";
				primarycol.FieldName = "Name";
				primarycol.Width = 100;
				primarycol.Name = "idcol_name";
				primarycol.Visible = true;
				primarycol.VisibleIndex = 1;


				this.OwnTreeList.Nodes.Clear();
				this.OwnTreeList.Columns.Clear();
				this.OwnTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
												primarycol});
			}
			public override TreeListNode AddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode) {
				// The node shows DisplayName in its only column. The tag holds the data node so
				// the handlers can map back to it, and the check mark follows IsVisible.
				TreeListNode newNode = this.OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
				newNode.Tag = dataAddNode;
				newNode.Checked = dataAddNode.IsVisible;
				return newNode;
			}
		}

		/// <summary>
		/// The order matters: the events are hooked up, then isLoadedAndReady is set, then the
		/// reload is requested, then the ribbon subscribes to SelectHorizonEvent. Any exception is
		/// swallowed, and if it happens before the flag is set, later reloads are ignored.
		/// </summary>
		private void xctrlEasyDGMHorizonte_Load(object sender, EventArgs e) {
			try {
				this.xctrlTreeListHorizonte.CreateStandardColumns();

				// Enable all needed events to the tree list.
				this.xctrlTreeListHorizonte.FocusedNodeChanged += treeListHorizonte_FocusedNodeChanged;
				this.xctrlTreeListHorizonte.AfterCheckNode += treeListHorizonte_AfterCheckNode;
				this.xctrlTreeListHorizonte.NodeDoubleClick += treeListHorizonte_DoubleClickNode;

				this.xctrlTreeListHorizonte.SetOutsourcingEnabled(false);



				isLoadedAndReady = true;

				dgmModuleUI._Instance.ReloadHorizonData(false);

				dgmModuleUI._Instance.SelectHorizonEvent += xRibbonEasyDGM_Horizonte._Instance.dgmModule_SelectHorizonEvent;

			} catch {
			}
		}




		private void barButtonItemTreeOpenAll_ItemClick(object sender, ItemClickEventArgs e) {
			OwnTreeListTool.CollapseTree();
		}

		private void barButtonItemTreeClose_ItemClick(object sender, ItemClickEventArgs e) {
			OwnTreeListTool.ExpandTree();
		}

		/// <summary>
		/// function to manage the checking of the nodes
		/// </summary>
		void treeListHorizonte_AfterCheckNode(object sender, NodeEventArgs e) {
			// Unchecking a node first clears the temporary graphic. Visibility is then spread
			// through the helper, and Fire_SelectHorizon tells its listeners about the change.
			if (!e.Node.Checked) {
				dgmModuleInterface._Instance.GC.ClearTempGraphic();
			}

			this.OwnTreeListTool.SetVisibilityByCheckMode(e.Node, e.Node.Checked, true);
			dgmModuleUI._Instance.Fire_SelectHorizon();
		}

		/// <summary>
		/// Double-clicking a horizon makes it the only visible horizon in the tree. Double-clicking
		/// a group applies the same rule with the group as the selection, then sets each horizon
		/// below it to the group's visibility. Empty rows and nodes without a data node are
		/// ignored.
		/// </summary>
		void treeListHorizonte_DoubleClickNode(object sender, NodeEventArgs e){
			TreeList localTreeList = sender as TreeList;
			TreeListHitInfo hitInf = localTreeList.CalcHitInfo(localTreeList.PointToClient(Control.MousePosition));
			if (hitInf.Node == null || hitInf.Node.Tag is CommonDataObjectNode == false || hitInf.HitInfoType == HitInfoType.EmptyRow) {
				return;
			}
			CommonDataObjectNode dataobj = (CommonDataObjectNode)hitInf.Node.Tag;
			if (dataobj.InternalObject is isl_interface_dgmHorizon) {
				SetSubNodeVisibility(localTreeList.Nodes, hitInf.Node);
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
			}else if (dataobj.InternalObject is dgmGroupData) {
				// Collects the dgmHorizon data nodes below the group, matched by exact type.
				var tllt = dataobj.GetAllSubNodesByExactObjectType(typeof(dgmHorizon));
				SetSubNodeVisibility(localTreeList.Nodes, hitInf.Node);

				foreach (CommonDataObjectNode tldo in tllt) {
					tldo.SetVisibility(dataobj);
					// Every tree node linked to a horizon takes on the group node's current check
					// state.
					foreach (TreeListNode elem in tldo.ConnectedTreeNodeList.Cast<TreeListNode>()) {
						elem.Checked = hitInf.Node.Checked;
					}
				}
				dataobj.SetMainVisibilityByCheckMode(dataobj.IsVisible, true);
				hitInf.Node.Expand(false);
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
			}
		}
		/// <summary>
		/// Recursive pass over the whole tree. The selected node is made visible and every other
		/// horizon node is hidden, while non-horizon nodes keep their state. Example: for G with
		/// children H1 and H2, double-clicking H2 shows H2, hides H1 and leaves G as it is.
		/// </summary>
		private void SetSubNodeVisibility(TreeListNodes parentnodes, TreeListNode selnode) {
			foreach (TreeListNode nod in parentnodes) {
				if (nod == selnode) {
					OwnTreeListTool.SetVisibilityByCheckMode(nod, true, false);
					// Updates the ribbon's horizon functions from three values: whether a current
					// horizon exists, whether it is among the active horizons, and how many
					// horizons are active.
					xRibbonEasyDGM_Horizonte._Instance.toggleAccessibilityHorizonFunctions(dgmModuleUI._Instance.CurrentHorizon != null,
						dgmModuleInterface._Instance.GetActiveHorizonList().Contains(dgmModuleUI._Instance.CurrentHorizon),
						dgmModuleInterface._Instance.GetActiveHorizonList().Count);
				} else {
					if (CheckNodeHasHorizon(nod)) {
						OwnTreeListTool.SetVisibilityByCheckMode(nod, false, false);
					}
				}
				if (nod.Nodes.Count > 0) {
					SetSubNodeVisibility(nod.Nodes, selnode);
				}
			}
		}

		/// <summary>
		/// True when the node's tag is a data node that wraps a dgmHorizon or a subclass of it.
		/// False for an empty tag or any other object.
		/// </summary>
		private bool CheckNodeHasHorizon(TreeListNode node) {
			if (node.Tag != null) {
				CommonDataObjectNode tn = node.Tag as CommonDataObjectNode;
				if (tn != null) {
					if (tn.InternalObject is dgmHorizon) {
						return true;
					}
				}
			}
			return false;
		}


		private void gruppeLeerenToolStripMenuItem_Click(object sender, EventArgs e) {
			// Empties the group only when the focused node wraps group data; any other node is
			// ignored.
			CommonDataObjectNode n = this.GetMainTreeList().FocusedNode.Tag as CommonDataObjectNode;
			if (n != null) {
				if (n.InternalObject is dgmGroupData) {
					dgmModuleInterface.dgmHorizonGroupOrganizer._Instance.clearGroupNode(n);
				}
			}
		}



		private void abrechnungsflächenReportToolStripMenuItem_Click(object sender, EventArgs e) {
			dgmModuleUI._Instance.PerformHorizonReportAbrechnungsflaeche();
		}

		private void LiniengruppeToolStripMenuItem1_Click(object sender, EventArgs e) {
			dgmModuleUI._Instance.createLineGroup();
		}

		/// <summary>
		/// Disposing the components container also disposes the context menus and the bar manager
		/// that were created with it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the tree above the property grid with a splitter between them, a top
		/// bar manager holding the expand and collapse buttons, and the horizon and group context
		/// menus.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.xctrlPropertyGrid = new xctrlPropertyGrid();
			this.xctrlTreeListHorizonte = new xctrlTreeList();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.layoutControlItemHorizonte = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.dynamischeBearbeitungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horizontLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horizonteLöschentoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aktuellenHorizontKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.neuerHorizontAusUmringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LiniengruppeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.rEBExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dXFExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.abrechnungsflächenReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportLandXML = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem_ENABLE = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_DISABLE = new System.Windows.Forms.ToolStripMenuItem();
			this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.barButtonItemTreeOpenAll = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemTreeClose = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.contextMenuStrip_Gruppe = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.gruppeLeerenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHorizonte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
			this.contextMenuStrip_Gruppe.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.xctrlPropertyGrid);
			this.layoutControl1.Controls.Add(this.xctrlTreeListHorizonte);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 40);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(608, 225, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(284, 396);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// xctrlPropertyGrid
			// 
			this.xctrlPropertyGrid.Location = new System.Drawing.Point(3, 174);
			this.xctrlPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.xctrlPropertyGrid.Name = "xctrlPropertyGrid";
			this.xctrlPropertyGrid.PerformModuleNotification = false;
			this.xctrlPropertyGrid.Size = new System.Drawing.Size(278, 219);
			this.xctrlPropertyGrid.TabIndex = 11;
			// 
			// xctrlTreeListHorizonte
			// 
			this.xctrlTreeListHorizonte.Location = new System.Drawing.Point(3, 3);
			this.xctrlTreeListHorizonte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.xctrlTreeListHorizonte.Name = "xctrlTreeListHorizonte";
			this.xctrlTreeListHorizonte.ShowTopBar = true;
			this.xctrlTreeListHorizonte.ShowVisibilitySettings = false;
			this.xctrlTreeListHorizonte.Size = new System.Drawing.Size(278, 157);
			this.xctrlTreeListHorizonte.TabIndex = 10;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.splitterItem1,
				this.layoutControlItemHorizonte,
				this.layoutControlItem1});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
			this.layoutControlGroup1.Size = new System.Drawing.Size(284, 396);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// splitterItem1
			// 
			this.splitterItem1.AllowHotTrack = true;
			this.splitterItem1.CustomizationFormText = "splitterItem1";
			this.splitterItem1.Location = new System.Drawing.Point(0, 161);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size(282, 10);
			// 
			// layoutControlItemHorizonte
			// 
			this.layoutControlItemHorizonte.Control = this.xctrlTreeListHorizonte;
			this.layoutControlItemHorizonte.CustomizationFormText = "layoutControlItemHorizonte";
			this.layoutControlItemHorizonte.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemHorizonte.Name = "layoutControlItemHorizonte";
			this.layoutControlItemHorizonte.Size = new System.Drawing.Size(282, 161);
			this.layoutControlItemHorizonte.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemHorizonte.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.xctrlPropertyGrid;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 171);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(282, 223);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.dynamischeBearbeitungToolStripMenuItem,
				this.horizontLöschenToolStripMenuItem,
				this.horizonteLöschentoolStripMenuItem,
				this.aktuellenHorizontKopierenToolStripMenuItem,
				this.neuerHorizontAusUmringToolStripMenuItem,
				this.LiniengruppeToolStripMenuItem1,
				this.toolStripSeparator2,
				this.rEBExportToolStripMenuItem,
				this.dXFExportToolStripMenuItem,
				this.abrechnungsflächenReportToolStripMenuItem,
				this.exportLandXML,
				this.toolStripSeparator1,
				this.toolStripMenuItem_ENABLE,
				this.toolStripMenuItem_DISABLE});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.contextMenuStrip.Size = new System.Drawing.Size(225, 280);
			// 
			// dynamischeBearbeitungToolStripMenuItem
			// 
			this.dynamischeBearbeitungToolStripMenuItem.Name = "dynamischeBearbeitungToolStripMenuItem";
			this.dynamischeBearbeitungToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.dynamischeBearbeitungToolStripMenuItem.Text = "Dynamische Bearbeitung";
			this.dynamischeBearbeitungToolStripMenuItem.Click += new System.EventHandler(this.dynamischeBearbeitungToolStripMenuItem_Click);
			// 
			// horizontLöschenToolStripMenuItem
			// 
			this.horizontLöschenToolStripMenuItem.Name = "horizontLöschenToolStripMenuItem";
			this.horizontLöschenToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.horizontLöschenToolStripMenuItem.Text = "Horizont löschen";
			this.horizontLöschenToolStripMenuItem.Click += new System.EventHandler(this.horizontLöschenToolStripMenuItem_Click);
			// 
			// horizonteLöschentoolStripMenuItem
			// 
			this.horizonteLöschentoolStripMenuItem.Name = "horizonteLöschentoolStripMenuItem";
			this.horizonteLöschentoolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.horizonteLöschentoolStripMenuItem.Text = "Horizonte löschen";
			this.horizonteLöschentoolStripMenuItem.Click += new System.EventHandler(this.horizonteLöschentoolStripMenuItem_Click);
			// 
			// aktuellenHorizontKopierenToolStripMenuItem
			// 
			this.aktuellenHorizontKopierenToolStripMenuItem.Name = "aktuellenHorizontKopierenToolStripMenuItem";
			this.aktuellenHorizontKopierenToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.aktuellenHorizontKopierenToolStripMenuItem.Text = "Aktuellen Horizont kopieren";
			this.aktuellenHorizontKopierenToolStripMenuItem.Click += new System.EventHandler(this.aktuellenHorizontKopierenToolStripMenuItem_Click);
			// 
			// neuerHorizontAusUmringToolStripMenuItem
			// 
			this.neuerHorizontAusUmringToolStripMenuItem.Name = "neuerHorizontAusUmringToolStripMenuItem";
			this.neuerHorizontAusUmringToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.neuerHorizontAusUmringToolStripMenuItem.Text = "Neuer Horizont aus Umring";
			this.neuerHorizontAusUmringToolStripMenuItem.Click += new System.EventHandler(this.neuerHorizontAusUmringToolStripMenuItem_Click);
			// 
			// LiniengruppeToolStripMenuItem1
			// 
			this.LiniengruppeToolStripMenuItem1.Name = "LiniengruppeToolStripMenuItem1";
			this.LiniengruppeToolStripMenuItem1.Size = new System.Drawing.Size(224, 22);
			this.LiniengruppeToolStripMenuItem1.Text = "Liniengruppe";
			this.LiniengruppeToolStripMenuItem1.Click += new System.EventHandler(this.LiniengruppeToolStripMenuItem1_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(221, 6);
			// 
			// rEBExportToolStripMenuItem
			// 
			this.rEBExportToolStripMenuItem.Name = "rEBExportToolStripMenuItem";
			this.rEBExportToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.rEBExportToolStripMenuItem.Text = "REB Export";
			this.rEBExportToolStripMenuItem.Click += new System.EventHandler(this.rEBExportToolStripMenuItem_Click);
			// 
			// dXFExportToolStripMenuItem
			// 
			this.dXFExportToolStripMenuItem.Name = "dXFExportToolStripMenuItem";
			this.dXFExportToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.dXFExportToolStripMenuItem.Text = "DXF Export";
			this.dXFExportToolStripMenuItem.Click += new System.EventHandler(this.dXFExportToolStripMenuItem_Click);
			// 
			// abrechnungsflächenReportToolStripMenuItem
			// 
			this.abrechnungsflächenReportToolStripMenuItem.Name = "abrechnungsflächenReportToolStripMenuItem";
			this.abrechnungsflächenReportToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.abrechnungsflächenReportToolStripMenuItem.Text = "Abrechnungsflächen Report";
			this.abrechnungsflächenReportToolStripMenuItem.Click += new System.EventHandler(this.abrechnungsflächenReportToolStripMenuItem_Click);
			// 
			// exportLandXML
			// 
			this.exportLandXML.Name = "exportLandXML";
			this.exportLandXML.Size = new System.Drawing.Size(224, 22);
			this.exportLandXML.Text = "LandXML Export";
			this.exportLandXML.Click += new System.EventHandler(this.exportLandXML_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
			// 
			// toolStripMenuItem_ENABLE
			// 
			this.toolStripMenuItem_ENABLE.Name = "toolStripMenuItem_ENABLE";
			this.toolStripMenuItem_ENABLE.Size = new System.Drawing.Size(224, 22);
			this.toolStripMenuItem_ENABLE.Text = "Alle aktivieren";
			this.toolStripMenuItem_ENABLE.Click += new System.EventHandler(this.toolStripMenuItem_ENABLE_Click);
			// 
			// toolStripMenuItem_DISABLE
			// 
			this.toolStripMenuItem_DISABLE.Name = "toolStripMenuItem_DISABLE";
			this.toolStripMenuItem_DISABLE.Size = new System.Drawing.Size(224, 22);
			this.toolStripMenuItem_DISABLE.Text = "Alle deaktivieren";
			this.toolStripMenuItem_DISABLE.Click += new System.EventHandler(this.toolStripMenuItem_DISABLE_Click);
			// 
			// barManagerMain
			// 
			this.barManagerMain.AllowCustomization = false;
			this.barManagerMain.AllowQuickCustomization = false;
			this.barManagerMain.AllowShowToolbarsPopup = false;
			this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.bar2});
			this.barManagerMain.DockControls.Add(this.barDockControlTop);
			this.barManagerMain.DockControls.Add(this.barDockControlBottom);
			this.barManagerMain.DockControls.Add(this.barDockControlLeft);
			this.barManagerMain.DockControls.Add(this.barDockControlRight);
			this.barManagerMain.Form = this;
			this.barManagerMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.barButtonItemTreeOpenAll,
				this.barButtonItemTreeClose});
			this.barManagerMain.MainMenu = this.bar2;
			this.barManagerMain.MaxItemId = 2;
			// 
			// bar2
			// 
			this.bar2.BarName = "Main menu";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTreeOpenAll),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTreeClose)});
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.MultiLine = true;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Main menu";
			this.bar2.Visible = false;
			// 
			// barButtonItemTreeOpenAll
			// 
			this.barButtonItemTreeOpenAll.Caption = "Alle öffnen";
			this.barButtonItemTreeOpenAll.Id = 0;
			this.barButtonItemTreeOpenAll.Name = "barButtonItemTreeOpenAll";
			this.barButtonItemTreeOpenAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTreeOpenAll_ItemClick);
			// 
			// barButtonItemTreeClose
			// 
			this.barButtonItemTreeClose.Caption = "Alle schließen";
			this.barButtonItemTreeClose.Id = 1;
			this.barButtonItemTreeClose.Name = "barButtonItemTreeClose";
			this.barButtonItemTreeClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTreeClose_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerMain;
			this.barDockControlTop.Size = new System.Drawing.Size(284, 40);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 436);
			this.barDockControlBottom.Manager = this.barManagerMain;
			this.barDockControlBottom.Size = new System.Drawing.Size(284, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 40);
			this.barDockControlLeft.Manager = this.barManagerMain;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 396);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(284, 40);
			this.barDockControlRight.Manager = this.barManagerMain;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 396);
			// 
			// contextMenuStrip_Gruppe
			// 
			this.contextMenuStrip_Gruppe.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip_Gruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.gruppeLeerenToolStripMenuItem});
			this.contextMenuStrip_Gruppe.Name = "contextMenuStrip_Gruppe";
			this.contextMenuStrip_Gruppe.Size = new System.Drawing.Size(149, 26);
			// 
			// gruppeLeerenToolStripMenuItem
			// 
			this.gruppeLeerenToolStripMenuItem.Name = "gruppeLeerenToolStripMenuItem";
			this.gruppeLeerenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.gruppeLeerenToolStripMenuItem.Text = "Gruppe leeren";
			this.gruppeLeerenToolStripMenuItem.Click += new System.EventHandler(this.gruppeLeerenToolStripMenuItem_Click);
			// 
			// xctrlEasyDGMHorizonte
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "xctrlEasyDGMHorizonte";
			this.Size = new System.Drawing.Size(284, 436);
			this.Load += new System.EventHandler(this.xctrlEasyDGMHorizonte_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHorizonte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
			this.contextMenuStrip_Gruppe.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
