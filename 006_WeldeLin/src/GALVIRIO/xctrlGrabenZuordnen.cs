/*
 * Shows the trenches held by GARVOTOR_GRAEBEN in a tree list and remembers the ID of the one the
 * user focuses. On Load the trench data is read from XML, two columns are built, then one node per
 * trench is appended; columns must exist first because node values are placed by column index.
 * Focusing a node takes the trench object from the hidden column and stores its ID in
 * _SelectedGrabenID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;


using MELSANOR;



namespace GALVIRIO
{
    public partial class xctrlGrabenZuordnen : DevExpress.XtraEditors.XtraUserControl
    {
        private Guid selectedGrabenID = Guid.Empty;

        public xctrlGrabenZuordnen()
        {
            InitializeComponent();
        }

        public Guid _SelectedGrabenID
        {
            get { return selectedGrabenID; }
            set { selectedGrabenID = value; }
        }

        private void xctrlGrabenZuordnen_Load(object sender, EventArgs e)
        {
            Fachkonzept._Instance.ReadXMLGraeben();
            setTreeListColumns();
            fillTreeList();
        }

        private void setTreeListColumns()
        {
            treeList.Columns.Clear();
            treeList.BeginUpdate();
            TreeListColumn tlc = treeList.Columns.Add();
            treeList.Columns[0].Caption = "Name";
            treeList.Columns[0].VisibleIndex = 0;

            TreeListColumn tlcid = treeList.Columns.Add();
            treeList.Columns[1].Caption = "Graben";
            treeList.Columns[1].VisibleIndex = 1;
            treeList.Columns[1].Visible = false;

            treeList.EndUpdate();
        }

        private void fillTreeList()
        {
            treeList.Nodes.Clear();
            // With a null parent every trench becomes a top-level node, so the tree is flat.
            TreeListNode rootNode = null;

            foreach (GARVOTOR_GRABEN g in GARVOTOR_GRAEBEN._Instance._GrabenListe)
            {
                // Index 0 fills the visible Name column; index 1 stores the trench object itself
                // in the hidden column.
                treeList.AppendNode(
                    new object[] { g._Bezeichnung, g },
                    rootNode);
            }
        }

        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Deeper levels get a higher alpha: level 0 gives (0+2)*40 = 80, then 20+80 = 100;
            // level 1 gives 140; from level 5 on the sum exceeds 255 and is clamped.
            e.Appearance.BackColor = getGrayColorByPercentValue((e.Node.Level + 2) * 40);
            e.Appearance.BackColor2 = Color.WhiteSmoke;
        }

        private Color getGrayColorByPercentValue(int percent)
        {
            try
            {
                int wert = 20 + percent;
                if (wert > 255)
                { wert = 255; }
                int reg = Color.LightGreen.R;
                int grn = Color.LightGreen.G;
                int blu = Color.LightGreen.B;

                return Color.FromArgb(wert, reg, grn, blu);
            }
            catch
            {
                return Color.FromArgb(255, 255, 255);
            }
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The GARVOTOR_GRABEN object sits in the hidden second column; its _Id string is
            // parsed into the selected ID.
            GARVOTOR_GRABEN g = (GARVOTOR_GRABEN)treeList.FocusedNode.GetValue(treeList.Columns[1]);
            // new Guid throws a FormatException if _Id is not a valid GUID string.
            selectedGrabenID = new Guid(g._Id);
        }
    }
}
