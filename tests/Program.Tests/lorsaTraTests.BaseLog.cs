using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The log list of the main window (012 ReusableLogList), shown by the macro manager when a
    /// tool macro is imported.
    /// </summary>
    public class lorsaTraBaseLogTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraBaseLogTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static T Get<T>(Type type, object target, string field) => (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        /// <summary>
        /// The macro manager, opened from the base module's ribbon, imports a tool macro file into
        /// a new macro: its variable, points and area become an expression, points and a volume,
        /// and the log of the formulas' conversion is listed.
        /// </summary>
        [Fact]
        public void MacroManager_ToolMacroImported_ConversionLogListed()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                _start.Open("Makro", true);
                var tool = new zendeRa.garvotorProfileMacro();
                Assert.True(tool.addVariable("Breite", 2.5, out string msg), msg);
                Assert.True(tool.addPointByName("P1", "Breite", "-1", tool.GetPointByName("Startpunkt")));
                Assert.True(tool.addPointByName("P2", "0", "-1", tool.GetPointByName("P1")));
                Assert.True(tool.addPart("Schicht", new[] { "Startpunkt", "P1", "P2" }.Select(tool.GetPointByName).ToList(), System.Drawing.Color.Gray));
                string file = Path.Combine(_start.Dir, "Mulde.makro");
                Assert.True(zendeRa.macroManager._Instance.SaveData(file, tool));

                var button = Get<DevExpress.XtraBars.BarButtonItem>(typeof(lorsaTra.Basis.xRibbonBasis3DKoerper), lorsaTra.Basis.xRibbonBasis3DKoerper._Instance, "barButtonItemBMMakroVerwalten");
                lorsaTra.Basis.BMMacros.xctrlBMMacroManager manager = null;
                string[] listed = null;
                Exception fault = null;
                var shown = Dialogs.Answer(button.PerformClick, f =>
                {
                    if (f.GetType().FullName.EndsWith("CommonDialog+DialogForm")) { Dialogs.EnterFile(file)(f); return; }
                    var log = Dialogs.All(f).OfType<DevExpress.XtraEditors.ListBoxControl>().SingleOrDefault();
                    if (f.Text == "Protokoll" && log != null) listed = log.Items.Cast<string>().ToArray();
                    var opened = Dialogs.All(f).OfType<lorsaTra.Basis.BMMacros.xctrlBMMacroManager>().SingleOrDefault();
                    if (opened == null) { f.Close(); return; }
                    if (manager != null) return;
                    manager = opened;
                    f.BeginInvoke(new Action(() =>
                    {
                        // A fault of the import is raised after the manager is closed.
                        try { Get<DevExpress.XtraBars.BarButtonItem>(opened.GetType(), opened, "barButtonItemImportBTM").PerformClick(); }
                        catch (Exception ex) { fault = ex; }
                        f.Close();
                    }));
                });

                if (fault != null) throw new Exception("Import failed", fault);
                Assert.Contains("Makroverwaltung|", shown);
                Assert.Contains("Protokoll|", shown);
                // The store of hidden texts is empty, so the pattern that finds a formula's names
                // matches at every place, and each place of P1's and P2's formulas is listed.
                Assert.Equal(new[] { "Error: P1", "Error: P2" }, listed.Distinct());

                var macro = Get<solvino.zalroRia.BMMacros.BmMacro>(manager.GetType(), manager, "_bmMacro");
                var station = macro.Stations.Values.Single();
                Assert.Equal(new[] { "Schicht" }, macro.Volumes.Values.Select(v => v.Name));
                Assert.Contains(station.Expressions.Keys, e => e.Name == "Breite");
                var p2 = station.GetPoint(macro.PointIdentities.Values.Single(p => p.Name == "P2"), new solvino.zalroRia.BMMacros.BmMacro.DefaultVariableContext(macro));
                Assert.Equal((2.5, -2.0), (Math.Round(p2.X, 6), Math.Round(p2.Y, 6)));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The macro manager, opened from the base module's ribbon: its new macro's start point,
        /// selected in the tree, is renamed in the property grid's row "Idendität"/"Name" (the
        /// name typed, then Return). A free name is kept; a name with ';' is refused and the name
        /// stays (Mono's grid drops a refused value without a message).
        /// </summary>
        [Fact]
        public void MacroManager_PointRenamedInGrid_FreeNameKeptSemicolonRefused()
        {
            _start.Open("MakroPunkt", true);
            var button = Dialogs.Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance, "barButtonItemBMMakroVerwalten");
            var names = new System.Collections.Generic.List<string>();
            bool renaming = false;
            Exception fault = null;
            var shown = Dialogs.Answer(button.PerformClick, f =>
            {
                var manager = Dialogs.All(f).OfType<lorsaTra.Basis.BMMacros.xctrlBMMacroManager>().SingleOrDefault();
                if (manager == null) { f.Close(); return; }
                if (renaming) return;
                renaming = true;
                f.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        var macro = Dialogs.Field<solvino.zalroRia.BMMacros.BmMacro>(manager, "_bmMacro");
                        var tree = Dialogs.Field<DevExpress.XtraTreeList.TreeList>(manager, "treeListMacro");
                        tree.FocusedNode = tree.NodesIterator.All.Single(n => (n.Tag as solvino.zalroRia.BMMacros.BmMacro.IdentityConstructionPair)?.Identity == macro.Origin);
                        var grid = Dialogs.All(manager).OfType<PropertyGrid>().Single(g => g.SelectedObject is solvino.zalroRia.BMMacros.BmMacro.IdentityConstructionPair);
                        foreach (var name in new[] { "Achsmitte", "Achs;mitte" })
                        {
                            GridItem root = grid.SelectedGridItem;
                            while (root.Parent != null) root = root.Parent;
                            Func<GridItem, System.Collections.Generic.IEnumerable<GridItem>> items = null;
                            items = g => new[] { g }.Concat(g.GridItems.Cast<GridItem>().SelectMany(items));
                            var row = items(root).Single(i => i.Label == "Name" && i.Parent.Label == "Idendität");
                            // The row above, then the name's row is clicked: its editor opens.
                            row.Parent.Select();
                            row.Select();
                            var box = Dialogs.All(grid).OfType<TextBox>().Single();
                            box.Text = name;
                            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { Keys.Enter });
                            names.Add(macro.Origin.Name);
                        }
                    }
                    catch (Exception ex) { fault = ex; }
                    f.Close();
                }));
            });

            if (fault != null) throw new Exception("Rename failed", fault);
            Assert.Equal(new[] { "Makroverwaltung|" }, shown);
            Assert.Equal(new[] { "Achsmitte", "Achsmitte" }, names);
        }

        /// <summary>
        /// The macro manager, opened from the base module's ribbon: an edge picked for a volume
        /// construction is added with its node under the volume's node; picked again, it is taken
        /// out of the volume and its node removed.
        /// </summary>
        [Fact]
        public void MacroManager_VolumeEdgePickedTwice_Removed()
        {
            _start.Open("MakroKante", true);
            var button = Dialogs.Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance, "barButtonItemBMMakroVerwalten");
            bool picking = false;
            int[] counts = null;
            Exception fault = null;
            Dialogs.Answer(button.PerformClick, f =>
            {
                var manager = Dialogs.All(f).OfType<lorsaTra.Basis.BMMacros.xctrlBMMacroManager>().SingleOrDefault();
                if (manager == null) { f.Close(); return; }
                if (picking) return;
                picking = true;
                f.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        var macro = Dialogs.Field<solvino.zalroRia.BMMacros.BmMacro>(manager, "_bmMacro");
                        Func<string, object[], object> call = (name, args) => typeof(lorsaTra.Basis.BMMacros.xctrlBMMacroManager).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, args);
                        var edge = new solvino.zalroRia.BMMacros.BmMacro.EdgeConstruction.TwoPoints("K1", macro.Origin, macro.Origin, macro);
                        call("AddEdgeConstruction", new object[] { edge });
                        var volume = new solvino.zalroRia.BMMacros.BmMacro.VolumeConstruction.Default("V1", macro);
                        var node = (DevExpress.XtraTreeList.Nodes.TreeListNode)call("AddVolumeConstruction", new object[] { volume });
                        call("AddOrRemoveEdgeToVolumeConstruction", new object[] { node, volume, edge });
                        counts = new[] { volume.EdgeConstructions.Count, node.Nodes.Count, 0, 0 };
                        call("AddOrRemoveEdgeToVolumeConstruction", new object[] { node, volume, edge });
                        counts[2] = volume.EdgeConstructions.Count;
                        counts[3] = node.Nodes.Count;
                    }
                    catch (Exception ex) { fault = ex; }
                    f.Close();
                }));
            });

            if (fault != null) throw new Exception("Edge toggle failed", fault);
            Assert.Equal(new[] { 1, 1, 0, 0 }, counts);
        }
    }
}
