using System;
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
            /// Fittings: the ribbon's new-fitting panel (the main window docks it on the
            /// right) places a fitting of a type made for the pipe's type at station 10, 0.5 m
            /// beside the pipe, turned 100 gon.
            /// </summary>
            [Fact]
            public void Fitting_PlacedOnPipeAtStation()
            {
                SupplyPipe pipe = NewPipe("VL 9");
                WithTypePE200(pipe);
                Fachkonzept._Instance._IPT.InstallationPartTypeList["S1"] = new InstallationPartType("S1", "Schieber", "PE200", "", "");
                Fachkonzept._Instance.SetCurrentObject(pipe, refreshAll: false);
                FieldInfo ui = typeof(caltaBex.projectManagermentUI).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
                object before = ui.GetValue(null);
                var dock = new DockUI();
                ui.SetValue(null, dock);
                try
                {
                    Assert.Empty(Dialogs.Answer(() =>
                    {
                        Fachkonzept._Instance.ShowNewInstallationPart();
                        Enter(dock.Host, "comboBoxEditTyp", "Schieber", "textEditStation", "10", "textEditAbstand", "0,5", "textEditWinkel", "100");
                        ((DevExpress.XtraEditors.SimpleButton)Field(dock.Host, "simpleButtonOK")).PerformClick();
                    }));
                }
                finally
                {
                    ui.SetValue(null, before);
                    dock.Host.Close();
                }
                InstallationPart part = pipe.DictOfInstallationParts.Values.Single();
                Assert.Equal(Math.PI / 2, part._Rotation, 6);
                GeometrieManager.GeoPoint3D p = part.GetCenterPointAndStationPoint(pipe, out GeometrieManager.GeoPoint3D onAxis);
                Assert.Equal(new[] { 10, 0, 10, 0.5 }, new[] { onAxis.X, onAxis.Y, p.X, Math.Abs(p.Y) }.Select(v => Math.Round(v, 3)));
            }

            /// <summary>The main window's right dock panel: the panel shown in a window of its own.</summary>
            private class DockUI : caltaBex.projectManagermentUI
            {
                public readonly Form Host = new Form();
                public override void AddControlToRightDockpanel(object control, string caption) { Host.Controls.Add((Control)control); Host.Show(); }
                public override alveRo.Control3D GetMainView3D() { return null; }
            }
        }

        /// <summary>
        /// A terrain segment from station 25 (4.0) to 26 (6.0) crosses a soil boundary that runs
        /// flat at 0, rises and runs flat at 5 at its third part: the cut is at station 25.5, 5.
        /// </summary>
        [Fact]
        public void HorizonCutPoint_OnLaterBoundaryPart()
        {
            var boundary = new GeometrieManager.GeoObjectPolyline();
            boundary.AddPoint(0, 0); boundary.AddPoint(10, 0); boundary.AddPoint(20, 5); boundary.AddPoint(30, 5);
            global::WeldeLin.layerVertex cut = global::WeldeLin.clsHorizonTools.GetCutPoint(new global::WeldeLin.layerVertex(25, 4), new global::WeldeLin.layerVertex(26, 6), boundary);
            Assert.Equal(new[] { 25.5, 5 }, new[] { cut.Station, cut.Elevation });
        }

        /// <summary>
        /// Linking the quantity formulas to the excavation table: a formula linked before does
        /// not end the pass; a later formula gets the ID of its depth's row, one whose depth has
        /// no row is dropped.
        /// </summary>
        [Fact]
        public void OzLinks_LaterFormulasLinkedAfterALinkedOne()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            global::WeldeLin.GarvotorHaltung pipe = Pipe(Manhole("Z1", 0, 100), Manhole("Z2", 30, 99.7));
            net.AddSoilPosition("01.01.0010", "", "", 2.0, "Boden");
            try
            {
                Guid row = (Guid)net.dtSoilPositions.Rows[0]["ID"];
                foreach (double depth in new[] { 1.5, 2.0, 3.0 })
                    pipe.OzList.Add(new global::WeldeLin.garvotorOzLink { typ = global::WeldeLin.isl_mengenTypen.Aushub, bisTiefe = depth, rowID = depth == 1.5 ? Guid.NewGuid() : Guid.Empty });
                typeof(global::WeldeLin.WeldeLin).GetMethod("refreshOZLinkIDs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(net, null);
                Assert.Equal(new[] { 1.5, 2.0 }, pipe.OzList.Select(l => l.bisTiefe));
                Assert.Equal(row, pipe.OzList[1].rowID);
            }
            finally
            {
                net.dtSoilPositions.Rows.Clear();
            }
        }

        /// <summary>
        /// A manhole by two distances: when the user cancels the point input that chooses one of
        /// the two intersections, no intersection is returned; a cancelled reference point is no
        /// point either.
        /// </summary>
        [Fact]
        public void ManholeByCut_CancelledPointInput_NoPoint()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GeometrieManager.GeoPoint3D found = new GeometrieManager.GeoPoint3D(1, 1, 0);
            lorlaVexTests.RunWithClicks(() => found = net.findManHoleByCut(new GeometrieManager.GeoPoint3D(0, 0, 0), new GeometrieManager.GeoPoint3D(6, 0, 0), 5, 5));
            Assert.Null(found);
            // The reference point's input also offers a selection, which the main window's UI switches on.
            FieldInfo ui = typeof(caltaBex.projectManagermentUI).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
            object before = ui.GetValue(null);
            ui.SetValue(null, Activator.CreateInstance(typeof(caltaBex.projectManagermentUI).GetNestedType("LocalProjectManagermentUI", BindingFlags.NonPublic), true));
            bool picked = true;
            try { lorlaVexTests.RunWithClicks(() => picked = net.getRefpointCoord2d(out _, out _, "Punkt")); }
            finally { ui.SetValue(null, before); }
            Assert.False(picked);
        }
    }
}
