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
        /// The DA11 export of the easyVL ribbon writes a supply pipe's lines once a position of the
        /// bill of quantities is linked to it in the ribbon's position links window (the pipe
        /// chosen in its object grid, the position in its position grid, applied); the REB file
        /// holds the pipe's name and its length as the position's quantity.
        /// </summary>
        [Fact]
        public void Da11Export_PipeWithLinkedPosition_WritesItsLines()
        {
            _start.Open("Abrechnung", true);
            // The project's folder, as the main window's start takes it over (the export's file dialog opens there).
            _start.Call("loadProjectData");
            SupplyPipeType type = PipeType("PE 110 Gas");
            var points = new List<torvaRel.CommonDataNamedPoint> { new torvaRel.CommonDataNamedPoint(0, 0, 100), new torvaRel.CommonDataNamedPoint(30, 0, 100), new torvaRel.CommonDataNamedPoint(30, 40, 100) };
            Fachkonzept._Instance.CreatePipe("V7", type._GuiD, 1.2, "<Keine>", points);
            SupplyPipe pipe = SupplyPipes._Instance.GetPipeByName("V7");
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                lv.OZMask.Mask = "1122PPPP";
                var stufe = new sytaTec.PositionStufe { ValueOZ = "01.02.0030", Kurztext = "Rohr", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m") };
                Assert.Empty(lv.AddPosition(stufe));

                ClickRibbon("barButtonItemPositionBearbeiten");
                Form window = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).Any(c => c is lorsaTra.easyVL.xctrlEasyVLMultiPositionLinks));
                for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                var objects = Find<talneRa.xctrlItemGrid>(Find<Control>(window, "xctrlObjectSelection1"), "xctrlItemGrid1");
                objects.SelectItems(new List<object> { new lorsaTra.easyVL.DisplayPipe(pipe) });
                var select = Find<talneRa.xctrlSelectPosition>(window, "xctrlSelectPosition1");
                var positions = Dialogs.All(select).OfType<talneRa.xctrlItemGrid>().First();
                positions.SelectItems(positions.GetFilteredItems().Where(p => p.ToString() == stufe.ValueOZ).ToList());
                Assert.Empty(Dialogs.Answer(Find<SimpleButton>(select, "simpleButtonApply").PerformClick));
                Assert.Equal(stufe.ValueOZ, pipe.PositionListContainer.PosList.Single().OZ);
                window.Close();

                string d11 = Path.Combine(_start.Dir, "Leitung.d11");
                var confirmed = new HashSet<Form>();
                Dialogs.Answer(() => ClickRibbon("iD11Export"), f =>
                {
                    if (f.GetType().Name == "DialogForm") { Dialogs.EnterFile(d11)(f); return; }
                    // The export options: REB 2009, a DA11 file.
                    var format = Dialogs.All(f).OfType<ComboBoxEdit>().FirstOrDefault(c => c.Name == "comboFormat");
                    if (format != null) format.SelectedIndex = 0;
                    var ok = f is talneRa.frmErrorMessg ? typeof(talneRa.frmErrorMessg).GetField("sBOK", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f)
                        : Dialogs.All(f).FirstOrDefault(c => c.Name == "butOK" || c.Name == "simpleButtonOK");
                    if (ok == null) f.Close();
                    else if (confirmed.Add(f)) f.BeginInvoke((Action)(() => ((SimpleButton)ok).PerformClick()));
                }, false);
                string[] lines = File.ReadAllLines(d11);
                Assert.Contains(lines, l => l.StartsWith("1101020030 L") && l.Contains("Versorgungsleitung V7 aus PE 110 Gas"));
                Assert.Contains(lines, l => l.StartsWith("1101020030") && l.Contains("0070,000"));
            }
            finally { lv.Clear(); }
        }
    }
}
