using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFrmPitCreateOptions : DevExpress.XtraEditors.XtraForm
    {
        public xFrmPitCreateOptions()
        {
            Name = "xFrmPitCreateOptions";
        }

        public string GroupName { get; set; }

        public bool isCancel { get; set; }

        public bool IsFill { get; set; }

        public bool IsPitAbtrag { get; set; }

        public bool IsPitAuftrag { get; set; }

        public bool IsTotalHorizonWithPit { get; set; }

        public bool IsTotalSit { get; set; }

        public bool showInfo { get; set; }
    }
}
