using System.Linq;
using System.Windows.Forms;
using WeldeLin;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The sewer and supply-pipe classes pick in the same graphic window: its render loop is ended
    /// after both.
    /// </summary>
    [CollectionDefinition("WeldeLin")]
    public class WeldeLinCollection : ICollectionFixture<lorlaVexTests.GraphicWindow> { }

    public partial class WeldeLinTests
    {
        /// <summary>
        /// The long section between two manholes picked in the 2D graphic opens with the
        /// pipes between them and the invert levels at the manholes' stations.
        /// </summary>
        [Fact]
        public void LongSection_PickedManholes_InvertLevelsAtStations()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            // Drawn against the flow (the default): each pipe rises from its first manhole.
            GarvotorSchacht s1 = Manhole("L1", 0, 100), s2 = Manhole("L2", 15, 100.15), s3 = Manhole("L3", 30, 100.3);
            Pipe(s1, s2);
            Pipe(s2, s3);
            net.setLinkToPipes();
            // The main window starts the plan frame and terrain modules that the section window uses.
            jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
            bridaVik.dgmModuleInterface._Instance.IF_CallDummyFunction();
            Assert.Empty(Dialogs.Answer(() => lorlaVexTests.RunWithClicks(kanalUserInterface._Instance.LaengsschnittErzeugen, 0, 0, 30, 0)));
            frmProfileDevEx form = Application.OpenForms.OfType<frmProfileDevEx>().Single();
            try
            {
                Assert.Equal(new[] { "L1-L2", "L2-L3" }, form._Profile._PipeSection.Select(p => p.Sewer.Nummer));
                Assert.Equal("L1-L3", form._Profile._Description);
                var inverts = ((ELRILIN.garvotor_textRowValueAtStat)profileParameters._Instance._TextRows["pipeHeightAtStation"])._ObjectList;
                Assert.Equal(new[] { 0, 15, 30.0 }, inverts.Select(v => System.Math.Round(v.Station, 3)));
                Assert.Equal(new[] { 100, 100.15, 100.3 }, inverts.Select(v => System.Math.Round(v.Val, 3)));
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// A pipe that ends 5 cm above its end manhole's invert shows its end invert once in the
        /// long section, beside the manholes' inverts.
        /// </summary>
        [Fact]
        public void LongSection_PipeEndAboveManholeInvert_EndInvertOnce()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorSchacht s1 = Manhole("E1", 0, 100), s2 = Manhole("E2", 15, 100.15);
            Pipe(s1, s2).Haltungsende.Z = 100.2;
            net.setLinkToPipes();
            jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
            bridaVik.dgmModuleInterface._Instance.IF_CallDummyFunction();
            Assert.Empty(Dialogs.Answer(() => lorlaVexTests.RunWithClicks(kanalUserInterface._Instance.LaengsschnittErzeugen, 0, 0, 15, 0)));
            frmProfileDevEx form = Application.OpenForms.OfType<frmProfileDevEx>().Single();
            try
            {
                var inverts = ((ELRILIN.garvotor_textRowValueAtStat)profileParameters._Instance._TextRows["pipeHeightAtStation"])._ObjectList;
                Assert.Equal(new[] { 100, 100.2, 100.15 }, inverts.Select(v => System.Math.Round(v.Val, 3)));
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// The trench of a run of two pipes takes the width at a support station of the second
        /// pipe from that pipe's own station: 5 m into a pipe whose trench narrows only near its
        /// shallow end keeps the wide trench.
        /// </summary>
        [Fact]
        public void TrenchOfRun_SecondPipeStation_WidthAtPipeOwnStation()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorSchacht s2 = Manhole("P2", 20, 100.2), s3 = Manhole("P3", 40, 100.4);
            s3.GroundLevelOld = 101.4;
            GarvotorHaltung p1 = Pipe(Manhole("P1", 0, 100), s2), p2 = Pipe(s2, s3);
            net.setLinkToPipes(false);
            p2.PipeSupport.Add(new GARVOTOR_pipeSupport { Station = 5 });
            // As the quantity take-off before it: each pipe's trench stations.
            p1.FillTrenchStationList();
            p2.FillTrenchStationList();
            var run = new ISL_SectionProfile();
            run._PipeSection.Add(new GarvotorHaltungProfile { Sewer = p1 });
            run._PipeSection.Add(new GarvotorHaltungProfile { Sewer = p2 });
            var left = run.createPitPlanum(false, 0).leftLine.PL;
            Assert.Equal(0.4, p2.GetPitWidthAtStation(19).leftWidth, 3);
            Assert.Equal(0.55, left.Single(p => System.Math.Abs(p.X - 25.5) < 0.01).Y, 3);
        }

        /// <summary>
        /// Raising a pipe's start manhole keeps the pipe's fixed end height; with the start fixed
        /// instead, the free end follows the new fall towards an end manhole with automatic fall.
        /// </summary>
        [Fact]
        public void ManholeRaised_FixedPipeEndKept_FreeEndFollows()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorSchacht top = Manhole("F1", 0, 100), end = Manhole("F2", 40, 99.6);
            GarvotorHaltung pipe = Pipe(top, end);
            net.setLinkToPipes(false);
            end.IsAutomaticFall = true;
            end.BasisDurchmesser = 1;
            pipe.IsEndElevFix = true;
            pipe.Haltungsende.Z = 99.9;
            top.Schachtmitte.Z = 100.5;
            top.RefreshOwnGeomAndConnectedObjects(100, false, false);
            Assert.Equal(99.9, pipe.Haltungsende.Z, 3);
            pipe.IsEndElevFix = false;
            pipe.IsStartElevFix = true;
            top.Schachtmitte.Z = 101.2;
            top.RefreshOwnGeomAndConnectedObjects(100.5, false, false);
            // 99.6 + (101.2 - 99.6) / 40 x half the base diameter
            Assert.Equal(99.62, pipe.Haltungsende.Z, 3);
        }

        /// <summary>
        /// The quantity take-off with manhole pits but no soil positions for them asks whether to
        /// go on; answered Yes, it takes off the pipe's excavation.
        /// </summary>
        [Fact]
        public void Quantities_ManholePitWithoutSoilPositions_YesGoesOn()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("M1", 0, 100), Manhole("M2", 40, 99.6));
            clsNavigationToolPipe.ResetFilter();
            caltaBex.projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface = new lorlaZa.xctrlGraphicView2D.LocalGraphicWindowInterface2D { ViewWindow = new lorlaZa.xctrlGraphicView2D() };
            net.isPositionAtObjects = false;
            net.isManholePit = true;
            net.optIsAushubWieHaltung = false;
            try
            {
                Dialogs.Answer(() => net.CreateAllQuantitiesWithProgress(false, true), f => { if (f is DevExpress.XtraEditors.XtraMessageBoxForm) f.DialogResult = DialogResult.Yes; else f.Close(); });
                Assert.NotEmpty(pipe.AushubObjekte);
            }
            finally
            {
                net.isPositionAtObjects = true;
                net.isManholePit = false;
                net.optIsAushubWieHaltung = true;
                clsNavigationToolPipe.RefreshPipeFilter(true);
            }
        }

        /// <summary>
        /// A position filled in the temporary position table is copied back to its row of the
        /// position table.
        /// </summary>
        [Fact]
        public void TempPositions_FilledValue_CopiedBack()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            System.Data.DataRow row = net.dtPositions.Rows.Add("Ummantelung_150", "");
            net.dtTempPositions.Rows.Add("Ummantelung_150", "01.02.0030");
            net.copyPosFromTempTable();
            Assert.Equal("01.02.0030", row[1]);
        }

        /// <summary>
        /// With the horizontal cut, a soil layer marked as surcharge only in the soil table is
        /// taken off as surcharge.
        /// </summary>
        [Fact]
        public void HorizontalCut_SurchargeSoilLayer_IsSurcharge()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("H1", 0, 100), Manhole("H2", 40, 99.6));
            net.AddSoilPosition("01.01.0010", "", "", 1.25, "Boden");
            net.AddSoilPosition("01.01.0020", "", "", 10, "Fels");
            net.dtSoilPositions.Rows[1]["NurZulage"] = true;
            net.isPositionAtObjects = false;
            net.IsHorizontalCut = true;
            try
            {
                Assert.Equal("01.01.0020", net.GetSoilOZ(1, 2, entwTypeList.Mischwasser, pipe, out bool isZulage));
                Assert.True(isZulage);
            }
            finally
            {
                net.isPositionAtObjects = true;
                net.IsHorizontalCut = false;
                net.dtSoilPositions.Rows.Clear();
            }
        }

        /// <summary>
        /// The check list prints a pipe's bedding entries once, under one header.
        /// </summary>
        [Fact]
        public void CheckList_PipeSupport_PrintedOnce()
        {
            using (ListTemplate())
            {
                global::WeldeLin.WeldeLin.Get().iniData(true);
                Pipe(Manhole("R1", 0, 100), Manhole("R2", 30, 99.7)).PipeSupport.Add(new GARVOTOR_pipeSupport { Station = 5, Dicke = 0.2 });
                kanalUserInterface ui = kanalUserInterface._Instance;
                ui.OpenViewer = false;
                var files = ui.startPDF_Print(false, true, false, false, false, false, false, false, false, false, false, false, false, false, true, false,
                    "14.12.2026", 1);
                var latin1 = System.Text.Encoding.GetEncoding("ISO-8859-1");
                string pdf = latin1.GetString(System.IO.File.ReadAllBytes(Assert.Single(files))), text = "";
                files.ForEach(System.IO.File.Delete);
                // The pages' text, from their compressed content streams (past the two-byte zlib header).
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(pdf, "/FlateDecode>>\nstream\n"))
                    using (var inflate = new System.IO.Compression.DeflateStream(new System.IO.MemoryStream(latin1.GetBytes(pdf.Substring(m.Index + m.Length + 2))), System.IO.Compression.CompressionMode.Decompress))
                        text += new System.IO.StreamReader(inflate, latin1).ReadToEnd();
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, "Dic\\.:"));
            }
        }

        /// <summary>
        /// The soil position check of the manhole table reads each of its rows: a later row
        /// without a position is reported.
        /// </summary>
        [Fact]
        public void ManholeSoilPositions_LaterRowWithoutPosition_Reported()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            System.Data.DataTable table = net.dtSoilPositionsManhole;
            // The table as loaded with its position columns, which the check reads.
            string[] columns = { "01.02", "01.03", "02.01" };
            foreach (string column in columns) table.Columns.Add(column);
            try
            {
                System.Data.DataRow first = table.NewRow();
                first["01.02"] = "01.01.0010";
                table.Rows.Add(first);
                table.Rows.Add(table.NewRow());
                Assert.False(net.TestManholeCutPosUnits(out string mssg));
                Assert.Contains("Keine Position in Schacht-Soil-Position Datenblock", mssg);
            }
            finally
            {
                table.Rows.Clear();
                foreach (string column in columns) table.Columns.Remove(column);
            }
        }

        /// <summary>
        /// Positions copied from a spreadsheet (lines ending in CR LF) are pasted into the
        /// object grid as copied; a quoted value loses its quotes.
        /// </summary>
        [Fact]
        public void PositionPaste_SpreadsheetLines_ValuesAsCopied()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("OZ", typeof(string));
            table.Rows.Add("");
            table.Rows.Add("");
            using (Form form = new Form())
            {
                var grid = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
                var view = new DevExpress.XtraGrid.Views.Grid.GridView(grid);
                grid.MainView = view;
                grid.DataSource = table;
                form.Controls.Add(grid);
                form.Show();
                Clipboard.SetText("01.02.0030\r\n\"01.02.0040\"\r\n");
                var paste = typeof(xctrlPositionAtObjects).GetMethod("PasteFromClipboardForFilterpanel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                // Asked whether more columns lie to the left: No.
                Dialogs.Answer(() => paste.Invoke(null, new object[] { view, view.Columns["OZ"], 0 }), f => f.DialogResult = DialogResult.No);
                Assert.Equal(new[] { "01.02.0030", "01.02.0040" }, table.Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
            }
        }
    }
}
