using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra
{
    /// <summary>
    /// Choice of the spatial criteria (GARVOTOR_RKs) whose zones divide the GM objects into
    /// groups: the project's criteria, to be checked; OK hands on the checked ones.
    /// </summary>
    public class xctrlEasyGMRKAuswahl : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly CheckedListBoxControl checkedListBoxControlRK = new CheckedListBoxControl { Name = "checkedListBoxControlRK", Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen", Dock = DockStyle.Bottom };
        private bool _cancel = true;

        public xctrlEasyGMRKAuswahl()
        {
            Name = "xctrlEasyGMRKAuswahl";
            Size = new System.Drawing.Size(300, 250);
            foreach (welteRa.GARVOTOR_RK rk in welteRa.GARVOTOR_RKs._Instance.RKList)
                checkedListBoxControlRK.Items.Add(new CheckedListBoxItem(rk, rk._Name));
            Controls.Add(checkedListBoxControlRK);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            simpleButtonOK.Click += (s, e) => { _cancel = false; garvotorForm.CloseForm(this); };
            simpleButtonCancel.Click += (s, e) => garvotorForm.CloseForm(this);
        }

        /// <summary>The checked criteria.</summary>
        public List<welteRa.GARVOTOR_RK> CheckedRK => checkedListBoxControlRK.Items.Cast<CheckedListBoxItem>()
            .Where(i => i.CheckState == CheckState.Checked).Select(i => (welteRa.GARVOTOR_RK)i.Value).ToList();

        /// <summary>
        /// Shows the choice; false when it was cancelled, else the checked criteria (none checked:
        /// the calculation takes every criterion).
        /// </summary>
        public static bool CallDialog(out System.Collections.Generic.List<welteRa.GARVOTOR_RK> object1)
        {
            var ctrl = new xctrlEasyGMRKAuswahl();
            var frm = new garvotorForm("Räumliche Kriterien", false, true, true);
            frm.AddControl(ctrl);
            frm.ShowDialog();
            object1 = ctrl.CheckedRK;
            return !ctrl._cancel;
        }
    }
}
