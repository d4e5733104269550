/*
 * Lists the given error entries in two columns, severity and message, and raises CloseRequested
 * when OK is clicked, leaving the closing to whoever subscribed. AcceptButton lets the hosting
 * form bind Enter to the same button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor.garvotor_common;

namespace gardeZo.Interactive
{
    /// <summary>
    /// List of errors with their severity and message; the OK button asks the host to close.
    /// </summary>
    public class xctrlReusableErrorList : XtraUserControl
    {
        private readonly ListView listViewErrors = new ListView();
        private readonly SimpleButton buttonOk = new SimpleButton();

        public event Action CloseRequested;

        public xctrlReusableErrorList(IReadOnlyList<ErrorEntry> errors)
        {
            listViewErrors.Dock = DockStyle.Fill;
            listViewErrors.View = View.Details;
            listViewErrors.FullRowSelect = true;
            listViewErrors.Columns.Add("Art", 100);
            listViewErrors.Columns.Add("Meldung", 400);
            // Entries are copied in at construction only and not refreshed later; each item's Tag
            // keeps its ErrorEntry.
            foreach (ErrorEntry error in errors)
                listViewErrors.Items.Add(new ListViewItem(new[] { error.ErrorSeverity.ToString(), error.Message }) { Tag = error });

            buttonOk.Text = "OK";
            buttonOk.Dock = DockStyle.Bottom;
            // With no subscriber the click does nothing.
            buttonOk.Click += (s, e) => CloseRequested?.Invoke();

            Controls.Add(listViewErrors);
            Controls.Add(buttonOk);
            Size = new System.Drawing.Size(520, 300);
        }

        public IButtonControl AcceptButton => buttonOk;
    }
}
