/*
 * Lets the user pick stations and horizon points and export them either as a DGM horizon under a
 * two-digit number or as 3D lines into a named line group. The constructor lists the active
 * horizons and builds the point list by making each station active in dynamicCrossProfile in turn.
 * Choosing a horizon filters the shown points from wholepointList. The check-box, combo and text
 * handlers keep Übernehmen enabled only when a target is checked and its input is filled. Clicking
 * it validates, may ask how to treat an existing horizon or group, calls calculate3DRQDataWrapper
 * and shows the result in a label that the timer clears.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using torvaRel;
using caltaBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TallaZo;
using solsaBex;
using lorlaZa;
using AchsManager;
using static AchsManager.Data;
using garvotor_Imagemanagement;
using DevExpress.XtraNavBar;
using static quaveNia.Graphic;

namespace quaveNia
{
    public partial class xFormExportDGM : DevExpress.XtraEditors.XtraForm
    {
        private bool isCommaSeparated = false;
        /// <summary>
        /// Fires once about 2 s after showLabelMessage enables it; OnTimedEvent then turns it off
        /// and clears the message label.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer(2000);  //message timer

        /// <summary>
        /// Replaced by a filtered list whenever a horizon is chosen, so read it only as the current
        /// view, not as the full set.
        /// </summary>
        List<ExtendedPoint> pointList = new List<ExtendedPoint>();          // dataSource linked to the checkedListBoxControlPoints
        /// <summary>
        /// Holds the same ExtendedPoint objects as the first pointList, so the horizon filter can
        /// rebuild the view without loading the points again.
        /// </summary>
        List<ExtendedPoint> wholepointList = new List<ExtendedPoint>();     // includes all active horizon's points
        List<ExtendedHorizon> horizonList = new List<ExtendedHorizon>();    // dataSource linked to the listBoxControl
        /// <summary>
        /// InitializeComponent must run first because setIcons, the timer wiring and the data
        /// loading all use the designer controls; the loading step comes last and fills every list.
        /// </summary>
        public xFormExportDGM(AxisObject currentAxis)
        {

            InitializeComponent();
            setIcons();
            // Makes the timer raise Elapsed on the form's thread, which lets OnTimedEvent write
            // labelControlMessage directly.
            timer.SynchronizingObject = this;
            timer.Elapsed += OnTimedEvent;

            this.Text = "Export Geländehorizont";
            this.checkedListBoxControlStationen.SortOrder = SortOrder.Ascending;
            this.checkedListBoxControlStationen.DataSource = null;
            this.listBoxControlHorizonte.DataSource = null;
            string test = currentAxis.AxisID.ToString();
            initializeObjectsFromGenericList();

        }
        public bool IsCommaSeparated
        {
            get
            {
                return isCommaSeparated;
            }
            set
            {
                isCommaSeparated = value;
            }
        }
        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The timer is turned off first so the message is cleared only once; the disposed check
        /// covers an Elapsed that arrives after the form has closed.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            timer.Enabled = false;
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            this.labelControlMessage.Text = "";
        }
        private void setIcons()
        {
            this.uebernehmenButton.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(PRConstants.Icons.IconNames.ok.ToString(), true, 24, 24);
            this.simpleButton2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(PRConstants.Icons.IconNames.failed.ToString(), true, 24, 24);
        }
        private void Form_CloseOnStart(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only sets checks and never clears them, so a selected item stays checked after it is
        /// deselected.
        /// </summary>
        private void checkSelectedItems(CheckedListBoxControl control)
        {
            for (int i = 0; i < control.SelectedIndices.Count; i++)
            {
                control.SetItemChecked(control.SelectedIndices[i], true);
            }
        }
        /// <summary>
        /// Clears both lists first, so a repeated call rebuilds them instead of adding entries
        /// twice.
        /// </summary>
        private void initializeObjectsFromGenericList()
        {

            pointList.Clear();
            horizonList.Clear();

            List<GARVOTOR_Horizon> tempListHor = dynamicCrossProfile._Instance._ListOfActiveHorizonsNotDGM;
            tempListHor.Sort((firstHor, secHor) => firstHor.CompareTo(secHor));
            // The "Alle" entry goes in first, at index 0;
            // listBoxControlHorizonte_SelectedIndexChanged reads its KZ "Alle" as no filter.
            horizonList.Add(new ExtendedHorizon("Alle", "Alle"));
            foreach (GARVOTOR_Horizon garvotor_Horizon in tempListHor)
            {
                string horizontName = "";
                // A name is appended only when it is not blank; for example KZ 12 with name
                // "Gelände" shows "12 - Gelände", and KZ 12 with a blank name shows "12".
                if (garvotor_Horizon.HorizonName.ToString().Trim() != "")
                {
                    horizontName = " - " + garvotor_Horizon.HorizonName.ToString().Trim();
                }
                horizonList.Add(new ExtendedHorizon(garvotor_Horizon._HorizonKZ.ToString(), garvotor_Horizon._HorizonKZ.ToString() + horizontName));
            }
            this.listBoxControlHorizonte.DataSource = horizonList;
            this.listBoxControlHorizonte.DisplayMember = "KZ";

            Components._Instance.GI.StartProgressBar("Punkte werden geladen...");
            // setActiveStationAndCalculate is called before the inner loops so that
            // _ListOfActiveHorizonsNotDGM holds the horizons of that station; the points are
            // gathered across every station.
            foreach (profileStation profileStation in dynamicCrossProfile._Instance._StationenList)
            {
                dynamicCrossProfile._Instance.setActiveStationAndCalculate(profileStation._Station);

                foreach (var item in dynamicCrossProfile._Instance._ListOfActiveHorizonsNotDGM)
                {
                    foreach (GARVOTOR_HorizonPoint point in item._ListOfHorizonPointsSortet)
                    {        
                            ExtendedPoint pointListItem = new ExtendedPoint(point.name, item._HorizonKZ, point.name + " - " + item._HorizonKZ.ToString());
                            try
                            {
                                // Points are told apart by name plus horizon KZ: a point named P1
                                // found at three stations adds one entry, while P1 in horizons 11
                                // and 12 adds two. Any scans the whole list, so the cost grows
                                // with the square of the point count.
                                if (!pointList.Any(listitem => listitem.PointName == point.name && listitem.HorizontKZ == item._HorizonKZ))
                                {
                                    pointList.Add(pointListItem);
                                }
                            }
                            catch
                            {
                                
                            }
                        
                    }
                }
            }
            Components._Instance.GI.StopProgressBar();
            // The copy is a new list holding the same item objects, so a check stored on an item's
            // IsActive shows in both lists.
            wholepointList = pointList.ToList(); // create a shallow copy

            checkedListBoxControlPoints.DataSource = pointList;
            checkedListBoxControlPoints.DisplayMember = "Name";
            // Binds each item's check box to its IsActive property, which is how the export can
            // later read CheckedItems.
            checkedListBoxControlPoints.CheckMember = "IsActive";
            fillStationsList();
            fillLinegroupList();
        }
        private void enableDisableControlEvents(bool enabled)
        {
            if (enabled == true)
            {
                this.checkedListBoxControlStationen.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlStationen_SelectedIndexChanged);
            }
            else
            {
                this.checkedListBoxControlStationen.SelectedIndexChanged -= new System.EventHandler(this.checkedListBoxControlStationen_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// The data source is RQ's active station list itself; the order on screen comes from the
        /// ascending SortOrder set in the constructor.
        /// </summary>
        private void fillStationsList()
        {
            List<double> stationList = new List<double>();
            foreach (profileStation profileStation in RQ._Instance._ActiveStationenList)
            {
                stationList.Add(profileStation._Station);
            }
            stationList.Sort();
            checkedListBoxControlStationen.DataSource = RQ._Instance._ActiveStationenList;
        }
        private void fillLinegroupList()
        {
            // Clearing first keeps the repeated calls from reloadLinegroupList from adding each
            // group twice.
            comboBoxEditGruppenname.Properties.Items.Clear();
            comboBoxEditGruppenname.Properties.Items.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.ToArray());
        }
        /// <summary>
        /// The checks run in this order: KZ format errors, then a missing group name for 3D lines,
        /// then a missing KZ for DGM. Any one of them stops the export before a dialog opens.
        /// </summary>
        private void but_Uebernehmen_Click(object sender, EventArgs e)
        {

            if (dxErrorProvider1.HasErrors == true)
            {
                MessageBox.Show("Bitte korrigieren Sie Ihre Anmerkung.");
                return;
            }

            if (this.checkEdit3DLinien.Checked)
            {
                if (comboBoxEditGruppenname.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Bitte eine Geländelinien-Gruppe für den Export angeben.");
                    return;
                }
            }

            if (this.checkEditDGM.Checked)
            {
                if (textEditHorizontKZ.Text.Trim() == string.Empty)
                {
                    DialogResult test = MessageBox.Show("Bitte eine Horizontkennziffer angeben.");
                    return;
                }
            }

            // A new horizon whose KZ is set only in the DGM branch; for a 3D-lines-only export it
            // is passed on without a KZ being set here.
            GARVOTOR_Horizon horizon = new GARVOTOR_Horizon();
            List<profileStation> checkedStationList = new List<profileStation>();
            List<GARVOTOR_Horizon> checkedHorizonList = new List<GARVOTOR_Horizon>();
            List<ExtendedPoint> checkedPointsList = new List<ExtendedPoint>();
            for (int i = 0; i < checkedListBoxControlStationen.CheckedItems.Count; i++)
            {
                checkedStationList.Add(checkedListBoxControlStationen.CheckedItems[i] as profileStation);
            }
            for (int i = 0; i < checkedListBoxControlPoints.CheckedItems.Count; i++)
            {
                ExtendedPoint item = checkedListBoxControlPoints.CheckedItems[i] as ExtendedPoint;
                checkedPointsList.Add(item);
            }

            string actionName = "Export DGM wird vorbereitet ...";
            // Overwrite is the default, so a DGM export, or a 3D-line export into a group that
            // does not exist yet, goes ahead without asking.
            xfrmMessageLineImport.ReturnValue returnValue = xfrmMessageLineImport.ReturnValue.Ueberschreiben;


            // If both targets are checked, only this branch runs, so the group overwrite dialog is
            // skipped and returnValue stays at overwrite.
            if (checkEditDGM.Checked)
            {
                int horizonKz;
                // textEditHorizontKZ_EditValueChanging marks any non-numeric text as an error, and
                // the HasErrors check above stops such input before this point.
                if (int.TryParse(textEditHorizontKZ.Text.Trim(), out horizonKz))
                {
                    horizon._HorizonKZ = horizonKz;
                    isl_interface_dgmHorizon dgmHorizon = InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer(horizonKz.ToString());
                    // A DGM horizon with this number already exists. Cancel stops the export. A
                    // new number of 0 removes the old horizon and exports under the typed number.
                    // Any other number becomes the KZ and is appended to the name, for example 15
                    // gives "(15)".
                    if (dgmHorizon != null)
                    {
                        xFormExportToDGM formExportToDGM = new xFormExportToDGM(dgmHorizon);
                        DialogResult result = formExportToDGM.ShowDialog();

                        if (formExportToDGM.IsCancelled)
                        {
                            return;
                        }
                        else if (formExportToDGM.NewHorizonNumber == 0) // horizont wurde gelöscht  
                        {
                            InterfaceModuleDGM._Instance.IF_RemoveHorizon(dgmHorizon);
                        }
                        else
                        {
                            horizon._HorizonKZ = formExportToDGM.NewHorizonNumber;
                            horizon.HorizonName = horizon.HorizonName + "(" + formExportToDGM.NewHorizonNumber + ")";
                        }
                    }
                }
            }
            else if (checkEdit3DLinien.Checked)
            {
                actionName = "Export 3D Linien wird vorbereitet ...";
                // The group is looked up by its trimmed name; the overwrite, append or cancel
                // dialog appears only when the group already exists.
                CommonDataLineGroupInternal internalGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(comboBoxEditGruppenname.Text.Trim());
                if (internalGroup != null)
                {
                    xfrmMessageLineImport theMsgFrom = new xfrmMessageLineImport(internalGroup.Name);
                    theMsgFrom.ShowDialog();
                    returnValue = theMsgFrom._SelectedValue;
                }
            }

            bool doGeneration = true;
            bool deleteInternalGroupWhenDGMProofFailed = true;

            // Append keeps the existing group when the DGM check fails; cancel skips the export
            // and reports the cancellation instead.
            if (returnValue == xfrmMessageLineImport.ReturnValue.Ergaenzen)
            {
                deleteInternalGroupWhenDGMProofFailed = false;
            }
            else if (returnValue == xfrmMessageLineImport.ReturnValue.Abbruch)
            {
                doGeneration = false;
            }

            if (doGeneration == true)
            {
                string lastException = "";
                Components._Instance.GI.StartProgressBar(actionName);

                // lastException comes back empty on success; any other text is shown in red as the
                // result.
                AchsManager.Fachkonzept._Instance.calculate3DRQDataWrapper(checkedStationList, horizon, checkedPointsList, checkEditDGM.Checked, checkEdit3DLinien.Checked, comboBoxEditGruppenname.Text.Trim(), deleteInternalGroupWhenDGMProofFailed, out lastException);
                // The group list is reloaded after the export, since the export can add the group
                // typed into the combo.
                reloadLinegroupList();
                Components._Instance.GI.StopProgressBar();
                if (lastException == "")
                {
                    showLabelMessage("Der Export wurde erfolgreich durchgeführt.", true);
                }
                else
                {
                    showLabelMessage(lastException, false);
                }
            }
            else
            {
                showLabelMessage("Abbruch durch Anwender.", false);

            }
        }
        /// <summary>
        /// Green marks success and red marks failure. Enabling the timer makes OnTimedEvent clear
        /// the text about 2 s later.
        /// </summary>
        private void showLabelMessage(string message, bool isSuccessful)
        {
            if (isSuccessful) { labelControlMessage.Appearance.ForeColor = System.Drawing.Color.Green; }
            else { labelControlMessage.Appearance.ForeColor = System.Drawing.Color.Red; }
            this.labelControlMessage.Text = message;
            timer.Enabled = true;
        }
        private void reloadLinegroupList()
        {
            // The typed text is saved before fillLinegroupList rebuilds the items, so it can be
            // restored afterwards.
            string selectedIndex = comboBoxEditGruppenname.Text.Trim();

            fillLinegroupList();

            CommonDataLineGroupInternal internalGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(selectedIndex);
            if (internalGroup != null)
            {
                // The group object is selected when it exists; otherwise the saved text is put
                // back so the user's input is not lost.
                comboBoxEditGruppenname.SelectedItem = internalGroup;
            }
            else
            {
                comboBoxEditGruppenname.Text = selectedIndex;
            }
        }
        /// <summary>
        /// With MultiExtended selection, shift-selecting a range checks every station in it;
        /// deselecting never clears a check.
        /// </summary>
        private void checkedListBoxControlStationen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < checkedListBoxControlStationen.SelectedIndices.Count; i++)
            {
                checkedListBoxControlStationen.SetItemChecked(checkedListBoxControlStationen.SelectedIndices[i], true);
            }
        }
        private void checkedListBoxControlHorizonte_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        private void checkEditAllStations_CheckedChanged(object sender, System.EventArgs e)
        {
            // The SelectedIndexChanged handler is detached while every item is set and attached
            // again afterwards, so each detach has a matching attach.
            enableDisableControlEvents(false);
            for (int i = 0; i < this.checkedListBoxControlStationen.ItemCount; i++)
            {
                checkedListBoxControlStationen.SetItemChecked(i, (sender as CheckEdit).Checked);
            }
            enableDisableControlEvents(true);
        }

        private void checkEditAllPoints_CheckedChanged(object sender, System.EventArgs e)
        {
            enableDisableControlEvents(false);
            for (int i = 0; i < this.checkedListBoxControlPoints.ItemCount; i++)
            {
                checkedListBoxControlPoints.SetItemChecked(i, (sender as CheckEdit).Checked);
            }
            enableDisableControlEvents(true);
        }

        /// <summary>
        /// "Alle" shows wholepointList itself; any other entry keeps only the points whose
        /// HorizontKZ equals its KZ. KZ came from _HorizonKZ.ToString(), so int.Parse turns it back
        /// into the number: the entry "12 - Gelände" keeps the points of horizon 12.
        /// </summary>
        private void listBoxControlHorizonte_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectName = listBoxControlHorizonte.SelectedItem.ToString().Substring(0, 2);
            if ((listBoxControlHorizonte.SelectedItem as ExtendedHorizon).KZ != "Alle")
            {
                pointList = wholepointList.Where(p => p.HorizontKZ == int.Parse((listBoxControlHorizonte.SelectedItem as ExtendedHorizon).KZ)).ToList();
            }
            else
            {
                pointList = wholepointList;
            }
            // Assigning the new list as DataSource replaces the shown items, while the check
            // states stay on the shared ExtendedPoint objects.
            checkedListBoxControlPoints.DataSource = pointList;
        }
        /// <summary>
        /// This handler and the next three keep one rule: Übernehmen is enabled only when at least
        /// one target is checked and every checked target has its input. For example, 3D lines
        /// checked with group "A" and DGM unchecked enables it; checking DGM while the KZ is blank
        /// disables it again.
        /// </summary>
        private void checkEdit3DLinien_CheckStateChanged(object sender, EventArgs e)
        {
            // The group combo can be edited only while 3D lines is checked, because its layout
            // item is enabled and disabled here.
            layoutControlItem3DGruppenName.Enabled = checkEdit3DLinien.Checked;
            if (checkEdit3DLinien.Checked == false)
            {
                if (checkEditDGM.Checked == false || textEditHorizontKZ.Text.Trim() == string.Empty)
                {
                    uebernehmenButton.Enabled = false;
                }
                else
                {
                    uebernehmenButton.Enabled = true;
                }
            }
            else
            {
                if (comboBoxEditGruppenname.Text.Trim() == string.Empty)
                {
                    uebernehmenButton.Enabled = false;
                }
                else
                {
                    if (checkEditDGM.Checked == true)
                    {
                        if (textEditHorizontKZ.Text.Trim() == string.Empty)
                        {
                            uebernehmenButton.Enabled = false;
                        }
                        else
                        {
                            uebernehmenButton.Enabled = true;
                        }
                    }
                    else
                    {
                        uebernehmenButton.Enabled = true;
                    }

                }
            }
        }
        private void comboBoxEditGruppenname_EditValueChanged(object sender, EventArgs e)
        {
            if (comboBoxEditGruppenname.Text.Trim() == string.Empty)
            {
                uebernehmenButton.Enabled = false;
            }
            else
            {
                if (checkEditDGM.Checked == true)
                {
                    if (textEditHorizontKZ.Text.Trim() == string.Empty)
                    {
                        uebernehmenButton.Enabled = false;
                    }
                    else
                    {
                        uebernehmenButton.Enabled = true;
                    }
                }
                else
                {
                    uebernehmenButton.Enabled = true;
                }
            }
        }
        /// <summary>
        /// No check of checkEditDGM is needed here, because the KZ field can only be edited while
        /// its layout item is enabled by checkEditDGM_CheckedChanged.
        /// </summary>
        private void textEditHorizontKZ_TextChanged(object sender, EventArgs e)
        {
            if (textEditHorizontKZ.Text.Trim() == string.Empty)
            {
                uebernehmenButton.Enabled = false;
            }
            else
            {
                if (checkEdit3DLinien.Checked == true)
                {
                    if (comboBoxEditGruppenname.Text.Trim() == string.Empty)
                    {
                        uebernehmenButton.Enabled = false;
                    }
                    else
                    {
                        uebernehmenButton.Enabled = true;
                    }
                }
                else
                {
                    uebernehmenButton.Enabled = true;
                }
            }
        }
        private void checkEditDGM_CheckedChanged(object sender, EventArgs e)
        {
            // The KZ field can be edited only while DGM is checked.
            layoutControlItemHorizontKZ.Enabled = checkEditDGM.Checked;
            if (checkEditDGM.Checked == false)
            {
                if (checkEdit3DLinien.Checked == false || comboBoxEditGruppenname.Text.Trim() == string.Empty)
                {
                    uebernehmenButton.Enabled = false;
                }
                else
                {
                    uebernehmenButton.Enabled = true;
                }
            }
            else
            {
                if (textEditHorizontKZ.Text.Trim() == string.Empty)
                {
                    uebernehmenButton.Enabled = false;
                }
                else
                {
                    if (checkEdit3DLinien.Checked == true)
                    {
                        if (comboBoxEditGruppenname.Text.Trim() == string.Empty)
                        {
                            uebernehmenButton.Enabled = false;
                        }
                        else
                        {
                            uebernehmenButton.Enabled = true;
                        }
                    }
                    else
                    {
                        uebernehmenButton.Enabled = true;
                    }

                }
            }
        }

        /// <summary>
        /// Runs while the text changes and marks an error without blocking the edit;
        /// but_Uebernehmen_Click refuses to export while the error is set. ClearErrors first
        /// removes the previous mark. Text that does not parse stays 0, so "7", "abc" and "100" get
        /// the error and "42" passes.
        /// </summary>
        private void textEditHorizontKZ_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int number = 0;
            dxErrorProvider1.ClearErrors();


            try
            {
                number = int.Parse(e.NewValue as string);
            }
            catch
            {
            }
            if (number < 10 || number > 99)
            {
                dxErrorProvider1.SetError(textEditHorizontKZ, "Die Kennziffer muss zweisteillig sein.");
            }
        }
    }

}
