/*
 * Dialog content for extracting horizons: three check boxes choose the top surface, the base
 * surface and whether the volumes are deleted, and OK or Abbrechen closes the hosting form with a
 * matching DialogResult. The caller presets or reads the choices through the three bool
 * properties, which read and write the check boxes directly. The control keeps no copy of the
 * values. The caller should read them after the form closes, because the boxes are the only state.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// "DGM Horizon Extraction" of the volume management: which surfaces of the selected volumes
    /// become terrain models (top, base) and whether the volumes are deleted afterwards. OK
    /// confirms the window, Abbrechen cancels it.
    /// </summary>
    public class xCtrlExtractHorizon : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Docked to the top; the insertion order in the constructor decides where it sits among
        /// the other two check boxes.
        /// </summary>
        private readonly CheckEdit checkEditExtractTop = new CheckEdit { Name = "checkEditExtractTop", Dock = DockStyle.Top };
        private readonly CheckEdit checkEditExtractBase = new CheckEdit { Name = "checkEditExtractBase", Dock = DockStyle.Top };
        private readonly CheckEdit checkEditDelVolumes = new CheckEdit { Name = "checkEditDelVolumes", Dock = DockStyle.Top };
        /// <summary>
        /// OK and Abbrechen share the bottom edge; their order is set by the order of Controls.Add.
        /// </summary>
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen", Dock = DockStyle.Bottom };

        public xCtrlExtractHorizon()
        {
            Name = "xCtrlExtractHorizon";
            Size = new System.Drawing.Size(280, 140);
            checkEditExtractTop.Properties.Caption = "Oberkante";
            checkEditExtractBase.Properties.Caption = "Unterkante";
            checkEditDelVolumes.Properties.Caption = "Volumen löschen";
            // WinForms docks the last added control first, so adding in reverse order stacks
            // Oberkante, then Unterkante, then Volumen löschen from the top, and leaves OK at the
            // very bottom with Abbrechen above it.
            Controls.Add(checkEditDelVolumes);
            Controls.Add(checkEditExtractBase);
            Controls.Add(checkEditExtractTop);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            simpleButtonOK.Click += (s, e) => Confirm(DialogResult.OK);
            simpleButtonCancel.Click += (s, e) => Confirm(DialogResult.Cancel);
        }

        /// <summary>
        /// DialogResult is set before Close so that a caller of ShowDialog sees OK or Cancel rather
        /// than the default that Close gives on its own.
        /// </summary>
        private void Confirm(DialogResult result)
        {
            // When the control is not hosted in a form, a click does nothing and the dialog result
            // stays unset.
            if (ParentForm != null)
            {
                ParentForm.DialogResult = result;
                ParentForm.Close();
            }
        }

        /// <summary>
        /// Pass-through to the check box; setting it before the form is shown presets the box.
        /// </summary>
        public bool DelVolumes
        {
            get { return checkEditDelVolumes.Checked; }
            set { checkEditDelVolumes.Checked = value; }
        }

        public bool ExtractBase
        {
            get { return checkEditExtractBase.Checked; }
            set { checkEditExtractBase.Checked = value; }
        }

        public bool ExtractTop
        {
            get { return checkEditExtractTop.Checked; }
            set { checkEditExtractTop.Checked = value; }
        }
    }
}
