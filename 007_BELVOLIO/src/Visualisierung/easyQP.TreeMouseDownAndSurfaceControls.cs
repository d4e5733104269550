/*
 * Sets up the tree view's right-click context menu for the kind of node clicked, and switches
 * groups of form controls on or off from compact enable strings. On a right mouse press over
 * tvQuerprofil, the handler finds the node under the cursor and classifies it by comparing
 * getNodeType with the names of enStationsMenu values. It then sets Visible and Enabled on a fixed
 * set of menu items so that only the actions for that kind of node appear. Several branches also
 * read form state: isMultiConstructionEnabled, the number of checked stations,
 * stationMarkingVisible, pointMeaningVisible, and, for GEO nodes, a Results.xml file in the
 * project directory compared against the loaded ds tables. The two enableControlsFD methods share
 * one loop that maps each '1' or '0' of a string onto the Enabled flag of the element at the same
 * position, skipping '|' separators.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BELVOLIO.Visualisierung;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;


namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {

        /// <summary>
        /// Runs on every mouse press in tvQuerprofil but only acts for the right button; other
        /// buttons change neither the menu nor the selection. Each branch writes the items
        /// explicitly instead of toggling them from the last state. A new item added to this menu
        /// therefore needs its own lines in every branch, and a change to one node type's menu has
        /// to be made inside that type's branch.
        /// </summary>
        private void tvQuerprofil_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeNode tvNode;

            // The whole body of the handler sits inside this test, so nothing below runs for left
            // or middle clicks.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            { // right button clicked
                // GetNodeAt takes client coordinates, which MouseEventArgs already supplies, and
                // returns null when no node lies under the point.
                tvNode = this.tvQuerprofil.GetNodeAt(e.X, e.Y);
                //No Nodes are clicked
                if (tvNode == null)
                {
                    // When the click misses every node, all the items this handler manages are
                    // hidden, including both separators. This leaves the context menu with none of
                    // them.
                    miKMNewAxis.Visible = false;
                    miKMNewAxis.Enabled = false;

                    miKMDelAxis.Visible = false;
                    miKMDelAxis.Enabled = false;

                    miKMRenameAxis.Visible = false;
                    miKMRenameAxis.Enabled = false;

                    miKMNewStation.Enabled = false;
                    miKMNewStation.Visible = false;

                    miKMCopyStation.Enabled = false;
                    miKMCopyStation.Visible = false;

                    miKMAddStationTag.Enabled = false;
                    miKMAddStationTag.Visible = false;

                    miKMRemoveStationTag.Enabled = false;
                    miKMRemoveStationTag.Visible = false;

                    miKMDeleteStation.Enabled = false;
                    miKMDeleteStation.Visible = false;

                    // Only Visible is set for miKMCreateHor, here and in every other branch; its
                    // Enabled flag is never touched by this handler.
                    miKMCreateHor.Visible = false;

                    miKMCheckAlleStationen.Enabled = false;
                    miKMCheckAlleStationen.Visible = false;

                    miKMSelectStationSections.Enabled = false;
                    miKMSelectStationSections.Visible = false;
                    
                    miKMUnCheckAlleStationen.Enabled = false;
                    miKMUnCheckAlleStationen.Visible = false;

                    miKMCheckSwitch.Enabled = false;
                    miKMCheckSwitch.Visible = false;

                    miKMCheckSaveAs.Enabled = false;
                    miKMCheckSaveAs.Visible = false;
                    
                    miKMCheckLoad.Enabled = false;
                    miKMCheckLoad.Visible = false;

                    miKMPointPosition.Enabled = false;
                    miKMPointPosition.Visible = false;

                    miKMMinimizeStations.Enabled = false;
                    miKMMinimizeStations.Visible = false;

                    miKMExpandSelectedStations.Enabled = false;
                    miKMExpandSelectedStations.Visible = false;

                    miKMDeleteMultipleStations.Enabled = false;
                    // The separator that goes with the multi-delete item is hidden together with
                    // it, here and in every branch, so the two always appear or disappear as a
                    // pair.
                    toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                    miKMDeleteMultipleStations.Visible = false;

                    miKMSeperator1.Visible = false;
                    miKMSeperator2.Visible = false;

                    miKMDelHor.Visible = false;
                    miKMDelHor.Enabled = false;

                    miKMRenameHor.Visible = false;
                    miKMRenameHor.Enabled = false;

                    miKMShiftHor.Visible = false;
                    miKMShiftHor.Enabled = false;

                    miKMCopyHor.Visible = false;
                    miKMCopyHor.Enabled = false;

                    miKMShiftPoints.Enabled = false;
                    miKMShiftPoints.Visible = false;

                    miKMRenamePoints.Visible = false;
                    miKMRenamePoints.Enabled = false;

                    miKMSelectStationsMouse.Visible = false;
                    miKMSelectStationsMouse.Enabled = false;

                    miKurvenbandNeuEinlesen.Visible = false;
                    miKurvenbandNeuEinlesen.Enabled = false;

                    // Returning here skips the SelectedNode assignment at the end of the handler,
                    // so the current selection stays as it was when the click lands on empty
                    // space.
                    return;
                }

                // getNodeType is called again for each else-if test, so a click on a GEO node or
                // an unmatched type evaluates it six times. Comparing with nameof yields the
                // member name as a string, e.g. "AX", so getNodeType must return exactly those
                // names.
                if (getNodeType(tvNode) == nameof(enStationsMenu.AX))
                {
                    // On an AX node the only item offered is creating a new axis. Deleting and
                    // renaming an axis are hidden here and shown on EX nodes instead.
                    miKMNewAxis.Visible = true;
                    miKMNewAxis.Enabled = true;

                    miKMDelAxis.Visible = false;
                    miKMDelAxis.Enabled = false;

                    miKMRenameAxis.Visible = false;
                    miKMRenameAxis.Enabled = false;          

                    miKMNewStation.Enabled = false;
                    miKMNewStation.Visible = false;

                    miKMCopyStation.Enabled = false;
                    miKMCopyStation.Visible = false;

                    miKMAddStationTag.Enabled = false;
                    miKMAddStationTag.Visible = false;

                    miKMRemoveStationTag.Enabled = false;
                    miKMRemoveStationTag.Visible = false;

                    miKMDeleteStation.Enabled = false;
                    miKMDeleteStation.Visible = false;

                    miKMCreateHor.Visible = false;              

                    miKMCheckAlleStationen.Enabled = false;
                    miKMCheckAlleStationen.Visible = false;

                    miKMSelectStationSections.Enabled = false;
                    miKMSelectStationSections.Visible = false;

                    miKMUnCheckAlleStationen.Enabled = false;
                    miKMUnCheckAlleStationen.Visible = false;

                    miKMCheckSwitch.Enabled = false;
                    miKMCheckSwitch.Visible = false;

                    miKMCheckSaveAs.Enabled = false;
                    miKMCheckSaveAs.Visible = false;

                    miKMCheckLoad.Enabled = false;
                    miKMCheckLoad.Visible = false;

                    miKMPointPosition.Enabled = false;
                    miKMPointPosition.Visible = false;

                    miKMMinimizeStations.Enabled = false;
                    miKMMinimizeStations.Visible = false;

                    miKMExpandSelectedStations.Enabled = false;
                    miKMExpandSelectedStations.Visible = false;

                    miKMDeleteMultipleStations.Enabled = false;
                    toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                    miKMDeleteMultipleStations.Visible = false;

                    miKMSeperator1.Visible = false;
                    miKMSeperator2.Visible = false;

                    miKMDelHor.Visible = false;
                    miKMDelHor.Enabled = false;

                    miKMRenameHor.Visible = false;
                    miKMRenameHor.Enabled = false;

                    miKMShiftHor.Visible = false;
                    miKMShiftHor.Enabled = false;

                    miKMCopyHor.Visible = false;
                    miKMCopyHor.Enabled = false;

                    miKMShiftPoints.Enabled = false;
                    miKMShiftPoints.Visible = false;

                    miKMRenamePoints.Visible = false;
                    miKMRenamePoints.Enabled = false;

                    miKMSelectStationsMouse.Visible = false;
                    miKMSelectStationsMouse.Enabled = false;

                    miKurvenbandNeuEinlesen.Visible = false;
                    miKurvenbandNeuEinlesen.Enabled = false;
                }

                else if (getNodeType(tvNode) == nameof(enStationsMenu.NST))
                {
                    // Clicking an NST node also disables and hides the point grid, splitContainer1
                    // and tableLayoutPanelDrawInfo. No branch of this handler turns them back on.
                    dgPoints.Enabled = false;
                    dgPoints.Visible = false;
                    splitContainer1.Enabled = false;
                    splitContainer1.Visible = false;
                    tableLayoutPanelDrawInfo.Enabled = false;
                    tableLayoutPanelDrawInfo.Visible = false;

                    miKMNewAxis.Visible = false;
                    miKMNewAxis.Enabled = false;

                    miKMDelAxis.Visible = false;
                    miKMDelAxis.Enabled = false;

                    miKMRenameAxis.Visible = false;
                    miKMRenameAxis.Enabled = false;

                    //wird die Stationsnode ausgewählt erscheint die Möglichkeit zum einfügen einer neuen Station
                    miKMNewStation.Enabled = true;
                    miKMNewStation.Visible = true;

                    miKMCopyStation.Enabled = false;
                    miKMCopyStation.Visible = false;

                    miKMAddStationTag.Enabled = false;
                    miKMAddStationTag.Visible = false;

                    miKMRemoveStationTag.Enabled = false;
                    miKMRemoveStationTag.Visible = false;

                    miKMDeleteStation.Enabled = false;
                    miKMDeleteStation.Visible = false;

                    miKMCreateHor.Visible = false;

                    // The bulk group is shown only while isMultiConstructionEnabled is true. It
                    // contains the check-all, section selection, uncheck, switch, save, load,
                    // point position, expand and mouse-selection items plus both separators. The
                    // PUNKT branch repeats this block, so the two copies must be kept in step.
                    if (isMultiConstructionEnabled)
                    {
                        miKMSeperator1.Visible = true;
                        miKMSeperator2.Visible = true;

                        miKMCheckAlleStationen.Enabled = true;
                        miKMCheckAlleStationen.Visible = true;

                        miKMSelectStationSections.Enabled = true;
                        miKMSelectStationSections.Visible = true;

                        miKMUnCheckAlleStationen.Enabled = true;
                        miKMUnCheckAlleStationen.Visible = true;

                        miKMCheckSwitch.Enabled = true;
                        miKMCheckSwitch.Visible = true;

                        miKMCheckSaveAs.Enabled = true;
                        miKMCheckSaveAs.Visible = true;

                        miKMCheckLoad.Enabled = true;
                        miKMCheckLoad.Visible = true;

                        miKMPointPosition.Enabled = true;
                        miKMPointPosition.Visible = true;

                        miKMExpandSelectedStations.Enabled = true;
                        miKMExpandSelectedStations.Visible = true;

                        // getCheckedStationsTreeView is evaluated on every right-click, so the
                        // multi-delete item reflects the checks at the moment the menu opens. With
                        // a count of 0 it is hidden together with its separator; with 1 or more
                        // both are shown.
                        if (getCheckedStationsTreeView().Count > 0)
                        {
                            miKMDeleteMultipleStations.Enabled = true;
                            toolStripMenuItemSeperatorStationenLoeschen.Visible = true;
                            miKMDeleteMultipleStations.Visible = true;
                        }
                        else
                        {
                            miKMDeleteMultipleStations.Enabled = false;
                            toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                            miKMDeleteMultipleStations.Visible = false;
                        }

                        // Mouse selection of stations belongs to the multi-construction group and
                        // is hidden with the rest of it when the flag is off.
                        miKMSelectStationsMouse.Visible = true;
                        miKMSelectStationsMouse.Enabled = true;
                    }
                    else
                    {
                        miKMSeperator1.Visible = false;
                        miKMSeperator2.Visible = false;

                        miKMCheckAlleStationen.Enabled = false;
                        miKMCheckAlleStationen.Visible = false;

                        miKMSelectStationSections.Enabled = false;
                        miKMSelectStationSections.Visible = false;

                        miKMUnCheckAlleStationen.Enabled = false;
                        miKMUnCheckAlleStationen.Visible = false;

                        miKMCheckSwitch.Enabled = false;
                        miKMCheckSwitch.Visible = false;

                        miKMCheckSaveAs.Enabled = false;
                        miKMCheckSaveAs.Visible = false;

                        miKMCheckLoad.Enabled = false;
                        miKMCheckLoad.Visible = false;

                        miKMPointPosition.Enabled = false;
                        miKMPointPosition.Visible = false;

                        miKMExpandSelectedStations.Enabled = false;
                        miKMExpandSelectedStations.Visible = false;

                        miKMDeleteMultipleStations.Enabled = false;
                        toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                        miKMDeleteMultipleStations.Visible = false;

                        miKMSelectStationsMouse.Visible = false;
                        miKMSelectStationsMouse.Enabled = false;
                    }

                    // Minimising stations is offered on NST nodes whatever
                    // isMultiConstructionEnabled says, unlike the bulk group above it.
                    miKMMinimizeStations.Enabled = true;
                    miKMMinimizeStations.Visible = true;

                    miKMDelHor.Visible = false;
                    miKMDelHor.Enabled = false;

                    miKMRenameHor.Visible = false;
                    miKMRenameHor.Enabled = false;

                    miKMShiftHor.Visible = false;
                    miKMShiftHor.Enabled = false;

                    miKMCopyHor.Visible = false;
                    miKMCopyHor.Enabled = false;

                    miKMShiftPoints.Enabled = false;
                    miKMShiftPoints.Visible = false;

                    miKMRenamePoints.Visible = false;
                    miKMRenamePoints.Enabled = false;

                    miKurvenbandNeuEinlesen.Visible = false;
                    miKurvenbandNeuEinlesen.Enabled = false;
                }

                else if (getNodeType(tvNode) == nameof(enStationsMenu.EX))
                {
                    // An EX node exposes deleting and renaming the axis and hides creating one.
                    // This is the reverse of the AX branch; every station and horizon item is
                    // hidden.
                    miKMNewAxis.Visible = false;
                    miKMNewAxis.Enabled = false;

                    miKMDelAxis.Visible = true;
                    miKMDelAxis.Enabled = true;

                    miKMRenameAxis.Visible = true;
                    miKMRenameAxis.Enabled = true;                    

                    miKMNewStation.Enabled = false;
                    miKMNewStation.Visible = false;

                    miKMCopyStation.Enabled = false;
                    miKMCopyStation.Visible = false;

                    miKMAddStationTag.Enabled = false;
                    miKMAddStationTag.Visible = false;

                    miKMRemoveStationTag.Enabled = false;
                    miKMRemoveStationTag.Visible = false;

                    miKMDeleteStation.Enabled = false;
                    miKMDeleteStation.Visible = false;

                    miKMCreateHor.Visible = false;

                    miKMCheckAlleStationen.Enabled = false;
                    miKMCheckAlleStationen.Visible = false;

                    miKMSelectStationSections.Enabled = false;
                    miKMSelectStationSections.Visible = false;

                    miKMUnCheckAlleStationen.Enabled = false;
                    miKMUnCheckAlleStationen.Visible = false;

                    miKMCheckSwitch.Enabled = false;
                    miKMCheckSwitch.Visible = false;

                    miKMCheckSaveAs.Enabled = false;
                    miKMCheckSaveAs.Visible = false;

                    miKMCheckLoad.Enabled = false;
                    miKMCheckLoad.Visible = false;

                    miKMPointPosition.Enabled = false;
                    miKMPointPosition.Visible = false;

                    miKMMinimizeStations.Enabled = false;
                    miKMMinimizeStations.Visible = false;

                    miKMExpandSelectedStations.Enabled = false;
                    miKMExpandSelectedStations.Visible = false;

                    miKMDeleteMultipleStations.Enabled = false;
                    toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                    miKMDeleteMultipleStations.Visible = false;

                    miKMSeperator1.Visible = false;
                    miKMSeperator2.Visible = false;

                    miKMDelHor.Visible = false;
                    miKMDelHor.Enabled = false;

                    miKMRenameHor.Visible = false;
                    miKMRenameHor.Enabled = false;

                    miKMShiftHor.Visible = false;
                    miKMShiftHor.Enabled = false;

                    miKMCopyHor.Visible = false;
                    miKMCopyHor.Enabled = false;

                    miKMShiftPoints.Enabled = false;
                    miKMShiftPoints.Visible = false;

                    miKMRenamePoints.Visible = false;
                    miKMRenamePoints.Enabled = false;

                    miKMSelectStationsMouse.Visible = false;
                    miKMSelectStationsMouse.Enabled = false;

                    miKurvenbandNeuEinlesen.Visible = false;
                    miKurvenbandNeuEinlesen.Enabled = false;
                }

                else if (getNodeType(tvNode) == nameof(enStationsMenu.HOR))
                {

                    // The clicked horizon becomes the selected node before the menu is shown. Its
                    // value from getNodeVal is stored in actSelectedHorizonID, which is form state
                    // that stays set after this click.
                    tvQuerprofil.SelectedNode = tvNode;
                    actSelectedHorizonID = getNodeVal(tvNode);

                    miKMNewAxis.Visible = false;
                    miKMNewAxis.Enabled = false;

                    miKMDelAxis.Visible = false;
                    miKMDelAxis.Enabled = false;

                    miKMRenameAxis.Visible = false;
                    miKMRenameAxis.Enabled = false;

                    miKMNewStation.Enabled = false;
                    miKMNewStation.Visible = false;

                    miKMCopyStation.Enabled = false;
                    miKMCopyStation.Visible = false;

                    miKMAddStationTag.Enabled = false;
                    miKMAddStationTag.Visible = false;

                    miKMRemoveStationTag.Enabled = false;
                    miKMRemoveStationTag.Visible = false;

                    miKMDeleteStation.Enabled = false;
                    miKMDeleteStation.Visible = false;

                    miKMCreateHor.Visible = false;

                    miKMCheckAlleStationen.Enabled = false;
                    miKMCheckAlleStationen.Visible = false;

                    miKMSelectStationSections.Enabled = false;
                    miKMSelectStationSections.Visible = false;

                    miKMUnCheckAlleStationen.Enabled = false;
                    miKMUnCheckAlleStationen.Visible = false;

                    miKMCheckSwitch.Enabled = false;
                    miKMCheckSwitch.Visible = false;

                    miKMCheckSaveAs.Enabled = false;
                    miKMCheckSaveAs.Visible = false;

                    miKMCheckLoad.Enabled = false;
                    miKMCheckLoad.Visible = false;

                    miKMPointPosition.Enabled = false;
                    miKMPointPosition.Visible = false;

                    miKMMinimizeStations.Enabled = false;
                    miKMMinimizeStations.Visible = false;

                    miKMExpandSelectedStations.Enabled = false;
                    miKMExpandSelectedStations.Visible = false;

                    miKMDeleteMultipleStations.Enabled = false;
                    toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                    miKMDeleteMultipleStations.Visible = false;

                    miKMSeperator1.Visible = false;
                    miKMSeperator2.Visible = false;

                    // Delete, rename, shift and copy for the horizon, plus shifting its points,
                    // are offered on every HOR node without any further condition.
                    miKMDelHor.Visible = true;
                    miKMDelHor.Enabled = true;

                    miKMRenameHor.Visible = true;
                    miKMRenameHor.Enabled = true;

                    miKMShiftHor.Visible = true;
                    miKMShiftHor.Enabled = true;

                    miKMCopyHor.Visible = true;
                    miKMCopyHor.Enabled = true;

                    miKMShiftPoints.Enabled = true;
                    miKMShiftPoints.Visible = true;

                    // Renaming points depends on pointMeaningVisible as read at click time, so
                    // changing that flag takes effect from the next right-click.
                    if (pointMeaningVisible)
                    {
                        miKMRenamePoints.Visible = true;
                        miKMRenamePoints.Enabled = true;
                    }
                    else
                    {
                        miKMRenamePoints.Visible = false;
                        miKMRenamePoints.Enabled = false;
                    }

                    miKMSelectStationsMouse.Visible = false;
                    miKMSelectStationsMouse.Enabled = false;

                    miKurvenbandNeuEinlesen.Visible = false;
                    miKurvenbandNeuEinlesen.Enabled = false;
                }

                else if (getNodeType(tvNode) == nameof(enStationsMenu.PUNKT))
                {
                    // A PUNKT node hides the axis items, the new-station item and the
                    // horizon-editing items; it shows the per-station actions instead.
                    miKMNewAxis.Visible = false;
                    miKMNewAxis.Enabled = false;

                    miKMDelAxis.Visible = false;
                    miKMDelAxis.Enabled = false;

                    miKMRenameAxis.Visible = false;
                    miKMRenameAxis.Enabled = false;

                    miKMNewStation.Enabled = false;
                    miKMNewStation.Visible = false;

                    //Hinzufügen der Möglichkeit die Station entweder zu kopieren, zu löschen oder eine Horiznotebene zu dieser Station zu erstellen
                    miKMCopyStation.Enabled = true;
                    miKMCopyStation.Visible = true;

                    // When stationMarkingVisible is false, neither tag item appears, whatever the
                    // node text contains.
                    if (stationMarkingVisible)
                    {
                        // The tag state is read from the node's display text. IndexOf matches
                        // anywhere in the text and is case-sensitive, so "St 5 BEARBEITET" offers
                        // removal, while "St 5" or "St 5 bearbeitet" offers adding. Exactly one of
                        // the two tag items is shown in this case.
                        if (tvNode.Text.IndexOf("BEARBEITET") != -1)
                        {
                            miKMRemoveStationTag.Enabled = true;
                            miKMRemoveStationTag.Visible = true;

                            miKMAddStationTag.Enabled = false;
                            miKMAddStationTag.Visible = false;
                        }
                        else
                        {
                            miKMRemoveStationTag.Enabled = false;
                            miKMRemoveStationTag.Visible = false;

                            miKMAddStationTag.Enabled = true;
                            miKMAddStationTag.Visible = true;
                        }
                    }
                    else
                    {
                        miKMAddStationTag.Enabled = false;
                        miKMAddStationTag.Visible = false;

                        miKMRemoveStationTag.Enabled = false;
                        miKMRemoveStationTag.Visible = false;
                    }

                    // Deleting a single station is offered on every PUNKT node, independent of
                    // both the marking and the multi-construction flags.
                    miKMDeleteStation.Enabled = true;
                    miKMDeleteStation.Visible = true;

                    // PUNKT is the only node type for which this handler shows the create-horizon
                    // item.
                    miKMCreateHor.Visible = true;


                    // This is the same multi-construction block as in the NST branch, so the bulk
                    // items appear on PUNKT nodes as well as on NST nodes.
                    if (isMultiConstructionEnabled)
                    {
                        miKMSeperator1.Visible = true;
                        miKMSeperator2.Visible = true;

                        miKMCheckAlleStationen.Enabled = true;
                        miKMCheckAlleStationen.Visible = true;

                        miKMSelectStationSections.Enabled = true;
                        miKMSelectStationSections.Visible = true;

                        miKMUnCheckAlleStationen.Enabled = true;
                        miKMUnCheckAlleStationen.Visible = true;

                        miKMCheckSwitch.Enabled = true;
                        miKMCheckSwitch.Visible = true;

                        miKMCheckSaveAs.Enabled = true;
                        miKMCheckSaveAs.Visible = true;

                        miKMCheckLoad.Enabled = true;
                        miKMCheckLoad.Visible = true;

                        miKMPointPosition.Enabled = true;
                        miKMPointPosition.Visible = true;

                        miKMExpandSelectedStations.Enabled = true;
                        miKMExpandSelectedStations.Visible = true;

                        // This is the same checked-station count test as in the NST branch. With
                        // no stations checked, the multi-delete item and its separator stay
                        // hidden.
                        if (getCheckedStationsTreeView().Count > 0)
                        {
                            miKMDeleteMultipleStations.Enabled = true;
                            toolStripMenuItemSeperatorStationenLoeschen.Visible = true;
                            miKMDeleteMultipleStations.Visible = true;
                        }
                        else
                        {
                            miKMDeleteMultipleStations.Enabled = false;
                            toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                            miKMDeleteMultipleStations.Visible = false;
                        }

                        miKMSelectStationsMouse.Visible = true;
                        miKMSelectStationsMouse.Enabled = true;
                    }
                    else
                    {
                        miKMSeperator1.Visible = false;
                        miKMSeperator2.Visible = false;

                        miKMCheckAlleStationen.Enabled = false;
                        miKMCheckAlleStationen.Visible = false;

                        miKMSelectStationSections.Enabled = false;
                        miKMSelectStationSections.Visible = false;

                        miKMUnCheckAlleStationen.Enabled = false;
                        miKMUnCheckAlleStationen.Visible = false;

                        miKMCheckSwitch.Enabled = false;
                        miKMCheckSwitch.Visible = false;

                        miKMCheckSaveAs.Enabled = false;
                        miKMCheckSaveAs.Visible = false;

                        miKMCheckLoad.Enabled = false;
                        miKMCheckLoad.Visible = false;

                        miKMPointPosition.Enabled = false;
                        miKMPointPosition.Visible = false;

                        miKMExpandSelectedStations.Enabled = false;
                        miKMExpandSelectedStations.Visible = false;

                        miKMDeleteMultipleStations.Enabled = false;
                        toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                        miKMDeleteMultipleStations.Visible = false;

                        miKMSelectStationsMouse.Visible = false;
                        miKMSelectStationsMouse.Enabled = false;
                    }

                    // Minimising stations is shown on PUNKT nodes regardless of the
                    // multi-construction flag, matching the NST branch.
                    miKMMinimizeStations.Enabled = true;
                    miKMMinimizeStations.Visible = true;

                    miKMDelHor.Visible = false;
                    miKMDelHor.Enabled = false;

                    miKMRenameHor.Visible = false;
                    miKMRenameHor.Enabled = false;

                    miKMShiftHor.Visible = false;
                    miKMShiftHor.Enabled = false;

                    miKMCopyHor.Visible = false;
                    miKMCopyHor.Enabled = false;

                    miKMShiftPoints.Enabled = false;
                    miKMShiftPoints.Visible = false;

                    miKMRenamePoints.Visible = false;
                    miKMRenamePoints.Enabled = false;

                    miKurvenbandNeuEinlesen.Visible = false;
                    miKurvenbandNeuEinlesen.Enabled = false;

                }

                //for static geographs a possibility for reading in new kurvenband though the context menu exists
                else if (getNodeType(tvNode) == nameof(enStationsMenu.GEO))
                {
                    // GEO nodes get none of the axis, station or horizon actions. The only item
                    // that can appear is miKurvenbandNeuEinlesen, which is decided from the result
                    // file further down.
                    miKMNewAxis.Visible = false;
                    miKMNewAxis.Enabled = false;

                    miKMDelAxis.Visible = false;
                    miKMDelAxis.Enabled = false;

                    miKMRenameAxis.Visible = false;
                    miKMRenameAxis.Enabled = false;

                    miKMNewStation.Enabled = false;
                    miKMNewStation.Visible = false;

                    miKMCopyStation.Enabled = false;
                    miKMCopyStation.Visible = false;

                    miKMAddStationTag.Enabled = false;
                    miKMAddStationTag.Visible = false;

                    miKMRemoveStationTag.Enabled = false;
                    miKMRemoveStationTag.Visible = false;

                    miKMDeleteStation.Enabled = false;
                    miKMDeleteStation.Visible = false;

                    miKMCreateHor.Visible = false;

                    miKMCheckAlleStationen.Enabled = false;
                    miKMCheckAlleStationen.Visible = false;

                    miKMSelectStationSections.Enabled = false;
                    miKMSelectStationSections.Visible = false;

                    miKMCheckSwitch.Enabled = false;
                    miKMCheckSwitch.Visible = false;

                    miKMCheckSaveAs.Enabled = false;
                    miKMCheckSaveAs.Visible = false;

                    miKMUnCheckAlleStationen.Enabled = false;
                    miKMUnCheckAlleStationen.Visible = false;

                    miKMCheckLoad.Enabled = false;
                    miKMCheckLoad.Visible = false;

                    miKMPointPosition.Enabled = false;
                    miKMPointPosition.Visible = false;

                    miKMMinimizeStations.Enabled = false;
                    miKMMinimizeStations.Visible = false;

                    miKMExpandSelectedStations.Enabled = false;
                    miKMExpandSelectedStations.Visible = false;

                    miKMDeleteMultipleStations.Enabled = false;
                    toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                    miKMDeleteMultipleStations.Visible = false;

                    miKMSeperator1.Visible = false;
                    miKMSeperator2.Visible = false;

                    miKMDelHor.Visible = false;
                    miKMDelHor.Enabled = false;

                    miKMRenameHor.Visible = false;
                    miKMRenameHor.Enabled = false;

                    miKMShiftHor.Visible = false;
                    miKMShiftHor.Enabled = false;

                    miKMCopyHor.Visible = false;
                    miKMCopyHor.Enabled = false;

                    miKMShiftPoints.Enabled = false;
                    miKMShiftPoints.Visible = false;

                    miKMRenamePoints.Visible = false;
                    miKMRenamePoints.Enabled = false;

                    miKMSelectStationsMouse.Visible = false;
                    miKMSelectStationsMouse.Enabled = false;

                    //Ein neuses Kurvenband ist nur dann einzulesen wenn ein Ergebnisprojekt existiert
                    if (File.Exists(ActProjectDirName + @"\Results.xml"))
                    {
                        // The result file is parsed into a fresh DataSet on every right-click of a
                        // GEO node, with nothing cached between clicks, so a changed Results.xml
                        // is seen the next time the menu opens. A file that exists but is not
                        // valid XML makes ReadXml throw out of this handler.
                        DataSet dsResult = new DataSet();
                        XmlReadMode mode = dsResult.ReadXml(ActProjectDirName + @"\Results.xml");

                        //ein neues Kurvenband ist nur dann einzulesen, wenn es neuere Versionen des aktuell verwendeteten Kurvenbandes gibt
                        DataView dvResultsUrvenband = new DataView(dsResult.Tables[cResultsKurvenband]);
                        // dvKurvenband reads the project's own ds table and keeps only rows whose
                        // ID equals actSelectedAxisID. This handler reads that field but does not
                        // set it.
                        DataView dvKurvenband = new DataView(ds.Tables[cKurvenband]);
                        dvKurvenband.RowFilter = $"{ProjectXmlReader.ID} = '{actSelectedAxisID}'";

                        // With no matching row there is no name to look up in the results, so the
                        // reload item is hidden.
                        if (dvKurvenband.Count == 0)
                        {
                            miKurvenbandNeuEinlesen.Visible = false;
                            miKurvenbandNeuEinlesen.Enabled = false;
                            // This return also bypasses the SelectedNode assignment at the end of
                            // the handler, so the GEO node is not selected on this path.
                            return;
                        }
                        //es kann mehrere Versionen des aktuell verwendeteten Kurvenbandes geben, diese Versionen sind in dem Filter von "dvResultKurvenband" geregelt
                        dvResultsUrvenband.RowFilter = $"{ProjectResultXmlReader.Name} = '{dvKurvenband[0][ProjectXmlReader.Name]?.ToString().Replace("'", "''")}'";

                        // The name filter just above doubles every single quote, because RowFilter
                        // string literals are delimited by '; a name Band'A becomes 'Band''A'. The
                        // item is shown only when more than one result row carries that name: with
                        // 3 rows it appears, with 1 or 0 it stays hidden.
                        if (dvResultsUrvenband.Count > 1)
                        {
                            miKurvenbandNeuEinlesen.Visible = true;
                            miKurvenbandNeuEinlesen.Enabled = true;
                        }
                        else
                        {
                            miKurvenbandNeuEinlesen.Visible = false;
                            miKurvenbandNeuEinlesen.Enabled = false;
                        }
                    }
                    else
                    {
                        // Without a Results.xml file in ActProjectDirName the reload item is not
                        // offered for any GEO node.
                        miKurvenbandNeuEinlesen.Visible = false;
                        miKurvenbandNeuEinlesen.Enabled = false;
                    }
                }

                else
                {
                    // Any node type not matched above hides the axis, station and horizon items
                    // handled in this branch.
                    miKMNewAxis.Visible = false;
                    miKMNewAxis.Enabled = false;

                    miKMDelAxis.Visible = false;
                    miKMDelAxis.Enabled = false;

                    miKMRenameAxis.Visible = false;
                    miKMRenameAxis.Enabled = false;

                    miKMNewStation.Enabled = false;
                    miKMNewStation.Visible = false;

                    miKMCopyStation.Enabled = false;
                    miKMCopyStation.Visible = false;

                    miKMAddStationTag.Enabled = false;
                    miKMAddStationTag.Visible = false;

                    miKMRemoveStationTag.Enabled = false;
                    miKMRemoveStationTag.Visible = false;

                    miKMDeleteStation.Enabled = false;
                    miKMDeleteStation.Visible = false;

                    miKMCreateHor.Visible = false;

                    miKMCheckAlleStationen.Enabled = false;
                    miKMCheckAlleStationen.Visible = false;

                    miKMSelectStationSections.Enabled = false;
                    miKMSelectStationSections.Visible = false;

                    miKMUnCheckAlleStationen.Enabled = false;
                    miKMUnCheckAlleStationen.Visible = false;

                    miKMCheckSwitch.Enabled = false;
                    miKMCheckSwitch.Visible = false;

                    miKMCheckSaveAs.Enabled = false;
                    miKMCheckSaveAs.Visible = false;

                    miKMCheckLoad.Enabled = false;
                    miKMCheckLoad.Visible = false;

                    miKMPointPosition.Enabled = false;
                    miKMPointPosition.Visible = false;

                    miKMMinimizeStations.Enabled = false;
                    miKMMinimizeStations.Visible = false;

                    miKMExpandSelectedStations.Enabled = false;
                    miKMExpandSelectedStations.Visible = false;

                    miKMDeleteMultipleStations.Enabled = false;
                    toolStripMenuItemSeperatorStationenLoeschen.Visible = false;
                    miKMDeleteMultipleStations.Visible = false;

                    miKMSeperator1.Visible = false;
                    miKMSeperator2.Visible = false;

                    miKMDelHor.Visible = false;
                    miKMDelHor.Enabled = false;

                    miKMRenameHor.Visible = false;
                    miKMRenameHor.Enabled = false;

                    miKMShiftHor.Visible = false;
                    miKMShiftHor.Enabled = false;

                    miKMCopyHor.Visible = false;
                    miKMCopyHor.Enabled = false;

                    miKMShiftPoints.Enabled = false;
                    miKMShiftPoints.Visible = false;

                    miKMRenamePoints.Visible = false;
                    miKMRenamePoints.Enabled = false;

                    miKMSelectStationsMouse.Visible = false;
                    miKMSelectStationsMouse.Enabled = false;
                }
                // This is reached after every branch except the early returns, so a right-click
                // moves the selection just as a left-click would; for HOR nodes it repeats the
                // assignment made at the start of that branch. Assigning SelectedNode raises the
                // TreeView's select events when the selection changes, so select handlers on
                // tvQuerprofil also run on right-clicks.
                this.tvQuerprofil.SelectedNode = tvNode;
            }
        }

        /// <summary>
        /// Applies two enable masks. Each character of enableStringFDToolStrip drives the tool
        /// strip item at the same position, and each character of enableStringFD drives the control
        /// at the same position in fdControlArrayAdvanced. '1' enables, '0' disables, '|' is a
        /// separator that takes no position, and any other character takes a position but leaves
        /// that element unchanged. The arrays are passed by ref, but only their elements are
        /// written. The strings are local copies, so removing separators does not change the
        /// caller's strings.
        /// </summary>
        private void enableControlsFDAdvanced(string enableStringFDToolStrip, string enableStringFD,
            ref System.Windows.Forms.ToolStripItem[] fdControlArrayToolStrip, ref System.Windows.Forms.Control[] fdControlArrayAdvanced)
        {
            // Example: "10|1" enables item 0 and disables item 1. At i=2 the loop finds '|',
            // shrinks the string to "101" and steps i back to 1, so i++ lands on 2 again and item
            // 2 is enabled.
            for (int i = 0; i < enableStringFDToolStrip.Length; i++)
            {
                char cchar = enableStringFDToolStrip[i];
                // A null mask throws at the Length check in the loop condition; an empty mask
                // changes nothing.
                if (cchar == '|')
                {
                    // Removing the separator shifts later characters one place to the left, so
                    // string index i keeps matching array index i. The shorter string also lowers
                    // Length, which keeps the loop bound right.
                    enableStringFDToolStrip = enableStringFDToolStrip.Remove(i, 1);
                    // Without this decrement, the character moved into position i would be
                    // skipped. A run such as "||" is handled the same way, with one removal per
                    // pass.
                    i--;
                    continue;
                }

                // The mask may be shorter than the array, in which case trailing elements keep
                // their state. It must not have more non-separator characters than the array has
                // elements, or indexing throws IndexOutOfRangeException.
                if (cchar == '1')
                {
                    fdControlArrayToolStrip[i].Enabled = true;
                }
                else if (cchar == '0')
                {
                    fdControlArrayToolStrip[i].Enabled = false;
                }
            }

            // The second mask follows the same rules on its own array. The two masks are
            // independent, so one can be empty while the other is not.
            for (int i = 0; i < enableStringFD.Length; i++)
            {
                char cchar = enableStringFD[i];
                if (cchar == '|')
                {
                    enableStringFD = enableStringFD.Remove(i, 1);
                    i--;
                    continue;
                }

                if (cchar == '1')
                {
                    fdControlArrayAdvanced[i].Enabled = true;
                }
                else if (cchar == '0')
                {
                    fdControlArrayAdvanced[i].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same algorithm as enableControlsFDAdvanced, applied to fdControlArraySimple instead; a
        /// change to the parsing rules has to be made in both methods.
        /// </summary>
        private void enableControlsFDSimple(string enableStringFDToolStrip, string enableStringFD, ref System.Windows.Forms.ToolStripItem[] fdControlArrayToolStrip, ref System.Windows.Forms.Control[] fdControlArraySimple)
        {
            // Positions in enableStringFDToolStrip count only non-separator characters. An empty
            // string leaves every tool strip item as it is.
            for (int i = 0; i < enableStringFDToolStrip.Length; i++)
            {
                char cchar = enableStringFDToolStrip[i];
                if (cchar == '|')
                {
                    enableStringFDToolStrip = enableStringFDToolStrip.Remove(i, 1);
                    i--;
                    continue;
                }

                if (cchar == '1')
                {
                    fdControlArrayToolStrip[i].Enabled = true;
                }
                else if (cchar == '0')
                {
                    fdControlArrayToolStrip[i].Enabled = false;
                }
            }

            // Example: "1|0|1" is reduced step by step to "101" and addresses elements 0, 1 and 2
            // of fdControlArraySimple, enabling the first and last and disabling the middle one.
            for (int i = 0; i < enableStringFD.Length; i++)
            {
                char cchar = enableStringFD[i];
                if (cchar == '|')
                {
                    enableStringFD = enableStringFD.Remove(i, 1);
                    i--;
                    continue;
                }

                // Only '1' and '0' write Enabled. A character such as 'x' still occupies a
                // position, which leaves that one control untouched while later positions keep
                // their alignment.
                if (cchar == '1')
                {
                    fdControlArraySimple[i].Enabled = true;
                }
                else if (cchar == '0')
                {
                    fdControlArraySimple[i].Enabled = false;
                }
            }
        }
    }
}
