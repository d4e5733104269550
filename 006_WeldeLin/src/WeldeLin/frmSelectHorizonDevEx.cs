/*
 * Offers the horizons returned by InterfaceModuleDGM._Instance.IF_GetHorizonList in a combo box.
 * OK stores the selected horizon in SelectedHorizon and closes the form with OK. Nothing else
 * closes it with OK, and closing the window leaves isCanceled true.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solsaBex;

namespace WeldeLin
{
    /// <summary>
    /// Picks a terrain horizon; isCanceled stays true unless one is chosen.
    /// </summary>
    public class frmSelectHorizonDevEx : XtraForm
    {
        public bool isCanceled = true;
        public isl_interface_dgmHorizon SelectedHorizon;
        private readonly ComboBoxEdit comboHorizon = new ComboBoxEdit();

        public frmSelectHorizonDevEx()
        {
            Text = "Horizont auswählen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 80);
            comboHorizon.SetBounds(12, 12, 276, 22);
            // The combo holds the horizon objects themselves, so the OK handler can cast the
            // selection back.
            foreach (isl_interface_dgmHorizon hor in InterfaceModuleDGM._Instance.IF_GetHorizonList())
                comboHorizon.Properties.Items.Add(hor);
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(196, 46, 92, 26);
            ok.Click += (s, e) =>
            {
                // SelectedHorizon is assigned before the check, so an OK click with no choice
                // leaves it null and isCanceled true; callers decide by isCanceled.
                SelectedHorizon = comboHorizon.SelectedItem as isl_interface_dgmHorizon;
                if (SelectedHorizon == null)
                    return;
                isCanceled = false;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { comboHorizon, ok });
        }
    }
}
