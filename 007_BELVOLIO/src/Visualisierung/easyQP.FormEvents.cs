/*
 * Handles the cross-section form's window, keyboard, mouse, closing and tree-view events. Most
 * handlers change a display flag or some state, then call drawGraphics with the selected horizon
 * so the change shows at once. Macro values are redrawn only while a macro is selected and the
 * main graphic control reports recording as enabled. Closing can be cancelled while a macro is
 * recording. Once the form has closed, the project is saved and a file in the project directory is
 * deleted unless another process window shows the same project.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using easyLC;
using solvino;
using telneDor.Client;

namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : Form
	{
		private void form_sizechanged(object sender, EventArgs e)
		{
			// This is the same guard used by pbMakro_paint and pbMakro_resize, so the macro
			// overlay is redrawn only while a macro is selected and recording is enabled.
			if (hasSelMacro && graphicControlMain.IsCBRecordingEnabled())
			{
				drawMacroValues(true);
			}
			// Every branch makes the same call with an empty point array, so a resize always
			// repaints the selected horizon whatever the construction state.
			if (constructionID == "")
			{
				drawGraphics(actSelectedHorizonID, false, new GeometrieManager.GeoPoint[0]);
			}
			else if (constructionID == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(159959))
			{
				drawGraphics(actSelectedHorizonID, false, new GeometrieManager.GeoPoint[0]);
			}
			else
			{
				drawGraphics(actSelectedHorizonID, false, new GeometrieManager.GeoPoint[0]);
			}
		}
		private void form_mousedown(object sender, MouseEventArgs e)
		{
			// The click position is tested against the open combo box's client rectangle, and a
			// click outside it closes the combo box through resetComboBoxDelP.
			if (hasComboBoxDelPoints && !cbDelPointSel.ClientRectangle.Contains(e.X, e.Y))
			{
				resetComboBoxDelP();
			}
			else if (hasComboBoxSelHor && !cbHorSel.ClientRectangle.Contains(e.X, e.Y))
			{
				resetComboBoxDelP();
			}
			// The click is converted to screen coordinates and stored in a field, whichever branch
			// ran above.
			actualClickedMousePositionPoint = PointToScreen(new Point(e.X, e.Y));
		}
		private void easyQP_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape during a construction closes the active dialog with its reset message and
				// clears constructionString. Otherwise Escape only clears a leftover string. Both
				// paths then redraw.
				if (IsConstructing)
				{
					closeActiveConstructionDialog(isResetMessage: true);
					constructionString = "";
				}
				else if (constructionString != "")
				{
					constructionString = "";
				}
				drawGraphics(actSelectedHorizonID, false, new object[0]);
			}
			else if (e.KeyCode == Keys.F9)
			{
				// F9 and F4 each invert one label flag and redraw, so pressing the same key twice
				// restores the view.
				drawPointNumbers = !drawPointNumbers;
				drawGraphics(actSelectedHorizonID, false, new object[0]);
			}
			else if (e.KeyCode == Keys.F4)
			{
				drawPointSlopes = !drawPointSlopes;
				drawGraphics(actSelectedHorizonID, false, new object[0]);
			}
			else if (e.KeyCode == Keys.F5)
			{
				drawHorizonNames = !drawHorizonNames;
				drawGraphics(actSelectedHorizonID, false, new object[0]);
			}
			else if (e.KeyCode == Keys.F6)
			{
				// F6 resets the text size to 0.1 and F7 shrinks it by 0.05 while it is above 0.1.
				// For example, starting at 0.3, two F7 presses give 0.25 and then 0.2.
				textSize = 0.1;
				drawGraphics(actSelectedHorizonID, false, new object[0]);
			}
			else if (e.KeyCode == Keys.F7)
			{
				if (textSize > 0.1)
				{
					textSize -= 0.05;
				}
				drawGraphics(actSelectedHorizonID, false, new object[0]);
			}
			else if (e.KeyCode == Keys.F8)
			{
				// F8 has no upper limit, so each press adds 0.1.
				textSize += 0.1;
				drawGraphics(actSelectedHorizonID, false, new object[0]);
			}
			else if (e.KeyCode == Keys.F5)
			{
				if (textAngle < 0.1)
				{
					textAngle = 45.0;
				}
				else if (textAngle == 45.0)
				{
					textAngle = 90.0;
				}
				else if (textAngle == 90.0)
				{
					textAngle = 0.0;
				}
				drawGraphics(actSelectedHorizonID, false, new object[0]);
			}
			else if (e.KeyCode == Keys.Prior)
			{
				// Page Up fetches stations only while the previous-station button is enabled, so
				// the key obeys the same limit as the button.
				if (tbBStationPrev.Enabled)
				{
					getStations(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158444));
				}
			}
			else
			{
				// Any unhandled key, or Page Down while the next-station button is disabled,
				// returns here without a redraw.
				if (e.KeyCode != Keys.Next || !tbBStationNext.Enabled)
				{
					return;
				}
				getStations(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158453));
			}
		}
		private void OnModulesDeactivated(object sender, IReadOnlyList<ModuleInfo> deactivatedModules)
		{
			// If this form's own module is among the deactivated ones, the user is warned and the
			// whole application exits.
			if (deactivatedModules.Any((ModuleInfo m) => m.ModuleName == ModuleRegistry.easyQP.ModuleName))
			{
				MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(159974), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(160120), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Application.Exit();
			}
		}
		private void easyQP_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (isRecordingMacro)
			{
				// Answering Yes aborts the macro recording and lets the close go ahead. Answering
				// No sets e.Cancel and keeps the form open.
				if (MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(160175), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(160379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					PerformAbortRecording();
				}
				else
				{
					e.Cancel = true;
				}
			}
		}
		private void easyQP_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The project is saved before the file check, and this happens on every close.
			saveProjekt(exitApp: true);
			if (File.Exists(ActProjectDirName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(160438)))
			{
				Process currentProcess = Process.GetCurrentProcess();
				// Other processes with this name are searched. If any of them has a main window
				// title containing the project name, the file in the project directory is kept.
				// Only the last instance showing the project deletes it.
				Process[] processesByName = Process.GetProcessesByName(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(149710));
				bool isLastInstance = true;
				Process[] array = processesByName;
				foreach (Process process in array)
				{
					if (process.Id != currentProcess.Id && process.MainWindowTitle.Contains(ActProjectName))
					{
						isLastInstance = false;
						break;
					}
				}
				if (isLastInstance)
				{
					File.Delete(ActProjectDirName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(160438));
				}
			}
		}
		private void pbMakro_paint(object sender, PaintEventArgs e)
		{
			if (hasSelMacro && graphicControlMain.IsCBRecordingEnabled())
			{
				drawMacroValues(true);
			}
		}
		private void pbMakro_resize(object sender, EventArgs e)
		{
			if (hasSelMacro && graphicControlMain.IsCBRecordingEnabled())
			{
				drawMacroValues(true);
			}
		}
		private void checkedListBoxShowHorizons_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Any change to a horizon checkbox triggers a full redraw with an empty horizon ID.
			drawGraphics("", false, new object[0]);
		}
		private void tvQuerprofil_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// During a construction, every open construction dialog whose key equals
			// constructionString and whose instance exists is told about the check change. After
			// that, the checked stations are re-read in every case.
			if (isConstructing)
			{
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(150498) && CAbsolut.Get() != null)
				{
					CAbsolut.Get().callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(150505) && CRelativ.Get() != null)
				{
					CRelativ.Get().callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(150512) && CPolar.Get() != null)
				{
					CPolar.Get().callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(150526) && par != null)
				{
					par.callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25841) && CNAchse.Get() != null)
				{
					CNAchse.Get().callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25996) && CNHöhe.Get() != null)
				{
					CNHöhe.Get().callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97117) && CNHorizont.Get() != null)
				{
					CNHorizont.Get().callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(150533) && CNLinie.Get() != null)
				{
					CNLinie.Get().callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(26573) && CNN.Get() != null)
				{
					CNN.Get().callCheckMethod();
				}
				if (constructionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7985) && CVerticalMM.Get() != null)
				{
					CVerticalMM.Get().callCheckMethod();
				}
			}
			getCheckedStationsTreeView();
		}
		private void tvQuerprofil_MouseMove(object sender, MouseEventArgs e)
		{
			// Hovering over a node that has a stored meaning shows it as a tooltip. A node without
			// an entry clears all tooltips. Empty tree space leaves the current tooltip unchanged.
			TreeNode nodeAt = tvQuerprofil.GetNodeAt(e.X, e.Y);
			if (nodeAt != null)
			{
				if (treeNodeStationMeaningHash.ContainsKey(nodeAt.Name))
				{
					toolTip.Show(treeNodeStationMeaningHash[nodeAt.Name].ToString(), tvQuerprofil, e.X, e.Y);
				}
				else
				{
					toolTip.RemoveAll();
				}
			}
		}
	}
}
