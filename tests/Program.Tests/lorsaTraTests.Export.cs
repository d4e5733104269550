using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Import and export from the base ribbon's Import/Export page, a point file
    /// dropped onto the main window, and the plan printed from the 2D window.
    /// </summary>
    public partial class lorsaTraTests
    {
        /// <summary>
        /// Clicks the base ribbon's button of that name in the main window, and answers its
        /// dialogs as the user does.
        /// </summary>
        private List<string> Click(string button, params string[] files)
        {
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var item = _start.Field<RibbonControl>("ribbonControl").PageCategories.GetCategoryByName("easyGR").Pages.Cast<RibbonPage>()
                .SelectMany(p => p.Groups.Cast<RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<BarItemLink>())
                .Select(l => l.Item).OfType<BarButtonItem>().First(i => i.Name == button);
            return Dialogs.Answer(item.PerformClick, User(files));
        }

        /// <summary>
        /// A file dialog gets the next of the given paths, a message box is closed, any other
        /// dialog is confirmed with its OK button.
        /// </summary>
        private static Action<Form> User(params string[] files)
        {
            var paths = new Dictionary<Form, string>();
            var queue = new Queue<string>(files);
            return f =>
            {
                if (f.GetType().Name == "DialogForm")
                {
                    if (!paths.ContainsKey(f)) paths[f] = queue.Dequeue();
                    Dialogs.EnterFile(paths[f])(f);
                    return;
                }
                var ok = f is DevExpress.XtraEditors.XtraMessageBoxForm ? null : Dialogs.All(f).OfType<IButtonControl>().FirstOrDefault(b => ((Control)b).Visible && string.Equals(((Control)b).Text, "OK", StringComparison.OrdinalIgnoreCase));
                if (ok != null) ok.PerformClick(); else f.Close();
            };
        }

        private string PointFile(string name)
        {
            string file = Path.Combine(_start.Dir, name + ".kap");
            File.WriteAllText(file, "A1,100.5,200.25,12.0\nA2,110.0,205.0,12.5\nA3,104.0,210.0,13.0\n");
            return file;
        }

        /// <summary>
        /// LandXML: the project's points are exported (all contents chosen) and the file is
        /// imported again into a new point group.
        /// </summary>
        [Fact]
        public void LandXml_PointsExportedAndImportedAgain()
        {
            _start.Open("LandXml", true);
            Dialogs.Answer(() => caltaBex.projectManagermentUI._Instance.PerformPointImport(PointFile("Aufnahme")));
            string xml = Path.Combine(_start.Dir, "Punkte.xml");
            Assert.Equal(new[] { "LandXML Inhalte|", "Save As|", "Hinweis|Speichern erfolgreich! Daten anzeigen?" }, Click("barButtonItemLandXmlExport", xml));
            Assert.Contains("name=\"A2\"", File.ReadAllText(xml));

            Click("barButtonItemLandXmlImport", xml);
            var group = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Single(g => g.GroupName == "unbenennt");
            // Their numbers are taken in the project already, so they come in under new ones.
            Assert.Equal(new[] { 100.5, 110.0, 104.0 }, group.GetPointList().Select(p => p.X));
        }

        /// <summary>
        /// GeoJSON: a point in geographic coordinates comes into a point group named after
        /// the file, in the project's UTM zone.
        /// </summary>
        [Fact]
        public void GeoJson_PointImportedInUtm()
        {
            _start.Open("GeoJson", true);
            string json = Path.Combine(_start.Dir, "Daten.json");
            File.WriteAllText(json, "{\"type\":\"FeatureCollection\",\"features\":[{\"type\":\"Feature\",\"properties\":{\"name\":\"P1\"},\"geometry\":{\"type\":\"Point\",\"coordinates\":[9.18,48.78,245.0]}}]}");
            Assert.Contains("GeoJson-Import|1-Points and 0-Lines imported.", Click("butImportGeoJson", json));
            var point = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Single(g => g.GroupName == "Daten").GetPointList().Single();
            Assert.Equal("P1", point.Name);
            // 9.18° E, 48.78° N in UTM zone 32.
            Assert.Equal(513223.5, point.X, 1);
            Assert.Equal(5403015.5, point.Y, 1);
        }

        /// <summary>
        /// IFC and DWG: the IFC import runs through its options and file into the SDK's
        /// stand-in, which is not there, so nothing is added; so does the PDF to DWG conversion,
        /// which says so. DWG import and export stop at the module licence, which stays refused.
        /// </summary>
        [Fact]
        public void IfcImport_SdkNotThere_DwgRefusedWithoutLicence()
        {
            _start.Open("Ifc", true);
            string cpxml = Path.Combine(_start.Dir, "Modell.cpxml");
            File.WriteAllText(cpxml, "ISO-10303-21;\nEND-ISO-10303-21;\n");
            int volumes = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count;
            Assert.Equal(new[] { "IFC-Import-Optionen|", "Open|" }, Click("barButtonItemIFC_Import", cpxml));
            Assert.Equal(volumes, zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count);

            string pdf = Path.Combine(_start.Dir, "Plan.pdf");
            File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n2 0 obj << /Type /Pages /Kids [] /Count 0 >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n");
            Assert.Equal(new[] { "Open|", "Hinweis|Dependacies are not initialized yet. Please initialize first" }, Click("BasisImexPDFToDWG", pdf));
            Assert.Equal(new[] { "Einfügen...|easyCAD/easyDWG hat keine gültige Lizenz. Einfügen ist nicht möglich." }, Click("BasisImexImportDWG1"));
            Assert.Equal(new[] { "Berechtigung|Sie sind nicht berechtigt, diese Funktion zu nutzen!" }, Click("BasisImexExportDWG"));
        }

        /// <summary>
        /// Drop: a point file dropped onto the main window is imported, and a terrain model
        /// of its points is offered (here declined).
        /// </summary>
        [Fact]
        public void PointFileDropped_ImportedAndTerrainModelOffered()
        {
            _start.Open("Drop", true);
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { PointFile("Abgelegt") }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            Assert.Equal(new[] { "Neue Ebene anlegen|" }, Dialogs.Answer(() => _start.Call("FormMain_DragDrop", _start.Form, drop)));
            var points = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            Assert.Equal("Abgelegt", points.GroupName);
            Assert.Equal(3, points.GetPointList().Count());
        }

        /// <summary>
        /// The 2D window's print button writes the plan as a PDF in the plot folder (the
        /// program then shows it; this machine has no program to show a PDF).
        /// </summary>
        [Fact]
        public void Print_PlanWrittenAsPdf()
        {
            _start.Open("Druck", true);
            string plots = Path.Combine(Path.GetTempPath(), lorlaZa.IoC.GlobalSettings.RascalSubFolder, lorlaZa.IoC.GlobalSettings.ServerTempSubFolder);
            var before = Directory.Exists(plots) ? Directory.GetFiles(plots, "*.pdf") : new string[0];
            var window = _start.Field<lorsaTra.Basis.xctrlMainView>("xctrlMainView").GetControlWindow2D();
            var print = (BarButtonItem)typeof(lorsaTra.xctrlGraphicWindow2D).GetField("but_Drucken", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(window);
            try { Dialogs.Answer(print.PerformClick); } catch (System.ComponentModel.Win32Exception) { }
            string pdf = Directory.GetFiles(plots, "*.pdf").Except(before).Single();
            Assert.Equal(1, PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
            File.Delete(pdf);
        }
    }
}
