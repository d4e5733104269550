using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using brisaVia;
using torvaRel;
using Xunit;

namespace Program.Tests
{
    public partial class WeldeLinTests
    {
        /// <summary>
        /// Jobs of 006 brisaVia (easyVL, supply pipes), run through the module's Fachkonzept as the
        /// ribbon xRibbonVersorgungsleitungen_Funktionen calls it: the main window's module connection
        /// (012's VL_ModuleConnection, registered as the main window does); the base line editor
        /// stands in for its user-interface subclass.
        /// </summary>
        [Collection("WeldeLin")]
        public partial class easyVL : IDisposable
        {
            private readonly string dir = Path.Combine(Path.GetTempPath(), "easyvl_" + Guid.NewGuid().ToString("N"));
            private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

            public easyVL()
            {
                Directory.CreateDirectory(dir);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // The program's version (read once) comes from its executable beside the start.
                using (new Installation()) _ = WelvaNix.Version._Instance;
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
                if (SupplyPipeModuleInterface._Instance == null)
                {
                    new SupplyPipeModuleInterface();
                    SupplyPipeModuleInterface._Instance.IF_RegisterModule();
                }
                if (ixderen.LineDataFunctions.baseModuleLineEdit._Instance == null)
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance = new ixderen.LineDataFunctions.baseModuleLineEdit();
                // The main window binds the long-section tool to its window before the module starts.
                if (fennoNor.fenreNo.ImplementationContainer<ProfilePipeEditTool>.Instance.Implementation == null)
                    fennoNor.fenreNo.ImplementationContainer<ProfilePipeEditTool>.Instance.SetImplementationInstance(new lorsaTra.easyVL.ProfilePipeEditToolUI());
                if (fennoNor.fenreNo.ImplementationContainer<Fachkonzept>.Instance.Implementation == null)
                    fennoNor.fenreNo.ImplementationContainer<Fachkonzept>.Instance.SetImplementationInstance(new lorsaTra.easyVL.VL_ModuleConnection());
            }

            public void Dispose()
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Directory.Delete(dir, true);
            }

            private static SupplyPipe NewPipe(string name)
            {
                List<CommonDataNamedPoint> points = new List<CommonDataNamedPoint>
                {
                    new CommonDataNamedPoint(0, 0, 100),
                    new CommonDataNamedPoint(30, 0, 100),
                    new CommonDataNamedPoint(30, 40, 100)
                };
                SupplyPipes._Instance.myMeasureType = solsaBex.isl_interface_VL_Definition.MeasureType.pipe;
                Fachkonzept._Instance.CreatePipe(name, "", 1.2, "<Keine>", points);
                return SupplyPipes._Instance.GetPipeByName(name);
            }

            /// <summary>The pipe gets a pipe type DN 200 with a 10 mm wall.</summary>
            private static void WithTypePE200(SupplyPipe pipe)
            {
                Fachkonzept._Instance._SPT.SupplyPipeTypeList["PE200"] = new SupplyPipeType("PE200", "PE 200", "", 200, 10, System.Drawing.Color.Blue, Guid.Empty);
                pipe.TypeKey = "PE200";
            }

            /// <summary>
            /// A supply pipe drawn through three points (measured on the pipe) gets its 2D
            /// length and, 1.20 m above it, its ground elevation.
            /// </summary>
            [Fact]
            public void SupplyPipe_CreatedFromPoints_LengthAndGround()
            {
                SupplyPipe pipe = NewPipe("VL 1");
                Assert.NotNull(pipe);
                Assert.Equal(70.0, pipe.CalculateLength2D(), 3);
                Assert.All(pipe.VertexList.Cast<pipeKink>(), k => Assert.Equal(101.2, k._SoilElevation, 3));
            }

            /// <summary>
            /// A supply pipe is saved with the project file and read back with it into a
            /// new project.
            /// </summary>
            [Fact]
            public void SupplyPipes_SaveAndLoadWithProject()
            {
                caltaBex.MasterProject project = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject;
                // The modules whose data the project file carries beside it, as the main window starts them.
                jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
                torviVik.GARVOTOR_Oberbauten._Instance.IF_CallDummyFunction();
                pelsaBex.Mengenerfassung.Baustelle._Instance.IF_CallDummyFunction();
                welreVex.garvotor_pointCloudConnection.pointCloudConnection.Instance.IF_RegisterModule();
                SupplyPipeModuleInterface._Instance.ProjectRootNode = null;
                NewPipe("VL 3");
                Assert.Empty(Dialogs.Answer(() => Assert.True(project.PerformSaveProject())));

                caltaBex.MasterProject loaded = caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();
                loaded.CompleteProjectPath = project.CompleteProjectPath;
                SupplyPipeModuleInterface._Instance.ProjectRootNode = null;
                Assert.Null(SupplyPipes._Instance.GetPipeByName("VL 3"));
                Assert.Empty(Dialogs.Answer(() => Assert.True(loaded.PerformLoadProject())));
                SupplyPipeModuleInterface._Instance.ProjectRootNode = null;
                Assert.Equal(70.0, SupplyPipes._Instance.GetPipeByName("VL 3").CalculateLength2D(), 3);
            }

            /// <summary>
            /// CPI export: the supply pipe is written as a CPIXML pipe volume under its name.
            /// </summary>
            [Fact]
            public void SupplyPipe_CpiExport()
            {
                SupplyPipe pipe = NewPipe("VL 4");
                string file = Path.Combine(dir, "vl.cpixml");
                // The pipe type gives the pipe its 3D body.
                WithTypePE200(pipe);
                pipe.create3D();
                Assert.True(SupplyPipes._Instance.SaveCPI(file));
                Assert.Contains("Rohr" + pipe, File.ReadAllText(file));
            }

            /// <summary>
            /// Trench: the trench bottom lies below the pipe line by the pipe's diameter and
            /// wall (200 + 10 mm) and its bedding (0.10 m).
            /// </summary>
            [Fact]
            public void SupplyPipe_TrenchBottom_BelowPipeAndBedding()
            {
                SupplyPipe pipe = NewPipe("VL 5");
                WithTypePE200(pipe);
                pipe.AuflagerDicke = 0.1;
                GeometrieManager.pitBreakLineContainer pit = pipe.createPitPlanum(false, 0);
                Assert.All(pit.leftLine.PL.Concat(pit.rightLine.PL), p => Assert.Equal(99.69, p.Z, 3));
            }

            /// <summary>
            /// Weld points: a station on the pipe is accepted, a station beyond its end
            /// is refused.
            /// </summary>
            [Fact]
            public void WeldPoint_OnlyOnThePipe()
            {
                SupplyPipe pipe = NewPipe("VL 2");
                Assert.True(pipe.WeldingPoints.testPipeStation(new SupplyPipe.Station(pipe, 10)));
                Assert.False(pipe.WeldingPoints.testPipeStation(new SupplyPipe.Station(pipe, 75)));
                pipe.WeldingPoints.addWeldingPoint(new weldingPoint(new SupplyPipe.Station(pipe, 10), new DateTime(2026, 5, 4), "1", "Schweißer"));
                Assert.Equal(10.0, pipe.WeldingPoints.WeldingPointsReadOnly.Single().Station.StationValue, 6);
            }

            /// <summary>
            /// Access pits: a pit entered in the access pit window at station 10 of the pipe
            /// gets its outline there, its length along the pipe and its width across.
            /// </summary>
            [Fact]
            public void AccessPit_EnteredAtStation()
            {
                SupplyPipe pipe = NewPipe("VL 6");
                Fachkonzept._Instance.SetCurrentObject(pipe, refreshAll: false);
                Assert.Empty(Dialogs.Answer(() =>
                {
                    Fachkonzept._Instance.ShowCreateAccessPitForm();
                    Form form = Application.OpenForms.OfType<frmAccessPit>().Single();
                    string[] input = { "textBoxName", "Grube 1", "textBoxStation", "10", "textBoxLength", "2", "textBoxWidth", "1,5", "textBoxDepth", "1,8" };
                    for (int i = 0; i < input.Length; i += 2) Dialogs.All(form).First(c => c.Name == input[i]).Text = input[i + 1];
                    ((DevExpress.XtraEditors.SimpleButton)Dialogs.All(form).First(c => c.Name == "buttonAdd")).PerformClick();
                    form.Close();
                }));
                accessPit pit = pipe.PitContainer.PitList.Single();
                Assert.Equal(1.8, pit.myDepth, 6);
                // The pipe runs along x from (0, 0): the outline spans 9..11 along it, +-0.75 across.
                GeometrieManager.GeoExtents outline = pit.GetExtents();
                Assert.Equal(new[] { 9, -0.75, 11, 0.75 }, new[] { outline.MinPoint.X, outline.MinPoint.Y, outline.MaxPoint.X, outline.MaxPoint.Y }.Select(v => Math.Round(v, 3)));
            }

            /// <summary>
            /// DA11 export: the ribbon's DA11 export (the global export of all modules) hands
            /// the supply pipe module its part: its filter window (the main window's module
            /// connection) opens within the export options, and the export goes on to its
            /// quantities. No position is linked here, so no quantity line is written.
            /// </summary>
            [Fact]
            public void SupplyPipe_DA11Export_ModuleFilterShown()
            {
                WithTypePE200(NewPipe("VL 7"));
                var confirmed = new HashSet<Form>();
                bool filterShown = false;
                var shown = Dialogs.Answer(() => caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(false, false), f =>
                {
                    filterShown |= Dialogs.All(f).Any(c => c is lorsaTra.easyVL.xctrlEasyVLPrintOptions);
                    // The export options and the module's filter are confirmed, once each; the questions closed.
                    var ok = Dialogs.All(f).FirstOrDefault(c => c.Name == "butOK" || c.Name == "simpleButtonOK");
                    if (ok == null) f.Close();
                    else if (confirmed.Add(f)) f.BeginInvoke((Action)(() => ((DevExpress.XtraEditors.SimpleButton)ok).PerformClick()));
                }, false);
                Assert.True(filterShown);
                Assert.Contains(shown, t => t.StartsWith("Information|Es wurden keine Mensendaten erzeugt."));
            }
        }
    }
}
