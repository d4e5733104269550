/*
 * All buttons work on one garvotorTunnelDefinition, which the property grid also shows and edits
 * directly. The user picks a line and adds stations from the two text boxes, and can delete a
 * selected station; the station list is rebuilt from StationList after each change. Create needs a
 * line and a successful createContainer. It then stores createModel's result as a volume and
 * refreshes the buffered nodes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using fennoNor;
using zendaZa;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Tunnel along a line (garvotorTunnelDefinition): the picked line, stations with their
    /// radius, and the definition's settings in the property grid. Create builds the tunnel's
    /// triangulation and stores it as a volume.
    /// </summary>
    public class xCtrlTunnel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created once per control and kept for its lifetime, so the line and the stations stay in
        /// it across several creates.
        /// </summary>
        private readonly garvotorTunnelDefinition definition = new garvotorTunnelDefinition();
        private readonly PropertyGridControl propertyGridControlDefinition = new PropertyGridControl { Name = "propertyGridControlDefinition", Dock = DockStyle.Fill };
        private readonly SimpleButton butPickLine = new SimpleButton { Name = "butPickLine", Dock = DockStyle.Top };
        private readonly TextEdit textEditStation = new TextEdit { Name = "textEditStation", Dock = DockStyle.Top };
        private readonly TextEdit textEditRadius = new TextEdit { Name = "textEditRadius", Dock = DockStyle.Top };
        private readonly SimpleButton butAddStation = new SimpleButton { Name = "butAddStation", Dock = DockStyle.Top };
        private readonly ListBoxControl listBoxControlStations = new ListBoxControl { Name = "listBoxControlStations", Dock = DockStyle.Top, Height = 100 };
        private readonly SimpleButton butDelStation = new SimpleButton { Name = "butDelStation", Dock = DockStyle.Top };
        private readonly SimpleButton butCreate = new SimpleButton { Name = "butCreate", Dock = DockStyle.Bottom };

        public xCtrlTunnel()
        {
            Name = "xCtrlTunnel";
            Size = new System.Drawing.Size(300, 500);
            // The Fill grid is added first, so it takes the space left over. The Top controls
            // stack from the last added, which puts butPickLine at the very top.
            Controls.Add(propertyGridControlDefinition);
            Controls.Add(butDelStation);
            Controls.Add(listBoxControlStations);
            Controls.Add(butAddStation);
            Controls.Add(textEditRadius);
            Controls.Add(textEditStation);
            Controls.Add(butPickLine);
            Controls.Add(butCreate);
            var images = garvotor_Imagemanagement.Management._Instance;
            butPickLine.ImageOptions.Image = images.GetImage("Pick_Area", true, 24, 24);
            butDelStation.ImageOptions.Image = images.GetImage("Delete", true, 24, 24);
            butCreate.ImageOptions.Image = images.GetImage("Check_All", true, 24, 24);
            propertyGridControlDefinition.SelectedObject = definition;
            butPickLine.Click += butPickLine_Click;
            butAddStation.Click += butAddStation_Click;
            butDelStation.Click += butDelStation_Click;
            butCreate.Click += butCreate_Click;
        }

        private void butPickLine_Click(object sender, EventArgs e)
        {
            var line = TC_LineEdit3D.pickLine("");
            if (line == null)
                return;
            definition.InternalLine = line;
            // The grid is refreshed because the definition was changed outside of it.
            propertyGridControlDefinition.Refresh();
        }

        private void butAddStation_Click(object sender, EventArgs e)
        {
            // Both texts must parse as numbers; otherwise nothing is added. For example, station
            // "12" and radius "4" add one station (12, 4).
            if (!textEditStation.Text.TryParse(out double station) || !textEditRadius.Text.TryParse(out double radius))
                return;
            definition.addStation(new garvotorTunnelStation(station, radius));
            RefreshStations();
        }

        private void butDelStation_Click(object sender, EventArgs e)
        {
            // Only a selected garvotorTunnelStation is removed; with nothing selected, the list is
            // just refreshed.
            if (listBoxControlStations.SelectedItem is garvotorTunnelStation station)
                definition.delStation(station);
            RefreshStations();
        }

        private void RefreshStations()
        {
            // The list box holds the station objects themselves, which butDelStation_Click casts
            // back to delete them.
            listBoxControlStations.Items.Clear();
            foreach (var station in definition.StationList)
                listBoxControlStations.Items.Add(station);
        }

        private void butCreate_Click(object sender, EventArgs e)
        {
            // createContainer is called only when a line is set, and a false result stops the
            // method before createModel.
            if (definition.InternalLine == null || !definition.createContainer())
                return;
            var volume = definition.createModel();
            VolumeObjectStorage.Default.AddVolumeObject(volume, true, null);
            ixderen.baseModuleInterface._Instance.RefreshBufferedNodes();
        }
    }
}
