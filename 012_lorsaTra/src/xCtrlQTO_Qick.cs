/*
 * Collects the options of a quick quantity print into an isl_QTO_quickParam. The constructor
 * creates the parameter object, shows its preset print date and uses its flag to show or hide the
 * list-of-actions check box. OK copies every check box, the date and the header text into
 * QTO_Parameter and closes the parent form with OK. Abbrechen closes with Cancel and writes
 * nothing into QTO_Parameter. The control must sit inside a form, because both buttons use
 * ParentForm.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// The options of the quick quantity list and of the list by OZ (printQTO): which measures are
    /// printed, the list of actions (OZ list only), the date and the text of the page header.
    /// OK hands them on as QTO_Parameter; Abbrechen ends the print.
    /// </summary>
    public class xCtrlQTO_Qick : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly CheckEdit checkEditCounter = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditCounter", Text = "Anzahlen" };
        /// <summary>
        /// Only the volume option starts checked; all the others start unchecked.
        /// </summary>
        private readonly CheckEdit checkEditVolume = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditVolume", Text = "Volumen bereinigt", Checked = true };
        private readonly CheckEdit checkEditTopArea = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditTopArea", Text = "Ansichtsflächen" };
        private readonly CheckEdit checkEditLateralArea = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditLateralArea", Text = "Umlauf" };
        private readonly CheckEdit checkEditBaseArea = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditBaseArea", Text = "Untersichtflächen" };
        private readonly CheckEdit checkEditMidArea = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditMidArea", Text = "Mittlere Anstrichflächen" };
        /// <summary>
        /// Given no text here; it is shown only when the constructor flag is true.
        /// </summary>
        private readonly CheckEdit checkEditBoQ = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditBoQ" };
        private readonly DateEdit dateEditPrint = new DateEdit { Dock = DockStyle.Top, Name = "dateEditPrint" };
        private readonly TextEdit textEditDescription = new TextEdit { Dock = DockStyle.Top, Name = "textEditDescription" };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Right, Width = 90 };

        public xCtrlQTO_Qick(bool bool1)
        {
            Name = "xCtrlQTO_Qick";
            Width = 300;
            Height = 240;
            // Created first so that the date field can show the object's preset date. The caller
            // reads this same object after OK.
            QTO_Parameter = new zendaZa.isl_QTO_quickParam();
            dateEditPrint.DateTime = QTO_Parameter.printDate;
            // The list of actions is printed in the list by OZ only.
            checkEditBoQ.Visible = bool1;
            panelButtons.Controls.Add(butOK);
            // Right-docked in reverse order of adding, so Abbrechen sits at the right edge with OK
            // to its left.
            panelButtons.Controls.Add(butCancel);
            // Top-docked controls stack in reverse order of adding. Added first, the button panel
            // ends up lowest, and the counter check box, added last, ends up at the top.
            Controls.Add(panelButtons);
            Controls.Add(textEditDescription);
            Controls.Add(dateEditPrint);
            Controls.Add(checkEditBoQ);
            Controls.Add(checkEditMidArea);
            Controls.Add(checkEditBaseArea);
            Controls.Add(checkEditLateralArea);
            Controls.Add(checkEditTopArea);
            Controls.Add(checkEditVolume);
            Controls.Add(checkEditCounter);
            butOK.Click += butOK_Click;
            butCancel.Click += (s, e) =>
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            };
        }

        /// <summary>
        /// The object the OK handler writes into.
        /// </summary>
        public zendaZa.isl_QTO_quickParam QTO_Parameter { get; set; }

        private void butOK_Click(object sender, EventArgs e)
        {
            QTO_Parameter.isCounter = checkEditCounter.Checked;
            QTO_Parameter.isVolume = checkEditVolume.Checked;
            QTO_Parameter.isTopArea = checkEditTopArea.Checked;
            QTO_Parameter.isLateralArea = checkEditLateralArea.Checked;
            QTO_Parameter.isBaseArea = checkEditBaseArea.Checked;
            QTO_Parameter.isMidArea = checkEditMidArea.Checked;
            // A hidden check box counts as unchecked, so PrintBoQ is always false when the
            // constructor flag was false.
            QTO_Parameter.PrintBoQ = checkEditBoQ.Visible && checkEditBoQ.Checked;
            // The date field's value replaces the preset date, whether or not the user changed it.
            QTO_Parameter.printDate = dateEditPrint.DateTime;
            // The header text is taken as typed, without trimming; an empty field gives an empty
            // description.
            QTO_Parameter.UserDescription = textEditDescription.Text;
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }
    }
}
