using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using System.Reflection.Emit;
using fenreNo;
using System.Text.RegularExpressions;
using braleMex;
using zendaZa;




namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : Form
    {

        #region Construction methods

        /// <summary>
        /// Starts the vertical machine control dialog. An additional refence point can be chosen as datum
        /// </summary>
        private void constVerticalMM()
        {
            // A running construction dialog is closed first so only one construction is active at
            // a time.
            if (IsConstructing)
            {
                closeActiveConstructionDialog(false);
            }
            isConstructing = true;
            constructionString = "constVerticalMM";

            //Start normally, if there is no macro being recorded at the moment or if a new macro is recorded
            if (!isRecordingMacro || (isRecordingMacro && isFirstRecCommand))
            {

                #region Adjust visibility of controls
                setMessage(false, true, "", "", false);
                #endregion

                CVerticalMM.CallFunction(null, "");
            }

            //Recalculate calculations, if macro is being recorded
            if (isRecordingMacro && !isFirstRecCommand)
            {
                // While a macro is being recorded after its first command, the stored reference
                // point and horizon are reused instead of asking the user again.
                CVerticalMM.CallFunction(actRecRefPoint, actRecRefHorizonName);

                setMessage(false, true, "", "", false);
            }
        }

        /// <summary>
        /// Starts the function for offseting all points in the current horizon about a given vector
        /// </summary>
        private void constCopy()
        {
            if (IsConstructing)
            {
                closeActiveConstructionDialog(false);
            }
            // The instance is created for its side effects on this form; the dialog itself is
            // started through the static CallFunction.
            CCopy cCopy = new CCopy(this);
            isConstructing = true;
            constructionString = "constCopy";

            //Start normally, if there is no macro being recorded at the moment or if a new macro is recorded
            if (!isRecordingMacro || (isRecordingMacro && isFirstRecCommand))
            {

                setMessage(false, true, "", "", false);

                CCopy.CallFunction(null);
            }
        }

        /// <summary>
        /// Starts the clearance calculation, which will construct a parallel horizon at a given clearance profile based on empirical facts. 
        /// </summary>
        private void constParallel()
        {
            // A parallel horizon needs at least two points in the selected horizon; with fewer,
            // the dialog is not opened and any running construction stays active.
            DataTable dtPointStockPoints = createFilteredSortedDataTable("COORD", "Index=" + actSelectedHorizonID, "UNIQUEID", "", null);
            if (dtPointStockPoints.Rows.Count < 2)
            {
                MessageBox.Show("The selected horizon has too few points for a parallel construction.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataRow rpAct = ds.Tables["COORD"].Rows.Find(actSelectedHorizonID);
            // All horizons of the same station are handed to the parallel dialog, not just the
            // selected one.
            DataTable dtPointStockStationPoints = createFilteredSortedDataTable("COORD", "Station=" + rpAct["Station"].ToString(), "NAME", "", null);

            if (IsConstructing)
            {
                closeActiveConstructionDialog(false);
            }
            setMessage(false, true, "Please wait...", "", false);

            string actSelectedAxisName = "";
            // When a horizon node is selected, its parent node's text is used as the name;
            // otherwise the selected node's own text is taken.
            if (getNodeType(tvQuerprofil.SelectedNode) == "COORD")
            {
                actSelectedAxisName = tvQuerprofil.SelectedNode.Parent.Text;
            }
            else
            {
                actSelectedAxisName = tvQuerprofil.SelectedNode.Text;
            }
            par = new CParallele(this, dtPointStockStationPoints, actSelectedAxisName);
            isConstructing = true;
            constructionString = "constParallel";
            par.Show();


        }
        #endregion


        #region Customized functions

        /// <summary>
        /// Updates all additional horizons (saved as ID and station name).
        /// </summary>
        public void updateWorldHorizonDraw()
        {
            ds = tabV.ActualDataSet;
            string selHorizonID = actSelectedHorizonID;
            bool isSimpleHighlightingAllowed = true;
            // An empty point array draws no additional points beyond the horizons.
            object[] additionalPoints = new GeometrieManager.GeoPoint[0];
            drawGraphics(selHorizonID, isSimpleHighlightingAllowed, additionalPoints);
        }

        /// <summary>
        /// Creates a new horizon in the actual opened data base, sets actual selection parameters from newly created horizon. 
        /// The function can be called in three different instances: instance 1 which calls the function from the query profile in the
        /// plan menu, instance 2 which calls the function from an already drawn axis, and instance 3 which calls the function from 
        /// the XML-Explorer. The user is asked if the new horizon really should be added.
        /// </summary>
        /// <param name="callingInstance">Calling instance number (1 - 3)</param>
        /// <param name="statID">ID of station</param>
        /// <param name="stName">Name of station</param>
        /// <param name="horizonName">Name of horizon to be added</param>
        /// <param name="nPoints">PointF-Array which holds pairs of coordinates which should be saved/stored in the new horizon. These points will be added, after
        /// the new horizon is selected.</param>
        /// <param name="showMessageBox">If true, then a message box will be displayed before performing the adding</param>
        /// <param name="callTreeRefresh">If true, the (Query profile) treeview is refreshed</param>
        /// <returns>true if horizon could be added, false if not</returns>
        public bool createHorizon(int callingInstance, string statID, string stName, string horizonName, PointF[] nPoints, bool showMessageBox, bool callTreeRefresh)
        {

            #region Setting init values
            bool isValid = true;
            bool isPerforming = false;
            // createMode stays -1 when no dialog is shown; -1 falls through to the last branch,
            // which creates the horizon in all stations of the axis.
            int createMode = -1;

            if (callingInstance == 1)
            {
                actSelectedStationID = statID;
                actSelectedStationName = stName;
                cbToolbarHorizon.Text = horizonName;

            }
            else if (callingInstance == 2)
            {
                // Station containers are linked to their axis by ATTRIBUTE1 holding "parent-" plus
                // the axis ID; the first container whose name equals stName becomes the selected
                // station.
                DataTable dt1 = createFilteredSortedDataTable("CONTAINER", "ATTRIBUTE1=parent-" + actSelectedAxisID, "CONTAINERNAME", "", null);
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    if (dt1.Rows[i]["CONTAINERNAME"].ToString() == stName)
                    {
                        actSelectedStationID = dt1.Rows[i]["ID"].ToString();
                        break;
                    }
                }
                actSelectedStationName = stName;
                cbToolbarHorizon.Text = horizonName;
            }
            #endregion


            #region Test if horizon already exists and if user really wants to insert it

            string addHorizonName = "";
            string actSelectedStationNew = "";
            string newHorizonID = "";
            DataTable dtActSpecItems = null;

            //either test actHorizon or preset horizon points are valid
            if (callingInstance != 3)
            {
                // Horizon names shown in the toolbar may end with a "(Z=...)" height part;
                // everything from it on is dropped so only the plain name is compared, e.g. "Top
                // (Z=12.3)" becomes "Top".
                int pos = cbToolbarHorizon.Text.IndexOf("(Z=", 0);
                if (pos != -1)
                {
                    addHorizonName = cbToolbarHorizon.Text.Substring(0, pos).Trim();
                }
                else
                {
                    addHorizonName = cbToolbarHorizon.Text;
                }

                dtActSpecItems = createFilteredSortedDataTable("COORD", "Station=" + actSelectedStationID, "UNIQUEID", "", null);
                actSelectedStationNew = ds.Tables["CONTAINER"].Rows.Find(actSelectedStationID)["CONTAINERNAME"].ToString();
                // A horizon whose name already exists in the selected station makes the whole call
                // return false without showing any dialog.
                for (int i = 0; i < dtActSpecItems.Rows.Count; i++)
                {
                    if (dtActSpecItems.Rows[i]["Description"].ToString() == addHorizonName)
                    {
                        isValid = false;
                        break;
                    }
                }
            }
            else
            {
                // When called from the XML explorer the duplicate test is skipped; duplicates are
                // still avoided later per station in the create modes.
                isValid = true;
            }
            #endregion

            if (isValid)
            {
                #region Ask if user really wants to insert the horizon
                //if calling from xml explorer, station coords have probably changed, so query has to be performed here
                if (callingInstance == 3)
                {
                    actSelectedStationNew = stName;
                    AddHorizonDialogMenu dlgMenu = new AddHorizonDialogMenu(statID);
                    DialogResult r = dlgMenu.ShowDialog();
                    if (!dlgMenu.IsCancelled)
                    {
                        addHorizonSelection = dlgMenu.AddHorizonSelection;
                        createMode = dlgMenu.SelectedCreateMode;
                        addHorizonName = dlgMenu.HorizonName;
                        int pos = addHorizonName.IndexOf("(Z=", 0);
                        if (pos != -1)
                        {
                            addHorizonName = addHorizonName.Substring(0, pos).Trim();
                        }
                        isPerforming = true;
                    }
                    else
                    {
                        isPerforming = false;
                    }
                }
                else
                {
                    if (showMessageBox)
                    {
                        AddHorizonDialog dlg = new AddHorizonDialog(addHorizonName, addHorizonSelection, this, false);
                        DialogResult r = dlg.ShowDialog();
                        if (!dlg.IsCancelled)
                        {
                            addHorizonSelection = dlg.AddHorizonSelection;
                            createMode = dlg.SelectedCreateMode;
                            isPerforming = true;
                        }
                        else
                        {
                            isPerforming = false;
                        }
                    }
                    else
                    {
                        isPerforming = true;
                    }
                }
                #endregion

                if (isPerforming)
                {

                    string parent = "";
                    List<SurfaceTool.namedGeopoint> arrPoints = new List<SurfaceTool.namedGeopoint>();
                    TreeNode tn = new TreeNode();

                    #region Insert horizon in Datenbank for only one station:  hier: createMode == 0
                    if (createMode == 0)
                    {

                        //first use the only station, for which the horizon will be inserted
                        if (tabV.isItemExistingInParent("COORD", "Description", addHorizonName, "Station", actSelectedStationID, "UNIQUEID") == "")
                        {
                            //first insert the specItem in database (may not be uniqueID), then perhaps insert coords
                            newHorizonID = tabV.insertHorizonToDataSet(addHorizonName, actSelectedStationID);
                            if (getNodeType(tvQuerprofil.SelectedNode) == "COORD")
                            {
                                parent = tvQuerprofil.SelectedNode.Parent.Text;
                            }
                            else
                            {
                                parent = tvQuerprofil.SelectedNode.Text;
                            }

                            tn = addNodeToTreeView(ActSelectedAxisName + "|" + parent, new string[] { ActSelectedAxisName, parent, addHorizonName, newHorizonID }, "COORD");
                        }

                        //fill up the arrays for points (if given from outside) at first position
                        if (callingInstance >= 1 && newHorizonID != "")
                        {
                            for (int i = 0; i < nPoints.Length; i++)
                            {
                                arrPoints.Add(new SurfaceTool.namedGeopoint("", nPoints[i].X, nPoints[i].Y, ""));
                            }
                            // Points are only inserted when a new horizon ID was created in
                            // this station.
                            TabV.insertPointsToNewHorizonDataset(newHorizonID, arrPoints);

                            renameEmptyPointMeanings(actSelectedStationID, addHorizonName);
                            tn.ForeColor = Color.Black;
                        }
                    }
                    #endregion

                    #region Insert horizon in Datenbank for all checked stations: here createMode == 1
                    //or for all stations, which are checked: now createMode == 1
                    else if (createMode == 1)
                    {
                        bool horizonExistant = false;
                        ArrayList al = getCheckedStationsTreeView();
                        // The list alternates station name and station ID, so al[i] is used for
                        // the tree path and al[i + 1] for the data set.
                        for (int i = 0; i < al.Count; i += 2)
                        {
                            dtActSpecItems = createFilteredSortedDataTable("COORD", "Station=" + al[i + 1].ToString(), "UNIQUEID", "", null);
                            horizonExistant = false;
                            for (int j = 0; j < dtActSpecItems.Rows.Count; j++)
                            {
                                if (dtActSpecItems.Rows[j]["Description"].ToString() == addHorizonName)
                                {
                                    horizonExistant = true;
                                    break;
                                }
                            }
                            //only insert horizon in Datenbank if not existing
                            if (!horizonExistant)
                            {
                                //first insert the specItem in Datenbank (may not be uniqueID), then perhaps insert coords
                                newHorizonID = tabV.insertHorizonToDataSet(addHorizonName, al[i + 1].ToString());
                                tn = addNodeToTreeView(ActSelectedAxisName + "|" + al[i].ToString(), new string[] { ActSelectedAxisName, al[i].ToString(), addHorizonName, newHorizonID }, "COORD");


                                // arrPoints is cleared for each station, so every station gets
                                // only the preset points.
                                if (callingInstance > 0)
                                {
                                    arrPoints.Clear();
                                    for (int j = 0; j < nPoints.Length; j++)
                                    {
                                        arrPoints.Add(new SurfaceTool.namedGeopoint("", nPoints[j].X, nPoints[j].Y, ""));
                                    }
                                    TabV.insertPointsToNewHorizonDataset(newHorizonID, arrPoints);
                                    renameEmptyPointMeanings(al[i + 1].ToString(), addHorizonName);

                                    tn.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    #endregion


                    #region Insert horizon in Datenbank for all stations with same name: here createMode == 2
                    else
                    {
                        bool horizonExistant = false;
                        // Nodes.Find returns an empty array if no node has the axis name, and
                        // actNodeAxis[0] then throws.
                        TreeNode[] actNodeAxis = tvQuerprofil.Nodes.Find(actSelectedAxisName, true);
                        DataTable dt1 = createFilteredSortedDataTable("CONTAINER", "ATTRIBUTE1=parent-" + actSelectedAxisID, "CONTAINERNAME", "", null);
                        // Stations are read from the fifth child node of the axis node, while
                        // their IDs are taken from dt1 at the same index; this relies on both
                        // lists having the same order and count.
                        for (int i = 0; i < actNodeAxis[0].Nodes[4].Nodes.Count; i++)
                        {
                            dtActSpecItems = createFilteredSortedDataTable("COORD", "Station=" + getNodeVal(actNodeAxis[0].Nodes[4].Nodes[i]), "UNIQUEID", "", null);
                            horizonExistant = false;
                            for (int j = 0; j < dtActSpecItems.Rows.Count; j++)
                            {
                                //if horizon exists already for the actual station: do not insert horizon!
                                if (dtActSpecItems.Rows[j]["Description"].ToString() == addHorizonName)
                                {
                                    horizonExistant = true;
                                    break;
                                }
                            }
                            //only insert horizon in Datenbank if not existant in coresponding station
                            if (!horizonExistant)
                            {
                                //first insert the specItem in Datenbank (may not be uniqueID), then perhaps insert coords
                                newHorizonID = tabV.insertHorizonToDataSet(addHorizonName, dt1.Rows[i]["ID"].ToString());
                                tn = addNodeToTreeView(ActSelectedAxisName + "|" + actNodeAxis[0].Nodes[4].Nodes[i].Text, new string[] { ActSelectedAxisName, actNodeAxis[0].Nodes[4].Nodes[i].Text, addHorizonName, newHorizonID }, "COORD");
                                if (callingInstance > 0)
                                {
                                    arrPoints.Clear();
                                    //fill up the arrays for coords (if given from outside) at first position
                                    for (int j = 0; j < nPoints.Length; j++)
                                    {
                                        arrPoints.Add(new SurfaceTool.namedGeopoint("", nPoints[j].X, nPoints[j].Y, ""));
                                    }
                                    TabV.insertPointsToNewHorizonDataset(newHorizonID, arrPoints);
                                    renameEmptyPointMeanings(dt1.Rows[i]["ID"].ToString(), addHorizonName);

                                    tn.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    #endregion

                    // The XML file is written once after all stations are processed, so a failure
                    // earlier in the loops leaves the file unchanged.
                    storeXMLFile();


                    // The new horizon is checked by name, so it becomes checked in every station
                    // where a horizon of that name exists.
                    setCheckedHorizonItems(new List<string>() { addHorizonName }, false);
                    bool bolPointFocus = tvQuerprofil.Focus();
                    // actSelectedStationNew is formatted to three decimals when it is numeric; for
                    // calling instance 3 it is the stName argument, otherwise the CONTAINERNAME of
                    // the selected station.
                    String formattedStation = formatStationName(actSelectedStationNew);
                    String strMessage = formattedStation + " : " + addHorizonName;

                }
            }
            IsSurfaceCalculated = false;
            return isPerforming;
        }

        /// <summary>
        /// Creates new Station in the vertical order starting at the indicated station with the name
        /// </summary>
        /// <param name="ActAxis"></param>
        /// <param name="StationNames"></param>
        /// 
        public void createStation(string actAxisname, ArrayList stationNames)
        {
            TabV.insertStationRangeToDataSet(actAxisname, stationNames);
            storeXMLFile();
        }


        /// <summary>
        /// Deletes the horizon "horizonID" from the connected data base and its parent, if it is the parent of all other
        /// related horizons. Related horizons maybe created using the "Ctrlkey"+"V" and "Ctrlkey"+"T" functionality
        /// </summary>
        /// <param name="showMessageBox">Indicates, if the user has to confirm the deletion</param>
        /// <param name="callTreeRefresh">Indicates, if the corresponding tree view control has to bee refreshed</param>
        /// <param name="horizonID">No of the horizon to be deleted</param>
        /// <param name="isMultiConstruction">Indicates if horizon is in a multiconstruction (i.e. is one of a number of related horizons with same name, which can be selected as a complex set)</param>
        /// <param name="isFirstHorizon">Indicates if horizon is the first (i.e. parent)</param>
        /// <returns>true if horizon was deleted, false otherwise</returns>
        public bool deleteSelHorizon(bool showMessageBox, bool callTreeRefresh, string horizonID, bool isMultiConstruction, bool isFirstHorizon)
        {
            bool deletedHorizon = false;

            try
            {
                DataRow rdel = ds.Tables["COORD"].Rows.Find(horizonID);
                string name = rdel["Description"].ToString();
                string container = rdel["Station"].ToString();
                string containerName = ds.Tables["CONTAINER"].Rows.Find(container)["CONTAINERNAME"].ToString();

                if (showMessageBox)
                {
                    string messageBoxText = "";
                    if (isMultiConstruction)
                    {
                        messageBoxText = "Do you really want to delete horizon " + name + " in all related stations?";
                    }
                    else
                    {
                        messageBoxText = "Do you really want to delete horizon " + name + "?";
                    }

                    // When several related horizons are deleted in a row, only the first one asks
                    // for confirmation; the others are deleted without a prompt.
                    if (isFirstHorizon)
                    {
                        if (MessageBox.Show(messageBoxText, "Delete horizon(s)", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            deletedHorizon = true;
                        }
                        else
                        {
                            deletedHorizon = false;
                        }
                    }
                    else
                    {
                        deletedHorizon = true;
                    }
                }
                else
                {
                    deletedHorizon = true;
                }

                //check if the user really wants to delete the horizon
                if (deletedHorizon)
                {
                    // Pending window messages are processed before deleting, so the closed
                    // confirmation box is repainted away first.
                    Application.DoEvents();
                    tabV.deleteHorizonFromDataSet(horizonID);
                    actSelectedHorizonName = name;
                    IsSurfaceCalculated = false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error when deleting selected horizon!");
            }
            return deletedHorizon;
        }

        public string AdjustPath(string fileName)
        {
            // Removes a trailing counter of one to four digits in brackets, e.g. "Plan(12)"
            // becomes "Plan"; "Plan(12345)" and a counter not at the end stay unchanged.
            string pattern = "\\([0-9]{1,4}\\)$";
            return Regex.Replace(fileName, pattern, string.Empty);
        }

        private static string formatStationName(string stationName)
        {
            string name = stationName;
            int posAdjusted = name.IndexOf("(adjusted)");
            if (posAdjusted != -1)
            {
                name = name.Substring(0, posAdjusted);
            }
            double value;
            if (double.TryParse(name, out value))
            {
                return String.Format("{0:0.000}", value);
            }
            return stationName;
        }

        private bool deleteSelPoint(PointF pDel, bool isSerialConstructionAllowed)
        {
            bool deletedPoint = false;

            DataTable dtActHorizonItems = createFilteredSortedDataTable("PT", "Index=" + actSelectedHorizonID, "Reference", "", null);
            DataRow rpAct = ds.Tables["COORD"].Rows.Find(actSelectedHorizonID);
            string container = rpAct["Station"].ToString();
            string horizonName = rpAct["Description"].ToString();
            string containerName = ds.Tables["CONTAINER"].Rows.Find(container)["CONTAINERNAME"].ToString();
            string actID, actUID;
            string messagebox = "";
            string newStationID = "";
            string newID = "";
            int deleteFromNHorizons = 0;
            DataTable dt1 = new DataTable();
            ArrayList al = getCheckedStationsTreeView();
            for (int i = 0; i < dtActHorizonItems.Rows.Count; i++)
            {
                // The X and Y comparisons use exact float equality after parsing the stored text,
                // so only a point whose stored coordinates parse to exactly pDel matches; a
                // rounded or recomputed value finds nothing and the method returns false.
                if (float.Parse(dtActHorizonItems.Rows[i]["XCoord"].ToString()) == pDel.X)
                {
                    if (float.Parse(dtActHorizonItems.Rows[i]["YCoord"].ToString()) == pDel.Y)
                    {
                        actID = dtActHorizonItems.Rows[i]["UNIQUEID"].ToString();
                        actUID = dtActHorizonItems.Rows[i]["Reference"].ToString();
                        deleteFromNHorizons = 0;

                        if (isSerialConstructionAllowed)
                        {
                            // The checked-station list holds pairs: even index is the station
                            // display name, odd index is the station ID, hence the step of 2 and
                            // the use of j + 1 for the ID.
                            for (int j = 0; j < al.Count; j += 2)
                            {
                                // Only checked stations other than the current one are counted, so
                                // a list containing just the current station still deletes in this
                                // station alone.
                                if (al[j + 1].ToString() != ActSelectedStationID)
                                {
                                    deleteFromNHorizons++;
                                }
                            }
                        }

                        messagebox = "";
                        if (deleteFromNHorizons > 0)
                        {
                            if (dgPoints.Columns["Reference"].Visible)
                            {
                                messagebox = "Do you really want to delete horizon point no. " + dtActHorizonItems.Rows[i]["Reference"].ToString() + " in all related stations?";
                            }
                            else
                            {
                                messagebox = "Do you really want to delete horizon point " + dtActHorizonItems.Rows[i]["UNIQUEID"].ToString() + " in all related stations?";
                            }
                        }
                        else if (dgPoints.Columns["Reference"].Visible)
                        {
                            messagebox = "Do you really want to delete horizon point no. " + dtActHorizonItems.Rows[i]["Reference"].ToString() + "?";
                        }
                        else
                        {
                            messagebox = "Do you really want to delete horizon point " + dtActHorizonItems.Rows[i]["UNIQUEID"].ToString() + "?";
                        }



                        if (garvotorMessageBox.ShowMessage(messagebox, "Delete Point", new DialogResult[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Information, null) == DialogResult.Yes)
                        {
                            Application.DoEvents();
                            
                            if (deleteFromNHorizons > 0)
                            {
                                newStationID = "";
                                newID = "";
                                // When deleting across stations, the current station is included
                                // in this loop as well, because it is not skipped here; it is
                                // matched by horizon description like every other checked station.
                                for (int j = 0; j < al.Count; j += 2)
                                {
                                    // Station names may carry an "(adjusted)" suffix; it is cut
                                    // off before parsing so the name can be formatted to three
                                    // decimals, e.g. "12.5(adjusted)" becomes "12.500", which is
                                    // the form used in the tree path.
                                    int posAdjusted = al[j].ToString().IndexOf("(adjusted)");
                                    if (posAdjusted != -1)
                                    {
                                        containerName = String.Format("{0:0.000}", double.Parse(al[j].ToString().Substring(0, posAdjusted)));
                                    }
                                    else
                                    {
                                        containerName = String.Format("{0:0.000}", double.Parse(al[j].ToString()));
                                    }
                                    newStationID = al[j + 1].ToString();
                                    // The horizon in each other station is found by its
                                    // description, not its ID, so stations without a horizon of
                                    // that name are skipped by the row count check below.
                                    dt1 = createFilteredSortedDataTable("COORD", "Station=" + newStationID + "|Description=" + horizonName, "UNIQUEID", "", null);
                                    if (dt1.Rows.Count != 0)
                                    {
                                        newID = dt1.Rows[0]["UNIQUEID"].ToString();
                                        // The point row is read before deletion so its own
                                        // coordinates can be logged afterwards; once
                                        // deletePointFromDataSet runs, the row is gone.
                                        dtActHorizonItems = createFilteredSortedDataTable("PT", "Index=" + newID + "|UNIQUEID=" + actUID, "Reference", "", null);

                                        tabV.deletePointFromDataSet(newID, actUID, pDel.X.ToString(), pDel.Y.ToString());
                                        editNodeInTreeView(actSelectedAxisName + "|" + containerName + "|" + horizonName, "", "", "COORD");

                                        // The log entry is written only when the point with this
                                        // UID existed in that station's horizon; stations lacking
                                        // it are still passed to deletePointFromDataSet but leave
                                        // no log entry.
                                        if (dtActHorizonItems.Rows.Count > 0)
                                        {
                                            addNewConstructedPointToStock(newID, containerName, horizonName, actID, actUID, dtActHorizonItems.Rows[0]["XCoord"].ToString(), dtActHorizonItems.Rows[0]["YCoord"].ToString(), "Point deleted!", true);
                                        }
                                    }
                                }

                                // Only the last matched horizon is redrawn; newID keeps the value
                                // of the last station that had the horizon, or stays empty if none
                                // had it.
                                drawGraphics(newID, false);
                            }
                            else
                            {
                                Application.DoEvents();
                                tabV.deletePointFromDataSet(actSelectedHorizonID, actUID, pDel.X.ToString(), pDel.Y.ToString());

                                drawGraphics(actSelectedHorizonID, false);
                                addNewConstructedPointToStock(actSelectedHorizonID, formatStationName(actSelectedStationName), actSelectedHorizonName, actID, actUID, pDel.X.ToString(), pDel.Y.ToString(), "Point deleted!", false);
                            }

                            // Grid events are switched off while the file is stored so that grid
                            // refreshes caused by saving do not trigger edit handlers; they are
                            // switched back on afterwards.
                            useGridEvents = false;
                            deletedPoint = true;
                            storeXMLFile();
                            useGridEvents = true;

                            bool bolPointFocus = dgPoints.Focus();


                            // Only the first matching point is handled; whether the user confirms
                            // or declines, the loop ends here.
                            break;
                        }
                        else
                        {
                            deletedPoint = false;
                            break;
                        }
                    }
                }
            }
            // Draw attributes and focus are reset on every path, including when no point matched.
            resetDrawAttributes();
            bool bolPlanFocus = this.Focus();
            return deletedPoint;
        }
        #endregion //Customized functions
    }
}
