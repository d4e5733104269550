using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor.garvotor_common;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Shows the messages of an import or a macro run as a list, one line per entry with its
    /// severity. An empty log shows nothing.
    /// </summary>
    public static class ReusableLogList
    {
        public static void ShowLog(IEnumerable<LogEntry> log)
        {
            List<LogEntry> entries = log?.ToList() ?? new List<LogEntry>();
            if (entries.Count == 0)
            {
                return;
            }
            using (XtraForm form = new XtraForm())
            {
                form.Text = "Protokoll";
                form.Width = 700;
                form.Height = 400;
                form.StartPosition = FormStartPosition.CenterParent;
                ListBoxControl list = new ListBoxControl { Dock = DockStyle.Fill };
                foreach (LogEntry entry in entries)
                {
                    list.Items.Add(entry.ErrorSeverity + ": " + entry.Message);
                }
                form.Controls.Add(list);
                form.ShowDialog();
            }
        }
    }
}
