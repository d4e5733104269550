/*
 * Lets the user choose terrain horizons for a long section from the horizons the DGM interface
 * reports. The constructor fills two combo boxes and a checked list with the same horizon objects.
 * The OK handler reads them back into the public fields, builds SoilLayers from the checked
 * entries and closes with DialogResult.OK. Without an existing terrain chosen, OK does nothing and
 * the dialog stays open, so the fields are filled only when isCanceled is false.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;
using solsaBex;

namespace WeldeLin
{
    /// <summary>
    /// Chooses the horizons of a long section: the existing terrain, the new terrain, and the
    /// horizons drawn as soil layers. With isManholeMove the manholes follow the new terrain;
    /// _LevelOutHor filters height jumps above _MaxDiff.
    /// </summary>
    public class frmDGMAuswahlDevEx : XtraForm
    {
        public bool isCanceled = true;
        public bool isManholeMove;
        public bool isNewSoilElevation;
        public bool _LevelOutHor;
        public double _MaxDiff;
        /// <summary>
        /// Taken from the first combo box; never null once isCanceled is false.
        /// </summary>
        public isl_interface_dgmHorizon CurrentHorizon;
        /// <summary>
        /// May stay null, because the OK handler does not require a new terrain.
        /// </summary>
        public isl_interface_dgmHorizon NewHorizon;
        public List<horizonLink> SoilLayers = new List<horizonLink>();

        private readonly ComboBoxEdit comboCurrent = new ComboBoxEdit();
        private readonly ComboBoxEdit comboNew = new ComboBoxEdit();
        private readonly CheckedListBoxControl listSoil = new CheckedListBoxControl();
        private readonly CheckEdit checkMove = new CheckEdit();
        private readonly CheckEdit checkSoil = new CheckEdit();
        private readonly CheckEdit checkLevel = new CheckEdit();
        private readonly TextEdit textMaxDiff = new TextEdit();

        public frmDGMAuswahlDevEx(bool manholeMove)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 380);
            addRow("Gelände Bestand", comboCurrent, 12);
            addRow("Gelände neu", comboNew, 40);
            listSoil.SetBounds(12, 70, 336, 160);
            // Each horizon object goes into all three controls, so the selections read back are
            // the horizon objects themselves; every soil entry starts unchecked.
            foreach (isl_interface_dgmHorizon hor in InterfaceModuleDGM._Instance.IF_GetHorizonList())
            {
                comboCurrent.Properties.Items.Add(hor);
                comboNew.Properties.Items.Add(hor);
                listSoil.Items.Add(hor, false);
            }
            checkMove.Properties.Caption = "Schächte an neues Gelände anpassen";
            checkMove.Checked = manholeMove;
            checkMove.SetBounds(12, 238, 336, 22);
            checkSoil.Properties.Caption = "Neue Geländehöhe übernehmen";
            checkSoil.SetBounds(12, 264, 336, 22);
            checkLevel.Properties.Caption = "Höhensprünge filtern, größer als [m]";
            checkLevel.SetBounds(12, 290, 240, 22);
            textMaxDiff.SetBounds(258, 290, 90, 22);
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(256, 344, 92, 26);
            ok.Click += (s, e) =>
            {
                CurrentHorizon = comboCurrent.SelectedItem as isl_interface_dgmHorizon;
                NewHorizon = comboNew.SelectedItem as isl_interface_dgmHorizon;
                if (CurrentHorizon == null)
                    return;
                isManholeMove = checkMove.Checked;
                isNewSoilElevation = checkSoil.Checked;
                // Because of the &&, TryParse runs only when the box is ticked; when it is
                // unticked, _MaxDiff keeps its earlier value and _LevelOutHor is false. A ticked
                // box with text that does not parse also leaves _LevelOutHor false.
                _LevelOutHor = checkLevel.Checked && garvotorFormat.TryParse(textMaxDiff.Text, out _MaxDiff);
                // Rebuilt on each OK, so a second confirmation does not append to the layers of
                // the first.
                SoilLayers.Clear();
                for (int i = 0; i < listSoil.Items.Count; i++)
                    if (listSoil.GetItemChecked(i))
                    {
                        isl_interface_dgmHorizon hor = (isl_interface_dgmHorizon)listSoil.Items[i].Value;
                        // The link's name is the horizon's ToString text.
                        SoilLayers.Add(new horizonLink(hor, hor.ToString()));
                    }
                isCanceled = false;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { listSoil, checkMove, checkSoil, checkLevel, textMaxDiff, ok });
        }

        /// <summary>
        /// Places a label and its combo box on one row, with the label two pixels lower so its text
        /// lines up with the taller editor.
        /// </summary>
        private void addRow(string text, ComboBoxEdit combo, int y)
        {
            LabelControl label = new LabelControl { Text = text };
            label.SetBounds(12, y + 2, 110, 20);
            combo.SetBounds(130, y, 218, 22);
            Controls.Add(label);
            Controls.Add(combo);
        }
    }
}
