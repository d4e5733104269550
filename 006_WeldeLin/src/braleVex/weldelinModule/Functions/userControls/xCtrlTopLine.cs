/*
 * Offers a radio group for the upper limit, Terrain or Pavement, and a label set by SetMode. Index
 * changes raise SeletetedLineChanged with this control as the sender. Limit maps index 1 to
 * Pavement and any other index to Terrain.
 */
using System;
using DevExpress.XtraEditors;

namespace braleVex.weldelinModule.Functions.userControls
{
    /// <summary>
    /// Choice of the upper limit of the trench sketch (terrain or pavement) for the excavation or
    /// the backfill step.
    /// </summary>
    public class xCtrlTopLine : XtraUserControl
    {
        private readonly RadioGroup radioLimit = new RadioGroup();
        private readonly LabelControl labelMode = new LabelControl();

        public event EventHandler SeletetedLineChanged;

        public xCtrlTopLine()
        {
            labelMode.SetBounds(8, 4, 400, 20);
            radioLimit.SetBounds(8, 28, 400, 60);
            radioLimit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(TopLineType.Terrain, "Gelände"));
            radioLimit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(TopLineType.Pavement, "Oberbau"));
            // The index is set before subscribing, so construction raises no SeletetedLineChanged.
            radioLimit.SelectedIndex = 0;
            radioLimit.SelectedIndexChanged += (s, e) => SeletetedLineChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(labelMode);
            Controls.Add(radioLimit);
        }

        public TopLineType Limit => radioLimit.SelectedIndex == 1 ? TopLineType.Pavement : TopLineType.Terrain;

        public void SetMode(FillMode mode)
        {
            // FillMode.Fill gives "Verfüllung bis:", and every other mode gives "Aushub bis:". The
            // label stays empty until SetMode is called.
            labelMode.Text = (mode == FillMode.Fill ? "Verfüllung" : "Aushub") + " bis:";
        }
    }
}
