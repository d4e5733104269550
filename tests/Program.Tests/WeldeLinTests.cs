using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using WeldeLin;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 006 WeldeLin (easyKM), run through the module's own classes as the ribbon calls them.
    /// </summary>
    [Collection("WeldeLin")]
    public partial class WeldeLinTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "weldelin_" + Guid.NewGuid().ToString("N"));
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly lorlaZa.graphicDataSourceModule currentModuleGraphic = lorlaZa.graphicDataSourceModule.CurrentGraphicDataSourceModule;

        public WeldeLinTests()
        {
            Directory.CreateDirectory(dir);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // The program's version (read once) comes from its executable beside the start.
            using (new Installation()) _ = WelvaNix.Version._Instance;
            // As the main window starts: message service, styles, project manager, base and CAD module,
            // then the sewer module in a new project.
            if (fennoNor.fenreNo.ImplementationContainer<global::fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<global::fenreNo.MessageInterface>.Instance.SetImplementationInstance(new global::fenreNo.MessageInterface());
            ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            if (caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentActiveDataView == null)
                new lorlaZa.graphicControl2D().InitLocalGraphicModule(caltaBex.projectManagermentInterface._Instance.GraphicConnection);
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject().CompleteProjectPath = Path.Combine(dir, "Plan.xml");
            callator.exportD11 da11 = callator.exportD11._Instance;
            if (kanalModuleInterface._Instance == null)
            {
                new kanalModuleInterface();
                kanalModuleInterface._Instance.IF_RegisterModule();
            }
            // The main window makes the started module current; the graphic's input goes to its views.
            caltaBex.projectManagermentInterface._Instance.UpdateModuleRuntimeState(kanalModuleInterface._Instance);
            global::WeldeLin.WeldeLin.Get().clearAllData(true);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            lorlaZa.graphicDataSourceModule.CurrentGraphicDataSourceModule = currentModuleGraphic;
            global::WeldeLin.WeldeLin.Get().clearAllData(true);
            Directory.Delete(dir, true);
        }

        internal static GarvotorSchacht Manhole(string number, double x, double bottom)
        {
            GarvotorSchacht manhole = new GarvotorSchacht();
            manhole.setGlobalOptions();
            manhole.Nummer = number;
            manhole.Schachtmitte.X = x;
            manhole.Schachtmitte.Y = 0;
            manhole.Schachtmitte.Z = bottom;
            manhole.GroundLevelOld = bottom + 2.5;
            Assert.True(global::WeldeLin.WeldeLin.Get().AddManhole(manhole, true));
            return manhole;
        }

        internal static GarvotorHaltung Pipe(GarvotorSchacht m1, GarvotorSchacht m2)
        {
            GarvotorHaltung pipe = new GarvotorHaltung { Manhole1 = m1, Manhole2 = m2, Nummer = m1.Nummer + "-" + m2.Nummer };
            pipe.Haltungsanfang.Z = m1.Schachtmitte.Z;
            pipe.Haltungsende.Z = m2.Schachtmitte.Z;
            Assert.True(global::WeldeLin.WeldeLin.Get().addPipe(pipe));
            return pipe;
        }

        /// <summary>
        /// A house connection added to the net at the pipe's station 10: from 99.9 at the pipe to
        /// 100.5 at its end 5 m off the pipe.
        /// </summary>
        internal static GarvotorHausanschluss Connector(GarvotorHaltung pipe)
        {
            GarvotorHausanschluss conn = global::WeldeLin.WeldeLin.Get().getNextNewConnector();
            conn.Haltung = pipe;
            GeometrieManager.GeoPoint at = pipe.GetCoordByStation(10);
            conn.PipeAxis3D.addOrUpdateConnectorPoint(new GeometrieManager.GeoPoint3D(at.X, at.Y, 99.9), 102);
            conn.Station = 10;
            conn.PipeAxis3D.addOrUpdateEndPoint(new GeometrieManager.GeoPoint3D(at.X, at.Y + 5, 100.5), 102, 100.5, 0, vertexType.elevation);
            global::WeldeLin.WeldeLin.Get().AddConnector(conn, false);
            return conn;
        }

        /// <summary>An installation whose configuration folder holds the list template.</summary>
        private Installation ListTemplate()
        {
            Installation installation = new Installation(Directory.CreateDirectory(Path.Combine(dir, "Konfiguration")).FullName);
            // A first read (no template yet) sets up the page the template is made on.
            RalleVia.pdfTools.SetInstanceNull();
            Root.Reports.Report empty = new Root.Reports.Report();
            RalleVia.pdfTools._Instance.readTemplateFromFile(empty, new Root.Reports.FontDef(empty, Root.Reports.FontDef.StandardFont.Helvetica), RalleVia.garvotor_templateType.menge, out _, out _, out _);
            RalleVia.pdfTools._Instance._A4Page._StartPrintSpace = 40;
            RalleVia.pdfTools._Instance._A4Page._EndPrintSpace = 265;
            Assert.True(RalleVia.pdfTools._Instance.saveTemplateToFile(WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\report_template_ml.xml", out string message), message);
            RalleVia.pdfTools.SetInstanceNull();
            return installation;
        }

        /// <summary>Runs the action and closes each window it shows; "caption|text" of each.</summary>
        private static System.Collections.Generic.List<string> CloseWindows(Action action) => Dialogs.Answer(action, modalOnly: false);

        /// <summary>
        /// A net of three manholes and two pipes has the lengths and gradients of its
        /// coordinates; saved with the project file and read back, the same net stands again.
        /// </summary>
        [Fact]
        public void SewerNet_SaveAndLoad_SameNet()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            net.ModuleOptions.InternalProjectTitle = "Kanal Süd";
            GarvotorSchacht s1 = Manhole("S1", 0, 100);
            GarvotorSchacht s2 = Manhole("S2", 50, 99.5);
            GarvotorSchacht s3 = Manhole("S3", 90, 99.3);
            GarvotorHaltung p1 = Pipe(s1, s2);
            GarvotorHaltung p2 = Pipe(s2, s3);
            Assert.Equal(50, p1.Haltungslaenge, 3);
            Assert.Equal(40, p2.Haltungslaenge, 3);
            Assert.Equal(10, p1.HaltungsGefaellePromille, 3);
            Assert.Equal(5, p2.HaltungsGefaellePromille, 3);

            string file = Path.Combine(dir, "netz.kdb");
            sewerDataTools.SaveProject(file);
            net.clearAllData(true);
            net.ModuleOptions.InternalProjectTitle = "";
            Assert.Empty(net.dictPipes);

            net.loadAllData(file);
            Assert.Equal("Kanal Süd", net.ModuleOptions.InternalProjectTitle);
            Assert.Equal(new[] { "S1", "S2", "S3" }, net.dictManholes.Keys.OrderBy(k => k));
            Assert.Equal(s2._ObjectID, net.dictManholes["S2"]._ObjectID);
            GarvotorHaltung loaded = net.dictPipes["S2-S3"];
            Assert.Same(net.dictManholes["S2"], loaded.Manhole1);
            Assert.Same(net.dictManholes["S3"], loaded.Manhole2);
            Assert.Equal(40, loaded.Haltungslaenge, 3);
            Assert.Equal(5, loaded.HaltungsGefaellePromille, 3);
        }

        /// <summary>
        /// A pipe split at a station gets a new manhole there, on the pipe's fall; both parts
        /// still fall towards the lower manhole.
        /// </summary>
        [Fact]
        public void SplitPipe_NewManholeAtStation()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("B1", 0, 100), Manhole("B2", 50, 99.5));
            Assert.True(pipe.SplitPipe(20, "B3", out string msg), msg);
            Assert.Equal(3, net.dictManholes.Count);
            // The station runs from the pipe's start at the manhole wall.
            Assert.Equal(20, net.dictManholes["B3"].Schachtmitte.X - pipe.Haltungsanfang.X, 3);
            Assert.Same(net.dictManholes["B3"], pipe.Manhole2);
            GarvotorHaltung second = net.dictPipes.Values.Single(p => p.Manhole1 == pipe.Manhole2);
            Assert.Equal("B2", second.Manhole2.Nummer);
            double bottom = net.dictManholes["B3"].Schachtmitte.Z;
            Assert.InRange(bottom, 99.5, 100);
            Assert.True(pipe.HaltungsGefaellePromille > 0 && second.HaltungsGefaellePromille > 0);
        }

        /// <summary>
        /// The quantity export writes the chosen reports of the net to PDF files, on the
        /// list template of the configuration folder.
        /// </summary>
        [Fact]
        public void QuantityExport_PipeLists_WrittenAsPdf()
        {
            using (ListTemplate())
            {
                global::WeldeLin.WeldeLin.Get().iniData(true);
                Pipe(Manhole("A1", 0, 100), Manhole("A2", 30, 99.7));
                kanalUserInterface ui = kanalUserInterface._Instance;
                ui.OpenViewer = false;
                var files = ui.startPDF_Print(false, false, false, true, false, false, false, false, false, false, false, true, false, false, true, false,
                    "14.12.2026", 1);
                Assert.Equal(2, files.Count);
                Assert.All(files, file => Assert.True(new FileInfo(file).Length > 0, file));
                files.ForEach(File.Delete);
            }
        }

        /// <summary>
        /// The pipe list of a net without pipes is still written, with its header page.
        /// </summary>
        [Fact]
        public void QuantityExport_PipeListOfEmptyNet_WrittenAsPdf()
        {
            using (ListTemplate())
            {
                global::WeldeLin.WeldeLin.Get().iniData(true);
                kanalUserInterface ui = kanalUserInterface._Instance;
                ui.OpenViewer = false;
                var files = ui.startPDF_Print(false, false, false, false, false, false, false, false, false, false, false, true, false, false, true, false,
                    "14.12.2026", 1);
                Assert.True(new FileInfo(Assert.Single(files)).Length > 0);
                files.ForEach(File.Delete);
            }
        }

        /// <summary>
        /// A house connection at station 10 of a pipe sits on the pipe there and runs 5 m
        /// off it; the next new connection gets the next number.
        /// </summary>
        [Fact]
        public void HouseConnection_AtPipeStation()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("H1", 0, 100), Manhole("H2", 50, 99.5));
            GarvotorHausanschluss conn = Connector(pipe);
            Assert.Same(conn, net.dictConnectors["1000"]);
            Assert.Equal(10 + pipe.Haltungsanfang.X, conn.ConnectingPoint.X, 3);
            conn.CalculateQuantities();
            Assert.Equal(5, conn.HaLaenge2D, 3);
            Assert.Equal("1001", net.getNextNewConnector().Nummer);
        }

        /// <summary>
        /// With positions at the objects, a road gully connection's water handling takes its own
        /// position number, not the excavation's.
        /// </summary>
        [Fact]
        public void HouseConnection_WaterHandlingOz_FromObject()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            bool atObjects = net.isPositionAtObjects;
            try
            {
                net.isPositionAtObjects = true;
                GarvotorHausanschluss conn = net.getNextNewConnector();
                conn.anschlussType = GarvotorHausanschluss.haTypeList.Strassenablauf;
                conn.setIndividualOZByType(conn.Nummer, isl_mengenTypen.Aushub, "01.01");
                conn.setIndividualOZByType(conn.Nummer, isl_mengenTypen.Wasserhaltung, "01.07");
                Assert.Equal("01.07", net.GetOZbyName("Wasserhaltung " + conn.anschlussType.ToString(), conn));
            }
            finally
            {
                net.isPositionAtObjects = atObjects;
            }
        }

        /// <summary>
        /// A trench extension typed with a decimal point counts as that many metres, also under
        /// a culture whose decimal separator is a comma.
        /// </summary>
        [Fact]
        public void HouseConnection_TrenchExtensionWithPoint()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("V1", 0, 100), Manhole("V2", 50, 99.5));
            GarvotorHausanschluss conn = Connector(pipe);
            conn.GrabenverlaengerungAnfFormel = "0.5";
            conn.CalculateQuantities();
            Assert.Equal(0.5, conn.GrabenverlaengerungAnfang, 3);
        }

        /// <summary>
        /// A house connection whose costs split at its very end is public all along: its whole
        /// 3D length is public and none is private.
        /// </summary>
        [Fact]
        public void HouseConnection_SplitAtEnd_AllLengthPublic()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("E1", 0, 100), Manhole("E2", 50, 99.5));
            GarvotorHausanschluss conn = Connector(pipe);
            conn.KostentraegerStation = 5;
            conn.CalculateQuantities();
            // 5 m off the pipe and 0.6 m up.
            Assert.Equal(Math.Sqrt(5 * 5 + 0.6 * 0.6), conn.Length3DPublic, 3);
            Assert.Equal(0, conn.Length3DPrivat, 3);
        }

        /// <summary>
        /// A manhole's depth runs from its cover down to its own outflow: the start of the pipe
        /// that leaves it, not that pipe's lower end at the next manhole.
        /// </summary>
        [Fact]
        public void ManholeDepth_ToOwnOutflow()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorSchacht top = Manhole("T1", 0, 100);
            Pipe(top, Manhole("T2", 30, 99.4));
            net.setLinkToPipes(false);
            top.StandardShaft.CenterCover.Z = 102.5;
            Assert.True(top.TryGetTotalDepth_Cover2OutflowOfChannelMeter(top.StandardShaft, out double depth, out _));
            Assert.Equal(2.5, depth, 3);
        }

        /// <summary>
        /// Raising a manhole's bottom moves the fixed start of its pipe by the same amount.
        /// </summary>
        [Fact]
        public void ManholeRaised_FixedPipeStartFollows()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorSchacht top = Manhole("R1", 0, 100);
            GarvotorHaltung pipe = Pipe(top, Manhole("R2", 40, 99.6));
            net.setLinkToPipes(false);
            pipe.IsStartElevFix = true;
            pipe.Haltungsanfang.Z = 100.3;
            top.Schachtmitte.Z = 100.5;
            top.RefreshOwnGeomAndConnectedObjects(100, false, false);
            Assert.Equal(100.8, pipe.Haltungsanfang.Z, 3);
        }

        /// <summary>
        /// Shoring stations entered for a pipe (as its shoring table does) each hold from their
        /// station on: a station behind the second entry reads the second entry's thickness.
        /// </summary>
        [Fact]
        public void Shoring_ThicknessOfTheStationRangeHolding()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("V1", 0, 100), Manhole("V2", 50, 99.5));
            pipe.ListOfShoring = new shoringList(pipe);
            pipe.ListOfShoring.addStation(new shoringObj("Verbau") { Station = 0, Thickness = 0.1 });
            pipe.ListOfShoring.addStation(new shoringObj("Verbau") { Station = 20, Thickness = 0.2 });
            Assert.Equal(0.1, pipe.getShoringThicknessAtStation(10), 3);
            Assert.Equal(0.2, pipe.getShoringThicknessAtStation(30), 3);
        }

        /// <summary>
        /// A pipe laid level through two kinks off the straight line: its 3D length from start
        /// to end runs over both kinks.
        /// </summary>
        [Fact]
        public void KinkedPipe_Length3DOverAllKinks()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("K1", 0, 100), Manhole("K2", 50, 100));
            pipe._PipeAxis.VertexList.Add(new pipeKink { X = 15, Y = 10, Z = 100 });
            pipe._PipeAxis.VertexList.Add(new pipeKink { X = 35, Y = 10, Z = 100 });
            Assert.True(pipe.CreatePipeGeom());
            pipe.reCalcStationOfKinks();
            GeometrieManager.GeoTool geo = GeometrieManager.GeoTool.Get();
            double along = geo.CoordDistance2D(pipe.Haltungsanfang.X, pipe.Haltungsanfang.Y, 15, 10) + 20
                + geo.CoordDistance2D(35, 10, pipe.Haltungsende.X, pipe.Haltungsende.Y);
            Assert.Equal(along, pipe.rohrLaenge3D(0, along), 3);
        }

        /// <summary>
        /// The quantities of a pipe between two manholes give an excavation volume of about
        /// length x trench width x depth; the single pipe's sheet is printed.
        /// </summary>
        [Fact]
        public void PipeQuantities_ExcavationVolume()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            kanalUserInterface ui = kanalUserInterface._Instance;
            ui.OpenViewer = false;
            ui.LocPipe = Pipe(Manhole("Q1", 0, 100), Manhole("Q2", 40, 99.6));
            using (ListTemplate())
            {
                Assert.Empty(CloseWindows(ui.ShowSinglePipeQuantities));
                string pdf = Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(false), "Haltung_Q1-Q2.pdf");
                Assert.True(File.Exists(pdf), pdf);
                File.Delete(pdf);
            }
            // 40 m x 1.10 m (EN 1610 width) x 2.50 m mean depth.
            Assert.Equal(110, ui.LocPipe.AushubObjekte.Single().CalcVolumes.Single().MainQuantity.MengeValue, 2);
            // The pipe's sum reads the same volume back from its value line.
            Assert.Equal(110, ui.LocPipe.RealExcavationVolume(QtoTypes.Aushub), 2);
        }

        /// <summary>
        /// The manholes are written to CSV, one row each with their bottom elevation; the net
        /// is written as CPIXML.
        /// </summary>
        [Fact]
        public void Export_ManholesCsvAndCpixml()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            Pipe(Manhole("E1", 0, 100), Manhole("E2", 30, 99.7));
            string csv = Path.Combine(dir, "schaechte.csv");
            Assert.True(net.writeManholesToExcel(csv, out string message), message);
            string[] lines = File.ReadAllLines(csv, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            Assert.Equal(3, lines.Length);
            Assert.Contains(";99,700;", lines.Single(l => l.StartsWith("E2;")));
            // The main window hands the graphic its user interface; the export ends with its message box.
            caltaBex.projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface = new lorlaZa.xctrlGraphicView2D.LocalGraphicWindowInterface2D { ViewWindow = new lorlaZa.xctrlGraphicView2D() };
            string cpi = Path.Combine(dir, "netz.cpixml");
            Assert.Single(CloseWindows(() => clsCPITools.ExportCPIXMLNet(cpi, Guid.Empty, new solsaBex.SimpleCPIXMLExportOptions(sytaTec.Leistungsverzeichnis.Instance.OZMask))));
            Assert.Contains("E2", File.ReadAllText(cpi));
        }

        /// <summary>
        /// The manhole order written for the concrete plant, read back as its offer, puts
        /// its base part into the manholes' standard shaft; an offer for another project is refused.
        /// </summary>
        [Fact]
        public void ManholeOrder_ExportedAndImported()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            Pipe(Manhole("F1", 0, 100), Manhole("F2", 30, 99.7));
            // The manhole editor sets the plant and the designs from 010's order templates.
            foreach (GarvotorSchacht m in net.dictManholes.Values)
            {
                m.ManholeSupplier = new CaldeDex.OrderTemplateSupplier(Guid.Empty, 1, "Betonwerk", "4711");
                m.BasePartDesign = new CaldeDex.OrderTemplateItem(Guid.Empty, "Standard", 1);
                m.ConnectingSystem = new CaldeDex.OrderTemplateItem(Guid.Empty, "Falz", 1);
            }
            net.setLinkToPipes(false);
            string file = Path.Combine(dir, "auftrag" + global::WeldeLin.FbsManholeOrder.SewereOrderTool.GetFileExtension(global::WeldeLin.FbsManholeOrder.FileTypes.CompanyToManufacturerPricingInquiry));
            var order = new global::WeldeLin.FbsManholeOrder.OrderDataAdditional(DateTime.Now, new solvino.CondensedAddress(), new solvino.CondensedAddress(), "auftrag",
                global::WeldeLin.FbsManholeOrder.FileTypes.CompanyToManufacturerPricingInquiry);
            string mssg = null;
            // The end manhole has no outlet: the export tells so and goes on.
            CloseWindows(() => Assert.True(global::WeldeLin.FbsManholeOrder.SewereOrderTool.ExportManholeOrder(net.AllNewManholes[0].ManholeSupplier, order, net.AllNewManholes.ToList(), true, file, out mssg), mssg));
            Assert.True(global::WeldeLin.FbsManholeOrder.ManholeOrderRoot.FromFile(file, out var root, out mssg), mssg);
            Assert.Equal(2, root.Order.OrderVersion.ManholeList.Count());
            net.dictManholes["F1"].StandardShaft.Parts.Clear();
            // An offer for another project is refused.
            string other = Path.Combine(dir, "fremd.json");
            File.WriteAllText(other, File.ReadAllText(file).Replace(root.Order.ProjectOfOrder.ProjectGuid, Guid.NewGuid().ToString()));
            Assert.True(global::WeldeLin.FbsManholeOrder.ManholeOrderRoot.FromFile(other, out var foreign, out mssg), mssg);
            Assert.Single(CloseWindows(() => Assert.False(global::WeldeLin.FbsManholeOrder.SewereOrderTool.ImportManholeOrder(foreign))));
            Assert.Empty(net.dictManholes["F1"].StandardShaft.Parts);
            Assert.True(global::WeldeLin.FbsManholeOrder.SewereOrderTool.ImportManholeOrder(root));
            Assert.NotEmpty(net.dictManholes["F1"].StandardShaft.Parts);
        }

        /// <summary>
        /// The sketches of the new manholes are printed to one PDF.
        /// </summary>
        [Fact]
        public void ManholeSketch_PrintedAsPdf()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            Pipe(Manhole("M1", 0, 100), Manhole("M2", 30, 99.7));
            kanalUserInterface ui = kanalUserInterface._Instance;
            ui.OpenViewer = false;
            using (ListTemplate())
            {
                Assert.Empty(CloseWindows(() => ui.StartManholeSketch(false)));
                string pdf = Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(false), "Schachtskizzen.pdf");
                Assert.True(new FileInfo(pdf).Length > 0, pdf);
                File.Delete(pdf);
            }
        }

        /// <summary>
        /// The billing criteria tool assigns a cost unit to the pipes only, when filtered on
        /// pipes.
        /// </summary>
        [Fact]
        public void BillingCriteria_CostUnitToPipes()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("K1", 0, 100), Manhole("K2", 30, 99.7));
            KMBillingCriteriaAssignmentTool tool = new KMBillingCriteriaAssignmentTool();
            tool.DefineFilterCondition(FilterObjectTypes.Haltung);
            var objects = tool.CreateData();
            Assert.Single(objects);
            Guid id = Guid.NewGuid();
            tool.AssignSelectedObjects(objects, id, solsaBex.BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger);
            tool.ApplyChanges(objects, solsaBex.BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger);
            Assert.Equal(id, pipe.KostentraegerID);
            Assert.NotEqual(id, pipe.Manhole1.KostentraegerID);
        }

        /// <summary>
        /// A quantity type switched off in the quantity filter is not taken off; the others
        /// still are.
        /// </summary>
        [Fact]
        public void QuantityFilter_SwitchedOffType_NotTakenOff()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            clsQuantityFilterTool.iniQuantityTypelist();
            try
            {
                clsQuantityFilterTool.getQuantityTypeList().OfType<standardExportTypeQT>().Single(t => t.myType == QtoTypes.Aushub).isExport = false;
                Assert.False(net.IsQuantityTakeOff("01.02.0010", QtoTypes.Aushub, Guid.Empty));
                Assert.True(net.IsQuantityTakeOff("01.02.0010", QtoTypes.Rohr, Guid.Empty));
            }
            finally
            {
                clsQuantityFilterTool.iniQuantityTypelist();
            }
        }

        /// <summary>
        /// DA11 check (TestPosOZ): a position row without OZ is reported under its name,
        /// one with an OZ is not. A soil row is found for the depths above its own.
        /// </summary>
        [Fact]
        public void DA11Check_PositionsWithoutOz_Reported()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            net.dtPositions.Rows[0]["OZ"] = "01.01.0010";
            net.sumErrorList.Clear();
            net.TestPosOZ();
            Assert.DoesNotContain(net.dtPositions.Rows[0][0].ToString(), net.sumErrorList.Keys);
            Assert.Contains(net.dtPositions.Rows[1][0].ToString(), net.sumErrorList.Keys);
            net.AddSoilPosition("01.02.0010", "", "01.02.0020", 2.0, "Boden");
            Assert.Equal("01.02.0020", net.GetSoilOZbyLevel(1.5, true, entwTypeList.Schmutzwasser, 0));
        }

        /// <summary>
        /// The ribbon's house connection DA11 export writes one DA11 file per connection
        /// (through 021's exportD11) in the project folder.
        /// </summary>
        [Fact]
        public void DA11Export_HouseConnection_FileWritten()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("H1", 0, 100), Manhole("H2", 50, 99.5));
            GarvotorHausanschluss conn = net.getNextNewConnector();
            conn.Haltung = pipe;
            conn.PipeAxis3D.addOrUpdateConnectorPoint(new GeometrieManager.GeoPoint3D(10, 0, 99.9), 102);
            conn.Station = 10;
            conn.PipeAxis3D.addOrUpdateEndPoint(new GeometrieManager.GeoPoint3D(10, 5, 100.5), 102, 100.5, 0, vertexType.elevation);
            net.AddConnector(conn, false);
            net.ModuleOptions.ProjectPath = Path.Combine(dir, "netz.kdb");
            sytaTec.Leistungsverzeichnis.Instance.OZMask.Mask = "11PPPP";
            // The filter dialog is confirmed; the folder and start page dialogs keep their presets.
            var shown = Dialogs.Answer(() => kanalUserInterface._Instance.AusgabeD11Hausanschl(), f =>
            {
                if (f is xFrmDa11Filter) ((DevExpress.XtraEditors.SimpleButton)typeof(xFrmDa11Filter).GetField("simpleButtonOK", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).PerformClick();
                else f.Close();
            }, false);
            sytaTec.Leistungsverzeichnis.Instance.OZMask.Mask = "";
            Assert.Contains(shown, t => t.StartsWith("Export DA11|In 1 "));
            // The code joins folder and name with a backslash.
            string file = dir + "\\1000.11l";
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.StartsWith("DA00", lines.First());
            Assert.StartsWith("DA99", lines.Last());
        }

        /// <summary>
        /// An ISYBAU file that is no XML is reported and creates no net.
        /// </summary>
        [Fact]
        public void IsybauImport_BrokenFile_Reported()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            string file = Path.Combine(dir, "kaputt.xml");
            File.WriteAllText(file, "<Identifikation><Bauwerksdaten>");
            bool ok = true;
            var shown = CloseWindows(() => ok = clsIsybauXML._Instance.TryCreateSewerFromIsybau(file, "", entwTypeList.Mischwasser, "", out _, out _, out _, out _, out _));
            Assert.False(ok);
            Assert.Equal(new[] { "Fehler|Fehler beim Laden des XML Dokuments." }, shown);
            Assert.Empty(global::WeldeLin.WeldeLin.Get().dictManholes);
        }

        /// <summary>
        /// The pipe types of the net are taken into the pipe table, also a width with a decimal
        /// comma: two equal pipes add one row, and a second pass adds none.
        /// </summary>
        [Fact]
        public void PipeTable_FractionalWidthTakenOnce()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            GarvotorSchacht middle = Manhole("T2", 40, 99.6);
            foreach (GarvotorHaltung pipe in new[] { Pipe(Manhole("T1", 0, 100), middle), Pipe(middle, Manhole("T3", 80, 99.2)) })
            {
                pipe.Breite = 250.5;
                pipe.Hoehe = 250.5;
            }
            int rows = global::WeldeLin.WeldeLin.Get().dtOptionsPipeList.Rows.Count;
            // The table's sort afterwards shows its own message, closed here.
            CloseWindows(() => Assert.True(kanalUserInterface._Instance.TryAddPipeTableByExistingPipes(false)));
            Assert.Equal(rows + 1, global::WeldeLin.WeldeLin.Get().dtOptionsPipeList.Rows.Count);
            CloseWindows(() => Assert.False(kanalUserInterface._Instance.TryAddPipeTableByExistingPipes(false)));
        }

        /// <summary>
        /// A user formula on a manhole is resolved with the manhole's own values, named by their
        /// variable names (here its pit width and outer diameter), and evaluated.
        /// </summary>
        [Fact]
        public void UserFormula_ResolvedWithManholeValues()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            GarvotorSchacht manhole = Manhole("F1", 0, 100);
            // Its volumes are built as the quantity take-off does, which defines its variables.
            manhole.Create3DVolumes();
            var formula = (GARVOTOR_UserFormula)manhole.FormulaManager.CreateUserFormula("Baugrubenbreite+Schachtaussendurchmesser");
            Assert.True(manhole.FormulaManager.TestFormula(formula, out string message), message);
            Assert.Equal(manhole.SchachtGrubenBreite + manhole.SchachtAussendurchmesser, formula.Result, 3);
        }

        /// <summary>
        /// An ISYBAU file whose manhole lies outside the project area (5 km and more from the net)
        /// is imported when the user answers yes to importing anyway.
        /// </summary>
        [Fact]
        public void IsybauImport_OutsideProjectArea_ImportedOnYes()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            Pipe(Manhole("N1", 0, 100), Manhole("N2", 40, 99.6));
            global::WeldeLin.WeldeLin.Get().DrawNet();
            Assert.True(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.TryGetExtends(out _));
            // The main window hands the graphic its user interface, which shows the import's progress.
            caltaBex.projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface = new lorlaZa.xctrlGraphicView2D.LocalGraphicWindowInterface2D { ViewWindow = new lorlaZa.xctrlGraphicView2D() };
            string file = Path.Combine(dir, "fern.xml");
            File.WriteAllText(file, "<Bauwerksdaten><Datensaetze>IF37</Datensaetze><Schachttabelle><Bauwerk><featureMember>"
                + "<AX_Bauwerksfunktion_Objekt>ACC</AX_Bauwerksfunktion_Objekt><bezeichnung>F1</bezeichnung>"
                + "<AG_Bauwerksfunktion_Knoten><istAusgezeichneterPunkt>Schacht</istAusgezeichneterPunkt><point/></AG_Bauwerksfunktion_Knoten>"
                + "<istGebaeudeteil><Geometrie><Punkt><KnotOberflaeche><ObjektId>SBD</ObjektId><Xwert>3500000</Xwert><Ywert>5500000</Ywert><Hoehe>98</Hoehe></KnotOberflaeche></Punkt></Geometrie></istGebaeudeteil>"
                + "<Haltungspunkt><Koordinatensystem>GK3</Koordinatensystem></Haltungspunkt>"
                + "</featureMember></Bauwerk></Schachttabelle></Bauwerksdaten>");
            // The project is in the file's coordinate system already.
            var site = WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
            var (system, stripe) = (site._CoordinateSystemEnum, site._CoordinateStripe);
            site.setCoordinateSystemAndStripe(WelvaNix.coordSystem.Gauss_Kruger_System, 33);
            bool ok = false;
            try
            {
                var shown = Dialogs.Answer(() => ok = clsIsybauXML._Instance.TryCreateSewerFromIsybau(file, "", entwTypeList.Mischwasser, "", out _, out _, out _, out _, out _),
                    f => f.DialogResult = System.Windows.Forms.DialogResult.Yes);
                Assert.Contains(shown, t => t.Contains("außerhalb des aktuellen Projektgebietes"));
            }
            finally { site.setCoordinateSystemAndStripe(system, stripe); }
            Assert.True(ok);
            Assert.Contains("F1", global::WeldeLin.WeldeLin.Get().dictManholes.Keys);
        }

        /// <summary>
        /// A sewer file that is no data set is refused when it is opened.
        /// </summary>
        [Fact]
        public void OpenProject_BrokenFile_Throws()
        {
            string file = Path.Combine(dir, "kaputt.kdb");
            File.WriteAllText(file, "<NewDataSet><WeldeLin>");
            Assert.ThrowsAny<Exception>(() => global::WeldeLin.WeldeLin.Get().openProject(file));
        }

        public partial class easyVL
        {
            /// <summary>
            /// Pipes created into a group that already exists, as the import puts each of its pipes
            /// into "EwgNormal", all land in that group.
            /// </summary>
            [Fact]
            public void SupplyPipes_CreatedIntoExistingGroup()
            {
                foreach (string name in new[] { "VL G1", "VL G2" })
                    brisaVia.Fachkonzept._Instance.CreatePipe(name, "", 1.2, "EwgNormal", new System.Collections.Generic.List<torvaRel.CommonDataNamedPoint> { new torvaRel.CommonDataNamedPoint(0, 0, 100), new torvaRel.CommonDataNamedPoint(30, 0, 100) });
                Assert.Equal("EwgNormal", brisaVia.SupplyPipes._Instance.GetPipeByName("VL G1").GroupName);
                Assert.Equal("EwgNormal", brisaVia.SupplyPipes._Instance.GetPipeByName("VL G2").GroupName);
            }
        }
    }
}
