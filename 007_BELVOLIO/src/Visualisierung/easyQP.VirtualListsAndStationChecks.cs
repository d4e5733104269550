/*
 * These form methods load project data into the mask controls and build the virtual station list
 * of the current cross profiles. That list is flat: each station string is followed by its load
 * field reference. The methods also round table values to three decimals, check the control value
 * boxes before writing them to the dataset through tabV, and walk the tree view. The tree walks
 * only visit children of STATION nodes under the top-level node whose text equals
 * actSelectedAxisName. Those children can be checked, unchecked, expanded or collected.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BELVOLIO.Datenhaltung;
using sytaTec;

namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : Form
	{
		#region methods

		private void setMaskControlsByProjectValue()
		{
			ArrayList arrayList = new ArrayList();
			new ArrayList();
			// The first condition is true when project.lv exists or the ORDINALMASK of the first
			// MASK row is not blank. Because of short-circuiting, MASK row 0 is only read when the
			// file is missing, so the MASK table needs a row in that case.
			if (File.Exists(projDir + "\\" + "project.lv") || (!File.Exists(projDir + "\\" + "project.lv") && ds.Tables["MASK"].Rows[0]["ORDINALMASK"].ToString().Trim() != ""))
			{
				new DataSet();
				
				if (File.Exists(projDir + "\\" + "project.lv"))
				{
					// An empty OZMask leaves both textBoxMaskMask and isOrdinalMaskDefined as they
					// were, but the file is still reported as loaded.
					if (Leistungsverzeichnis.Instance.OZMask.ToString() != "")
					{
						textBoxMaskMask.Text = Leistungsverzeichnis.Instance.OZMask.ToString();
						isOrdinalMaskDefined = true;
					}
					textBoxLVFile.Text = projDir + "\\" + "project.lv";
					labelGAEBMessage.Text = "LV  [project.lv] erfolgreich geladen";
					labelGAEBMessage.ForeColor = Color.Green;
				}
				else
				{
					labelGAEBMessage.Text = "LV [project.lv] nicht gefunden";
					textBoxMaskMask.Text = "";
					labelGAEBMessage.ForeColor = Color.Red;
				}
			}
			else
			{
				textBoxMaskMask.Text = "";
				isOrdinalMaskDefined = false;
			}
		}

		/// <summary>
		/// For each QUERPROFILE row, the method walks its load fields and their load profiles. A
		/// profile's XOKOORD and YOKOORD stations are queued when no LAGE station of that profile
		/// equals them exactly. Example: x = 12.5 with no STATHA of 12.5 appends "12.500" followed
		/// by the load field reference.
		/// </summary>
		private void retrieveInitialVirtualList()
		{
			surfaceVirtualStationList.Clear();
			DataTable loadFieldTable = new DataTable();
			DataTable lageTable = new DataTable();
			DataTable loadProfileTable = new DataTable();
			bool xStationFound = false;
			bool yStationFound = false;
			double xStation;
			double yStation;
			for (int i = 0; i < ds.Tables["QUERPROFILE"].Rows.Count; i++)
			{
				string profileID = ds.Tables["QUERPROFILE"].Rows[i]["QUERPROFILIDX"].ToString();
				loadFieldTable = createFilteredSortedDataTable("KLASTFELDER", "AXIDREF ='" + profileID + "'", "", "", null);
				lageTable = createFilteredSortedDataTable("LAGE", "QPROFILIDREF='" + ds.Tables["QUERPROFILE"].Rows[i]["QUERPROFILIDX"].ToString() + "'", "STATHA ASC", "", null);
				for (int j = 0; j < loadFieldTable.Rows.Count; j++)
				{
					string loadFieldRef = loadFieldTable.Rows[j]["KLAIDREF"].ToString();
					// Rows.Find looks the reference up by the primary key of KLASTFELDER. If no
					// row matches, indexing the result throws.
					string loadFieldName = ds.Tables["KLASTFELDER"].Rows.Find(loadFieldRef)["NAME"].ToString();
					loadProfileTable = createFilteredSortedDataTable("KLASTPROFILE", "KLAIDREF ='" + loadFieldRef + "'", "", "", null);
					for (int k = 0; k < loadProfileTable.Rows.Count; k++)
					{
						xStationFound = false;
						yStationFound = false;
						// Both coordinates must parse, or neither is considered.
						if (double.TryParse(loadProfileTable.Rows[k]["XOKOORD"].ToString(), out xStation) && double.TryParse(loadProfileTable.Rows[k]["YOKOORD"].ToString(), out yStation))
						{
							for (int l = 0; l < lageTable.Rows.Count; l++)
							{
								// The comparison is exact double equality, so 12.5 and 12.4999
								// count as different stations.
								if (double.Parse(lageTable.Rows[l]["STATHA"].ToString()) == xStation)
								{
									xStationFound = true;
								}
								else if (double.Parse(lageTable.Rows[l]["STATHA"].ToString()) == yStation)
								{
									yStationFound = true;
								}
							}
							if (!xStationFound && xStation.ToString() != "")
							{
								surfaceVirtualStationList.Add(string.Format("{0:0.000}", xStation));
								surfaceVirtualStationList.Add(loadFieldRef);
							}
							if (!yStationFound && yStation.ToString() != "")
							{
								surfaceVirtualStationList.Add(string.Format("{0:0.000}", yStation));
								surfaceVirtualStationList.Add(loadFieldRef);
							}
						}
					}
				}
			}
			// Entries are compared as pairs by parsed station value and trimmed load field
			// reference. The n < Count - 1 bound keeps n + 1 in range. The earlier copy is removed
			// and the later one kept. Example: "1.000","A","2.000","B","1.000","A" becomes
			// "2.000","B","1.000","A".
			for (int m = 0; m < surfaceVirtualStationList.Count - 1; m += 2)
			{
				for (int n = m + 2; n < surfaceVirtualStationList.Count - 1; n += 2)
				{
					if (double.Parse(surfaceVirtualStationList[m].ToString()) == double.Parse(surfaceVirtualStationList[n].ToString()) && surfaceVirtualStationList[m + 1].ToString().Trim() == surfaceVirtualStationList[n + 1].ToString().Trim())
					{
						// Removing at m shifts every later pair down by two; n is reset to m so
						// the pair that slid into place is compared against every later pair.
						surfaceVirtualStationList.RemoveRange(m, 2);
						n = m;
					}
				}
			}
		}

		/// <summary>
		/// Builds the same pair list as retrieveInitialVirtualList. The difference is that each
		/// station's presence in LAGE is checked with its own filtered query, and X and Y are
		/// tested independently of each other. The Y coordinate is only read after X has parsed.
		/// </summary>
		private void retrieveSurfaceVirtualList()
		{
			surfaceVirtualStationList.Clear();
			string loadFieldRef = "";
			string profileID = "";
			DataTable loadFieldTable = new DataTable();
			new DataTable();
			DataTable loadProfileTable = new DataTable();
			for (int i = 0; i < ds.Tables["QUERPROFILE"].Rows.Count; i++)
			{
				profileID = ds.Tables["QUERPROFILE"].Rows[i]["QUERPROFILIDX"].ToString();
				loadFieldTable = createFilteredSortedDataTable("KLASTFELDER", "AXIDREF ='" + profileID + "'", "", "", null);
				for (int j = 0; j < loadFieldTable.Rows.Count; j++)
				{
					loadFieldRef = loadFieldTable.Rows[j]["KLAIDREF"].ToString();
					string loadFieldName = ds.Tables["KLASTFELDER"].Rows.Find(loadFieldRef)["NAME"].ToString();
					loadProfileTable = createFilteredSortedDataTable("KLASTPROFILE", "KLAIDREF ='" + loadFieldRef + "'", "", "", null);
					for (int k = 0; k < loadProfileTable.Rows.Count; k++)
					{
						double xStation;
						if (double.TryParse(loadProfileTable.Rows[k]["XOKOORD"].ToString(), out xStation))
						{
							double yStation;
							if (double.TryParse(loadProfileTable.Rows[k]["YOKOORD"].ToString(), out yStation))
							{
								// The station is appended with the invariant culture, so the
								// filter expression always uses a decimal point.
								if (createFilteredSortedDataTable("LAGE", "QPROFILIDREF='" + ds.Tables["QUERPROFILE"].Rows[i]["QUERPROFILIDX"].ToString() + "' AND STATHA=" + xStation.ToString(CultureInfo.InvariantCulture), "STATHA ASC", "", null).Rows.Count == 0)
								{
									surfaceVirtualStationList.Add(string.Format("{0:0.000}", xStation));
									surfaceVirtualStationList.Add(loadFieldRef);
								}
								if (createFilteredSortedDataTable("LAGE", "QPROFILIDREF='" + ds.Tables["QUERPROFILE"].Rows[i]["QUERPROFILIDX"].ToString() + "' AND STATHA=" + yStation.ToString(CultureInfo.InvariantCulture), "STATHA ASC", "", null).Rows.Count == 0)
								{
									surfaceVirtualStationList.Add(string.Format("{0:0.000}", yStation));
									surfaceVirtualStationList.Add(loadFieldRef);
								}
							}
						}
					}
				}
			}
			// The duplicate pairs are removed the same way as in retrieveInitialVirtualList. The
			// later occurrence survives, and resetting m to l makes the pair that shifted into l
			// be compared again.
			for (int l = 0; l < surfaceVirtualStationList.Count - 1; l += 2)
			{
				for (int m = l + 2; m < surfaceVirtualStationList.Count - 1; m += 2)
				{
					if (double.Parse(surfaceVirtualStationList[l].ToString()) == double.Parse(surfaceVirtualStationList[m].ToString()) && surfaceVirtualStationList[l + 1].ToString().Trim() == surfaceVirtualStationList[m + 1].ToString().Trim())
					{
						surfaceVirtualStationList.RemoveRange(l, 2);
						m = l;
					}
				}
			}
		}


		/// <summary>
		/// Hides the split container and the draw info panel, and fills the area with the dgPoints
		/// grid.
		/// </summary>
		private void enablePointGrid()
		{
			splitContainer1.Enabled = false;
			splitContainer1.Visible = false;
			tableLayoutPanelDrawInfo.Enabled = false;
			tableLayoutPanelDrawInfo.Visible = false;
			dgPoints.Enabled = true;
			dgPoints.Visible = true;
			dgPoints.Dock = DockStyle.Fill;
			// The focus change to tvQuerprofil happens between disablePointEvents and
			// enablePointEvents, so whatever those calls switch is off while focus moves.
			disablePointEvents();
			tvQuerprofil.Focus();
			enablePointEvents();
			// tvQuerprofil needs a selected node here, otherwise reading its Text throws.
			groupBoxPoints.Text = "Punktdaten zu Querprofil " + tvQuerprofil.SelectedNode.Text;
		}

		/// <summary>
		/// Rewrites values in place as strings with three decimals. Example: STATHA 12.34567
		/// becomes Math.Round to 12.346 and then "12.346". Any value that double.Parse rejects,
		/// such as an empty cell, throws and leaves the remaining rows unformatted.
		/// </summary>
		private void formatTableValues()
		{
			if (ds.Tables["LAGE"].Rows.Count > 0)
			{
				for (int i = 0; i < ds.Tables["LAGE"].Rows.Count; i++)
				{
					ds.Tables["LAGE"].Rows[i]["STATHA"] = string.Format("{0:0.000}", Math.Round(double.Parse(ds.Tables["LAGE"].Rows[i]["STATHA"].ToString()), 3));
				}
			}
			if (ds.Tables["PLANIE"].Rows.Count > 0)
			{
				for (int j = 0; j < ds.Tables["PLANIE"].Rows.Count; j++)
				{
					ds.Tables["PLANIE"].Rows[j]["HOHE1"] = string.Format("{0:0.000}", Math.Round(double.Parse(ds.Tables["PLANIE"].Rows[j]["HOHE1"].ToString()), 3));
					ds.Tables["PLANIE"].Rows[j]["HOHE2"] = string.Format("{0:0.000}", Math.Round(double.Parse(ds.Tables["PLANIE"].Rows[j]["HOHE2"].ToString()), 3));
				}
			}
			if (ds.Tables["GELNTPUNKTE"].Rows.Count > 0)
			{
				for (int k = 0; k < ds.Tables["GELNTPUNKTE"].Rows.Count; k++)
				{
					// Coordinates are not passed through Math.Round; the 0.000 format string alone
					// limits them to three decimals.
					ds.Tables["GELNTPUNKTE"].Rows[k]["XOKOORD"] = string.Format("{0:0.000}", double.Parse(ds.Tables["GELNTPUNKTE"].Rows[k]["XOKOORD"].ToString()));
					ds.Tables["GELNTPUNKTE"].Rows[k]["YOKOORD"] = string.Format("{0:0.000}", double.Parse(ds.Tables["GELNTPUNKTE"].Rows[k]["YOKOORD"].ToString()));
				}
			}
			// This early return only skips the last block, so the earlier tables are already
			// formatted when KLASTPROFILE is empty.
			if (ds.Tables["KLASTPROFILE"].Rows.Count <= 0)
			{
				return;
			}
			for (int l = 0; l < ds.Tables["KLASTPROFILE"].Rows.Count; l++)
			{
				ds.Tables["KLASTPROFILE"].Rows[l]["XOKOORD"] = string.Format("{0:0.000}", double.Parse(ds.Tables["KLASTPROFILE"].Rows[l]["XOKOORD"].ToString()));
				ds.Tables["KLASTPROFILE"].Rows[l]["YOKOORD"] = string.Format("{0:0.000}", double.Parse(ds.Tables["KLASTPROFILE"].Rows[l]["YOKOORD"].ToString()));
			}
		}

		/// <summary>
		/// Shared validating handler for the control value boxes; the sender must be a
		/// MaskedTextBox or the casts throw. Text counts as valid when validateNumericInput returns
		/// an empty string.
		/// </summary>
		private void tbControlValues_Validate(object sender, EventArgs e)
		{
			string text = validateNumericInput(((MaskedTextBox)sender).Text);
			if (text != "")
			{
				// On invalid input the error icon is shown and focus goes back to the box. Nothing
				// is written to the dataset.
				errorProviderControlValues.SetError((MaskedTextBox)sender, text);
				errorProviderControlValues.SetIconAlignment((MaskedTextBox)sender, ErrorIconAlignment.MiddleLeft);
				errorProviderControlValues.SetIconPadding((MaskedTextBox)sender, 3);
				((MaskedTextBox)sender).Focus();
				return;
			}
			// Clear removes the errors of every control on this provider, not only the sender.
			errorProviderControlValues.Clear();
			// The box is identified by control name, and its text goes into one positional
			// argument of insertControlValuesToDataset. The order is WX, WY, WZ, OAY, OAZ, OEL,
			// WF, with every other slot empty. A box whose name matches none of these writes
			// nothing.
			if (((MaskedTextBox)sender).Name.ToString() == tbCKWX.Name)
			{
				tabV.insertControlValuesToDataset(((MaskedTextBox)sender).Text, "", "", "", "", "", "", actSelectedAxisID);
				return;
			}
			if (((MaskedTextBox)sender).Name.ToString() == tbCKWY.Name)
			{
				tabV.insertControlValuesToDataset("", ((MaskedTextBox)sender).Text, "", "", "", "", "", actSelectedAxisID);
				return;
			}
			if (((MaskedTextBox)sender).Name.ToString() == tbCKWZ.Name)
			{
				tabV.insertControlValuesToDataset("", "", ((MaskedTextBox)sender).Text, "", "", "", "", actSelectedAxisID);
				return;
			}
			if (((MaskedTextBox)sender).Name.ToString() == tbCKOAY.Name)
			{
				tabV.insertControlValuesToDataset("", "", "", ((MaskedTextBox)sender).Text, "", "", "", actSelectedAxisID);
				return;
			}
			if (((MaskedTextBox)sender).Name.ToString() == tbCKOAZ.Name)
			{
				tabV.insertControlValuesToDataset("", "", "", "", ((MaskedTextBox)sender).Text, "", "", actSelectedAxisID);
				return;
			}
			if (((MaskedTextBox)sender).Name.ToString() == tbCKOEL.Name)
			{
				tabV.insertControlValuesToDataset("", "", "", "", "", ((MaskedTextBox)sender).Text, "", actSelectedAxisID);
			}
			else if (((MaskedTextBox)sender).Name.ToString() == tbCKWF.Name)
			{
				tabV.insertControlValuesToDataset("", "", "", "", "", "", ((MaskedTextBox)sender).Text, actSelectedAxisID);
			}
		}


		private void checkDialogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog starts from the current flags. Both flags are copied back whatever the
			// dialog result is.
			PointNameOptions pointNameOptions = new PointNameOptions(isPointnameAppend, isDialogReOpenAllowed);
			DialogResult dialogResult = pointNameOptions.ShowDialog();
			isPointnameAppend = pointNameOptions.IsPointnameAppend;
			isDialogReOpenAllowed = pointNameOptions.IsDialogReOpenAllowed;
		}

		/// <summary>
		/// Applies optionString to every child of each STATION node under the selected axis. The
		/// supported values are CheckAll, UncheckAll, SwitchCheck, CollapseAll and
		/// ExpandCheckedNodes; any other string changes nothing. If several top-level nodes share
		/// the axis name, all of them are processed.
		/// </summary>
		public void handleStationCheckboxes(string optionString)
		{
			for (int i = 0; i < rootNode.Nodes.Count; i++)
			{
				if (!(rootNode.Nodes[i].Text == actSelectedAxisName))
				{
					continue;
				}
				for (int j = 0; j < rootNode.Nodes[i].Nodes.Count; j++)
				{
					if (!(getNodeType(rootNode.Nodes[i].Nodes[j]) == "STATION"))
					{
						continue;
					}
					for (int k = 0; k < rootNode.Nodes[i].Nodes[j].Nodes.Count; k++)
					{
						if (optionString == "CheckAll")
						{
							rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
							continue;
						}
						if (optionString == "UncheckAll")
						{
							rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
							continue;
						}
						if (optionString == "SwitchCheck")
						{
							if (rootNode.Nodes[i].Nodes[j].Nodes[k].Checked)
							{
								rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
							}
							else
							{
								rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
							}
							continue;
						}
						if (optionString == "CollapseAll")
						{
							rootNode.Nodes[i].Nodes[j].Nodes[k].Collapse();
							continue;
						}
						// Checked stations are expanded and unchecked ones collapsed, so the tree
						// ends up showing only the checked entries opened.
						if (optionString == "ExpandCheckedNodes")
						{
							if (rootNode.Nodes[i].Nodes[j].Nodes[k].Checked)
							{
								rootNode.Nodes[i].Nodes[j].Nodes[k].Expand();
							}
							else
							{
								rootNode.Nodes[i].Nodes[j].Nodes[k].Collapse();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns a flat list in which each checked station's node text is followed by its
		/// getNodeVal value. As a side effect it updates the station count status label.
		/// </summary>
		public ArrayList getCheckedStationsTreeView()
		{
			ArrayList arrayList = new ArrayList();
			int stationCount = 0;
			int checkedCount = 0;
			for (int i = 0; i < rootNode.Nodes.Count; i++)
			{
				if (!(rootNode.Nodes[i].Text == actSelectedAxisName))
				{
					continue;
				}
				for (int j = 0; j < rootNode.Nodes[i].Nodes.Count; j++)
				{
					if (!(getNodeType(rootNode.Nodes[i].Nodes[j]) == "STATION"))
					{
						continue;
					}
					// stationCount holds the child count of the last STATION node visited, not a total over
					// all stations. The status line therefore shows checked stations out of that
					// one count.
					stationCount = rootNode.Nodes[i].Nodes[j].Nodes.Count;
					for (int k = 0; k < rootNode.Nodes[i].Nodes[j].Nodes.Count; k++)
					{
						if (rootNode.Nodes[i].Nodes[j].Nodes[k].Checked)
						{
							checkedCount++;
							arrayList.Add(rootNode.Nodes[i].Nodes[j].Nodes[k].Text.ToString());
							arrayList.Add(getNodeVal(rootNode.Nodes[i].Nodes[j].Nodes[k]));
						}
					}
				}
			}
			// With nothing checked the status text is cleared instead of showing "0 / n".
			if (checkedCount == 0)
			{
				toolStripStatusLabelStationCount.Text = "";
			}
			else
			{
				toolStripStatusLabelStationCount.Text = checkedCount.ToString() + " / " + stationCount.ToString() + " Stationen ausgewählt";
			}
			return arrayList;
		}

		/// <summary>
		/// The list is loaded before the modal dialog opens, and the dialog result is not used.
		/// </summary>
		public void initializeConstructionErrorDialog(ArrayList errorList)
		{
			constructionErrorDialog.initializeErrorList(errorList);
			DialogResult dialogResult = constructionErrorDialog.ShowDialog();
		}

		/// <summary>
		/// Toggles the node's Checked state. Setting Checked raises the tree view's check events.
		/// </summary>
		public void switchCheckStateTreeViewStation(TreeNode actNode)
		{
			if (actNode.Checked)
			{
				actNode.Checked = false;
			}
			else
			{
				actNode.Checked = true;
			}
		}

		private void menuStrip1_MenuActivate(object sender, EventArgs e)
		{
			menuStrip1.Focus();
		}
		/// <summary>
		/// Looks up nodes by key in the whole tree, including nested levels. Only the first match
		/// is modified or removed. "Add" and unknown operation types, like a missing key, change
		/// nothing.
		/// </summary>
		private void executeTreeNodeOperation(string operationType, string nodeName, string newVal)
		{
			TreeNode[] array = tvQuerprofil.Nodes.Find(nodeName, true);
			if (array.Length == 0)
			{
				return;
			}
			if (operationType == "Modify")
			{
				array[0].Text = newVal;
			}
			else if (!(operationType == "Add"))
			{
				if (operationType == "Delete")
				{
					tvQuerprofil.Nodes.Remove(array[0]);
				}
			}
		}

		/// <summary>
		/// Saves to actProjFileName in projDir through the two-argument overload, passing false as
		/// its second argument.
		/// </summary>
		public void storeXMLFile()
		{
			storeXMLFile(projDir + "\\" + actProjFileName, false);
		}

		#endregion methods
	}
}
