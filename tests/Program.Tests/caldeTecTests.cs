using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evlero;
using LineConstructionProto;
using torvaRel;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 015 caldeTec, run through the modules' own controller classes.
    /// </summary>
    public class caldeTecTests : IClassFixture<lorlaVexTests.GraphicWindow>
    {
        /// <summary>
        /// A site with two dated construction phases and an activity in each; moving the
        /// site start and recalculating moves the first activity to the new work begin and
        /// recalculates the end dates from the work time.
        /// </summary>
        [Fact]
        public void SiteScheduling_TwoPhases_AppointmentsRecalculated()
        {
            evleRo._Instance = new evleRo();
            evleRo sm = evleRo._Instance;
            string msg;

            DatacontainerAppointments siteData = new DatacontainerAppointments();
            siteData._Name = "Baustelle";
            siteData._AnfangsDatum = new DateTime(2026, 3, 2);
            siteData._EndDatum = new DateTime(2026, 6, 30);
            siteData._ArbeitsStundenTag = 8;
            siteData._ArbeitsStundenWoche = 40;
            siteData._ArbeitsBeginn = new DateTime(2026, 3, 2, 7, 0, 0);
            siteData._PausenBeginn = new DateTime(2026, 3, 2, 12, 0, 0);
            siteData._DailyWorkBreak = TimeSpan.FromMinutes(30);
            sm.addSite(siteData, out msg);
            garvotor_site site = sm._SitesList.Single();
            Assert.Equal(site._MyID, sm._LatestEntry);

            Guid[] phases = new Guid[2];
            activity[] activities = new activity[2];
            for (int i = 0; i < 2; i++)
            {
                DatacontainerAppointments phaseData = new DatacontainerAppointments();
                phaseData._Name = "Bauabschnitt " + (i + 1);
                phaseData._AnfangsDatum = new DateTime(2026, 3, 2 + 14 * i, 7, 0, 0);
                phaseData._EndDatum = new DateTime(2026, 3, 13 + 14 * i);
                Assert.True(sm.addConstrPhase(site._MyID, phaseData, out msg));
                phases[i] = sm._LatestEntry;

                DatacontainerAppointments activityData = new DatacontainerAppointments();
                activityData._Name = "Vorgang " + (i + 1);
                activityData._BearbeitungsDauer = TimeSpan.FromDays(1);
                activityData._StartTypeAktivitaet = startTypeActivity.simultan;
                Assert.True(sm.addActivity(phases[i], activityData, out msg));
                activities[i] = (activity)sm.getAppointmentById(sm._LatestEntry);
                // 64 crew hours for the default crew of 4 at 8 hours a day: two working days.
                activities[i]._TotalWorkTimeDuration = TimeSpan.FromHours(64);
            }
            Assert.Equal(new DateTime(2026, 3, 16, 7, 0, 0), activities[1]._StartDatum);
            Assert.Equal(new DateTime(2026, 3, 17, 7, 0, 0), activities[1]._EndeDatum);

            garvotor_site copy = (garvotor_site)sm.performDeepCopy(site);
            site._StartDatum = new DateTime(2026, 3, 9);
            sm.recalculateAppointments(site, copy);

            Assert.Equal(new DateTime(2026, 3, 9, 7, 0, 0), activities[0]._StartDatum);
            Assert.Equal(new DateTime(2026, 3, 11, 7, 0, 0), activities[0]._EndeDatum);
            Assert.Equal(new DateTime(2026, 3, 16, 7, 0, 0), activities[1]._StartDatum);
            Assert.Equal(new DateTime(2026, 3, 18, 7, 0, 0), activities[1]._EndeDatum);
        }

        /// <summary>
        /// In a new project a pavement build-up of three layers is defined through the
        /// module interface (as the modules that use it call it), saved to the project's folder and
        /// loaded back; its total, fixed and frost-protection-free thicknesses are computed.
        /// </summary>
        [Fact]
        public void PavementLayers_BuildUpDefinedSavedAndThicknessesComputed()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "caldeTecTests_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            // As at program start: the project manager with a new project, the layer UI connected.
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject().CompleteProjectPath = System.IO.Path.Combine(dir, "Plan.xml");
            new norsaNo.OberbautenUI().EstablishConnection();
            try
            {
                var module = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance;
                var layers = new System.Collections.Generic.List<solsaBex.garvotor_interface_oberbauten3D_schicht>
                {
                    new torviVik.GARVOTOR_Schicht("Asphaltdeckschicht", "AD", 40, false, solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Asphaltschicht),
                    new torviVik.GARVOTOR_Schicht("Schottertragschicht", "ST", 200, true, solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Schottertragschicht),
                    new torviVik.GARVOTOR_Schicht("Frostschutz", "FS", 300, false, solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Frostschutz_extra),
                };
                Assert.NotNull(module.IF_CreateAndSaveMacro("Fahrbahn Bk3,2", layers));

                Assert.True(module.IF_LoadData(out string msg), msg);
                var back = torviVik.GARVOTOR_Oberbauten._Instance.getOberbauByName("Fahrbahn Bk3,2");
                Assert.Equal(new[] { "Asphaltdeckschicht", "Schottertragschicht", "Frostschutz" }, back.IF_GetSchichten().Select(l => l.IF_GetName()));
                Assert.Equal(540, back.IF_GetDicke());
                Assert.Equal(340, back.IF_GetNonVariableDicke());
                Assert.Equal(240, back.GetThicknessWithoutAntiFreeze());
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }


        /// <summary>
        /// In the line factory's point-group mode a line is made through the points of the
        /// group from the chosen start to the chosen end, leaving out points above the height bound.
        /// </summary>
        [Fact]
        public void LineFactory_LineFromPointGroup_RunsThroughTheChosenPoints()
        {
            // The project manager with the base module and a project, as the main window starts them.
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();

            CommonDataNamedPointGroupInternal group = new CommonDataNamedPointGroupInternal();
            double[][] coords = { new[] { 0.0, 0.0, 1.0 }, new[] { 10.0, 0.0, 2.0 }, new[] { 10.0, 10.0, 9.0 }, new[] { 20.0, 10.0, 3.0 }, new[] { 30.0, 10.0, 4.0 } };
            CommonDataNamedPoint[] points = coords.Select((c, i) => group.AddNewPointWithPointnumberCheck(
                new CommonDataNamedPoint(c[0], c[1], c[2], "P" + (i + 1), "A"))).ToArray();

            using (Form form = new Form())
            using (LineFactory factory = new LineFactory(new[] { group }))
            {
                form.Controls.Add(factory);
                form.Show();
                CommonDataNamedLine created = null;
                factory.LineCreated += (s, e) => created = e.Line;

                Field<DevExpress.XtraEditors.ComboBoxEdit>(factory, "comboBoxEditPointStart").EditValue = points[0];
                Field<DevExpress.XtraEditors.ComboBoxEdit>(factory, "comboBoxEditToPoint").EditValue = points[3];
                Field<DevExpress.XtraEditors.ButtonEdit>(factory, "buttonEditPointHeightMax").EditValue = 5.0;
                typeof(LineFactory).GetMethod("simpleButtonCreateFromPoints_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(factory, new object[] { factory, EventArgs.Empty });
                form.Close();

                Assert.NotNull(created);
                Assert.Equal(new[] { "0/0/1", "10/0/2", "20/10/3" },
                    created.VertexList.Select(v => v.X + "/" + v.Y + "/" + v.Z).ToArray());
            }
        }

        /// <summary>
        /// With the line factory's 3-point arc, three points clicked on empty space give an
        /// arc through them; Return ends the line (Escape then ends the construction).
        /// </summary>
        [Fact]
        public void LineFactory_ArcThroughThreeClickedPoints()
        {
            using (new lorlaVexTests())
            using (Form form = new Form())
            using (LineFactory factory = new LineFactory(ixderen.baseModuleInterface._Instance.graphicConnection, null, null, zendaZa.Interactive.DefaultLineCreationControls.ConstructionCirc3))
            {
                form.Controls.Add(factory);
                form.Show();
                CommonDataNamedLine created = null;
                factory.LineCreated += (s, e) => created = e.Line;
                lorlaVexTests.RunWithClicks(() => factory.ConstructLineInteractive(), 0, 0, 10, 10, 20, 0, double.PositiveInfinity, 0);
                form.Close();

                // The circle through (0,0), (10,10), (20,0) has its centre at (10,0) and radius 10
                // (to a pixel's width): the arc starts at (0,0), ends at (20,0), bends through (10,10).
                Assert.NotNull(created);
                var v = created.VertexList;
                Assert.True(v.Count >= 3);
                Assert.All(new[] { v[0].X, v[0].Y, v.Last().X - 20, v.Last().Y }, d => Assert.InRange(d, -0.1, 0.1));
                Assert.All(v, p => Assert.InRange(GeometrieManager.GeoTool.Get().CoordDistance2D(10, 0, p.X, p.Y), 9.9, 10.1));
                Assert.Contains(v, p => p.Y > 9.9);
            }
        }

        /// <summary>
        /// Parallels of a base line, one per chosen macro point, as the lines-from-macro
        /// panel makes them: offset to the side and raised by the point's place against the
        /// macro's insert point.
        /// </summary>
        [Fact]
        public void LinesFromMacro_OneParallelPerMacroPoint()
        {
            if (ixderen.LineDataFunctions.baseModuleLineEdit._Instance == null)
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance = new ixderen.LineDataFunctions.baseModuleLineEdit();
            var axis = new CommonDataNamedLine { Name = "Achse" };
            axis.AddPoint(0, 0, 100, 0);
            axis.AddPoint(100, 0, 100, 0);
            var insert = new zendeRa.macroPoint { _Y = 0, _Z = 0 };
            var points = new[] { new zendeRa.macroPoint { _PointName = "P1", _Y = -2.5, _Z = -0.1 }, new zendeRa.macroPoint { _PointName = "P2", _Y = 3, _Z = 0.2 } };

            var lines = new gardeZo.TC_LinesFromMacro { SelectedOrigin = axis, MacroInsertPoint = insert, SelectedMacroPoints = new System.Collections.Generic.HashSet<zendeRa.macroPoint>(points) }.CreateLines(false);

            // Offsets 2.5 and 3 on the two sides of the axis, heights 100 - 0.1 and 100 + 0.2.
            var parallels = lines.CreatedParallels.OrderBy(l => l.Name).ToList();
            Assert.Equal(new[] { "Achse_P1", "Achse_P2" }, parallels.Select(l => l.Name));
            Assert.All(parallels[0].VertexList, v => { Assert.Equal(2.5, Math.Abs(v.Y), 6); Assert.Equal(99.9, v.Z, 6); });
            Assert.All(parallels[1].VertexList, v => { Assert.Equal(3, Math.Abs(v.Y), 6); Assert.Equal(100.2, v.Z, 6); });
            Assert.True(parallels[0].VertexList[0].Y * parallels[1].VertexList[1].Y < 0);
            Assert.Equal(new[] { 0.0, 100 }, parallels[1].VertexList.Select(v => Math.Round(v.X, 6)));
        }

        /// <summary>
        /// The map view as the project information opens it: a point clicked on the map
        /// lies in UTM zone 32, which the window reports once it is closed.
        /// </summary>
        [Fact]
        public void MapView_ClickedPointGivesItsUtmZone()
        {
            using (new lorlaVexTests())
            {
                var connection = caltaBex.projectManagermentInterface._Instance.GraphicConnection;
                var map = new gardeZo.frmShowMap(WelvaNix.coordSystem.UTM_System, new System.Collections.Generic.List<zendaZa.PickedNeedle>(), new System.Collections.Generic.List<zendaZa.PickedNeedle>(), true);
                lorlaZa.SkiaGraphicDataView view = null;
                int ticks = 0;
                // Once the map's graphic is set up, it is zoomed to the zones (no base map here).
                Func<lorlaZa.SkiaGraphicDataView> mapView = () =>
                {
                    if (view == null && Field<object>(map, "graphicSource") != null)
                    {
                        view = (lorlaZa.SkiaGraphicDataView)Field<lorlaZa.graphicControl2D>(map, "graphicControl2D1").GetDataView();
                        view.ZoomToExtents(new GeometrieManager.GeoExtents(new GeometrieManager.GeoPoint(200000, 5200000), new GeometrieManager.GeoPoint(1000000, 6100000)));
                    }
                    return view != null && ++ticks > 5 ? view : null;
                };
                // The user closes the map once a zone is shown; other windows are closed.
                try
                {
                    using (map)
                        Dialogs.Answer(() => lorlaVexTests.Clicks(mapView, () => map.ShowDialog(), 500000, 5600000), f =>
                        {
                            if (f != map) f.Close();
                            else if (map.ZoneNumber > 0) Field<DevExpress.XtraEditors.SimpleButton>(map, "butClose").PerformClick();
                        });
                }
                finally { caltaBex.projectManagermentInterface._Instance.GraphicConnection = connection; }

                Assert.Equal(32, map.ZoneNumber);
                Assert.True(map.IsUTM);
            }
        }

        /// <summary>
        /// The macro manager and the plot frames, with the project started as
        /// the main window starts it.
        /// </summary>
        public class MacroAndPlot : IDisposable
        {
            private readonly string _dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "caldeTecMacroPlot" + Guid.NewGuid().ToString("N"));

            public MacroAndPlot()
            {
                System.IO.Directory.CreateDirectory(_dir);
                if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                    fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
                if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
                if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
                ixderen.baseModuleInterface._Instance.IF_RegisterModule();
                lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
                solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
                caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject().CompleteProjectPath = System.IO.Path.Combine(_dir, "Plan.xml");
                // The macro folder is the project path, a backslash and "macro"; under the test folder it stays in it.
                WelvaNix.Projekt._Instance._Projektpfad = System.IO.Path.Combine(_dir, "Projekt");
            }

            public void Dispose()
            {
                WelvaNix.Projekt._Instance._Projektpfad = "";
                caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();
                System.IO.Directory.Delete(_dir, true);
            }

            /// <summary>
            /// In the macro manager's window (its Load makes the connection and the macro) a
            /// variable, two points by formula and an area are defined, the save of the form's
            /// ribbon writes the macro to the project's macro folder, and the loaded copy runs: its
            /// points are computed from the formulas.
            /// </summary>
            [Fact]
            public void Macro_DefinedSavedLoadedAndRun()
            {
                // The main window hands the project's graphic its user interface at its start.
                caltaBex.projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface = new lorlaZa.xctrlGraphicView2D.LocalGraphicWindowInterface2D { ViewWindow = new lorlaZa.xctrlGraphicView2D() };
                if (ObreDex.StyleManagement._Instance == null) ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
                // The paths read the version of the program's executable beside the start.
                caldeTec.MainForm form = caldeTec.MainForm._Instance;
                using (new Installation())
                    form.Show();
                zendeRa.garvotorProfileMacro macro = caldeTec.Data._Instance._ProfileMacro;
                Assert.True(macro.addVariable("Breite", 2.5, out string msg), msg);
                zendeRa.Fachkonzept._Instance.PunktErzeugen(macro, "P1", "Breite", "-0.1", macro.GetPointByName("Startpunkt"));
                zendeRa.Fachkonzept._Instance.PunktErzeugen(macro, "P2", "0", "-0.3", macro.GetPointByName("P1"));
                Assert.True(zendeRa.Fachkonzept._Instance.FlaecheErzeugen(macro, "Schicht",
                    new[] { "Startpunkt", "P1", "P2" }.Select(macro.GetPointByName).ToList(), System.Drawing.Color.Gray, null, null));
                // Closing asks whether the macro is saved and the window may close: no (it is saved below).
                Dialogs.Answer(form.Close, box => box.DialogResult = DialogResult.No);
                caldeTec.MainForm.ResetInstance();
                macro.SetSaveFileNameBevorSerialization("Mulde");
                Assert.True(zendaZa.garvotorProfileMacroTools.SaveMacro(macro, zendaZa.garvotorProfileMacroTools.getProjectMacroDirectoryPath()));

                string file = System.IO.Path.Combine(zendaZa.garvotorProfileMacroTools.getProjectMacroDirectoryPath(), "Mulde.macro");
                Assert.True(System.IO.File.Exists(file));
                zendeRa.garvotorProfileMacro loaded = new zendeRa.garvotorProfileMacro();
                Assert.True(zendeRa.Fachkonzept._Instance.Laden(file, loaded));
                loaded.refreshAllCoordinates();

                Assert.Equal("Mulde", loaded.GetSaveFileName());
                Assert.Equal(2.5, loaded.GetPointByName("P2")._Y, 6);
                Assert.Equal(-0.4, loaded.GetPointByName("P2")._Z, 6);
                Assert.Equal("Schicht", loaded._MacroParts.Single()._Name);
            }

            /// <summary>
            /// A plot frame of 420 x 297 mm at 1:500 placed by two points is sized from the
            /// paper less its margins, and the planrahmen module draws it as a closed outline.
            /// </summary>
            [Fact]
            public void PlotFrame_PlacedAndDrawn()
            {
                jalraLia.SurfaceConnection_Module module = jalraLia.SurfaceConnection_Module.Instance;
                var frame = (jalraLia.PlotFrame)module.IF_CreatePlotFrame();
                frame.IF_SetName("Blatt 1");
                frame.IF_SetPlotFormat(solsaBex.garvotor_definition_planrahmen.PlotFormat.freiHoeheUndBreite);
                frame.IF_SetScale(500);
                frame.IF_SetWidth_MM(420);
                frame.IF_SetHight_MM(297);
                frame.IF_SetLeftPoint(100, 200);
                frame.IF_SetRightPoint(300, 200);
                frame.IF_CalculateByTwoPoints();
                jalraLia.PlotFrames._Instance._ListOfWindows.Clear();
                jalraLia.PlotFrames._Instance._ListOfWindows.Add(frame._Name, frame);

                var gl = new lorlaZa.localDisplayListImplementation();
                module.IF_DrawObject(gl);
                jalraLia.PlotFrames._Instance._ListOfWindows.Clear();

                Assert.NotEmpty(gl.listOfObjects);
                Assert.Equal(new[] { "100/200", "295/200", "295/343,5", "100/343,5", "100/200" },
                    frame.CreatePolyline().PL.Select(p => p.X.ToString(new System.Globalization.CultureInfo("de-DE")) + "/" + p.Y.ToString(new System.Globalization.CultureInfo("de-DE"))).ToArray());
            }

            /// <summary>
            /// In the legend window (as the main window registers the legend module) a legend
            /// of three columns gets four symbols, numbered per kind; drawn, it is a table of two rows
            /// under its caption row.
            /// </summary>
            [Fact]
            public void Legend_SymbolsPlacedInRowsAndDrawn()
            {
                fennoNor.fenreNo.ImplementationContainer<talreVio.Fachkonzept>.Instance.SetImplementationInstance(new belriTec.ModuleConnection());
                talreVio.Fachkonzept legends = talreVio.Fachkonzept._Instance;
                using (var form = new belriTec.xfrmLegende())
                {
                    form.Show();
                    legends.CreateLegend("Legende", 2, talreVio.GARVOTOR_LegendObject.Alignment.Links, 90, 3, 10);
                    legends.CreateLegendLine(new ObreDex.GARVOTORStyleLine());
                    legends.CreateLegendArea(new ObreDex.GARVOTORStyleSurface());
                    legends.CreateLegendLine(new ObreDex.GARVOTORStyleLine());
                    legends.CreateLegendArea(new ObreDex.GARVOTORStyleSurface());

                    talreVio.GARVOTOR_Legend legend = legends.CurrentData.CurrentLegend;
                    Assert.Equal(new[] { "1", "1", "2", "2" }, legend.ObjectList.Select(o => o.Name).ToArray());
                    Assert.Equal(2, legend.Table.Rows.Count);
                    // The window's graphic holds the drawn legend: frame of caption row and two rows.
                    var extents = new lorlaZa.graphicDataSourceModule.Extents2D();
                    talreVio.DrawFunctions._Instance._GI.GL.CallSetMinMax(extents);
                    form.Close();
                    Assert.Equal(new[] { 0.0, 0.0, 90.0, 30.0 }, new[] { extents.ExtentsMinX, extents.ExtentsMinY, extents.ExtentsMaxX, extents.ExtentsMaxY }.Select(v => Math.Round(v, 6)).ToArray());
                }
            }

            /// <summary>
            /// A layer build-up whose file was copied on disk into two sibling folders of the
            /// project's build-ups loads as two build-ups, the copy under a new Guid.
            /// </summary>
            [Fact]
            public void LayerBuildUp_CopiedIntoSiblingFolders_BothLoaded()
            {
                new norsaNo.OberbautenUI().EstablishConnection();
                var module = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance;
                Assert.NotNull(module.IF_CreateAndSaveMacro("Fahrbahn", new System.Collections.Generic.List<solsaBex.garvotor_interface_oberbauten3D_schicht>
                    { new torviVik.GARVOTOR_Schicht("Asphaltdeckschicht", "AD", 40, false, solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Asphaltschicht) }));
                string root = torviVik.Fachkonzept._Instance._LocalPath, file = "Fahrbahn" + torviVik.Fachkonzept.FILE_EXTENSION;
                foreach (string folder in new[] { "A", "B" })
                    System.IO.File.Copy(System.IO.Path.Combine(root, file), System.IO.Path.Combine(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, folder)).FullName, file));
                System.IO.File.Delete(System.IO.Path.Combine(root, file));

                try
                {
                    Assert.True(module.IF_LoadData(out string msg), msg);
                    Assert.Equal(2, torviVik.GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values.Count(o => o.Name == "Fahrbahn"));
                }
                finally
                {
                    // The build-ups of later tests are loaded without these folders.
                    foreach (string folder in new[] { "A", "B" })
                        System.IO.Directory.Delete(System.IO.Path.Combine(root, folder), true);
                    module.IF_LoadData(out _);
                }
            }

            /// <summary>
            /// The standard title block of a profile plot at 1:250 (as the sewer profile drawing
            /// creates it) writes its texts at 2.5 times their base heights.
            /// </summary>
            [Fact]
            public void StandardHeader_TextHeightsFollowTheScale()
            {
                var gl = new lorlaZa.localDisplayListImplementation();
                jalraLia.SurfaceConnection_Module.Instance.IF_CreateStandardHeader("Firma", "Projekt", 250, 25, "02.03.2026", "Kanal 1").IF_DrawObject(gl, 0, 0);

                Assert.Equal(new[] { 2.5, 2.0, 2.0, 1.25, 1.25, 1.25, 1.25 },
                    gl.listOfObjects.OfType<lorlaZa.displayObjectText2D>().Select(t => t.Size).ToArray());
            }
        }

        /// <summary>
        /// The panels of the point-code window store a macro, then a layer build-up, then the
        /// positions for one code: each keeps what the others stored.
        /// </summary>
        [Fact]
        public void PointCodeAllocation_MacroLayerAndPositionsKeptTogether()
        {
            var allocation = new pririVan.GARVOTOR_PointcodeLVPosAllocation();
            Guid macro = Guid.NewGuid(), layer = Guid.NewGuid();
            allocation.EditMacros(new System.Collections.Generic.List<Guid> { macro });
            allocation.EditLayers(new System.Collections.Generic.List<Guid> { layer });
            allocation.EditPosition(new System.Collections.Generic.List<sytaTec.PositionStufe>());

            Assert.Equal(new[] { macro }, allocation.MacroIds);
            Assert.Equal(new[] { layer }, allocation.LayerIDs);
        }
    }
}
