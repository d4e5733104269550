/*
 * Lists every horizon from the module interface as a checkable entry, preset from the visibility
 * flag in its draw buffer. On OK, the check marks are written back to the draw buffers, the module
 * graphic is redrawn and the hosting form is closed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using bridaVik;
using bridaVik.DataStructures;

namespace WelveTia
{
    /// <summary>
    /// Chooses the terrain models shown in the plan: every horizon of easyDGM with a check mark
    /// for its visibility.
    /// </summary>
    public class xctrlChooseDGM : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly CheckedListBox listHorizons = new CheckedListBox();
        private readonly Button buttonOK = new Button();
        /// <summary>
        /// Fetched once in the constructor, so item i of the list box is always horizon i.
        /// </summary>
        private readonly List<dgmHorizon> horizons;

        public xctrlChooseDGM()
        {
            horizons = dgmModuleInterface._Instance.GetHorizonList();
            listHorizons.Dock = DockStyle.Fill;
            listHorizons.CheckOnClick = true;
            foreach (dgmHorizon h in horizons)
            {
                listHorizons.Items.Add(h.GetDisplayName(), h.GetDrawDataBuffer().GetOwnVisibilityFlag());
            }
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += (s, e) => ApplyVisibility();
            Controls.Add(listHorizons);
            Controls.Add(buttonOK);
            Size = new System.Drawing.Size(320, 360);
        }

        private void ApplyVisibility()
        {
            // Relies on that index match between list items and horizons; reordering or filtering
            // the items would apply checks to the wrong horizons.
            for (int i = 0; i < horizons.Count; i++)
            {
                horizons[i].GetDrawDataBuffer().SetVisibility(listHorizons.GetItemChecked(i));
            }
            dgmModuleInterface._Instance.RefreshModuleGraphic();
            // FindForm returns null when the control has no parent form, and then nothing is
            // closed.
            FindForm()?.Close();
        }
    }
}
