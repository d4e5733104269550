/*
 * Drives the 3D parts panels of the main window through their real forms and checks the model
 * objects or files those panels produce. Most tests open a project by name through the shared
 * lorsaTraStart, click a ribbon button read by reflection from a private field of
 * xRibbonBasis3DKoerper._Instance, and fill the panel's controls by name. Forms shown during a
 * call go to the callback passed to Dialogs.Answer, which fills them or closes them. Several tests
 * switch the thread culture to de-DE so comma input such as "0,2" is read as a decimal, and
 * restore it in finally. The slab tests call OpenCeilingPanel first, then Slab or SlabOutline on
 * the panel it returns.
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
    /// The 3D parts' and component types' panels of the main window (012 Bauteile3D,
    /// IslComponent3D_UI), run from the first-commit handlers that open them.
    /// </summary>
    public class lorsaTraParts3DTests : IClassFixture<lorsaTraStart>
    {
        /// <summary>
        /// xUnit gives every test of this class the same instance, so anything one test leaves in
        /// the program is seen by the next; that is why most tests close their forms and undo their
        /// additions in finally blocks.
        /// </summary>
        private readonly lorsaTraStart _start;

        /// <summary>
        /// xUnit builds the lorsaTraStart once for the class and passes that instance to each
        /// test's constructor call.
        /// </summary>
        public lorsaTraParts3DTests(lorsaTraStart start)
        {
            _start = start;
        }

        /// <summary>
        /// The quick quantity list of the volume filter: the areas ticked in its options panel are
        /// printed, each on a page of its own after the volumes.
        /// </summary>
        [Fact]
        public void QuickQuantityList_TickedAreas_PrintedOnOwnPages()
        {
            // Like the other project tests, this one starts by opening a project under its own
            // name before any project data or paths are used.
            _start.Open("Mengen", true);
            // The caller's culture is kept so the finally block can put it back for later tests on
            // the same thread.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // With de-DE the decimal separator is a comma for anything parsed or formatted while
            // the list is built.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // The page template that the list reads, made with the program's template editor.
                var empty = new Root.Reports.Report();
                // The pdfTools instance is cleared before _Instance is read, so the template below
                // goes into a new instance rather than one left by an earlier test.
                RalleVia.pdfTools.SetInstanceNull();
                // readTemplateFromFile gets an empty report, a Helvetica font definition and the
                // menge template type; its three out results are discarded, because only _A4Page
                // is used afterwards.
                RalleVia.pdfTools._Instance.readTemplateFromFile(empty, new Root.Reports.FontDef(empty, Root.Reports.FontDef.StandardFont.Helvetica), RalleVia.garvotor_templateType.menge, out _, out _, out _);
                // The print space bounds and the frame box are set on this page object and then
                // saved, so the list built later reads them from the template file.
                var a4 = RalleVia.pdfTools._Instance._A4Page;
                (a4._StartPrintSpace, a4._EndPrintSpace) = (40, 265.5);
                a4._Template.addBox(0.5, 10, 10, 190, 277);
                // CreateDirectory does nothing when the folder already exists; without it the save
                // below could fail in a newly opened project.
                Directory.CreateDirectory(WelvaNix.Pfade._Instance._KonfigurationspfadMisc);
                // The template is written as report_template_ml.xml in the misc configuration
                // folder; the test stops here if saveTemplateToFile returns false.
                Assert.True(RalleVia.pdfTools._Instance.saveTemplateToFile(WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\report_template_ml.xml", out _));
                // Clearing the instance again means printQTO does not reuse the one edited above
                // but starts from a new one that reads the saved file.
                RalleVia.pdfTools.SetInstanceNull();

                // The component type carries a named quantity rule and is attached to the one
                // volume item that is printed.
                var type = new solvino.zalroRia.garvotor_ComponentType { Name = "Wand", Description = "Wand", QTORule = new solvino.ComponentQtoRule { Name = "Wand" } };
                // A single box item from the shared helper, with the type above set as its
                // ComponentType.
                var item = new zalroRia.VolumeObject3DStorageItem(lorsaTraBase3DTests.Box("Wand 1", 0, 0, 0, 10, 2, 1)) { ComponentType = type };
                // The list's file name comes from the hidden string store, which is empty here:
                // the document folder's path itself gets the extension.
                string pdf = Path.ChangeExtension(Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(false), ""), ".pdf");
                // File.Delete does not throw for a missing file; removing an old list first makes
                // the page count below come from this run's PDF only.
                File.Delete(pdf);

                try
                {
                    // Each form shown while printQTO runs reaches this callback: the options panel
                    // is looked up among its controls, top and base area are ticked, and OK starts
                    // the list.
                    Dialogs.Answer(() => lorsaTra.IslComponent3D_UI.printQTO(new[] { item }, false), f =>
                    {
                        // Forms without the options panel give null here and are closed, so the
                        // print call is not left waiting on them.
                        var options = Dialogs.All(f).OfType<lorsaTra.xCtrlQTO_Qick>().SingleOrDefault();
                        if (options == null) { f.Close(); return; }
                        Dialogs.Named<DevExpress.XtraEditors.CheckEdit>(options, "checkEditTopArea").Checked = true;
                        Dialogs.Named<DevExpress.XtraEditors.CheckEdit>(options, "checkEditBaseArea").Checked = true;
                        Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(options, "butOK").PerformClick();
                    });
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // The list is written first; this machine has no program to show PDFs.
                }
                // One page for the volumes plus one for each ticked area: 1 + 2 = 3. Opening in
                // Import mode is enough to read the page count.
                Assert.Equal(3, PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>
        /// The component type management: a type entered with its trade and quantity rule is
        /// added and kept on OK; opened again on it, its deletion is undone by Abbrechen.
        /// </summary>
        [Fact]
        public void ComponentTypes_NewTypeKept_DeletionCancelled()
        {
            // The rule is registered before the dialog opens and removed again in finally, so it
            // exists only while this test runs.
            var rule = new solvino.ComponentQtoRule { Name = "Mauerwerk" };
            solvino.ComponentQtoRules._Instance.AddRule(rule);
            // The singleton is held once so both dialogs' effects and the cleanup are read from
            // the same list.
            var types = solvino.garvotor_ComponentTypes._Instance;
            try
            {
                // manageComponentTypes is called with null here and with the new type further
                // down; in this pass butNew adds the entered type and butOK closes the dialog
                // keeping it.
                Dialogs.Answer(() => lorsaTra.IslComponent3D_UI.manageComponentTypes(null), f =>
                {
                    var manager = Dialogs.All(f).OfType<lorsaTra.xCtrlComponentType>().SingleOrDefault();
                    if (manager == null) { f.Close(); return; }
                    Dialogs.Named<DevExpress.XtraEditors.TextEdit>(manager, "textEditName").Text = "Mauer";
                    Dialogs.Named<DevExpress.XtraEditors.TextEdit>(manager, "textEditDescription").Text = "Mauer 24 cm";
                    Dialogs.Named<DevExpress.XtraEditors.ComboBoxEdit>(manager, "comboGewerk").SelectedItem = solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp.Mauerarbeiten;
                    // The combo is given the rule object itself, the same instance that the
                    // assertion below expects back in QTORule.
                    Dialogs.Named<DevExpress.XtraEditors.ComboBoxEdit>(manager, "comboRule").SelectedItem = rule;
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(manager, "butNew").PerformClick();
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(manager, "butOK").PerformClick();
                });
                // Assert.Single also fails on duplicates, so a second "Mauer" left behind by
                // another run would stop the test here.
                var type = Assert.Single(types.ComponentTypeList, t => t.Name == "Mauer");
                // The three fields are compared as one tuple, so a mismatch in any of them fails
                // with all three values shown.
                Assert.Equal(("Mauer 24 cm", solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp.Mauerarbeiten, rule), (type.Description, type.Gewerk, type.QTORule));

                // Opened on the new type, butDel removes it from the list at once, which the
                // assertion inside the callback checks before butCancel is pressed.
                Dialogs.Answer(() => lorsaTra.IslComponent3D_UI.manageComponentTypes(type), f =>
                {
                    var manager = Dialogs.All(f).OfType<lorsaTra.xCtrlComponentType>().SingleOrDefault();
                    if (manager == null) { f.Close(); return; }
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(manager, "butDel").PerformClick();
                    Assert.DoesNotContain(type, types.ComponentTypeList);
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(manager, "butCancel").PerformClick();
                });
                // After Abbrechen the type found above is back in the list, so the deletion was
                // only pending while the dialog was open.
                Assert.Contains(type, types.ComponentTypeList);
            }
            finally
            {
                // ToList takes a snapshot first, because deleting from ComponentTypeList while
                // enumerating it would change the list being walked; every "Mauer" goes, also when
                // an assertion failed midway.
                foreach (var type in types.ComponentTypeList.Where(t => t.Name == "Mauer").ToList())
                    types.DeleteComponentType(type, out _);
                // The rule goes last, after no type is left that refers to it.
                solvino.ComponentQtoRules._Instance.DeleteRule(rule);
            }
        }

        /// <summary>
        /// The base ribbon's polygon slab panel, shown as its ribbon command shows it.
        /// </summary>
        private (Form, lorsaTra.Bauteile3D.xCtrlCelingPanel) OpenCeilingPanel()
        {
            // butCeiling is private, so it is read by reflection from the ribbon singleton and
            // clicked as a user would click it.
            var button = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butCeiling", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance);
            button.PerformClick();
            // Last picks the most recently opened form that holds the slab panel, in case an
            // earlier one is still open.
            var form = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlCelingPanel>().Any());
            // The form is returned with the panel so the caller can close it in its finally block.
            return (form, Dialogs.All(form).OfType<lorsaTra.Bauteile3D.xCtrlCelingPanel>().Single());
        }

        private static zendaZa.CeilingPanel Slab(lorsaTra.Bauteile3D.xCtrlCelingPanel panel)
        {
            // actPanel is the slab object the panel edits; reading it by reflection gives the
            // tests the same instance the panel's buttons change, so their effects can be checked
            // on it.
            return (zendaZa.CeilingPanel)typeof(lorsaTra.Bauteile3D.xCtrlCelingPanel).GetField("actPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
        }

        /// <summary>
        /// What the slab panel's pick does: height 3 and thickness 0.2 read from its fields, then a
        /// picked outline 10 x 5 m taken over.
        /// </summary>
        private static zendaZa.CeilingPanel SlabOutline(lorsaTra.Bauteile3D.xCtrlCelingPanel panel)
        {
            // Callers set de-DE first, so "0,2" below is read as 0.2; height 3 and thickness 0.2
            // put the slab's underside at 2.8.
            Dialogs.Named<Control>(panel, "buttonEditAbsolutZ").Text = "3";
            Dialogs.Named<Control>(panel, "textPanelThickness").Text = "0,2";
            // Reflection's Invoke writes out and ref results back into the argument array, so
            // after the call heights[0] and heights[1] hold the two heights testBaseData derived
            // from the fields.
            var heights = new object[] { 0.0, 0.0 };
            // testBaseData must return true; only then are the heights passed on to CreateBorders.
            Assert.True((bool)typeof(lorsaTra.Bauteile3D.xCtrlCelingPanel).GetMethod("testBaseData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, heights));
            var outline = new torvaRel.CommonDataNamedLine { Name = "Decke" };
            // Four corners of a 10 x 5 m rectangle at z 0, closed by Close() after the last
            // corner.
            outline.AddPoint(0, 0, 0, 0); outline.AddPoint(10, 0, 0, 0); outline.AddPoint(10, 5, 0, 0); outline.AddPoint(0, 5, 0, 0);
            outline.Close();
            var slab = Slab(panel);
            // The borders are built from the outline and the two heights taken from the array, as
            // the panel's own pick does after testBaseData.
            slab.CreateBorders(outline, (double)heights[0], (double)heights[1]);
            return slab;
        }

        /// <summary>
        /// The slab panel's "LV" button: a position of the bill of quantities chosen in the picker
        /// for the slab's top area is linked to it, and removed again with "OZ entfernen".
        /// </summary>
        [Fact]
        public void SlabPositions_ChosenInPicker_LinkedToTopArea()
        {
            _start.Open("Deckenpositionen", true);
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            // The OZ mask is set before AddPosition; the empty result of AddPosition is asserted
            // so that a rejected position stops the test here rather than later in the picker.
            lv.OZMask.Mask = "1122PPPP";
            var stufe = new sytaTec.PositionStufe { ValueOZ = "02.01.0010", Kurztext = "Deckenschalung", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m2") };
            Assert.Empty(lv.AddPosition(stufe));
            // The panel's form is closed and the bill of quantities cleared in finally, whatever
            // the outcome.
            var (form, panel) = OpenCeilingPanel();
            try
            {
                // The LV button opens the positions window, found next as the last open form
                // holding xCtrlObj3D_LV.
                Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butLV").PerformClick();
                var window = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlObj3D_LV>().Any());
                // About 200 ms of message pumping lets the window finish loading before its
                // controls are searched.
                for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                var positions = Dialogs.All(window).OfType<lorsaTra.Bauteile3D.xCtrlObj3D_LV>().Single();
                var type = Dialogs.Named<DevExpress.XtraEditors.ComboBoxEdit>(positions, "comboPosType");
                // Index 1 of comboPosType is the choice that, as the assertions below show, puts
                // the position into UpperAreaPos and leaves volumePos empty.
                type.SelectedIndex = 1;
                var select = Dialogs.Named<talneRa.xctrlSelectPosition>(positions, "xctrlSelectPosition1");
                var grid = Dialogs.All(select).OfType<talneRa.xctrlItemGrid>().First();
                // The grid's filtered items are matched on their text against the OZ and selected,
                // as a click in the picker would select them.
                grid.SelectItems(grid.GetFilteredItems().Where(p => p.ToString() == stufe.ValueOZ).ToList());
                // Apply is clicked through Dialogs.Answer, and its result must be empty.
                Assert.Empty(Dialogs.Answer(Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(select, "simpleButtonApply").PerformClick));

                // slab keeps the parameter object, so the removal further down shows in the same
                // reference without fetching it again.
                var slab = Slab(panel).getParamBaseDef();
                // Assert.Single both checks there is exactly one top-area position and returns it
                // for the comparison with the added one.
                Assert.Equal(stufe, Assert.Single(slab.UpperAreaPos));
                Assert.Empty(slab.volumePos);

                var list = Dialogs.Named<DevExpress.XtraEditors.ListBoxControl>(positions, "listBoxPositions");
                // The only entry in the list is selected, so butDelPosition removes the position
                // linked above.
                list.SelectedIndex = 0;
                Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(positions, "butDelPosition").PerformClick();
                Assert.Empty(slab.UpperAreaPos);
                window.Close();
            }
            finally
            {
                form.Close();
                // Clearing the bill of quantities keeps 02.01.0010 from reaching the other tests
                // that share the program.
                lv.Clear();
            }
        }

        /// <summary>
        /// The slab panel's quantity button: a slab 10 x 5 m, 0.2 m thick, with a top-area and a
        /// volume position shows each one's comment line and formula line in the quantity preview.
        /// </summary>
        [Fact]
        public void SlabQuantities_ShownInPreview()
        {
            _start.Open("Deckenmengen", true);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // The culture is set before the panel opens, so the comma in "0,2" typed by
            // SlabOutline is read as a decimal.
            var (form, panel) = OpenCeilingPanel();
            try
            {
                var slab = SlabOutline(panel);
                // One top-area position in m2 and one volume position in m3 are added straight to
                // the parameter lists, without the picker used in the test above.
                slab.getParamBaseDef().UpperAreaPos.Add(new sytaTec.PositionStufe { ValueOZ = "02.01.0010", Kurztext = "Schalung", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m2") });
                slab.getParamBaseDef().volumePos.Add(new sytaTec.PositionStufe { ValueOZ = "02.01.0020", Kurztext = "Beton", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m3") });
                // The name is the prefix of the comment lines checked below, "Decke EG top area
                // R1" and "Decke EG Deckel".
                Dialogs.Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditName").Text = "Decke EG";

                // The dialog shown by the quantity button is accepted by setting DialogResult to
                // OK; the preview window stays open afterwards and is found next.
                Dialogs.Answer(Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butQuantity").PerformClick, f => f.DialogResult = DialogResult.OK);
                var window = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlQuantityPreView>().Any());
                // The memo's lines are read before the window is closed.
                string[] lines = Dialogs.Named<DevExpress.XtraEditors.MemoEdit>(window, "memoEditQuantities").Lines;
                window.Close();
                // The formulas' text comes from the hidden string store (empty here), so only the
                // comment lines and the units are checked.
                Assert.Equal(4, lines.Length);
                Assert.Equal(("Decke EG top area R1", "Decke EG Deckel"), (lines[0].Trim(), lines[2]));
                // Each formula line follows its comment line and ends with its position's unit: m2
                // for the top area, m3 for the volume.
                Assert.EndsWith(" m2", lines[1]);
                Assert.EndsWith(" m3", lines[3]);
            }
            finally
            {
                form.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A wall of the compound window ("Wand zusammensetzen"), its panel button pressed: the
        /// fixed base panel and a panel entered in the panels dialog are handed to the wall, which
        /// is divided into its panel segments.
        /// </summary>
        [Fact]
        public void WallPanels_Entered_WallDividedIntoSegments()
        {
            _start.Open("Wandpaneele", true);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var ribbonButton = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butWallByElements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance);
            // The compound window opened here must be the only one: Single fails if an earlier run
            // left one open.
            ribbonButton.PerformClick();
            var form = Application.OpenForms.Cast<Form>().Single(f => Dialogs.All(f).OfType<lorsaTra.Basis.xCtrlCompoundVolumes>().Any());
            try
            {
                var compound = Dialogs.All(form).OfType<lorsaTra.Basis.xCtrlCompoundVolumes>().Single();
                // AddPart clicks a button of the compound window and answers every form that click
                // shows: message boxes with Yes, the panels dialog through the given action, and
                // the part dialog with length 4, width 0,3 and the given height.
                void AddPart(string button, string height, string partButton, Action<lorsaTra.Bauteile3D.xCtrlPanels> panels)
                {
                    // Forms already handled are kept here, so a form that reaches the callback
                    // again is not filled or clicked twice.
                    var handled = new HashSet<Form>();
                    Dialogs.Answer(Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(compound, button).PerformClick, f =>
                    {
                        // Message boxes are answered Yes and need no further handling.
                        if (f is DevExpress.XtraEditors.XtraMessageBoxForm) { f.DialogResult = DialogResult.Yes; return; }
                        var wallPanels = Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlPanels>().FirstOrDefault();
                        // The panels dialog gets the caller's action once, on its first appearance
                        // only.
                        if (wallPanels != null) { if (handled.Add(f)) panels(wallPanels); return; }
                        var part = Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrl3DPart>().FirstOrDefault();
                        // Forms with neither the panels nor the part control are closed so the
                        // click can return.
                        if (part == null) { f.Close(); return; }
                        if (!handled.Add(f)) return;
                        Dialogs.Named<DevExpress.XtraEditors.TextEdit>(part, "textEditLength").Text = "4";
                        Dialogs.Named<DevExpress.XtraEditors.TextEdit>(part, "textEditWidth").Text = "0,3";
                        Dialogs.Named<DevExpress.XtraEditors.TextEdit>(part, "textEditHeight").Text = height;
                        // The part's button is clicked through BeginInvoke so it runs later on the
                        // form's message loop, after this callback has returned, not inside it.
                        f.BeginInvoke((Action)Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(part, partButton).PerformClick);
                    });
                }
                // The foundation, 0,5 high, is created with butCreate and needs no panels action.
                AddPart("butFoundation", "0,5", "butCreate", null);
                // The wall, 2 high, goes through butBucket, which leads to the panels dialog
                // filled by the action below.
                AddPart("butWall", "2", "butBucket", panels =>
                {
                    // Enter fills name, height and the fix flag, then adds the panel with butNew.
                    void Enter(string name, string height, bool isFix)
                    {
                        Dialogs.Named<DevExpress.XtraEditors.TextEdit>(panels, "textEditName").Text = name;
                        Dialogs.Named<DevExpress.XtraEditors.TextEdit>(panels, "textEditHeight").Text = height;
                        Dialogs.Named<DevExpress.XtraEditors.CheckEdit>(panels, "checkEditFix").Checked = isFix;
                        Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panels, "butNew").PerformClick();
                    }
                    // The fixed Sockel comes first, then the free Paneel, both 0,5 high; this is
                    // the order the assertion on wall.panels expects.
                    Enter("Sockel", "0,5", true);
                    Enter("Paneel", "0,5", false);
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panels, "butOK").PerformClick();
                });

                // The wall is the last object of the active compound, added after the foundation.
                var wall = Assert.IsType<zendaZa.WallElement>(zendaZa.TC_3Dparts.ActCompound.ListOfObjects.Last());
                Assert.Equal(new[] { "Sockel", "Paneel" }, wall.panels.Select(p => p.ObjectName));
                // Two segments of 4 x 0.3 x 0.5 m instead of the one body of 4 x 0.3 x 2 m.
                Assert.Equal(new[] { 0.6, 0.6 }, wall.getVolumes().Select(v => Math.Round(v.CalculateAndSetVolume(true), 3)));
            }
            finally
            {
                form.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The base ribbon's parametric line: a line picked in the main view, its second heights
        /// set to an absolute level, becomes a parametric line of the current line group whose
        /// vertices carry the height above the line.
        /// </summary>
        [Fact]
        public void ParametricLine_PickedLineWithAbsoluteLevel_AddedToGroup()
        {
            _start.Open("Parametrisch", true);
            // The easyGR module is activated before lines and the main view are used.
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // Heights 100, 100 and 101 at (0,0), (20,0) and (20,10): the stations are the running
            // lengths 0, 20 and 20 + 10 = 30, and the level 102.5 minus each height gives 2.5, 2.5
            // and 1.5, the values asserted below.
            var line = new torvaRel.CommonDataNamedLine { Name = "Mauerkrone" };
            line.AddPoint(0, 0, 100, 0); line.AddPoint(20, 0, 100, 0); line.AddPoint(20, 10, 101, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            // The standard group is made current and kept as lines, where the new parametric line
            // is looked for.
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            // The line tool's nodes are refreshed after the line is added to the group.
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            // barButtonParametric is private and read by reflection like the other ribbon buttons.
            var ribbonButton = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("barButtonParametric", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance);
            ribbonButton.PerformClick();
            var form = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.xCtrlParametricLine>().Any());
            var panel = Dialogs.All(form).OfType<lorsaTra.xCtrlParametricLine>().Single();
            try
            {
                // (10, 0) lies on the line's first leg from (0,0) to (20,0); before the pick the
                // graphics are refreshed and messages pumped for about a second so the view is
                // drawn.
                Assert.Empty(Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butPickLine").PerformClick();
                }, 10, 0)));
                // With de-DE "102,5" is read as 102.5; butAbsolut applies it as an absolute level
                // before butCreate builds the line.
                Dialogs.Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditValue").Text = "102,5";
                Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butAbsolut").PerformClick();
                Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butCreate").PerformClick();

                // Exactly one parametric line must now be in the group, next to the picked source
                // line.
                var parametric = Assert.Single(lines.LineList.OfType<torvaRel.garvotorParametricLine>());
                Assert.Equal("Mauerkrone", parametric.Name);
                // Heights are rounded to 3 decimals, so small floating errors in 102.5 - 101 do
                // not fail the comparison.
                Assert.Equal(new[] { 2.5, 2.5, 1.5 }, parametric.VertexList.Cast<torvaRel.garvotorParametricLineVertex>().Select(v => Math.Round(v.getHight(), 3)));
                Assert.Equal(new[] { 0.0, 20.0, 30.0 }, parametric.VertexList.Cast<torvaRel.garvotorParametricLineVertex>().Select(v => v.station));
            }
            finally
            {
                form.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The slab panel's side bulge: a line across the slab at x = 4 cuts off the base border's
        /// part beyond it, which is lowered to the level entered.
        /// </summary>
        [Fact]
        public void SideBulge_LineAcrossSlab_BaseLowered()
        {
            _start.Open("Aufbuchtung", true);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // A line at x = 4 from y 0 to y 5 runs straight across the 10 x 5 slab, splitting it
            // into 4 and 6 m.
            var line = new torvaRel.CommonDataNamedLine { Name = "Kante" };
            line.AddPoint(4, 0, 0, 0); line.AddPoint(4, 5, 0, 0);
            var (form, panel) = OpenCeilingPanel();
            try
            {
                var slab = SlabOutline(panel);
                // The side bulge window opened here stays open until the form is closed in
                // finally.
                Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butSideBulge").PerformClick();
                var window = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlSideBulge>().Any());
                var bulge = Dialogs.All(window).OfType<lorsaTra.Bauteile3D.xCtrlSideBulge>().Single();
                // 2,5 is the level the cut-off part's base is lowered to.
                Dialogs.Named<DevExpress.XtraEditors.TextEdit>(bulge, "textEditZ").Text = "2,5";
                // The line is added to the standard group and the nodes refreshed while the bulge
                // window is already open, before the pick.
                var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
                (source.CurrentLineGroup = source.GetStandardLinegroup()).LineList.Add(line);
                ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
                // (4, 2.5) is the midpoint of the line at x = 4, which butLine1 picks.
                Assert.Empty(Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(bulge, "butLine1").PerformClick();
                }, 4, 2.5)));
                // butCreate must not show anything in reply.
                Assert.Empty(Dialogs.Answer(Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(bulge, "butCreate").PerformClick));

                var ceiling = (zendaZa.Parameter_Ceiling)slab.getParamBaseDef();
                // The part beyond x = 4 is 6 x 5 = 30 m2; the underside at 3 - 0.2 = 2.8 lowered
                // to 2.5 gives a height of 0.3.
                var sideBulge = Assert.Single(ceiling.SideBulgeList);
                Assert.Equal(("Volume1", 30.0, 0.3), (sideBulge.SubObjectName, Math.Round(sideBulge.BaseArea(), 3), Math.Round(sideBulge.Height, 3)));
                // Points within 0.001 of x = 4 lie on the cut itself and are left out of both
                // checks.
                Assert.All(ceiling.BorderLineBase.PL.Where(p => p.X > 4.001), p => Assert.Equal(2.5, p.Z, 3));
                // Base points before the cut keep the underside height 2.8.
                Assert.All(ceiling.BorderLineBase.PL.Where(p => p.X < 3.999), p => Assert.Equal(2.8, p.Z, 3));
                // The slab panel's list of side bulges is refreshed through the dialog's event.
                Assert.Equal(sideBulge, Dialogs.Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboSideBulges").Properties.Items.Cast<object>().Single());
            }
            finally
            {
                form.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The 3D bodies ribbon's vertical segment, placed singly ("vertical") from a section with
        /// its pass point at a project point of height 100 picked in the main view: the height
        /// reference dialog starts on the picked height as the foot, and the part stands there.
        /// </summary>
        [Fact]
        public void VerticalSegment_PlacedAtPickedPoint_StandsAtItsHeight()
        {
            _start.Open("Hoehenbezug", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // Point 1 at (10, 20) with height 100 is added to the group "Aufnahme"; it is where
            // the main view is clicked below.
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroupByName("Aufnahme", "", "").AddNewPointWithPointnumberCheck("1", 10, 20, 100);
            torvaRel.PointImportTool._Instance.RefreshNodeData();
            var outline = new GeometrieManager.GeoObjectPolyline();
            // A 1 x 1 square closed by repeating its first point, with the pass point at its
            // corner (0,0).
            outline.AddPoint(0, 0); outline.AddPoint(0, 1); outline.AddPoint(1, 1); outline.AddPoint(1, 0); outline.AddPoint(0, 0);
            var section = new zendaZa.isl_ComponentCrossSection { SectionName = "Stuetze", PassPointOne = new GeometrieManager.GeoPoint(0, 0) };
            section.InnerLineList.Add(outline);
            // A new configuration folder has no section file: its first reading shows a message.
            Dialogs.Answer(() => zendaZa.isl_ComponentCrossSections._Instance.AddSection(section));
            // The volume objects before the click are kept so the new part is found as the only
            // one not in this list.
            var before = zendaZa.VolumeObjectStorage.Default.VolumeObjects.ToList();
            ((DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butVertSeg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance)).PerformClick();
            var form = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.xCtrlVerticalPolyDef>().Any());
            var panel = Dialogs.All(form).OfType<lorsaTra.xCtrlVerticalPolyDef>().Single();
            try
            {
                // The section added above is chosen as the profile to place.
                Dialogs.Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboProfileType").SelectedItem = section;
                // The click goes to (10, 20), the point's position; forms without the heights
                // control are closed.
                var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butSet").PerformClick();
                }, 10, 20), f =>
                {
                    var heights = Dialogs.All(f).OfType<lorsaTra.xCtrlDiffheights>().SingleOrDefault();
                    if (heights == null) { f.Close(); return; }
                    // OK is clicked through BeginInvoke so it runs after the callback, with the
                    // heights dialog keeping the height it starts on.
                    f.BeginInvoke((Action)Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(heights, "butOK").PerformClick);
                });
                // Exactly one entry is reported, the heights dialog's title text.
                Assert.Equal("Höhenbezug auswählen|", Assert.Single(shown));

                var part = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Except(before).Single().VolumeObject3D;
                var points = part._Container.PointList;
                // The pass point is the square's corner, so the part's smallest X and Y equal the
                // picked 10 and 20; its foot is at the point's height 100 and its top at 105.
                Assert.Equal((10.0, 20.0, 100.0, 105.0), (points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z), points.Max(p => p.Z)));
            }
            finally
            {
                form.Close();
                // The section is removed again so it does not appear in later profile choices.
                zendaZa.isl_ComponentCrossSections._Instance.DelSection(section);
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The slab panel's quantity button for a slab with a side bulge and two volume positions:
        /// the slab's volume and the side bulge's volume are each listed once per position.
        /// </summary>
        [Fact]
        public void SlabQuantities_SideBulgeWithTwoVolumePositions_ListedOncePerPosition()
        {
            _start.Open("Aufbuchtungsmengen", true);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var line = new torvaRel.CommonDataNamedLine { Name = "Kante" };
            line.AddPoint(4, 0, 0, 0); line.AddPoint(4, 5, 0, 0);
            var (form, panel) = OpenCeilingPanel();
            try
            {
                var slab = SlabOutline(panel);
                Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butSideBulge").PerformClick();
                var window = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlSideBulge>().Any());
                var bulge = Dialogs.All(window).OfType<lorsaTra.Bauteile3D.xCtrlSideBulge>().Single();
                Dialogs.Named<DevExpress.XtraEditors.TextEdit>(bulge, "textEditZ").Text = "2,5";
                var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
                (source.CurrentLineGroup = source.GetStandardLinegroup()).LineList.Add(line);
                ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
                Assert.Empty(Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(bulge, "butLine1").PerformClick();
                }, 4, 2.5)));
                // The bulge is created before the window is closed and the volume positions are
                // added.
                Assert.Empty(Dialogs.Answer(Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(bulge, "butCreate").PerformClick));
                window.Close();
                // Two volume positions and no top-area position, so only volume quantities are
                // listed.
                foreach (var oz in new[] { "02.01.0020", "02.01.0030" })
                    slab.getParamBaseDef().volumePos.Add(new sytaTec.PositionStufe { ValueOZ = oz, Kurztext = "Beton", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m3") });
                Dialogs.Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditName").Text = "Decke EG";

                // Accepting the quantity dialog leaves the preview open, found next as the last
                // form with the preview control.
                Dialogs.Answer(Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butQuantity").PerformClick, f => f.DialogResult = DialogResult.OK);
                var preview = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.Bauteile3D.xCtrlQuantityPreView>().Any());
                string[] lines = Dialogs.Named<DevExpress.XtraEditors.MemoEdit>(preview, "memoEditQuantities").Lines;
                preview.Close();
                // A comment line and a formula line each: the slab's and the side bulge's volume
                // for each of the two positions.
                Assert.Equal(8, lines.Length);
                // "Deckel" marks the slab volume's comment and "_Sidebulge" the bulge's; each must
                // appear once per position, 2 x 1.
                Assert.Equal(2, lines.Count(l => l.Contains("Deckel")));
                Assert.Equal(2, lines.Count(l => l.Contains("_Sidebulge")));
            }
            finally
            {
                form.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A vertical part of an open profile placed along a picked line (10 m at height 100) with a
        /// start offset of 0,5 m: 1 m copies follow one another from the offset on.
        /// </summary>
        [Fact]
        public void VerticalSegment_OnLineWithStartOffset_PlacedFromOffset()
        {
            _start.Open("Leitlinienverlegung", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var line = new torvaRel.CommonDataNamedLine { Name = "Leitlinie" };
            // A straight 10 m line at height 100 along the x axis.
            line.AddPoint(0, 0, 100, 0); line.AddPoint(10, 0, 100, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            (source.CurrentLineGroup = source.GetStandardLinegroup()).LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            var outline = new GeometrieManager.GeoObjectPolyline();
            // The four points are not closed, unlike the square of the previous test, giving an
            // open profile.
            outline.AddPoint(0, 0); outline.AddPoint(0, 1); outline.AddPoint(1, 1); outline.AddPoint(1, 0);
            var section = new zendaZa.isl_ComponentCrossSection { SectionName = "Bord", PassPointOne = new GeometrieManager.GeoPoint(0, 0) };
            section.InnerLineList.Add(outline);
            Dialogs.Answer(() => zendaZa.isl_ComponentCrossSections._Instance.AddSection(section));
            // The snapshot covers items of all types, so the new parts are found by Except
            // whatever their type.
            var before = zendaZa.VolumeObjectStorage.Default.FetchItemsOfAllTypes().Select(i => i.VolumeObject3D).ToList();
            ((DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butVertSeg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance)).PerformClick();
            var form = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.xCtrlVerticalPolyDef>().Any());
            var panel = Dialogs.All(form).OfType<lorsaTra.xCtrlVerticalPolyDef>().Single();
            try
            {
                Dialogs.Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboProfileType").SelectedItem = section;
                var type = Dialogs.Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboGeomType");
                // The placement mode is found among the combo's OwnEnumValue items by its
                // enumeration value verticalOnLine.
                type.SelectedItem = type.Properties.Items.Cast<fennoNor.OwnEnumValue>().Single(v => (zendaZa.PlacmentModes)v.EnumerationValue == zendaZa.PlacmentModes.verticalOnLine);
                // Start offset 0,5 and gap 0, so the copies touch one another from x = 0.5 on.
                Dialogs.Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditStartOffSet").Text = "0,5";
                Dialogs.Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditGap").Text = "0";
                // (5, 0) is midway along the line, which butSet picks.
                var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(panel, "butSet").PerformClick();
                }, 5, 0));
                // Placing along the line must not show any message.
                Assert.Empty(shown);

                var parts = zendaZa.VolumeObjectStorage.Default.FetchItemsOfAllTypes().Select(i => i.VolumeObject3D).Except(before).ToList();
                // Each copy is 1 m long along the line; the first begins at the offset.
                Assert.NotEmpty(parts);
                // Each part's X extent is compared with a precision of 3 decimals.
                Assert.All(parts, part => Assert.Equal(1.0, part._Container.PointList.Max(p => p.X) - part._Container.PointList.Min(p => p.X), 3));
                // The line starts at x 0, so the first copy's smallest X equals the offset 0.5.
                Assert.Equal(0.5, parts.Min(part => part._Container.PointList.Min(p => p.X)), 3);
            }
            finally
            {
                form.Close();
                // The section is deleted in finally so it is gone also when an assertion failed.
                zendaZa.isl_ComponentCrossSections._Instance.DelSection(section);
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
