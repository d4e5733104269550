/*
 * Gathers export choices for adjustment results and closes with OK only after the inputs pass
 * validation. The constructor relabels the controls according to the indicator and project name,
 * and pre-fills the base-file parameters from the selected projection plane. The checkbox handlers
 * copy each checkbox state into a bool field and enable the controls that depend on it. The OK
 * handler checks the page number and the parameter fields, then closes the dialog. Callers read
 * the properties after the dialog has closed, and the form turns half transparent while it is
 * being dragged.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Summary description for ExportDA11Dialog.
	/// </summary>
	public partial class ExportDA11Dialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set only in the Load handler, so Move events raised while the form is still being built
        /// and positioned do not dim it.
        /// </summary>
        private bool canMove;
        /// <summary>
        /// Stays 0 unless OK is pressed with DA11 checked on a non-LHB project, because that is the
        /// only path that parses the page number.
        /// </summary>
        private int pageNumber;
        /// <summary>
        /// These three flags are updated only by the CheckedChanged handlers and read back through
        /// the Has… properties.
        /// </summary>
        private bool hasDA11Checked;
        private bool hasDA54Checked;
        private bool hasSegmentListChecked;
        private bool hasOrdinal;
        /// <summary>
        /// True only when the indicator is not "L" and a non-empty project name was given; it
        /// switches the DA11 option to LHB, which needs neither a page number nor a REB choice.
        /// </summary>
        private bool hasLiberoProjectName;

        /// <summary>
        /// dataType only changes the caption of the base-file checkbox. In the "L" branch the page
        /// number keeps its designer state (disabled), and the segment list is hidden, so its flag
        /// stays false.
        /// </summary>
        public ExportDA11Dialog(bool hasOrdinal, string lboProjectName, string indicator, string dataType)
		{
			this.hasOrdinal = hasOrdinal;
            InitializeComponent();

            this.checkBoxExportDA54.Text = "Exportiere " + dataType + " Datei";
            if (indicator == "L")
            {
                this.checkBoxDA11.Text = "Exportiere REB 23.003 (DDK)";
                this.checkBoxSegmentList.Visible = false;
                this.hasLiberoProjectName = false;
            }
            else
            {
                if (lboProjectName != "")
                {
                    this.checkBoxDA11.Text = "Exportiere LHB Datei (nach SALi-Verfahren)";
                    this.maskedTextBoxPageNumber.Enabled = false;
                    this.hasLiberoProjectName = true;
                }
                else
                {
                    this.checkBoxDA11.Text = "Exportiere REB 23.003 (DDK)";
                    this.maskedTextBoxPageNumber.Enabled = true;
                    this.hasLiberoProjectName = false;
                }
            }

            // Setze Vorbelegung aus den Eckdaten der Projektionsebene
            DataTable axisTable = easyQP.Get().createFilteredSortedDataTable(
                "Projektionsebene", "ID = " + easyQP.Get().ActSelectedAxisID,
                "", "", null);
            // With no matching row every parameter field stays empty, and exporting the base file
            // is then refused until the user fills in all seven.
            if (axisTable.Rows.Count > 0)
            {
                this.maskedTextBoxKWX.Text = axisTable.Rows[0]["kwX"].ToString();
                this.maskedTextBoxKWY.Text = axisTable.Rows[0]["kwY"].ToString();
                this.maskedTextBoxKWZ.Text = axisTable.Rows[0]["kwZ"].ToString();
                // Only KWX, KWY and KWZ come from the table. KOAY, KWRW and D start at 0.0 and KWF
                // starts at 1.0.
                this.maskedTextBoxKOAY.Text = "0.0";
                this.maskedTextBoxKWRW.Text = "0.0";
                this.maskedTextBoxKWF.Text = "1.0";
                this.maskedTextBoxD.Text = "0.0";
            }
        }

        public int PageNumber
        {
            get { return this.pageNumber; }
        }

        /// <summary>
        /// Each parameter property returns the trimmed text of its field; it is never parsed here.
        /// </summary>
        public string KWX
        {
            get { return this.maskedTextBoxKWX.Text.Trim(); }
        }
        public string KWY
        {
            get { return this.maskedTextBoxKWY.Text.Trim(); }
        }
        public string KWZ
        {
            get { return this.maskedTextBoxKWZ.Text.Trim(); }
        }
        public string KWF
        {
            get { return this.maskedTextBoxKWF.Text.Trim(); }
        }
        public string KWRW
        {
            get { return this.maskedTextBoxKWRW.Text.Trim(); }
        }
        public string KOAY
        {
            get { return this.maskedTextBoxKOAY.Text.Trim(); }
        }
        public string D
        {
            get { return this.maskedTextBoxD.Text.Trim(); }
        }

        public bool HasDA11Checked
        {
            get { return this.hasDA11Checked; }
        }

        /// <summary>
        /// Reads the radio button directly rather than a cached flag. REB 1979 is checked by
        /// default.
        /// </summary>
        public bool isREB1979Checked
        {
            get { return (this.radioButtonREB1979.Checked); }
        }

        public bool HasDA54Checked
        {
            get { return this.hasDA54Checked; }
        }

        public bool HasSegmentListChecked
        {
            get { return this.hasSegmentListChecked; }
        }

        #region Button Files 

        private void buttonExportDA11OK_Click(object sender, System.EventArgs e)
		{
            // The page number is required and parsed only for the DDK variant. For example, an
            // entry of "042" gives pageNumber 42, while an empty field shows a message and keeps
            // the dialog open.
            if (this.checkBoxDA11.Checked)
            {
                // bei LHB & DDK prüfen wir, ob die entsprechenden Eingaben erfolgreich waren
                if (!hasLiberoProjectName)
                {
                    // Prüfe die Blattnummer
                    if (this.maskedTextBoxPageNumber.Text.Trim() == "")
                    {
                        DialogResult dlgResult0 =
                            MessageBox.Show("Bitte geben Sie eine 3-stellige Blattnummer ein.");
                        return;
                    }
                    this.pageNumber = int.Parse(this.maskedTextBoxPageNumber.Text.Trim());
                }
                // hasOrdinal comes straight from the constructor argument and is checked for both
                // the LHB and the DDK variant.
                if (!this.hasOrdinal)
                {
                    DialogResult dlgResult1 =
                        MessageBox.Show("Das DA11-Protokoll kann nicht exportiert werden," +
                                        "da nicht alle Festpunkte Positionsangaben (Blattnummer E/W N/S) haben.");
                }
            }

            if (this.checkBoxExportDA54.Checked)
            {
                // All seven fields must be non-blank after trimming; a single empty field shows an
                // error and keeps the dialog open.
                if( this.maskedTextBoxKOAY.Text.Trim() == "" ||
                    this.maskedTextBoxKWF.Text.Trim() == "" ||
                    this.maskedTextBoxKWX.Text.Trim() == "" ||
                    this.maskedTextBoxKWY.Text.Trim() == "" ||
                    this.maskedTextBoxKWZ.Text.Trim() == "" ||
                    this.maskedTextBoxKWRW.Text.Trim() == "" ||
                    this.maskedTextBoxD.Text.Trim() == ""
                    )
                {
                    DialogResult dlgResult1 =
                        MessageBox.Show("Für die Ausgabe der Wechselfelder müssen alle Koordinatenwerte eingegeben werden.",
                        "Fehler bei der Koordinateneingabe für Wechselfelder",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Close runs only when no check above returned early, with the result OK. Closing
            // through the window frame skips all checks and returns Cancel, which the caller
            // takes as a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
		}
        #endregion

        #region Events: Checkboxen
        private void checkBoxDA11_CheckedChanged(object sender, System.EventArgs e)
        {
            // On checking, LHB projects keep the page number and both REB options disabled, and
            // other projects enable them. Unchecking disables only the page number.
            if (this.checkBoxDA11.Checked)
            {
                // LHB projects do not need a page number nor Landesvermessung
                if (!hasLiberoProjectName)
                {
                    this.maskedTextBoxPageNumber.Enabled = true;
                    this.radioButtonREB1979.Enabled = true;
                    this.radioButtonREB2009.Enabled = true;
                }
                else
                {
                    this.maskedTextBoxPageNumber.Enabled = false;
                    this.radioButtonREB1979.Enabled = false;
                    this.radioButtonREB2009.Enabled = false;
                }
                this.hasDA11Checked = true;
            }
            else
            {
                this.maskedTextBoxPageNumber.Enabled = false;
                this.hasDA11Checked = false;
            }
        }

        private void checkBoxSegmentList_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxSegmentList.Checked)
                this.hasSegmentListChecked = true;
            else
                this.hasSegmentListChecked = false;
        }

        /**
         * Falls die Checkbox gewählt wurde, sind die Felder der groupbox editierbar
         */
        private void checkBoxDA54_CheckedChanged(object sender, System.EventArgs e)
        {
            // The group box enables or disables all seven parameter fields and their labels
            // together.
            if (this.checkBoxExportDA54.Checked)
            {
                this.hasDA54Checked = true;
                this.groupBoxDA54.Enabled = true;
            }
            else
            {
                this.hasDA54Checked = false;
                this.groupBoxDA54.Enabled = false;
            }
        }
        #endregion

        private void ExportDA11Dialog_Load(object sender, System.EventArgs e)
        {
            this.canMove = true;
        }

        private void ExportDA11Dialog_Move(object sender, System.EventArgs e)
        {
            // Dimming waits until Load has run; the opacity is restored by ResizeEnd.
            if (this.canMove)
            {
                this.Opacity = 0.5;
            }

        }

        private void ExportDA11Dialog_ResizeEnd(object sender, System.EventArgs e)
        {
            // WinForms also raises ResizeEnd when the user finishes moving the form, so this ends
            // the dimming that a drag starts.
            this.Opacity = 1;
        }
    }
}
