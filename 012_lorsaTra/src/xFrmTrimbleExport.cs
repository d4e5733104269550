/*
 * Offers the horizons from dgmModuleInterface in a list and preselects the UI module's current
 * horizon. It also collects a target folder, chosen with a folder browser or typed, a file name
 * and an export type. OK refuses empty values with a message; otherwise it clears isCanceled and
 * sets DialogResult.OK. Abbrechen or closing the window leaves isCanceled true.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Trimble export of a terrain model: the horizon, the target folder, the file name and the
    /// Trimble type that the export tool is given. OK takes them; closing otherwise cancels.
    /// </summary>
    public class xFrmTrimbleExport : DevExpress.XtraEditors.XtraForm
    {
        private readonly ComboBoxEdit comboBoxEditDGM = new ComboBoxEdit { Name = "comboBoxEditDGM" };
        private readonly ButtonEdit buttonEditDestPath = new ButtonEdit { Name = "buttonEditDestPath" };
        private readonly TextEdit textEditFileName = new TextEdit { Name = "textEditFileName" };
        private readonly TextEdit textEditTrimbleType = new TextEdit { Name = "textEditTrimbleType" };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK" };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen" };

        public xFrmTrimbleExport()
        {
            Name = "xFrmTrimbleExport";
            Text = "Trimble";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(360, 160);
            // The editor cannot be typed in, so only listed horizons can be chosen and SelectedDgm
            // is either one of them or null.
            comboBoxEditDGM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (bridaVik.DataStructures.dgmHorizon dgm in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
                comboBoxEditDGM.Properties.Items.Add(dgm);
            comboBoxEditDGM.SelectedItem = bridaVik.dgmModuleUI._Instance.CurrentHorizon;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new LabelControl { Text = "DGM" });
            table.Controls.Add(comboBoxEditDGM);
            table.Controls.Add(new LabelControl { Text = "Pfad" });
            table.Controls.Add(buttonEditDestPath);
            table.Controls.Add(new LabelControl { Text = "Datei" });
            table.Controls.Add(textEditFileName);
            table.Controls.Add(new LabelControl { Text = "Typ" });
            table.Controls.Add(textEditTrimbleType);
            table.Controls.Add(simpleButtonOK);
            table.Controls.Add(simpleButtonCancel);
            // Labels, editors and buttons are all stretched to fill their cells.
            foreach (Control c in table.Controls) c.Dock = DockStyle.Fill;
            Controls.Add(table);
            buttonEditDestPath.ButtonClick += buttonEditDestPath_ButtonClick;
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonCancel.Click += (s, e) => Close();
        }

        private void buttonEditDestPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The browser opens at the path already entered. If it is cancelled, the text stays
            // unchanged.
            var dialog = new FolderBrowserDialog { SelectedPath = buttonEditDestPath.Text };
            if (dialog.ShowDialog() == DialogResult.OK)
                buttonEditDestPath.Text = dialog.SelectedPath;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Every value goes to the export tool: none may be empty.
            if (SelectedDgm == null || destPath == "" || FileName == "" || trimbleType == "")
            {
                // One message serves every missing value, and the window stays open for
                // correction.
                garvotorMessageBox.ShowMessage("Es muss ein Wert angegeben werden", "Error");
                return;
            }
            isCanceled = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        public string destPath => buttonEditDestPath.Text;

        public string FileName => textEditFileName.Text;

        /// <summary>True until OK takes the values.</summary>
        public bool isCanceled { get; set; } = true;

        /// <summary>
        /// The "as" cast yields null when no horizon is selected.
        /// </summary>
        public bridaVik.DataStructures.dgmHorizon SelectedDgm => comboBoxEditDGM.SelectedItem as bridaVik.DataStructures.dgmHorizon;

        public string trimbleType => textEditTrimbleType.Text;
    }
}
