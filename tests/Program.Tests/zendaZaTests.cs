using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using caldero;
using caltaBex;
using Xunit;
using zendaZa.RestAPIs.OAuth2.UserNamePassword;
using sytaTec;
using GeometrieManager;
using GraphicManager_TORBEDEX;

namespace Program.Tests
{
    /// <summary>
    /// The project manager creates a project, saves it and loads it back; a file of a newer
    /// version is refused.
    /// </summary>
    public partial class zendaZaTests
    {
        /// <summary>
        /// Starts the project manager, the base module and the CAD module (019) as the main window
        /// does, once per process, and makes a new project with the given file. The main window's UI
        /// is a WPF one, which does not run here.
        /// </summary>
        private static MasterProject CoreNewProject(string file)
        {
            using (new Installation()) _ = WelvaNix.Version._Instance;
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
            {
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            }
            if (projectManagermentInterface._Instance == null) projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            MasterProject project = projectManagermentInterface._Instance.CreateNewMasterproject();
            project.CompleteProjectPath = file;
            return project;
        }

        [Fact]
        public void ProjectManager_SavesProjectAndLoadsItBack()
        {
            string dir = TeighaTempDir();
            string file = Path.Combine(dir, "Plan.xml");
            MasterProject project = CoreNewProject(file);
            // The modules whose data the project file carries, started as the main window starts them.
            jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
            torviVik.GARVOTOR_Oberbauten._Instance.IF_CallDummyFunction();
            pelsaBex.Mengenerfassung.Baustelle._Instance.IF_CallDummyFunction();
            welreVex.garvotor_pointCloudConnection.pointCloudConnection.Instance.IF_RegisterModule();
            welreVex.garvotor_pointCloudConnection.pointCloudConnection.Instance.PerformRefreshAfterLoading();
            if (ObreDex.StyleManagement._Instance == null) ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
            project.ProjectBRZ_projectNrStadium = "4711-02";
            project.LineSource.GetOrCreateLineGroupByName("Baugrenze");

            // The project's own save and load, as the project manager runs them for each project it
            // holds (it holds the projects of all tests in this process).
            Assert.Empty(TeighaCloseMessageBoxes(() => Assert.True(project.PerformSaveProject())));
            Assert.True(SerializationTool.CheckFileVersionValid(file, out string message), message);

            // A project is loaded into a fresh process: the volume groups that earlier tests made
            // and saved with it are let go, as a new start would not know them.
            foreach (var group in zendaZa.VolumeObjectStorage.Default.Groupings.EnumerateAllNodes())
                telsaLor.GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(group.Guid);
            MasterProject loaded = CoreNewProject(file);
            Assert.Null(loaded.LineSource.GetGroupByName("Baugrenze"));
            Assert.Empty(TeighaCloseMessageBoxes(() => Assert.True(loaded.PerformLoadProject())));

            Assert.Equal("4711-02", loaded.ProjectBRZ_projectNrStadium);
            Assert.NotNull(loaded.LineSource.GetGroupByName("Baugrenze"));
            Assert.Equal(file, loaded.CompleteProjectPath);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The project's point file, shared by two users: a group that only the other user changed
        /// in the file is taken over into this project's points by its next save, in its place.
        /// </summary>
        [Fact]
        public void PointSource_SaveTakesOverGroupChangedOnlyInFile()
        {
            string dir = TeighaTempDir();
            torvaRel.CommonDataPointSource points = CoreNewProject(Path.Combine(dir, "Plan.xml")).PointSource;
            points.ExternalFilePath.SetFileNameComplete(Path.Combine(dir, "Punkte.txt"));
            points.InternalData.GetOrCreatePointgroupByName("Aufnahme", "", "").AddNewPointWithPointnumberCheck("1", 3, 6, 103);
            points.InternalData.GetOrCreatePointgroupByName("Bestand", "", "");
            points.SaveToExternalFile();
            var other = new torvaRel.CommonDataPointSource();
            other.ExternalFilePath.SetFileNameComplete(points.ExternalFilePath.GetFileNameComplete());
            other.LoadFromExternalFile();
            other.InternalData.GetOrCreatePointgroupByName("Aufnahme", "", "").AddNewPointWithPointnumberCheck("2", 4, 7, 104);
            other.SaveToExternalFile();

            points.SaveToExternalFile();

            Assert.Equal(new[] { "Aufnahme", "Bestand" }, points.InternalData.PointGroupList.Select(g => g.GroupName));
            Assert.Equal(2, points.InternalData.PointGroupList[0].GetPointCount());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ProjectManager_RefusesFileOfNewerVersion()
        {
            string dir = TeighaTempDir();
            string file = Path.Combine(dir, "Plan.xml");
            Version current = SerializationTool.GetStartAssemblyVersion();
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write("SerializationTool: Release A $Version" + new Version(current.Major + 1, 0, 0, 0));
            }

            Assert.False(SerializationTool.CheckFileVersionValid(file, out string message));
            Assert.Equal("Incompatible file version. File: " + file + " " + new Version(current.Major + 1, 0, 0, 0) + " is newer than assembly " + current + ".", message);
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// CAD part: DWG/DXF import, PDF-to-DWG and 3D-PDF run into the Teigha stand-in, whose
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
        private static List<string> TeighaCloseMessageBoxes(Action action) => Dialogs.Answer(action);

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

    public partial class zendaZaTests
    {
        /// <summary>
        /// The LocalExpert24 REST client signs in with the password grant and reads its data
        /// from the server named in the app config, here a local listener on 127.0.0.1.
        /// </summary>
        // Mono's AppDomain.CreateDomain is not safe to run from two test classes at once.
        [Collection("LocalApiDomain")]
        public class LocalExpert24Client
        {
            /// <summary>
            /// Runs inside the AppDomain that has the test's config file. Both sign-ins share this one
            /// AppDomain: a second AppDomain loading the REST client crashed Mono here.
            /// </summary>
            public class Runner : MarshalByRefObject
            {
                public string[] Run()
                {
                    // A token kept from an earlier sign-in would skip the password grant.
                    string cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARVOTOR-OAuth2",
                        System.Security.Principal.WindowsIdentity.GetCurrent().Name.Replace('\\', '-') + ".sub.json");
                    File.Delete(cache);
                    try
                    {
                        var api = new LocalExpert24Api(new StaticLoginCredentialProvider("anna", "geheim"));
                        var me = api.GetAboutMeAsync().Result;
                        var missing = api.GetInformationGeometryDetailAsync(5).Result;
                        File.Delete(cache);
                        string refused;
                        try
                        {
                            refused = new LocalExpert24Api(new StaticLoginCredentialProvider("anna", "falsch")).GetAboutMeAsync().Result.ErrorType.ToString();
                        }
                        catch (AggregateException e)
                        {
                            refused = e.GetBaseException().GetType().Name + "|" + e.GetBaseException().Message;
                        }
                        return new[]
                        {
                            me.Successful + "|" + me.Value.FirstName + " " + me.Value.LastName + "|" + me.Value.EMail,
                            missing.Successful + "|" + (int)missing.StatusCode + "|" + missing.ErrorType,
                            refused,
                        };
                    }
                    finally
                    {
                        File.Delete(cache);
                    }
                }
            }

            private static string tokenForm;
            private static string aboutMeAuthorization;
            private static int aboutMeCalls;

            private static void Answer(HttpListenerContext ctx)
            {
                string path = ctx.Request.Url.AbsolutePath;
                string body = null;
                if (path == "/connect/token")
                {
                    tokenForm = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    if (tokenForm.Contains("geheim"))
                        body = "{\"access_token\":\"tok123\",\"expires_in\":3600,\"token_type\":\"Bearer\",\"refresh_token\":\"r1\"}";
                }
                else if (path == "/api/v1/le24/about_me")
                {
                    aboutMeCalls++;
                    aboutMeAuthorization = ctx.Request.Headers["Authorization"];
                    body = "{\"email\":\"anna@bau.example\",\"first_name\":\"Anna\",\"last_name\":\"Bau\"}";
                }
                // A wrong password and every unknown path are refused.
                ctx.Response.StatusCode = body == null ? (path == "/connect/token" ? 401 : 404) : 200;
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }

            [Fact]
            public void SignsInAtConfiguredServer_ReadsProfile_AndReportsRefusals()
            {
                string config = Path.Combine(Path.GetTempPath(), "zendaZaTests-" + Guid.NewGuid().ToString("N") + ".config");
                string[] result;
                using (var domain = new LocalApiDomain("zendaZaTests.LocalExpert24", config, Answer,
                    new KeyValuePair<string, string>("LocalExpert24ApiBase", "{0}"),
                    new KeyValuePair<string, string>("LocalExpert24ClientId", "le24-test-client")))
                {
                    result = domain.Create<Runner>().Run();
                }

                Assert.Equal("True|Anna Bau|anna@bau.example", result[0]);
                Assert.Equal("Bearer tok123", aboutMeAuthorization);
                Assert.Contains("le24-test-client", tokenForm);
                // A missing entry comes back as an HTTP status error, not an exception.
                Assert.Equal("False|404|HttpStatus", result[1]);
                // A refused password ends the call before any data request.
                Assert.Equal("AuthenticationException|Authentication is canceled", result[2]);
                Assert.Equal(1, aboutMeCalls);
            }
        }
    }

    /// <summary>
    /// Importers of 021, each on a small file made for the test and run through the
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
            CoreNewProject(Path.Combine(Path.GetTempPath(), "Aufnahme.xml"));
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

        // A model file whose faces have four corners (read without a triangulation step) gives
        // a volume of two triangles, as a triangle mesh does.
        [Fact]
        public void AssimpImport_keeps_mesh_of_quads_as_volume()
        {
            TorvaWithFile("platte.obj", "v 0 0 0\nv 2 0 0\nv 2 1 0\nv 0 1 0\ng platte\nf 1 2 3 4\n", path =>
            {
                // Volumes register with the DA11 module the program installs.
                _ = callator.exportD11._Instance;
                Assert.Equal(AssimpImport.ErrorCode.None, AssimpImport.LoadVolumeObjects(path, out var collection));
                var volume = collection.VolumeEntries.Single().VolumeObject3D;
                Assert.Equal("platte", volume._Name);
                Assert.Equal(2, volume._Container.GetCompleteTriangleList().Count());
            });
        }

        /// <summary>
        /// Read where a point is the decimal separator, a group keeps its faces after a usemtl
        /// line and its colour from the material file, and a face outside any group is read once.
        /// </summary>
        [Fact]
        public void ObjImport_in_point_decimal_culture_keeps_group_colour_and_ungrouped_face_once()
        {
            string obj = "v 0.5 0 0\nv 1.5 0 0\nv 0.5 1 0\nv 0.5 0 1\nf 1 2 4\n"
                + "g teil1\nusemtl rot\nf 1 2 3 4\n";
            TorvaWithFile("quad.obj", obj, path =>
            {
                string mtl = Directory.GetParent(path) + "\\" + "quad_Material.mtl";
                File.WriteAllText(mtl, "newmtl teil1\nKd 1.0 0.5 0.0\n");
                _ = callator.exportD11._Instance;
                // The group's colour becomes a material of the project's styles.
                if (ObreDex.StyleManagement._Instance == null) ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                var tool = new isl_obImport.importOBJ_Tool();
                try { tool.ReadFromFile(path, true); } finally { File.Delete(mtl); }
                var volumes = tool.getVolumeBaseObject(out _);

                Assert.Equal(new[] { "teil1", "" }, volumes.Select(v => v._Name));
                Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), volumes[0]._Color.ToArgb());
                Assert.Equal(new[] { 2, 1 }, volumes.Select(v => v._Container.GetCompleteTriangleList().Count()));
                Assert.Equal(1.5, volumes[0]._Container.GetCompleteTriangleList().SelectMany(t => t.Points).Max(pt => pt.X), 6);
            });
        }
    }

    /// <summary>
    /// The quantity take-off (callator.exportD11) writes DA11/REB lines, the CSV list and the
    /// PDF list. GAEB XML and ÖNORM A2063 bills of quantities are read from files made here.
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
        /// The ÖNORM reader shows a message box; windows are answered on the test's thread,
        /// and WinForms here runs one thread at a time, so this shares the collection of the other
        /// window tests.
        /// </summary>
        [Collection("LocalApiDomain")]
        public class BillOfQuantities
        {
            /// <summary>
            /// A GAEB XML file (X83) is read through the bill of quantities import: the category,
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
            /// An ÖNORM A2063 bill of quantities (.onlv) is read through the same import: group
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

            /// <summary>
            /// An item without any text does not end the reading of its group: the item after it
            /// is still imported.
            /// </summary>
            [Fact]
            public void GaebXml_ItemWithoutText_KeepsFollowingItems()
            {
                string file = Path.Combine(CallatorTempDir(), "Erdbau.X83");
                File.WriteAllText(file, CallatorGaebXml.Replace(
                    "<CompleteText><DetailTxt><OutlineText><span>Boden lösen</span><span>und laden</span></OutlineText>" +
                    "<Description><span>Aushub</span></Description></DetailTxt></CompleteText>", ""));

                Leistungsverzeichnis lv = CallatorInGerman(() => Leistungsverzeichnis.Import.ImportFromFile(file, out List<string> errors));

                List<PositionStufe> positions = Leistungsverzeichnis.GetAllPositions(lv.PositionsStufen);
                Assert.Equal(2, positions.Count);
                Assert.Equal(120.5, positions.Single(p => p.Kurztext == "").Menge, 3);
                Assert.Equal(30, positions.Single(p => p.Kurztext == "Verfüllen").Menge, 3);
            }

            /// <summary>
            /// A GAEB 90 file (D83) is read on a German system: the quantity with three implied
            /// decimals keeps its value, and a short text over two 25 records is kept whole.
            /// </summary>
            [Fact]
            public void Gaeb90_ImportReadsQuantityAndShortTextOverTwoRecords()
            {
                string file = Path.Combine(CallatorTempDir(), "Erdbau.D83");
                File.WriteAllLines(file, new[]
                {
                    "00".PadRight(10) + "83".PadRight(52) + "11PPPP".PadRight(9) + "99",
                    "11" + "01".PadRight(9),
                    "12" + "Erdarbeiten".PadRight(70),
                    "21" + "010010".PadRight(21) + "00000120500" + "m3".PadRight(5),
                    "25" + "Boden loesen",
                    "25" + "und laden",
                });

                Leistungsverzeichnis lv = CallatorInGerman(() => Leistungsverzeichnis.Import.ImportFromFile(file, out List<string> errors));

                PositionStufe position = Assert.Single(Leistungsverzeichnis.GetAllPositions(lv.PositionsStufen));
                Assert.Equal(120.5, position.Menge, 3);
                Assert.Equal("Boden loesen und laden", position.Kurztext);
            }

            /// <summary>
            /// A follow-up position may leave out the optional multi-use attribute (mfv); the
            /// import still reads it as a plain follow-up position.
            /// </summary>
            [Fact]
            public void OeNorm_ImportReadsFollowUpPositionWithoutMultiUseAttribute()
            {
                string file = Path.Combine(CallatorTempDir(), "Erdbau.onlv");
                File.WriteAllText(file,
                    "<onlv xmlns=\"http://www.oenorm.at/schema/A2063/2021-03-01\"><ausschreibungs-lv><gliederung-lg><lg-liste>" +
                    "<lg nr=\"01\"><lg-eigenschaften><ueberschrift>Erdarbeiten</ueberschrift></lg-eigenschaften><ulg-liste>" +
                    "<ulg nr=\"02\"><ulg-eigenschaften><ueberschrift>Aushub</ueberschrift></ulg-eigenschaften><positionen>" +
                    "<position nr=\"03\"><ungeteilteposition><daten><stichwort>Boden lösen</stichwort>" +
                    "<einheit>m3</einheit><lvmenge>120,5</lvmenge></daten></ungeteilteposition>" +
                    "<folgeposition ftnr=\"A\"><daten><stichwort>Fels lösen</stichwort><einheit>m3</einheit><lvmenge>7</lvmenge></daten></folgeposition>" +
                    "</position></positionen></ulg></ulg-liste></lg></lg-liste></gliederung-lg></ausschreibungs-lv></onlv>");
                Leistungsverzeichnis lv = null;

                CallatorAnswerDialogs(new List<string>(), () => lv = Leistungsverzeichnis.Import.ImportFromFile(file, out _));

                Assert.NotNull(lv);
                Assert.Equal(7, Leistungsverzeichnis.GetAllPositions(lv.PositionsStufen).Single(p => p.Kurztext == "Fels lösen").Menge, 3);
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
        /// The program's DA11 module and its configuration folder are process-wide, as in
        /// the SolviNo tests, so these run in their collection.
        /// </summary>
        [Collection("LocalApiDomain")]
        public class QuantityTakeOff
        {
            /// <summary>
            /// The quantity take-off that the program installs as its DA11 module writes the REB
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
                using (new Installation(Directory.CreateDirectory(Path.Combine(dir, "Konfiguration")).FullName))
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

            /// <summary>
            /// The sum list takes an area's deductions off, as its DA11 lines do, and a factor typed
            /// with a decimal comma counts as that number.
            /// </summary>
            [Fact]
            public void QuantityTakeOff_SumListTakesDeductionOff_AndFactorKeepsDecimalComma()
            {
                string csv = Path.Combine(CallatorTempDir(), "Summen.csv");
                callator.exportD11 export = callator.exportD11._Instance;
                export.ClearAllData();
                var opening = new callator.subtractArea { area = 2, Name = "Schacht" };
                export.addConnectedCurve2DAreaOr3DLine(CallatorCurve(0, 0, 10, 0, 10, 4, 0, 4, 0, 0), "B", new callator.GmObjectInfo("Planum", "", "Plan 1", "", ""),
                    true, CallatorPosition("01.0020", "m²", "Planum"), CallatorPoints(0, 0, 10, 0, 10, 4, 0, 4), new List<callator.subtractArea> { opening });

                CallatorAnswerDialogs(new List<string>(), () => export.startSumExport(csv, ";"));
                Assert.Contains("01.0020;38,00", File.ReadAllLines(csv, System.Text.Encoding.GetEncoding(1252)));

                var factor = new callator.lvPosition { userFactor = "1,5" };
                Assert.Equal(1.5, CallatorInGerman(() => factor.getUserFactorAsValue()), 6);
            }
        }
    }

    /// <summary>
    /// The graphic manager draws a canvas to a bitmap, and the print preview pages an easyQP
    /// plot (PlotEasyQP). EasyQpLauncher opens the preview of an .eqp file.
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

        /// <summary>
        /// Joined pages (paper mode 1): a second canvas that fits neither beside nor below the
        /// first on a 150 x 150 page is asked for on a page of its own, which is the last.
        /// </summary>
        [Fact]
        public void GraphicManager_JoinedPages_LastCanvasOnNextPage()
        {
            GraphicManagerClass.SpecialPaperPrintUsed = false;
            using (Bitmap bmp = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                GraphicManagerClass gm = new GraphicManagerClass();
                gm.Init(g);
                gm.AddDC().GLAddLine(0, 0, 100, 100);
                gm.AddDC().GLAddLine(0, 0, 100, 100);

                Assert.True(gm.SetPaperData(150, 150, 0, 1));
                Assert.False(gm.SetPaperData(150, 150, 1, 1));
                Assert.True(gm.GetDCList()[1].IsPrintable);
            }
        }

        /// <summary>
        /// With S1 left out of the station selection, the preview's first page is row 1 of the
        /// stations; "alle Seiten" draws from there, so S2 comes first.
        /// </summary>
        [Fact]
        public void GraphicManager_PrintPreviewAllPagesBeginsAtFirstSelectedStation()
        {
            string dir = GmTempDir();
            Directory.CreateDirectory(Path.Combine(dir, "Plan", "opt"));
            EQPPLT.PlotDataIF pd = new EQPPLT.PlotDataIF();
            pd.DataSetEQP = GmEasyQpData();
            pd.DataSetEQP.Tables["tblStation"].Rows.Add("S3", "0+300");
            pd.DataSetEQP.Tables["tblHorizont"].Rows.Add("S3", "GOK", "GOK", "Blue");
            pd.UseStations.AddRange(new[] { "S2", "S3" });
            pd.SurfaceData = new EQPPLT.EQPPLTData();
            pd.OptionProjectPath = dir;
            pd.PROPactProjectName = "Plan";
            pd.PROPactSelectedAxisName = "Achse 1";

            string title = null;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 1500 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    PrintPreviewForm preview = PrintPreviewForm._Instance;
                    foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                        if (f != preview) f.Close();
                    try
                    {
                        using (Graphics g = Graphics.FromImage(new Bitmap(800, 600)))
                        {
                            preview.GetGraphicManager().Init(g);
                            // as the preview prints "alle Seiten": from the first page's index
                            preview.CallDrawPage(1, 0, false);
                        }
                        title = preview.Text;
                    }
                    catch (Exception ex) { error = ex; }
                    finally { preview.Close(); }
                };
                timer.Start();
                pd.CallPlot();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(60000), "the preview did not close");

            Assert.Null(error);
            Assert.Equal("Vorschau Station 0+200", title);
        }

        /// <summary>
        /// An axis element of the OKSTRA axis export (as the export form builds it) gets its
        /// start and end main points with their geometry.
        /// </summary>
        [Fact]
        public void Okstra_AxisElementGetsMainPointsWithGeometry()
        {
            Okstra.OKSTRA okstra = Okstra.OKSTRA.Instance;
            okstra.Initialize(2, 22, 3, 3, "");
            Okstra.AxisSegment segment = new Okstra.AxisSegmentBuilder().SetLaenge(10)
                .SetHauptPunktBeginX(100).SetHauptPunktBeginY(200).SetHauptPunktEndeX(110).SetHauptPunktEndeY(200).Build();

            okstra.CreateAxisElement(okstra.AchsElementTypGerade, segment);

            var geometries = new List<Oklabi_NET.eTyp>();
            Oklabi_NET.Enumerator e = okstra.Bestand.GibEnumerator();
            while (e.MoveNext())
            {
                var o = (Oklabi_NET.Fachobjekt)e.Current;
                if (o.GibObjektart().GibName() == "Achshauptpunkt") geometries.Add(o.Gib("GeometrieObjekt").GibTyp());
            }
            Assert.Equal(new List<Oklabi_NET.eTyp> { Oklabi_NET.eTyp.geometrie, Oklabi_NET.eTyp.geometrie }, geometries);
        }

        /// <summary>
        /// The coordinate-system recognition that imports and the assistant run settles data in
        /// UTM whose 8-digit east value carries the zone prefix 32 as UTM zone 32.
        /// </summary>
        [Fact]
        public void CoordSystem_UtmEastWithZonePrefix_RecognisedAsZone32()
        {
            var site = WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
            var (east, north) = (site.PredecimalEast, site.PredecimalNorth);
            var extents = new GeoExtents();
            extents.ExtendByPoint(new GeoPoint(32500000.5, 5400000.5));
            try
            {
                bool settled = zendaZa.Garvotor_coordSysAssistent.AnalyseCoordSystemByExtends(extents, false, out _, out WelvaNix.coordSystem system, out int stripe, out _, out _, out _);

                Assert.True(settled);
                Assert.Equal((WelvaNix.coordSystem.UTM_System, 32), (system, stripe));
            }
            finally { (site.PredecimalEast, site.PredecimalNorth) = (east, north); }
        }

        /// <summary>
        /// Cleaning up the measure groups (the dimension panel's button) keeps the groupless
        /// measures of older data: they join the unnamed group beside its own measures.
        /// </summary>
        [Fact]
        public void MeasureSource_CleanUpKeepsGrouplessMeasuresInUnnamedGroup()
        {
            torvaRel.CommonDataMeasureSource source = CoreNewProject(Path.Combine(Path.GetTempPath(), "Plan.xml")).MeasureSource;
            var grouped = new torvaRel.MeasureDirect();
            var groupless = new torvaRel.MeasureDirect();
            source.AddNewMeasure(grouped);
            source.MeasureList.Add(groupless);

            source.CleanUpNodeData();

            Assert.Equal(new torvaRel.MeasureBaseClass[] { grouped, groupless }, source.MeasureDataList.Single().MeasureList);
        }

        /// <summary>
        /// The program runs in en-US (basicSurfaceIF sets it at start): surface points and an
        /// indented boundary point list keep their decimals and their grouping of three.
        /// </summary>
        [Fact]
        public void LandXML_surface_keeps_decimals_in_the_programs_culture()
        {
            string xml = "<LandXML><Surfaces><DTM name=\"7\" description=\"Gelaende\"><DefinitionNonTIN><Boundaries><Boundary name=\"R1\"><PntList3D>"
                + "\n      0.5 0.0 100.5\n      10.0 0.0 101.0\n    </PntList3D></Boundary></Boundaries></DefinitionNonTIN><Definition surfType=\"TIN\">"
                + "<Points><P id=\"1\">0.0 0.0 100.5</P><P id=\"2\">10.0 0.0 101.0</P><P id=\"3\">0.0 10.0 102.25</P></Points>"
                + "<Faces><F id=\"1\">1 2 3</F></Faces></Definition></DTM></Surfaces></LandXML>";
            TorvaWithFile("dgm.xml", xml, path =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                velriZa.LandXML._Instance.Clear();

                Assert.True(velriZa.LandXML._Instance.LoadXMLDocumentDGM(path, out string mssg), mssg);

                var horizon = velriZa.DGM._Instance._Horizonte.Single();
                Assert.Equal(new[] { 100.5, 101.0, 102.25 }, horizon._Punkte.Select(p => p._Z));
                Assert.Equal(new[] { 0.5, 0.0, 100.5, 10.0, 0.0, 101.0 }, horizon._Randlinien.Single()._Punkte.SelectMany(p => new[] { p._X, p._Y, p._Z }));
            });
        }

        /// <summary>
        /// An IFC export of one triangulated volume references no bare "$" instance and writes
        /// its faces as a triangulated face set on its own coordinate list.
        /// </summary>
        [Fact]
        public void IfcExport_volume_is_a_triangulated_face_set()
        {
            var tool = new prirozo.CpixmlExportTool(null);
            var volume = tool.NewRoot("ROOT").NewVolume("Wand", new ObreDex.GARVOTORMaterial(Color.Gray, "Beton"), Guid.NewGuid(), null);
            volume.AddTriangles(new[] { new valtenia.VectorGeometry.Triangle(new valtenia.VectorGeometry.Point(0, 0, 0), new valtenia.VectorGeometry.Point(1, 0, 0), new valtenia.VectorGeometry.Point(0, 1, 0)) });
            var stream = new MemoryStream();

            Assert.True(zendaZa.IfcProxyExport.WriteExportFile(tool, stream, "Projekt", out string error), error);

            string[] lines = Encoding.UTF8.GetString(stream.ToArray()).Split('\n').Select(l => l.Trim().TrimEnd(';')).ToArray();
            Assert.DoesNotContain(lines, l => l.EndsWith("=$"));
            string faceSet = lines.Single(l => l.Contains("FACESET("));
            string coordinates = lines.Single(l => l.Contains("=IFCCOORDINATELIST(")).Split('=')[0];
            Assert.EndsWith("=IFCTRIANGULATEDFACESET(" + coordinates + ",$,$,((1, 2, 3)),$)", faceSet);
        }

        /// <summary>
        /// A pavement border gap copies the border between its stations: with the end station in
        /// the second segment the copy ends at that station.
        /// </summary>
        [Fact]
        public void NamedLine_InnerPartCopyEndsAtEndStationInLaterSegment()
        {
            var border = new torvaRel.CommonDataNamedLine();
            border.AddPoint(0, 0, 0); border.AddPoint(10, 0, 0); border.AddPoint(20, 0, 0);

            var part = torvaRel.CommonDataNamedLine.GetInnerPartAsCopy(border, 2, 15);

            Assert.Equal(15, part.VertexList.Last().X, 6);
        }

        /// <summary>
        /// An imported LandXML axis is as long as its elements: from the first start station to
        /// the last element's end station.
        /// </summary>
        [Fact]
        public void LandXML_axis_length_runs_to_last_element_end()
        {
            string xml = "<LandXML><Alignments><Alignment name=\"A1\" staStart=\"0\"><CoordGeom>"
                + "<Line dir=\"0\" length=\"100.0\"><Start>2000.0 1000.0</Start><End>2100.0 1000.0</End></Line>"
                + "</CoordGeom></Alignment></Alignments></LandXML>";
            TorvaWithFile("achse.xml", xml, path =>
            {
                var axis = velriZa.LandXML._Instance.LoadXMLDocumentAxis(path).Single();

                Assert.Equal(100, axis._Length, 6);
            });
        }

        /// <summary>
        /// A drawing file gives back its line; a file that holds a type no drawing is made of is
        /// refused with a message, and the loaded drawing stays.
        /// </summary>
        [Fact]
        public void CadFile_LoadsItsDrawingBack_AndRefusesOtherTypes()
        {
            string file = Path.Combine(Path.GetTempPath(), "cad-" + Guid.NewGuid() + ".bin");
            try
            {
                var drawing = new BralaVel.CAD_FileContainer { FilePath = file };
                drawing.CADObjectList.Add(new BralaVel.CAD_Line(1, 2, 3, 4));
                Assert.True(drawing.SaveDataToFile());

                var loaded = new BralaVel.CAD_FileContainer { FilePath = file };
                Assert.True(loaded.LoadDataFromFile());
                var lineBack = Assert.IsType<BralaVel.CAD_Line>(loaded.CADObjectList.Cast<object>().Single());
                Assert.Equal(4, lineBack.EndVertex.Y);

                using (var stream = File.Create(file))
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new System.Collections.ArrayList { new System.Version(1, 2) });
                bool loadedOther = true;
                Assert.Single(Dialogs.Answer(() => loadedOther = loaded.LoadDataFromFile()));
                Assert.False(loadedOther);
                Assert.Same(lineBack, loaded.CADObjectList[0]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
