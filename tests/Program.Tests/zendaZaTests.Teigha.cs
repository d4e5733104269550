using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Job 4, CAD part: DWG/DXF import, PDF-to-DWG and 3D-PDF run into the Teigha stand-in, whose
    /// SDK is not installed, and end the way the code ends a failed load.
    /// </summary>
    public partial class zendaZaTests
    {
        private static string TeighaTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zendaZaTeigha_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Runs the action and closes every message box it shows, returning "caption|text" of each.
        /// </summary>
        private static List<string> TeighaCloseMessageBoxes(Action action)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.OfType<DevExpress.XtraEditors.XtraMessageBoxForm>().Where(f => f.Visible && !f.InvokeRequired).ToList())
                    {
                        shown.Add(box.Text + "|" + box.Args.Text);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        [Fact]
        public void Teigha_DwgDxfImport_EndsAtSdkStartUp_FileNeitherOpenedNorDeleted()
        {
            string dir = TeighaTempDir();
            string path = Path.Combine(dir, "plan.dxf");
            File.WriteAllText(path, "0\nSECTION\n2\nENTITIES\n0\nLINE\n8\n0\n10\n0.0\n20\n0.0\n11\n10.0\n21\n5.0\n0\nENDSEC\n0\nEOF\n");

            // The program's import command: the window that would read the drawing is created
            // first, and its start-up of the SDK services fails.
            ixderen.LayerFunctions.baseModuleLayerTool._Instance.ImportDwg(false, path, true);

            Assert.False(telnoVex.FormMain.IsRunning);
            Assert.Null(telnoVex.FormMain.Get());
            Assert.Empty(Application.OpenForms.OfType<telnoVex.FormChild>());
            Assert.NotEqual(path, telnoVex.IF.Get().LoadedFileName);
            // Deleting after loading is asked for, but nothing was loaded.
            Assert.True(File.Exists(path));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Teigha_PdfToDwg_ReportsImportModuleNotLoaded_AndMissingPdf()
        {
            string dir = TeighaTempDir();
            if (caltaBex.projectManagermentInterface._Instance == null)
            {
                caltaBex.projectManagermentInterface.EstablishConnection();
            }
            var pm = caltaBex.projectManagermentInterface._Instance;

            string missing = Path.Combine(dir, "fehlt.pdf");
            Assert.False(pm.TryConvertPdfToDwg(missing, out string noDwg, out string errMissing));
            Assert.Null(noDwg);
            Assert.Equal("Keine PDF gefunden am '" + missing + "'!", errMissing);

            string pdf = Path.Combine(dir, "plan.pdf");
            File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n2 0 obj << /Type /Pages /Kids [] /Count 0 >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n");
            Assert.False(pm.TryConvertPdfToDwg(pdf, out string dwg, out string err));
            // The PDF import module of the SDK cannot be loaded, so the converter stays
            // uninitialised and no DWG is written.
            Assert.Equal("Dependacies are not initialized yet. Please initialize first", err);
            Assert.StartsWith(pdf + "_Ergebnis_", dwg);
            Assert.False(File.Exists(dwg));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Teigha_3dPdf_PrcExportReportsSdkError()
        {
            var tool = new prirozo.CpixmlExportTool(null);
            // The test host runs without an entry assembly, which PdfFile's constructor reads for
            // AppRoot (the program, an exe, always has one); the instance is made without it.
            FieldInfo pdfInstance = typeof(zendaZa.zalroliaPublish.PdfFile).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
            if (pdfInstance.GetValue(null) == null && Assembly.GetEntryAssembly() == null)
            {
                pdfInstance.SetValue(null, FormatterServices.GetUninitializedObject(typeof(zendaZa.zalroliaPublish.PdfFile)));
            }

            // The PRC file is the first step of the 3D-PDF; its error is shown and swallowed.
            List<string> shown = TeighaCloseMessageBoxes(() => zendaZa.zalroliaPublish.PrcFile._Instance.CreatePrcFile(tool));

            Assert.Equal(new[] { "Fehler|\nThe ODA Teigha SDK is not installed." }, shown);
            Assert.Throws<ArgumentNullException>(() => zendaZa.zalroliaPublish.PrcFile._Instance.CreatePrcFile(null));
        }
    }
}
