/*
 * Lists the given stages, with the first one preselected. When the form closes, it writes the
 * project number of the selected stage into the shared clsBRZ._Instance. The export reads that
 * number afterwards.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Lets the user pick the stage (Stadium) of the BRZ project; the choice sets the project number
    /// the export writes to.
    /// </summary>
    public class frmStadien : Form
    {
        private readonly ListBox listStadien = new ListBox();

        public frmStadien(List<stadienBRZ> stadienListe)
        {
            Text = "Stadien";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 200);
            listStadien.SetBounds(12, 12, 256, 140);
            // The stages are added as objects, so the list shows whatever stadienBRZ.ToString
            // returns.
            foreach (stadienBRZ stadium in stadienListe)
                listStadien.Items.Add(stadium);
            // Preselecting the first item means pressing OK straight away still chooses a stage.
            // An empty list leaves the selection at none.
            if (listStadien.Items.Count > 0)
                listStadien.SelectedIndex = 0;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(193, 166, 75, 23);
            AcceptButton = ok;
            Controls.AddRange(new Control[] { listStadien, ok });
            // FormClosed runs on every close, including through the title bar, so the selected
            // stage is written even when OK is not pressed. When nothing is selected,
            // projectNrStadium is left unchanged.
            FormClosed += (s, e) =>
            {
                stadienBRZ selected = listStadien.SelectedItem as stadienBRZ;
                if (selected != null)
                    clsBRZ._Instance.projectNrStadium = selected.ProjNr;
            };
        }
    }
}
