/*
 * A DevExpress user control for moving or copying lines from one line group of the current master
 * project into another. On Load it creates and connects a localLineEditExport, sets it to move
 * mode, and fills both group combo boxes from the project's LineGroupList. Choosing a source group
 * refills the checked line list and sets the export's OriginalLineGroup. Each check change
 * rebuilds the export's CurrentLineList. Either button validates the inputs, sets the export mode
 * and calls PerformExport with the target group's name, then reloads the groups on success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using garvotor_Imagemanagement;
using caltaBex;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using gardeZo;

namespace lorsaTra.Basis
{
    public partial class xctrlLinienInAndereGruppeSchieben : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlLinienInAndereGruppeSchieben()
        {
            InitializeComponent();

            setIcons();
        }

        private void setIcons()
        {
            this.simpleButtonVerschieben.ImageOptions.Image = Management._Instance.GetImage("Icon_linien_verschieben.svg.ico", true, 24, 24);
            this.simpleButtonKopieren.ImageOptions.Image = Management._Instance.GetImage("lc_component_Chartservices_24.ico", true, 24, 24);

            this.pictureEditError.Image = DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIconInternal(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }

        /// <summary>
        /// Derives from baseModuleLineEditExport without adding members; it serves as this
        /// control's export connection.
        /// </summary>
        public class localLineEditExport : baseModuleLineEditExport
        {
            public localLineEditExport() : base() { }
        }

        /// <summary>
        /// Stays null until Load, so every handler that touches it depends on Load having run
        /// first.
        /// </summary>
        private localLineEditExport uiconnection = null;

        /// <summary>
        /// The connection is built and its mode set before loadLinegroups, because setting the
        /// source SelectedIndex there raises the source-group handler, which writes to
        /// uiconnection.
        /// </summary>
        private void xctrlLinienInAndereGruppeSchieben_Load(object sender, EventArgs e)
        {
            uiconnection = new localLineEditExport();
            uiconnection.EstablishConnection();
            uiconnection.Mode = baseModuleLineEditExport.ExportMode.moveInLinegroup;

            loadLinegroups();
        }

        /// <summary>
        /// Both combos are filled with the same names in LineGroupList order, so a combo index
        /// equals the list index. PerformFunction calls this again after a successful export.
        /// </summary>
        private void loadLinegroups()
        {
            this.comboBoxEditOriginalLiniengruppe.Properties.Items.Clear();
            this.comboBoxEditNeueLiniengruppe.Properties.Items.Clear();

            foreach (CommonDataLineGroupInternal g in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                int ix = this.comboBoxEditOriginalLiniengruppe.Properties.Items.Add(g.Name);
                int ix1 = this.comboBoxEditNeueLiniengruppe.Properties.Items.Add(g.Name);
            }

            if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup != null)
            {
                // List.IndexOf yields -1 if the current group is not in the list, which leaves no
                // source group selected.
                this.comboBoxEditOriginalLiniengruppe.SelectedIndex = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.ToList().IndexOf(projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup);
            }
            else if (this.comboBoxEditOriginalLiniengruppe.Properties.Items.Count > 0)
                this.comboBoxEditOriginalLiniengruppe.SelectedIndex = 0;

            // The target defaults to the group after the source, wrapping to the first. With 3
            // groups and source 1: 2 > 1, so the target is 2. With source 2: 2 > 2 fails, so the
            // target is 0. With one group the target equals the source, and checkInputData then
            // rejects a move.
            if (this.comboBoxEditNeueLiniengruppe.Properties.Items.Count - 1 > this.comboBoxEditOriginalLiniengruppe.SelectedIndex)
                this.comboBoxEditNeueLiniengruppe.SelectedIndex = this.comboBoxEditOriginalLiniengruppe.SelectedIndex + 1;
            else if (this.comboBoxEditNeueLiniengruppe.Properties.Items.Count > 0)
                this.comboBoxEditNeueLiniengruppe.SelectedIndex = 0;
        }

        private void comboBoxEditOriginalLiniengruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.checkedListBoxLinien.Items.Clear();

            ComboBoxEdit control = (ComboBoxEdit)sender;
            // The combo holds only names, so the group object is looked up again by the displayed
            // text.
            CommonDataLineGroupInternal og = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(control.Text.ToString());
            uiconnection.OriginalLineGroup = og;

            foreach (CommonDataNamedLine l in og.LineList)
            {
                // The line object is stored as the item value and its name is shown.
                // checkedListBoxLinien_ItemCheck casts Value back to CommonDataNamedLine.
                checkedListBoxLinien.Items.Add(l, l.Name);
            }

            if (this.checkedListBoxLinien.Items.Count != 0)
            {
                this.checkedListBoxLinien.Items[0].CheckState = CheckState.Unchecked;
            }
        }
        /// <summary>
        /// Highlighted items are only ever checked here, never unchecked. With MultiExtended
        /// selection, a shift-click range checks every line in that range.
        /// </summary>
        private void checkedListBoxLinien_SelectedIndexChanged(object sender, EventArgs e)
        {
            //markierte Items in der Liste auf "checked" setzen
            for (int i = 0; i < this.checkedListBoxLinien.SelectedIndices.Count; i++)
                this.checkedListBoxLinien.SetItemChecked(this.checkedListBoxLinien.SelectedIndices[i], true);
        }

        private void checkedListBoxLinien_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // The list is rebuilt from all checked items each time, so the export always holds the
            // full current set rather than a single change.
            List<CommonDataNamedLine> lineList = new List<CommonDataNamedLine>();

            foreach (var lb in this.checkedListBoxLinien.CheckedItems)
            {
                CommonDataNamedLine line = (CommonDataNamedLine)((CheckedListBoxItem)lb).Value;
                lineList.Add(line);
            }

            uiconnection.CurrentLineList = lineList;

            // The line error is only hidden here. It is shown again only by checkInputData when
            // nothing is checked.
            if (this.checkedListBoxLinien.CheckedItems.Count > 0)
            {
                removeLineError();
            }
        }
        private void checkEditAlleLinien_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit control = (CheckEdit)sender;
            // Each item gets the check box's state, so unticking "Alle Linien" clears every line,
            // including ones checked by hand.
            foreach (CheckedListBoxItem cb in this.checkedListBoxLinien.Items)
            {
                if (control.Checked)
                {
                    cb.CheckState = CheckState.Checked;
                }
                else
                {
                    cb.CheckState = CheckState.Unchecked;
                }
            }
        }
        private void comboBoxEditNeueLiniengruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The target error is cleared only for a non-empty target that differs from the
            // source. Otherwise an existing error stays visible.
            if (this.comboBoxEditNeueLiniengruppe.Text != "")
                if (this.comboBoxEditNeueLiniengruppe.Text != this.comboBoxEditOriginalLiniengruppe.Text)
                    this.comboBoxEditNeueLiniengruppe.ErrorText = "";
        }
        private void simpleButtonVerschieben_Click(object sender, EventArgs e)
        {
            PerformFunction();
        }
        private void simpleButtonKopieren_Click(object sender, EventArgs e)
        {
            PerformFunction(true);
        }
        /// <summary>
        /// doCopy defaults to false, so a call without arguments moves the lines.
        /// </summary>
        private void PerformFunction(bool doCopy = false)
        {
            if (!checkInputData(doCopy))
                return;

            string errorText = "";
            string mText = "";
            // Mode is set on every call because a previous copy would otherwise leave
            // copyInLinegroup in place for a later move.
            if (doCopy)
            {
                uiconnection.Mode = baseModuleLineEditExport.ExportMode.copyInLinegroup;
                errorText = "Kopieren";
                mText = "kopieren";
            }
            else
            {
                uiconnection.Mode = baseModuleLineEditExport.ExportMode.moveInLinegroup;
                errorText = "Verschieben";
                mText = "verschieben";
            }

            // The target group is passed by its combo text, not as a group object.
            if (uiconnection.PerformExport(this.comboBoxEditNeueLiniengruppe.Text))
            {
                //assure that all changes are reflected in ui
                loadLinegroups();
                baseModuleInterface._Instance.GC.DisplayText("Linien erfolgreich " + mText + " .");
            }
            else
                baseModuleInterface._Instance.GC.DisplayText("Fehler bei der " + errorText + " der Linien.");
        }
        /// <summary>
        /// The checks run in order: source selected, at least one line checked, target non-empty,
        /// and for a move only, target differs from source. The first failure marks its control and
        /// returns false. Copying into the same group passes.
        /// </summary>
        private bool checkInputData(bool doCopy = false)
        {
            if (this.comboBoxEditOriginalLiniengruppe.SelectedIndex < 0)
            {
                this.comboBoxEditOriginalLiniengruppe.ErrorText = "Unzulässiger Wert!";
                this.comboBoxEditOriginalLiniengruppe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return false;
            }

            if (this.checkedListBoxLinien.CheckedItems.Count == 0)
            {
                setLineError();
                return false;
            }

            if (this.comboBoxEditNeueLiniengruppe.Text == "")
            {
                this.comboBoxEditNeueLiniengruppe.ErrorText = "Unzulässiger Wert!";
                this.comboBoxEditNeueLiniengruppe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return false;
            }

            if (!doCopy)
            {
                if (this.comboBoxEditNeueLiniengruppe.Text == this.comboBoxEditOriginalLiniengruppe.Text)
                {
                    this.comboBoxEditNeueLiniengruppe.ErrorText = "Linie befindet sich bereits in Liniengruppe!";
                    this.comboBoxEditNeueLiniengruppe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// The icon and the spacer below it are shown together, so the column left of the line list
        /// is filled along its whole height. The tooltip carries the message.
        /// </summary>
        private void setLineError()
        {
            this.lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            this.pictureEditError.ToolTip = "Bitte mindestens eine Linie auswählen!";
        }

        /// <summary>
        /// Hides both layout items again and leaves the tooltip text as it was.
        /// </summary>
        private void removeLineError()
        {
            this.lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
    }
}
