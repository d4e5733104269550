using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using evneVio;

namespace evmeVia
{
    /// <summary>
    /// UI zum Anlegen eines Raums: Name eingeben, dann den Raumumriss picken.
    /// </summary>
    public class xctrlRaumAnlegen : XtraUserControl
    {
        internal TextEdit textEditName = new TextEdit();
        internal SimpleButton simpleButtonPickRaum = new SimpleButton();

        public xctrlRaumAnlegen()
        {
            LabelControl label = new LabelControl { Text = "Name", Dock = DockStyle.Top };
            textEditName.Dock = DockStyle.Top;
            textEditName.Text = "Raum";
            simpleButtonPickRaum.Text = "Raum picken";
            simpleButtonPickRaum.Dock = DockStyle.Top;
            simpleButtonPickRaum.Click += simpleButtonPickRaum_Click;
            Controls.Add(simpleButtonPickRaum);
            Controls.Add(textEditName);
            Controls.Add(label);
        }

        private void simpleButtonPickRaum_Click(object sender, EventArgs e)
        {
            Fachkonzept._Instance.createRaum(textEditName.Text, new HB_Raum(), new HB_GeoRaum());
        }
    }
}
