using System;
using System.Windows.Forms;

namespace talvaTor
{
    public class xctrlVorlageLaden : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlVorlageLaden()
        {
            Name = "xctrlVorlageLaden";
        }

        public static System.Windows.Forms.DialogResult CallDialog(string[] string1)
        {
            return default;
        }

        public static string SelectedFile { get; set; }
    }
}
