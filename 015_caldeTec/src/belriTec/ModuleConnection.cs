/*
 * Implements the base class's UI hooks by forwarding them to the shared xfrmLegende instance or by
 * opening modal dialogs. Toolbox controls are hosted one at a time in that form's right dock
 * panel: ShowToolbox clears the panel through CloseDockPanel, then adds the new control and slides
 * the panel in. Most other overrides call straight through xfrmLegende._Instance, so they rely on
 * that instance being set. File selection places an xctrlSelectData inside a garvotorForm dialog
 * and returns the path the control holds once the dialog closes.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using solsaBex;
using talneRa;
using System.Windows.Forms;


namespace belriTec
{
    public class ModuleConnection:talreVio.Fachkonzept
    {

        public ModuleConnection() : base()
        {
        }

        private void ShowToolbox(XtraUserControl myControl, string Titel)
        {
            // Clearing first keeps the panel down to one toolbox; because CloseDockPanel also
            // hides the panel, visibility is set back to visible at the end.
            CloseDockPanel();
            xfrmLegende._Instance.dockPanelRight.Controls.Add(myControl);
            xfrmLegende._Instance.dockPanelRight.Text = Titel;
            // Fill makes the toolbox resize together with the dock panel.
            myControl.Dock = DockStyle.Fill;
            xfrmLegende._Instance.dockPanelRight.ShowSliding();
            xfrmLegende._Instance.dockPanelRight.Visibility = DockVisibility.Visible;
        }

        public override void CloseDockPanel()
        {
            // Removal works on the child collection of the panel's first control, so the panel
            // must have at least one child, and only the entry at index 0 is removed.
            if (xfrmLegende._Instance.dockPanelRight.Controls[0].Controls.Count > 0)
            {
                xfrmLegende._Instance.dockPanelRight.Controls[0].Controls.RemoveAt(0);
            }
            // Restores the default title that ShowToolbox replaced.
            xfrmLegende._Instance.dockPanelRight.Text = "Legende Werkzeugkasten";
            xfrmLegende._Instance.dockPanelRight.Visibility = DockVisibility.Hidden;
        }

        public override void SetButtonsEnabled()
        {
            xfrmLegende._Instance.SetButtonsEnabled();
        }

        public override void SetButtonsDisabled()
        {
            xfrmLegende._Instance.SetButtonsDisabled();
        }

        public override void SetInformationLabel(string text)
        {
            xfrmLegende._Instance.SetInformationLabel(text);
        }

        public override void UpdateTreeList()
        {
            xfrmLegende._Instance.UpdateTreeList();
        }

        public override void SetPropertyGrid(object selectedObject)
        {
            xfrmLegende._Instance.SetPropertyGrid(selectedObject);
        }

        public override void ShowLegendForm()
        {
            // Data is cleared before the form is built, so the new dialog starts from an empty
            // state; ShowDialog blocks until the form is closed.
            ClearData();
            var Form = new xfrmLegende();
            var result = Form.ShowDialog();
        }

        public override void OpenCreateLegend()
        {
            var Frm = new xctrlLegendeAnlegen();
            ShowToolbox(Frm, "Legende Anlegen");
        }

        public override void OpenEditLegend()
        {
            var Frm = new xctrlLegendeAnlegen();
            // EditMode is set before the control is shown, so the same control opens in edit mode
            // rather than create mode.
            Frm.EditMode = true;
            ShowToolbox(Frm, @"Layer zu der Legende hinzufügen\entfernen");
        }

        public override bool OpenQuestionMessage(string message)
        {
            // Yes maps to true and every other result maps to false.
            if (MessageBox.Show(message, "Nachfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override DialogResult OpenQuestionMessageWithCancelButton(string message)
        {
            // The Yes, No or Cancel result is passed through unchanged so the caller can tell a
            // cancel apart from a no.
            DialogResult result2 = MessageBox.Show(message, "Nachfrage", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return result2;
        }


       public override void OpenErrorMessage(string message)
        {
             DialogResult result = MessageBox.Show(message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public override void OpenCreateLegendObject()
        {
            var Frm = new xctrlLegendenobjektErstellen();
            ShowToolbox(Frm, "Legendenobjekt Erstellen");
        }

        public override void SetOptions()
        {
            xfrmLegende._Instance.SetOptions();
        }


        /// <summary>
        /// Dateiauswahl für entsprechende Werkzeugmodus öffnen
        /// </summary>
        public override string OpenSelectData(garvotor_definition_DataProcessingMode mode)
        {
            // Export and Import start in ConfigPath, while Laden and Speichern start in LocalPath;
            // for example, mode Laden ends with initialPath equal to LocalPath.
            string initialPath = ConfigPath;

            if(mode == garvotor_definition_DataProcessingMode.Laden || mode == garvotor_definition_DataProcessingMode.Speichern)
            {
                initialPath = LocalPath;
            }

            xctrlSelectData xctrlSelectData = new xctrlSelectData();
            // If there is no current legend, an empty string is passed as the name.
            xctrlSelectData.SetData(mode, initialPath, CurrentData.CurrentLegend?.Name ?? "", "Wähle die Datei die erstellt werden soll");

            string info = "";
            // Any mode without a case leaves info as an empty string.
            switch (mode)
            {
                case garvotor_definition_DataProcessingMode.Speichern:
                    info = "Wählen Sie den Ort für den jeweiligen Datentyp und legen Sie für jeden Datentyp eine Datei an.";
                    break;
                case garvotor_definition_DataProcessingMode.Laden:
                    info = "Wählen Sie den Ort für den jeweiligen Datentyp und öffnen sie eine im entsprechenden Format vorhandene Datei.";
                    break;
                case garvotor_definition_DataProcessingMode.Export:
                    info = "Jeder Datentyp wird zunächst temporär erstellt und anschließend dort abgelegt, wo dieser Datentyp permanent gespeichert werden soll: \r\n" +
                                  "Layer in das Plangebietgeodatenmodell, 3D-Daten in den DB-Landscape-Bereich, Rasterdaten nach Userconfig und sonstige Daten nach Userconfig.";
                    break;
                case garvotor_definition_DataProcessingMode.Import:
                    info = "Jeder Datentyp wird zunächst den jeweiligen Kartenkatalogen entnommen: Layer aus dem Plangebietsgeodatenmodell, 3D-Daten aus dem LandscapeBereich der Datenbank," +
                                 " Rasterdaten aus Userconfig und sonstige Daten aus Userconfig. Durch Auswahl des jeweiligen Kartenkatalogs wird die vorhandene Datei geladen.";
                    break;
            }

            var frm = new garvotorForm(info, false, true);
            frm.AddControl(xctrlSelectData);
            // This call blocks until the dialog closes; its result is not used to decide what is
            // returned.
            var result = frm.ShowDialog();

            // Returns whatever path the control recorded, whether or not the user confirmed the
            // dialog.
            return xctrlSelectData._ResultPath;
        }
    }
}
