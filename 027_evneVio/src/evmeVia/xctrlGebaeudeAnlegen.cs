using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using evneVio;

namespace evmeVia
{
    /// <summary>
    /// UI zum Anlegen eines Gebäudes: Name eingeben, Anlegen.
    /// </summary>
    public class xctrlGebaeudeAnlegen : XtraUserControl
    {
        internal TextEdit textEditName = new TextEdit();
        internal SimpleButton simpleButtonAnlegen = new SimpleButton();

        public xctrlGebaeudeAnlegen()
        {
            LabelControl label = new LabelControl { Text = "Name", Dock = DockStyle.Top };
            textEditName.Dock = DockStyle.Top;
            simpleButtonAnlegen.Text = "Anlegen";
            simpleButtonAnlegen.Dock = DockStyle.Top;
            simpleButtonAnlegen.Click += simpleButtonAnlegen_Click;
            Controls.Add(simpleButtonAnlegen);
            Controls.Add(textEditName);
            Controls.Add(label);
            textEditName.Text = Fachkonzept._Instance.getNextGebaeudeName();
        }

        private void simpleButtonAnlegen_Click(object sender, EventArgs e)
        {
            Fachkonzept._Instance.createGebaeude(textEditName.Text);
            textEditName.Text = Fachkonzept._Instance.getNextGebaeudeName();
        }
    }
}
