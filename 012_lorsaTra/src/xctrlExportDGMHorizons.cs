/*
 * Export panel: the constructor fills the station selector from the selected axis and lists only
 * horizons with an integer Kennziffer. OK collects the checked horizons into a Hashtable keyed by
 * that integer, takes the selected station values and passes both, with the three distances and
 * three flags, to the axis, which computes and writes the cuts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using solsaBex;
using talneRa;

namespace lorsaTra
{
    /// <summary>
    /// Cuts the chosen terrain horizons across the selected axis at the chosen stations and writes
    /// the cuts into the project's cross-section exchange file
    /// (AxisObject.calculateDGMStationCutAndExportToQP); each horizon is keyed by its Kennziffer.
    /// </summary>
    public class xctrlExportDGMHorizons : DevExpress.XtraEditors.XtraUserControl
    {
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private xctrlStationOperations xctrlStationOperations1;
        private CheckedListBoxControl checkedListBoxControlHorizons;
        private TextEdit textEditLeftDistance;
        private TextEdit textEditRightDistance;
        private TextEdit textEditMaximumDistance;
        private CheckEdit checkEditOverride;
        private CheckEdit checkEditOverrideCB;
        private CheckEdit checkEditUseCutLines;
        private SimpleButton simpleButtonOK;

        public xctrlExportDGMHorizons()
        {
            InitializeComponent();
            // Without a selected axis the station selector stays empty; its add, move and remove
            // buttons are hidden, so only existing stations can be chosen.
            if (xctrlEasyAMAchsen._Instance.SelectedAxisObject != null)
            {
                xctrlStationOperations1.SetData(xctrlEasyAMAchsen._Instance.SelectedAxisObject, new StationSelectionSettings()
                {
                    ShowBarAddButton = false,
                    ShowBarMoveButton = false,
                    ShowBarRemoveButton = false
                });
            }
            // The Kennziffer is the horizon's key in the export, which reads it as a number.
            foreach (isl_interface_dgmHorizon horizon in InterfaceModuleDGM._Instance.IF_GetHorizonList())
            {
                int kz;
                // A horizon with Kennziffer 12 shows as Name (12); one whose Kennziffer is not an
                // integer is not listed.
                if (int.TryParse(horizon.IF_GetPropertyKennziffer(), out kz))
                    checkedListBoxControlHorizons.Items.Add(new CheckedListBoxItem(horizon, horizon.IF_GetPropertyName() + " (" + kz + ")", CheckState.Unchecked));
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            AchsManager.Data.AxisObject axis = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            // Nothing happens with no axis or when the station selector rejects its input.
            if (axis == null || !xctrlStationOperations1.CheckInput())
                return;
            Hashtable dgmHash = new Hashtable();
            foreach (CheckedListBoxItem item in checkedListBoxControlHorizons.Items)
            {
                // int.Parse cannot fail here, as only parsed Kennziffern were listed; two checked
                // horizons with the same number leave only the later one in the table.
                if (item.CheckState == CheckState.Checked)
                    dgmHash[int.Parse(((isl_interface_dgmHorizon)item.Value).IF_GetPropertyKennziffer())] = item.Value;
            }
            List<double> stations = xctrlStationOperations1.GetSelectedStations(true).Select(s => s.StationValue).ToList();
            // With no checked horizon or no selected station nothing is exported.
            if (dgmHash.Count == 0 || stations.Count == 0)
                return;
            axis.calculateDGMStationCutAndExportToQP(dgmHash, stations,
                Convert.ToDouble(textEditLeftDistance.EditValue), Convert.ToDouble(textEditRightDistance.EditValue), Convert.ToDouble(textEditMaximumDistance.EditValue),
                checkEditOverride.Checked, checkEditOverrideCB.Checked, checkEditUseCutLines.Checked);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl { Name = "layoutControl1", Dock = DockStyle.Fill, AllowCustomization = false };
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
            layoutControl1.Root = Root;
            xctrlStationOperations1 = new xctrlStationOperations { Name = "xctrlStationOperations1", Height = 150 };
            checkedListBoxControlHorizons = new CheckedListBoxControl { Name = "checkedListBoxControlHorizons", Height = 120 };
            textEditLeftDistance = new TextEdit { Name = "textEditLeftDistance", EditValue = 0d };
            textEditRightDistance = new TextEdit { Name = "textEditRightDistance", EditValue = 0d };
            textEditMaximumDistance = new TextEdit { Name = "textEditMaximumDistance", EditValue = 0d };
            checkEditOverride = new CheckEdit { Name = "checkEditOverride", Text = "Punkte überschreiben", Checked = true };
            checkEditOverrideCB = new CheckEdit { Name = "checkEditOverrideCB", Text = "Kurvenbänder neu erzeugen" };
            checkEditUseCutLines = new CheckEdit { Name = "checkEditUseCutLines", Text = "Schnitt an Kanten" };
            simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Height = 32 };
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            simpleButtonOK.Click += simpleButtonOK_Click;
            Root.AddItem("", xctrlStationOperations1).TextVisible = false;
            Root.AddItem("", checkedListBoxControlHorizons).TextVisible = false;
            Root.AddItem("Breite links", textEditLeftDistance);
            Root.AddItem("Breite rechts", textEditRightDistance);
            Root.AddItem("Maximalabstand", textEditMaximumDistance);
            Root.AddItem("", checkEditOverride).TextVisible = false;
            Root.AddItem("", checkEditOverrideCB).TextVisible = false;
            Root.AddItem("", checkEditUseCutLines).TextVisible = false;
            Root.AddItem("", simpleButtonOK).TextVisible = false;
            Controls.Add(layoutControl1);
            Name = "xctrlExportDGMHorizons";
            Size = new System.Drawing.Size(333, 514);
        }
    }
}
