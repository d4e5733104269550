using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Dialogs of the main window's base module (3D bodies, templates, filters) run from the
    /// first-commit handlers that open them.
    /// </summary>
    public partial class lorsaTraBase3DTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraBase3DTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static object Invoke(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// The point-code allocation window of a project without its own allocation file offers
        /// the global templates; the one chosen is loaded and saved as the project's file.
        /// </summary>
        [Fact]
        public void CodeAllocation_TemplateChosen_LoadedIntoProject()
        {
            _start.Open("Vorlagen", true);
            string config = WelvaNix.Pfade._Instance._KonfigurationspfadMisc;
            var codes = pririVan.GARVOTOR_CodeZuordnungen._Instance;
            var list = (List<pririVan.GARVOTOR_PointcodeLVPosAllocation>)typeof(pririVan.GARVOTOR_CodeZuordnungen)
                .GetProperty("AllocationListInternal", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(codes);
            string a = Path.Combine(config, "Leer." + pririVan.Fachkonzept.FileExtension), b = Path.Combine(config, "Schacht." + pririVan.Fachkonzept.FileExtension);
            try
            {
                list.Clear();
                codes.SaveData(a);
                list.Add(new pririVan.GARVOTOR_PointcodeLVPosAllocation { Code = new pririVan.GARVOTOR_Code { PointCode = "SCH" } });
                codes.SaveData(b);
                list.Clear();

                var answered = new HashSet<Form>();
                string[] offered = null;
                var shown = Dialogs.Answer(() => talvaTor.CodeLVPosAllocationUI._Instance.ShowDialog(), f =>
                {
                    if (!answered.Add(f)) return;
                    var choice = Dialogs.All(f).OfType<talvaTor.xctrlVorlageLaden>().SingleOrDefault();
                    // Closed after the answer's turn: the window asks before it closes.
                    if (choice == null) { f.BeginInvoke(new Action(f.Close)); return; }
                    var files = Dialogs.All(choice).OfType<DevExpress.XtraEditors.ListBoxControl>().Single();
                    offered = files.Items.Cast<string>().OrderBy(s => s).ToArray();
                    files.SelectedIndex = files.Items.IndexOf("Schacht");
                    Dialogs.All(choice).OfType<DevExpress.XtraEditors.SimpleButton>().Single(s => s.Name == "butOK").PerformClick();
                });

                Assert.Contains("Vorlage laden|", shown);
                Assert.Equal(new[] { "Leer", "Schacht" }, offered);
                Assert.Equal(new[] { "SCH" }, codes.Allocations.Select(c => c.Code.PointCode));
                string project = Path.Combine(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, pririVan.Fachkonzept.AllocationDirectory);
                Assert.Single(Directory.GetFiles(project, "*" + pririVan.Fachkonzept.FileExtension));
            }
            finally
            {
                list.Clear();
                File.Delete(a);
                File.Delete(b);
            }
        }

        /// <summary>
        /// The CPIXML export options of the main window offer the properties of the exported
        /// volumes; one unchecked is taken off every volume, the others stay.
        /// </summary>
        [Fact]
        public void CpixmlExport_PropertyUnchecked_RemovedFromVolumes()
        {
            var tool = new prirozo.CpixmlExportTool(null);
            var root = tool.NewRoot("Baugrube");
            var wall = root.NewVolume("Wand");
            wall.AddPropertyString("Material", "Beton", null);
            wall.AddPropertyDouble("Länge", 4.5, null, "m");
            var slab = root.NewVolume("Decke");
            slab.AddPropertyString("Material", "Holz", null);
            string[] offered = null;

            Dialogs.Answer(() => new lorsaTra.Common.CPIXMLExportOptions(_start.Form).PostProcess(tool), f =>
            {
                var filter = Dialogs.All(f).OfType<lorsaTra.Common.xCtrlFilterPropertiesExport>().SingleOrDefault();
                if (filter == null || offered != null) return;
                var list = Dialogs.All(filter).OfType<DevExpress.XtraEditors.CheckedListBoxControl>().Single();
                offered = Enumerable.Range(0, list.ItemCount).Select(i => list.GetItemText(i) + (list.GetItemChecked(i) ? "+" : "")).ToArray();
                list.SetItemChecked(Array.IndexOf(offered, "Länge+"), false);
                Dialogs.All(filter).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "butOK").PerformClick();
            });

            Assert.Equal(new[] { "Länge+", "Material+" }, offered);
            Assert.Equal(new[] { "Material" }, wall.PropertySet.Select(p => p.Name));
            Assert.Equal(new[] { "Material" }, slab.PropertySet.Select(p => p.Name));
        }
    }
}
