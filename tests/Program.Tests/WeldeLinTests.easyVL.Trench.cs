using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using brisaVia;
using Xunit;

namespace Program.Tests
{
    public partial class WeldeLinTests
    {
        public partial class easyVL
        {
            /// <summary>
            /// Multi-utility trench: a range entered in the multi-utility window (stations 5
            /// to 15 of the pipe) is stored on the pipe, its trench as wide as the pipe's own; a
            /// second pipe 3 m beside it, picked in the graphic, is laid in that range.
            /// </summary>
            [Fact]
            public void MultiUtilityTrench_RangeEntered()
            {
                SupplyPipe pipe = NewPipe("VL 7");
                Fachkonzept._Instance.CreatePipe("VL 12", "", 1.2, "<Keine>", new System.Collections.Generic.List<torvaRel.CommonDataNamedPoint> { new torvaRel.CommonDataNamedPoint(0, 3, 100), new torvaRel.CommonDataNamedPoint(30, 3, 100) });
                SupplyPipe second = SupplyPipes._Instance.GetPipeByName("VL 12");
                // Pipes are drawn, and so can be picked, once they have a pipe type.
                WithTypePE200(pipe);
                WithTypePE200(second);
                SupplyPipeModuleInterface._Instance.PerformRefreshLocalGraphic();
                caltaBex.projectManagermentInterface._Instance.UpdateModuleRuntimeState(SupplyPipeModuleInterface._Instance);
                Fachkonzept._Instance.SetCurrentObject(pipe, refreshAll: false);
                Assert.Empty(Dialogs.Answer(() =>
                {
                    Fachkonzept._Instance.ShowMultiSectorDitchForm();
                    Form form = Application.OpenForms.OfType<frmMehrsparten>().Single();
                    // The user opens the multi-utility tab, then adds a range.
                    var tabs = (DevExpress.XtraTab.XtraTabControl)Dialogs.All(form).First(c => c.Name == "xtraTabControl1");
                    tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(t => t.Name == "xtraTabPageMehrsparten");
                    ((DevExpress.XtraBars.BarButtonItem)typeof(frmMehrsparten).GetField("barButtonItemMSGAnlegen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                    Form range = Application.OpenForms.OfType<frmEditRange>().Single();
                    var stations = Dialogs.All(range).OfType<DevExpress.XtraEditors.TextEdit>().ToList();
                    stations[0].Text = "5";
                    stations[1].Text = "15";
                    Dialogs.All(range).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "OK").PerformClick();
                    lorlaVexTests.RunWithClicks(((DevExpress.XtraEditors.SimpleButton)Field(form, "bPickSecondary")).PerformClick, 10, 3);
                    Enter(form, "tBdistHor", "3", "tBDistVert", "0");
                    ((DevExpress.XtraBars.BarButtonItem)typeof(frmMehrsparten).GetField("barButtonItemLeitungAnlegen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                    form.Close();
                }));
                multiPitRangeDef stored = pipe.RangeListContainer.mehrspartenListe.Single();
                Assert.Equal(new[] { 5.0, 15 }, new[] { stored.StartStationMain.StationValue, stored.EndStationMain.StationValue });
                Assert.Equal(pipe._GrabenbreiteM / 2, stored.getWidth().leftWidth, 6);
                pipeLink link = stored.LinkList.Single();
                Assert.Same(second, link.SecondaryPipe);
                Assert.Equal(new[] { 3.0, 5, 15 }, new[] { link.DistHorizontal, link.StartStatSecond.StationValue, link.EndStatSecond.StationValue }.Select(v => System.Math.Round(v, 3)));
            }
        }

        /// <summary>
        /// A pipe bent at three kinks: a station on its third leg reads that leg's direction,
        /// its first kink and that kink's station.
        /// </summary>
        [Fact]
        public void KinkedPipe_AngleAtStationOnThirdLeg()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            global::WeldeLin.GarvotorHaltung pipe = Pipe(Manhole("W1", 0, 100), Manhole("W2", 50, 100));
            pipe._PipeAxis.VertexList.Add(new global::WeldeLin.pipeKink { X = 10, Y = 0, Z = 100 });
            pipe._PipeAxis.VertexList.Add(new global::WeldeLin.pipeKink { X = 20, Y = 0, Z = 100 });
            pipe._PipeAxis.VertexList.Add(new global::WeldeLin.pipeKink { X = 20, Y = 20, Z = 100 });
            Assert.True(pipe.CreatePipeGeom());
            pipe.reCalcStationOfKinks();
            double legStart = ((global::WeldeLin.pipeKink)pipe._PipeAxis.VertexList[1]).StationRohrLaenge + pipe.RohrAnfangStation;
            GeometrieManager.GeoLine line = new GeometrieManager.GeoLine();
            double angle = pipe.getPipeAngleAtStation(legStart + 10, ref line, out double lastStation);
            Assert.Equal(GeometrieManager.GeoTool.Get().PointDirection(new GeometrieManager.GeoPoint(20, 0), new GeometrieManager.GeoPoint(20, 20)), angle, 6);
            Assert.Equal(new[] { 20.0, 0, legStart }, new[] { line.SP.X, line.SP.Y, lastStation });
        }

        /// <summary>
        /// A depth user formula on a pipe bent at two kinks gets a quantity of its own for each
        /// section between the trench stations, named with the section's start station.
        /// </summary>
        [Fact]
        public void UserFormula_DepthQuantityPerSection()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            global::WeldeLin.GarvotorHaltung pipe = Pipe(Manhole("U1", 0, 100), Manhole("U2", 50, 100));
            pipe._PipeAxis.VertexList.Add(new global::WeldeLin.pipeKink { X = 15, Y = 10, Z = 100 });
            pipe._PipeAxis.VertexList.Add(new global::WeldeLin.pipeKink { X = 35, Y = 10, Z = 100 });
            Assert.True(pipe.CreatePipeGeom());
            pipe.reCalcStationOfKinks();
            pipe.CalcAllQuantities(true);
            pipe.CreateUserFormulaQuantity(new global::WeldeLin.GARVOTOR_UserFormula { Name = "Tiefe", FormulaText = "2", LocalType = global::WeldeLin.varType.tiefe });
            var texts = pipe.NumericQuantities.Where(q => q.isUserFormula).Select(q => q.MengePosText).ToList();
            Assert.True(texts.Count > 2, string.Join("; ", texts));
            Assert.Equal(texts.Count, texts.Distinct().Count());
        }
    }
}
