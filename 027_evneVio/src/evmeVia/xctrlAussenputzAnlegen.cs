using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solsaBex;
using evneVio;

namespace evmeVia
{
    /// <summary>
    /// UI zum Anlegen von Außen- und Sockelputz am aktuellen Gebäude.
    /// </summary>
    public class xctrlAussenputzAnlegen : XtraUserControl
    {
        internal xctrlLayerSelection xctrlLayerSelectionAussenputz = new xctrlLayerSelection();
        internal xctrlLayerSelection xctrlLayerSelectionSockelputz = new xctrlLayerSelection();
        internal SpinEdit spinEditSockelputzHoehe = new SpinEdit();
        internal SimpleButton simpleButtonAnlegen = new SimpleButton();

        public xctrlAussenputzAnlegen()
        {
            spinEditSockelputzHoehe.Value = 0.3m;
            simpleButtonAnlegen.Text = "Anlegen";
            simpleButtonAnlegen.Click += simpleButtonAnlegen_Click;
            foreach (Control c in new Control[] { simpleButtonAnlegen, spinEditSockelputzHoehe, new LabelControl { Text = "Sockelputzhöhe (m)" },
                xctrlLayerSelectionSockelputz, new LabelControl { Text = "Sockelputz" }, xctrlLayerSelectionAussenputz, new LabelControl { Text = "Außenputz" } })
            {
                c.Dock = DockStyle.Top;
                Controls.Add(c);
            }
            Load += (s, e) =>
            {
                xctrlLayerSelectionAussenputz.loadLayerData(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Putz);
                xctrlLayerSelectionSockelputz.loadLayerData(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Putz);
            };
        }

        /// <summary>
        /// Legt den Putz nur an, wenn für beide Putze eine Schicht gewählt ist.
        /// </summary>
        private void simpleButtonAnlegen_Click(object sender, EventArgs e)
        {
            garvotor_interface_oberbauten3D_oberbau aussen = xctrlLayerSelectionAussenputz.GetSelectedLayerDef();
            garvotor_interface_oberbauten3D_oberbau sockel = xctrlLayerSelectionSockelputz.GetSelectedLayerDef();
            if (aussen == null) xctrlLayerSelectionAussenputz.setError(); else xctrlLayerSelectionAussenputz.removeError();
            if (sockel == null) xctrlLayerSelectionSockelputz.setError(); else xctrlLayerSelectionSockelputz.removeError();
            if (aussen != null && sockel != null)
                Fachkonzept._Instance.createAussenputzAtGebaeude((double)spinEditSockelputzHoehe.Value, aussen.ID, sockel.ID);
        }
    }
}
