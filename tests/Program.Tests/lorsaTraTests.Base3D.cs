/*
 * xUnit tests that open base-module dialogs of the main window by calling their handlers, mostly
 * private ones reached by reflection, and answer each form that appears through a Dialogs.Answer
 * callback. Each callback finds controls by type and name, fills them in, and clicks OK or closes
 * the form. A callback returns early once it has answered its form, so a repeated call does not
 * enter the values again. The shared lorsaTraStart fixture supplies the folder and main form and
 * opens projects. Tests that change global singletons, such as code allocations, quantity rules or
 * categories, undo those changes in finally blocks.
 */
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
    public partial class lorsaTraBase3DTests : IClassFixture<lorsaTraStart>, IDisposable
    {
        /// <summary>
        /// Class fixture shared by every test of this class; it opens the projects and owns the
        /// main form used as dialog owner.
        /// </summary>
        private readonly lorsaTraStart _start;
        /// <summary>
        /// Created for each test instance and released in Dispose.
        /// </summary>
        private readonly Installation _installation;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own Installation.
        /// CreateDirectory also succeeds when the Daten folder already exists.
        /// </summary>
        public lorsaTraBase3DTests(lorsaTraStart start)
        {
            _start = start;
            // The application data folder of the installation (the property category files).
            _installation = new Installation(start.Dir + Path.DirectorySeparatorChar, Directory.CreateDirectory(Path.Combine(start.Dir, "Daten")).FullName);
        }

        public void Dispose()
        {
            _installation.Dispose();
        }

        /// <summary>
        /// Calls a method by name, public or not, so event handlers can run without a click;
        /// handlers are given null or EventArgs.Empty as sender and arguments. A missing name
        /// leaves GetMethod null and the call throws.
        /// </summary>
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
            // The singleton's private list, taken by reflection so the test can fill and empty the
            // allocations that SaveData writes.
            var list = (List<pririVan.GARVOTOR_PointcodeLVPosAllocation>)typeof(pririVan.GARVOTOR_CodeZuordnungen)
                .GetProperty("AllocationListInternal", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(codes);
            // Two template files in the misc configuration folder, which the window offers by name
            // without the extension.
            string a = Path.Combine(config, "Leer." + pririVan.Fachkonzept.FileExtension), b = Path.Combine(config, "Schacht." + pririVan.Fachkonzept.FileExtension);
            try
            {
                // The empty template is saved first, then the one with the single code SCH.
                // Clearing afterwards leaves the project without allocations, so any SCH found
                // later can only have come from the chosen template.
                list.Clear();
                codes.SaveData(a);
                list.Add(new pririVan.GARVOTOR_PointcodeLVPosAllocation { Code = new pririVan.GARVOTOR_Code { PointCode = "SCH" } });
                codes.SaveData(b);
                list.Clear();

                // Forms already handled; a form seen again is left alone.
                var answered = new HashSet<Form>();
                string[] offered = null;
                var shown = Dialogs.Answer(() => talvaTor.CodeLVPosAllocationUI._Instance.ShowDialog(), f =>
                {
                    if (!answered.Add(f)) return;
                    var choice = Dialogs.All(f).OfType<talvaTor.xctrlVorlageLaden>().SingleOrDefault();
                    // Closed after the answer's turn: the window asks before it closes.
                    if (choice == null) { f.BeginInvoke(new Action(f.Close)); return; }
                    var files = Dialogs.All(choice).OfType<DevExpress.XtraEditors.ListBoxControl>().Single();
                    // Sorted so the assertion does not depend on the list's own order.
                    offered = files.Items.Cast<string>().OrderBy(s => s).ToArray();
                    // IndexOf gives -1 when "Schacht" is not offered, which leaves nothing
                    // selected.
                    files.SelectedIndex = files.Items.IndexOf("Schacht");
                    Dialogs.All(choice).OfType<DevExpress.XtraEditors.SimpleButton>().Single(s => s.Name == "butOK").PerformClick();
                });

                // The result of Answer must contain this entry, which shows the template window
                // really appeared.
                Assert.Contains("Vorlage laden|", shown);
                Assert.Equal(new[] { "Leer", "Schacht" }, offered);
                Assert.Equal(new[] { "SCH" }, codes.Allocations.Select(c => c.Code.PointCode));
                string project = Path.Combine(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, pririVan.Fachkonzept.AllocationDirectory);
                // Exactly one allocation file in the project's allocation folder, the one saved
                // from the template.
                Assert.Single(Directory.GetFiles(project, "*" + pririVan.Fachkonzept.FileExtension));
            }
            finally
            {
                // Empties the singleton again so no later test sees SCH, and removes both
                // templates.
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
            // Two volumes: the wall carries Material and Länge, the slab only Material, so two
            // distinct names are expected in the filter.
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
                // Ignores other forms and any repeat after the first answer.
                if (filter == null || offered != null) return;
                var list = Dialogs.All(filter).OfType<DevExpress.XtraEditors.CheckedListBoxControl>().Single();
                // Each item's text with "+" added when it is checked, so one array records both
                // the names and their first checked state.
                offered = Enumerable.Range(0, list.ItemCount).Select(i => list.GetItemText(i) + (list.GetItemChecked(i) ? "+" : "")).ToArray();
                // Unchecks Länge only; Material stays checked.
                list.SetItemChecked(Array.IndexOf(offered, "Länge+"), false);
                Dialogs.All(filter).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "butOK").PerformClick();
            });

            // Each name appears once even though Material is on both volumes, and both start
            // checked.
            Assert.Equal(new[] { "Länge+", "Material+" }, offered);
            // Länge is taken off the wall while Material remains; the slab, which never had Länge,
            // keeps its single property.
            Assert.Equal(new[] { "Material" }, wall.PropertySet.Select(p => p.Name));
            Assert.Equal(new[] { "Material" }, slab.PropertySet.Select(p => p.Name));
        }

        /// <summary>
        /// The property categories window (base ribbon "Attributvorlagen"), shown as the ribbon
        /// shows it.
        /// </summary>
        private static void WithPropertyCategories(Action<lorsaTra.xCtrlPropertyCategories> action)
        {
            // The tree lists' icons come from the updater that the main window's object panels register.
            if (solsaBex.InterfaceToolTreeListUpdate._Instance == null)
                new lorsaTra.Common.UIToolTreeListUpdate();
            // The control is hosted in a shown form so that its handlers run as they do from the
            // ribbon.
            var ctrl = new lorsaTra.xCtrlPropertyCategories();
            using (var form = new garvotorForm("Attributvorlagen", false, true, ctrl))
            {
                form.Show();
                // The form is hidden even if the action throws, and the using block disposes it.
                try { action(ctrl); }
                finally { form.Hide(); }
            }
        }

        /// <summary>
        /// The categories' default file of the application data folder: its reading and the CSV
        /// import look for it.
        /// </summary>
        private static void DefaultCategoriesFile()
        {
            var tool = typeof(solvino.garvotorPropertyCategoriesTool);
            // Reads the private static default path. The file is written only when it is missing,
            // so an existing file is kept.
            if (!File.Exists((string)tool.GetField("filePathDefault", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)))
            {
                var root = solvino.garvotorPropertyCategoriesTool.RootCategory;
                // Writes the current categories, which creates the default file.
                solvino.garvotorPropertyCategoriesTool.saveCategories();
            }
        }

        /// <summary>
        /// The CSV import of the property categories previews the file; read in the encoding
        /// chosen there, its German names arrive whole in the category tree.
        /// </summary>
        [Fact]
        public void PropertyCategories_CsvImport_ReadInPreviewedEncoding()
        {
            DefaultCategoriesFile();
            string csv = Path.Combine(_start.Dir, "Kategorien.csv");
            // Saved in code page 1252, where ä, ö and ß are single bytes; read as UTF-8 these
            // bytes would not give the German letters.
            File.WriteAllText(csv, "Kategorien;Kategorien;Eigenschaft;Typ;Wert1\r\nBauteile;Wände;Größe;;2,5\r\n", System.Text.Encoding.GetEncoding(1252));
            string preview = null;

            WithPropertyCategories(ctrl => Dialogs.Answer(() => Invoke(ctrl, "barButtonItemCSVImport_ItemClick", null, null), f =>
            {
                var view = Dialogs.All(f).OfType<lorsaTra.xCtrlFilePreView>().SingleOrDefault();
                // Any form other than the preview is taken as the file dialog and is given the CSV
                // path.
                if (view == null) { Dialogs.EnterFile(csv)(f); return; }
                if (preview != null) return;
                var encoding = Dialogs.All(view).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();
                // Picks windows-1252 without regard to case; FindIndex gives -1 when the list does
                // not offer it.
                encoding.SelectedIndex = encoding.Properties.Items.Cast<string>().ToList().FindIndex(e => e.Equals("windows-1252", StringComparison.OrdinalIgnoreCase));
                // The preview text is read after the encoding change, so it shows the file as that
                // encoding reads it.
                preview = Dialogs.All(view).OfType<DevExpress.XtraEditors.MemoEdit>().Single().Text;
                Dialogs.All(view).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "butOK").PerformClick();
            }));

            // The second line of the preview, which is the data row, must keep its umlauts and ß.
            Assert.Equal("Bauteile;Wände;Größe;;2,5", preview.Split(new[] { "\r\n" }, StringSplitOptions.None)[1]);
            // The two category columns nest: Bauteile under the root, Wände under Bauteile, and
            // the property Größe under Wände.
            var category = solvino.garvotorPropertyCategoriesTool.RootCategory.Childs.OfType<fennoNor.garvotorPropertyCategorie>().Single(c => c.Name == "Bauteile");
            var walls = category.Childs.OfType<fennoNor.garvotorPropertyCategorie>().Single();
            Assert.Equal("Wände", walls.Name);
            Assert.Equal(new[] { "Größe" }, walls.Childs.Select(c => c.Name));
        }

        /// <summary>
        /// "Save copy" of the property categories writes the tree under the name entered in its
        /// dialog, beside the user's other category files.
        /// </summary>
        [Fact]
        public void PropertyCategories_SaveCopy_WrittenUnderEnteredName()
        {
            // A unique name, so no file left by an earlier run can make the check pass.
            string name = "Kopie" + Guid.NewGuid().ToString("N");
            string path = null;
            DefaultCategoriesFile();
            var root = solvino.garvotorPropertyCategoriesTool.RootCategory;
            // Adds a headline category so the saved copy can be told apart by its content.
            root.GetOrAddCategory("Erdbau", root, fennoNor.CategoryTypes.headline);
            WithPropertyCategories(ctrl =>
            {
                Dialogs.Answer(() => Invoke(ctrl, "barButtonItemSaveCopy_ItemClick", null, null), f =>
                {
                    var entry = Dialogs.All(f).OfType<lorsaTra.xCrtlGetFileName>().SingleOrDefault();
                    // Forms other than the file-name entry are closed unanswered.
                    if (entry == null) { f.Close(); return; }
                    var text = Dialogs.All(entry).OfType<DevExpress.XtraEditors.TextEdit>().Single();
                    // Already entered, so OK is not clicked a second time.
                    if (text.Text == name) return;
                    text.Text = name;
                    Dialogs.All(entry).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "butOK").PerformClick();
                });
                // The full path the tool builds for the entered name, used for the check and for
                // the cleanup.
                path = solvino.garvotorPropertyCategoriesTool.GetTotalPath(name);
            });
            try
            {
                Assert.True(File.Exists(path));
                // The copy is read back from disk to check that it holds the added category.
                var saved = solvino.garvotorPropertyCategoriesTool.LoadCategories(path);
                Assert.Contains("Erdbau", saved.Childs.Select(c => c.Name));
            }
            finally { File.Delete(path); }
        }

        /// <summary>
        /// A closed box from (x0, y0, z0) to (x1, y1, z1), its faces turned outwards.
        /// </summary>
        internal static zalroRia.VolumeObject3D Box(string name, double x0, double y0, double z0, double x1, double y1, double z1)
        {
            // Corners 0 to 3 lie on the bottom plane z0, running from (x0, y0) through (x1, y0)
            // and (x1, y1) to (x0, y1); corners 4 to 7 repeat them on the top plane z1.
            Func<double, double, double, zalroRia.TriangulationPoint> p = (x, y, z) => new zalroRia.TriangulationPoint(x, y, z);
            var c = new[] { p(x0, y0, z0), p(x1, y0, z0), p(x1, y1, z0), p(x0, y1, z0), p(x0, y0, z1), p(x1, y0, z1), p(x1, y1, z1), p(x0, y1, z1) };
            // Two triangles per side, twelve in all, in the order bottom, top, y0, y1, x0, x1. For
            // the bottom triangle 0, 3, 2 the cross product of (0, dy, 0) and (dx, dy, 0) is (0,
            // 0, -dx·dy), which points down and out of the box.
            int[][] faces = { new[] { 0, 3, 2 }, new[] { 0, 2, 1 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 }, new[] { 0, 1, 5 }, new[] { 0, 5, 4 },
                new[] { 3, 7, 6 }, new[] { 3, 6, 2 }, new[] { 0, 4, 7 }, new[] { 0, 7, 3 }, new[] { 1, 2, 6 }, new[] { 1, 6, 5 } };
            var volume = new zalroRia.VolumeObject3D { _Name = name };
            volume._Container.ApplyData(faces.Select(f => new valtenia.VectorGeometry.Triangle(c[f[0]], c[f[1]], c[f[2]])).ToList());
            return volume;
        }

        /// <summary>
        /// "Linien aus Volumenkörpern": the width and group name asked in the dialog give each
        /// body of the project its middle axis as a line of that group.
        /// </summary>
        [Fact]
        public void LinesFromVolumes_AskedWidthAndGroup_MiddleAxisLine()
        {
            _start.Open("Achsen", true);
            // A strip 10 m long, 2 m wide and 1 m high, whose middle axis runs along x at y = 1
            // from x = 0 to x = 10.
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(Box("Streifen", 0, 0, 0, 10, 2, 1));
            // German formatting, so coordinates appear as "0,00".
            var de = new System.Globalization.CultureInfo("de-DE");

            var shown = Dialogs.Answer(lorsaTra.IslComponent3D_UI.createLinesFromVolumes, f =>
            {
                var ask = Dialogs.All(f).OfType<lorsaTra.xCtrlAskWidth>().SingleOrDefault();
                // Any other form is closed.
                if (ask == null) { f.Close(); return; }
                var width = Dialogs.All(ask).OfType<DevExpress.XtraEditors.SpinEdit>().Single();
                // The width is already set, so this form has been answered before.
                if (width.Value == 2m) return;
                width.Value = 2m;
                Dialogs.All(ask).OfType<DevExpress.XtraEditors.TextEdit>().Single(t => t.Name == "textEditGroupName").Text = "Achsen";
                Dialogs.All(ask).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "butOK").PerformClick();
            });

            var group = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName("Achsen");
            var line = Assert.Single(group.LineList);
            Assert.Equal("Streifen", line.Name);
            // Sorted by length and then by text, so "0,00 1,00" comes before "10,00 1,00"
            // whichever direction the line runs.
            Assert.Equal(new[] { "0,00 1,00", "10,00 1,00" }, line.VertexList.Select(v => v.X.ToString("F2", de) + " " + v.Y.ToString("F2", de)).OrderBy(t => t.Length).ThenBy(t => t));
        }

        /// <summary>
        /// The single footing's "Baugrube" button: the footing is made, and the pocket entered in
        /// its dialog is cut into the footing's body (2 x 2 x 2.5 m less a frustum 1 x 1 m at the
        /// top, 0.8 x 0.8 m at the base, 1 m deep).
        /// </summary>
        [Fact]
        public void SingleFooting_PocketEntered_CutIntoBody()
        {
            _start.Open("Fundament", true);
            // The culture is saved here and set back after the form is closed.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // With German culture, "2,5" in the text fields is read as 2.5.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var part = new lorsaTra.Bauteile3D.xCtrl3DPart(zendaZa.geomType.Foundation);
            using (var form = new garvotorForm("Einzelfundament", false, true, part))
            {
                form.Show();
                // The size fields are private, so they are filled by reflection before the pocket
                // dialog opens.
                foreach (var entry in new[] { ("textEditLength", "2"), ("textEditWidth", "2"), ("textEditHeight", "2,5") })
                    ((Control)typeof(lorsaTra.Bauteile3D.xCtrl3DPart).GetField(entry.Item1, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(part)).Text = entry.Item2;
                Dialogs.Answer(() => Invoke(part, "butBucket_Click", null, EventArgs.Empty), f =>
                {
                    var pocket = Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlBucket>().SingleOrDefault();
                    if (pocket == null) { f.Close(); return; }
                    var spins = Dialogs.All(pocket).OfType<DevExpress.XtraEditors.SpinEdit>().ToDictionary(e => e.Name);
                    // A depth of 1 means these values were already entered and OK was already
                    // clicked.
                    if (spins["spinEditDepth"].Value == 1m) return;
                    spins["spinEditLengthTop"].Value = 1m;
                    spins["spinEditWidthTop"].Value = 1m;
                    spins["spinEditLengthBase"].Value = 0.8m;
                    spins["spinEditWidthBase"].Value = 0.8m;
                    spins["spinEditDepth"].Value = 1m;
                    Dialogs.All(pocket).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "butOK").PerformClick();
                });
                form.Hide();
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;

            // The footing the control built, read from its private field.
            var footing = (zendaZa.SingleFoundation)typeof(lorsaTra.Bauteile3D.xCtrl3DPart).GetField("editObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(part);
            Assert.Equal(1.0, footing.VolCubeDef.myBucket.depth);
            // The body is 2 × 2 × 2.5 = 10 m³. The frustum is h/3 · (A1 + A2 + √(A1·A2)) = 1/3 ·
            // (1 + 0.64 + 0.8) ≈ 0.813 m³, which leaves about 9.187 m³. The comparison is to three
            // decimals.
            Assert.Equal(10 - (1 + 0.64 + 0.8) / 3, footing.getParamBaseDef().getVolumeObj().CalculateAndSetVolume(true), 3);
        }

        /// <summary>
        /// The quantity rules window's overview lists each bill-of-quantities link of every rule.
        /// </summary>
        [Fact]
        public void QtoRules_Overview_ListsEachRulesLinks()
        {
            var rule = new solvino.ComponentQtoRule { Name = "Wand" };
            ((List<solvino.ozLinkQTO>)typeof(solvino.ComponentQtoRule).GetField("_upperOZ", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rule))
                .Add(new solvino.ozLinkQTO("01.02", "Schalung", "m2", ""));
            // Registered with the global rules singleton and deleted again in the finally block.
            solvino.ComponentQtoRules._Instance.AddRule(rule);
            string[] lines = null;
            try
            {
                var rules = new lorsaTra.Bauteile3D.xCtrlQtoRules(rule);
                using (var form = new garvotorForm("Mengenregeln", false, true, rules))
                {
                    form.Show();
                    Dialogs.Answer(() => Invoke(rules, "butOverView_Click", null, EventArgs.Empty), f =>
                    {
                        var overview = Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlQTO_RulesOverview>().SingleOrDefault();
                        if (overview != null)
                            lines = Dialogs.All(overview).OfType<DevExpress.XtraEditors.ListBoxControl>().Single().Items.Cast<string>().ToArray();
                        // Every form, the overview included, is closed after it has been read.
                        f.Close();
                    });
                    form.Hide();
                }
            }
            finally { solvino.ComponentQtoRules._Instance.DeleteRule(rule); }

            // Each entry combines the rule's name, the list it comes from and the link's position
            // number.
            Assert.Contains("Wand:Top:01.02", lines);
        }

        /// <summary>
        /// The CSV import's file preview closed without OK imports nothing: no category of the
        /// file reaches the tree.
        /// </summary>
        [Fact]
        public void PropertyCategories_CsvImport_PreviewClosed_NothingImported()
        {
            DefaultCategoriesFile();
            // A unique category name, so the tree cannot already contain it before the import.
            string name = "Abbruch" + Guid.NewGuid().ToString("N");
            string csv = Path.Combine(_start.Dir, name + ".csv");
            File.WriteAllText(csv, "Kategorien;Kategorien;Eigenschaft;Typ;Wert1\r\n" + name + ";Wände;Größe;;2,5\r\n", System.Text.Encoding.GetEncoding(1252));

            WithPropertyCategories(ctrl => Dialogs.Answer(() => Invoke(ctrl, "barButtonItemCSVImport_ItemClick", null, null), f =>
            {
                // The preview is closed without OK; any other form is the file dialog and gets the
                // path.
                if (Dialogs.All(f).OfType<lorsaTra.xCtrlFilePreView>().Any()) f.Close();
                else Dialogs.EnterFile(csv)(f);
            }));

            // The row's first category never reaches the tree's top level.
            Assert.DoesNotContain(solvino.garvotorPropertyCategoriesTool.RootCategory.Childs, c => c.Name == name);
        }
    }
}
