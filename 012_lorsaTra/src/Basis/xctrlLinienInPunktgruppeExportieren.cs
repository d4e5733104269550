/*
 * Lets the user export lines into a point group: pick a line group, check lines from it, set an
 * interval and a target point group, then press Export. Load creates a localLineEditExport
 * connection, fixes its mode to point-group export and fills both combo boxes from the current
 * master project. Line checks and interval edits are written into the connection's CurrentLineList
 * and CurrentIntervall. With Auto on, each change recalculates at once; otherwise hasChanges
 * records a pending recalculation, which Export runs first. Event handlers are detached around
 * bulk list changes so they do not fire once per item.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using lorlaZa;
using garvotor_Imagemanagement;
using privanex;
using caltaBex;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public partial class xctrlLinienInPunktgruppeExportieren : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created in the Load handler, so every handler below that touches it needs Load to have
        /// run first.
        /// </summary>
        private localLineEditExport uiconnection;
        /// <summary>
        /// Set by line group, line check and interval changes when Auto is off, and cleared by
        /// CalculateData. Export reads it to decide whether a recalculation is still owed before
        /// exporting.
        /// </summary>
        private bool hasChanges = false;

        public xctrlLinienInPunktgruppeExportieren()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it assigns images to controls that the
            // designer code creates.
            setIcons();
        }

        private static readonly string calculationMessage = "calculating contours...";

        public bool autoGraphicUpdate { get { return this.but_Auto.Checked; } }

        private void setIcons()
        {
            this.simpleButtonExportieren.ImageOptions.Image = Management._Instance.GetImage("Darstellung.Create.c_pointcloud_surface_ok.png", true, 24, 24);
            this.pictureEditError.Image = DXErrorProvider.GetErrorIconInternal(ErrorType.Critical);
            this.but_GraphicUpdate.ImageOptions.Image = Management._Instance.GetImage("Darstellung.Basic.c_performGraphicUpdate.png", true, 24, 24);
        }


        private void but_GraphicUpdate_Click(object sender, EventArgs e)
        {
            CalculateData();
        }

        /// <summary>
        /// Switching Auto on recalculates immediately so the graphic matches the current settings.
        /// The manual update button is disabled while Auto is on.
        /// </summary>
        private void but_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (but_Auto.Checked)
            {
                CalculateData();
            }
            but_GraphicUpdate.Enabled = !but_Auto.Checked;
        }

        /// <summary>
        /// Brackets the synchronous calculation with the progress overlay, then clears the
        /// pending-change flag because the connection now reflects all current inputs.
        /// </summary>
        private void CalculateData()
        {
            StartOverlay();
            uiconnection.CalculateData();
            StopOverlay();
            hasChanges = false;
        }

        /// <summary>
        /// The null-conditional chain skips the overlay when the module instance or its GC member
        /// is absent; the calculation still runs.
        /// </summary>
        private static void StopOverlay()
        {
            baseModuleInterface._Instance?.GC?.StopProgressOverlay();
        }

        private static void StartOverlay()
        {
            baseModuleInterface._Instance?.GC?.StartProgressOverlay(calculationMessage);
        }

        private void xctrlLinienInPunktgruppeExportieren_Load(object sender, EventArgs e)
        {
            this.uiconnection = new localLineEditExport();
            // The connection must exist and have its mode set before loadLinegroups. Setting
            // SelectedIndex there fires comboBoxEditLiniengruppe_SelectedIndexChanged, which
            // writes OriginalLineGroup into uiconnection.
            this.uiconnection.EstablishConnection();
            // This panel always exports into a point group.
            this.uiconnection.Mode = baseModuleLineEditExport.ExportMode.inPointgroup;
            this.loadLinegroups();
            this.spinEditIntervall.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.spinEditIntervall.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.loadPointgroups();
        }

        /// <summary>
        /// Adds names in LineGroupList order, so a combo index equals a list index. For example,
        /// with groups [A, B, C] and B current, IndexOf gives 1 and B is selected. A current group
        /// not found in the list gives -1, which leaves nothing selected.
        /// </summary>
        private void loadLinegroups()
        {
            this.comboBoxEditLiniengruppe.Properties.Items.Clear();
            foreach (CommonDataLineGroupInternal Group in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                int index = this.comboBoxEditLiniengruppe.Properties.Items.Add(Group.Name);
            }
            if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup != null)
            {
                this.comboBoxEditLiniengruppe.SelectedIndex = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.ToList().IndexOf(projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup);
            }
            else
            {
                if (this.comboBoxEditLiniengruppe.Properties.Items.Count > 0)
                {
                    this.comboBoxEditLiniengruppe.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Adds the group objects themselves rather than names, so the shown text comes from each
        /// group's ToString. SelectedItem can then be set to the current group object directly.
        /// </summary>
        private void loadPointgroups()
        {
            this.comboBoxEditPunktgruppe.Properties.Items.Clear();
            foreach (CommonDataPointGroupBase Group in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                int index = this.comboBoxEditPunktgruppe.Properties.Items.Add(Group);
            }
            if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup != null)
            {
                this.comboBoxEditPunktgruppe.SelectedItem = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            }
            else
            {
                if (this.comboBoxEditPunktgruppe.Properties.Items.Count > 0)
                {
                    this.comboBoxEditPunktgruppe.SelectedIndex = 0;
                }
            }
        }

        private void comboBoxEditLiniengruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both list handlers are detached while the list is cleared and refilled, so removing
            // and adding items does not rebuild CurrentLineList or recalculate on the way.
            this.deactivateLineItemCheck();
            this.deactivateLineSelectedIndexChanged();
            hasChanges = true;
            this.checkedListBoxLinien.Items.Clear();
            DevExpress.XtraEditors.ComboBoxEdit ed = (DevExpress.XtraEditors.ComboBoxEdit)sender;
            // Looks the group up by the displayed text, relying on the names loaded by
            // loadLinegroups.
            CommonDataLineGroupInternal group = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(ed.Text.ToString());
            this.uiconnection.OriginalLineGroup = group;
            foreach (CommonDataNamedLine name in group.LineList)
            {
                // Stores the line object as the item value and its name as the display text;
                // checkedListBoxLinien_ItemCheck casts Value back to CommonDataNamedLine.
                int index = this.checkedListBoxLinien.Items.Add(name, name.Name);
            }
            this.activateLineSelectedIndexChanged();
            this.activateLineItemCheck();
        }

        /// <summary>
        /// With MultiExtended selection, selecting rows checks every selected row. This handler
        /// only ever checks items and never unchecks them.
        /// </summary>
        private void checkedListBoxLinien_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int selectionIndex = 0; selectionIndex < checkedListBoxLinien.SelectedIndices.Count; selectionIndex++)
            {
                this.checkedListBoxLinien.SetItemChecked(this.checkedListBoxLinien.SelectedIndices[selectionIndex], true);
            }
        }

        /// <summary>
        /// Rebuilds the whole line list from CheckedItems instead of reading the event args. This
        /// is why checkEditAlleLinien_CheckedChanged can call it with a made-up index 0. The line
        /// error is cleared here once something is checked, but it is only set by Export.
        /// </summary>
        private void checkedListBoxLinien_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            List<CommonDataNamedLine> newlinelist = new List<CommonDataNamedLine>();
            foreach (var item in this.checkedListBoxLinien.CheckedItems)
            {
                CommonDataNamedLine linie = (CommonDataNamedLine)((CheckedListBoxItem)item).Value;
                newlinelist.Add(linie);
            }
            this.uiconnection.CurrentLineList = newlinelist;

            if (autoGraphicUpdate)
            {
                CalculateData();
            }
            else
            {
                hasChanges = true;
            }

            if (checkedListBoxLinien.CheckedItems.Count > 0)
            {
                this.removeLineError();
            }
        }

        /// <summary>
        /// ItemCheck is detached during CheckAll or UnCheckAll and then invoked once by hand. With
        /// 10 lines this gives one rebuild and at most one recalculation instead of 10.
        /// </summary>
        private void checkEditAlleLinien_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit checkedt = (DevExpress.XtraEditors.CheckEdit)sender;
            this.deactivateLineItemCheck();
            if (checkedt.Checked)
            {
                this.checkedListBoxLinien.CheckAll();
            }
            else
            {
                this.checkedListBoxLinien.UnCheckAll();
            }
            this.activateLineItemCheck();
            this.checkedListBoxLinien_ItemCheck(this.checkedListBoxLinien, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(0, checkedt.Checked ? CheckState.Checked : CheckState.Unchecked));
        }

        /// <summary>
        /// Each += must be paired with an earlier -=. The designer already subscribes both handlers
        /// once, and an extra += would run the handler twice per event.
        /// </summary>
        private void activateLineItemCheck()
        {
            this.checkedListBoxLinien.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLinien_ItemCheck);
        }

        private void deactivateLineItemCheck()
        {
            this.checkedListBoxLinien.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLinien_ItemCheck);
        }

        private void activateLineSelectedIndexChanged()
        {
            this.checkedListBoxLinien.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxLinien_SelectedIndexChanged);
        }

        private void deactivateLineSelectedIndexChanged()
        {
            this.checkedListBoxLinien.SelectedIndexChanged -= new System.EventHandler(this.checkedListBoxLinien_SelectedIndexChanged);
        }

        /// <summary>
        /// The designer sets EditValueChangedDelay to 500 ms, so rapid spin or typing changes
        /// arrive as one event. Text that fails to parse as a double returns early and keeps the
        /// previous interval.
        /// </summary>
        private void spinEditIntervall_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit edit = (DevExpress.XtraEditors.SpinEdit)sender;
            double intervall;
            if (!double.TryParse(edit.Text, out intervall))
            {
                return;
            }
            this.uiconnection.CurrentIntervall = intervall;

            if (autoGraphicUpdate)
            {
                CalculateData();
            }
            else
            {
                hasChanges = true;
            }
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure: line group, then at least one
        /// checked line, then point group. Each failure sets an error marker and returns without
        /// exporting.
        /// </summary>
        private void simpleButtonExportieren_Click(object sender, EventArgs e)
        {
            if (this.comboBoxEditLiniengruppe.SelectedIndex < 0)
            {
                this.comboBoxEditLiniengruppe.ErrorText = "no linegroup selected";
                this.comboBoxEditLiniengruppe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return;
            }
            if (this.checkedListBoxLinien.CheckedItems.Count == 0)
            {
                this.setLineError();
                return;
            }
            // Checks Text rather than SelectedIndex. The point group combo's text editor is not
            // disabled, so a typed name passes this check and is handed to PerformExport.
            if (this.comboBoxEditPunktgruppe.Text == "")
            {
                this.comboBoxEditPunktgruppe.ErrorText = "no pointgroup selected";
                this.comboBoxEditPunktgruppe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return;
            }
            // With Auto on the data is already current, so a recalculation is needed only in
            // manual mode with pending changes.
            if (!autoGraphicUpdate && hasChanges)
            {
                CalculateData();
            }
            if (uiconnection.PerformExport(this.comboBoxEditPunktgruppe.Text))
            {
                var messageResult = garvotorMessageBox.ShowMessage("Do you want to perform a graphic update?", "Success", IconTypes.Frage, null);
            }
            else
            {
                garvotorMessageBox.ShowMessage("Something went wrong while exporting!", "Error", IconTypes.Warnung, null);
            }
        }

        /// <summary>
        /// Shows the error icon and the spacer below it together, which keeps the line list's left
        /// edge aligned with the icon column.
        /// </summary>
        public void setLineError()
        {
            this.lc_pictureEditError.Visibility = LayoutVisibility.Always;
            this.emptySpaceItemError.Visibility = LayoutVisibility.Always;
            this.pictureEditError.ToolTip = "No line selected";
        }

        public void removeLineError()
        {
            this.lc_pictureEditError.Visibility = LayoutVisibility.Never;
            this.emptySpaceItemError.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Subclass that backs the two abstract-looking properties with the base class's fields and
        /// exposes its calculateData through an internal CalculateData, so the panel can trigger a
        /// recalculation.
        /// </summary>
        public class localLineEditExport : baseModuleLineEditExport
        {

            public localLineEditExport()
                : base()
            {

            }

            public override double CurrentIntervall { get => currentIntervall; set => currentIntervall = value; }
            public override List<CommonDataNamedLine> CurrentLineList { get => currentLineList; set => currentLineList = value; }

            internal void CalculateData()
            {
                this.calculateData();
            }
        }
    }
}
