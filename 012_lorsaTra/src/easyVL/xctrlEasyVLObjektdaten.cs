/*
 * The tree holds one flat root node per supply object, with the object's text as the caption and
 * the object itself in Tag. Focusing a node shows that object in the property grid when it
 * implements the property interface, and clears the grid otherwise. A single shared instance is
 * served through _Instance, and SetDataSource rebuilds the whole tree from SupplyPipes.
 */
using System.Linq;
using System.Windows.Forms;
using brisaVia;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using solsaBex;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Object data of the supply pipes (easyVL), shown in the left dock panel: the objects of
    /// all pipes in a tree, the properties of the current object below it.
    /// </summary>
    public class xctrlEasyVLObjektdaten : XtraUserControl
    {
        private readonly TreeList treeListObjects = new TreeList();
        private readonly PropertyGridControl propertyGridObject = new PropertyGridControl();

        public xctrlEasyVLObjektdaten()
        {
            Name = "xctrlEasyVLObjektdaten";
            TreeListColumn column = treeListObjects.Columns.Add();
            column.Caption = "Objekt";
            column.Visible = true;
            treeListObjects.Dock = DockStyle.Fill;
            treeListObjects.OptionsBehavior.Editable = false;
            // e.Node is null when focus leaves all nodes, for example after the tree is cleared.
            // That case also clears the grid.
            treeListObjects.FocusedNodeChanged += (s, e) =>
            {
                if (e.Node?.Tag is isl_interface_property property)
                {
                    SetPropertyGrid(property);
                }
                else
                {
                    ClearPropertyGrid();
                }
            };
            // The property grid docks below, at a fixed 250 pixels. The tree is added first so it
            // fills the rest.
            propertyGridObject.Dock = DockStyle.Bottom;
            propertyGridObject.Height = 250;
            Controls.Add(treeListObjects);
            Controls.Add(propertyGridObject);
        }

        private static xctrlEasyVLObjektdaten _instance;
        /// <summary>
        /// A disposed instance is replaced, for example after its dock panel closes. The new
        /// control starts with an empty tree until SetDataSource runs again.
        /// </summary>
        public static xctrlEasyVLObjektdaten _Instance { get { if (_instance == null || _instance.IsDisposed) _instance = new xctrlEasyVLObjektdaten(); return _instance; } }

        /// <summary>
        /// Rebuilds the tree from all objects of the supply pipes.
        /// </summary>
        public void SetDataSource()
        {
            // The unbound-load bracket batches the node additions so the tree updates once, after
            // EndUnboundLoad.
            treeListObjects.BeginUnboundLoad();
            treeListObjects.ClearNodes();
            foreach (ISupplyObject supplyObject in SupplyPipes._Instance.ListOfAllObjects())
            {
                AddNewNode(supplyObject);
            }
            treeListObjects.EndUnboundLoad();
        }

        public void AddNewNode(ISupplyObject supplyObject)
        {
            // With null as the parent, every node is a root. The object in Tag is what the focus
            // handler, SetNodeVisibility and DeleteObjekt later read back.
            treeListObjects.AppendNode(new object[] { supplyObject.ToString() }, null, supplyObject);
        }

        public void SetNodeVisibility(object nodeObject, bool isVisible)
        {
            // When no node carries the object, the call does nothing.
            TreeListNode node = CommonTreeListFunctions.FindNodeByObject(treeListObjects, nodeObject);
            if (node != null)
            {
                node.Visible = isVisible;
            }
        }

        public void SetPropertyGrid(isl_interface_property currentPropertyObject)
        {
            propertyGridObject.SelectedObject = currentPropertyObject;
        }

        public void ClearPropertyGrid()
        {
            propertyGridObject.SelectedObject = null;
        }

        /// <summary>
        /// Deletes the object of the focused node.
        /// </summary>
        public void DeleteObjekt()
        {
            // Only a node whose Tag is a supply object is deleted. The object is deleted first,
            // then its node is removed and the grid cleared, so the grid no longer shows the
            // deleted object.
            if (treeListObjects.FocusedNode?.Tag is ISupplyObject supplyObject)
            {
                Fachkonzept._Instance.DeleteSupplyObject(supplyObject);
                treeListObjects.FocusedNode.Remove();
                ClearPropertyGrid();
            }
        }

        public void SetComponentsEnabled(bool enabled)
        {
            // Disabling the control also disables the tree and the property grid inside it.
            Enabled = enabled;
        }
    }
}
