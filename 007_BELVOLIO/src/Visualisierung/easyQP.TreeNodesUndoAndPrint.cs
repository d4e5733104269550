/*
 * Maintains the cross-section tree view `tvQuerprofil`: it rebuilds, renames, re-sorts and colours
 * station and horizon nodes, shows checkboxes only on station nodes, and remembers which stations
 * are checked in `stationCheckList`. Nodes carry a Tag of a two-character type prefix plus an id;
 * `getNodeType` decodes the prefix and `getNodeVal` the id. Undo and redo of point edits use
 * `redoUndoList`, a flat list of triples: an "axis~station~horizon" key, an undo stack and a redo
 * stack. Each step moves a `CPoints` entry from one stack to the other and replays it through
 * `tabV`, then redraws and saves. The remaining methods open the print dialogs and build the
 * export data from `allStations`.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOLIO.Datenhaltung;
using BELVOLIO.Fachkonzept;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : Form
    {
        #region Methods

        /// <summary>
        /// Dispatches on `mode`: "add", "edit", "addHorizont" and "checkNode" are handled
        /// explicitly, and any other value renames a horizon node. The add branch finds the station
        /// by `parentName` but takes its horizons from `actSelectedAxisID`. Node keys follow
        /// "station.text", so the later branches rebuild the key the same way before calling Find.
        /// </summary>
        public void editNodeInTreeView(string parentName, string nodeName, string newText, string mode)
        {
            TreeNode foundNode;
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();

            //Hinzufügen eines Staionierungsknotens im TreeView
            if (mode == "add")
            {
                // Station nodes are keyed by their trimmed name plus "ID", so Find searches every
                // level for that key.
                TreeNode[] temp = tvQuerprofil.Nodes.Find(parentName.Trim() + "ID", true);
                if (temp.Length != 0)
                {
                    //Selektieren aller Horizonte der Station parentName
                    dt = createFilteredSortedDataTable("h", "fk_station = '" + actSelectedAxisID + "'", "horizontID", "", null);

                    //Alle Horizont löschen
                    temp[0].Nodes.Clear();
                    // The station's horizon children were cleared above, so one node is rebuilt
                    // for each row of the sorted horizon table.
                    for (int i = 0; i < dt.Rows.Count; ++i)
                    {
                        string localText = "";
                        // A blank name shows as "-". Otherwise the text is "Name-Meaning  Height",
                        // or "Name  Height" when there is no meaning. For example, Name "10",
                        // Meaning "OK" and Height " 12.5" give "10-OK  12.5".
                        if (dt.Rows[i]["Name"].ToString().Trim() == "")
                        {
                            localText = "-";
                        }
                        else
                        {
                            if (dt.Rows[i]["Meaning"].ToString() != "")
                            {
                                localText = dt.Rows[i]["Name"].ToString() + "-" + dt.Rows[i]["Meaning"].ToString() + "  " + dt.Rows[i]["Height"].ToString().Trim();
                            }
                            else
                            {
                                localText = dt.Rows[i]["Name"].ToString() + "  " + dt.Rows[i]["Height"].ToString().Trim();
                            }
                        }

                        foundNode = new TreeNode(localText);
                        // The Tag is "nn_" plus the horizon id; `getNodeVal` strips the
                        // three-character prefix to get the id back.
                        foundNode.Tag = "nn_" + dt.Rows[i]["horizontID"].ToString();
                        // The key "station.text" is what the addHorizont and default branches
                        // search for.
                        foundNode.Name = parentName.ToString() + "." + foundNode.Text;

                        //Station dem Horizont zuordnen
                        temp[0].Nodes.Add(foundNode);

                        // Checkbox ausblenden
                        disableNodeCheckbox(foundNode);
                    }
                }
            }

            //Ändern eines Staionierungsknotens im TreeView
            else if (mode == "edit")
            {
                if (nodeName.Trim() != "")
                {
                    // Every node in the tree whose key equals `nodeName` is renamed, and both key
                    // and text become `newText`.
                    TreeNode[] temp = tvQuerprofil.Nodes.Find(nodeName.Trim(), true);
                    for (int i = 0; i < temp.Length; ++i)
                    {
                        temp[i].Name = newText;
                        temp[i].Text = newText;
                    }
                }
            }

            //Hinzufügen einer Horizonts im TreeView
            else if (mode == "addHorizont")
            {
                if (nodeName.Trim() != "")
                {
                    // The meaning is looked up from the new text before the node is renamed, and
                    // it is appended directly to the text.
                    string meaning = tabV.getHorizonMeaningFromDataSet(newText);
                    TreeNode[] temp = tvQuerprofil.Nodes.Find(parentName + "." + nodeName.Trim(), true);
                    // `newText` must parse as a number in the current culture, or Double.Parse
                    // throws before any node is changed.
                    double d = Double.Parse(newText);
                    // Only a unique match is moved; with zero or several matches nothing happens.
                    if (temp.Length == 1)
                    {
                        // The key and text are updated first, then the node is detached and
                        // re-inserted so its siblings stay ordered by number.
                        temp[0].Name = parentName + "." + newText;
                        temp[0].Text = newText + meaning;
                        TreeNode nodeToAdd = temp[0];
                        TreeNode parentNode = temp[0].Parent;
                        temp[0].Parent.Nodes.Remove(temp[0]);
                        // The node has already been removed, so these counts refer to its siblings
                        // only.
                        if (parentNode.Nodes.Count == 0)
                        {
                            int index = parentNode.Nodes.Add(nodeToAdd);
                            return;
                        }
                        else if (parentNode.Nodes.Count == 1)
                        {
                            // Siblings are compared by the number formed from the first two
                            // characters of their text. For example, "10-OK  12.5" compares as 10,
                            // so a text shorter than two characters or a non-numeric prefix
                            // throws.
                            if (d < Double.Parse(parentNode.Nodes[0].Text.Substring(0, 2)))
                            {
                                parentNode.Nodes.Insert(0, nodeToAdd);
                                disableNodeCheckbox(nodeToAdd);
                                return;
                            }
                            if (d > Double.Parse(parentNode.Nodes[0].Text.Substring(0, 2)))
                            {
                                parentNode.Nodes.Add(nodeToAdd);
                                disableNodeCheckbox(nodeToAdd);
                                return;
                            }
                        }
                        else
                        {
                            // Goes before the first sibling or after the last, or otherwise into
                            // the gap between neighbours i and i+1. Example: siblings 10, 20, 30
                            // and d = 25 give no match at i = 0; at i = 1, 25 > 20 and 25 < 30, so
                            // the node is inserted at index 2.
                            for (int i = 0; i < parentNode.Nodes.Count - 1; ++i)
                            {
                                // This compares against the first sibling on every pass, so it can
                                // only take effect on the first iteration.
                                if (d < Double.Parse(parentNode.Nodes[0].Text.Substring(0, 2)))
                                {
                                    parentNode.Nodes.Insert(0, nodeToAdd);
                                    disableNodeCheckbox(nodeToAdd);
                                    return;
                                }
                                // Compares against the last sibling; a larger value is appended.
                                if (d > Double.Parse(parentNode.Nodes[parentNode.Nodes.Count - 1].Text.Substring(0, 2)))
                                {
                                    int index = parentNode.Nodes.Add(nodeToAdd);
                                    disableNodeCheckbox(nodeToAdd);
                                    return;
                                }
                                if (d > Double.Parse(parentNode.Nodes[i].Text.Substring(0, 2)))
                                {
                                    if (d < Double.Parse(parentNode.Nodes[i + 1].Text.Substring(0, 2)))
                                    {
                                        parentNode.Nodes.Insert(i + 1, nodeToAdd);
                                        disableNodeCheckbox(nodeToAdd);
                                        return;
                                    }
                                }
                            }
                            // Leaves the method even when no gap was found.
                            return;
                        }
                    }
                }
            }

            else if (mode == "checkNode")
            {
                // Here `parentName` is the full node key, and only a unique match is coloured.
                TreeNode[] temp = tvQuerprofil.Nodes.Find(parentName, true);
                if (temp.Length == 1)
                {
                    string nodeId = getNodeVal(temp[0]);
                    // Looks for rows in table "n" that carry this horizon's id.
                    System.Data.DataTable localDT = createFilteredSortedDataTable("n", "horizontID = '" + nodeId + "'", "Name", "", null);

                    // A horizon with no rows in table "n" is shown in red; one with at least one
                    // row is shown in black.
                    if (localDT.Rows.Count == 0)
                    {
                        temp[0].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        temp[0].ForeColor = System.Drawing.Color.Black;
                    }
                }
            }

            //Ändern eines Horizontknotens im TreeView
            else
            {
                // Fallback for any other mode: renames horizons keyed "station.oldName" to
                // "station.newText". Unlike "addHorizont", it leaves the position unchanged and
                // adds no meaning.
                if (nodeName.Trim() != "")
                {
                    // Every match is renamed, not only the first.
                    TreeNode[] temp = tvQuerprofil.Nodes.Find(parentName + "." + nodeName.Trim(), true);
                    for (int i = 0; i < temp.Length; ++i)
                    {
                        temp[i].Name = parentName + "." + newText;
                        temp[i].Text = newText;
                    }
                }
            }
        }

        /// <summary>
        /// Turns checkboxes on for the whole tree, then hides them on every level except the
        /// station nodes below the axis's ".Stadpunkte" node. As a result, only stations can be
        /// checked.
        /// </summary>
        public void setNodesCheckBoxes()
        {
            // CheckBoxes applies to the whole tree, so each level that should not be checkable is
            // handled one by one below.
            tvQuerprofil.CheckBoxes = true;
            disableNodeCheckbox(tvQuerprofil.Nodes[0]); // Task/Management Knoten
            TreeNode[] foundNode = tvQuerprofil.Nodes.Find(actSelectedAxisName, true); // Station Knoten
            if (foundNode.Length != 0)
            {
                //Axis Node Checkbox ausblenden
                disableNodeCheckbox(foundNode[0]);

                //Station Nodes
                for (int i = 0; i < foundNode[0].Nodes.Count; ++i)
                {
                    //Station Nodes Checkbox ausblenden
                    disableNodeCheckbox(foundNode[0].Nodes[i]);

                    // Only the ".Stadpunkte" child holds stations. Its children keep their
                    // checkboxes, while their own children (the horizons) lose them.
                    if (foundNode[0].Nodes[i].Name == ActSelectedAxisName + ".Stadpunkte")
                    {
                        //Horizont Nodes
                        for (int j = 0; j < foundNode[0].Nodes[i].Nodes.Count; ++j)
                        {
                            for (int k = 0; k < foundNode[0].Nodes[i].Nodes[j].Nodes.Count; ++k)
                            {
                                //Horiont Nodes Checkbox ausblenden
                                disableNodeCheckbox(foundNode[0].Nodes[i].Nodes[j].Nodes[k]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the keys of the checked stations under the current axis's ".Stadpunkte" node.
        /// The list is cleared first, so it holds only the current state, and it is empty when that
        /// node is missing.
        /// </summary>
        public void getNodesCheckState()
        {
            stationCheckList.Clear();

            TreeNode[] foundNode = tvQuerprofil.Nodes.Find(actSelectedAxisName + ".Stadpunkte", true); // Stations Knoten
            if (foundNode.Length != 0)
            {
                for (int i = 0; i < foundNode[0].Nodes.Count; ++i)
                {
                    if (foundNode[0].Nodes[i].Checked == true)
                    {
                        stationCheckList.Add(foundNode[0].Nodes[i].Name);
                    }
                }
            }
        }

        /// <summary>
        /// Re-checks every node whose key was saved by `getNodesCheckState`. Saved keys that no
        /// longer exist are skipped.
        /// </summary>
        public void setNodesCheckState()
        {
            for (int i = 0; i < stationCheckList.Count; ++i)
            {
                // Only the first node with the saved key is checked.
                TreeNode[] foundNode = tvQuerprofil.Nodes.Find(stationCheckList[i].ToString(), true); // Stations Knoten
                if (foundNode.Length != 0)
                {
                    foundNode[0].Checked = true;
                }
            }
        }

        /// <summary>
        /// Walks root, then axis (matched by text), then the station-list node (type "ST"), then
        /// station (matched by text), expanding each node on the way. With an empty `horizonName`
        /// it returns the station. Otherwise it returns the first horizon whose text starts with
        /// that two-character name.
        /// </summary>
        public TreeNode getNodeFromTreeView(string axisName, string stationName, string horizonName)
        {
            // This is the result when nothing matches: a new node with empty text that is not part
            // of the tree.
            TreeNode foundNode = new TreeNode("");

            for (int i = 0; i < rootNode.Nodes.Count; ++i)
            {
                if (rootNode.Nodes[i].Text == axisName)
                {
                    rootNode.Nodes[i].Expand();
                    for (int j = 0; j < rootNode.Nodes[i].Nodes.Count; ++j)
                    {
                        // `getNodeType` reads the Tag of every axis child, so each child needs a
                        // Tag of at least two characters.
                        if (getNodeType(rootNode.Nodes[i].Nodes[j]) == "ST")
                        {
                            rootNode.Nodes[i].Nodes[j].Expand();
                            for (int k = 0; k < rootNode.Nodes[i].Nodes[j].Nodes.Count; ++k)
                            {
                                if (rootNode.Nodes[i].Nodes[j].Nodes[k].Text == stationName)
                                {
                                    rootNode.Nodes[i].Nodes[j].Nodes[k].Expand();
                                    // An empty horizon name stops the search at the station level.
                                    if (horizonName == "")
                                    {
                                        return rootNode.Nodes[i].Nodes[j].Nodes[k];
                                    }
                                    else
                                    {
                                        for (int l = 0; l < rootNode.Nodes[i].Nodes[j].Nodes[k].Nodes.Count; ++l)
                                        {
                                            // The length check keeps Substring from throwing on
                                            // short texts. A `horizonName` of any length other
                                            // than two can never match.
                                            if (rootNode.Nodes[i].Nodes[j].Nodes[k].Nodes[l].Text.Length >= 2 && rootNode.Nodes[i].Nodes[j].Nodes[k].Nodes[l].Text.Substring(0, 2) == horizonName)
                                            {
                                                foundNode = rootNode.Nodes[i].Nodes[j].Nodes[k].Nodes[l];
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                }
            }

            // After the matching axis has been searched, the outer loop stops, and either the
            // found horizon or the empty placeholder is returned.
            return foundNode;
        }

        public TreeNode getCurrentNodeFromTreeView()
        {
            return tvQuerprofil.SelectedNode;
        }

        /// <summary>
        /// Returns true and the first node with the key `Name`. When there is no match, it returns
        /// false and a new empty node rather than null.
        /// </summary>
        public bool getNodeFromTreeViewFind(string Name, out TreeNode myNode)
        {
            myNode = new TreeNode();
            var temp = tvQuerprofil.Nodes.Find(Name, true);
            if (temp.Length > 0)
            {
                myNode = temp[0];
                return true;
            }
            return false;
        }

        //Manuelles Auslösen von OnTreeViewSelect mit node als Parameter
        public void setNodeInTreeView(TreeNode nodeToSelect)
        {
            // Setting SelectedNode raises the tree view's select events, just as a user click
            // would.
            tvQuerprofil.SelectedNode = nodeToSelect;
        }

        /// <summary>
        /// Returns the Tag text after its first three characters. For example, "nn_42" gives "42".
        /// A Tag of three characters or fewer gives "", and a null Tag is caught and also gives "".
        /// </summary>
        public string getNodeVal(TreeNode node)
        {
            string theVal = "";
            try
            {
                // Tags hold a prefix plus an underscore, such as "nn_", before the id.
                if (node.Tag.ToString().Length > 3)
                {
                    theVal = node.Tag.ToString().Substring(3);
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Fehler in easyQP.cs debugRedoUndoList()");
            }
            return theVal;
        }
        /// <summary>
        /// Maps the first two Tag characters to a short type code. Unknown prefixes, including the
        /// "nn" used for horizon nodes, give "". A null Tag or one shorter than two characters
        /// throws, because nothing here catches the exception.
        /// </summary>
        public string getNodeType(TreeNode node)
        {
            string type = node.Tag.ToString().Substring(0, 2);
            switch (type)
            {
                case "aX":
                    return "st";

                case "aZ":
                    return "h";

                case "aN":
                    return "ST";

                case "aO":
                    return "SU";

                case "nO":
                    return "O";

                case "aU":
                    return "U";

                case "nU":
                    return "u";

                case "aF":
                    return "F";
            }
            // This is the result for any prefix without a case.
            return "";
        }

        #endregion Methods

        #region Redo/Undo-Fkts.

        /// <summary>
        /// Removes every triple whose key, with its horizon part cut off, equals "axis~station" for
        /// this station. Cutting the horizon part means all horizons of the station are cleared at
        /// once.
        /// </summary>
        private void clearRedoUndoListStationValues(string stationName)
        {
            // The index only advances when there is no match, because removing a triple shifts the
            // next one down to the same index.
            for (int i = 0; i < redoUndoList.Count; )
            {
                // The horizon follows the last "~". For example, "A1~12.5~10" is cut to "A1~12.5".
                // A key without "~" gives -1, and Substring then throws.
                int index = redoUndoList[i].ToString().LastIndexOf("~");
                if (redoUndoList[i].ToString().Substring(0, index) == actSelectedAxisName + "~" + String.Format(Profiltool_V9.BELVOLIOHelpMethods.CDoubleTrimmesAusgabeformat, Double.Parse(stationName)))
                {
                    for (int j = 0; j < 3; ++j)
                    {
                        redoUndoList.RemoveAt(i);
                    }
                    // Stepping back by 3 cancels the +3 below, so the triple that moved into slot
                    // i is tested next.
                    i = i - 3;
                }
                i = i + 3;
            }
        }

        /// <summary>
        /// Pops the newest entry from the undo stack of the current axis, station and horizon key
        /// and pushes it onto that key's redo stack. It then applies the reverse of the recorded
        /// edit to the dataset, redraws the horizon and saves. The station is formatted the same
        /// way as when the key was built, so "12.50" and "12.5" find the same triple.
        /// </summary>
        private void handleUndoClick(string stationName)
        {
            // This empty placeholder stays in use when no key matches, and the check further down
            // then skips the dataset step.
            CPoints theUndoPoint = new CPoints("", "", "", "", "", "", "", "", false);
            // Turned off while the dataset is changed here and turned back on at the end of the
            // method.
            useGridEvents = false;

            for (int i = 0; i < redoUndoList.Count; i = i + 3)
            {
                // Keys have the form axis~formatted station~horizon, and the current horizon
                // selection is part of the key.
                if (redoUndoList[i].ToString() == actSelectedAxisName + "~" + String.Format(Profiltool_V9.BELVOLIOHelpMethods.CDoubleTrimmesAusgabeformat, Double.Parse(stationName)) + "~" + actSelectedHorizonName)
                {
                    // Slot i+1 is the undo stack. Its last element is the most recent edit, and an
                    // empty stack would make the index -1 and throw.
                    System.Collections.ArrayList undos = (System.Collections.ArrayList)redoUndoList[i + 1];
                    theUndoPoint = (CPoints)undos[undos.Count - 1];
                    ((System.Collections.ArrayList)redoUndoList[i + 1]).RemoveAt(((System.Collections.ArrayList)redoUndoList[i + 1]).Count - 1);

                    //undo rec
                    if (IsRecordingMacro)
                    {
                        // While a macro is being recorded, undo also removes the last recorded
                        // command and point. The reference point then moves back to the new last
                        // point, rounded to three decimals.
                        if (allMacroPoints.Count > 1)
                        {
                            xmlV.deleteRecorderCommandInMacro();
                            allMacroPoints.RemoveAt(allMacroPoints.Count - 1);
                            System.Drawing.PointF recRefPoint = (System.Drawing.PointF)AllMacroPoints[allMacroPoints.Count - 1];
                            ActRecRefPoint = new SurfaceTool.namedGeopoint("", Math.Round((double)recRefPoint.X, 3), Math.Round((double)recRefPoint.Y, 3), "");
                        }

                        // With only one macro point left, the undo button is disabled.
                        if (allMacroPoints.Count == 1)
                        {
                            tbBUndo.Enabled = false;
                        }
                    }

                    ((System.Collections.ArrayList)redoUndoList[i + 2]).Add(theUndoPoint);

                    // The buttons follow the stack sizes: undo is disabled when the undo stack is
                    // empty, and redo is enabled when the redo stack has entries.
                    if (((System.Collections.ArrayList)redoUndoList[i + 1]).Count == 0)
                    {
                        tbBUndo.Enabled = false;
                    }
                    if (((System.Collections.ArrayList)redoUndoList[i + 2]).Count > 0)
                    {
                        tbBRedo.Enabled = true;
                    }
                    break;
                }
            }

            // Both an axis and a horizon id are needed to touch the dataset, so the unchanged
            // placeholder is ignored.
            if (theUndoPoint.axisName != "" && theUndoPoint.horID != "")
            {
                //Delete Point (Undo)
                if (theUndoPoint.pointName.IndexOf("del|", 0) != -1)
                {
                    // An entry marked "del|" is undone by deleting the point, located by meaning,
                    // distance and height, from the dataset.
                    theUndoPoint.pointName = theUndoPoint.pointName.Replace("del|", "");
                    tabV.deletePointFromDataSet(theUndoPoint.horID, theUndoPoint.pointMeaning, theUndoPoint.axisDist, theUndoPoint.height);
                }
                //Add Point (Undo)
                else if (theUndoPoint.pointName.IndexOf("add|", 0) != -1)
                {
                    // An entry marked "add|" is undone by inserting the point again at its rounded
                    // distance and height.
                    theUndoPoint.pointName = theUndoPoint.pointName.Replace("add|", "");
                    PointF newPointPoint = new System.Drawing.PointF((float)Math.Round(Double.Parse(theUndoPoint.axisDist), 3), (float)Math.Round(Double.Parse(theUndoPoint.height), 3));
                    // Insertion is skipped when either rounded coordinate is 999, the same value
                    // `handleRedoClick` uses to initialize its points.
                    if (newPointPoint.X != 999 && newPointPoint.Y != 999)
                    {
                        string outPointName = "";
                        string theEdit_pMeaning = "";
                        if (theUndoPoint.isMultiConstructedPoint)
                        {
                            theEdit_pMeaning = theUndoPoint.pointMeaning;
                        }
                        int pos = -1;
                        tabV.insertPointToDataSet(theUndoPoint.horID, theUndoPoint.axisDist, theUndoPoint.height, out pos, out outPointName, theEdit_pMeaning, this);
                    }
                }
                //Modify Point (Undo)
                else
                {
                    // Any other entry is a modification. Its distance and height each hold
                    // "old@new", and undo removes the point at the new values and inserts it at
                    // the old ones.
                    theUndoPoint.pointName = theUndoPoint.pointName.Replace("mod|", "");
                    int index = theUndoPoint.axisDist.IndexOf("@", 0);
                    string oldXval = theUndoPoint.axisDist.Substring(0, index);
                    string newXval = theUndoPoint.axisDist.Substring(index + 1);
                    string theEdit_pMeaning = "";
                    if (theUndoPoint.isMultiConstructedPoint)
                    {
                        theEdit_pMeaning = theUndoPoint.pointMeaning;
                    }

                    int indexH = theUndoPoint.height.IndexOf("@", 0);
                    string oldHval = theUndoPoint.height.Substring(0, indexH);
                    string newHval = theUndoPoint.height.Substring(indexH + 1);

                    // Delete comes before insert, so the same point does not exist twice at any
                    // time.
                    tabV.deletePointFromDataSet(theUndoPoint.horID, theUndoPoint.pointName, newXval, newHval);
                    int pos = -1;
                    tabV.insertPointToDataSet(theUndoPoint.horID, oldXval, oldHval, out pos, out newPointMeaning, theEdit_pMeaning, this);
                }
                // Redraws the affected horizon and writes the file, so view and storage reflect
                // the undone state.
                drawGraphics(theUndoPoint.horID, false);
                storeXMLFile();
            }
            useGridEvents = true;
        }

        /// <summary>
        /// Mirror of `handleUndoClick`: pops the newest redo entry, pushes it back onto the undo
        /// stack and reapplies the recorded edit. A "del|" entry is redone by inserting, an "add|"
        /// entry by deleting, and a modification moves the point from old to new values.
        /// </summary>
        private void handleRedoClick(string stationName)
        {
            CPoints theRedoPoint = new CPoints("", "", "", "", "", "", "", "", false);
            PointF oldPoint = new PointF(999, 999);
            PointF newPoint = new PointF(999, 999);
            useGridEvents = false;

            for (int i = 0; i < redoUndoList.Count; i = i + 3)
            {
                if (redoUndoList[i].ToString() == actSelectedAxisName + "~" + String.Format(Profiltool_V9.BELVOLIOHelpMethods.CDoubleTrimmesAusgabeformat, Double.Parse(stationName)) + "~" + actSelectedHorizonName)
                {
                    System.Collections.ArrayList redos = (System.Collections.ArrayList)redoUndoList[i + 2];
                    theRedoPoint = (CPoints)redos[redos.Count - 1];
                    ((System.Collections.ArrayList)redoUndoList[i + 2]).RemoveAt(((System.Collections.ArrayList)redoUndoList[i + 2]).Count - 1);

                    // For modification entries the distance holds "old@new", so parsing fails and
                    // the empty catch lets the method continue.
                    try
                    {
                        oldPoint = new PointF((float)Math.Round(Double.Parse(theRedoPoint.axisDist), 3), (float)Math.Round(Double.Parse(theRedoPoint.height), 3));
                    }
                    catch { }

                    ((System.Collections.ArrayList)redoUndoList[i + 1]).Add(theRedoPoint);

                    // The buttons follow the stack sizes: redo is disabled when the redo stack is
                    // empty, and undo is enabled when the undo stack has entries.
                    if (((System.Collections.ArrayList)redoUndoList[i + 2]).Count == 0)
                    {
                        tbBRedo.Enabled = false;
                    }
                    if (((System.Collections.ArrayList)redoUndoList[i + 1]).Count > 0)
                    {
                        tbBUndo.Enabled = true;
                    }
                    break;
                }
            }
            // The placeholder has an empty axis name, so nothing is replayed when no key matched.
            if (theRedoPoint.axisName != "")
            {
                if (theRedoPoint.horID != "")
                {
                    //Add Point (Redo)
                    if (theRedoPoint.pointName.IndexOf("del|", 0) != -1)
                    {
                        // A point that was deleted is redone by inserting it again, with its
                        // stored meaning passed only for multi-constructed points.
                        string theEdit_pMeaning = "";
                        if (theRedoPoint.isMultiConstructedPoint)
                        {
                            theEdit_pMeaning = theRedoPoint.pointMeaning;
                        }
                        theRedoPoint.pointName = theRedoPoint.pointName.Replace("del|", "");
                        int pos = -1;
                        tabV.insertPointToDataSet(theRedoPoint.horID, theRedoPoint.axisDist, theRedoPoint.height, out pos, out newPointMeaning, theEdit_pMeaning, this);
                    }
                    //Delete Point (Redo)
                    else if (theRedoPoint.pointName.IndexOf("add|", 0) != -1)
                    {
                        theRedoPoint.pointName = theRedoPoint.pointName.Replace("add|", "");
                        // A point that was added is redone by deleting it, located by meaning,
                        // distance and height.
                        tabV.deletePointFromDataSet(theRedoPoint.horID, theRedoPoint.pointMeaning, theRedoPoint.axisDist, theRedoPoint.height);
                    }
                    //Modify Point (Redo)
                    else
                    {
                        theRedoPoint.pointName = theRedoPoint.pointName.Replace("mod|", "");
                        // The values are split at "@" into old and new, as in undo, but applied
                        // the other way: the point at the old values is removed and inserted at
                        // the new ones.
                        int index = theRedoPoint.axisDist.IndexOf("@", 0);
                        string oldXval = theRedoPoint.axisDist.Substring(0, index);
                        string newXval = theRedoPoint.axisDist.Substring(index + 1);
                        string theEdit_pMeaning = "";
                        if (theRedoPoint.isMultiConstructedPoint)
                        {
                            theEdit_pMeaning = theRedoPoint.pointMeaning;
                        }

                        int indexH = theRedoPoint.height.IndexOf("@", 0);
                        string oldHval = theRedoPoint.height.Substring(0, indexH);
                        string newHval = theRedoPoint.height.Substring(indexH + 1);

                        tabV.deletePointFromDataSet(theRedoPoint.horID, theRedoPoint.pointName, oldXval, oldHval);
                        int pos = -1;
                        tabV.insertPointToDataSet(theRedoPoint.horID, newXval, newHval, out pos, out newPointMeaning, theEdit_pMeaning, this);
                    }

                    // Redraws the horizon and saves the file after every change that was replayed.
                    drawGraphics(theRedoPoint.horID, false);
                    storeXMLFile();
                }
            }
            // Turned back on after every path through the method.
            useGridEvents = true;
        }

        /// <summary>
        /// Opens the list print dialog modally and disposes it once it closes. The graphic window's
        /// current function is then cancelled whatever the dialog returned.
        /// </summary>
        private void printListClick()
        {
            PrintList myPrintDialog = new PrintList(this);
            DialogResult res = myPrintDialog.ShowDialog();
            myPrintDialog.Dispose();
            graphicWindowInterfaceMain.CancelCurrentFunction();
        }

        /// <summary>
        /// Collects the current axis's surfaces into an export object, one entry per `allStations`
        /// item whose station still exists in table "s".
        /// </summary>
        public EQPPLT.EQPPLTData buildEQP2BSMData()
        {
            EQPPLT.EQPPLTData data = new EQPPLT.EQPPLTData();
            data.AxisName = actSelectedAxisName;

            string temp = "";
            string stationname = "";
            // Each `allStations` item is an ArrayList holding the Surface at index 0, a position
            // value at index 1 and the station key in its last slot.
            for (int i = 0; i < allStations.Count; i++)
            {
                var item = (System.Collections.ArrayList)allStations[i];
                var surfacelist = new System.Collections.ArrayList();
                temp = item[item.Count - 1].ToString();
                // Rows.Find searches by primary key, so table "s" must have one. Stations no
                // longer in the table are skipped with continue.
                var row = ds.Tables["s"].Rows.Find(temp);
                if (row != null)
                {
                    stationname = row["Name"].ToString();
                }
                else
                {
                    continue;
                }

                var surface = (Surface)item[0];

                var SurfaceX = new EQPPLT.EQPPLTSurface();
                SurfaceX.StationName = stationname;
                SurfaceX.SurfaceArea = surface.SurfaceArea;
                foreach (var point in surface.ListPointSurface)
                {
                    var SurfaceXPoint = new EQPPLT.EQPPLTSurfacePoint();
                    SurfaceXPoint.PointName = point.Punktname;
                    // The surface point's Y and Z become the export's X and Y coordinates in the
                    // cross-section plane.
                    SurfaceXPoint.XCoord = point.Y;
                    SurfaceXPoint.YCoord = point.Z;
                    SurfaceX.PointList.Add(SurfaceXPoint);
                }
                SurfaceX.CenterDistance = surface.CenterDist;
                // The position value at index 1 is exported as text.
                SurfaceX.PositionOrdinal = item[1].ToString();
                data.Add(SurfaceX);
            }

            return data;
        }

        /// <summary>
        /// Opens the horizon list print dialog modally and disposes it after it closes.
        /// </summary>
        private void printHorizonListClick()
        {
            PrintHorList myPrintDialog = new PrintHorList(this);
            DialogResult res = myPrintDialog.ShowDialog();
            myPrintDialog.Dispose();
        }

        /// <summary>
        /// Opens the profile print dialog with the configuration data set `dsCfg` and disposes it
        /// after it closes.
        /// </summary>
        private void printProfileClick()
        {
            PrintProfile myPrintDialog = new PrintProfile(this, dsCfg);
            DialogResult res = myPrintDialog.ShowDialog();
            myPrintDialog.Dispose();
        }

        #endregion Redo/Undo-Fkts.
    }
}
