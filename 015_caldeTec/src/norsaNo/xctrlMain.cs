using System.Windows.Forms;
using DevExpress.XtraEditors;
using torviVik;

namespace norsaNo
{
    /// <summary>
    /// Main panel of the pavement build-up window: the folders and build-ups of the layer
    /// directory in a tree, the data of the selected build-up beside it.
    /// </summary>
    public class xctrlMain : XtraUserControl
    {
        private readonly TreeView treeOberbauten = new TreeView();
        private readonly PropertyGrid propertyGridOberbau = new PropertyGrid();

        public xctrlMain()
        {
            treeOberbauten.Dock = DockStyle.Left;
            treeOberbauten.Width = 300;
            treeOberbauten.AfterSelect += (s, e) => propertyGridOberbau.SelectedObject = e.Node.Tag;
            propertyGridOberbau.Dock = DockStyle.Fill;
            Controls.Add(propertyGridOberbau);
            Controls.Add(treeOberbauten);
            drawAll();
        }

        /// <summary>
        /// Fills the tree again from the current layer directory.
        /// </summary>
        public void drawAll()
        {
            treeOberbauten.BeginUpdate();
            treeOberbauten.Nodes.Clear();
            OberbauDirectory main = GARVOTOR_Oberbauten._Instance.Data.MainDirectory;
            if (main != null)
                AddDirectory(main, treeOberbauten.Nodes);
            treeOberbauten.ExpandAll();
            treeOberbauten.EndUpdate();
        }

        private static void AddDirectory(OberbauDirectory directory, TreeNodeCollection nodes)
        {
            TreeNode node = nodes.Add(directory.Name);
            node.Tag = directory;
            foreach (OberbauDirectory sub in directory.SubDirectories)
                AddDirectory(sub, node.Nodes);
            foreach (GARVOTOR_Oberbau oberbau in directory.GetOberbauten())
                node.Nodes.Add(oberbau.Name).Tag = oberbau;
        }
    }
}
