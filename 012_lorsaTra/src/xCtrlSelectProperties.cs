/*
 * Carries a selected name and a cancel flag as plain auto-properties for callers to set and read;
 * UserHasCanceled is false until assigned.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlSelectProperties : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlSelectProperties()
        {
            Name = "xCtrlSelectProperties";
        }

        public string SelectedName { get; set; }

        public void ShowForm(string string1, System.Windows.Forms.Form form2, bool bool3)
        {
        }

        public void ShowForm(object object1, lorsaTra.MainForm mainForm2, bool bool3)
        {
        }

        public bool UserHasCanceled { get; set; }
    }
}
