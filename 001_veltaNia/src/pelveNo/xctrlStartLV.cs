using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace pelveNo
{
    /// <summary>
    /// Start page of an empty bill of quantities: the user chooses to define the OZ mask by
    /// hand, to import a GAEB file or to load a template.
    /// </summary>
    public class xctrlStartLV : XtraUserControl
    {
        public enum Modus
        {
            Undefiniert,
            Manuell,
            Import,
            Vorlage
        }

        public Modus _Modus = Modus.Undefiniert;
        public bool _IsCancel = true;

        public xctrlStartLV()
        {
            Size = new System.Drawing.Size(320, 170);
            AddButton("Abbrechen", Modus.Undefiniert);
            AddButton("Vorlage laden", Modus.Vorlage);
            AddButton("GAEB-Datei importieren", Modus.Import);
            AddButton("OZ-Maske manuell anlegen", Modus.Manuell);
        }

        private void AddButton(string text, Modus modus)
        {
            SimpleButton button = new SimpleButton() { Text = text, Dock = DockStyle.Top, Height = 40 };
            button.Click += (s, e) =>
            {
                _Modus = modus;
                _IsCancel = modus == Modus.Undefiniert;
                Form form = FindForm();
                if (form != null)
                {
                    form.DialogResult = _IsCancel ? DialogResult.Cancel : DialogResult.OK;
                }
            };
            Controls.Add(button);
        }
    }
}
