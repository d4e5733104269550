using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of the main window: map import (OSM/WMS), BOQ code
    /// styles and the BIM coordinate system.
    /// </summary>
    public class lorsaTraMapObjectTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraMapObjectTests(lorsaTraStart start)
        {
            _start = start;
        }

        /// <summary>
        /// The ribbon's "BIM-Koordinaten": the values entered in its window are, after OK, the
        /// project's BIM coordinate system, which the CPIXML export's BIM offset reads.
        /// </summary>
        [Fact]
        public void BimCoordinates_Entered_AreTheExportOffset()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("BIM", true);
            Field<BarButtonItem>(lorsaTra.xRibbonBasisEbenenverwaltung._Instance, "BasisEbenenBIMKoordinaten").PerformClick();
            var form = Application.OpenForms.OfType<garvotorForm>().Last(f => Dialogs.All(f).OfType<lorsaTra.xCtrlBimCoordSys>().Any());
            Dialogs.Named<SpinEdit>(form, "spinEditX").Value = 512345.5m;
            Dialogs.Named<SpinEdit>(form, "spinEditY").Value = 5432100.25m;
            Dialogs.Named<SpinEdit>(form, "spinEditAngle").Value = 12.5m;
            Dialogs.Named<SimpleButton>(form, "butOK").PerformClick();

            Assert.False(form.Visible);
            var offset = new solsaBex.UntransformBIMCoordinates();
            Assert.Equal(512345.5, offset.X);
            Assert.Equal(5432100.25, offset.Y);
            Assert.Equal(12.5, offset.AngleGon);
        }
        /// <summary>
        /// Serves a 1x1 PNG for every request on a free port of this machine; the URLs asked
        /// for are collected.
        /// </summary>
        private static System.Net.HttpListener MapServer(System.Collections.Generic.List<string> requests, out string url)
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            url = "http://localhost:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
            AsyncCallback answer = null;
            answer = result =>
            {
                try
                {
                    var context = listener.EndGetContext(result);
                    listener.BeginGetContext(answer, null);
                    lock (requests) requests.Add(context.Request.Url.ToString());
                    context.Response.ContentType = "image/png";
                    context.Response.OutputStream.Write(png, 0, png.Length);
                    context.Response.Close();
                }
                catch (Exception) { }
            };
            listener.BeginGetContext(answer, null);
            return listener;
        }

        /// <summary>The map window answered: the layer name entered and OK clicked once.</summary>
        private static System.Collections.Generic.List<string> LoadMap(BarButtonItem button, string layerName)
        {
            return Dialogs.Answer(button.PerformClick, form =>
            {
                var ok = Dialogs.All(form).OfType<SimpleButton>().FirstOrDefault(b => b.Name == "butOK");
                if (ok == null) { form.Close(); return; }
                if (!ok.Enabled) return;
                Dialogs.Named<TextEdit>(form, "textEditName").Text = layerName;
                ok.PerformClick();
            });
        }

        /// <summary>
        /// The ribbon's "WMS-Karte" with the project's WMS service on this machine: the map of
        /// the screen area is asked for with the service's layers and the project's EPSG code,
        /// saved in the project folder and added as a bitmap layer of the entered name.
        /// </summary>
        [Fact]
        public void WmsMap_Loaded_IsBitmapLayerOfProject()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("WMS", true);
            _start.Call("loadProjectData");
            var requests = new System.Collections.Generic.List<string>();
            using (var server = MapServer(requests, out string url))
            {
                var info = WelvaNix.Projekt._Instance._Projektinformationen;
                info._ProjektBaustelleInformationen.EPSG = "25832";
                info._MapServiceWMS = new zendaZa.garvotor_wms.MapService { URL = url, Land = "Bayern", Layer = "by_dop20c" };
                var shown = LoadMap(Field<BarButtonItem>(lorsaTra.Basis.xRibbonBasisImportExport._Instance, "barButtonItemWMSKarte"), "Luftbild");

                Assert.Equal(new[] { "WMS-Hintergrundkarte: Bayern|" }, shown);
                var request = Assert.Single(requests);
                Assert.StartsWith(url + "/Bay/wms?service=WMS&version=1.3.0&layers=by_dop20c&format=image/png", request);
                Assert.Contains("&CRS=EPSG:25832&bbox=", request);
            }
            var layer = caltaBex.projectCadLayerTool._Instance.GetLayerEntryList().Last(l => l.Name == "WMS-Karte:Luftbild");
            Assert.Equal(caltaBex.projectCadLayerEntry.LayerSourceDef.BITMAP, layer.LayerSource);
            Assert.False(layer.IsSelectable);
            var image = (BralaVel.CAD_ImageContainer_Position)Assert.Single(layer.CadLayer.CADObjectList.Cast<object>());
            Assert.Equal(System.IO.Path.Combine(_start.Dir, "WMS", "Luftbild_WMSServer.garvotor"), image.FilePath);
            Assert.Equal(70, new System.IO.FileInfo(image.FilePath).Length);
        }
        /// <summary>
        /// The ribbon's "OSM-Karte" with an OSM service of the configured map services on this
        /// machine: the map of the screen area is asked for by its WGS84 corners (UTM zone 32
        /// project), saved in the project folder and added as a bitmap layer of the entered name.
        /// </summary>
        [Fact]
        public void OsmMap_Loaded_IsBitmapLayerOfProject()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("OSM", true);
            _start.Call("loadProjectData");
            var requests = new System.Collections.Generic.List<string>();
            string services = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "WMSServices.json";
            using (var server = MapServer(requests, out string url))
            {
                System.IO.File.WriteAllText(services, "[{\"URL\":\"" + url + "/wms\",\"Type\":0},{\"URL\":\"" + url + "/osm\",\"Type\":2}]");
                var site = WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
                site._CoordinateSystemEnum = WelvaNix.coordSystem.UTM_System;
                site._CoordinateStripe = 32;
                site.PredecimalNorth = 7;
                var shown = LoadMap(Field<BarButtonItem>(lorsaTra.Basis.xRibbonBasisImportExport._Instance, "barButtonItemOSMKarte"), "Stadtplan");
                System.IO.File.Delete(services);

                Assert.Equal(new[] { "OSM-Karte|" }, shown);
                Assert.Matches("^" + url + @"/osm\?bbox=-?\d+\.\d{7},-?\d+\.\d{7},-?\d+\.\d{7},-?\d+\.\d{7}&width=1000&height=\d+&format=jpg$", Assert.Single(requests));
                // with six digits before the decimal point the corners are taken as they stand
                site.PredecimalNorth = 6;
                System.IO.File.WriteAllText(services, "[{\"URL\":\"" + url + "/wms\",\"Type\":0},{\"URL\":\"" + url + "/osm\",\"Type\":2}]");
                LoadMap(Field<BarButtonItem>(lorsaTra.Basis.xRibbonBasisImportExport._Instance, "barButtonItemOSMKarte"), "Stadtplan6");
                System.IO.File.Delete(services);
                var bbox = requests[1].Split('=')[1].Split('&')[0].Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                Assert.True(bbox[0] < bbox[2] && bbox[1] < bbox[3], requests[1]);
            }
            var layer = caltaBex.projectCadLayerTool._Instance.GetLayerEntryList().Last(l => l.Name == "OSM-Karte:Stadtplan");
            Assert.Equal(caltaBex.projectCadLayerEntry.LayerSourceDef.BITMAP, layer.LayerSource);
            var image = (BralaVel.CAD_ImageContainer_Position)Assert.Single(layer.CadLayer.CADObjectList.Cast<object>());
            Assert.Equal(System.IO.Path.Combine(_start.Dir, "OSM", "Stadtplan_OSMServer.garvotor"), image.FilePath);
            Assert.True(System.IO.File.Exists(image.FilePath));
        }
        /// <summary>
        /// The ribbon's "Styles und Codes verbinden": the editor lists the positions of the bill
        /// of quantities by OZ; the GM style chosen in a row (as the row's style editor writes
        /// it) is the position's style, so the position is among those with assigned styles.
        /// </summary>
        [Fact]
        public void BoqCodeStyles_StyleChosenForCode_IsPositionStyle()
        {
            _start.Open("Codes", true);
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                lv.OZMask.Mask = "1122PPPP";
                var stufe = new sytaTec.PositionStufe { ValueOZ = "01.02.0010", Kurztext = "Pflaster", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m2") };
                Assert.Empty(lv.AddPosition(stufe));
                var style = ObreDex.StyleManagement._Instance.AddNewSurfaceStyle(ObreDex.FlaecheFuellung.Farbe, System.Drawing.Color.Gray, System.Drawing.Drawing2D.HatchStyle.Cross, "Pflaster grau");

                string[] rows = null;
                Dialogs.Answer(Field<BarButtonItem>(lorsaTra.xRibbonBasisEbenenverwaltung._Instance, "ButBoqStyleCode").PerformClick, form =>
                {
                    var editor = Dialogs.All(form).OfType<lorsaTra.xCtrlBoqCodeStyleConnection>().FirstOrDefault();
                    if (editor == null) { form.Close(); return; }
                    if (rows != null) return;
                    var grid = Dialogs.Named<DevExpress.XtraGrid.GridControl>(editor, "gridControlStyles");
                    var source = ((System.Collections.IEnumerable)grid.DataSource).Cast<veltaNia.garvotor_styleManagement.UserInterface.xctrlStyleAssigningGrid.StyleGridDataFormat>().ToList();
                    rows = source.Select(r => r.OZ + " " + r.ShortDescription).ToArray();
                    source.Single(r => r.OZ == "01.02.0010").Style = style;
                    // Clicked after this answer: the closing question it asks is answered on a later tick.
                    editor.BeginInvoke(new Action(Dialogs.Named<SimpleButton>(editor, "simpleButtonClose").PerformClick));
                });

                Assert.Equal(new[] { "01.02.0010 Pflaster" }, rows);
                Assert.Same(style, stufe.StyleLink.GetStyle());
                Assert.Equal(new[] { stufe }, lv.GetPositionsWithAssignedStyles());
            }
            finally { lv.Clear(); }
        }
    }
}

