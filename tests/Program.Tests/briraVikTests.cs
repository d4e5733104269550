using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using bridaVik;
using bridaVik.DataStructures;
using bridaVik.Contourlines;
using caltaBex;
using GeometrieManager;
using solsaBex;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 023 briraVik (easyDGM, easyGM, easyOD, easyBA), run through the module classes as
    /// the other parts and 012's ribbons call them.
    /// </summary>
    public partial class briraVikTests
    {
        /// <summary>
        /// Starts the project manager and the DGM module as the main window does (the module class
        /// registers itself as solsaBex.InterfaceModuleDGM), with the CAD module the project needs, and makes a new project.
        /// </summary>
        private static MasterProject NewProject()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
            {
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new TestMessages());
            }
            if (projectManagermentInterface._Instance == null) projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            // The base module's graphic is the standard one (the point-cloud viewer's tests put their own in its place).
            lorlaZa.graphicDataSource.StandardDataSourceModule = ixderen.baseModuleInterface._Instance.graphicConnection;
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            callator.exportD11._Instance.IF_CallDummyFunction();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            InterfaceModuleCAD.Instance.IF_RegisterModule();
            dgmModuleInterface._Instance.IF_CallDummyFunction();
            InterfaceModuleDGM._Instance.IF_RegisterModule();
            MasterProject project = projectManagermentInterface._Instance.CreateNewMasterproject();
            dgmModuleInterface._Instance.PerformRefreshAfterLoading();
            return project;
        }

        private static GeoExtents3D Square(double size, double z)
        {
            var ext = new GeoExtents3D();
            ext.ExtendByCoord(0, 0, z);
            ext.ExtendByCoord(size, size, z);
            return ext;
        }

        /// <summary>
        /// Two plane horizons created through the module interface (as 027 creates its
        /// terrain) stand in the module's list; the volume between them is 10 x 10 x 2 m.
        /// </summary>
        [Fact]
        public void Dgm_HorizonsFromModuleInterface_VolumeBetweenThem()
        {
            NewProject();
            Assert.Same(dgmModuleInterface._Instance, InterfaceModuleDGM._Instance);

            isl_interface_dgmHorizon ground = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Urgelände", "11", 0, 0, true);
            isl_interface_dgmHorizon planum = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 102), "Planum", "12", 0, 0, true);

            Assert.Equal(2, InterfaceModuleDGM._Instance.IF_GetHorizonList().Count);
            Assert.Same(planum, InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer("12"));
            Assert.Equal(13, InterfaceModuleDGM._Instance.IF_GetNextKZ());
            Assert.Equal(100.0, ((dgmHorizon)ground).InternalPropertyData.Area2D, 3);

            var volume = (zalroRia.VolumeObject3D)InterfaceModuleDGM._Instance.IF_createVolume(ground, planum, "Auftrag", true);
            Assert.Equal(200.0, Math.Abs(volume._Container.CalculateVolume()), 2);
        }

        /// <summary>
        /// An inclined plane rises by tan(10°) per metre in its direction.
        /// </summary>
        [Fact]
        public void Dgm_InclinedHorizon_HeightFollowsSlope()
        {
            NewProject();
            isl_interface_dgmHorizon slope = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 50), "Hang", "21", 10, 0, false);

            Assert.Empty(InterfaceModuleDGM._Instance.IF_GetHorizonList());
            Assert.True(slope.IF_GetZCoordOnPoint(new GeoPoint3D(8, 5, 0), out double z));
            Assert.Equal(50 + 3 * Math.Tan(10 * Math.PI / 180), z, 3);
        }

        /// <summary>
        /// A REB file with DA45 points and DA58 triangles becomes one horizon per Kennziffer
        /// with the file's heights (the main program runs in en-US).
        /// </summary>
        [Fact]
        public void Dgm_RebImport_Da45PointsAndDa58Triangles()
        {
            NewProject();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            string dir = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "gelaende.reb");
            Func<string, string, string, string, string> da45 = (n, x, y, z) => "45" + n.PadLeft(7) + x.PadLeft(11) + y.PadLeft(10) + z.PadLeft(10);
            Func<int, string, string, string, string> da58 = (sa, a, b, c) => "58     31       " + sa.ToString().PadLeft(4) + "   " + a.PadLeft(7) + "   " + b.PadLeft(7) + "   " + c.PadLeft(7);
            File.WriteAllLines(file, new[]
            {
                da45("1", "0", "0", "100000"), da45("2", "10000", "0", "100000"),
                da45("3", "10000", "10000", "102000"), da45("4", "0", "10000", "102000"),
                da58(1, "1", "2", "3"), da58(2, "1", "3", "4"),
            });

            var import = new dgmImportREB();
            Assert.True(import.PerformWithFile(file));
            dgmHorizon read = import.ListOfImportedHorizons.Single();
            Assert.Equal("31", read.InternalPropertyData.Kennziffer);
            Assert.Equal(2, read.GetPropertyTriangleCount());
            Assert.True(read.IF_GetZCoordOnPoint(new GeoPoint3D(5, 5, 0), out double z));
            Assert.Equal(101.0, z, 3);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Contour lines every 0.5 m on a plane rising 2 m over 10 m; the 101 m line runs
        /// across the middle and goes into a line group.
        /// </summary>
        [Fact]
        public void Dgm_ContourLines_EveryHalfMetre()
        {
            MasterProject project = NewProject();
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 101), "Gelände", "41", Math.Atan(0.2) * 180 / Math.PI, 90, true);

            List<garvotorContourLine> contours = TC_dgmContourLines.createContourLines(dgm, 0.5);
            List<double> levels = contours.Select(c => Math.Round(c.getElevation(), 3)).ToList();
            Assert.Subset(new HashSet<double>(levels), new HashSet<double> { 100.5, 101.0, 101.5 });
            garvotorContourLine middle = contours.Single(c => Math.Abs(c.getElevation() - 101.0) < 1e-6);
            Assert.All(middle.Contours.SelectMany(l => l.PL), p => Assert.Equal(5.0, p.Y, 3));

            var group = project.LineSource.GetOrCreateLineGroupByName("Höhenlinien");
            TC_dgmContourLines.addToLineGroup(group, new List<garvotorContourLine> { middle });
            Assert.Equal(101.0, group.LineList.Single().VertexList.First().Z, 3);
        }

        /// <summary>
        /// A horizon from 3D polylines (as line groups and LandXML break lines become one):
        /// the first polyline is the border, a ridge inside is kept as break line.
        /// </summary>
        [Fact]
        public void Dgm_HorizonFromBorderAndBreakline()
        {
            NewProject();
            var border = new GeoObjectPolyline3D();
            border.AddPoint(0, 0, 100); border.AddPoint(10, 0, 100); border.AddPoint(10, 10, 100); border.AddPoint(0, 10, 100);
            border.Close();
            var ridge = new GeoObjectPolyline3D();
            ridge.AddPoint(2, 5, 103); ridge.AddPoint(8, 5, 103);

            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Damm", new List<GeoObjectPolyline3D> { border, ridge }, true, true);

            Assert.Same(dgm, InterfaceModuleDGM._Instance.IF_GetHorizonList().Single());
            Assert.Equal(100.0, dgm.InternalPropertyData.Area2D, 3);
            Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(5, 5, 0), out double z));
            Assert.Equal(103.0, z, 3);
            Assert.False(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(12, 5, 0), out z));
        }

        /// <summary>
        /// An area, a line and a point symbol created through the GM module interface (as
        /// the other modules create GM objects) stand in the module's object list with their sizes.
        /// The module's DA11 export (as the quantity export calls each module) takes the
        /// area with its size, which its display text shows.
        /// </summary>
        [Fact]
        public void Gm_CreateAreaThroughModuleInterface_Da11Export()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"))).FullName;
            using var installation = new Installation(dir);
            // The module's own UI class, without 012's dialogs (no position is asked for).
            NewGmProject();
            var outline = new GeoObjectPolyline3D();
            outline.AddPoint(0, 0, 100); outline.AddPoint(8, 0, 100); outline.AddPoint(8, 5, 100); outline.AddPoint(0, 5, 100);

            calvaTec.DataStructures.gmObjectArea area = calvaTec.gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", "");
            var kerb = new GeoObjectPolyline3D();
            kerb.AddPoint(0, 0, 100); kerb.AddPoint(8, 0, 100); kerb.AddPoint(8, 5, 100);
            calvaTec.DataStructures.gmObjectLine line = calvaTec.gmModuleInterface._Instance.IF_CreateLine(kerb, "Bord", "");
            calvaTec.DataStructures.gmObjectPointsymbol symbol = calvaTec.gmModuleInterface._Instance.IF_CreatePointSymbol(4, 2, 100, "Baum", "", "Standard", "Baum");

            Assert.Equal(new object[] { area, line, symbol }, calvaTec.gmModuleInterface._Instance.GetCompleteObjectList(false));
            Assert.Equal(40.0, area.CalculatedArea, 3);
            Assert.Equal(13.0, line.CalculatedLength, 3);
            Assert.Equal(4.0, symbol.InsertPoint.X, 3);

            Assert.True(calvaTec.gmModuleInterface._Instance.PerformHasDataForExportDA11());
            Assert.True(calvaTec.gmModuleInterface._Instance.PerformDA11_Export());
            var record = callator.exportD11._Instance._ListOfObj.OfType<callator.areaOrLine>().Single();
            Assert.Equal(40.0, record.getTotalAreaWithSubstract(), 3);
            Assert.Equal("fl≈40,000 m² ", record.createFormatedValueString());
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// An easyOD surface defined as the ribbon defines it, with four points,
        /// computed to its terrain model, exported as REB and CSV, then saved and loaded.
        /// </summary>
        [Fact]
        public void Od_SurfaceDefinedComputed_RebExport_SaveLoad()
        {
            NewProject();
            new LanbeTec.SurfaceModuleInterface().IF_RegisterModule();
            TorlaVia.TorlaViaCLS ism = TorlaVia.Fachkonzept._Instance.ism;
            Assert.True(TorlaVia.Fachkonzept._Instance.SurfaceDefinition(false, "Platz", "51", LanbeTec.GARVOTOR_Surface.SurfaceType.Standard, null, "", "", 0, 0, 0, 0, false, null));
            // As the point panel enters them: the first point absolute, each further one relative to
            // an earlier point in position and height.
            var first = new LanbeTec.GARVOTOR_SurfacePoint { _PointName = "1", _PositionX = 0, _PositionY = 0, _PositionZ = 100 };
            Assert.True(ism.addPointToSurface(first));
            Func<string, LanbeTec.GARVOTOR_SurfacePoint, double, double, double, LanbeTec.GARVOTOR_SurfacePoint> relativePoint = (name, reference, dx, dy, dz) =>
            {
                var p = new LanbeTec.GARVOTOR_SurfacePoint { _PointName = name, _LageTyp = LanbeTec.GARVOTOR_SurfacePoint.positionType.relativ, _RefPointPosition1 = reference,
                    _PositionOffsetX = dx, _PositionOffsetY = dy, _HoehenTyp = LanbeTec.GARVOTOR_SurfacePoint.elevationType.relativ, _RefPointElevation1 = reference, _ElevationOffset = dz };
                p.setAllRefpointsElevAsChilds();
                p.setAllRefpointsPosAsChilds();
                Assert.True(ism.addPointToSurface(p));
                return p;
            };
            relativePoint("2", first, 10, 0, 0);
            var third = relativePoint("3", first, 0, 10, 2);
            var relative = relativePoint("4", third, 10, 0, 2);

            TorlaVia.Fachkonzept._Instance.actualiseControl();
            TorlaVia.Fachkonzept._Instance.calcDGM();

            Assert.Equal(10.0, relative._PositionX, 3);
            Assert.Equal(104.0, relative._PositionZ, 3);
            dgmHorizon dgm = ism._ActSurface.GetDGM();
            Assert.Equal(2, dgm.GetPropertyTriangleCount());
            string dir = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ism._ActSurface.writeREB_File(Path.Combine(dir, "platz.reb"));
            // The surface's REB file: its points with heights in millimetres, its triangles under
            // the surface's Kennziffer.
            string[] reb = File.ReadAllLines(Path.Combine(dir, "platz.reb"));
            Assert.Contains(reb, l => l.EndsWith("      4      10000     10000    104000"));
            Assert.Equal(2, reb.Count(l => l.StartsWith("P$D     51")));
            // The CSV export as the ribbon calls it: name;x;y;z per point, in the program's numbers.
            ChooseFileInDialogs(Path.Combine(dir, "platz.csv"), TorlaVia.Fachkonzept._Instance.exportCSV);
            Assert.Contains("3;0;10;102", File.ReadAllLines(Path.Combine(dir, "platz.csv")));

            string file = Path.Combine(dir, "Oberflaechen.xml");
            TorlaVia.Fachkonzept._Instance.SaveProject(file);
            ism.deleteSurface(ism._ActSurface);
            TorlaVia.Fachkonzept._Instance.LoadProject(file);
            Assert.Equal("51", ism._ActSurface.KzREB);
            // The loaded points are computed again from their references.
            ism._ActSurface._SurfacePointList["3"]._ElevationOffset = 3;
            TorlaVia.Fachkonzept._Instance.actualiseControl();
            Assert.Equal(105.0, ism._ActSurface._SurfacePointList["4"]._PositionZ, 3);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The OKSTRA export of the current horizon (as the ribbon calls it) builds the
        /// terrain model with its points through 003's wrapper and ends at the OKLABI stand-in,
        /// which writes no CTE format.
        /// </summary>
        [Fact]
        public void Dgm_OkstraExport_BuildsModelAndEndsAtStandIn()
        {
            NewProject();
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Urgelaende", "11", 0, 0, true);
            new dgmModuleUI().EstablishConnection();
            dgmModuleUI._Instance.CurrentHorizon = dgm;

            var error = Assert.Throws<Oklabi.OklabiFehler>(() => dgmModuleUI._Instance.ExportOkstra());

            Assert.Equal("Das Format CTE ist im Ersatz fuer OKLABI nicht enthalten.", error.Message);
            var kinds = new List<string>();
            Oklabi_NET.Enumerator e = Okstra.OKSTRA.Instance.Bestand.GibEnumerator();
            while (e.MoveNext()) kinds.Add(((Oklabi_NET.Fachobjekt)e.Current).GibObjektart().GibName());
            // One model object and one object a triangle, with their corner points.
            Assert.Equal(1, kinds.Count(k => k == "DGM"));
            Assert.Equal(dgm.GetPropertyTriangleCount(), kinds.Count(k => k == "Dreieck"));
            Assert.Contains("allgemeines_Punktobjekt", kinds);
        }

        /// <summary>
        /// The Topcon export of the shown horizons through 013's stand-in, read back by
        /// the Topcon import as a new horizon with the same surface; the file dialogs get the file.
        /// </summary>
        [Fact]
        public void Dgm_TopconExportImport_SameSurface()
        {
            NewProject();
            InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Urgelaende", "11", 0, 0, true);
            new dgmModuleUI().EstablishConnection();
            string file = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N") + ".tin");

            ChooseFileInDialogs(file, () => dgmModuleUI._Instance.PerformExportTopcon());
            ChooseFileInDialogs(file, () => dgmModuleUI._Instance.PerformImportTopcon());

            dgmHorizon read = dgmModuleInterface._Instance.GetHorizonList().Last();
            Assert.Equal("Urgelaende", read.InternalPropertyData.Name);
            Assert.Equal(2, read.GetPropertyTriangleCount());
            Assert.True(read.IF_GetZCoordOnPoint(new GeoPoint3D(7, 3, 0), out double z));
            Assert.Equal(100.0, z, 3);
            File.Delete(file);
        }

        /// <summary>
        /// Runs the action with the graphic user interface that the main window hands the project's
        /// graphic (where progress is shown).
        /// </summary>
        private static void WithGraphicWindow(Action action)
        {
            var graphic = projectManagermentInterface._Instance.GraphicConnection;
            graphic.GraphicToUserInterface = new lorlaZa.xctrlGraphicView2D.LocalGraphicWindowInterface2D { ViewWindow = new lorlaZa.xctrlGraphicView2D() };
            try { action(); }
            finally { graphic.GraphicToUserInterface = null; }
        }

        /// <summary>Runs the action and enters the file into each file dialog it opens.</summary>
        private static void ChooseFileInDialogs(string file, Action action) => Dialogs.Answer(action, Dialogs.EnterFile(file));

        /// <summary>
        /// The REB export of the current horizon as the ribbon calls it (file dialog, the
        /// questions after it answered no) writes the horizon's triangles.
        /// </summary>
        [Fact]
        public void Dgm_RebExportWithFileDialog_TrianglesWritten()
        {
            NewProject();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Hang", "31", 10, 0, true);
            new dgmModuleUI().EstablishConnection();
            dgmModuleUI._Instance.CurrentHorizon = dgm;
            string file = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N") + ".REB");

            ChooseFileInDialogs(file, () => dgmModuleUI._Instance.PerformExportREB());

            // Its triangles under the horizon's Kennziffer, one record each.
            Assert.Equal(dgm.GetPropertyTriangleCount(), File.ReadAllLines(file).Count(l => l.StartsWith("P$D     31")));
            File.Delete(file);
        }

        /// <summary>
        /// The LandXML export of the current horizon, read back by the LandXML import
        /// (both through their file dialogs) as a new horizon with the same surface.
        /// </summary>
        [Fact]
        public void Dgm_LandXmlExportImport_SameSurface()
        {
            NewProject();
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Hang", "31", 10, 0, true);
            new dgmModuleUI().EstablishConnection();
            dgmModuleUI._Instance.CurrentHorizon = dgm;
            string file = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N") + ".xml");

            ChooseFileInDialogs(file, () => dgmModuleUI._Instance.PerformExportLandXML(false));
            WithGraphicWindow(() => ChooseFileInDialogs(file, () => dgmModuleUI._Instance.PerformImportLandXML()));

            dgmHorizon read = dgmModuleInterface._Instance.GetHorizonList().Last();
            Assert.NotSame(dgm, read);
            Assert.Equal("31", read.InternalPropertyData.Kennziffer);
            Assert.Equal(dgm.GetPropertyTriangleCount(), read.GetPropertyTriangleCount());
            Assert.True(read.IF_GetZCoordOnPoint(new GeoPoint3D(8, 5, 0), out double z));
            Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(8, 5, 0), out double expected));
            Assert.Equal(expected, z, 3);
            File.Delete(file);
        }

        /// <summary>
        /// The DWG export of the current horizon runs through the export dialog (answered
        /// "export directly") into the export tool, whose new drawing ends at the Teigha stand-in.
        /// </summary>
        [Fact]
        public void Dgm_DwgExport_ThroughDialog_EndsAtTeighaStandIn()
        {
            NewProject();
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Urgelaende", "11", 0, 0, true);
            new dgmModuleUI().EstablishConnection();
            dgmModuleUI._Instance.CurrentHorizon = dgm;
            Teigha.Runtime.Exception error = null;

            List<string> shown = Dialogs.Answer(() => error = Assert.Throws<Teigha.Runtime.Exception>(() => dgmModuleUI._Instance.ExportSingleHorizonToDWG()),
                f => { if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.Close(); });

            Assert.Equal(new[] { "DWG/DXF Export|" }, shown);
            Assert.True(telnoVex.ToolExport.Get().PerformExport);
            Assert.Equal("The ODA Teigha SDK is not installed.", error.Message);
            Assert.False(telnoVex.FormMain.IsRunning);
        }

        /// <summary>
        /// The direct DWG/DXF import of a CAD drawing as the ribbon calls it (file dialog)
        /// ends where the Teigha stand-in's runtime services start; no horizon is made.
        /// </summary>
        [Fact]
        public void Dgm_CadImport_EndsAtTeighaStandIn()
        {
            NewProject();
            new dgmModuleUI().EstablishConnection();
            string file = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N") + ".dxf");
            File.WriteAllText(file, "0\nSECTION\n2\nENTITIES\n0\n3DFACE\n8\nDGM\n10\n0\n20\n0\n30\n100\n11\n10\n21\n0\n31\n100\n12\n0\n22\n10\n32\n100\n13\n0\n23\n10\n33\n100\n0\nENDSEC\n0\nEOF\n");

            var error = Assert.Throws<Teigha.Runtime.Exception>(() => WithGraphicWindow(() => ChooseFileInDialogs(file, () => dgmModuleUI._Instance.PerformImportDirectDWGDXF())));

            Assert.Equal("The ODA Teigha SDK is not installed.", error.Message);
            Assert.Empty(dgmModuleInterface._Instance.GetHorizonList());
            File.Delete(file);
        }

        /// <summary>
        /// The report of a cut (as the cut ends with it) prints the volume list
        /// (ToolPrintVolumeList) to a PDF in the report folder beside the project.
        /// </summary>
        [Fact]
        public void Dgm_CutReport_VolumeListPrintedToPdf()
        {
            NewProject();
            var ground = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Gelaende", "11", 0, 0, true);
            var planum = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 102), "Planum", "12", 0, 0, true);
            // The cut's result: the fill lies between planum (lid) and ground (pot), nothing is cut.
            var cut = new dgmCutDefinition { HorizonOne = ground, HorizonTwo = planum, SeparateHorizonAuftragDeckel = planum, SeparateHorizonAuftragTopf = ground,
                SeparateHorizonAbtragDeckel = new dgmHorizon(), SeparateHorizonAbtragTopf = new dgmHorizon() };
            var report = new briraVik.bridaVik.FunctionQuantitativeDetermination.ReportToolQuantitativeDetermination();
            report.SetData(cut.GetDirectoryName(), cut);
            string pdf = WithVolumeListTemplate(report.PerformReportCreation, out List<string> shown);

            Assert.Empty(shown);
            // The volumes are counted from the lowest height of the cut's horizons.
            Assert.Equal(100.0, briraVik.bridaVik.FunctionQuantitativeDetermination.ToolPrintVolumeList.GlobaleValueMINZ, 3);
            Assert.Equal(1, PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
            File.Delete(pdf);
        }

        /// <summary>
        /// Runs the action with the volume list's page template in the installation's configuration
        /// folder (made with the program's template editor), answering the windows it shows, and
        /// returns the volume list's PDF.
        /// </summary>
        private static string WithVolumeListTemplate(Action action, out List<string> shown)
        {
            string dir = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"));
            string pdf;
            using (new Installation(Directory.CreateDirectory(dir).FullName))
            {
                var empty = new Root.Reports.Report();
                RalleVia.pdfTools.SetInstanceNull();
                RalleVia.pdfTools._Instance.readTemplateFromFile(empty, new Root.Reports.FontDef(empty, Root.Reports.FontDef.StandardFont.Helvetica), RalleVia.garvotor_templateType.menge, out _, out _, out _);
                Assert.True(RalleVia.pdfTools._Instance.saveTemplateToFile(WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\report_template_ml.xml", out _));
                RalleVia.pdfTools.SetInstanceNull();
                // The finished PDF is then opened with the system's viewer (none on a test machine).
                shown = Dialogs.Answer(() => { try { action(); } catch (System.ComponentModel.Win32Exception) { } });
                // The new project has no folder yet: the report's relative path goes into the documents folder.
                pdf = Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(false), ixritec.ReportManagementTool._Instance.GetCompleteDocumentPath("Mengenermittlung"));
            }
            Directory.Delete(dir, true);
            return pdf;
        }

        /// <summary>
        /// An excavation pit created from another module (as the building module calls it):
        /// the outline in the terrain gets its slopes and the pit's terrain models.
        /// </summary>
        [Fact]
        public void Ba_PitCreatedByExternalCall()
        {
            NewProject();
            GeoExtents3D wide = Square(25, 100);
            wide.ExtendByCoord(-5, -5, 100);
            var ground = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(wide, "Gelaende", "11", 0, 0, true);
            new dgmModuleUI().EstablishConnection();
            new Baugrube.bgModuleInterface().IF_RegisterModule();
            // As the main window and the easyBA ribbon connect them.
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance = new lorsaTra.Basis.BaseModuleLineEditUI();
            Baugrube.bgModuleInterface._Instance.LoadRootNode();
            var outline = new torvaRel.CommonDataNamedLine();
            outline.AddPoint(6, 6, 98, 0); outline.AddPoint(14, 6, 98, 0); outline.AddPoint(14, 14, 98, 0); outline.AddPoint(6, 14, 98, 0);
            outline.Close();
            // The project's graphic has a view (the line tools draw into it); its window is not shown.
            var view = new lorlaZa.graphicControl2D();
            view.CreateInternalControl();
            view.InitControlWithExternalDataSource(projectManagermentInterface._Instance.GraphicConnection);
            projectManagermentInterface._Instance.GraphicConnection.AddDataView(view.GetDataView(), true, true);

            List<string> shown = null;
            WithGraphicWindow(() => shown = Dialogs.Answer(() => InterfaceModuleBG._Instance.IF_CreateBGObjektExternalCall("21", outline, ground, 98, "Grube", standardneigung: 45, breiteArbeitsbereich: 0.5)));

            Assert.Empty(shown);
            Baugrube.Data.BG pit = Baugrube.Data._Instance.listOfBG.Single();
            Assert.Equal("Grube", pit.Name);
            // One polygon of four sides, with its working area and its slope around it.
            Assert.Equal(new[] { "Polygon 1:4:2" }, pit.PolygonList.Select(p => p.Name + ":" + p.SegmentList.Count + ":" + p.ExtendedPolyLinesList.Count));
            // The pit's terrain model follows the pit's Kennziffer, with the pit's bottom inside the outline.
            dgmHorizon cut = dgmModuleInterface._Instance.GetHorizonList().Last();
            Assert.Equal("Baugrube:22:Abtrag", cut.InternalPropertyData.Name + ":" + cut.InternalPropertyData.Kennziffer + ":" + cut.InternalPropertyData.HorizonCalculationType);
            Assert.True(cut.IF_GetZCoordOnPoint(new GeoPoint3D(10, 10, 0), out double bottom));
            Assert.Equal(98.0, bottom, 3);
            // Beyond the working area (0.5 m) the slope of 45° rises to the terrain.
            Assert.True(cut.IF_GetZCoordOnPoint(new GeoPoint3D(4, 10, 0), out double slope));
            Assert.Equal(99.5, slope, 3);
        }

        /// <summary>
        /// Error path: a DA45 record whose X field is no number stops the import with the
        /// reader's message, and no horizon is made.
        /// </summary>
        [Fact]
        public void Dgm_RebImport_FaultyPointRecord_ReportedAndNothingImported()
        {
            NewProject();
            string dir = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "kaputt.reb");
            string record = "45      1     abcdef         0    100000";
            File.WriteAllLines(file, new[] { record });
            var import = new dgmImportREB();
            var shown = Dialogs.Answer(() => Assert.False(import.PerformWithFile(file)));

            Assert.EndsWith("|Fehler im String: " + record, Assert.Single(shown));
            Assert.Empty(import.ListOfImportedHorizons);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Contour lines every 0.1 m on a slope built from a border and four break lines, so its
        /// triangles start at different heights: each level is one contour line, not several.
        /// </summary>
        [Fact]
        public void Dgm_ContourLines_TenthOfAMetre_OneLinePerLevel()
        {
            NewProject();
            var lines = new List<GeoObjectPolyline3D>();
            var border = new GeoObjectPolyline3D();
            border.AddPoint(0, 0, 100); border.AddPoint(10, 0, 100); border.AddPoint(10, 10, 102); border.AddPoint(0, 10, 102);
            border.Close();
            lines.Add(border);
            for (int y = 2; y < 10; y += 2)
            {
                var line = new GeoObjectPolyline3D();
                line.AddPoint(0, y, 100 + 0.2 * y); line.AddPoint(10, y, 100 + 0.2 * y);
                lines.Add(line);
            }
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Hang", lines, true, true);

            List<double> levels = TC_dgmContourLines.createContourLines(dgm, 0.1).Select(c => Math.Round(c.getElevation(), 3)).ToList();
            Assert.Contains(101.0, levels);
            Assert.Equal(levels.Distinct().Count(), levels.Count);
        }

        /// <summary>
        /// The REB export of two horizons (as the ribbon's export for two calls it after the
        /// selection) whose corner heights have four decimals writes each point's height, and
        /// the lowest height as zero reference, rounded to whole thousandths of a metre.
        /// </summary>
        [Fact]
        public void Dgm_RebExportTwoHorizons_HeightsInThousandths()
        {
            NewProject();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var horizons = new List<dgmHorizon>();
            foreach (double top in new[] { 101.5678, 102.5678 })
            {
                var border = new GeoObjectPolyline3D();
                border.AddPoint(0, 0, 100.1234); border.AddPoint(10, 0, 100.1234); border.AddPoint(10, 10, top); border.AddPoint(0, 10, top);
                border.Close();
                horizons.Add((dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Hang", new List<GeoObjectPolyline3D> { border }, true, true));
            }
            string file = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N") + ".REB");

            new DgmExportREB().ExportTwoHorizons(file, horizons[0], horizons[1], "", false);

            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("    100123", lines.Single(l => l.StartsWith("C Nullbezug da ")).Substring(15, 10));
            List<string> points = lines.Where(l => l.StartsWith("P${C_A49}")).ToList();
            Assert.All(points, l => Assert.Equal(47, l.Length));
            Assert.Equal(new HashSet<double> { 100.123, 101.568, 102.568 }, new HashSet<double>(points.Select(l => double.Parse(l.Substring(37)) / 1000)));
        }

        /// <summary>
        /// The LandXML import of a surface given by a boundary and a break line of three points
        /// (through its file dialog, the question to build a surface answered yes) keeps the
        /// break line from its first point on.
        /// </summary>
        [Fact]
        public void Dgm_LandXmlImport_BreaklineFromItsFirstPoint()
        {
            NewProject();
            new dgmModuleUI().EstablishConnection();
            string file = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<LandXML><Surfaces><DTM name=\"31\" description=\"Damm\"><DefinitionNonTIN>"
                + "<Breaklines><Breakline name=\"Krone\"><PntList3D>5 2 103 5 5 103 5 8 103</PntList3D></Breakline></Breaklines>"
                + "<Boundaries><Boundary name=\"Rand\" type=\"outer\"><PntList3D>0 0 100 0 10 100 10 10 100 10 0 100 0 0 100</PntList3D></Boundary></Boundaries>"
                + "</DefinitionNonTIN></DTM></Surfaces></LandXML>");

            WithGraphicWindow(() => Dialogs.Answer(() => dgmModuleUI._Instance.PerformImportLandXML(), f =>
            {
                if (f is DevExpress.XtraEditors.XtraMessageBoxForm) f.DialogResult = System.Windows.Forms.DialogResult.Yes;
                else Dialogs.EnterFile(file)(f);
            }));
            File.Delete(file);

            dgmHorizon read = dgmModuleInterface._Instance.GetHorizonList().Single();
            Assert.True(read.IF_GetZCoordOnPoint(new GeoPoint3D(3, 5, 0), out double z));
            Assert.Equal(103.0, z, 3);
        }
    }
}
