using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Basis
{
    /// <summary>
    /// The messages of one import target (a store or a module) of the survey data import, under
    /// the target's name.
    /// </summary>
    public class xctrlVermessungsDatenImportModulReportBase : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly GroupControl groupControlModul = new GroupControl { Name = "groupControlModul", Dock = DockStyle.Fill };
        private readonly ListBoxControl listBoxControlMeldungen = new ListBoxControl { Name = "listBoxControlMeldungen", Dock = DockStyle.Fill };

        public xctrlVermessungsDatenImportModulReportBase(string modulName, bridaVo.ISurveyImportOption importOptions)
        {
            Name = "xctrlVermessungsDatenImportModulReportBase";
            groupControlModul.Text = modulName;
            groupControlModul.Controls.Add(listBoxControlMeldungen);
            Controls.Add(groupControlModul);
            // The import clears the same error list before its next target, so the messages are
            // taken now, in the order they were added.
            listBoxControlMeldungen.Items.AddRange(importOptions.ErrorList._Errors.ToArray());
        }
    }
}
