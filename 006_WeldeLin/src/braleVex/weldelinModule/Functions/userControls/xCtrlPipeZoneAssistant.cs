/*
 * Builds five check boxes and a cover text box whose start values come from
 * WeldeLin.WeldeLin.Get(). The read-only properties return the current control states and the
 * parsed cover thickness. Only SaveDegreeVal writes back, and only the 90° flag. The other choices
 * are read through the properties by the code holding this control; nothing here stores them.
 */
using DevExpress.XtraEditors;
using fennoNor;

namespace braleVex.weldelinModule.Functions.userControls
{
    /// <summary>
    /// Backfill layers of the trench: whether the pit, the pipe zone, the support and the cover
    /// are separate layers, the cover thickness over the crown and the 90° support angle.
    /// </summary>
    public class xCtrlPipeZoneAssistant : XtraUserControl
    {
        private readonly CheckEdit checkPit = new CheckEdit();
        private readonly CheckEdit checkZone = new CheckEdit();
        private readonly CheckEdit checkSupport = new CheckEdit();
        private readonly CheckEdit checkCover = new CheckEdit();
        private readonly CheckEdit checkAngle90 = new CheckEdit();
        private readonly TextEdit textCover = new TextEdit();

        public xCtrlPitContainer ParentCtrl { get; set; }

        public xCtrlPipeZoneAssistant()
        {
            // Rows are 24 px apart (4, 28, 52, 76, 100). The pit check always starts checked,
            // whatever the settings say.
            addCheck(checkPit, "Getrennte Grabenverfüllung", 4, true);
            // The zone check starts checked unless ummantelungsTyp is coverType.pool.
            addCheck(checkZone, "Getrennte Leitungszone", 28, WeldeLin.WeldeLin.Get().ummantelungsTyp != WeldeLin.WeldeLin.coverType.pool);
            addCheck(checkSupport, "Getrenntes Auflager", 52, WeldeLin.WeldeLin.Get().isSeparateSupport);
            addCheck(checkCover, "Getrennte Abdeckung", 76, WeldeLin.WeldeLin.Get().isSeparateCover);
            addCheck(checkAngle90, "Auflagerwinkel 90°", 100, WeldeLin.WeldeLin.Get().isSupportAngle90);
            textCover.SetBounds(250, 76, 100, 22);
            // "0.00" gives two decimals in the current culture, so 0.3 shows as "0.30" or "0,30".
            textCover.Text = WeldeLin.WeldeLin.Get().optDickeUeberScheitel.ToString("0.00");
            Controls.Add(textCover);
        }

        private void addCheck(CheckEdit check, string caption, int y, bool isChecked)
        {
            check.Properties.Caption = caption;
            check.Checked = isChecked;
            check.SetBounds(8, y, 236, 22);
            Controls.Add(check);
        }

        public bool SeparatePit => checkPit.Checked;
        public bool SeparateZone => checkZone.Checked;
        public bool SeparateSupport => checkSupport.Checked;
        public bool SeparateCover => checkCover.Checked;

        public double CoverThickness
        {
            get
            {
                double d;
                // When garvotorFormat.TryParse fails, the stored optDickeUeberScheitel is
                // returned, so text like "abc" yields the previous value rather than 0.
                return garvotorFormat.TryParse(textCover.Text, out d) ? d : WeldeLin.WeldeLin.Get().optDickeUeberScheitel;
            }
        }

        public void SaveDegreeVal()
        {
            // Only the angle flag is written here; the separation flags and the thickness reach
            // the settings only through whoever reads the properties.
            WeldeLin.WeldeLin.Get().isSupportAngle90 = checkAngle90.Checked;
        }
    }
}
