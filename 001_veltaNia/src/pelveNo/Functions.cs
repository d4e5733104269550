using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static sytaTec.Leistungsverzeichnis.GAEBOZMask;
using static sytaTec.Leistungsverzeichnis;
using callator;
using sytaTec;

namespace pelveNo
{
	public sealed class Functions
	{
		#region Singelton
		private Functions() { }

		public static Functions _Instance
		{
			get
			{
				// Created lazily on first access.
				if (_instance == null)
				{
					_instance = new Functions();
				}
				return _instance;
			}
		}

		private static Functions _instance = null;
		#endregion
		#region Fields
		/// <summary>
		/// liste die zum laden und speichern der aufgeklappten Treenodes in der Positionsauswahl benutzt wird.
		/// </summary>
		List<string> _listForLoadAndSaveExpandedNodes = new List<string>();
		#endregion

		#region Public Funcs
		/// <summary>
		/// Ermittelt den zuletzt abgeschlossenen Bautagebucheintrag als Startzeitpunkt des Abrechnungszeitraumes
		/// </summary>
		/// <param name="azStartDate">Startzeitpunkt des Abrechnungszeitraumes</param>
		public bool GetStartOfBillingPeriod(out DateTime azStartDate)
		{
			azStartDate = DateTime.MinValue;
			exportD11 d11 = exportD11._Instance;
			// If the construction start test fails, false is returned and azStartDate stays
			// DateTime.MinValue.
			if (!d11.TestAndSetConstructionStart())
				return false;

			// The end date of the previous billing period is used as the start of the current one.
			azStartDate = GARVOTOR_Abrechnungszeitraume._Instance.GetPreviousEndDate();
			return true;
		}
		/// <summary>
		/// setzt ein anderes SurfaceModule anstatt des Datenbankmoduls. 
		/// </summary>
		public void setGUIModuleConnection()
		{
			// Replaces the shared surface module for all later users of
			// SurfaceConnection_Module._Instance.
			SurfaceConnection_Module._Instance = new SurfaceConnection_GUI();
		}


		/// <summary>
		/// Ermittelt anhand der Knoten die mittels Tag (Tag = PositionStufe) bestückt sind ob diese ein Häkchen gesetzt haben. wenn ja, wird somit die entsprechende PositionsStufe in den Ergebnispool aufgenommen.
		/// </summary>
		public List<PositionStufe> getCheckedPositionen(TreeListNodes nodes)
		{
			List<PositionStufe> result = new List<PositionStufe>();
			try
			{
				for (int i = 0; i < nodes.Count; i++)
				{
					if (nodes[i].Checked)
					{
						if (nodes[i].Tag is PositionStufe)
						{
							PositionStufe posStufe = nodes[i].Tag as PositionStufe;

							if (posStufe.IsPosition)
							{
								result.Add(posStufe);
							}
						}
					}
					// Descends whether or not the parent is ticked, so ticked positions under
					// unticked branches are still collected. Only steps with IsPosition are added.
					result.AddRange(getCheckedPositionen(nodes[i].Nodes));
				}

				return result;
			}
			catch
			{
				// On an exception, returns the positions collected so far.
				return result;
			}
		}
		/// <summary>
		/// setzt die Spaltenbreiten anhand der größten (einschließlich dem Header der Spalte)
		/// </summary>
		public void setBestTreeListColumnsWidth(TreeList treeList)
		{
			// AutoWidth must be off, otherwise the grid stretches the columns and overrides the
			// computed widths.
			treeList.OptionsView.AutoWidth = false;

			for (int i = 0; i < treeList.Columns.Count; i++)
			{
				treeList.Columns[i].Width = _Instance.CalcBestTreeListColumnWidth(treeList, treeList.Columns[i]);
			}
		}
		/// <summary>
		/// Berechnet die beste Breite der TreeListColumn (der header ist inbegriffen)
		/// </summary>
		public int CalcBestTreeListColumnWidth(TreeList treeList, TreeListColumn column)
		{
			TreeListOperationColumnBestWidth op = new TreeListOperationColumnBestWidth(treeList, column);
			// The width operation needs a graphics context to measure text. The finally releases
			// it even if the iteration throws.
			Graphics g = treeList.ViewInfo.GInfo.AddGraphics(null);
			try
			{
				treeList.NodesIterator.DoOperation(op);
			}
			finally
			{
				treeList.ViewInfo.GInfo.ReleaseGraphics();
			}

			return op.BestWidth;
		}
		/// <summary>
		/// Positionsauswahdialog zur Auswahl von Einzelpositionen. Gibt einzelne Positionen zurück
		/// </summary>
		/// <param name="Position">die gewählte Position (null, wenn abgebrochen wurde)</param>
		/// <param name="orderPosition">zeigt an ob es die AuftraggebersChecked (false) oder die AuftragnehmerChecked (true) Lede sein sol,</param>
		/// <returns>true .... Position enthält die gwählte Leistung
		///          false ... keine Leistung wurde gewählt</returns>
		public bool ShowSinglePositionsauswahlDialog(bool orderPosition, out PositionStufe Position)
		{
			Position = new PositionStufe();

			xfrmPositionsauswahl frm = new xfrmPositionsauswahl(orderPosition);
			DialogResult res = frm.ShowDialog();
			// The form's _IsCancel flag decides the outcome, not the DialogResult returned by
			// ShowDialog.
			if (!frm._IsCancel)
			{

				Position = frm._xctrlPositionsauswahl.getFocusedPosition();

				return true;
			}
			else
			{
				Position = null;
				return false;
			}


		}
		/// <summary>
		/// Setzt die Häkchen bei den entsprechenden Nodes und setzt den Fokus auf einen gewünschten node
		/// </summary>
		/// <param name="Hauptposition">diese Position wird fokusiert</param>
		public bool SetTreeNodeCheckStatesByPositions(PositionStufe Hauptposition, List<PositionStufe> CheckedPositions, TreeList treeList, TreeListNodes nodes)
		{


			// Every tick and the focus are cleared first, so only the positions passed in end up
			// ticked. If nodes is null, the tree is left cleared and false is returned.
			_Instance.setAllTreeListNodesCheckState(false, treeList);

			treeList.SetFocusedNode(null);

			if (nodes == null)
				return false;

			return CallSetTreeNodeCheckStatesByPositions(Hauptposition, CheckedPositions, treeList, nodes);
		}
		/// <summary>
		/// Rekursiver Aufruf von SetTreeNodeCheckStatesByPositions()
		/// </summary>
		/// <param name="Hauptposition">wird an SetTreeNodeCheckStatesByPositions weitergeleitet</param>
		/// <param name="CheckedPositions">wird an SetTreeNodeCheckStatesByPositions weitergeleitet</param>
		/// <param name="treeList">wird an SetTreeNodeCheckStatesByPositions weitergeleitet</param>
		/// <param name="nodes">wird an SetTreeNodeCheckStatesByPositions weitergeleitet</param>
		private bool CallSetTreeNodeCheckStatesByPositions(PositionStufe Hauptposition, List<PositionStufe> CheckedPositions, TreeList treeList, TreeListNodes nodes)
		{
			try
			{


				for (int i = 0; i < nodes.Count; i++)
				{
					TreeListNode node = nodes[i];

					if (node.Tag != null)
					{
						if (node.Tag is PositionStufe)
						{
							PositionStufe posStufe = node.Tag as PositionStufe;

							if (Hauptposition != null && treeList != null)
							{
								// The main position is focused and also ticked, even when it is
								// not in CheckedPositions.
								if (posStufe.Equals(Hauptposition))
								{
									treeList.SetFocusedNode(node);
									node.Checked = true;

								}
							}
							if (CheckedPositions.Contains(posStufe))
							{
								node.Checked = true;
							}
							// Only descends below nodes tagged with a PositionStufe. Subtrees
							// under other nodes are not visited.
							CallSetTreeNodeCheckStatesByPositions(Hauptposition, CheckedPositions, treeList, node.Nodes);
						}
					}
				}
				return true;
			}
			catch
			{
				// Any exception, including a null CheckedPositions, ends the pass and returns
				// false. Ticks set before that point stay set.
				return false;
			}
		}
		/// <summary>
		/// set die Eigenschaft Check (sichtbares Häkchen im TreeListNode) der Sturktur mit dem angegebenen Wert. Es werden ALLE Unterknoten mit gesetzt. 
		/// </summary>
		public void setTreeListNodesCheckState(TreeListNode node, bool check)
		{
			node.Checked = check;

			for (int i = 0; i < node.Nodes.Count; i++)
			{
				setTreeListNodesCheckState(node.Nodes[i], check);
			}
		}
		/// <summary>
		/// set die Eigenschaft Check (sichtbares Häkchen im TreeListNode) aller Knoten der TreeList mit dem angegebenen Wert.
		/// </summary>
		public void setAllTreeListNodesCheckState(bool check, TreeList treelist)
		{
			if (check)
			{
				treelist.CheckAll();
			}
			else
			{
				treelist.UncheckAll();
			}
		}
		/// <summary>
		/// Rekursiver Aufruf zum ermitteln des nächst tieferen Unterknoten basierend auf einem übergebenen Abschnitt aus der Leistungsverzeichnisstruktur
		/// </summary>
		public TreeListNode setTreeNodeFromStufe(PositionStufe stufe, ref TreeList tree, TreeListNode parentNode)
		{
			// Paired with the EndUpdate at the end of the method, so the tree repaints once per
			// step.
			tree.BeginUpdate();

			object[] values = null;
			List<Tuple<object, object[]>> indexList = null;


			// Bidder-name steps get no node. The incoming parentNode is returned unchanged, and it
			// may be null.
			if (stufe.Type != GAEBStep.StepType.BidderName)
			{
				PositionStufe indexPos = stufe.GetIndexPositionStufe();
				if (indexPos != null)
				{
					// When the step has an index position, the step's own row shows that first
					// child's values. The label joins both numbers, so step "01" with index child
					// "1" shows "01/1".
					values = new object[] { stufe.ValueStufe + "/" + indexPos.ValueStufe, indexPos.Einheit.ToString(),
									indexPos.Kurztext,
									indexPos.Einzelpreis, indexPos.Gesamtpreis, indexPos.Menge, indexPos.Color, indexPos.StyleLink,indexPos.SpezifischesGewicht };

					if (stufe.Children.Count > 1)
					{
						indexList = new List<Tuple<object, object[]>>();

						// Starts at 1 because child 0 is already shown in the step's own row. The
						// remaining children are collected and added as siblings of the step node,
						// not beneath it.
						for (int i = 1; i < stufe.Children.Count; i++)
						{
							object[] childValues = new object[] { stufe.ValueStufe + "/" + stufe.Children[i].ValueStufe, stufe.Children[i].Einheit.ToString(),
									stufe.Children[i].Kurztext,
									stufe.Children[i].Einzelpreis, stufe.Children[i].Gesamtpreis, stufe.Children[i].Menge, stufe.Children[i].Color,stufe.Children[i].StyleLink,stufe.Children[i].SpezifischesGewicht };
							indexList.Add(new Tuple<object, object[]>(stufe.Children[i], childValues));
						}
					}

				}
				else if (stufe.Type != GAEBStep.StepType.BidderName)
				{
					values = new object[] { stufe.ValueStufe, stufe.Einheit.ToString(), stufe.Kurztext,
									stufe.Einzelpreis, stufe.Gesamtpreis, stufe.Menge, stufe.Color, stufe.StyleLink,stufe.SpezifischesGewicht };
				}

				if (parentNode == null)
				{
					parentNode = tree.AppendNode(values, null);
					addChilds(tree, indexList, null);
				}
				else
				{
					// Keeps the original parent so addChilds places the extra index rows beside
					// the new node. Passing the new node would nest them under it.
					TreeListNode localPar = parentNode;
					parentNode = parentNode.Nodes.Add(values);
					addChilds(tree, indexList, localPar);
				}

				// The checking and searching routines find the step through this Tag.
				parentNode.Tag = stufe;

				// Marks the node as expandable before its children are loaded, so the expand
				// button appears. Itemized elements never get this flag.
				if (stufe.Type != GAEBStep.StepType.ItemizedElement)
				{
					if (stufe.Children.Count > 0)
					{
						parentNode.HasChildren = true;
					}
				}
			}



			tree.EndUpdate();

			return parentNode;
		}
		/// <summary>
		/// befüllt ein Treenode mit Childs
		/// </summary>
		private void addChilds(TreeList tree, List<Tuple<object, object[]>> indexList,
			TreeListNode parentNodePosition)
		{
			if (indexList != null)
			{
				foreach (Tuple<object, object[]> item in indexList)
				{
					TreeListNode node = null;
					if (parentNodePosition != null)
					{
						node = parentNodePosition.Nodes.Add(item.Item2);
					}
					else
					{
						node = tree.AppendNode(item.Item2, null);
					}

					node.Tag = item.Item1;
					// The extra index rows are always added ticked.
					node.Checked = true;
				}
			}
		}
		/// <summary>
		/// befüllt ein TreeListControl anhand einer Struktur
		/// </summary>
		public void setTreeListData(IReadOnlyList<PositionStufe> PositionStufen, ref TreeList treeList)
		{
			treeList.Nodes.Clear();
			for (int i = 0; i < PositionStufen.Count; i++)
			{
				TreeListNode parentNode = setTreeNodeFromStufe(PositionStufen[i], ref treeList, null);
			}
		}
		/// <summary>
		/// Speichert die ExpandedStates in der <see cref="_listForLoadAndSaveExpandedNodes"/>
		/// </summary>
		public void saveNodeStates(TreeListNodes nodes, string nodeIDColumn, bool clearSoonSavedNodes)
		{
			// Only the outermost call clears the list. Recursive calls pass false so they append
			// to it.
			if (clearSoonSavedNodes)
				_listForLoadAndSaveExpandedNodes.Clear();

			for (int i = 0; i < nodes.Count; i++)
			{
				// Only expanded nodes are recorded and descended into. Children of collapsed nodes
				// are not saved.
				if (nodes[i].Expanded)
				{
					// Nodes are keyed by their display text in the given column, so nodes with the
					// same text share one saved state.
					_listForLoadAndSaveExpandedNodes.Add(nodes[i].GetDisplayText(nodeIDColumn));
					saveNodeStates(nodes[i].Nodes, nodeIDColumn, false);
				}
			}
		}
		/// <summary>
		/// läd die ExpandetStates aus der <see cref="_listForLoadAndSaveExpandedNodes"/>
		/// </summary>
		public void loadNodeStates(TreeListNodes nodes, string nodeIDColumn)
		{
			for (int i = 0; i < nodes.Count; i++)
			{

				if (_listForLoadAndSaveExpandedNodes.Contains(nodes[i].GetDisplayText(nodeIDColumn)))
				{
					// Only expands and never collapses, so nodes that are already open stay open.
					nodes[i].Expanded = true;
				}

				loadNodeStates(nodes[i].Nodes, nodeIDColumn);
			}
		}
		/// <summary>
		/// gibt den gewünschten node zurück basierend auf der PosNr
		/// </summary>
		public TreeListNode getNodeFromPosNr(string PosNr, TreeListNodes nodes)
		{
			// Depth-first search that returns the first node whose ValueOZ matches exactly, or
			// null.
			TreeListNode returnNode;
			for (int i = 0; i < nodes.Count; i++)
			{
				if (nodes[i].Tag != null)
				{
					if (nodes[i].Tag is PositionStufe)
					{
						if ((nodes[i].Tag as PositionStufe).ValueOZ == PosNr)
							return nodes[i];
					}
				}
				returnNode = getNodeFromPosNr(PosNr, nodes[i].Nodes);

				if (returnNode != null)
				{
					return returnNode;
				}
			}
			return null;
		}



		/// <summary>
		/// prüft die PosNr ob diese so von der Ordnungszahleneingabemaske uebereinstimmt
		/// </summary>
		public bool isPosNrOK(string PosNr, GAEBOZMask mask, bool isSilent)
		{
			bool result = false;
			string properPosNr = "";
			List<string> brokenRules = new List<string>();



			// An empty or whitespace-only number is rejected before the mask is checked.
			// brokenRules is filled only by TryFormatPositionNr.
			if (PosNr.Trim() == "" || !Leistungsverzeichnis.TryFormatPositionNr(PosNr, mask, out properPosNr, out brokenRules))
			{
				// With isSilent, the result is returned without any message.
				if (!isSilent && DialogResult.Yes == garvotorMessageBox.ShowMessage("Eingabe ungültig!\r\nMöchten Sie einen Lösungsvorschlag von GARVOTOR erhalten?", mySprache.FiktiveRaeume.BrBaStraße.BrokenRulesInChecknumber, null))
				{
					StringBuilder failer = new StringBuilder();
					foreach (string str in brokenRules)
					{

						failer.Append(str + Environment.NewLine);
					}
					garvotorMessageBox.ShowMessage("Die folgenden Regeln wurden gebrochen:" + Environment.NewLine + failer.ToString(), mySprache.GMSchlussrechnung.GAEBEditor.mySprGAEBEditor.PositionsBezeichnung, null);
				}
			}
			else
			{
				PosNr = properPosNr;
				result = true;
			}

			return result;
		}
		/// <summary>
		/// liefert eine Grauwertfarbe in einem bestimmten Prozentsatz (0 = Schwarz ; 100% = Weiß)
		/// </summary>
		public Color getGrayColorByPercentValue(int percent)
		{
			try
			{
				// Example: 25 gives 255 * 75 / 100 = 191. Values outside 0 to 100 give a component
				// outside 0 to 255, FromArgb throws, and white is returned.
				int RGBValue = 255 * (100 - percent) / 100;
				return Color.FromArgb(RGBValue, RGBValue, RGBValue);
			}
			catch
			{
				return Color.FromArgb(255, 255, 255);
			}
		}
		/// <summary>
		/// steuert den DialogResult des geparentenXtraForms.
		/// </summary>
		public static void CloseParentForm(XtraUserControl userControl, bool isCancel)
		{
			// Only acts when the direct parent is an XtraForm. A control nested deeper leaves its
			// form open.
			if (userControl.Parent is XtraForm)
			{
				if (isCancel)
				{
					((XtraForm)userControl.Parent).DialogResult = DialogResult.Cancel;
				}
				else
				{
					((XtraForm)userControl.Parent).DialogResult = DialogResult.OK;
				}

				((XtraForm)userControl.Parent).Close();
			}
		}
		#endregion

		#region Private Funcs
		#endregion
	}
}
