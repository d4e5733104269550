/*
 * Keeps the form's horizon checklist and its cross-section tree view in step with the data in the
 * shared DataSet `ds` and with the current axis held in `actSelectedAxisID` and
 * `actSelectedAxisName`. The horizon list is rebuilt from a distinct-value table that exists only
 * during that call, and the check state of each item is carried over by matching item text. Tree
 * nodes are located with `Nodes.Find` by their Name key. That key is built as parent or base name,
 * a separator and the item text, so the methods that add, expand and delete nodes all depend on
 * the same naming scheme. New profile and horizon nodes are placed among their siblings by
 * comparing numeric values read from the start of each node's text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Summary description for easyQP.
	/// </summary>
	public partial class easyQP : System.Windows.Forms.Form
	{
		/// <summary>
		/// Check all horizons of actually selected Axis
		/// </summary>
		/// <param name="newHorizonNames"></param>
		/// <param name="checkAll">whether it should be checked or not</param>
		public void setCheckedHorizonItems(List<string> newHorizonNames, bool checkAll)
		{
			// Reset to false for each distinct value at the top of the loop, so one row's result
			// never carries into the next.
			bool toCheck = false;

			// Saves the texts of the currently checked items before the list is cleared, because
			// the previous check state can only be recovered by comparing these texts with the
			// rebuilt item texts.
			List<string> vItemNames = new List<string>();
			for (int i = 0; i < checkedListBoxShowHorizons.CheckedItems.Count; i++)
			{
				vItemNames.Add(checkedListBoxShowHorizons.CheckedItems[i].ToString());
			}
			checkedListBoxShowHorizons.Items.Clear();

			DataTable dtHorizonOfAxistype = new DataTable();
			DataTable dtHorizons = new DataTable();

			// With an axis selected, only that axis's horizons are listed; an empty id falls back
			// to the full table held in `ds`.
			if (actSelectedAxisID != "")
            {
				dtHorizons = tabV.getHorizonsOfCurrentAxis(actSelectedAxisID);
            }
			else
			{
				dtHorizons = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615)];
			}	

			// DistinctHelper
			AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref ds);
			// SelectDistinct puts a table of the distinct values of one column into `ds` under the
			// first name; the loop reads it back from `ds.Tables`, and it is removed again at the
			// end, so the table exists only during this call.
			dh.SelectDistinct(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935), dtHorizons, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377));

			// Each distinct value yields exactly one list item, checked or unchecked.
			for (int j = 0; j < ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows.Count; j++)
			{
				toCheck = false;

				// Filters a table on the current distinct value. If any row matches, the item text
				// becomes the value, a separator and a column from the first matching row;
				// otherwise the text is the value alone.
				dtHorizonOfAxistype = createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3049), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4026) + ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), "", "", null);
				if (dtHorizonOfAxistype.Rows.Count > 0)
				{
					// With checkAll true every item is checked, and neither the saved texts nor
					// newHorizonNames are consulted.
					if (!checkAll)
					{
						for (int l = 0; l < vItemNames.Count; l++)
						{
							// Only the saved texts are trimmed, so the built text must match them
							// without surrounding spaces.
							if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571) + dtHorizonOfAxistype.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4055)].ToString() == vItemNames[l].ToString().Trim())
							{
								toCheck = true;
								break;
							} //if
						} // for

						// exception for horizonts, whose are newly added with the Horizontassistent
						foreach (string str in newHorizonNames)
						{
							if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() == str)
							{
								toCheck = true;
								break; ;
							}
						}
					}
					else
					{
						toCheck = true;
					}

					if (toCheck)
					{
						// Items.Add with a bool sets the item's initial check state directly.
						checkedListBoxShowHorizons.Items.Add(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571) + dtHorizonOfAxistype.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4055)].ToString(), true);
					}
					else
					{
						checkedListBoxShowHorizons.Items.Add(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571) + dtHorizonOfAxistype.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4055)].ToString(), false);
					}
				}

				else
				{
					// Same decision as above, but comparing against the bare value because no
					// matching row supplied a suffix.
					if (!checkAll)
					{
						for (int l = 0; l < vItemNames.Count; l++)
						{
							if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() == vItemNames[l].ToString().Trim())
							{
								toCheck = true;
								break;
							}
						} // for 

						// exception for horizonts, whose are newly added with the Horizontassistent
						foreach (string str in newHorizonNames)
						{
							if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() == str)
							{
								toCheck = true;
								break; ;
							}
						}
					}
					else
					{
						toCheck = true;
					}

					if (toCheck)
					{
						checkedListBoxShowHorizons.Items.Add(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString(), true);
					}
					else
					{
						checkedListBoxShowHorizons.Items.Add(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935)].Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString(), false);
					}
				}
			}
			// Drops the distinct table created by SelectDistinct, leaving `ds` with the tables it
			// had before the call.
			ds.Tables.Remove(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15935));
		}

		/// <summary>
		/// Collapses the whole tree, then reopens the root, the current axis node and its direct
		/// children. Depending on mode, it then expands and selects a profile, axis-type or horizon
		/// node. If no axis node is found, it returns with only the root expanded. The final lookup
		/// of `actSelectedTreeNodeName` runs last, so a match there overrides any selection made by
		/// mode.
		/// </summary>
		public void expandTreeNodes(string mode, string nodeName)
		{
			tvQuerprofil.CollapseAll();
			tvQuerprofil.Nodes[0].Expand();

			// Find with searchAllChildren true matches the Name key at any depth; only the first
			// match is used.
			TreeNode[] actSelectedAxisNodes = tvQuerprofil.Nodes.Find(actSelectedAxisName, true);
			TreeNode[] actSelectedProfileNodes, actSelectedAxisTypeNodes, actSelectedHorizonNodes;
			if (actSelectedAxisNodes.Length > 0)
			{
				actSelectedAxisNodes[0].Expand();

				for (int i = 0; i < actSelectedAxisNodes[0].Nodes.Count; i++)
				{
					actSelectedAxisNodes[0].Nodes[i].Expand();
				}

				// Load and expand previously existing ProfilNodes
				if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1510))
				{
					// An empty nodeName skips profile selection but keeps the axis expansion
					// already done.
					if (nodeName != "")
					{
						// The key is axis name, separator and profile text, which is the shape
						// addNodeToTreeView gives profile nodes in the profile mode.
						actSelectedProfileNodes = tvQuerprofil.Nodes.Find(actSelectedAxisName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(17000) + nodeName, true);
						if (actSelectedProfileNodes.Length > 0)
						{
							actSelectedProfileNodes[0].Expand();
							tvQuerprofil.SelectedNode = actSelectedProfileNodes[0];
						}
					}
				}

				else if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615))
				{
					if (nodeName != "")
					{
						actSelectedAxisTypeNodes = tvQuerprofil.Nodes.Find(actSelectedAxisName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(153245) + nodeName, true);
						if (actSelectedAxisTypeNodes.Length > 0)
                        {
							// In this mode the node's parent is expanded rather than the node
							// itself, so its siblings become visible.
							actSelectedAxisTypeNodes[0].Parent.Expand();
							tvQuerprofil.SelectedNode = actSelectedAxisTypeNodes[0];
						}
					}
				}

				else if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3231))
				{
					// Horizon mode ignores nodeName and looks up a fixed key under the current
					// axis.
					actSelectedHorizonNodes = tvQuerprofil.Nodes.Find(actSelectedAxisName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(153282), true);
					if (actSelectedHorizonNodes.Length > 0)
					{
						actSelectedHorizonNodes[0].Parent.Expand();
						tvQuerprofil.SelectedNode = actSelectedHorizonNodes[0];
					}
				}
			}
			else return;

			// Runs whenever the axis node exists, so the selected node ends up as this one if it
			// is found.
			TreeNode[] tn = tvQuerprofil.Nodes.Find(actSelectedTreeNodeName, true);
			if (tn.Length > 0)
			{
				tvQuerprofil.SelectedNode = tn[0];
			}
		}

		/// <summary>
		/// Returns the last node created. If the parent is not found, or no row or branch creates
		/// one, it returns an empty-text node that is not in the tree. One mode rebuilds all
		/// children of a parent from data. Two modes insert a single node among the existing
		/// children, ordered by number.
		/// </summary>
		public TreeNode addNodeToTreeView(string parentNode, string[] newNodeItems, string mode)
		{
			TreeNode profileNode = new TreeNode("");
			DataTable dt = new DataTable();

			// Rebuild mode: the parent's children are replaced by one node per row of the filtered
			// and sorted table for the current axis.
			if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4669))
			{
				TreeNode[] parentNodes = tvQuerprofil.Nodes.Find(parentNode.Trim(), true);
				if (parentNodes.Length > 0)
				{
					dt = createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3231), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3248) + actSelectedAxisID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15824), "", null);
					// Clearing first makes repeated calls replace the children instead of
					// duplicating them.
					parentNodes[0].Nodes.Clear();

					for (int i = 0; i < dt.Rows.Count; i++)
					{
						string nodeText = "";
						// A row with an empty first column gets a fixed text. Otherwise the text
						// is that column, the optional second column when non-empty, and the
						// trimmed third column, joined by separators.
						if (dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString().Trim() == "")
						{
							nodeText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(153169);
						}
						else
						{
							if (dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4651)].ToString() != "")
                            {
								nodeText = dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3228) + dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4651)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571) + dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3391)].ToString().Trim();
							} else
                            {
								nodeText = dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571) + dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3391)].ToString().Trim();
							}
						}

						profileNode = new TreeNode(nodeText);
                        // Rows with a non-empty second column are shown in blue.
                        if (dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4651)].ToString() != "")
                        {
                            profileNode.ForeColor = Color.Blue;
                        }
                        profileNode.Tag = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(153182) + dt.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3624)].ToString();
                        // The Name repeats the parent name plus the visible text, which is the key
                        // expandTreeNodes and deleteNodeInTreeView search for.
                        profileNode.Name = parentNode.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(17000) + profileNode.Text;
						parentNodes[0].Nodes.Add(profileNode);

						disableNodeCheckbox(profileNode);
					}
				}
			}
			else
				if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1510))
			{
				// Insert mode for one new node under an existing parent whose children are kept in
				// ascending numeric order.
				TreeNode[] parentNodes = tvQuerprofil.Nodes.Find(parentNode.Trim(), true); // ProfileNodes 
				if (parentNodes.Length > 0)
				{
					// newNodeItems needs at least three entries: the base name, a number as text
					// and the tag.
					string nodeName = newNodeItems[0];
					// The number is formatted and the result is parsed again for sorting, so the
					// format must produce text that double.Parse accepts in the current culture.
					string nodeText = string.Format(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3372), double.Parse(newNodeItems[1]));
					string sortValue = nodeText;
					double sortValOrg = double.Parse(sortValue);
					string nodeTag = newNodeItems[2];

					profileNode = new TreeNode(nodeText);
					profileNode.Tag = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(153198) + nodeTag;
					profileNode.Name = nodeName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(17000) + profileNode.Text;
					// Red marks a node added here, as opposed to one loaded in rebuild mode.
					profileNode.ForeColor = Color.Red;

					if (parentNodes[0].Nodes.Count == 0)
                    {
						int x = parentNodes[0].Nodes.Add(profileNode);
                    }

					else
                    {
						// With one child, the value is compared with that child's number, meaning
						// the text before the separator or the whole text if there is none. Only a
						// strictly smaller value goes in front, and only a strictly larger one
						// goes at the end.
						if (parentNodes[0].Nodes.Count == 1)
						{
							int valueForeNodeOrg = parentNodes[0].Nodes[0].Text.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(36681));
							int valueLastNodeOrg = parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(36681));
							String valuePreNode = "", valueLasNode = "";

							if (valueForeNodeOrg != -1)
							{
								valuePreNode = parentNodes[0].Nodes[0].Text.Substring(0, valueForeNodeOrg);
							}
							else
							{
								valuePreNode = parentNodes[0].Nodes[0].Text;
							}
							if (valueLastNodeOrg != -1)
							{
								valueLasNode = parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text.Substring(0, valueLastNodeOrg);
							}
							else
							{
								valueLasNode = parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text;
							}

							if (sortValOrg < double.Parse(valuePreNode))
							{
								parentNodes[0].Nodes.Insert(0, profileNode);
							}
							else if (sortValOrg > double.Parse(valueLasNode))
							{
								int x = parentNodes[0].Nodes.Add(profileNode);
							}
						}
						else
						{
							int valueForeNodeOrg = parentNodes[0].Nodes[0].Text.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(36681));
							int valueLastNodeOrg = parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(36681));
							int i1 = -1;
							int i2 = -1;
							String valueFore = "", valueNext = "";
							String valuePreNode = "", valueLasNode = "";

							if (valueLastNodeOrg != -1)
							{
								valueLasNode = parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text.Substring(0, valueLastNodeOrg);
							}
							else
							{
								valueLasNode = parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text;
							}
							if (valueForeNodeOrg != -1)
							{
								valuePreNode = parentNodes[0].Nodes[0].Text.Substring(0, valueForeNodeOrg);
							}
							else
							{
								valuePreNode = parentNodes[0].Nodes[0].Text;
							}

							// The first four tests compare with the first and last child, so they
							// decide on the first pass for values outside the range. Otherwise the
							// loop looks for adjacent children with valueFore < value < valueNext.
							// Example: children 10, 20, 30 and new 25: i=0 fails because 25 is not
							// below 20; at i=1, 20 < 25 < 30, so it is inserted at index 2.
							for (int i = 0; i < parentNodes[0].Nodes.Count - 1; i++)
							{
								i1 = parentNodes[0].Nodes[i].Text.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(36681));
								i2 = parentNodes[0].Nodes[i + 1].Text.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(36681));

								if (i1 != -1)
								{
									valueFore = parentNodes[0].Nodes[i].Text.Substring(0, i1);
								}
								else
								{
									valueFore = parentNodes[0].Nodes[i].Text;
								}
								if (i2 != -1)
								{
									valueNext = parentNodes[0].Nodes[i + 1].Text.Substring(0, i2);
								}
								else
								{
									valueNext = parentNodes[0].Nodes[i + 1].Text;
								}

								if ((valueForeNodeOrg != -1 &&
										sortValOrg < double.Parse(parentNodes[0].Nodes[0].Text.Substring(0, valueForeNodeOrg))) ||
										(valueForeNodeOrg != -1 &&
										sortValOrg < double.Parse(parentNodes[0].Nodes[0].Text.Substring(0, valueForeNodeOrg))))
								{
									parentNodes[0].Nodes.Insert(0, profileNode);
									break;
								}
								else if ((valueLastNodeOrg != -1 &&
										sortValOrg > double.Parse(parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text.Substring(0, valueLastNodeOrg))) ||
										(valueLastNodeOrg != -1 &&
										sortValOrg > double.Parse(parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text.Substring(0, valueLastNodeOrg))))
								{
									int x = parentNodes[0].Nodes.Add(profileNode);
									break;
								}

								else if (sortValOrg < double.Parse(valuePreNode))
								{
									parentNodes[0].Nodes.Insert(0, profileNode);
									break;
								}
								else if (sortValOrg > double.Parse(valueLasNode))
								{
									int x = parentNodes[0].Nodes.Add(profileNode);
									break;
								}

								else if (sortValOrg > double.Parse(valueFore))
								{
									if (sortValOrg < double.Parse(valueNext))
									{
										parentNodes[0].Nodes.Insert(i + 1, profileNode);
										break;
									}
								}
							}
						}
                    }
				}
			}
			else if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615)) // horizon node
			{
				// Horizon insert mode: same placement idea, but each child's number is read from
				// its first two characters.
				TreeNode[] parentNodes = tvQuerprofil.Nodes.Find(parentNode.Trim(), true);
				if (parentNodes.Length > 0)
				{
					// newNodeItems needs at least four entries: the base name, a row id, a number
					// as text and the tag.
					string nodeName = newNodeItems[0];
					string historyRowID = newNodeItems[1];
					string nodeText = newNodeItems[2];
					string nodeTag = newNodeItems[3];
					string meaningOfHorizonItem = tabV.getHorizonMeaningFromDataSet(nodeText);
					double horValue = double.Parse(nodeText);

					// The visible text is the raw value plus its looked-up meaning. The Name
					// includes the row id, so horizons with equal values under one parent still
					// get distinct keys.
					profileNode = new TreeNode(nodeText + meaningOfHorizonItem);
					profileNode.Tag = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(153205) + nodeTag;
					profileNode.Name = nodeName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(17000) + historyRowID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(17000) + nodeText;
					profileNode.ForeColor = Color.Red;

					if (parentNodes[0].Nodes.Count == 0)
					{
						parentNodes[0].Nodes.Add(profileNode);
						disableNodeCheckbox(profileNode);
						// The parent turns black once it has a child; deleteNodeInTreeView turns
						// it red again when its last child is removed.
						parentNodes[0].ForeColor = Color.Black;
					}
					else
					{
						if (parentNodes[0].Nodes.Count == 1)
						{
							// Substring(0, 2) reads the number from the first two characters, e.g.
							// a child text "35 ..." sorts as 35, so every sibling text must be at
							// least two characters long and start with a parsable number.
							if (horValue < double.Parse(parentNodes[0].Nodes[0].Text.Substring(0, 2)))
							{
								parentNodes[0].Nodes.Insert(0, profileNode);
								disableNodeCheckbox(profileNode);
							}
							else if (horValue > double.Parse(parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text.Substring(0, 2)))
							{
								int x = parentNodes[0].Nodes.Add(profileNode);
								disableNodeCheckbox(profileNode);
							}
						}
						else
						{
							// Same scan as the profile mode: a value outside the first and last
							// child is placed on the first pass, otherwise the value is inserted
							// between the first adjacent pair that brackets it strictly.
							for (int i = 0; i < parentNodes[0].Nodes.Count - 1; i++)
							{
								if (horValue < double.Parse(parentNodes[0].Nodes[0].Text.Substring(0, 2)))
								{
									parentNodes[0].Nodes.Insert(0, profileNode);
									disableNodeCheckbox(profileNode);
									break;
								}
								else if (horValue > double.Parse(parentNodes[0].Nodes[parentNodes[0].Nodes.Count - 1].Text.Substring(0, 2)))
								{
									int x = parentNodes[0].Nodes.Add(profileNode);
									disableNodeCheckbox(profileNode);
									break;
								}

								else if (horValue > double.Parse(parentNodes[0].Nodes[i].Text.Substring(0, 2)))
								{
									if (horValue < double.Parse(parentNodes[0].Nodes[i + 1].Text.Substring(0, 2)))
									{
										parentNodes[0].Nodes.Insert(i + 1, profileNode);
										disableNodeCheckbox(profileNode);
										break;
									}
								}
							}
						}
					}
				}
			}
			return profileNode;
		}

		/// <summary>
		/// Removes tree nodes whose Name equals deleteNodeString; a blank string does nothing. If
		/// no node has that name and mode matches the profile mode, the method falls back to
		/// matching the profile by its visible number under the current axis.
		/// </summary>
		public void deleteNodeInTreeView(string deleteNodeString, string parentID, string mode)
		{
			if (deleteNodeString.Trim() != "")
			{
				TreeNode[] parentNodes = tvQuerprofil.Nodes.Find(deleteNodeString, true);
				if (parentNodes.Length > 0)
				{
					// The parent is taken before any removal, because it is needed afterwards to
					// recolor the parent once the child is gone.
					TreeNode cParent = parentNodes[0].Parent;

					// In this mode, a name ending in the fixed text used for rows with an empty
					// first column can belong to several nodes. parentID, compared with
					// getNodeVal, picks which single one to remove; any other name removes the
					// first match only.
					if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3578))
					{
						int nodeEnd = deleteNodeString.LastIndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(17000));
						if (nodeEnd != -1)
						{
							if (deleteNodeString.Substring(nodeEnd + 1) == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(153169))
							{

								for (int i = 0; i < parentNodes.Length; i++)
								{
									string val = getNodeVal(parentNodes[i]);
									if (val == parentID)
									{
										tvQuerprofil.Nodes.Remove(parentNodes[i]);
										break;
									}
								}
							}
							else
							{
								cParent.Nodes.Remove(parentNodes[0]);
								tvQuerprofil.Nodes.Remove(parentNodes[0]);
								tvQuerprofil.Refresh();
							}
						}
					}
					else
					{
						// Other modes remove every node that carries the name.
						for (int i = 0; i < parentNodes.Length; i++)
						{
							tvQuerprofil.Nodes.Remove(parentNodes[i]);
						}
					}

					// Horizon mode recolors the former parent: blue if its text contains the
					// separator, red if it has no children left, otherwise black.
					if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615))
					{
						if (cParent.Text.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(36681)) != -1)
						{
							cParent.ForeColor = Color.Blue;
						}
						else if (cParent.Nodes.Count == 0)
						{
							cParent.ForeColor = Color.Red;
						}
						else
						{
							cParent.ForeColor = Color.Black;
						}
					}
				}
				else if (mode == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1510))
				{

					// Takes the text after the last separator as the profile's number; without a
					// separator it stays empty and can only match a child whose text before the
					// separator is blank.
					string profileName = "";
					int nodeEnd = deleteNodeString.LastIndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(17000));

					if (nodeEnd != -1)
					{
						profileName = deleteNodeString.Substring(nodeEnd + 1);
					}
					TreeNode[] axisNodes = tvQuerprofil.Nodes.Find(actSelectedAxisName, true);
					if (axisNodes.Length > 0)
					{
						// Profiles are searched under the fifth child (index 4) of the current
						// axis node, so that node must have at least five children.
						for (int i = 0; i < axisNodes[0].Nodes[4].Nodes.Count; i++)
						{
							// Only children whose text contains the separator are compared, using
							// the trimmed text before its last occurrence; the first match is
							// removed and the method returns.
							int iNode = axisNodes[0].Nodes[4].Nodes[i].Text.LastIndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(36681));
							if (iNode != -1)
							{
								string nodeForeVal = axisNodes[0].Nodes[4].Nodes[i].Text.Substring(0, iNode);
								if (profileName.Trim() == nodeForeVal.Trim())
								{
									tvQuerprofil.Nodes.Remove(axisNodes[0].Nodes[4].Nodes[i]);
									return;
								}
							}
						}
					}
				}
			}
		}
	}
}
