/*
 * Applies UI state to the main window's toolbar, menu, combo boxes, text boxes and graphics view.
 * Two methods decode per-item character strings that set each toolbar button or menu item to
 * visible, hidden, enabled or disabled. The main method also sets the horizon combo box and copies
 * the macro record/play state into hasSelMacro. Other methods hide the delete-point or horizon
 * selection combo box, fill the offset text boxes from the first matching axis row, lock and
 * unlock the menu, tree view and toolbar around an operation, and clear the graphics view.
 */
#region NameSpaces
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Windows.Forms;
using Microsoft.Win32;



using lorlaZa;
using System.Windows.Forms.VisualStyles;
#endregion

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// EasyQP main window class
    /// </summary>
    public partial class easyQP : System.Windows.Forms.Form
    {
        #region methods

        private void enableToolStripButtons(string enableStringToolBar, string enableStringMenu,ref ToolStripItem[] buttonArray,
            ref ToolStripMenuItem[] menuItemArray, bool comboBoxEnabled)
        {

            // Both lengths count the '|' separators, because the check runs before any are
            // removed; a wrong length changes nothing at all.
            if (enableStringToolBar.Length != 33 ||
                enableStringMenu.Length != 66)
            {
                return;
            }

            for (int i = 0; i < enableStringToolBar.Length; i++)
            {

                char currChar = enableStringToolBar[i];

                // Removing the separator and stepping i back keeps i equal to the item index. For
                // example, "1|0" enables button 0, then becomes "10", so '0' disables button 1.
                if (currChar == '|')
                {
                    enableStringToolBar = enableStringToolBar.Remove(i,1);
                    i--;
                    continue;
                }

                // Each character sets only one property: 'i' and 'v' change Visible and leave
                // Enabled alone, '1' enables, and any other character disables.
                if (currChar == 'i')
                {
                    // invisible
                    buttonArray[i].Visible = false;
                }
                else if (currChar == 'v')
                {
                    // visible
                    buttonArray[i].Visible = true;
                }
                else if (currChar == '1')
                {
                    buttonArray[i].Enabled = true;
                }
                else
                {
                    buttonArray[i].Enabled = false;
                }

            }

            // The menu string uses the same code as the toolbar string, with each non-separator
            // character mapped in order onto menuItemArray.
            for (int i = 0; i < enableStringMenu.Length; i++)
            {

                char currChar = enableStringMenu[i];

                if (currChar == '|')
                {
                    enableStringMenu = enableStringMenu.Remove(i, 1);
                    i--;
                    continue;
                }

                if (currChar == 'i')
                {
                    // invisible
                    menuItemArray[i].Visible = false;
                }
                else if (currChar == 'v')
                {
                    // visible
                    menuItemArray[i].Visible = true;
                }
                else if (currChar == '1')
                {
                    menuItemArray[i].Enabled = true;
                }
                else
                {
                    menuItemArray[i].Enabled = false;
                }

            }

            if (comboBoxEnabled == true)
            {
                cbToolbarHorizon.Enabled = true;
            }
            else
            {
                cbToolbarHorizon.Enabled = false;
            }

            // hasSelMacro follows the record/play state that graphicControlMain reports at the end
            // of every full update.
            if (graphicControlMain.IsRecPlayItemsEnabled())
            {
                hasSelMacro = true;
            }
            else
            {
                hasSelMacro = false;
            }
        }

        /// <summary>
        /// There is no separator handling here, so each of the 18 characters maps directly to the
        /// button at the same index.
        /// </summary>
        private void enableToolStripButtonsConstruction(string enableString, ref ToolStripItem[] buttonArray)
        {
            if (enableString.Length != 18)
            {
                return;
            }

            for (int i = 0; i < enableString.Length; i++)
            {

                char currChar = enableString[i];

                if (currChar == 'i')
                {
                    // invisible
                    buttonArray[i].Visible = false;
                }
                else if (currChar == 'v')
                {
                    // visible
                    buttonArray[i].Visible = true;
                }
                else if (currChar == '1')
                {
                    buttonArray[i].Enabled = true;
                }
                else
                {
                    buttonArray[i].Enabled = false;
                }

            }
        }

        private void resetComboBoxDelP()
        {
            // At most one combo box is reset per call, and the delete-point box is checked first.
            if (hasComboBoxDelPoints)
            {
                // Recording enableability is switched off while the data source is detached and
                // the box is hidden, then switched back on.
                graphicControlMain.SetCBRecordingEnableability(false);

                cbDelPointSel.DataSource = null;
                cbDelPointSel.Enabled = false;
                cbDelPointSel.Visible = false;
                hasComboBoxDelPoints = false;

                graphicControlMain.SetCBRecordingEnableability(true);
                // Resetting either box also clears the pending construction string and the message
                // area.
                constructionString = "";
                setMessage(true, true, "", "", false);
            }
            else if (hasComboBoxSelHor)
            {
                graphicControlMain.SetCBRecordingEnableability(false);

                cbHorSel.DataSource = null;
                cbHorSel.Visible = false;
                cbHorSel.Enabled = false;
                hasComboBoxSelHor = false;

                graphicControlMain.SetCBRecordingEnableability(true);
                constructionString = "";
                setMessage(true, true, "", "", false);
            }
        }

        private void setControlValues()
        {
            // Only the first row of the filtered axis table is used. If no row matches, the text
            // boxes keep their current values.
            DataTable dtOffset = createFilteredSortedDataTable(Constants.tableAxis, Constants.fdAxisID + actSelectedAxisID + "'", "", "", null);
            if (dtOffset.Rows.Count > 0)
            {
                this.tbCKWX.Text = dtOffset.Rows[0]["CKWX"].ToString();

                this.tbCKWY.Text = dtOffset.Rows[0]["CKWY"].ToString();

                this.tbCKWZ.Text = dtOffset.Rows[0]["CKWZ"].ToString();

                this.tbCKOAY.Text = dtOffset.Rows[0]["CKOAY"].ToString();

                this.tbCKOAZ.Text = dtOffset.Rows[0]["CKOAZ"].ToString();

                this.tbCKOEL.Text = dtOffset.Rows[0]["CKOEL"].ToString();

                this.tbCKWF.Text = dtOffset.Rows[0]["CKWF"].ToString();

            }
        }

        /// <summary>
        /// Disable controls (tree view and toolstrips) for execution of operations.
        /// </summary>
        public void disableControlsForExecution()
        {
            // Call enableControlsForExecution afterwards, because nothing else in this code
            // re-enables these three controls.
            this.menuStrip1.Enabled = false;
            this.tvQuerprofil.Enabled = false;
            this.toolbQuerprofil.Enabled = false;
        }

        /// <summary>
        /// Enable controls (tree view and toolstrips) after execution of operations.
        /// </summary>
        public void enableControlsForExecution()
        {
            this.toolbQuerprofil.Enabled = true;
            this.menuStrip1.Enabled = true;
            this.tvQuerprofil.Enabled = true;
        }
        /// <summary>
        /// Clears all views.
        /// </summary>
        public void drawGraphicsEmpty()
        {
            // Clearing constructionID means no construction is selected. The display lists are
            // emptied and the adaptive and border/fill modes are set again before the full redraw.
            constructionID = "";

            gcMain.ClearAllDisplayLists();
            gcMain.GL.AddAdaptiveModesOn();
            gcMain.GL.AddBorderFillModes(true, true);
            gcMain.RedrawAll();
        }
        #endregion
    }

}
