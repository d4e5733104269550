/*
 * Collects PDF and quantity export options and passes them to
 * kanalUserInterface._Instance.startPDF_Print when the create button is clicked. On load the phase
 * combo is filled from the Projektphasen enum names and preselected from the current phase. The
 * create button writes the chosen phase and print flags into the shared WeldeLin.Get() and
 * Leistungsverzeichnis.Instance objects before printing. CheckedChanged handlers chain option
 * dependencies: a result option forces its sketch, and a sketch requires a non-empty filter list
 * from clsNavigationToolPipe. Prices force the connector result and enable the connector cover.
 * isCanceled, declared true in the designer part, turns false only on the create button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin
{
    public partial class xFrm_QuantityExport : DevExpress.XtraEditors.XtraForm
    {
        public xFrm_QuantityExport()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it assigns images to buttons that this call
            // creates.
            setIcons();
        }

        /// <summary>
        /// Lade Iconen
        /// </summary>
        public void setIcons()
        {
            System.Drawing.Icon windowIcon;
            System.Drawing.Image img;

            // The window icon is built from the 24x24 "Prices" image by wrapping it in a Bitmap
            // and taking its icon handle.
            img = garvotor_Imagemanagement.Management._Instance.GetImage("Prices", true, 24, 24);

            Bitmap bmpicon = new Bitmap(img);
            windowIcon = System.Drawing.Icon.FromHandle(bmpicon.GetHicon());
            this.Icon = windowIcon;

            butObjFilter.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("FilterRoens", true, 24, 24);
            butDelFilter.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("XRed", true, 24, 24);
            simpleButtonQtFilter.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("FilterRoens", true, 24, 24);

            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Ok", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Cancel", true, 24, 24);
        }

        private void xFrm_QuantityExport_Load(object sender, EventArgs e)
        {
            dateEditPrint.DateTime = DateTime.Now;
            // The same call runs again after the object filter dialog closes, so both filter
            // buttons are treated alike when the dialog opens and after filtering.
            clsNavigationToolPipe.TestForFilter(butObjFilter, butDelFilter);

            checkEditShortText.Checked = WeldeLin.Get().isPrintLvShortText;

            // The index mapping below, and in setPhase and changePhase, relies on Angebot,
            // Ausführung and Abrechnung sitting at positions 0, 1 and 2 of the order Enum.GetNames
            // returns.
            foreach (string projektphasenName in Enum.GetNames(typeof(sytaTec.Leistungsverzeichnis.Projektphasen)))
            {
                int i = comboBoxEditPhase.Properties.Items.Add(projektphasenName);
            }

            // If the current phase matches none of the three, nothing is selected and
            // SelectedIndex stays -1. Both phase methods then leave the phase unchanged.
            if (sytaTec.Leistungsverzeichnis.Instance.ProjektPhase == sytaTec.Leistungsverzeichnis.Projektphasen.Angebot)
                comboBoxEditPhase.SelectedIndex = 0;
            else if (sytaTec.Leistungsverzeichnis.Instance.ProjektPhase == sytaTec.Leistungsverzeichnis.Projektphasen.Ausführung)
                comboBoxEditPhase.SelectedIndex = 1;
            else if (sytaTec.Leistungsverzeichnis.Instance.ProjektPhase == sytaTec.Leistungsverzeichnis.Projektphasen.Abrechnung)
                comboBoxEditPhase.SelectedIndex = 2;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            isCanceled = false;
            // changePhase moves one step past the selection, e.g. index 0 gives Ausführung.
            // setPhase assigns the selected phase itself.
            if (checkEditPhase.Checked)
            {
                changePhase();
            }
            else // Die Projektphase wird auf die Auswahl gesetzt, da die Projektphase Einstellung übergangen wird 
            {
                setPhase();
            }

            // setze die Ordnungszahlenauswahl auf Benutzereingabe (checkEdit_OZ --> printAllQuantitys)
            WeldeLin.Get().printAllQuantitys = checkEdit_OZ.Checked;
            WeldeLin.Get().isPrintLvShortText = checkEditShortText.Checked;

            // The two group-result boxes share RadioGroupIndex 1, so at most one is checked. Only
            // the "only results" box is passed on.
            bool onlyShowMulti = false;
            if (checkEditGroupResultOnly.Checked)
                onlyShowMulti = true;

            // The print date is sent as a short-date string in the current culture. The page start
            // (default 1, integer mask) is cast to int.
            kanalUserInterface._Instance.startPDF_Print(checkEditTestData.Checked, checkEditError.Checked, checkParam.Checked, checkEditMain.Checked, checkEditCrossings.Checked, onlyShowMulti, checkEditPipeSketch.Checked,
                    checkEditPipeResult.Checked, checkEditConnResult.Checked, checkEditConnSketch.Checked, checkEditPitStat.Checked, checkEditCover.Checked, checkEditPrices.Checked,
                    checkEditConnCover.Checked, checkSinglePDF.Checked, checkPersistant.Checked, dateEditPrint.DateTime.ToShortDateString(), (int)spinEditPgeNumber.Value);

            Close();
        }

        /// <summary>
        /// Closing without the create button leaves isCanceled true, which callers can read as a
        /// cancel.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkEditPipeResult_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the result forces the sketch on, which runs the sketch handler and its
            // filter check.
            if (checkEditPipeResult.Checked)
            {
                checkEditPipeSketch.Checked = true;
            }
        }

        private void checkEditPipeSketch_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditPipeSketch.Checked)
            {
                // With no pipe filter entries the sketch would be empty, so both the sketch and
                // its result are reverted. Unchecking the result re-enters its handler, which then
                // does nothing.
                if (clsNavigationToolPipe.FilterListPipe.Count < 1)
                {
                    DialogResult dlgResult = garvotorMessageBox.ShowMessage($"Leere Haltungsskizze.{Environment.NewLine}" +
                        $"Wählen Sie eine Haltungsfilter aus!", "Abbrechen", null);
                    checkEditPipeSketch.Checked = false;
                    checkEditPipeResult.Checked = false;
                }
            }
        }

        private void checkEditConnResult_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditConnResult.Checked)
            {
                checkEditConnSketch.Checked = true;
            }
        }

        /// <summary>
        /// The sketch gates the result and price boxes. Unchecking it disables and clears both, and
        /// clearing prices in turn disables and clears the connector cover through
        /// checkEditPrices_CheckedChanged.
        /// </summary>
        private void checkEditConnSketch_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditConnSketch.Checked)
            {
                if (clsNavigationToolPipe.FilterListConn.Count < 1)
                {
                    DialogResult dlgResult = garvotorMessageBox.ShowMessage($"Leere Schachtskizze.{Environment.NewLine}" +
                        $"Wählen Sie eine Schachtfilter aus!", "Abbrechen", null);
                    checkEditConnSketch.Checked = false;
                    checkEditConnResult.Checked = false;
                    // Skips the enabling below. Setting the sketch false has already re-entered
                    // this handler and run the else branch, leaving the dependents disabled.
                    return;
                }
                checkEditConnResult.Enabled = true;
                checkEditPrices.Enabled = true;
            }
            else
            {
                checkEditConnResult.Enabled = false;
                checkEditPrices.Enabled = false;
                checkEditConnResult.Checked = false;
                checkEditPrices.Checked = false;
            }
        }

        private void checkEditPrices_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditPrices.Checked)
            {
                // The prices box is only enabled while the sketch is checked, so forcing the
                // result here keeps sketch, result and prices consistent.
                checkEditConnResult.Checked = true;
                checkEditConnCover.Enabled = true;
            }
            else
            {
                checkEditConnCover.Enabled = false;
                checkEditConnCover.Checked = false;
            }
        }

        private void changePhase()
        {
            // Example: index 1 sets Abrechnung. Index 2 or no selection leaves the phase as it
            // was.
            if (comboBoxEditPhase.SelectedIndex == 0) // Planung
                sytaTec.Leistungsverzeichnis.Instance.ProjektPhase = sytaTec.Leistungsverzeichnis.Projektphasen.Ausführung;
            else if (comboBoxEditPhase.SelectedIndex == 1) // Bau
                sytaTec.Leistungsverzeichnis.Instance.ProjektPhase = sytaTec.Leistungsverzeichnis.Projektphasen.Abrechnung;
        }

        private void setPhase()
        {
            if (comboBoxEditPhase.SelectedIndex == 0) // Planung
                sytaTec.Leistungsverzeichnis.Instance.ProjektPhase = sytaTec.Leistungsverzeichnis.Projektphasen.Angebot;
            else if (comboBoxEditPhase.SelectedIndex == 1) // Bau
                sytaTec.Leistungsverzeichnis.Instance.ProjektPhase = sytaTec.Leistungsverzeichnis.Projektphasen.Ausführung;
            else if (comboBoxEditPhase.SelectedIndex == 2) // Bestand
                sytaTec.Leistungsverzeichnis.Instance.ProjektPhase = sytaTec.Leistungsverzeichnis.Projektphasen.Abrechnung;
        }

        private void simpleButtonObjFilter_Click(object sender, EventArgs e)
        {
            // Clears SelectedKTID before the pipe filter dialog opens. The button state is
            // re-evaluated only after the modal dialog returns.
            WeldeLin.Get().SelectedKTID = System.Guid.Empty;
            frmPipeFilterDevEx frm = new frmPipeFilterDevEx();
            frm.ShowDialog();
            clsNavigationToolPipe.TestForFilter(butObjFilter, butDelFilter);
        }

        private void simpleButtonQtFilter_Click(object sender, EventArgs e)
        {
            frmQuantityFilterDevEx frm = new frmQuantityFilterDevEx();
            DialogResult dlg = frm.ShowDialog();
        }

        private void checkParam_CheckedChanged(object sender, EventArgs e)
        {
            // Parameters need the cover page, so checking parameters checks the cover too.
            if (checkParam.Checked)
                checkEditCover.Checked = true;
        }

        private void checkEditCover_CheckedChanged(object sender, EventArgs e)
        {
            if (checkParam.Checked)
            {
                // Unchecking the cover while parameters are on only shows a notice. The cover
                // stays unchecked and the export runs without it.
                if (!checkEditCover.Checked)
                {
                    DialogResult dlgResult = garvotorMessageBox.ShowMessage(
                        $"Die Option '{checkParam.Text}' benötigt die Option{Environment.NewLine}" +
                        $"'{checkEditCover.Text}'. Pdf-Export ohne Deckblatt...", "Mengenparameter", null);
                }
                   
            }
        }

        private void butDelFilter_Click(object sender, EventArgs e)
        {
            //Filterbezeichnung wird auf den Anfangsstand zurückgesetzt
            WeldeLin.Get().ObjectFilterType = ObjectFilterTypes.all;
            clsNavigationToolPipe.RefreshPipeFilter(true);
            clsNavigationToolPipe.ResetFilter();
            ResetButton();
        }

        /// <summary>
        /// Restores the designer state of the filter buttons: default text, black text colour, and
        /// the delete button disabled.
        /// </summary>
        private void ResetButton()
        {
            butObjFilter.Text = "Objekte filtern";
            butObjFilter.ForeColor = Color.Black;
            butDelFilter.Enabled = false;
        }
    }
}
