using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrleasyDGMHorizontVerschieben : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrleasyDGMHorizontVerschieben()
        {
            Name = "xctrleasyDGMHorizontVerschieben";
        }

        public static double xOffset { get; set; }

        public static double yOffset { get; set; }

        public static double zOffset { get; set; }
    }
}
