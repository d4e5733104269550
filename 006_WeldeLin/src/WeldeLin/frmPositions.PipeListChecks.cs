/*
 * Validates the rows of the pipe list grid and handles two manhole part list buttons.
 * testSingleRowContents checks one row's numeric fields and the plausibility of its widths for its
 * shape, and testRow looks in dtOptionsPipeList for another entry with the same shape, profile
 * values and object name. Both write their findings to the shared isGlobalError flag or to a
 * message, and the row-leave handler runs them in that order. testRowsComplete and hasDoubleEntrys
 * apply the same checks to every row, and the buttons fill the manhole part table with standard
 * values or add one edited part.
 */
using solvino;
using fenreNo;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace WeldeLin
{
	public partial class frmPositions : Form
	{
		/// <summary>
		/// Checks only edits: leaving a row that was not being edited does nothing.
		/// </summary>
		private void dataGridViewPipeList_RowLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (!dataGridViewPipeList.CurrentCell.IsInEditMode)
			{
				return;
			}
			validateCell();
			string messgText = "";
			testSingleRowContents(e.RowIndex, out messgText);
			// testSingleRowContents clears isGlobalError only when column 2 holds a value, so for
			// a row without one this reads the result of an earlier check.
			if (isGlobalError)
			{
				DialogResult dialogResult = garvotorMessageBox.ShowMessage(messgText, "Achtung", IconTypes.Warnung);
				return;
			}
			// The duplicate test runs only after the row's contents passed, and its failure is
			// kept in isGlobalError for later code to see.
			if (!testRow(e.RowIndex, out messgText))
			{
				garvotorMessageBox.ShowMessage(messgText, "Achtung", IconTypes.Warnung);
				isGlobalError = true;
			}
		}

		/// <summary>
		/// Returns at the first problem found, so messgText holds at most one message; an empty
		/// message means the row passed.
		/// </summary>
		private void testSingleRowContents(int row, out string messgText)
		{
			messgText = "";
			if (dataGridViewPipeList[2, row].Value == null)
			{
				return;
			}
			string shape = dataGridViewPipeList[2, row].Value.ToString();
			double widthObj = 0.0;
			double widthStart = 0.0;
			double wallThickness = 0.0;
			double thicknessSum = 0.0;
			int thicknessCount = 0;
			double concreteArea = 0.0;
			// Cleared here, after the null check on the shape, so only rows that reach this line
			// reset the flag.
			isGlobalError = false;
			if (shape == "")
			{
				return;
			}
			if (!double.TryParse(dataGridViewPipeList[5, row].Value.ToString(), out var widthObjValue))
			{
				messgText = "Der Eintrag 'Profilbreite Obj' ist kein korrekter Zahlenwert!";
				isGlobalError = true;
				return;
			}
			widthObj = widthObjValue;
			if (!double.TryParse(dataGridViewPipeList[6, row].Value.ToString(), out var widthStartValue))
			{
				messgText = "Der Eintrag 'Profilbreite Anf' ist kein korrekter Zahlenwert!";
				isGlobalError = true;
				return;
			}
			widthStart = widthStartValue;
			if (!double.TryParse(dataGridViewPipeList[7, row].Value.ToString(), out var wallThicknessValue))
			{
				messgText = "Der Eintrag 'Wandstärke' ist kein korrekter Zahlenwert!";
				isGlobalError = true;
				return;
			}
			wallThickness = wallThicknessValue;
			// Wall thickness counts twice and the two later values once each, so thicknessCount is
			// 4 whenever the circle check uses the average.
			thicknessSum = thicknessSum + 2.0 * wallThickness;
			thicknessCount = 2 + thicknessCount;
			if (!double.TryParse(dataGridViewPipeList[9, row].Value.ToString(), out var gingThicknessValue))
			{
				messgText = "Der Eintrag 'Ging-Wandstärke' ist kein korrekter Zahlenwert!";
				isGlobalError = true;
				return;
			}
			thicknessSum = gingThicknessValue + thicknessSum;
			thicknessCount++;
			if (!double.TryParse(dataGridViewPipeList[8, row].Value.ToString(), out var liningValue))
			{
				messgText = "Der Eintrag 'Auskleidung' ist kein korrekter Zahlenwert!";
				isGlobalError = true;
				return;
			}
			thicknessSum = liningValue + thicknessSum;
			thicknessCount++;
			string concreteText = dataGridViewPipeList[12, row].Value.ToString().Trim();
			// An empty concrete cell is allowed and leaves concreteArea at 0, which skips the
			// circle area check below.
			if (concreteText != "" && !double.TryParse(concreteText, out concreteArea))
			{
				messgText = "Der Eintrag 'Betonfläche' ist kein korrekter Zahlenwert!";
				isGlobalError = true;
				return;
			}
			// Shapes other than the three listed return with no message and no error.
			switch (shape.ToLower())
			{
			default:
				return;
			case "kreis":
				if (widthObj != widthStart)
				{
					messgText = "Kreisprofilbreiten müssen gleich sein!";
					isGlobalError = true;
					return;
				}
				if (concreteArea <= 0.0)
				{
					break;
				}
				// Turns the sum into an average divided by 1000; e.g. width 1000, wall 100, others
				// 0: sum 200 / 4000 = 0.05, radius 0.5 + 0.05 = 0.55, opening π·0.3025 ≈ 0.950.
				thicknessSum /= 1000 * thicknessCount;
				double openingArea = (widthObj / 2.0 / 1000.0 + thicknessSum) * (widthObj / 2.0 / 1000.0 + thicknessSum) * Math.PI;
				// Concrete may exceed the opening by up to 20 %; with the opening above, anything
				// over about 1.140 is rejected.
				if (concreteArea > openingArea * 1.2)
				{
					messgText = "Die Betonfläche scheint zu hoch zu sein. Die Einbindungsöffnung ist " + string.Format("{0:0.000}", openingArea) + " (qm). Bitte prüfen!";
					isGlobalError = true;
				}
				break;
			case "rechteck":
				if (widthStart < widthObj)
				{
					messgText = "Die obere kann nicht breiter sein als die untere Rohrbreite anfang!";
					isGlobalError = true;
					return;
				}
				// Only a warning: the message is set without isGlobalError, so the row-leave
				// handler does not show it, but testRowsComplete still stops on it.
				if (widthStart > 1.5 * widthObj)
				{
					messgText = "Offensichtlicht ist die obere Rohrbreite mehr als 1,5 mle breiter als die unetere!";
				}
				break;
			case "bogen":
				if (widthObj < widthStart)
				{
					messgText = "Die untere kann nicht breiter sein als die obere Rohrbreite!";
					isGlobalError = true;
					return;
				}
				if (widthObj > 1.5 * widthStart)
				{
					messgText = "Das Verhältnis der Rohrbreiten ist unplausibel. Bitte prüfen!";
				}
				break;
			}
		}

		/// <summary>
		/// Stops at the first row with any message, warnings included, and reports the zero-based
		/// row index.
		/// </summary>
		private bool testRowsComplete()
		{
			bool allValid = true;
			for (int i = 0; i < dataGridViewPipeList.Rows.Count; i++)
			{
				string messgText = "";
				testSingleRowContents(i, out messgText);
				if (messgText != string.Empty)
				{
					DialogResult dialogResult = garvotorMessageBox.ShowMessage("Eingabefehler Zeile " + i.ToString() + ": " + messgText, "Achtung", IconTypes.Warnung);
					allValid = false;
					break;
				}
			}
			return allValid;
		}

		/// <summary>
		/// Clears the shared error list and every row's c_Error flag before testing, so errorTool
		/// shows only the duplicates found in this pass.
		/// </summary>
		private bool hasDoubleEntrys(bool isSingleTest)
		{
			isSingleTestRow = isSingleTest;
			validateCell();
			bool result = false;
			string messg = "";
			GARVOTOR_errorList._Instance.clearErrors();
			for (int i = 0; i < dataGridViewPipeList.Rows.Count; i++)
			{
				dataGridViewPipeList.Rows[i].Cells["c_Error"].Value = false;
				testRow(i, out messg);
			}
			bool showError = errorTool.ShowErrors("doppelte Objektnamen gefunden", true, false);
			return result;
		}

		/// <summary>
		/// Returns false only when a duplicate was found; rows without a key, with a non-numeric
		/// column 5 or 6, or whose c_Error text is "Kein Fehler" pass at once.
		/// </summary>
		private bool testRow(int row, out string messg)
		{
			messg = "";
			if (dataGridViewPipeList[0, row].Value == null)
			{
				return true;
			}
			if (dataGridViewPipeList["c_Error", row].Value.ToString() == "Kein Fehler")
			{
				return true;
			}
			string rowKey = dataGridViewPipeList[0, row].Value.ToString();
			string objectName = dataGridViewPipeList[1, row].Value.ToString().Trim();
			string rowShape = dataGridViewPipeList[2, row].Value.ToString();
			bool found = false;
			string level = dataGridViewPipeList["Level", row].Value.ToString();
			if (double.TryParse(dataGridViewPipeList[5, row].Value.ToString(), out var profHeight) && double.TryParse(dataGridViewPipeList[6, row].Value.ToString(), out var profWidth))
			{
				// Quotes are doubled to keep the values inside the filter's string literals, and
				// the numbers use the invariant culture so the filter always gets a '.' decimal
				// point.
				DataRow[] matches = WeldeLin.Get().dtOptionsPipeList.Select("Bauteil_Art='" + rowShape.Replace("'", "''") + "' AND ProfHeight=" + profHeight.ToString(CultureInfo.InvariantCulture) + " AND Profwidth=" + profWidth.ToString(CultureInfo.InvariantCulture) + " AND Li<>'" + rowKey.Replace("'", "''") + "'");
				if (matches != null)
				{
					// Any match is a candidate, because the row itself is already excluded.
					if (matches.Length > 0)
					{
						foreach (DataRow dataRow in matches)
						{
							// A match counts only when it has the same object name on a different
							// Level; every match found has its c_Error set in the options table.
							if (dataRow["Level"].ToString() != level && dataRow[1].ToString() == objectName.Trim())
							{
								found = true;
								dataRow["c_Error"] = true;
							}
						}
						if (found)
						{
							messg = "Der Objektname : " + objectName + ", '" + rowKey + ", '" + rowShape + ", '" + profHeight.ToString() + ", '" + profWidth.ToString() + " ist bereits vergeben!";
							GARVOTOR_errorList._Instance.addError(messg);
							return false;
						}
					}
					return true;
				}
				return true;
			}
			return true;
		}

		/// <summary>
		/// Resets the background of every cell to white on any click in the grid.
		/// </summary>
		private void dataGridViewPipeList_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < dataGridViewPipeList.Rows.Count; i++)
			{
				for (int j = 0; j < dataGridViewPipeList.Rows[i].Cells.Count; j++)
				{
					dataGridViewPipeList[j, i].Style.BackColor = Color.White;
				}
			}
		}

		private void buttonManHolepartsStandard_Click(object sender, EventArgs e)
		{
			// Only an explicit No cancels; any other result continues.
			if (garvotorMessageBox.ShowMessage("ACHTUNG! Die Schachtbauteilliste wird mit Standardwerten gefüllt. \r\n Ausgewählte Teile können geändert werden.\r\nBefehl wirklich ausführen?", "Schachtbauteilliste", new DialogResult[2]
			{
				DialogResult.Yes,
				DialogResult.No
			}, IconTypes.Frage) == DialogResult.No)
			{
				return;
			}
			// The second confirmation appears only when the manhole part table already has rows.
			if (WeldeLin.Get().dtSchachtbauteile.Rows.Count != 0 && garvotorMessageBox.ShowMessage("Achtung!\r\n Die Schachteilliste enthält bereits Objekte. Vro dem Füllen mit Standardwerten empfehlen wir das Löschen der Objekte.\r\nBefehl wirklich ausführen?", "Schachtbauteilliste", new DialogResult[2]
			{
				DialogResult.Yes,
				DialogResult.No
			}, IconTypes.Frage) == DialogResult.No)
			{
				return;
			}
			WeldeLin.Get().FillManholePartTableStandard();
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			// The row is created from the table's schema but added only after the editor closes
			// without cancelling.
			DataRow dataRow = WeldeLin.Get().dtSchachtbauteile.NewRow();
			frmManholePartEditorDevEx manholePartEditor = new frmManholePartEditorDevEx(true, dataRow);
			DialogResult dialogResult = manholePartEditor.ShowDialog();
			// The editor's DialogResult is not used; isCanceled alone decides whether the row is
			// kept.
			if (!manholePartEditor.isCanceled)
			{
				dataRow["bef_Level_zeichne"] = false;
				WeldeLin.Get().dtSchachtbauteile.Rows.Add(dataRow);
				WeldeLin.Get().sortBauteilTable();
				refreshBauteilGrid();
				gridViewSchachtbauteile.ExpandAllGroups();
			}
		}
	}
}
