using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using AchsManager;
using fennoNor.fenreNo;
using Xunit;
using static AchsManager.Data;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 025 quaveNia (axes easyAM), run through the module's own Fachkonzept as the axis
    /// ribbons call it, with the dialog-showing subclass (012) that the main window registers.
    /// </summary>
    public class quaveNiaTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "quaveNiaTests_" + Guid.NewGuid().ToString("N"));
        private readonly CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;

        // A straight of 100 m northwards (LandXML writes north before east), then a right-hand curve of radius 200 m over 50 m; the
        // gradient rises 2 % to station 100 and falls 1 % after it, rounded with R = 2000 m.
        private const string LandXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<LandXML xmlns=""http://www.landxml.org/schema/LandXML-1.2"" version=""1.2"">
  <Alignments name=""Test"">
    <Alignment name=""Hauptachse"" staStart=""0"" length=""150"">
      <CoordGeom>
        <Line length=""100"" dir=""0""><Start>5000 1000</Start><End>5100 1000</End></Line>
        <Curve rot=""cw"" radius=""200"" length=""50"" dirStart=""0""><Start>5100 1000</Start><Center>5100 1200</Center><End>5149.4808 1006.2175</End></Curve>
      </CoordGeom>
      <Profile name=""Gradiente"">
        <ProfAlign name=""Gradiente"">
          <ProfTan>0 100</ProfTan>
          <ProfCircVert radius=""2000"">100 102</ProfCircVert>
          <ProfTan>150 101.5</ProfTan>
        </ProfAlign>
      </Profile>
    </Alignment>
  </Alignments>
</LandXML>";

        public quaveNiaTests()
        {
            Directory.CreateDirectory(folder);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // The program's version (read once) comes from its executable beside the start.
            using (new Installation()) _ = WelvaNix.Version._Instance;
            // The axis module's Fachkonzept as the main window registers it (its dialogs ask the user).
            if (ImplementationContainer<Fachkonzept>.Instance.Implementation == null)
            {
                ImplementationContainer<Fachkonzept>.Instance.SetImplementationInstance((Fachkonzept)Activator.CreateInstance(
                    typeof(lorsaTra.MainForm).Assembly.GetType("lorsaTra.garvotor_ModuleConnectionAchsmanager"), true));
            }
            Data._Instance.listOfAxes.Clear();
        }

        public void Dispose()
        {
            Data._Instance.listOfAxes.Clear();
            Thread.CurrentThread.CurrentCulture = oldCulture;
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>The project manager with the modules the main window registers first.</summary>
        private static void StartProjectModules()
        {
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            callator.exportD11._Instance.IF_CallDummyFunction();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            if (caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentActiveDataView == null)
                new lorlaZa.graphicControl2D().InitLocalGraphicModule(caltaBex.projectManagermentInterface._Instance.GraphicConnection);
        }

        private AxisObject ImportTestAxis(string landXml = LandXml)
        {
            string file = Path.Combine(folder, "achse.xml");
            File.WriteAllText(file, landXml);
            Fachkonzept._Instance.importXMLAxisData(file);
            return Data._Instance.listOfAxes.Single();
        }

        /// <summary>
        /// A LandXML alignment with a rounded gradient is imported; the axis has
        /// its straight and curve, and the gradient gives the heights of the tangents and of the
        /// vertical curve (T = 30 m, f = 0.225 m at the crest).
        /// </summary>
        [Fact]
        public void ImportLandXml_AxisAndGradient_HeightsAtStations()
        {
            AxisObject axis = ImportTestAxis();

            Assert.Equal("Hauptachse", axis.AxisName);
            Assert.Equal(3, axis.AxisStations.Count);
            Assert.Equal(100.0, axis.AxisStations[1].StationValue, 3);
            AxisGradient gradient = axis.axisGradients.Single();
            double height;
            Assert.True(gradient.getHeightAtStation(50, out height));
            Assert.Equal(101.0, height, 3);
            Assert.True(gradient.getHeightAtStation(100, out height));
            Assert.Equal(101.775, height, 3);
            Assert.True(gradient.getHeightAtStation(140, out height));
            Assert.Equal(101.6, height, 3);
        }
        /// <summary>
        /// A parallel axis 5 m beside the axis follows it (straight moved by 5 m, curve
        /// radius changed by 5 m), and stake-out points 3 m beside the axis are placed on the
        /// perpendicular of each axis station and of each 10 m station.
        /// </summary>
        [Fact]
        public void ParallelAxisAndStakePoints_FollowTheAxis()
        {
            AxisObject axis = ImportTestAxis();

            AxisObject parallel = Fachkonzept._Instance.calculateAxisParallel(axis, "2", "Parallele", 5.0);
            Assert.NotNull(parallel);
            Assert.Equal(1005.0, parallel.AxisStations[0].RechtsValue, 3);
            Assert.Equal(5000.0, parallel.AxisStations[0].HochValue, 3);
            Assert.Equal(195.0, Math.Abs(parallel.AxisStations[1].RadiusValue), 3);

            Fachkonzept._Instance.calculateStakePoints(axis, 3.0, null, 10.0, 0.0, 150.0, true, false, false, 0.0, 0.0, 100, "AP");
            // One point at each of the 3 axis stations and one every 10 m from 0 to 150.
            Assert.Equal(3 + 16, axis.axisStakePoints.Count);
            StakePoint first = axis.axisStakePoints[0];
            Assert.Equal(0.0, first.PointStation, 3);
            Assert.Equal(1003.0, first.X, 3);
            Assert.Equal(5000.0, first.Y, 3);
        }

        /// <summary>
        /// An axis is created from a 3D line (one station at each vertex, stationed along
        /// the line), and cutting the imported axis with its 5 m parallel gives a distance of
        /// 5 m on the straight.
        /// </summary>
        [Fact]
        public void AxisFrom3DLine_AndCutWithParallel()
        {
            torvaRel.CommonDataNamedLine line = new torvaRel.CommonDataNamedLine();
            line.AddNewPoint(2000, 6000, 100);
            line.AddNewPoint(2000, 6060, 101.2);
            line.AddNewPoint(2030, 6100, 102);
            AxisObject fromLine = Fachkonzept._Instance.createAxisBy3DLine("Linie", "7", line);
            Assert.NotNull(fromLine);
            Assert.Equal(new[] { 0.0, 60.0, 110.0 }, fromLine.AxisStations.Select(st => Math.Round(st.StationValue, 3)));
            Assert.Equal(2000.0, fromLine.AxisStations[0].RechtsValue, 3);

            AxisObject axis = ImportTestAxis();
            AxisObject parallel = Fachkonzept._Instance.calculateAxisParallel(axis, "2", "Parallele", 5.0);
            System.Data.DataTable cut = Fachkonzept._Instance.calculateAxisCut("Vorgabe", axis, parallel, 0.0, 0.0);
            Assert.NotEmpty(cut.Rows);
            System.Data.DataRow atStart = cut.Rows.Cast<System.Data.DataRow>().First(r => Math.Abs((double)r["axis_station"]) < 0.001);
            Assert.Equal(5.0, Math.Abs((double)atStart["cut_dist"]), 3);
        }

        /// <summary>
        /// Axis print: the station list of an axis ("ganzeAchse", as the axis ribbon prints
        /// it) is written as a PDF file.
        /// </summary>
        [Fact]
        public void AxisPrint_WritesPdf()
        {
            AxisObject axis = ImportTestAxis();
            string pdf = RalleVia.pdfTools.createPDF(new PDFPrint("ganzeAchse", axis, "Testprojekt"), Path.Combine(folder, "Achse"), false, false);

            Assert.True(File.Exists(pdf));
            byte[] head = File.ReadAllBytes(pdf).Take(5).ToArray();
            Assert.Equal("%PDF-", System.Text.Encoding.ASCII.GetString(head));
        }

        /// <summary>
        /// Track widths: a linear track width from 3 m at station 0 to 4.5 m at station
        /// 150 gives 3.5 m at station 50, and a second width of the same name is refused.
        /// </summary>
        [Fact]
        public void TrackWidth_LinearValues_InterpolatedAlongAxis()
        {
            AxisObject axis = ImportTestAxis();
            AxisTrackWidth width = new AxisTrackWidth() { TrackWidthName = "Fahrbahn links", TrackWidthSide = "Links" };
            Assert.True(width.addTrackWidthItem(new AxisTrackWidthItem() { StartStation = 0, EndStation = -1, Value = "3", IsLinearItem = true, MyItemType = AxisTrackWidthItem.ItemType.isValue }));
            Assert.True(width.addTrackWidthItem(new AxisTrackWidthItem() { StartStation = 150, EndStation = -1, Value = "4,5", IsLinearItem = true, MyItemType = AxisTrackWidthItem.ItemType.isValue }));
            string message;
            Assert.True(axis.addAxisTrackWidth(width, out message));
            Assert.False(axis.addAxisTrackWidth(new AxisTrackWidth() { TrackWidthName = "Fahrbahn links" }, out message));

            double distance, height;
            AxisTrackWidthItem.ItemType type = AxisTrackWidthItem.ItemType.isValue;
            Assert.True(width.getDistanceAndHeightAtStation(axis.ID, 50, out distance, out height, ref type, axis));
            Assert.Equal(3.5, distance, 3);
        }

        /// <summary>
        /// Pavement book: a pavement on the axis's gradient with a 3.5 m left track falling
        /// at 2.5 % gives the track edge 0.088 m below the gradient at each calculation station,
        /// and its list is printed as the pavement book (a PDF in the documents folder).
        /// </summary>
        [Fact]
        public void PavementBook_TrackEdgesOnGradient_PrintedAsPdf()
        {
            AxisObject axis = ImportTestAxis();
            AxisTrackWidth width = new AxisTrackWidth() { TrackWidthName = "Fahrbahn links", TrackWidthSide = "Links" };
            width.addTrackWidthItem(new AxisTrackWidthItem() { StartStation = 0, EndStation = -1, Value = "3,5", IsLinearItem = true, MyItemType = AxisTrackWidthItem.ItemType.isValue });
            width.addTrackWidthItem(new AxisTrackWidthItem() { StartStation = 150, EndStation = -1, Value = "3,5", IsLinearItem = true, MyItemType = AxisTrackWidthItem.ItemType.isValue });
            AxisTrackSlope slope = new AxisTrackSlope() { slopeName = "Querneigung links", isleft = true };
            slope.stationList.Add(new AxisTrackSlopeItem() { station = 0, value = -2.5 });
            foreach (double station in new[] { 0.0, 50.0, 100.0 }) axis.AddCalcStation(new AxisCalculationStation(station));
            braleMex.garvotor_achsManager.garvotor_Pavement pavement = new braleMex.garvotor_achsManager.garvotor_Pavement() { _Name = "Fahrbahn", currentAxis = axis, gradientID = axis.axisGradients[0].GradientID };
            Assert.True(pavement.addTrack("links", width, slope));

            Assert.True(pavement.calculate(axis.CalcStations.ToList()));
            braleMex.garvotor_achsManager.garvotor_StationLine3D at50 = pavement.StationLines.Single(l => Math.Abs(l.Stationvalue - 50) < 0.001);
            Assert.Equal(101.0, at50.midPoint.Z, 3);
            braleMex.garvotor_achsManager.stationPoint edge = at50.getLeftList().Single();
            Assert.Equal(-3.5, edge.axisDistance, 3);
            Assert.Equal(101.0 - 0.088, edge.Z, 3);

            string pdf = Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(false), "garvotor_art.pdf");
            File.Delete(pdf);
            // The book is shown after it is written; this machine has no program to show a PDF.
            try { pavement.createResult(braleMex.garvotor_achsManager.resultTypes.list, 0); }
            catch (System.ComponentModel.Win32Exception) { }
            Assert.Equal("%PDF-", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf).Take(5).ToArray()));
        }

        /// <summary>
        /// The imported axis with its gradient is saved with the project (the axes' file
        /// AM_axes.amd beside the project file) and loaded back with it: same stations and the
        /// same heights on the vertical curve.
        /// </summary>
        [Fact]
        public void AxisWithGradient_SavedAndLoadedBackWithProject()
        {
            StartProjectModules();
            caltaBex.projectManagermentInterface manager = caltaBex.projectManagermentInterface._Instance;
            manager.CreateNewMasterproject().CompleteProjectPath = Path.Combine(folder, "Plan.xml");
            WelvaNix.Projekt._Instance._Projektpfad = folder;
            // The modules whose data the project file carries, started as the main window starts them.
            jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
            torviVik.GARVOTOR_Oberbauten._Instance.IF_CallDummyFunction();
            pelsaBex.Mengenerfassung.Baustelle._Instance.IF_CallDummyFunction();
            welreVex.garvotor_pointCloudConnection.pointCloudConnection.Instance.IF_RegisterModule();
            new amModuleInterface().IF_RegisterModule();
            amModuleInterface._Instance.LoadRootNode();
            AxisObject axis = ImportTestAxis();
            Assert.Empty(Dialogs.Answer(() => manager.CallSaveCompleteProjects(false)));
            Assert.True(File.Exists(Path.Combine(folder, "AM_axes.amd")));

            // Loaded as into a fresh process: the axes and the volume groups of earlier tests are let go.
            Data._Instance.listOfAxes.Clear();
            AMProject.isProjectNodeInitialized = false;
            foreach (var group in zendaZa.VolumeObjectStorage.Default.Groupings.EnumerateAllNodes())
                telsaLor.GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(group.Guid);
            // The loading shows its progress in the graphic window the main window hands over.
            manager.GraphicConnection.GraphicToUserInterface = new lorlaZa.xctrlGraphicView2D.LocalGraphicWindowInterface2D { ViewWindow = new lorlaZa.xctrlGraphicView2D() };
            try { Assert.Empty(Dialogs.Answer(() => manager.CallLoadCompleteProjects())); }
            finally { manager.GraphicConnection.GraphicToUserInterface = null; }
            AxisObject loaded = Data._Instance.listOfAxes.Single();
            Assert.Equal(axis.ID, loaded.ID);
            Assert.Equal("Hauptachse", loaded.AxisName);
            Assert.Equal(axis.AxisStations.Select(st => new { st.StationValue, st.RechtsValue, st.HochValue, st.RadiusValue }),
                loaded.AxisStations.Select(st => new { st.StationValue, st.RechtsValue, st.HochValue, st.RadiusValue }));
            double height;
            Assert.True(loaded.axisGradients.Single().getHeightAtStation(100, out height));
            Assert.Equal(101.775, height, 3);
        }

        /// <summary>
        /// A REB axis file (records AAE: station, radius, parameter, direction, east, north
        /// in fixed columns with implied decimals) is imported; the user ticks its axis in the
        /// selection window, and the axis gets the file's stations with their values.
        /// </summary>
        [Fact]
        public void ImportRebAxis_AxisWithStationsAsInFile()
        {
            string file = Path.Combine(folder, "achse.d40");
            File.WriteAllLines(file, new[]
            {
                "AAE 1         0                   0        0           0     1000000     5000000",
                "AAE 1    100000             2000000        0           0     1000000     5100000",
                "AAE 1    150000                   0        0           0     1006218     5149481",
            });
            string[] offered = null;
            Dialogs.Answer(() => Fachkonzept._Instance.importAxisData(file), form =>
            {
                var list = Dialogs.All(form).OfType<DevExpress.XtraEditors.CheckedListBoxControl>().Single();
                offered = list.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Select(i => i.ToString()).ToArray();
                list.CheckAll();
                form.AcceptButton.PerformClick();
            });

            Assert.Equal(new[] { "1 - AA1" }, offered);
            AxisObject axis = Data._Instance.listOfAxes.Single();
            Assert.Equal("1", axis.AxisID);
            Assert.Equal(new[] { 0.0, 100.0, 150.0 }, axis.AxisStations.Select(st => st.StationValue));
            Assert.Equal(200.0, axis.AxisStations[1].RadiusValue, 4);
            Assert.Equal(1006.218, axis.AxisStations[2].RechtsValue, 3);
            Assert.Equal(5149.481, axis.AxisStations[2].HochValue, 3);
        }

        /// <summary>
        /// Error paths: a parallel on the inner side of the curve farther away than its radius
        /// does not exist, and a REB axis file that cannot be read adds no axis.
        /// </summary>
        [Fact]
        public void ParallelInsideRadius_AndMissingRebFile_GiveNothing()
        {
            AxisObject axis = ImportTestAxis();
            Assert.Null(Fachkonzept._Instance.calculateAxisParallel(axis, "3", "Innen", -250.0));

            // As axes exist, the import first asks for the axis constant; that window is closed.
            Dialogs.Answer(() => Fachkonzept._Instance.importAxisData(Path.Combine(folder, "fehlt.d58")));
            Assert.Single(Data._Instance.listOfAxes);
        }

        /// <summary>
        /// A standard cross section (the start assistant's pavement with two layers,
        /// its edges on the axis's track widths) is applied along the imported axis as the easyRQ
        /// editor does; then the 3D model is built from it at the axis's calculation stations.
        /// easyRQ's own file is not written: its table and column names come from the hidden
        /// string store.
        /// </summary>
        [Fact]
        public void StandardCrossSection_AlongAxis_And3DModel()
        {
            StartProjectModules();
            bridaVik.dgmModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleDGM._Instance.IF_RegisterModule();
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();
            // The terrain under the axis, as easyRQ reads its horizons from the DGM module.
            var terrain = new GeometrieManager.GeoExtents3D();
            terrain.ExtendByCoord(900, 4900, 99);
            terrain.ExtendByCoord(1300, 5300, 99);
            solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon(terrain, "Gelände", "10", 0, 0, true);

            AxisObject axis = ImportTestAxis();
            string message;
            AxisTrackWidth left = new AxisTrackWidth() { TrackWidthName = "Fahrbahn links", TrackWidthSide = "Links" };
            left.addTrackWidthItem(new AxisTrackWidthItem() { StartStation = 0, EndStation = -1, Value = "3", IsLinearItem = true, MyItemType = AxisTrackWidthItem.ItemType.isValue });
            left.addTrackWidthItem(new AxisTrackWidthItem() { StartStation = 150, EndStation = -1, Value = "4,5", IsLinearItem = true, MyItemType = AxisTrackWidthItem.ItemType.isValue });
            AxisTrackWidth right = new AxisTrackWidth() { TrackWidthName = "Fahrbahn rechts", TrackWidthSide = "Rechts" };
            right.addTrackWidthItem(new AxisTrackWidthItem() { StartStation = 0, EndStation = -1, Value = "3,5", IsLinearItem = true, MyItemType = AxisTrackWidthItem.ItemType.isValue });
            right.addTrackWidthItem(new AxisTrackWidthItem() { StartStation = 150, EndStation = -1, Value = "3,5", IsLinearItem = true, MyItemType = AxisTrackWidthItem.ItemType.isValue });
            Assert.True(axis.addAxisTrackWidth(left, out message) && axis.addAxisTrackWidth(right, out message));
            // The axis ribbon adds a cross section to the axis and selects it before easyRQ opens.
            AxisRQ axisRq = new AxisRQ() { RqName = "RQ1" };
            Assert.True(axis.addRQToAxis(axisRq));
            axis.selectedAxisRQGuid = axisRq.RQID;

            TallaZo.dynamicCrossProfile rq = TallaZo.dynamicCrossProfile._Instance;
            rq.iniRQ(axis, out message);
            rq.iniDGM_Horizons(out message);
            Assert.True(rq.AddStation(0, 0));
            rq.setActiveStationAndCalculate(0);
            rq.addMainPavement("Deckenmakro_P1", "LA", "LAA", "LAE", "Frostschutzschicht", 0.04, 21, TallaZo.GARVOTOR_planumType.Planumsknick,
                2.5, 4, 1, 0.7, true, "Fahrbahn links", "Fahrbahn rechts", true);
            Assert.True(rq.addLayerToPavementByName("Deckenmakro_P1", "obere Tragschicht", 0.10, 23));

            // At station 100 the left edge lies on the 4 m track width, 3 % above the axis.
            rq.setActiveStationAndCalculate(100);
            Assert.Empty(rq.getErrorList());
            TallaZo.GARVOTOR_HorizonPoint edge = rq._ListOfRefPoints.Single(p => p.name == "LAA");
            Assert.Equal(-4.0, edge.y, 3);
            Assert.Equal(0.12, edge.z, 3);
            Assert.Equal(-0.14, rq._ListOfRefPoints.Single(p => p.name == "obere Tragschicht_P2").z, 3);

            // One body per layer; the 0.04 m layer's section grows linearly with the width, so its
            // volume from 0 to 100 is its section at 50 (0.2815 m²) times 100 m.
            foreach (double station in new[] { 0.0, 25.0, 50.0, 75.0, 100.0 }) axis.AddCalcStation(new AxisCalculationStation(station));
            Fachkonzept._Instance.calculate3DModel(axis.IntAxisID);
            var bodies = zendaZa.VolumeObjectStorage.Default.VolumeObjects;
            Assert.Equal(28.15, bodies.Single(b => b.Name == "Frostschutzschicht").Volume, 2);
            Assert.Contains(bodies, b => b.Name == "obere Tragschicht");
        }

        /// <summary>
        /// LandXML export of an axis whose curve turns left (radius -200 m after the northward
        /// straight): the curve starts in the straight's direction, 0°, as a right-hand one does.
        /// </summary>
        [Fact]
        public void ExportLandXml_LeftCurve_StartsAlongStraight()
        {
            AxisObject axis = ImportTestAxis(LandXml.Replace("rot=\"cw\"", "rot=\"ccw\"").Replace("5100 1200", "5100 800").Replace("5149.4808 1006.2175", "5149.4808 993.7825"));
            Assert.Equal(-200.0, axis.AxisStations[1].RadiusValue, 3);

            LandXML1_2.LandXml export = new LandXML1_2.LandXml();
            braleMex.Extensions.LandXML.LandXMLExtensions.AddAxes(export, new[] { axis });
            LandXML1_2.Curve curve = export.Alignments[0].Alignment[0].CoordGeom[0].Elements.OfType<LandXML1_2.Curve>().Single();
            Assert.Equal(0.0, curve.DirStart.Value, 3);
        }

        /// <summary>
        /// easyRQ opens a cross-section file that does not load (it holds no data set): the open
        /// reports the failure instead of success.
        /// </summary>
        [Fact]
        public void EasyRQ_OpenUnreadableFile_ReportsFailure()
        {
            StartProjectModules();
            bridaVik.dgmModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleDGM._Instance.IF_RegisterModule();
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();
            AxisObject axis = ImportTestAxis();
            AxisRQ axisRq = new AxisRQ() { RqName = "RQ1" };
            Assert.True(axis.addRQToAxis(axisRq));
            axis.selectedAxisRQGuid = axisRq.RQID;
            string file = Path.Combine(folder, "RQ1.xml");
            File.WriteAllText(file, "kein Querschnitt");
            Assert.False(quaveNia.easyRQInterface.GetCallbackIF().OpenProjectWithoudShow(file, axis));
        }

        /// <summary>
        /// The axis module's number text (stations, radii, tolerances) shows the number.
        /// </summary>
        [Fact]
        public void NumberText_ShowsTheValue()
        {
            Assert.Equal(12.5, double.Parse(AchsManager.formatTool.formatedStr(12.5, 3)));
        }

        /// <summary>
        /// Beyond a layer's 1:1 end segment the height follows the slope over the horizontal
        /// distance: 1 m further out is 1 m higher.
        /// </summary>
        [Fact]
        public void LayerHeightBeyondSlopedEnd_FollowsTheSlope()
        {
            var layer = new TallaZo.GARVOTOR_Horizon();
            layer.addPoint(0, 0, "A", TallaZo.GARVOTOR_horizonPointType.construction);
            layer.addPoint(1, 1, "B", TallaZo.GARVOTOR_horizonPointType.construction);
            Assert.Equal(2.0, layer.getElevationAtAxisDistance(2.0), 3);
            Assert.Equal(-1.0, layer.getElevationAtAxisDistance(-1.0), 3);
        }

        /// <summary>
        /// A profile point with a construction is copied with its own construction list, and a
        /// station range of it can be edited to new stations.
        /// </summary>
        [Fact]
        public void ProfilePoint_CopiedAndStationRangeEdited()
        {
            var point = new TallaZo.GARVOTOR_ProfilePoint() { _Name = "P1" };
            Assert.True(point.addConstruction());
            var copy = point.createCopy();
            Assert.Single(point._Constructions);
            Assert.Single(copy._Constructions);

            Assert.True(point.addConstructionStationRange(0, 100, out string message));
            var range = point._ListOfConstructionStationRanges.Single();
            Assert.True(point.editConstructionStationRange(0, 50, range, out message));
            Assert.Equal(50, range.endStation);
        }

        /// <summary>
        /// An axes file of the old layout (tables tblAxis and station, without the optional
        /// angle column) is loaded under en-US, the culture the program sets at its start: the
        /// axis gets its station with the decimals as saved.
        /// </summary>
        [Fact]
        public void OldLayoutAxesFile_LoadedUnderEnUs_KeepsDecimals()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            string file = Path.Combine(folder, "AM_alt.amd");
            System.Data.DataSet old = new System.Data.DataSet();
            System.Data.DataTable axes = old.Tables.Add("tblAxis");
            foreach (string column in new[] { "id", "axisName", "aid" }) axes.Columns.Add(column);
            axes.Rows.Add("1", "Alt", "A1");
            System.Data.DataTable stations = old.Tables.Add("station");
            foreach (string column in new[] { "axisID", "station", "radius", "parameter", "rechtsWert", "hochWert", "stationType" }) stations.Columns.Add(column);
            stations.Rows.Add("1", "12.5", "0", "0", "1000.25", "5000.75", "");
            old.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);

            Data._Instance.importSavedDataSet(file);
            AxisStation station = Data._Instance.listOfAxes.Single().AxisStations.Single();
            Assert.Equal(12.5, station.StationValue);
            Assert.Equal(1000.25, station.RechtsValue);
            Assert.Equal(5000.75, station.HochValue);
        }
    }
}
