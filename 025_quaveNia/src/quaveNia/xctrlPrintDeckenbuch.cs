using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Prints the pavement book (Deckenbuch) of one horizon as PDF: the chosen points of every
    /// station, relative to the reference point.
    /// </summary>
    public class xctrlPrintDeckenbuch : XtraUserControl
    {
        private readonly TextEdit textEditDescription = new TextEdit();
        private readonly TextEdit textEditComment = new TextEdit();
        private readonly ComboBoxEdit comboBoxEditHorizon = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEditReference = new ComboBoxEdit();
        private readonly CheckedListBoxControl checkedListPoints = new CheckedListBoxControl();

        public xctrlPrintDeckenbuch()
        {
            SimpleButton buttonPrint = new SimpleButton() { Text = "Drucken", Dock = DockStyle.Bottom };
            buttonPrint.Click += buttonPrint_Click;
            checkedListPoints.Dock = DockStyle.Fill;
            Controls.Add(checkedListPoints);
            Controls.Add(buttonPrint);
            AddRow("Punkte", null);
            AddRow("Bezugspunkt", comboBoxEditReference);
            AddRow("Horizont", comboBoxEditHorizon);
            AddRow("Bemerkung", textEditComment);
            AddRow("Bezeichnung", textEditDescription);

            foreach (GARVOTOR_Horizon horizon in dynamicCrossProfile._Instance._ListOfSortedActiveHorizons)
            {
                comboBoxEditHorizon.Properties.Items.Add(horizon);
            }
            foreach (string name in dynamicCrossProfile._Instance._ListOfRefPoints.Select(p => p.name).Distinct())
            {
                comboBoxEditReference.Properties.Items.Add(name);
                checkedListPoints.Items.Add(name, true);
            }
        }

        private void AddRow(string caption, Control editor)
        {
            if (editor != null)
            {
                editor.Dock = DockStyle.Top;
                Controls.Add(editor);
            }
            Controls.Add(new LabelControl() { Text = caption, Dock = DockStyle.Top });
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (!(comboBoxEditHorizon.SelectedItem is GARVOTOR_Horizon horizon))
            {
                garvotorMessageBox.ShowMessage("Es wurde kein Horizont gewählt.", "Deckenbuch");
                return;
            }
            List<string> points = checkedListPoints.CheckedItems.Cast<object>().Select(i => i.ToString()).ToList();
            string mssg;
            exportTools._Instance.printDeckenbuch(textEditDescription.Text, textEditComment.Text, points, horizon._HorizonKZ, comboBoxEditReference.Text, out mssg);
            if (!string.IsNullOrEmpty(mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Deckenbuch");
            }
        }
    }
}
