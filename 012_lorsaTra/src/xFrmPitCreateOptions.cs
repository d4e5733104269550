/*
 * Lays out six check boxes, each spanning both columns, then the Gruppe label with its text box,
 * then OK and Abbrechen. Nothing is preset: every box starts unchecked and the group name empty.
 * OK clears isCancel and sets DialogResult.OK before closing; Abbrechen only closes. The read-only
 * properties read the controls directly, so they report the state at the time they are read.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Which terrain models the complete pit calculation adds to the project (pit cut, pit fill,
    /// backfill, total situation, the cut-out of the original terrain), the horizon group they go
    /// into, and whether the calculation's info report is shown. OK takes the choice; closing
    /// the window otherwise cancels it.
    /// </summary>
    public class xFrmPitCreateOptions : DevExpress.XtraEditors.XtraForm
    {
        private readonly CheckEdit checkEditPitAbtrag = new CheckEdit { Name = "checkEditPitAbtrag" };
        private readonly CheckEdit checkEditPitAuftrag = new CheckEdit { Name = "checkEditPitAuftrag" };
        private readonly CheckEdit checkEditFill = new CheckEdit { Name = "checkEditFill" };
        private readonly CheckEdit checkEditTotalSit = new CheckEdit { Name = "checkEditTotalSit" };
        private readonly CheckEdit checkEditTotalHorizonWithPit = new CheckEdit { Name = "checkEditTotalHorizonWithPit" };
        private readonly CheckEdit checkEditShowInfo = new CheckEdit { Name = "checkEditShowInfo" };
        private readonly TextEdit textEditGroupName = new TextEdit { Name = "textEditGroupName" };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK" };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen" };

        public xFrmPitCreateOptions()
        {
            Name = "xFrmPitCreateOptions";
            Text = "Baugrube";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 250);
            checkEditPitAbtrag.Properties.Caption = "Abtrag";
            checkEditPitAuftrag.Properties.Caption = "Auftrag";
            checkEditFill.Properties.Caption = "Baugrubenverfüllung";
            checkEditTotalSit.Properties.Caption = "Gesamtsituation";
            checkEditTotalHorizonWithPit.Properties.Caption = "Ausschnitt am Urgelände";
            checkEditShowInfo.Properties.Caption = "Info";
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            // The order of this array is the top-to-bottom order of the boxes.
            foreach (var check in new[] { checkEditPitAbtrag, checkEditPitAuftrag, checkEditFill, checkEditTotalSit, checkEditTotalHorizonWithPit, checkEditShowInfo })
            {
                // Only the check boxes are docked to fill their cells; the label, text box and
                // buttons keep their default docking.
                check.Dock = DockStyle.Fill;
                table.Controls.Add(check);
                table.SetColumnSpan(check, 2);
            }
            table.Controls.Add(new LabelControl { Text = "Gruppe" });
            table.Controls.Add(textEditGroupName);
            table.Controls.Add(simpleButtonOK);
            table.Controls.Add(simpleButtonCancel);
            Controls.Add(table);
            // Both outcome signals are set, so callers may test either isCancel or DialogResult.
            simpleButtonOK.Click += (s, e) => { isCancel = false; DialogResult = DialogResult.OK; Close(); };
            simpleButtonCancel.Click += (s, e) => Close();
        }

        /// <summary>
        /// Returned as typed, untrimmed, and possibly empty, since OK performs no checks.
        /// </summary>
        public string GroupName => textEditGroupName.Text;

        /// <summary>True until OK is clicked.</summary>
        public bool isCancel { get; set; } = true;

        public bool IsFill => checkEditFill.Checked;

        public bool IsPitAbtrag => checkEditPitAbtrag.Checked;

        public bool IsPitAuftrag => checkEditPitAuftrag.Checked;

        public bool IsTotalHorizonWithPit => checkEditTotalHorizonWithPit.Checked;

        public bool IsTotalSit => checkEditTotalSit.Checked;

        public bool showInfo => checkEditShowInfo.Checked;
    }
}
