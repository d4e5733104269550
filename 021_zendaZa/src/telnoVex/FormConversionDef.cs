/*
 * Shows the import conversion settings as a name box and seven check boxes, and on OK writes them
 * back and saves them. CallDialog loads the configuration table first when it is still null, then
 * shows the form modally and disposes it. The check box at index i stands for the i-th entry of
 * FlagNames, the i-th value of the flags array in the constructor, and GetItemChecked(i) in Store.
 * All three must keep the same order.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace telnoVex
{
    /// <summary>
    /// Edits the import conversion settings of GARVOTOR_ConversionDef. OK stores them under the
    /// entered name and writes the settings file.
    /// </summary>
    public class FormConversionDef : XtraForm
    {
        private readonly TextBox textName;
        private readonly CheckedListBox listFlags;

        private static readonly string[] FlagNames =
        {
            "Einfache Punkte übernehmen",
            "Punkte mit Höhe 0 übernehmen",
            "Blockreferenzen mit Höhe als Punkte",
            "Blockreferenzen mit Attributen als Punkte",
            "Linien übernehmen",
            "Kurven übernehmen",
            "Schraffuren übernehmen"
        };

        public static void CallDialog()
        {
            if (GARVOTOR_ConversionDef.ConfigDataTable == null)
            {
                GARVOTOR_ConversionDef.LoadConfigData();
            }
            using (FormConversionDef form = new FormConversionDef())
            {
                form.ShowDialog();
            }
        }

        public FormConversionDef()
        {
            Text = "Import-Einstellungen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 260);

            GARVOTOR_ConversionDef def = GARVOTOR_ConversionDef.Get();
            // An empty stored name is shown as cDefault, so pressing OK saves under that default
            // name unless the user edits it.
            textName = new TextBox { Left = 12, Top = 12, Width = 330, Text = def.ConvertConfigName.Length > 0 ? def.ConvertConfigName : GARVOTOR_ConversionDef.cDefault };
            listFlags = new CheckedListBox { Left = 12, Top = 40, Width = 330, Height = 170, CheckOnClick = true };
            listFlags.Items.AddRange(FlagNames);
            bool[] flags =
            {
                def.ConvertSimplePointsToModule, def.ConvertPointsWithZeroHeight, def.ConvertBlockrefWithZAsPointToModule,
                def.ConvertBlockrefWithAttribAsPointToModule, def.ConvertLinesToModule, def.ConvertCurvesToModule, def.ConvertHatchToGARVOTOR
            };
            // The items are added first because SetItemChecked takes an index into the items that
            // already exist.
            for (int i = 0; i < flags.Length; i++)
            {
                listFlags.SetItemChecked(i, flags[i]);
            }

            Button ok = new Button { Text = "OK", Left = 180, Top = 222, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", Left = 265, Top = 222, DialogResult = DialogResult.Cancel };
            // Store runs from the Click event before the modal loop closes the form. Cancel and
            // Escape close the form without storing anything.
            ok.Click += (s, e) => Store();
            Controls.AddRange(new Control[] { textName, listFlags, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Store()
        {
            // The values go back by the same indices they were read with. The name is stored
            // exactly as typed, even when it is empty.
            GARVOTOR_ConversionDef def = GARVOTOR_ConversionDef.Get();
            def.ConvertConfigName = textName.Text;
            def.ConvertSimplePointsToModule = listFlags.GetItemChecked(0);
            def.ConvertPointsWithZeroHeight = listFlags.GetItemChecked(1);
            def.ConvertBlockrefWithZAsPointToModule = listFlags.GetItemChecked(2);
            def.ConvertBlockrefWithAttribAsPointToModule = listFlags.GetItemChecked(3);
            def.ConvertLinesToModule = listFlags.GetItemChecked(4);
            def.ConvertCurvesToModule = listFlags.GetItemChecked(5);
            def.ConvertHatchToGARVOTOR = listFlags.GetItemChecked(6);
            // Both save calls run on every OK, after all seven flags and the name are set.
            GARVOTOR_ConversionDef.SaveCurrentData();
            GARVOTOR_ConversionDef.SaveConfigData();
        }
    }
}
