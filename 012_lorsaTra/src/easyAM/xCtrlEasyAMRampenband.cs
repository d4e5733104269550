/*
 * Edits one crossfall of the axis selected in xctrlEasyAMAchsen. enableControls copies ActSlope's
 * name, side, kind and station values into the controls and into a private working list. The + and
 * - buttons change that list, and Übernehmen writes everything back to ActSlope or to a new
 * crossfall added to the axis. Because the list holds copies, edits reach the crossfall only on
 * Übernehmen, and Schließen discards them. One shared instance is reached through _Instance and is
 * rebuilt once it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AchsManager;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace lorsaTra.easyAM
{
    /// <summary>
    /// Crossfall (ramp band) of the axis selected in the axis list: its name, side, kind (slope or
    /// height steps) and values at stations. ActSlope null makes a new crossfall of the axis,
    /// otherwise ActSlope is edited.
    /// </summary>
    public class xCtrlEasyAMRampenband : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Working copies of the station values, kept sorted by refreshStationList; the list box
        /// shows these items, not ActSlope.stationList.
        /// </summary>
        private readonly List<Data.AxisTrackSlopeItem> items = new List<Data.AxisTrackSlopeItem>();

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControlRampenband;
        private LayoutControlGroup layoutControlGroupRampenband;
        private TextEdit textEditSlopeName;
        private CheckEdit checkEditLinks;
        private CheckEdit checkEditRechts;
        private ComboBoxEdit comboSlopeType;
        private TextEdit textEditStation;
        private TextEdit textEditWert;
        private SimpleButton simpleButtonAdd;
        private SimpleButton simpleButtonRemove;
        private ListBoxControl listBoxStations;
        private BarManager barManager1;
        private Bar bar2;
        private BarButtonItem barButtonItemUebernehmen;
        private BarButtonItem barButtonItemCloseDialog;
        private BarDockControl barDockControlTop;

        public xCtrlEasyAMRampenband()
        {
            InitializeComponent();
            Name = "xCtrlEasyAMRampenband";
        }

        private static xCtrlEasyAMRampenband _instance;
        /// <summary>
        /// A rebuilt instance starts empty, so callers set ActSlope and call enableControls after
        /// fetching it.
        /// </summary>
        public static xCtrlEasyAMRampenband _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xCtrlEasyAMRampenband(); return _instance; } }

        public AchsManager.Data.AxisTrackSlope ActSlope { get; set; }

        /// <summary>
        /// Fills the controls from ActSlope, or empties them for a new crossfall.
        /// </summary>
        public void enableControls()
        {
            // Clearing first drops any values left from the previous crossfall.
            items.Clear();
            textEditSlopeName.Text = ActSlope?.slopeName ?? "";
            // A new crossfall starts on the left side.
            checkEditLinks.Checked = ActSlope == null || ActSlope.isleft;
            checkEditRechts.Checked = !checkEditLinks.Checked;
            // Index 1 stands for deltaZ and index 0 for slope; any other stored type shows as
            // index 0.
            comboSlopeType.SelectedIndex = ActSlope != null && ActSlope.slopeType == Data.AxisTrackSlope.slopeTypes.deltaZ ? 1 : 0;
            if (ActSlope != null)
            {
                // These are copies, so removing or replacing entries does not touch ActSlope
                // before Übernehmen.
                items.AddRange(ActSlope.stationList.Select(i => new Data.AxisTrackSlopeItem { station = i.station, value = i.value, slopeID = i.slopeID }));
            }
            refreshStationList();
        }

        private void refreshStationList()
        {
            // Sorting relies on AxisTrackSlopeItem's own comparison, so the list box shows the
            // stations in that order.
            items.Sort();
            listBoxStations.Items.Clear();
            foreach (Data.AxisTrackSlopeItem item in items)
            {
                listBoxStations.Items.Add(item);
            }
        }

        private void checkEditLinks_CheckedChanged(object sender, EventArgs e)
        {
            // The two handlers keep exactly one side checked; setting the other box re-enters its
            // handler once, which writes the value that is already there, so no further change
            // event follows.
            checkEditRechts.Checked = !checkEditLinks.Checked;
        }

        private void checkEditRechts_CheckedChanged(object sender, EventArgs e)
        {
            checkEditLinks.Checked = !checkEditRechts.Checked;
        }

        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            double station, value;
            if (!double.TryParse(textEditStation.Text.Trim(), out station))
            {
                _ = textEditStation.Focus();
                return;
            }
            if (!double.TryParse(textEditWert.Text.Trim(), out value))
            {
                _ = textEditWert.Focus();
                return;
            }
            // A value at a station that is already listed replaces it.
            items.RemoveAll(i => Math.Abs(i.station - station) < 0.001);
            // A new item gets no slopeID here; it receives one on Übernehmen.
            items.Add(new Data.AxisTrackSlopeItem { station = station, value = value });
            refreshStationList();
        }

        private void simpleButtonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxStations.SelectedItem is Data.AxisTrackSlopeItem item)
            {
                // The list box holds the same instances as items, so the selected entry is the one
                // removed.
                items.Remove(item);
                refreshStationList();
            }
        }

        private void barButtonItemUebernehmen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no axis selected, nothing happens and no message is shown.
            Data.AxisObject axis = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            if (axis == null) return;
            if (textEditSlopeName.Text.Trim() == "")
            {
                _ = textEditSlopeName.Focus();
                return;
            }
            if (items.Count == 0)
            {
                _ = textEditStation.Focus();
                return;
            }
            // When editing, the existing object is reused, so its identity and slopeID stay;
            // otherwise a new crossfall is built.
            Data.AxisTrackSlope slope = ActSlope ?? new Data.AxisTrackSlope();
            slope.slopeName = textEditSlopeName.Text.Trim();
            slope.isleft = checkEditLinks.Checked;
            slope.slopeType = comboSlopeType.SelectedIndex == 1 ? Data.AxisTrackSlope.slopeTypes.deltaZ : Data.AxisTrackSlope.slopeTypes.slope;
            // The station list is replaced by new copies, each stamped with the crossfall's
            // slopeID.
            slope.stationList = items.Select(i => new Data.AxisTrackSlopeItem { station = i.station, value = i.value, slopeID = slope.slopeID }).ToList();
            // Only a new crossfall is added to the axis; ActSlope then points to it, so a second
            // Übernehmen updates it instead of adding a duplicate.
            if (ActSlope == null)
            {
                axis.axisTrackSlopes.Add(slope);
                ActSlope = slope;
            }
            // The tree is refreshed with the edited crossfall before the panel is emptied.
            xctrlEasyAMAchsen._Instance.refreshTreeView(slope, true);
            MainForm._Instance.clearControlsDockPanel(false);
        }

        private void barButtonItemCloseDialog_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControlRampenband = new LayoutControl();
            layoutControlGroupRampenband = new LayoutControlGroup();
            textEditSlopeName = new TextEdit();
            checkEditLinks = new CheckEdit();
            checkEditRechts = new CheckEdit();
            comboSlopeType = new ComboBoxEdit();
            textEditStation = new TextEdit();
            textEditWert = new TextEdit();
            simpleButtonAdd = new SimpleButton();
            simpleButtonRemove = new SimpleButton();
            listBoxStations = new ListBoxControl();
            barManager1 = new BarManager(components);
            bar2 = new Bar();
            barButtonItemUebernehmen = new BarButtonItem();
            barButtonItemCloseDialog = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            layoutControlRampenband.BeginInit();
            layoutControlRampenband.SuspendLayout();
            SuspendLayout();

            layoutControlRampenband.Dock = DockStyle.Fill;
            layoutControlRampenband.Name = "layoutControlRampenband";
            layoutControlRampenband.Root = layoutControlGroupRampenband;
            layoutControlGroupRampenband.GroupBordersVisible = false;
            layoutControlGroupRampenband.Name = "layoutControlGroupRampenband";
            layoutControlGroupRampenband.TextVisible = false;
            textEditSlopeName.Name = "textEditSlopeName";
            checkEditLinks.Name = "checkEditLinks";
            checkEditLinks.Properties.Caption = "Links";
            checkEditLinks.CheckedChanged += checkEditLinks_CheckedChanged;
            checkEditRechts.Name = "checkEditRechts";
            checkEditRechts.Properties.Caption = "Rechts";
            checkEditRechts.CheckedChanged += checkEditRechts_CheckedChanged;
            comboSlopeType.Name = "comboSlopeType";
            comboSlopeType.Properties.Items.AddRange(new object[] { "Neigung", "Höhenstaffelung" });
            comboSlopeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            textEditStation.Name = "textEditStation";
            textEditWert.Name = "textEditWert";
            simpleButtonAdd.Name = "simpleButtonAdd";
            simpleButtonAdd.Text = "+";
            simpleButtonAdd.Click += simpleButtonAdd_Click;
            simpleButtonRemove.Name = "simpleButtonRemove";
            simpleButtonRemove.Text = "-";
            simpleButtonRemove.Click += simpleButtonRemove_Click;
            listBoxStations.Name = "listBoxStations";
            layoutControlGroupRampenband.AddItem("Name", textEditSlopeName).Name = "layoutControlItemSlopeName";
            foreach (Control control in new Control[] { checkEditLinks, checkEditRechts, comboSlopeType })
            {
                LayoutControlItem item = layoutControlGroupRampenband.AddItem("", control);
                item.Name = "layoutControlItem" + control.Name;
                item.TextVisible = false;
            }
            layoutControlGroupRampenband.AddItem("Station", textEditStation).Name = "layoutControlItemStation";
            layoutControlGroupRampenband.AddItem("Wert", textEditWert).Name = "layoutControlItemWert";
            foreach (Control control in new Control[] { simpleButtonAdd, simpleButtonRemove, listBoxStations })
            {
                LayoutControlItem item = layoutControlGroupRampenband.AddItem("", control);
                item.Name = "layoutControlItem" + control.Name;
                item.TextVisible = false;
            }

            barManager1.Bars.AddRange(new Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barButtonItemUebernehmen, barButtonItemCloseDialog });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 2;
            bar2.BarName = "Main menu";
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemUebernehmen), new LinkPersistInfo(barButtonItemCloseDialog) });
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            barButtonItemUebernehmen.Caption = "Übernehmen";
            barButtonItemUebernehmen.Id = 0;
            barButtonItemUebernehmen.Name = "barButtonItemUebernehmen";
            barButtonItemUebernehmen.ItemClick += barButtonItemUebernehmen_ItemClick;
            barButtonItemCloseDialog.Caption = "Schließen";
            barButtonItemCloseDialog.Id = 1;
            barButtonItemCloseDialog.Name = "barButtonItemCloseDialog";
            barButtonItemCloseDialog.ItemClick += barButtonItemCloseDialog_ItemClick;
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;

            Controls.Add(layoutControlRampenband);
            Controls.Add(barDockControlTop);
            Size = new System.Drawing.Size(439, 400);
            layoutControlRampenband.EndInit();
            layoutControlRampenband.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
