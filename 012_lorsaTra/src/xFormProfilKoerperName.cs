using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFormProfilKoerperName : DevExpress.XtraEditors.XtraForm
    {
        public xFormProfilKoerperName()
        {
            Name = "xFormProfilKoerperName";
        }

        public string NewValidPKName { get; set; }
    }
}
