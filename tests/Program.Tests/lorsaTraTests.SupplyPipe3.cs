using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using brisaVia;
using DevExpress.XtraEditors;
using Xunit;

namespace Program.Tests
{
    public partial class lorsaTraSupplyPipeTests
    {
        /// <summary>
        /// The easyVL ribbon's object definition: a pipe type entered on its pipe type tab (new,
        /// name, diameter, wall, branch and material of the project, saved) becomes a type of the
        /// module, written to the project's type file, and opens the installation part type tab.
        /// </summary>
        [Fact]
        public void ObjectDefinition_PipeTypeEnteredAndSaved()
        {
            _start.Open("Leitungstypen", true);
            // The pipe materials of the installation's basic data, which a new project takes over.
            var material = new Material(Guid.NewGuid().ToString(), "PE", "Polyethylen", SupplyPipes.Sparte.Wasser);
            string basic = Directory.CreateDirectory(Path.Combine(WelvaNix.Pfade._Instance._Konfigurationspfad, "easyVL")).FullName;
            pelriDor.XMLSerializationTool.Serialize(new List<Material> { material }, Path.Combine(basic, "leitungsmaterial.xml"));
            bool partTabOpen = false, started = false;
            void Enter(Form f, lorsaTra.easyVL.xctrlSupplyPipeTypeDefinition definition)
            {
                DevExpress.XtraBars.BarButtonItem Button(string name) => (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.easyVL.xctrlSupplyPipeTypeDefinition).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(definition);
                Button("barButtonItemNew").PerformClick();
                Find<TextEdit>(definition, "textEditName").Text = "PE 90";
                Find<TextEdit>(definition, "textEditDurchmesser").Text = "90";
                Find<TextEdit>(definition, "textEditWandstaerke").Text = "8";
                Find<ComboBoxEdit>(definition, "comboBoxEditSparte").SelectedIndex = (int)SupplyPipes.Sparte.Wasser;
                Find<ComboBoxEdit>(definition, "comboBoxEditMaterial").Text = "Polyethylen";
                Find<ColorEdit>(definition, "colorEditFarbe").Color = System.Drawing.Color.Blue;
                // The user leaves each field (its binding takes the value) before saving.
                definition.ValidateChildren();
                Button("barButtonItemSave").PerformClick();
                partTabOpen = Dialogs.All(f).OfType<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Name == "xtraTabPageAusstattungstypen").PageEnabled;
                f.Close();
            }
            // Entered from the dialog's own loop: a box shown within the answering timer's tick brings Mono down.
            var shown = Dialogs.Answer(() => ClickRibbon("iObjektDefinieren"), f =>
            {
                var definition = Dialogs.All(f).OfType<lorsaTra.easyVL.xctrlSupplyPipeTypeDefinition>().FirstOrDefault();
                if (definition == null) { f.Close(); return; }
                if (started) return;
                started = true;
                f.BeginInvoke((Action)(() => Enter(f, definition)));
            });
            Assert.True(partTabOpen, string.Join(" / ", shown));
            SupplyPipeType type = Fachkonzept._Instance.GetSupplyPipeTypeByName("PE 90");
            Assert.Equal(90, type._Innendurchmesser);
            Assert.Equal(8, type._Wandstaerke);
            Assert.Equal(material._GuiD, type._MaterialID);
            Assert.Contains("PE 90", File.ReadAllText(Fachkonzept._Instance.ConfigPathSupplyPipes));
        }
    }
}
