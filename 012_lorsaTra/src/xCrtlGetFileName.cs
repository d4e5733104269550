using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCrtlGetFileName : DevExpress.XtraEditors.XtraUserControl
    {
        public xCrtlGetFileName(string string1)
        {
            Name = "xCrtlGetFileName";
        }

        public string FileName { get; set; }
    }
}
