using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Horizons of a multiple cut: the pit horizon (the reference horizon of the horizon
    /// selection) and the layer horizons it is cut with, and whether the result horizons and the
    /// volumes are added; read by the caller after the form closed.
    /// </summary>
    public class xFrmHorizonMultiCut : DevExpress.XtraEditors.XtraForm
    {
        private readonly xctrleasyDGMAuswahlHorizonte ctrlAuswahl = new xctrleasyDGMAuswahlHorizonte { SelectReferenceHorizon = true, SelectHorizonteCount = 0, Dock = DockStyle.Fill };
        private readonly CheckEdit checkEditResultHorizons = new CheckEdit { Name = "checkEditResultHorizons", Text = "isResultHorizons", Checked = true, Dock = DockStyle.Bottom };
        private readonly CheckEdit checkEditVolumes = new CheckEdit { Name = "checkEditVolumes", Text = "isVolumes", Dock = DockStyle.Bottom };

        public xFrmHorizonMultiCut()
        {
            Name = "xFrmHorizonMultiCut";
            _isCanceled = true;
            ClientSize = new System.Drawing.Size(500, 480);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(ctrlAuswahl);
            Controls.Add(checkEditResultHorizons);
            Controls.Add(checkEditVolumes);
            FormClosed += xFrmHorizonMultiCut_FormClosed;
        }

        public bool _isCanceled { get; set; }

        public solsaBex.isl_interface_dgmHorizon _PitHorizon { get; set; }

        public System.Collections.Generic.List<solsaBex.isl_interface_dgmHorizon> _Selected { get; set; }

        public bool isResultHorizons { get => checkEditResultHorizons.Checked; set => checkEditResultHorizons.Checked = value; }

        public bool isVolumes { get => checkEditVolumes.Checked; set => checkEditVolumes.Checked = value; }

        private void xFrmHorizonMultiCut_FormClosed(object sender, FormClosedEventArgs e)
        {
            var selected = ctrlAuswahl.GetSelectedHorizons();
            // The first selected horizon is the pit (reference) horizon, the others are cut with it.
            _isCanceled = DialogResult != DialogResult.OK || ctrlAuswahl.IsCancelled || selected.Count < 2;
            if (_isCanceled)
            {
                return;
            }
            _PitHorizon = selected[0].GetHorizon();
            _Selected = selected.Skip(1).Select(s => (solsaBex.isl_interface_dgmHorizon)s.GetHorizon()).ToList();
        }
    }
}
