using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// "Aushub- und Schüttmassen": a dynamic line definition of the project folder (its line
    /// group and height regions, saved as .djd by the dynamic line panel) is shifted in height until cut and fill against the
    /// chosen horizon differ by the given volume; 023's TC_CutFillOptimizing does the steps and
    /// adds the resulting surface and its cut and fill layers.
    /// </summary>
    public class xCtrlCutFillOptimizing : DevExpress.XtraEditors.XtraUserControl
    {
        private gardeZo.DynamicLineDefinition definition;
        private readonly ComboBoxEdit comboBoxEditDefinition = new ComboBoxEdit { Name = "comboBoxEditDefinition" };
        private readonly ComboBoxEdit comboBoxEditHorizon = new ComboBoxEdit { Name = "comboBoxEditHorizon" };
        private readonly SpinEdit spinEditMaxDiff = new SpinEdit { Name = "spinEditMaxDiff" };
        private readonly SimpleButton simpleButtonCalculate = new SimpleButton { Name = "simpleButtonCalculate", Text = "Berechnen" };

        public xCtrlCutFillOptimizing()
        {
            Name = "xCtrlCutFillOptimizing";
            comboBoxEditDefinition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Definitions are read as the dynamic line panel writes them: "<name>.djd" in the project folder.
            if (System.IO.Directory.Exists(WelvaNix.Projekt._Instance._Projektpfad))
                foreach (string file in System.IO.Directory.GetFiles(WelvaNix.Projekt._Instance._Projektpfad, "*.djd"))
                    comboBoxEditDefinition.Properties.Items.Add(System.IO.Path.GetFileNameWithoutExtension(file));
            comboBoxEditHorizon.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (bridaVik.DataStructures.dgmHorizon dgm in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
                comboBoxEditHorizon.Properties.Items.Add(dgm);
            spinEditMaxDiff.Properties.IsFloatValue = true;
            spinEditMaxDiff.Properties.MinValue = decimal.MinValue;
            spinEditMaxDiff.Properties.MaxValue = decimal.MaxValue;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new LabelControl { Text = "Bereichsdefinition" });
            table.Controls.Add(comboBoxEditDefinition);
            table.Controls.Add(new LabelControl { Text = "DGM" });
            table.Controls.Add(comboBoxEditHorizon);
            table.Controls.Add(new LabelControl { Text = "Differenz" });
            table.Controls.Add(spinEditMaxDiff);
            table.Controls.Add(simpleButtonCalculate);
            foreach (Control c in table.Controls) c.Dock = DockStyle.Fill;
            Controls.Add(table);
            comboBoxEditDefinition.SelectedIndexChanged += comboBoxEditDefinition_SelectedIndexChanged;
            simpleButtonCalculate.Click += simpleButtonCalculate_Click;
        }

        private void comboBoxEditDefinition_SelectedIndexChanged(object sender, EventArgs e)
        {
            definition = null;
            if (comboBoxEditDefinition.SelectedIndex < 0)
                return;
            string file = System.IO.Path.Combine(WelvaNix.Projekt._Instance._Projektpfad, comboBoxEditDefinition.Text + ".djd");
            var read = new gardeZo.DynamicLineDefinition();
            // A definition whose line group is not in the project cannot be used.
            if (!new caldero.SerializationTool().ReadFromFile(read, file, true, false) || read.LineGroup == null)
            {
                comboBoxEditDefinition.ErrorText = "Datei kann nicht gelesen werden: " + file;
                return;
            }
            definition = read;
            comboBoxEditDefinition.ErrorText = "";
        }

        private void simpleButtonCalculate_Click(object sender, EventArgs e)
        {
            if (definition == null)
            {
                comboBoxEditDefinition.ErrorText = "Es muss ein Wert angegeben werden";
                return;
            }
            if (!(comboBoxEditHorizon.SelectedItem is bridaVik.DataStructures.dgmHorizon horizon))
            {
                comboBoxEditHorizon.ErrorText = "Es muss ein Wert angegeben werden";
                return;
            }
            briraVik.TC_CutFillOptimizing.OptimizeElevation(definition, horizon, (double)spinEditMaxDiff.Value);
        }
    }
}
