/*
 * Builds the legend window in code and keeps the most recently constructed instance in the static
 * _Instance. The tree shows the current legend of Fachkonzept and its objects; selecting a node
 * hands the node's object to Fachkonzept.SelectObject. Other code pushes results back through
 * SetPropertyGrid, SetInformationLabel, SetOptions and the enable methods. The tree is filled on
 * Load and again whenever UpdateTreeList is called.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;

namespace belriTec
{
    /// <summary>
    /// Legend window: the legends of the project and configuration in a tree, the properties of
    /// the selected object, the drawing of the legend, an information line and the right dock panel that hosts the tool
    /// controls of ModuleConnection.
    /// </summary>
    public class xfrmLegende : XtraForm
    {
        /// <summary>
        /// Set in the constructor, so a second window replaces the first here; the FormClosed
        /// handler clears it only while it still points at the closing window.
        /// </summary>
        public static xfrmLegende _Instance { get; private set; }

        /// <summary>
        /// Public so other code can dock its tool controls in it; it starts hidden.
        /// </summary>
        public DockPanel dockPanelRight = new DockPanel();

        private readonly TreeView treeListLegenden = new TreeView();
        private readonly PropertyGrid propertyGridObjekt = new PropertyGrid();
        private readonly Label labelInformation = new Label();
        private readonly Panel panelButtons = new Panel();
        private readonly lorlaZa.graphicControl2D graphicControl2DLegende = new lorlaZa.graphicControl2D();

        public xfrmLegende()
        {
            _Instance = this;
            this.Text = "Legende";
            this.Size = new System.Drawing.Size(900, 600);
            this.StartPosition = FormStartPosition.CenterScreen;

            dockPanelRight.Dock = DockingStyle.Right;
            dockPanelRight.Width = 300;
            dockPanelRight.Text = "Legende Werkzeugkasten";
            _ = dockPanelRight.ControlContainer;
            dockPanelRight.Visibility = DockVisibility.Hidden;

            treeListLegenden.Dock = DockStyle.Left;
            treeListLegenden.Width = 250;
            // The Tag set in UpdateTreeList is what gets selected: the legend itself for the root
            // node, or one of its objects for a child.
            treeListLegenden.AfterSelect += (s, e) => talreVio.Fachkonzept._Instance.SelectObject(e.Node.Tag, true);
            propertyGridObjekt.Dock = DockStyle.Right;
            propertyGridObjekt.Width = 250;
            graphicControl2DLegende.Dock = DockStyle.Fill;
            labelInformation.Dock = DockStyle.Bottom;
            panelButtons.Dock = DockStyle.Top;
            // Zero height keeps the top panel out of view while it still takes part in docking.
            panelButtons.Height = 0;

            // Docking is laid out from the last added control backwards, so the top panel, label,
            // dock panel, tree and grid take their edges first, and the graphic, added first with
            // Fill, gets the space that is left.
            this.Controls.Add(graphicControl2DLegende);
            this.Controls.Add(propertyGridObjekt);
            this.Controls.Add(treeListLegenden);
            this.Controls.Add(dockPanelRight);
            this.Controls.Add(labelInformation);
            this.Controls.Add(panelButtons);
            // The legend is drawn in the window's own graphic, which must exist before the first draw.
            talreVio.DrawFunctions._Instance.iniGrafic(graphicControl2DLegende);
            this.Load += (s, e) => UpdateTreeList();
            this.FormClosed += (s, e) => { if (_Instance == this) _Instance = null; };
        }

        /// <summary>
        /// Only the tree and the property grid are switched; the graphic and the dock panel keep
        /// their state.
        /// </summary>
        public void SetButtonsEnabled()
        {
            treeListLegenden.Enabled = true;
            propertyGridObjekt.Enabled = true;
        }

        public void SetButtonsDisabled()
        {
            treeListLegenden.Enabled = false;
            propertyGridObjekt.Enabled = false;
        }

        public void SetInformationLabel(string text)
        {
            labelInformation.Text = text;
        }

        public void UpdateTreeList()
        {
            var data = talreVio.Fachkonzept._Instance;
            // BeginUpdate and EndUpdate suppress repainting while the nodes are rebuilt, so the
            // tree is redrawn once.
            treeListLegenden.BeginUpdate();
            treeListLegenden.Nodes.Clear();
            // With no current legend the tree stays empty after the clear.
            var legend = data.CurrentData.CurrentLegend;
            if (legend != null)
            {
                TreeNode legendNode = treeListLegenden.Nodes.Add(legend.ToString());
                legendNode.Tag = legend;
                foreach (var obj in legend.ObjectList)
                    legendNode.Nodes.Add(obj.ToString()).Tag = obj;
            }
            treeListLegenden.ExpandAll();
            treeListLegenden.EndUpdate();
        }

        public void SetPropertyGrid(object selectedObject)
        {
            propertyGridObjekt.SelectedObject = selectedObject;
        }

        /// <summary>
        /// The options of the legend module are shown in the property grid.
        /// </summary>
        public void SetOptions()
        {
            propertyGridObjekt.SelectedObject = talreVio.Options._Instance;
        }
    }
}
