/*
 * Lists the sites from evleRo's shared instance in a tree, each with its construction phases as
 * child nodes, labelled with name and date range. The tree is filled once when the form loads, and
 * each node's Tag holds the site or phase it shows.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using evlero;

namespace calsaLix
{
    /// <summary>
    /// Main dialog of the site scheduling: the sites of the project with their construction
    /// phases and dates.
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly TreeView treeSites = new TreeView();

        public MainForm()
        {
            this.Text = "Baustellenplanung";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(600, 400);
            this.treeSites.Dock = DockStyle.Fill;
            this.Controls.Add(this.treeSites);
            // Filled on Load, so changes to the site list after that are not shown.
            this.Load += (s, e) => fillTree();
        }

        private void fillTree()
        {
            treeSites.BeginUpdate();
            treeSites.Nodes.Clear();
            foreach (garvotor_site site in evleRo._Instance._SitesList)
            {
                // Dates use the short date format of the current culture.
                TreeNode siteNode = treeSites.Nodes.Add(site._Name + " (" + site._StartDatum.ToShortDateString() + " - " + site._EndeDatum.ToShortDateString() + ")");
                siteNode.Tag = site;
                foreach (garvotor_constructionPhase phase in site._ConstructionPhases)
                    siteNode.Nodes.Add(phase._Name + " (" + phase._StartDatum.ToShortDateString() + " - " + phase._EndeDatum.ToShortDateString() + ")").Tag = phase;
            }
            // Expanded so every phase is visible without clicking.
            treeSites.ExpandAll();
            treeSites.EndUpdate();
        }
    }
}
