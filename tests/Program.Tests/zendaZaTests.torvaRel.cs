using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Importers of 021 (job 4), each on a small file made for the test and run through the
    /// entry point the program calls.
    /// </summary>
    public partial class zendaZaTests
    {
        /// <summary>
        /// Writes the file into a fresh temp folder and runs the test body in de-DE, as the
        /// importers parse numbers in the current culture.
        /// </summary>
        private static void TorvaWithFile(string fileName, string content, Action<string> body)
        {
            string dir = Path.Combine(Path.GetTempPath(), "zendaZaTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string path = Path.Combine(dir, fileName);
                File.WriteAllText(path, content);
                body(path);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PointImportTool_reads_csv_points_into_group_named_after_file()
        {
            // As at program start: the project manager is connected, then a project is opened.
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();
            TorvaWithFile("Aufnahme.csv", "1,100.5,200.25,10.125,BM\n2,101,201,11\nkurz,1\n", path =>
            {
                var group = new torvaRel.PointImportTool().ImportStandardCSV(path);

                Assert.Equal("Aufnahme", group.GroupName);
                Assert.Equal(2, group.originalPointList.Count);
                var p = group.originalPointList[0];
                Assert.Equal("1", p.ImportName);
                Assert.Equal(100.5, p.X, 6);
                Assert.Equal(200.25, p.Y, 6);
                Assert.Equal(10.125, p.Z, 6);
                Assert.Equal("BM", p.Code);
                Assert.Equal(11, group.originalPointList[1].Z, 6);
            });
        }

        [Fact]
        public void TrimbleImport_fills_point_area_and_line_tables()
        {
            string text = "[PROJECT]\tCOORDSYS\tGK,M34\n"
                + "POINT\tGK\tP1\t\tK1\t1000.5\t2000.25\t300.1\n"
                + "POINT\tAREA\tP2\tF1\tK2\t1001\t2001\t301\n"
                + "NEWPT\tLINE\tP3\tL1\tK3\t1002\t2002\t302\n";
            TorvaWithFile("trimble.txt", text, path =>
            {
                var import = new bralaLin.trimbleImport();
                import.iniDatatables();

                Assert.True(import.openFile(path));

                Assert.Equal(3, import.DtPoint.Rows.Count);
                Assert.Equal(new object[] { "P1", "1000.5", "2000.25", "300.1", "K1" }, import.DtPoint.Rows[0].ItemArray);
                Assert.Equal(new object[] { "F1", "P2", 2 }, import.DtArea.Rows.Cast<System.Data.DataRow>().Single().ItemArray);
                Assert.Equal(new object[] { "L1", "P3", 3 }, import.DtLine.Rows.Cast<System.Data.DataRow>().Single().ItemArray);
                Assert.False(import.openFile(path + ".fehlt"));
            });
        }

        [Fact]
        public void LandXML_loads_surface_points_and_triangles()
        {
            string xml = "<LandXML><Surfaces><DTM name=\"7\" description=\"Gelaende\"><Definition surfType=\"TIN\">"
                + "<Points><P id=\"1\">0.0 0.0 100.5</P><P id=\"2\">10.0 0.0 101.0</P><P id=\"3\">0.0 10.0 102.25</P></Points>"
                + "<Faces><F id=\"1\">1 2 3</F></Faces></Definition></DTM></Surfaces></LandXML>";
            TorvaWithFile("dgm.xml", xml, path =>
            {
                velriZa.LandXML._Instance.Clear();

                Assert.True(velriZa.LandXML._Instance.LoadXMLDocumentDGM(path, out string mssg), mssg);

                var horizon = velriZa.DGM._Instance._Horizonte.Single();
                Assert.Equal(7, horizon._KZ);
                Assert.Equal("Gelaende", horizon._Bezeichnung);
                Assert.Equal(new[] { 100.5, 101.0, 102.25 }, horizon._Punkte.Select(p => p._Z));
                var triangle = horizon._Dreiecke.Single();
                Assert.Equal(new[] { "1", "2", "3" }, new[] { triangle._Punkt1._Nr, triangle._Punkt2._Nr, triangle._Punkt3._Nr });
            });
            TorvaWithFile("leer.xml", "<LandXML><Units/></LandXML>", path =>
            {
                Assert.False(velriZa.LandXML._Instance.LoadXMLDocumentDGM(path, out string mssg));
                Assert.Contains("Surfaces", mssg);
            });
        }

        [Fact]
        public void LandXML_loads_axis_with_line_and_curve()
        {
            string xml = "<LandXML><Alignments><Alignment name=\"A1\" staStart=\"0\" desc=\"Achse 1\"><CoordGeom>"
                + "<Line dir=\"0\" length=\"100.0\"><Start>2000.0 1000.0</Start><End>2100.0 1000.0</End></Line>"
                + "<Curve rot=\"cw\" radius=\"50.0\" length=\"78.5\" dirStart=\"1.5\"><Start>2100.0 1000.0</Start>"
                + "<Center>2100.0 1050.0</Center><End>2150.0 1050.0</End><PI>2150.0 1000.0</PI></Curve>"
                + "</CoordGeom></Alignment></Alignments></LandXML>";
            TorvaWithFile("achse.xml", xml, path =>
            {
                var axis = velriZa.LandXML._Instance.LoadXMLDocumentAxis(path).Single();

                Assert.Equal("A1", axis._Name);
                Assert.Equal("Achse 1", axis._Beschreibung);
                Assert.Equal(3, axis._ListElemente.Count);
                var line = axis._ListElemente[0];
                Assert.Equal(velriZa.Achse.Element.ElementType.Linie, line._ElementType);
                Assert.Equal(100, line._EndStation, 6);
                Assert.Equal(1000, line._Startpunkt.X, 6);
                Assert.Equal(2000, line._Startpunkt.Y, 6);
                var curve = axis._ListElemente[1];
                Assert.Equal(velriZa.Achse.Element.ElementType.Kurve, curve._ElementType);
                Assert.Equal(100, curve._StartStation, 6);
                Assert.Equal(178.5, curve._EndStation, 6);
                Assert.Equal(50, curve._StartRadius, 6);
                Assert.Equal(1050, curve._Mittelpunkt.X, 6);
                Assert.Equal(178.5, axis._ListElemente[2]._StartStation, 6);
            });
        }

        [Fact]
        public void GeoJson_reads_features_and_east_range()
        {
            string json = "{\"type\":\"FeatureCollection\",\"features\":["
                + "{\"type\":\"Feature\",\"properties\":{\"name\":\"P1\"},\"geometry\":{\"type\":\"Point\",\"coordinates\":[16.37,48.21]}},"
                + "{\"type\":\"Feature\",\"properties\":{},\"geometry\":{\"type\":\"LineString\",\"coordinates\":[[16.30,48.20],[16.45,48.22]]}}]}";
            TorvaWithFile("daten.json", json, path =>
            {
                Assert.True(zendaZa.garvotor_GeoJSON.GeoJsonImport.ReadFromFile(path, out var root, out string mssg), mssg);
                Assert.Equal(2, root.Features.Count);

                Assert.True(zendaZa.garvotor_GeoJSON.GeoJsonEvaluation.TryGetEastValues(root, out double min, out double max));
                Assert.Equal(16.30, min, 6);
                Assert.Equal(16.45, max, 6);

                Assert.False(zendaZa.garvotor_GeoJSON.GeoJsonImport.ReadFromFile(path + ".fehlt", out _, out mssg));
                Assert.NotEmpty(mssg);
            });
        }

        [Fact]
        public void ObjImport_builds_one_volume_per_group()
        {
            string obj = "# Tetraeder\nv 0.0 0.0 0.0\nv 1.0 0.0 0.0\nv 0.0 1.0 0.0\nv 0.0 0.0 1.0\n"
                + "g teil1\nf 1 2 3\nf 1 2 4\nf 2 3 4\nf 1 3 4\n";
            TorvaWithFile("tetra.obj", obj, path =>
            {
                // The material file is looked up where the tool builds its path; a file without
                // the group's material keeps the default colour.
                File.WriteAllText(Directory.GetParent(path) + "\\" + "tetra_Material.mtl", "newmtl anderes\nKd 0.5 0.5 0.5\n");
                // Volumes register with the DA11 module the program installs.
                _ = callator.exportD11._Instance;
                var tool = new isl_obImport.importOBJ_Tool();
                Assert.Null(tool.getVolumeBaseObject(out string mssg));
                Assert.NotEmpty(mssg);

                tool.ReadFromFile(path, true);
                var volume = tool.getVolumeBaseObject(out mssg).Single();

                Assert.Equal("teil1", volume._Name);
                Assert.Equal(4, volume._Container.GetCompleteTriangleList().Count());
            });
        }

        [Fact]
        public void Cpixml_refuses_missing_file_and_file_without_object_section()
        {
            TorvaWithFile("leer.cpixml", "<cpixml><content/></cpixml>", path =>
            {
                Assert.False(seltaLin.CpixmlImport.TryCreateVolumesFromCPIXML(path));
                Assert.Throws<ArgumentException>(() => seltaLin.CpixmlImport.TryCreateVolumesFromCPIXML(path + ".fehlt"));
            });
        }

        [Fact]
        public void CityGml_detects_version_and_checks_lod2_building()
        {
            const string head = "<core:CityModel xmlns:core=\"http://www.opengis.net/citygml/2.0\" xmlns:bldg=\"http://www.opengis.net/citygml/building/2.0\" xmlns:gml=\"http://www.opengis.net/gml\">"
                + "<gml:name>Test</gml:name><core:cityObjectMember><bldg:Building gml:id=\"B1\">";
            const string tail = "</bldg:Building></core:cityObjectMember></core:CityModel>";
            var doc = XDocument.Parse(head + "<bldg:lod2Solid/>" + tail);
            var version = CityGml.CityGlmImportTool.GetVersion(doc);
            Assert.Equal(CityGml.GmlVersions.Version2, version);

            var import = new CityGml.CityGmlImport(version);
            Assert.True(import.TestLod2(doc.Root, out string mssg), mssg);

            Assert.False(import.TestLod2(XDocument.Parse(head + tail).Root, out mssg));
            Assert.Contains("LOD2", mssg);
            Assert.Equal(CityGml.GmlVersions.UnKnown, CityGml.CityGlmImportTool.GetVersion(XDocument.Parse("<CityModel xmlns=\"http://example.org\"/>")));
        }
    }
}
