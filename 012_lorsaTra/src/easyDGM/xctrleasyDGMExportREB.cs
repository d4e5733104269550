/*
 * Both combo boxes are filled with the module's horizons when the control is built. OK does
 * nothing until both boxes hold a horizon. It then closes the hosting form and hands the two
 * horizons and the correction flag to the module UI's repair-and-export call.
 */
using System;
using System.Windows.Forms;
using bridaVik.DataStructures;
using DevExpress.XtraEditors;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// REB export of two horizons ("Löcher im REB schließen"): the two horizons are chosen from the
    /// module's horizons, and the module repairs (with or without correction) and exports them.
    /// </summary>
    public class xctrleasyDGMExportREB : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ComboBoxEdit comboBoxEditHorizonONE = new ComboBoxEdit { Name = "comboBoxEditHorizonONE", Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboBoxEditHorizonTWO = new ComboBoxEdit { Name = "comboBoxEditHorizonTWO", Dock = DockStyle.Top };
        private readonly CheckEdit checkEditCorrection = new CheckEdit { Name = "checkEditCorrection", Text = "Korrektur/Reperatur der Horizonte", Dock = DockStyle.Top };
        private readonly SimpleButton but_Select = new SimpleButton { Name = "but_Select", Text = "OK", Dock = DockStyle.Bottom };

        public xctrleasyDGMExportREB()
        {
            Name = "xctrleasyDGMExportREB";
            Size = new System.Drawing.Size(300, 130);
            // Controls are added in reverse of their visual order, because docking runs from the
            // last added control. The order on screen is horizon one, horizon two, the correction
            // check and, at the bottom, OK.
            Controls.Add(checkEditCorrection);
            Controls.Add(comboBoxEditHorizonTWO);
            Controls.Add(comboBoxEditHorizonONE);
            Controls.Add(but_Select);
            // The horizon list is read once, here. Each combo box gets its own wrapper for every
            // horizon, so horizons added later do not appear until a new control is built.
            foreach (dgmHorizon item in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
            {
                comboBoxEditHorizonONE.Properties.Items.Add(new dgmSelectionBase(item));
                comboBoxEditHorizonTWO.Properties.Items.Add(new dgmSelectionBase(item));
            }
            but_Select.Click += but_Select_Click;
        }

        private void but_Select_Click(object sender, EventArgs e)
        {
            // Both boxes must hold a selection wrapper. An empty box leaves the click without
            // effect and the form open.
            if (!(comboBoxEditHorizonONE.EditValue is dgmSelectionBase one) || !(comboBoxEditHorizonTWO.EditValue is dgmSelectionBase two))
            {
                return;
            }
            // The form is closed before the repair runs, so the dialog is already gone while the
            // module works.
            SurfaceManagement.Functions.CloseParentForm(this, false);
            bridaVik.dgmModuleUI._Instance.PerformRepairAndExportREB(one.GetHorizon(), two.GetHorizon(), checkEditCorrection.Checked);
        }
    }
}
