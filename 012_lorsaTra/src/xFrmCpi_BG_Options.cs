/*
 * Builds the options dialog in code as a two-column table. The three check boxes span both
 * columns, then come label/editor rows, and OK and Abbrechen share the last row. The Kennziffer
 * choices are read from the DGM interface's horizon list once, at construction. The caller sets
 * the properties before showing the dialog and reads them back after DialogResult.OK. The numeric
 * properties parse the text in the current culture.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Options of the pits made from volume bodies (CPI): whether the pit lines become a line
    /// group and whether pits are made, single pits or grouped ones, with the cut horizon's
    /// Kennziffer, the pit name, slope, working space, height offset, indentation width and fill
    /// slope. OK takes them; closing otherwise cancels.
    /// </summary>
    public class xFrmCpi_BG_Options : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in field initialisers, so all controls exist before the constructor body places
        /// them.
        /// </summary>
        private readonly CheckEdit checkEditCreateLines = new CheckEdit { Name = "checkEditCreateLines" };
        private readonly CheckEdit checkEditCreatePit = new CheckEdit { Name = "checkEditCreatePit" };
        private readonly CheckEdit checkEditOnlySinglePits = new CheckEdit { Name = "checkEditOnlySinglePits" };
        private readonly ComboBoxEdit comboBoxEditKennziffer = new ComboBoxEdit { Name = "comboBoxEditKennziffer" };
        private readonly TextEdit textEditName = new TextEdit { Name = "textEditName" };
        private readonly TextEdit textEditSlope = new TextEdit { Name = "textEditSlope" };
        private readonly TextEdit textEditWorkSpace = new TextEdit { Name = "textEditWorkSpace" };
        private readonly TextEdit textEditDeltaZ = new TextEdit { Name = "textEditDeltaZ" };
        private readonly TextEdit textEditIndentationMaxWidth = new TextEdit { Name = "textEditIndentationMaxWidth" };
        private readonly TextEdit textEditAuftragNeigung = new TextEdit { Name = "textEditAuftragNeigung" };
        private readonly ComboBoxEdit comboBoxEditAuftragEinheit = new ComboBoxEdit { Name = "comboBoxEditAuftragEinheit" };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK" };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen" };

        public xFrmCpi_BG_Options()
        {
            Name = "xFrmCpi_BG_Options";
            Text = "Baugrube";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(360, 360);
            checkEditCreateLines.Properties.Caption = "Liniengruppen";
            checkEditCreatePit.Properties.Caption = "Baugrube";
            checkEditOnlySinglePits.Properties.Caption = "Einzelne Baugruben";
            // One entry per horizon, holding its Kennziffer. Typing stays enabled, so the
            // Kennziffer property returns whatever text is in the editor, not only a listed value.
            foreach (solsaBex.isl_interface_dgmHorizon dgm in solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList())
                comboBoxEditKennziffer.Properties.Items.Add(dgm.IF_GetPropertyKennziffer());
            comboBoxEditAuftragEinheit.Properties.Items.AddRange(new object[] { "1:", "°", "%", "gon" });
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            // A span of 2 gives each check box a row of its own in the two-column table.
            foreach (var check in new[] { checkEditCreateLines, checkEditCreatePit, checkEditOnlySinglePits })
            {
                table.Controls.Add(check);
                table.SetColumnSpan(check, 2);
            }
            // Adds the label and then its editor. With two columns and automatic flow, the label
            // lands in column 0 and the editor in column 1 of a new row.
            void Row(string label, Control edit) { table.Controls.Add(new LabelControl { Text = label }); table.Controls.Add(edit); }
            Row("Kennziffer", comboBoxEditKennziffer);
            Row("Name", textEditName);
            Row("Neigung", textEditSlope);
            Row("Arbeitsraum", textEditWorkSpace);
            Row("Höhenversatz", textEditDeltaZ);
            Row("Ausbuchtung", textEditIndentationMaxWidth);
            Row("Neigung Auftrag", textEditAuftragNeigung);
            Row("Einheit Auftrag", comboBoxEditAuftragEinheit);
            // OK takes the left cell of the last row and Abbrechen the right cell.
            table.Controls.Add(simpleButtonOK);
            table.Controls.Add(simpleButtonCancel);
            // Runs after every control is added, so the labels are stretched as well.
            foreach (Control c in table.Controls) c.Dock = DockStyle.Fill;
            Controls.Add(table);
            simpleButtonOK.Click += simpleButtonOK_Click;
            // Closes without setting DialogResult.OK, so a caller testing for OK treats this as
            // cancelled.
            simpleButtonCancel.Click += (s, e) => Close();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The numbers are read in the program's culture; a field that is no number keeps the
            // window open.
            foreach (var edit in new[] { textEditSlope, textEditWorkSpace, textEditDeltaZ, textEditIndentationMaxWidth, textEditAuftragNeigung })
            {
                // NumberStyles.Float does not allow group separators. In a German culture "1,5"
                // parses, but "1.5" and empty text fail. The loop stops at the first failing
                // field, sets only that field's ErrorText, and keeps the window open. All five
                // fields are checked whatever the check boxes say.
                if (!double.TryParse(edit.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out _))
                {
                    edit.ErrorText = "Es muss ein Wert angegeben werden";
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Bad text reads as 0. After a successful OK all five fields have parsed, so 0 from bad
        /// text can only appear when the properties are read without OK.
        /// </summary>
        private static double Value(TextEdit edit) => double.TryParse(edit.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value) ? value : 0;

        public string AuftragEinheit { get => comboBoxEditAuftragEinheit.Text; set => comboBoxEditAuftragEinheit.Text = value; }

        /// <summary>
        /// Writes in the same culture the getter parses with, so a value survives the round trip;
        /// in a German culture 1.5 is shown as "1,5".
        /// </summary>
        public double AuftragNeigung { get => Value(textEditAuftragNeigung); set => textEditAuftragNeigung.Text = value.ToString(CultureInfo.CurrentCulture); }

        public string BG_Name { get => textEditName.Text; set => textEditName.Text = value; }

        public bool createLines { get => checkEditCreateLines.Checked; set => checkEditCreateLines.Checked = value; }

        public bool createPit { get => checkEditCreatePit.Checked; set => checkEditCreatePit.Checked = value; }

        public double DeltaZ { get => Value(textEditDeltaZ); set => textEditDeltaZ.Text = value.ToString(CultureInfo.CurrentCulture); }

        public double IndentationMaxWidth { get => Value(textEditIndentationMaxWidth); set => textEditIndentationMaxWidth.Text = value.ToString(CultureInfo.CurrentCulture); }

        public string Kennziffer { get => comboBoxEditKennziffer.Text; set => comboBoxEditKennziffer.Text = value; }

        public bool onlySinglePits { get => checkEditOnlySinglePits.Checked; set => checkEditOnlySinglePits.Checked = value; }

        public double SSlope { get => Value(textEditSlope); set => textEditSlope.Text = value.ToString(CultureInfo.CurrentCulture); }

        public double SWorkSpace { get => Value(textEditWorkSpace); set => textEditWorkSpace.Text = value.ToString(CultureInfo.CurrentCulture); }
    }
}
