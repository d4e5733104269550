/*
 * Lays out the element tree on the left, the tree of position levels from
 * Leistungsverzeichnis.Instance in the middle, and on the right the positions of the focused
 * element with a preview and the Zuordnen and Entfernen buttons. On Load the level tree is built
 * first, then the derived class fills the element tree. Focus changes and both buttons are
 * forwarded to abstract methods, so the derived class decides what is selected, added and removed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using sytaTec;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;

namespace garvotor_LVZuordnung_Surface
{
    /// <summary>
    /// Assignment of bill-of-quantities positions to elements: the elements (treeListDaten), the
    /// positions of the project's bill of quantities, and the positions of the focused element.
    /// The derived panels fill the element tree and carry out adding and removing.
    /// </summary>
    public abstract class xctrlLVZuordnungBase : XtraUserControl
    {
        protected TreeList treeListDaten = new TreeList();
        protected TreeList treeListLV = new TreeList();
        protected xctrlDatenPositionen xctrlDatenPositionen1 = new xctrlDatenPositionen();
        protected xctrlGraphic xctrlGraphic1 = new xctrlGraphic();
        protected LVZuordnungOption _lvAssignmentOption = new LVZuordnungOption();
        private readonly SimpleButton buttonZuordnen = new SimpleButton();
        private readonly SimpleButton buttonEntfernen = new SimpleButton();

        protected xctrlLVZuordnungBase()
        {
            treeListDaten.Dock = DockStyle.Left;
            treeListDaten.Width = 250;
            treeListDaten.Columns.AddVisible("Name");
            treeListDaten.FocusedNodeChanged += (s, e) => SelectNode();
            // Both style hooks have empty virtual bodies here, so the element tree draws normally
            // unless a derived class overrides them.
            treeListDaten.NodeCellStyle += treeListDaten_NodeCellStyle;
            treeListDaten.CustomDrawNodeCell += treeListSchichten_CustomDrawNodeCell;

            treeListLV.Dock = DockStyle.Fill;
            treeListLV.OptionsSelection.MultiSelect = true;
            treeListLV.Columns.AddVisible("Position");

            var panelRight = new Panel { Dock = DockStyle.Right, Width = 300 };
            xctrlDatenPositionen1.Dock = DockStyle.Fill;
            xctrlGraphic1.Dock = DockStyle.Bottom;
            xctrlGraphic1.Height = 150;
            buttonZuordnen.Text = "Zuordnen";
            buttonZuordnen.Dock = DockStyle.Top;
            // The selected levels of the middle tree are passed on with the form holding this
            // control as owner; FindForm returns null while the control is not on a form.
            buttonZuordnen.Click += (s, e) => AddSelectedNodes(treeListLV.Selection, FindForm());
            buttonEntfernen.Text = "Entfernen";
            buttonEntfernen.Dock = DockStyle.Top;
            // Removal works on the selection in the positions tree on the right, not on the middle
            // tree.
            buttonEntfernen.Click += (s, e) => RemoveSelectedNodes(xctrlDatenPositionen1.treeListPositionen.Selection);
            panelRight.Controls.Add(xctrlDatenPositionen1);
            panelRight.Controls.Add(xctrlGraphic1);
            panelRight.Controls.Add(buttonEntfernen);
            panelRight.Controls.Add(buttonZuordnen);

            // Added first with Fill, so the right panel and the left tree, added later, take their
            // edges before this tree fills the rest.
            Controls.Add(treeListLV);
            Controls.Add(panelRight);
            Controls.Add(treeListDaten);
            Size = new System.Drawing.Size(900, 500);
            // FillLVTree runs before FillTreeList, so the level tree already exists when the
            // derived class fills the element tree.
            Load += (s, e) => { FillLVTree(); FillTreeList(); };
        }

        protected List<HB_ObjectType> _typeList { get; private set; } = new List<HB_ObjectType>();

        public void SetTypeList(List<HB_ObjectType> typeList)
        {
            // Keeps the caller's list itself, so later changes the caller makes to it are seen
            // here.
            _typeList = typeList;
        }

        public void SetLVZuornungOption(LVZuordnungOption option)
        {
            _lvAssignmentOption = option;
            xctrlGraphic1.Visible = option.ShowPreview;
            // Columns[0] is the Name column added in the constructor.
            treeListDaten.Columns[0].Caption = option.ProjektDatenTitle;
        }

        private void FillLVTree()
        {
            treeListLV.Nodes.Clear();
            treeListLV.BeginUnboundLoad();
            foreach (PositionStufe stufe in Leistungsverzeichnis.Instance.PositionsStufen)
                AddStufe(stufe, null);
            treeListLV.EndUnboundLoad();
        }

        /// <summary>
        /// Recurses once per level, so the node tree mirrors the Children hierarchy at any depth;
        /// each node's tag is its PositionStufe.
        /// </summary>
        private void AddStufe(PositionStufe stufe, TreeListNode parent)
        {
            TreeListNode node = treeListLV.AppendNode(new object[] { stufe.ToString() }, parent, stufe);
            foreach (PositionStufe child in stufe.Children)
                AddStufe(child, node);
        }

        protected abstract void FillTreeList();

        protected abstract void FocusCurrentNode();

        protected abstract void SelectNode();

        protected abstract void AddSelectedNodes(TreeListSelection nodes, IWin32Window owner);

        protected abstract void RemoveSelectedNodes(TreeListMultiSelection nodes);

        protected virtual void treeListDaten_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
        }

        protected virtual void treeListSchichten_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
        }
    }
}
