/*
 * Lists the horizons returned by the terrain module's interface in a read-only combo box and
 * preselects the first one. The choice is reported through _DGM and _Cancel after
 * garvotorForm.CloseForm closes the hosting form. A caller checks _Cancel first, because _DGM is
 * only set when OK finds a horizon selected.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Choice of the terrain model whose heights the GM objects take ("Höhenänderung nach DGM"):
    /// the horizons of the terrain module; OK takes the chosen one, Abbrechen or closing the
    /// window cancels.
    /// </summary>
    public class xctrlDGMAuswahl : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ComboBoxEdit comboBoxEditDGM = new ComboBoxEdit { Name = "comboBoxEditDGM", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen", Dock = DockStyle.Bottom };

        public xctrlDGMAuswahl()
        {
            Name = "xctrlDGMAuswahl";
            Size = new System.Drawing.Size(300, 90);
            // Typing is disabled, so the selected item is always a listed horizon object and never
            // free text.
            comboBoxEditDGM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (solsaBex.isl_interface_dgmHorizon dgm in solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList())
                comboBoxEditDGM.Properties.Items.Add(dgm);
            // With no horizons nothing is selected, and OK then shows the error text instead of
            // closing.
            if (comboBoxEditDGM.Properties.Items.Count > 0)
                comboBoxEditDGM.SelectedIndex = 0;
            Controls.Add(comboBoxEditDGM);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            simpleButtonOK.Click += simpleButtonOK_Click;
            // Cancel closes without touching _Cancel, so it keeps its default of true.
            simpleButtonCancel.Click += (s, e) => garvotorForm.CloseForm(this);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (!(comboBoxEditDGM.SelectedItem is solsaBex.isl_interface_dgmHorizon dgm))
            {
                comboBoxEditDGM.ErrorText = "Es muss ein Wert angegeben werden";
                return;
            }
            // Both properties are set before the form is closed, so a caller reading them after
            // the close sees the final values.
            _DGM = dgm;
            _Cancel = false;
            garvotorForm.CloseForm(this);
        }

        /// <summary>True until OK takes a horizon.</summary>
        public bool _Cancel { get; set; } = true;

        public solsaBex.isl_interface_dgmHorizon _DGM { get; set; }
    }
}
