using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using sytaTec;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Job 2: the quantity take-off (callator.exportD11) writes DA11/REB lines, the CSV list and the
    /// PDF list. Job 3: GAEB XML and ÖNORM A2063 bills of quantities are read from files made here.
    /// </summary>
    public partial class zendaZaTests
    {
        private static string CallatorTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zendaZaCallator_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static T CallatorInGerman<T>(Func<T> action)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                return action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private const string CallatorGaebXml =
            "<GAEB xmlns=\"http://www.gaeb.de/GAEB_DA_XML/200407\">" +
            "<GAEBInfo><Version>3.2</Version><DP>83</DP></GAEBInfo>" +
            "<Award><BoQ><BoQInfo><BoQBkdn>" +
            "<OutlSpec><LblLen>2</LblLen><Subtype>BoQCtgy</Subtype></OutlSpec>" +
            "<OutlSpec><LblLen>4</LblLen><Subtype>Item</Subtype></OutlSpec>" +
            "</BoQBkdn></BoQInfo>" +
            "<BoQBody><BoQCtgy ID=\"C1\" RNoPart=\"01\"><LblTx><span>Erdarbeiten</span></LblTx>" +
            "<BoQBody><Itemlist>" +
            "<Item ID=\"I1\" RNoPart=\"0010\"><Qty>120.5</Qty><QU>m3</QU><UP>12.5</UP><IT>1506.25</IT>" +
            "<CompleteText><DetailTxt><OutlineText><span>Boden lösen</span><span>und laden</span></OutlineText>" +
            "<Description><span>Aushub</span></Description></DetailTxt></CompleteText></Item>" +
            "<Item ID=\"I2\" RNoPart=\"0020\"><Qty>30</Qty>" +
            "<CompleteText><DetailTxt><Description><span>Verfüllen</span></Description></DetailTxt></CompleteText></Item>" +
            "</Itemlist></BoQBody></BoQCtgy></BoQBody></BoQ></Award></GAEB>";

        /// <summary>
        /// Job 3. The ÖNORM reader shows a message box; windows are answered on the test's thread,
        /// and WinForms here runs one thread at a time, so this shares the collection of the other
        /// window tests.
        /// </summary>
        [Collection("LocalApiDomain")]
        public class BillOfQuantities
        {
            /// <summary>
            /// Job 3: a GAEB XML file (X83) is read through the bill of quantities import: the category,
            /// its positions with quantity, unit, prices and texts, and a message for the item that has
            /// no unit.
            /// </summary>
            [Fact]
            public void GaebXml_ImportReadsCategoryAndPositions_AndReportsItemWithoutUnit()
            {
                string file = Path.Combine(CallatorTempDir(), "Erdbau.X83");
                File.WriteAllText(file, CallatorGaebXml);
                List<string> errors = null;

                Leistungsverzeichnis lv = CallatorInGerman(() => Leistungsverzeichnis.Import.ImportFromFile(file, out errors));

                Assert.NotNull(lv);
                PositionStufe category = Assert.Single(lv.PositionsStufen);
                Assert.Equal("Erdarbeiten", category.Kurztext);
                List<PositionStufe> positions = Leistungsverzeichnis.GetAllPositions(lv.PositionsStufen);
                PositionStufe aushub = positions.Single(p => p.Kurztext == "Aushub");
                Assert.Equal(120.5, aushub.Menge, 3);
                Assert.Equal(12.5, aushub.Einzelpreis, 3);
                Assert.Equal(solvino.Einheiten.Einheit.m3, aushub.Einheit._GARVOTOR_Einheit);
                Assert.Equal("Boden lösen und laden", aushub.Langtext);
                PositionStufe verfuellen = positions.Single(p => p.Kurztext == "Verfüllen");
                Assert.Equal(30, verfuellen.Menge, 3);
                Assert.Equal(solvino.Einheiten.Einheit.mm, verfuellen.Einheit._GARVOTOR_Einheit);
                Assert.Contains(errors, e => e.StartsWith("Keine Mengeneinheit am Element"));
            }

            /// <summary>
            /// A file type the import does not know is refused with a message.
            /// </summary>
            [Fact]
            public void LvImport_RefusesUnknownFileType()
            {
                string file = Path.Combine(CallatorTempDir(), "Erdbau.X99");
                File.WriteAllText(file, CallatorGaebXml);

                Leistungsverzeichnis lv = Leistungsverzeichnis.Import.ImportFromFile(file, out List<string> errors);

                Assert.Null(lv);
                Assert.Contains("Der Dateityp 'X99' wird nicht unterstützt", errors);
            }

            /// <summary>
            /// Job 3: an ÖNORM A2063 bill of quantities (.onlv) is read through the same import: group
            /// and sub-group steps, a position with text, unit and quantity (German decimal comma) and
            /// its follow-up position. The reader's note on the unsupported format kind is shown and
            /// closed.
            /// </summary>
            [Fact]
            public void OeNorm_ImportReadsGroupsPositionAndFollowUpPosition()
            {
                string file = Path.Combine(CallatorTempDir(), "Erdbau.onlv");
                File.WriteAllText(file,
                    "<onlv xmlns=\"http://www.oenorm.at/schema/A2063/2021-03-01\"><ausschreibungs-lv><gliederung-lg><lg-liste>" +
                    "<lg nr=\"01\"><lg-eigenschaften><ueberschrift>Erdarbeiten</ueberschrift></lg-eigenschaften><ulg-liste>" +
                    "<ulg nr=\"02\"><ulg-eigenschaften><ueberschrift>Aushub</ueberschrift></ulg-eigenschaften><positionen>" +
                    "<position nr=\"03\"><ungeteilteposition><daten><stichwort>Boden lösen</stichwort><langtext>Boden lösen und laden</langtext>" +
                    "<einheit>m3</einheit><lvmenge>120,5</lvmenge></daten></ungeteilteposition>" +
                    "<folgeposition ftnr=\"A\" mfv=\"\"><daten><stichwort>Fels lösen</stichwort><einheit>m3</einheit><lvmenge>7</lvmenge></daten></folgeposition>" +
                    "</position></positionen></ulg></ulg-liste></lg></lg-liste></gliederung-lg></ausschreibungs-lv></onlv>");
                Leistungsverzeichnis lv = null;
                List<string> errors = null;

                var shown = new List<string>();
                CallatorAnswerDialogs(shown, () => lv = Leistungsverzeichnis.Import.ImportFromFile(file, out errors));

                Assert.Equal(new[] { "garvotorMessageBox|Fehler XML_LV Import" }, shown);
                Assert.NotNull(lv);
                Assert.Equal(Leistungsverzeichnis.GAEBType.ON_XML, lv.OZMask.GAEBType);
                PositionStufe lg = Assert.Single(lv.PositionsStufen);
                Assert.Equal("Erdarbeiten", lg.Kurztext);
                List<PositionStufe> positions = Leistungsverzeichnis.GetAllPositions(lv.PositionsStufen);
                PositionStufe boden = positions.Single(p => p.Kurztext == "Boden lösen");
                Assert.Equal(120.5, boden.Menge, 3);
                Assert.Equal(solvino.Einheiten.Einheit.m3, boden.Einheit._GARVOTOR_Einheit);
                Assert.Equal("Boden lösen und laden", boden.Langtext);
                Assert.Equal(7, positions.Single(p => p.Kurztext == "Fels lösen").Menge, 3);
            }
        }

        /// <summary>
        /// Runs the action and answers every modal window it opens: a window with an accept
        /// button is confirmed, any other is closed. "type|caption" of each window goes to shown.
        /// </summary>
        private static void CallatorAnswerDialogs(List<string> shown, Action action)
        {
            var answered = new HashSet<System.Windows.Forms.Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only this thread's windows: tests on other threads answer their own.
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                        .Where(f => f.Visible && f.Modal && !f.InvokeRequired && answered.Add(f)).ToList())
                    {
                        shown.Add(form.GetType().Name + "|" + form.Text);
                        if (form.AcceptButton is System.Windows.Forms.Button ok)
                            ok.PerformClick();
                        else
                            form.Close();
                    }
                };
                timer.Start();
                CallatorInGerman(() => { action(); return 0; });
            }
        }

        private static List<callator.lvPosition> CallatorPosition(string oz, string unit, string text)
        {
            return new List<callator.lvPosition> { new callator.lvPosition { oz = oz, unit = unit, ShortText = text } };
        }

        private static GeometrieManager.GeoConnectedCurve CallatorCurve(params double[] xy)
        {
            var curve = new GeometrieManager.GeoConnectedCurve();
            for (int i = 0; i + 3 < xy.Length; i += 2)
                curve.CurveList.Add(new GeometrieManager.GeoLine(xy[i], xy[i + 1], xy[i + 2], xy[i + 3]));
            return curve;
        }

        private static List<callator.pointNumber> CallatorPoints(params double[] xy)
        {
            var points = new List<callator.pointNumber>();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                points.Add(new callator.pointNumber { X = xy[i], Y = xy[i + 1], PointName = "P" + (i / 2 + 1) });
            return points;
        }

        /// <summary>
        /// The take-off as the program holds it: the DA11 module it installs, emptied, with a 10 x 4
        /// area and a 25 m line from the drawing.
        /// </summary>
        private static callator.exportD11 CallatorTwoItems(string lineOz)
        {
            callator.exportD11 export = callator.exportD11._Instance;
            export.ClearAllData();
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            export.addConnectedCurve2DAreaOr3DLine(CallatorCurve(0, 0, 10, 0, 10, 4, 0, 4, 0, 0), "B", new callator.GmObjectInfo("Planum", "", "Plan 1", "", ""),
                true, CallatorPosition("01.0020", "m2", "Planum"), CallatorPoints(0, 0, 10, 0, 10, 4, 0, 4), new List<callator.subtractArea>());
            export.addConnectedCurve2DAreaOr3DLine(CallatorCurve(0, 0, 25, 0), "B", new callator.GmObjectInfo("Bordstein", "", "Plan 1", "", ""),
                false, CallatorPosition(lineOz, "m", "Bord"), CallatorPoints(0, 0, 25, 0), new List<callator.subtractArea>());
            return export;
        }

        /// <summary>
        /// Job 2. The program's DA11 module and its configuration folder are process-wide, as in
        /// the SolviNo tests, so these run in their collection.
        /// </summary>
        [Collection("LocalApiDomain")]
        public class QuantityTakeOff
        {
            /// <summary>
            /// Job 2: the quantity take-off that the program installs as its DA11 module writes the REB
            /// file (DA11 lines) of an area and a line, the CSV list with their results and the PDF list
            /// on the configured template.
            /// </summary>
            [Fact]
            public void QuantityTakeOff_WritesDa11CsvAndPdfListOfTwoItems()
            {
                string dir = CallatorTempDir();
                callator.exportD11 export = CallatorTwoItems("01.0030");
                Assert.Same(export, solsaBex.InterfaceModuleDA11._Instance);
                var shown = new List<string>();

                string d11 = Path.Combine(dir, "Aufmass.d11");
                CallatorAnswerDialogs(shown, () => export.startExport(d11, "11PPPP", 1, false, false));
                string[] lines = File.ReadAllLines(d11);
                Assert.StartsWith("DA00", lines.First());
                Assert.StartsWith("DA99", lines.Last());
                Assert.Contains(lines, l => l.StartsWith("11010020") && l.Contains("X-Hochwer") && l.Contains("0010,000"));
                Assert.Contains(lines, l => l.StartsWith("11010030") && l.Contains("X-Hochwer") && l.Contains("0025,000"));

                string csv = Path.Combine(dir, "Aufmass.csv");
                CallatorAnswerDialogs(shown, () => export.startCSV_export(csv, ";"));
                Assert.Equal(new[]
                {
                    "01.0020;Planum;Fläche aus Planum;;40,00;;;;40;m2",
                    "01.0030;Bord;Länge aus Bordstein;25,00;;;;;25;m",
                }, File.ReadAllLines(csv, System.Text.Encoding.GetEncoding(1252)).Skip(1));

                // The PDF list reads its page template from the configuration folder that the
                // installation names in the registry; the template is made with the program's editor.
                string exe = Path.Combine(System.Windows.Forms.Application.StartupPath, "GARVOTOR-baustellenmanager.exe");
                bool copiedExe = !File.Exists(exe);
                if (copiedExe)
                    File.Copy(typeof(WelvaNix.Version).Assembly.Location, exe);
                string key = @"SOFTWARE\" + new talteVik.RegistryTool().regPathAeDifPlus + WelvaNix.Version._Instance._SetupVersionNumber;
                object configBefore;
                using (var reg = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key))
                {
                    configBefore = reg.GetValue(WelvaNix.Pfade.ConfigName);
                    reg.SetValue(WelvaNix.Pfade.ConfigName, Directory.CreateDirectory(Path.Combine(dir, "Konfiguration")).FullName);
                }
                try
                {
                    var empty = new Root.Reports.Report();
                    RalleVia.pdfTools.SetInstanceNull();
                    RalleVia.pdfTools._Instance.readTemplateFromFile(empty, new Root.Reports.FontDef(empty, Root.Reports.FontDef.StandardFont.Helvetica), RalleVia.garvotor_templateType.menge, out _, out _, out _);
                    var a4 = RalleVia.pdfTools._Instance._A4Page;
                    (a4._StartPrintSpace, a4._EndPrintSpace) = (40, 265.5);
                    a4._Template.addBox(0.5, 10, 10, 190, 277);
                    a4._Template.addText(4, "Mengenermittlung", 15, 20, "left", true);
                    Assert.True(RalleVia.pdfTools._Instance.saveTemplateToFile(WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\report_template_ml.xml", out _));
                    RalleVia.pdfTools.SetInstanceNull();

                    try
                    {
                        CallatorAnswerDialogs(shown, () => export.startPDFPrint("Firma", "Projekt"));
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        // The list is written first; this machine has no program to show PDFs.
                    }
                    string pdf = Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(false), "*.pdf");
                    Assert.True(PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount >= 1);
                }
                finally
                {
                    using (var reg = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key))
                    {
                        if (configBefore == null) reg.DeleteValue(WelvaNix.Pfade.ConfigName, false);
                        else reg.SetValue(WelvaNix.Pfade.ConfigName, configBefore);
                    }
                    if (copiedExe)
                        File.Delete(exe);
                }
                Assert.Equal(new[] { "frmStartpageNumber", "garvotorMessageBox", "frmCSVExport", "garvotorMessageBox", "xFrmPrintOptions" },
                    shown.Select(s => s.Split('|')[0]));
            }

            /// <summary>
            /// An OZ that does not fit the mask of the bill of quantities is reported and none of that
            /// item's lines are written.
            /// </summary>
            [Fact]
            public void QuantityTakeOff_ReportsOzThatDoesNotFitMask()
            {
                string d11 = Path.Combine(CallatorTempDir(), "Aufmass.d11");
                callator.exportD11 export = CallatorTwoItems("01.00300");
                var shown = new List<string>();

                CallatorAnswerDialogs(shown, () => export.startExport(d11, "11PPPP", 1, false, false));

                Assert.Contains("frmErrorMessg|Meldungsliste", shown);
                Assert.Contains(solvino.GARVOTOR_errorList._Instance._Errors, e => e.messg.Contains("OZ 01.00300 in Ebene 2 passt nicht zur OZ-Maske 11PPPP"));
                string[] lines = File.ReadAllLines(d11);
                Assert.Contains(lines, l => l.StartsWith("11010020"));
                Assert.DoesNotContain(lines, l => l.StartsWith("11") && l.Contains("Bordstein"));
            }
        }
    }
}
