using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using caldero;
using easyLC;
using Microsoft.Win32;
using ObreDex;
using PdfSharp.Pdf.IO;
using RalleVia;
using Root.Reports;
using solvino;
using solvino.garvotor_easyLicenceCheck;
using solvino.zalroRia.BMMacros;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 032's application data: units and formulas, style sets, reports and licensing.
    /// </summary>
    public class SolviNoDataTests : IDisposable
    {
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "SolviNoDataTests_" + Guid.NewGuid().ToString("N"));

        private string _copiedExe;
        private string _configKey;
        private object _configBefore;

        public SolviNoDataTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            if (_copiedExe != null)
                File.Delete(_copiedExe);
            if (_configKey != null)
                using (RegistryKey config = Registry.LocalMachine.CreateSubKey(_configKey))
                {
                    if (_configBefore == null) config.DeleteValue(WelvaNix.Pfade.ConfigName, false);
                    else config.SetValue(WelvaNix.Pfade.ConfigName, _configBefore);
                }
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// What the installation leaves for the program: its executable beside the start (whose
        /// version names the registry key) and the configuration folder in that key. Both are put
        /// back afterwards.
        /// </summary>
        private string UseConfigFolder()
        {
            string dir = Directory.CreateDirectory(Path.Combine(_dir, "Konfiguration")).FullName;
            string exe = Path.Combine(Application.StartupPath, "GARVOTOR-baustellenmanager.exe");
            if (!File.Exists(exe))
                File.Copy(typeof(WelvaNix.Version).Assembly.Location, _copiedExe = exe);
            _configKey = @"SOFTWARE\" + new talteVik.RegistryTool().regPathAeDifPlus + WelvaNix.Version._Instance._SetupVersionNumber;
            using (RegistryKey config = Registry.LocalMachine.CreateSubKey(_configKey))
            {
                _configBefore = config.GetValue(WelvaNix.Pfade.ConfigName);
                config.SetValue(WelvaNix.Pfade.ConfigName, dir);
            }
            return dir;
        }

        // Job 5: units of a bill of quantities, a take-off formula and a macro formula (Flee).
        [Fact]
        public void UnitsAndFormulas_MapUnitsAndEvaluate()
        {
            Einheiten units = new Einheiten();
            Assert.Equal(Einheiten.Einheit.m3, units.AddEinheit("cbm")._GARVOTOR_Einheit);
            Assert.Equal(Einheiten.Einheit.Stck, units.AddEinheit("Stück")._GARVOTOR_Einheit);
            Assert.Equal(Einheiten.Einheit.keine, units.AddEinheit("lfm")._GARVOTOR_Einheit);
            Assert.Equal("lfm", Assert.Single(units._UnknownEinheitZuweisungen)._Old_Einheit);

            double area = FormulaCollection.Rectangle.Eval(out string names, out string values, ("Länge", 2.5), ("Breite", 4.0));
            Assert.Equal(10.0, area);
            Assert.Equal("Länge * Breite", names);
            Assert.Equal("2,500 * 4,000", values);

            BmMacro macro = new BmMacro();
            BmMacro.Station station = new BmMacro.Station(macro);
            macro.AddStation(station);
            BmMacro.ExpressionIdentity width = new BmMacro.ExpressionIdentity("breite", macro);
            macro.AddExpressionIdentity(width);
            station.AddExpression(width, new BmMacro.Expression("2,5", station));
            BmMacro.Expression formula = new BmMacro.Expression("Max(breite; 1,5) * 2", station);
            Assert.Equal(5.0, formula.Evaluate(station, macro.DefaultVariables), 9);
        }

        [Fact]
        public void Units_SameTextStoredOnce_AndUnmappedNotFoundByUnit()
        {
            Einheiten units = new Einheiten();
            units.AddEinheit("m2");
            units.AddEinheit("m2");
            units.AddEinheit("qm");
            Assert.Equal(new[] { "m2", "qm" }, units._AllEinheitZuweisungen.Select(z => z._Old_Einheit));
            Assert.Equal("m2", units.getEinheit(Einheiten.Einheit.m2)._Old_Einheit);
            Assert.Null(units.getEinheit(Einheiten.Einheit.keine));
        }

        [Fact]
        public void Formulas_RoundInputsCommercially_FollowPrecision_AndRejectDuplicateNames()
        {
            // 1,0005 rounds up to 1,001 at three places (not to the even 1,000).
            Assert.Equal(2.002, FormulaCollection.Multiplicate.Invoke(1.0005, 2.0), 9);
            try
            {
                FormulaCollection.IniFormulas(2);
                FormulaCollection.Plus.Eval(out _, out string values, ("a", 1.5), ("b", 2.25));
                Assert.Equal("1,50 + 2,25", values);
            }
            finally
            {
                FormulaCollection.IniFormulas(3);
            }
            Assert.Throws<ArgumentException>(() => FormulaCollection.Minus.Eval(out _, out _, ("a", 1.0), ("a", 2.0)));
            Assert.Throws<ArgumentException>(() => FormulaCollection.Minus.WeakInvoke(1.0));
        }

        [Fact]
        public void MacroFormulas_ReadGroupedNumbers_AndRefuseCycles()
        {
            BmMacro macro = new BmMacro();
            BmMacro.Station station = new BmMacro.Station(macro);
            macro.AddStation(station);
            BmMacro.Expression grouped = new BmMacro.Expression("1 000,5", station);
            Assert.True(grouped.Constant);
            Assert.Equal(1000.5, grouped.Evaluate(station, macro.DefaultVariables));

            BmMacro.ExpressionIdentity a = new BmMacro.ExpressionIdentity("a", macro);
            BmMacro.ExpressionIdentity b = new BmMacro.ExpressionIdentity("b", macro);
            macro.AddExpressionIdentity(a);
            macro.AddExpressionIdentity(b);
            // As when loading, the two are set without the check; a new formula on them is checked.
            station.AddExpression(a, new BmMacro.Expression("b * 2", station, true));
            station.AddExpression(b, new BmMacro.Expression("a + 1", station, true));
            Assert.Throws<InvalidOperationException>(() => new BmMacro.Expression("a + 1", station));
        }

        // Job 6: a style set with a material that links its surface style, saved and read back.
        // (No point style: saving one loads lorlaZa.PreFabCache, whose field types need WPF.)
        [Fact]
        public void StyleSet_SavedAndReloaded()
        {
            StyleManagement styles = new StyleManagement();
            GARVOTORStyleSurface surface = styles.AddNewSurfaceStyle(FlaecheFuellung.Muster, Color.Olive, HatchStyle.Cross, "Asphalt");
            styles.addNewLineStyle(Color.Red, DashStyle.Dash, 0.256, "Bordstein", new System.Collections.Generic.List<double> { 2.0, 1.0 });
            styles.AddMaterial(new GARVOTORMaterial(Color.DarkGray, "Asphaltbeton", new GARVOTORStyleLink(surface), "AB"));
            string file = Path.Combine(_dir, "stile.gst");
            Assert.True(new SerializationTool().WriteToFile(styles, file));

            StyleManagement loaded = new StyleManagement();
            Assert.True(new SerializationTool().ReadFromFile(loaded, file, true, false));
            GARVOTORStyleLine line = Assert.Single(loaded.GarvotorLineStyleList);
            Assert.Equal(("Bordstein", 0.26, DashStyle.Dash, Color.Red.ToArgb()), (line.Bezeichnung, line.Linienbreite, line.Linienstrich, line.Linienfarbe.ToArgb()));
            Assert.Equal(new[] { 2.0, 1.0 }, line.Strichlierungsmuster);
            GARVOTORStyleSurface surfaceLoaded = Assert.Single(loaded.GarvotorSurfaceStyleList);
            Assert.Equal((FlaecheFuellung.Muster, HatchStyle.Cross, Color.Olive.ToArgb()), (surfaceLoaded.Art, surfaceLoaded.Hatch, surfaceLoaded.Flaechenfarbe.ToArgb()));
            GARVOTORMaterial material = Assert.Single(loaded.GarvotorMaterialList);
            Assert.Equal(("AB", "Asphaltbeton"), (material._Kuerzel, material._Bezeichnung));
            Assert.Equal("Asphalt", material._SurfaceStyle.Bezeichnung);
        }

        [Fact]
        public void Styles_EmptyLineNotStored_EqualLineReused_ImportSkipsDuplicates()
        {
            StyleManagement styles = new StyleManagement();
            styles.addNewLineStyle(Color.Black, DashStyle.Solid, 0, "- leer -");
            Assert.Empty(styles.GarvotorLineStyleList);
            GARVOTORStyleLine kerb = styles.addNewLineStyle(Color.Red, DashStyle.Dash, 0.25, "Bordstein");
            GARVOTORStyleLine same = new GARVOTORStyleLine { Linienfarbe = Color.FromArgb(255, 255, 0, 0), Linienstrich = DashStyle.Dash, Linienbreite = 0.254, Bezeichnung = "anders" };
            Assert.Same(kerb, styles.GetOrCreateLineStyle(same));
            styles.addNewPointStyle("SH", out _, "Schacht");

            StyleManagement import = new StyleManagement();
            import.addNewLineStyle(Color.Red, DashStyle.Dash, 0.25, "Bordstein");
            import.addNewLineStyle(Color.Blue, DashStyle.Solid, 0.5, "Rinne");
            import.addNewPointStyle("SH", out _, "Schieber");
            import.addNewPointStyle("BA", out _, "Baum");
            DublicateStyleInfo info = new DublicateStyleInfo();
            styles.Append2DStyles(import, info);
            Assert.Equal((1, 1, 1, 1), (info.LineStyleImportCount, info.LineStyleDublicateCount, info.PointStyleImportCount, info.PointStyleDublicateCount));
            Assert.Equal(new[] { "Bordstein", "Rinne" }, styles.GarvotorLineStyleList.Select(s => s.Bezeichnung));
            Assert.Equal(new[] { "Schacht", "Baum" }, styles.GarvotorPointStyleList.Select(s => s.Bezeichnung));
        }

        /// <summary>
        /// A report as the program's own are built: the A4 template from the configuration folder,
        /// then the page's contents.
        /// </summary>
        private class ListReport : Report
        {
            public garvotor_TemplateReadStatus Status;

            protected override void Create()
            {
                FontDef fd = new FontDef(this, FontDef.StandardFont.Helvetica);
                FontProp fp = new FontPropMM(fd, 2.5);
                Status = pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.menge, out double startY, out double endY, out _);
                if (Status != garvotor_TemplateReadStatus.loaded)
                    return;
                for (int pageNo = 1; pageNo <= 2; pageNo++)
                {
                    Page page = new Page(this);
                    pdfTools._Instance._A4Page.printTemplate(page, pageNo, "14.12.2026", "Mengenliste");
                    page.AddMM(20, startY, new RepString(fp, "Pos. 01.0010  12,500 m3"));
                    pdfTools._Instance.horizontalMessurLine(page, new PenProp(this, 0.3), fp, 20, 120, endY, "100,00");
                }
            }
        }

        // Job 7: an A4 template made and saved as the program's template editor does, then a
        // two-page report on it, written as PDF.
        [Fact]
        public void Report_WrittenAsPdfOnSavedTemplate()
        {
            UseConfigFolder();
            string template = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\report_template_ml.xml";
            Report empty = new Report();
            FontDef font = new FontDef(empty, FontDef.StandardFont.Helvetica);
            pdfTools.SetInstanceNull();
            Assert.Equal(garvotor_TemplateReadStatus.error, pdfTools._Instance.readTemplateFromFile(empty, font, garvotor_templateType.menge, out _, out _, out string message));
            Assert.EndsWith(template, message);
            zalroLiaPageA4 a4 = pdfTools._Instance._A4Page;
            (a4._StartPrintSpace, a4._EndPrintSpace) = (40, 265.5);
            a4._Template.addBox(0.5, 10, 10, 190, 277);
            a4._Template.addLine(0.3, 10, 30, 190, 0);
            a4._Template.addText(4, "Mengenermittlung", 15, 20, "left", true);
            a4._Template.addVar(3, "seitennr", 190, 280, "rigth", false);
            Assert.True(pdfTools._Instance.saveTemplateToFile(template, out message));

            pdfTools.SetInstanceNull();
            ListReport report = new ListReport();
            string pdf = pdfTools.createPDF(report, Path.Combine(_dir, "Mengenliste"), false, false);

            Assert.Equal(garvotor_TemplateReadStatus.loaded, report.Status);
            Assert.Equal(Path.Combine(_dir, "Mengenliste.pdf"), pdf);
            Assert.Equal(2, PdfReader.Open(pdf, PdfDocumentOpenMode.Import).PageCount);
            a4 = pdfTools._Instance._A4Page;
            Assert.Equal((40.0, 265.5), (a4._StartPrintSpace, a4._EndPrintSpace));
            Assert.Equal((1, 1, 1, 1), (a4._Template._BoxesList.Count, a4._Template._LinesList.Count, a4._Template._TextList.Count, a4._Template._VarList.Count));
        }

        [Fact]
        public void ReportTemplate_EachListTypeReadsItsOwnFile()
        {
            UseConfigFolder();
            string misc = WelvaNix.Pfade._Instance._KonfigurationspfadMisc;
            File.WriteAllText(misc + "\\report_template_ml.xml", "<leer/>");
            FontDef font = new FontDef(new Report(), FontDef.StandardFont.Helvetica);
            Assert.Equal(garvotor_TemplateReadStatus.error, pdfTools._Instance.readTemplateFromFile(new Report(), font, garvotor_templateType.kanalMenge, out _, out _, out string message));
            Assert.EndsWith(misc + "\\kanalAufmass_template.xml", message);
            Assert.Equal(garvotor_TemplateReadStatus.error, pdfTools._Instance.readTemplateFromFile(new Report(), font, garvotor_templateType.bvBericht, out _, out _, out message));
            Assert.EndsWith(misc + "\\report_template_bv.xml", message);
            // The list template is found; without its tables it cannot be read.
            Assert.Equal(garvotor_TemplateReadStatus.error, pdfTools._Instance.readTemplateFromFile(new Report(), font, garvotor_templateType.menge, out _, out _, out message));
            Assert.DoesNotContain("report_template", message);
        }

        /// <summary>
        /// Runs the program's licence start in an AppDomain whose config points the ApiClient at a
        /// local listener.
        /// </summary>
        public class LicenceRunner : MarshalByRefObject
        {
            public string[] Run()
            {
                ralvelin.LogConfiguration.ConfigureStaticLogging("SolviNoDataTests");
                ApiClient.Initialize();
                LicenceManager manager = LicenceManager.Instance;
                int available = manager.LoadAllAvailableLicenses().Count;
                LicenseData last = manager.LoadLastUsedLicense();
                manager.InitializeAsync().Wait();
                LicenseCheckResult online = new LicenseCheckService(ApiClient.Instance).CheckLicenseAsync(new LicenseData { LicenceId = "LIZ-0001" }).Result;
                LicenceAcquisitionResult applied = manager.ApplyModuleLicenses(ModuleRegistry.All);
                return new[]
                {
                    available + "|" + (last == null ? "none" : last.LicenceId),
                    online.IsValid + "|" + online.ErrorType,
                    applied.Success + "|" + manager.GetActiveModules().Count + "|" + manager.GetCurrentProductName(),
                    string.Join(",", ModuleRegistry.All.Where(m => manager.IsModuleLicenced(m.FeatureId) || manager.IsModuleActive(m.FeatureId)
                        || manager.ValidateAndEnsureModuleLicense(m).Success).Select(m => m.ModuleName)),
                };
            }
        }

        // Job 8: no dongle, no licence file, the server refuses: no module is licensed.
        [Fact]
        public void Licence_NoDongleNoFileServerRefuses_EveryModuleUnlicensed()
        {
            string dir = UseConfigFolder();
            // The licence chosen last time is remembered, but it is in no source any more.
            File.WriteAllText(Path.Combine(dir, "LicenseConfig.json"), "{\"LicenceId\":\"LIZ-0001\",\"Type\":2}");

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            int requests = 0;
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { return; }
                    Interlocked.Increment(ref requests);
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                }
            });

            string config = Path.Combine(_dir, "licence.config");
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"ApiBaseUrl\" value=\"http://127.0.0.1:" + port + "\" /><add key=\"ApiKey\" value=\"test-key\" />" +
                "</appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("Licence", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config,
            });
            try
            {
                LicenceRunner runner = (LicenceRunner)domain.CreateInstanceAndUnwrap(typeof(LicenceRunner).Assembly.FullName, typeof(LicenceRunner).FullName);
                string[] result = runner.Run();

                Assert.Equal("0|none", result[0]);
                Assert.Equal("False|NotFound", result[1]);
                Assert.Equal("False|0|", result[2]);
                Assert.Equal("", result[3]);
                Assert.Equal(1, requests);
            }
            finally
            {
                AppDomain.Unload(domain);
                listener.Stop();
            }
        }
    }
}
