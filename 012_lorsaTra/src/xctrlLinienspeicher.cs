/*
 * Panel with three linked views: a group combo, the lines of the chosen group and the vertices of
 * the current line. The current line itself lives in baseModuleLineEdit; choosing a row sets it
 * there, and SelectRow and UpdateVertexList read it back so the panel can follow changes made
 * elsewhere. The loading flag keeps the combo's own refill from writing a group back into the line
 * source.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using caltaBex;
using ixderen.LineDataFunctions;
using torvaRel;

namespace lorsaTra
{
    /// <summary>
    /// Line store of the base module ("Linienspeicher"): the project's line groups, the lines of
    /// the chosen group and the vertices of the current line. Choosing a line makes it the current
    /// line of the line editing.
    /// </summary>
    public class xctrlLinienspeicher : XtraUserControl
    {
        private readonly ComboBoxEdit comboBoxEditLiniengruppe = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly GridControl gridControlLinien = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridViewLinien = new GridView();
        private readonly GridControl gridControlVertices = new GridControl { Dock = DockStyle.Bottom, Height = 200 };
        private readonly GridView gridViewVertices = new GridView();
        /// <summary>
        /// True while LoadLinegroupData refills the combo, so SelectedIndexChanged ignores those
        /// changes.
        /// </summary>
        private bool loading;

        /// <summary>Each new panel becomes the one that _Instance returns (the main window creates it).</summary>
        private static xctrlLinienspeicher _instance;

        /// <summary>
        /// With no panel yet this returns a new one, which its constructor stores, so later calls
        /// get the same panel.
        /// </summary>
        public static xctrlLinienspeicher _Instance => _instance ?? new xctrlLinienspeicher();

        public xctrlLinienspeicher()
        {
            gridControlLinien.MainView = gridViewLinien;
            gridControlLinien.ViewCollection.Add(gridViewLinien);
            gridControlVertices.MainView = gridViewVertices;
            gridControlVertices.ViewCollection.Add(gridViewVertices);
            gridViewLinien.OptionsBehavior.Editable = false;
            gridViewVertices.OptionsBehavior.Editable = false;
            comboBoxEditLiniengruppe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Controls.Add(gridControlLinien);
            Controls.Add(gridControlVertices);
            Controls.Add(comboBoxEditLiniengruppe);
            comboBoxEditLiniengruppe.SelectedIndexChanged += comboBoxEditLiniengruppe_SelectedIndexChanged;
            gridViewLinien.FocusedRowChanged += gridViewLinien_FocusedRowChanged;
            Load += (s, e) => LoadLinegroupData();
            _instance = this;
        }

        /// <summary>
        /// Null while no master project is open; every user checks for that.
        /// </summary>
        private static CommonDataLineSource LineSource => projectManagermentInterface._Instance.CurrentMasterProject?.LineSource;

        /// <summary>
        /// Fills the group selection from the project's line source; the current line group stays
        /// selected, else the first one.
        /// </summary>
        public void LoadLinegroupData()
        {
            CommonDataLineSource source = LineSource;
            loading = true;
            try
            {
                comboBoxEditLiniengruppe.Properties.Items.Clear();
                // Cleared before the null check, so without a line source both the combo and the
                // line grid end up empty.
                gridControlLinien.DataSource = null;
                if (source == null)
                {
                    return;
                }
                // The current group wins; with none, the first group; with no groups, null, and
                // the line grid stays empty.
                CommonDataLineGroupBase selected = (CommonDataLineGroupBase)source.CurrentLineGroup ?? source.LineGroupList.FirstOrDefault();
                foreach (CommonDataLineGroupBase group in source.LineGroupList)
                {
                    comboBoxEditLiniengruppe.Properties.Items.Add(group);
                }
                comboBoxEditLiniengruppe.SelectedItem = selected;
            }
            finally
            {
                loading = false;
            }
            // Runs after loading is reset and shows the group selected above, whether or not the
            // combo raised its event.
            ShowGroup(comboBoxEditLiniengruppe.SelectedItem as CommonDataLineGroupBase);
        }

        /// <summary>
        /// Focuses the row of the line editing's current line, switching to its group when needed.
        /// </summary>
        public void SelectRow()
        {
            CommonDataNamedLine line = baseModuleLineEdit._Instance.GetCurrentLine();
            if (line == null || LineSource == null)
            {
                return;
            }
            // The first group whose lines contain the line is taken; when it differs from the
            // shown one, switching the combo raises SelectedIndexChanged, which makes an internal
            // group current and refills the line grid before the search below.
            CommonDataLineGroupBase group = LineSource.LineGroupList.FirstOrDefault(g => g.GetAllLines().Contains(line));
            if (group != null && !ReferenceEquals(group, comboBoxEditLiniengruppe.SelectedItem))
            {
                comboBoxEditLiniengruppe.SelectedItem = group;
            }
            int rowHandle = -1;
            // Rows are compared by reference, with indexes 0 to RowCount-1 used as row handles; a
            // line not in the grid leaves the focus unchanged.
            for (int i = 0; i < gridViewLinien.RowCount; i++)
            {
                if (ReferenceEquals(gridViewLinien.GetRow(i), line))
                {
                    rowHandle = i;
                    break;
                }
            }
            if (rowHandle >= 0)
            {
                // Focusing raises FocusedRowChanged, but the row already holds the current line,
                // so the line editing is not set again.
                gridViewLinien.FocusedRowHandle = rowHandle;
            }
            UpdateVertexList();
        }

        /// <summary>Shows the vertices of the line editing's current line.</summary>
        public void UpdateVertexList()
        {
            CommonDataNamedLine line = baseModuleLineEdit._Instance.GetCurrentLine();
            // Reset to null first so the grid rebinds even when the same list is assigned; with no
            // current line it stays empty.
            gridControlVertices.DataSource = null;
            gridControlVertices.DataSource = line?.VertexList;
        }

        /// <summary>While a profile is edited the store is locked.</summary>
        public void SetComponentsEnabled(bool enabled)
        {
            comboBoxEditLiniengruppe.Enabled = enabled;
            gridControlLinien.Enabled = enabled;
            gridControlVertices.Enabled = enabled;
        }

        private void ShowGroup(CommonDataLineGroupBase group)
        {
            gridControlLinien.DataSource = null;
            // The grid gets a list copy of GetAllLines at this moment; lines added later show only
            // after the group is shown again.
            gridControlLinien.DataSource = group?.GetAllLines().ToList();
        }

        private void comboBoxEditLiniengruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            CommonDataLineGroupBase group = comboBoxEditLiniengruppe.SelectedItem as CommonDataLineGroupBase;
            // Only an internal group becomes the line source's current group; other groups are
            // just shown.
            if (group is CommonDataLineGroupInternal internalGroup && LineSource != null)
            {
                LineSource.CurrentLineGroup = internalGroup;
            }
            ShowGroup(group);
        }

        private void gridViewLinien_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The reference check skips rows that already hold the current line, as when SelectRow
            // focuses it.
            if (gridViewLinien.GetRow(e.FocusedRowHandle) is CommonDataNamedLine line && !ReferenceEquals(line, baseModuleLineEdit._Instance.GetCurrentLine()))
            {
                baseModuleLineEdit._Instance.SetCurrentLine(line);
                UpdateVertexList();
            }
        }
    }
}
