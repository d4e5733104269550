using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GeometrieManager;
using GraphicManager_TORBEDEX;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Job 5: the graphic manager draws a canvas to a bitmap, and the print preview pages an easyQP
    /// plot (PlotEasyQP). Job 7: EasyQpLauncher opens the preview of an .eqp file.
    /// </summary>
    public partial class zendaZaTests
    {
        private static string GmTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zendaZaGm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static int GmDarkPixels(Bitmap bmp)
        {
            int dark = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.R + c.G + c.B < 600) dark++;
                }
            return dark;
        }

        /// <summary>
        /// The tables of an easyQP data set as PlotEasyQP reads them: two stations with the horizon
        /// "GOK" of three points each.
        /// </summary>
        private static DataSet GmEasyQpData()
        {
            DataSet ds = new DataSet("EasyQP");
            DataTable h = ds.Tables.Add("Horizonte");
            h.Columns.Add("HorizonName");
            h.Rows.Add("GOK");
            DataTable st = ds.Tables.Add("tblStation");
            st.Columns.Add("stationsid"); st.Columns.Add("Stationsstation");
            st.Rows.Add("S1", "0+100"); st.Rows.Add("S2", "0+200");
            DataTable th = ds.Tables.Add("tblHorizont");
            th.Columns.Add("stationsid"); th.Columns.Add("HorizonID"); th.Columns.Add("HorTitle"); th.Columns.Add("HorColSet");
            th.Rows.Add("S1", "GOK", "GOK", "Blue"); th.Rows.Add("S2", "GOK", "GOK", "Blue");
            DataTable hd = ds.Tables.Add("tblHorDef");
            hd.Columns.Add("HorIdent"); hd.Columns.Add("HorTitle"); hd.Columns.Add("HorColSet");
            hd.Rows.Add("GOK", "GOK", "Black");
            DataTable sh = ds.Tables.Add("tblStationHor");
            sh.Columns.Add("horizonid"); sh.Columns.Add("Station"); sh.Columns.Add("X"); sh.Columns.Add("Y");
            sh.Rows.Add("GOK", "1", "-10", "100"); sh.Rows.Add("GOK", "2", "0", "102"); sh.Rows.Add("GOK", "3", "10", "101");
            DataTable pf = ds.Tables.Add("tblPosFom");
            pf.Columns.Add("PosOrdinal"); pf.Columns.Add("PosMeaning"); pf.Columns.Add("colorset"); pf.Columns.Add("brushset"); pf.Columns.Add("ColorOnly");
            return ds;
        }

        [Fact]
        public void GraphicManager_DrawsLinesPolylineTextAndTriangleToBitmap()
        {
            Bitmap bmp = new Bitmap(300, 200);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                GraphicManagerClass gm = new GraphicManagerClass();
                gm.Init(g);
                GraphicCanvas gc = gm.AddDC();
                gc.CurrentWidth = 2;
                gc.SetSizeCalculationOn();
                gc.GLAddLine(0, 0, 100, 50);
                GeoObjectPolyline pl = new GeoObjectPolyline();
                pl.AddPoint(0, 50); pl.AddPoint(50, 60); pl.AddPoint(100, 0);
                gc.GLAddPolyline(pl);
                gc.GLAddText(10, 10, 5, "Test");
                gc.GL.GLAddTriangle(20, 20, 60, 20, 40, 45, 0.5, true);
                gm.DrawAllData(g, true);
            }

            // y is drawn upwards from the lowest point (60 at the top edge), so the filled
            // triangle's centre (40, 28) lies at pixel (40, 32); nothing is drawn right of x = 100.
            Color inTriangle = bmp.GetPixel(40, 32);
            Assert.True(inTriangle.R + inTriangle.G + inTriangle.B < 300);
            Assert.True(GmDarkPixels(bmp) > 500);
            Assert.Equal(0, GmDarkPixels(bmp.Clone(new Rectangle(150, 0, 150, 200), bmp.PixelFormat)));
        }

        [Fact]
        public void GraphicManager_PrintPreviewPagesEasyQpPlot()
        {
            string dir = GmTempDir();
            // The preview keeps its print options in <path>/<project>/opt/<axis>.pdr.
            Directory.CreateDirectory(Path.Combine(dir, "Plan", "opt"));
            EQPPLT.PlotDataIF pd = new EQPPLT.PlotDataIF();
            pd.DataSetEQP = GmEasyQpData();
            pd.SurfaceData = new EQPPLT.EQPPLTData();
            pd.OptionProjectPath = dir;
            pd.PROPactProjectName = "Plan";
            pd.PROPactSelectedAxisName = "Achse 1";

            string title = null;
            int canvases = 0, dark = 0;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 1500 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    try
                    {
                        PrintPreviewForm preview = PrintPreviewForm._Instance;
                        // Without an installed printer the preview control reports so in a message box.
                        foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                            if (f != preview) f.Close();
                        Bitmap page = new Bitmap(800, 600);
                        using (Graphics g = Graphics.FromImage(page))
                        {
                            g.Clear(Color.White);
                            GraphicManagerClass gm = preview.GetGraphicManager();
                            // the scale 1:250 as the preview's scale box sets it
                            gm.MasstabValueX = 200;
                            gm.MasstabValueY = 200;
                            gm.Init(g);
                            preview.CallDrawPage(0, 0, false);
                            gm.DrawAllData(g, false);
                            canvases = gm.GetDCList().Count;
                        }
                        title = preview.Text;
                        dark = GmDarkPixels(page);
                        preview.Close();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        Application.OpenForms[0]?.Close();
                    }
                };
                timer.Start();
                pd.CallPlot();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(60000), "the preview did not close");

            Assert.Null(error);
            Assert.Equal("Vorschau Station 0+100", title);
            Assert.Equal(1, canvases);
            Assert.True(dark > 1000);
            Assert.True(File.Exists(Path.Combine(dir, "Plan", "opt", "Achse 1.pdr")));
        }

        private static Process GmStartLauncher(string file)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EasyQpLauncher.exe") + "\" \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            return Process.Start(psi);
        }

        [Fact]
        public void EasyQpLauncher_OpensPreviewOfEqpFile()
        {
            string dir = GmTempDir();
            string file = Path.Combine(dir, "Querprofile.eqp");
            GmEasyQpData().WriteXml(file, XmlWriteMode.WriteSchema);

            using (Process p = GmStartLauncher(file))
            {
                var err = p.StandardError.ReadToEndAsync();
                var output = p.StandardOutput.ReadToEndAsync();
                // The preview is a modal dialog: the launcher waits in it until it is closed.
                bool exited = p.WaitForExit(8000);
                if (!exited) p.Kill();
                p.WaitForExit();
                Assert.False(exited, err.Result);
                Assert.DoesNotContain("Exception", err.Result + output.Result);
            }
        }

        [Fact]
        public void EasyQpLauncher_MissingFileEndsWithFileNotFound()
        {
            string file = Path.Combine(GmTempDir(), "fehlt.eqp");
            using (Process p = GmStartLauncher(file))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                string err = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(30000));
                Assert.NotEqual(0, p.ExitCode);
                Assert.Contains("FileNotFoundException", err + output.Result);
            }
        }
    }
}
