/*
 * Collects a name and a numeric value for a new variable. The Anlegen button validates both fields
 * and only then clears _IsCancel and closes the hosting form through Functions.CloseParentForm.
 * The caller reads _Name, _Wert and _IsCancel afterwards, so closing the form any other way leaves
 * _IsCancel true.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace caldeTec
{
    /// <summary>
    /// Dialog panel that asks for the name and the value of a new user variable.
    /// </summary>
    public class xctrlVariableAnlegen : XtraUserControl
    {
        public bool _IsCancel = true;

        private readonly TextEdit textEditName = new TextEdit();
        private readonly TextEdit textEditWert = new TextEdit();
        private readonly SimpleButton but_Anlegen = new SimpleButton();
        private readonly DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();

        public xctrlVariableAnlegen()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            layout.Controls.Add(new Label { Text = "Name", AutoSize = true }, 0, 0);
            layout.Controls.Add(textEditName, 1, 0);
            layout.Controls.Add(new Label { Text = "Wert", AutoSize = true }, 0, 1);
            layout.Controls.Add(textEditWert, 1, 1);
            but_Anlegen.Text = "Anlegen";
            but_Anlegen.Click += but_Anlegen_Click;
            layout.Controls.Add(but_Anlegen, 1, 2);
            Controls.Add(layout);
            Size = new System.Drawing.Size(300, 110);
        }

        public string _Name
        {
            get => textEditName.Text;
            set => textEditName.Text = value;
        }

        public double _Wert
        {
            // Parsed with the current culture and without thousands separators, and anything that
            // does not parse gives 0.0: "1,5" reads as 1.5 under a German culture but as 0.0 under
            // en-US.
            get => double.TryParse(textEditWert.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double wert) ? wert : 0.0;
            set => textEditWert.Text = value.ToString(CultureInfo.CurrentCulture);
        }

        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            // Old marks are cleared first, and both checks run before the return, so both fields
            // can be flagged in one click.
            dxErrorProvider.ClearErrors();
            if (textEditName.Text.Length == 0)
                dxErrorProvider.SetError(textEditName, "Bitte geben Sie einen Namen ein.");
            if (!double.TryParse(textEditWert.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out _))
                dxErrorProvider.SetError(textEditWert, "Bitte geben Sie einen Wert ein.");
            if (dxErrorProvider.HasErrors)
                return;
            // Set before closing so that the flag passed on and read later is false.
            _IsCancel = false;
            Functions.CloseParentForm(this, _IsCancel);
        }
    }
}
