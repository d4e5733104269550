/*
 * Event handlers for the global edit form. Trench-width, slope and gradient combos enable their
 * numeric fields only while "Wert" is chosen. Pipe buttons open the pipe list and keep the picked
 * row in form fields, and the angle button writes a converted angle into the label field. Loading
 * fills the trench-width combo, and another button selects objects inside a polygon with the
 * current filter and redraws.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Data;



namespace WeldeLin
{
    public partial class frmEditToolsDevEx : DevExpress.XtraEditors.XtraForm
    {
        private void comboBoxEditHaltung_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit cbEdit = (ComboBoxEdit)sender;

            // Both checks run on every call whatever the sender, so one handler can serve both
            // combos: each value field ends enabled exactly when its own combo reads "Wert".
            if (cbEdit == comboBoxEditHaltungGrabenbreite && cbEdit.Text == "Wert")
            {
                textEditHaltungGrabenbreiteWert.Enabled = true;
            }
            else if (comboBoxEditHaltungGrabenbreite.Text == "Wert")
            {
                textEditHaltungGrabenbreiteWert.Enabled = true;
            }
            else
            {
                textEditHaltungGrabenbreiteWert.Enabled = false;
            }

            if (cbEdit == comboBoxEditHaltungBöschungsneigung && cbEdit.Text == "Wert")
            {
                textEditHaltungBöschungsneigungWert.Enabled = true;
            }
            else if (comboBoxEditHaltungBöschungsneigung.Text == "Wert")
            {
                textEditHaltungBöschungsneigungWert.Enabled = true;
            }
            else
            {
                textEditHaltungBöschungsneigungWert.Enabled = false;
            }
        }

        /// <summary>
        /// GefälleAutomatisch_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditGefälleAutomatisch_CheckedChanged(object sender, EventArgs e)
        {
            // The state comes from the gradient combo, not a check box: the fixed-gradient combo
            // is usable only while the automatic-gradient combo shows "Wert".
            comboBoxEditSchachtFestesGefälle.Enabled = (comboBoxEditSchachtGefälleAutomatisch.Text == "Wert") ? true : false;
        }

        private void simpleButtonTextWinkel_Click(object sender, EventArgs e)
        {
          double tmpAngle = toolClasses.clsEditTools._Instance.getNewAngle("ModTextAngle", "Text-Winkel anpassen");

          // A result of -1 is treated as no angle and leaves the label text as it was.
          if (tmpAngle != -1)
          {
            // Converts radians to gon at 200/π per radian, so π/2 becomes 100.
            textEditSchachtBeschriftung.Text = string.Format("{0:##.##}", tmpAngle * 200 / Math.PI);
          }
        }

        private void simpleButtonHaltungRohrauswahl_Click(object sender, EventArgs e)
        {
            xFrmPipeList.showMe(true, null);

            System.Data.DataRow tmpHaltungRow = xFrmPipeList.internaldialog.selRow;

            // The picked row is read after the dialog call; a null row returns early and keeps the
            // earlier selection and text.
            if (tmpHaltungRow == null) return;

            selectedRohrHaltungRow = tmpHaltungRow;

            textEditHaltungRohrauswahl.Text = selectedRohrHaltungRow["Rohrtyp"].ToString() + " " + selectedRohrHaltungRow["Bezeichnung"].ToString();

        }

        private void simpleButtonAnschlußRohrauswahl_Click(object sender, EventArgs e)
        {
          xFrmPipeList.showMe(true, null);

          System.Data.DataRow tmpSelRow = xFrmPipeList.internaldialog.selRow;

          if (tmpSelRow == null) return;

          selectedRohrAnschlußRow = tmpSelRow;
          // Unlike the main pipe, only the designation column is shown here.
          textEditAnschlussRohrauswahl.Text = tmpSelRow[ModTextStrings_GARVOTOR_LTG._BEZEICHNUNG].ToString();
        }

        private void simpleButtonAnschlußEndschachtAblauf_Click(object sender, EventArgs e)
        {
        }

        private void frmEditToolsDevEx_Load(object sender, EventArgs e)
        {
            xtraTabControlGlobalÄndern.SelectedTabPage = xtraTabPageHaltung;
            // The Haltung page is selected first, then the Schacht page, so the form opens on the
            // Schacht tab.
            xtraTabControlGlobalÄndern.SelectedTabPage = xtraTabPageSchacht;

            int i = comboBoxEditHaltungGrabenbreite.Properties.Items.Add("konstant");
            i = comboBoxEditHaltungGrabenbreite.Properties.Items.Add("LUA");
            i = comboBoxEditHaltungGrabenbreite.Properties.Items.Add("Wert");

            // Items are appended at indexes 0, 1 and 2, so index 0 starts the combo on "konstant",
            // not "Wert".
            comboBoxEditHaltungGrabenbreite.SelectedIndex = 0;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // filterType is passed as an int, and the filter list is then synced to the same
            // filter before the temporary graphics are redrawn.
            toolClasses.clsEditTools._Instance.selectInsidePolygon((int)filterType, false);
            this.xCtrlSelectObjectsWithFilter1.checkItemsOnGlobalListState(this.filterType);
            toolClasses.clsEditTools._Instance.drawTemp();

            // Restores the normal cursor once selection and redraw have finished.
            this.Cursor = Cursors.Default;
        }

        private void comboBoxEditAnschlussGrabenbreite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "Wert" enables the connection trench-width field; any other entry disables it.
            if (((ComboBoxEdit)sender).Text == "Wert")
            {
                textEditAnschlussGrabenbreite.Enabled = true;
            }
            else
            {
                textEditAnschlussGrabenbreite.Enabled = false;
            }
        }

        private void xCtrlSelectObjectsWithFilter1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, before the base form releases
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
