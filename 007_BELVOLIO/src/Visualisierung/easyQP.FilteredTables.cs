/*
 * Moves the selection in the cross-section tree view between station and horizon nodes, and copies
 * rows picked by a filter expression and a sort order from the data set `ds` into separate tables.
 * `getStations` looks up the selected branch's station in the station table. It then picks a
 * sibling station node (current, previous, next or last), keeping the same horizon where the
 * selection mode asks for it. `selectHorizonNode` rebuilds a selection from the remembered axis,
 * station and horizon names. The three table builders all use `DataTable.Select` over a table in
 * `ds`, which they read through the tree's shared state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BELVOLIO;
using DevExpress.XtraBars;
using System.Security.AccessControl;

namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : Form
	{
		private void getStations(string whichStation)
		{
			TreeNode tn = tvQuerprofil.SelectedNode;
			TreeNode parent = null;
			TreeNode child = null;
			string stationVal = "";
			string prevStationVal = "";
			// The node type sets the depth: a station node takes its station number from its
			// grandparent, and a horizon node from its great-grandparent. In both cases `parent`
			// is the node whose children are the station nodes.
			string selectedKey = getNodeType(tn); //keyType
			string selectedText = tn.Text;
			if (selectedKey == TREENODE_VALUE_TYPE_STATION) // statinow
			{
				stationVal = getNodeVal(tn.Parent.Parent);
				parent = tn.Parent;
				child = tn;
				prevStationVal = getNodeVal(child);
			}
			else if (selectedKey == TREENODE_VALUE_TYPE_HORIZON) // horizontky
			{
				stationVal = getNodeVal(tn.Parent.Parent.Parent);
				parent = tn.Parent.Parent;
				child = tn.Parent;
				prevStationVal = getNodeVal(child);
			}
			// Any other node type leaves `stationVal` empty, so nothing is selected or expanded.
			if (stationVal != "")
			{
				// The station number is placed unquoted into the filter expression. Reading
				// `Rows[0]` expects at least one matching station row and throws if there is none.
				DataTable stationTable = createFilteredSortedDataTable(TABLE_NAME_STATION, $"{TABLE_FIELD_STATION_STATIONNR} = " + stationVal, "", "", null);
				string currentStationValue = stationTable.Rows[0][TABLE_FIELD_STATION_PROFILSTATION].ToString();
				stationTable.Dispose();
				if (whichStation == NAVI_STATION_CURRENT)
				{
					// Current and last return early when the remembered station name already
					// equals the first or last child's text.
					if (actSelectedStationName.Trim() == parent.Nodes[0].Text.Trim()) { return; }
				}
				if (whichStation == NAVI_STATION_LAST)
				{
					if (actSelectedStationName.Trim() == parent.Nodes[parent.Nodes.Count - 1].Text.Trim()) { return; }
				}
				// While a macro is recording, the user must confirm. Yes aborts the recording and
				// navigation goes on. No puts back the node built from the remembered names and
				// stops.
				if (isRecordingMacro)
				{
					DialogResult result = MessageBox.Show(MacroRecorderLingo.MESSAGEBOX_ABORT_MACRO_RECORDING, MacroRecorderLingo.MESSAGEBOX_CAPTION_MACRO_RECORDER, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						this.PerformAbortRecording(); // abort being recording macro // abort aufzeichnung des makros
					}
					else
					{
						// restore original selected value // originale navigationsklicks machtgültich setzen
						// reset selected node
						TreeNode orinalSelectednode = getNodeFromTreeView(actSelectedAxisName, actSelectedStationName, actSelectedHorizonName);
						tvQuerprofil.SelectedNode = orinalSelectednode;
						return;
					}
				}
				// `found` is set only when a horizon with the same text exists in the target
				// station. Otherwise the code falls back to selecting the station node itself.
				bool found = false;
				for (int i = 0; i < parent.Nodes.Count; i++)
				{
					// For current, the target is the child whose value equals the `PROFILSTATION`
					// value read above, not the previously selected station.
					if (getNodeVal(parent.Nodes[i]) == currentStationValue)
					{
						if (whichStation == NAVI_STATION_CURRENT) // selektieren der aktuellen station
						{
							if (selectedKey == TREENODE_VALUE_TYPE_HORIZON) // nach eine horizont node
							{
								if (stationSelectMode == TREENODE_VALUE_TYPE_HORIZON) // rechtsklick menü auswahl selektion
								{
									for (int j = 0; j < parent.Nodes[i].Nodes.Count; j++) // selektionierter horizont über die verschiedenen stationen
									{
										if (parent.Nodes[i].Nodes[j].Text == selectedText)
										{
											tvQuerprofil.SelectedNode = parent.Nodes[i].Nodes[j];
											found = true;
											break;
										}
									}
									if (found) { break; }
									else
									{
										tvQuerprofil.SelectedNode = parent.Nodes[i];
										break;
									}
								}
								else
								{
									tvQuerprofil.SelectedNode = parent.Nodes[i];
									break;
								}
							}
							else
							{
								tvQuerprofil.SelectedNode = parent.Nodes[i];
								break;
							}
						}
					}
					// Previous needs `i > 0`, so on the first station the selection stays where it
					// is.
					if (getNodeVal(parent.Nodes[i]) == prevStationVal && whichStation == NAVI_STATION_PREVIOUS && i > 0)
					{
						if (selectedKey == TREENODE_VALUE_TYPE_HORIZON)
						{
							if (stationSelectMode == TREENODE_VALUE_TYPE_HORIZON)
							{
								for (int j = 0; j < parent.Nodes[i - 1].Nodes.Count; j++)
								{
									if (parent.Nodes[i - 1].Nodes[j].Text == selectedText)
									{
										tvQuerprofil.SelectedNode = parent.Nodes[i - 1].Nodes[j];
										found = true;
										break;
									}
								}
								if (found) { break; }
								else
								{
									tvQuerprofil.SelectedNode = parent.Nodes[i - 1];
									break;
								}
							}
							else
							{
								tvQuerprofil.SelectedNode = parent.Nodes[i - 1];
								break;
							}
						}
						else
						{
							tvQuerprofil.SelectedNode = parent.Nodes[i - 1];
							break;
						}
					}
					else if (getNodeVal(parent.Nodes[i]) == prevStationVal && whichStation == NAVI_STATION_NEXT)
					{
						// Next does nothing when the selected station is already the last child.
						if (i < parent.Nodes.Count - 1) // nicht letzte
						{
							if (selectedKey == TREENODE_VALUE_TYPE_HORIZON)
							{
								if (stationSelectMode == TREENODE_VALUE_TYPE_HORIZON)
								{
									for (int j = 0; j < parent.Nodes[i + 1].Nodes.Count; j++)
									{
										if (parent.Nodes[i + 1].Nodes[j].Text == selectedText)
										{
											tvQuerprofil.SelectedNode = parent.Nodes[i + 1].Nodes[j];
											found = true;
											break;
										}
									}
									if (found) { break; }
									else
									{
										tvQuerprofil.SelectedNode = parent.Nodes[i + 1];
										break;
									}
								}
								else
								{
									tvQuerprofil.SelectedNode = parent.Nodes[i + 1];
									break;
								}
							}
							else
							{
								tvQuerprofil.SelectedNode = parent.Nodes[i + 1];
								break;
							}
						}
					}
					else if (getNodeVal(parent.Nodes[i]) == prevStationVal && whichStation == NAVI_STATION_LAST)
					{
						// Last jumps to the final child from any earlier position. If the
						// selection is already last, nothing changes.
						if (i < parent.Nodes.Count - 1) // nicht letzte
						{
							if (selectedKey == TREENODE_VALUE_TYPE_HORIZON)
							{
								if (stationSelectMode == TREENODE_VALUE_TYPE_HORIZON)
								{
									for (int j = 0; j < parent.Nodes[parent.Nodes.Count - 1].Nodes.Count; j++)
									{
										if (parent.Nodes[parent.Nodes.Count - 1].Nodes[j].Text == selectedText)
										{
											tvQuerprofil.SelectedNode = parent.Nodes[parent.Nodes.Count - 1].Nodes[j];
											found = true;
											break;
										}
									}
									if (found) { break; }
									else
									{
										tvQuerprofil.SelectedNode = parent.Nodes[parent.Nodes.Count - 1];
										break;
									}
								}
								else
								{
									tvQuerprofil.SelectedNode = parent.Nodes[parent.Nodes.Count - 1];
									break;
								}
							}
							else
							{
								tvQuerprofil.SelectedNode = parent.Nodes[parent.Nodes.Count - 1];
								break;
							}
						}
					}
				}
				// Expands whatever is selected now. If no branch matched, that is still the node
				// the user clicked.
				tvQuerprofil.SelectedNode.Expand();
			}
		}

		/// <summary>
		/// Walks root, then axis by name, then the "Stationen" child, then the station, and selects
		/// the horizon whose first two characters match `actSelectedHorizonName`.
		/// </summary>
		public void selectHorizonNode()
		{
			// Expand Axis Node which is saved in class variable actSelectedAxisName
			for (int i = 0; i < tvQuerprofil.Nodes[0].Nodes.Count; i++)
			{
				if (tvQuerprofil.Nodes[0].Nodes[i].Text == actSelectedAxisName)
				{
					tvQuerprofil.Nodes[0].Nodes[i].Expand();
					for (int j = 0; j < tvQuerprofil.Nodes[0].Nodes[i].Nodes.Count; j++)
					{
						if (tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Text == "Stationen")
						{
							tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Expand();
							for (int k = 0; k < tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Nodes.Count; k++)
							{
								// The station name is parsed to a double and formatted back, so a
								// stored name such as "012" matches the node text "Station 12".
								if (tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Nodes[k].Text == $"Station {double.Parse(actSelectedStationName)}") // lastKey saves the expanded node in class variable actSelectedStationName
								{
									for (int l = 0; l < tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Nodes[k].Nodes.Count; l++)
									{
										// `Substring(0, 2)` throws on node texts shorter than two
										// characters. There is no break, so the last matching
										// horizon wins.
										if (tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Nodes[k].Nodes[l].Text.Substring(0, 2) == actSelectedHorizonName) // se/hu
									{
											tvQuerprofil.SelectedNode = tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Nodes[k].Nodes[l]; // selecting same horizon in another station
										}
									}
									return;
								}
								else
								{
									// Only siblings before the match are collapsed, because the
									// method returns as soon as the station is found.
									tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Nodes[k].Collapse();
								}
							}
							return;
						}
						else
						{
							tvQuerprofil.Nodes[0].Nodes[i].Nodes[j].Collapse();
						}
					}
					return;
				}
			}
		}

		/// <summary>
		/// Returns a new table with no columns if `ds` is missing or lacks the named table. When
		/// `selectTable` is given, it is read instead of `ds`, and `tableName` is ignored.
		/// </summary>
		public DataTable createFilteredSortedDataTable(
			string selectTableName, string selectString, string sortString, string tableName, DataTable selectTable = null)
		{
			DataTable dt = new DataTable();
			DataRow r;
			DataRow[] rows;
			if (selectTable == null)
			{
				if (ds == null || !ds.Tables.Contains(selectTableName)) { return dt; }
				rows = ds.Tables[selectTableName].Select(selectString, sortString);
				if (tableName != "") { dt.TableName = tableName; }
				for (int i = 0; i < ds.Tables[selectTableName].Columns.Count; i++)
				{
					// Only column names and types are copied, without keys or constraints.
					DataColumn c = dt.Columns.Add(ds.Tables[selectTableName].Columns[i].ColumnName,
						ds.Tables[selectTableName].Columns[i].DataType);
				}
			}
			else
			{
				rows = selectTable.Select(selectString, sortString);
				for (int i = 0; i < selectTable.Columns.Count; i++)
				{
					DataColumn c = dt.Columns.Add(selectTable.Columns[i].ColumnName, selectTable.Columns[i].DataType);
				}
			}
			foreach (DataRow dr in rows)
			{
				r = dt.NewRow();
				for (int i = 0; i < dr.ItemArray.Length; i++)
				{
					// Values are copied by column index into new rows, so the result is detached
					// from the source table.
					r[i] = dr[i];
				}
				dt.Rows.Add(r);
			}
			return dt;
		}

		/// <summary>
		/// Refills one of three shared tables in place. Any indicator other than the two
		/// area-calculation values selects `dataTablePositionen`.
		/// </summary>
		public void createFilteredSortedDataTableSurf(
			string indicator, string selectTableName, string selectString, string sortString, string tableName, DataTable selectTable)
		{
			DataRow r;
			DataRow[] rows;
			DataTable dtLocal;
			if (indicator == VS_FLÄCHENBERECHNUNG_ERWEITERT) { dtLocal = dataTableFlächeAdvanced; }
			else if (indicator == VS_FLÄCHENBERECHNUNG_VEREINFACHT) { dtLocal = dataTableFlächeSimple; }
			else { dtLocal = dataTablePositionen; }
			// This check comes before `Clear`, so a missing source table leaves the target's old
			// contents intact.
			if (ds == null || !ds.Tables.Contains(selectTableName)) { return; }
			rows = ds.Tables[selectTableName].Select(selectString, sortString);
			dtLocal.Clear();
			// Columns are dropped and rebuilt, so the target always takes the source's current
			// schema.
			dtLocal.Columns.Clear();
			for (int i = 0; i < ds.Tables[selectTableName].Columns.Count; i++)
			{
				DataColumn c = dtLocal.Columns.Add(ds.Tables[selectTableName].Columns[i].ColumnName,
					ds.Tables[selectTableName].Columns[i].DataType);
			}
			foreach (DataRow dr in rows)
			{
				r = dtLocal.NewRow();
				for (int i = 0; i < dr.ItemArray.Length; i++)
				{
					r[i] = dr[i];
				}
				dtLocal.Rows.Add(r);
			}
			return;
		}

		public DataTable createFilteredSortedDataTableClone(string selectTableName, string selectString, string sortString, string newDataTableName, bool isRemove)
		{
			DataTable dt = new DataTable();
			if (ds == null || !ds.Tables.Contains(selectTableName)) { return dt; }
			// `Clone` copies the full schema, including constraints, but no rows.
			dt = ds.Tables[selectTableName].Clone();
			if (newDataTableName != "") { dt.TableName = newDataTableName; }    // optional neuer name des DataTable
			DataRow[] rows = ds.Tables[selectTableName].Select(selectString, sortString);
			foreach (DataRow dr in rows)
			{
				// `ImportRow` keeps each row's values and row state.
				dt.ImportRow(dr);
				// `Select` returned a fixed array, so removing rows from the source inside this
				// loop does not disturb the iteration. The rows are removed outright rather than
				// marked as deleted.
				if (isRemove) { ds.Tables[selectTableName].Rows.Remove(dr); }
			}

			return dt;
		}
	}
}
