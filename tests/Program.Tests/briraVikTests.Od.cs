using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using bridaVik;
using bridaVik.DataStructures;
using caltaBex;
using GeometrieManager;
using LanbeTec;
using TorlaVia;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyOD jobs: surfaces edited in the panels that the ribbon docks, exported and saved as DGM.
    /// </summary>
    public partial class briraVikTests
    {
        /// <summary>
        /// Runs the action with easyOD's module connection (set as the surface manager sets it when
        /// it loads) and a project UI that keeps the panels docked on the right, as the main window
        /// docks them; both are put back afterwards, and the surfaces made are deleted.
        /// </summary>
        private static void WithOdPanels(Action<List<object>> action)
        {
            NewProject();
            new SurfaceModuleInterface().IF_RegisterModule();
            var ui = typeof(projectManagermentUI).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object before = ui.GetValue(null);
            Fachkonzept connection = Fachkonzept._Instance;
            var dock = new DockUI();
            ui.SetValue(null, dock);
            Fachkonzept._Instance = new WelveTia.ModuleConnection();
            var surfaces = TorlaViaCLS._Instance._SurfaceList.Values.ToList();
            // A view of the project's graphic, where the panels mark the chosen point (the main
            // window shows its 2D graphic there; this one draws nothing).
            var graphic = projectManagermentInterface._Instance.GraphicConnection;
            var active = graphic.CurrentActiveDataView;
            var view = new lorlaZa.graphicDataView();
            graphic.AddDataView(view);
            try { action(dock.Docked); }
            finally
            {
                graphic.DataViewList.Remove(view);
                graphic.CurrentActiveDataView = active;
                ui.SetValue(null, before);
                Fachkonzept._Instance = connection;
                TorlaViaCLS._Instance._SurfaceList.Values.Except(surfaces).ToList().ForEach(TorlaViaCLS._Instance.deleteSurface);
            }
        }

        private class DockUI : projectManagermentUI
        {
            public readonly List<object> Docked = new List<object>();
            public override void AddControlToRightDockpanel(object control, string caption) => Docked.Add(control);
            public override alveRo.Control3D GetMainView3D() { return null; }
        }

        /// <summary>
        /// A surface defined as the ribbon defines it, its points 2 to 4 relative to point 1:
        /// (0,0,100), (10,0,100), (0,10,102), (12,10,104), triangulated (triangles 1-2-3 and 2-4-3).
        /// </summary>
        private static GARVOTOR_Surface OdSurface(string name, string kz)
        {
            TorlaViaCLS ism = Fachkonzept._Instance.ism;
            Assert.True(Fachkonzept._Instance.SurfaceDefinition(false, name, kz, GARVOTOR_Surface.SurfaceType.Standard, null, "", "", 0, 0, 0, 0, false, null));
            var first = new GARVOTOR_SurfacePoint { _PointName = "1", _PositionX = 0, _PositionY = 0, _PositionZ = 100 };
            Assert.True(ism.addPointToSurface(first));
            foreach (var (point, dx, dy, dz) in new[] { ("2", 10.0, 0.0, 0.0), ("3", 0.0, 10.0, 2.0), ("4", 12.0, 10.0, 4.0) })
            {
                var p = new GARVOTOR_SurfacePoint { _PointName = point, _LageTyp = GARVOTOR_SurfacePoint.positionType.relativ, _RefPointPosition1 = first, _PositionOffsetX = dx,
                    _PositionOffsetY = dy, _HoehenTyp = GARVOTOR_SurfacePoint.elevationType.relativ, _RefPointElevation1 = first, _ElevationOffset = dz };
                p.setAllRefpointsElevAsChilds();
                p.setAllRefpointsPosAsChilds();
                Assert.True(ism.addPointToSurface(p));
            }
            Fachkonzept._Instance.actualiseControl();
            Fachkonzept._Instance.calcDGM();
            return ism._ActSurface;
        }

        private static double HeightAt(dgmHorizon dgm, double x, double y)
        {
            Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(x, y, 0), out double z));
            return z;
        }

        /// <summary>
        /// A height change line entered in the panel of the break line assistant and a
        /// point's height set in the panel of "Punkthöhen festlegen"; the triangulated surface and
        /// the line's second heights follow.
        /// </summary>
        [Fact]
        public void Od_BreaklineAndPointHeight_EditedInPanels_SurfaceFollows()
        {
            WithOdPanels(docked =>
            {
                GARVOTOR_Surface sur = OdSurface("Hof", "52");
                Fachkonzept._Instance.ShowBreakLineEditor();
                Control lines = (Control)docked.Last();
                TextBox[] boxes = Dialogs.All(lines).OfType<TextBox>().ToArray();
                boxes[0].Text = "K1";
                boxes[1].Text = "2,3";
                Dialogs.All(lines).OfType<NumericUpDown>().Single().Value = -1;
                Dialogs.All(lines).OfType<CheckBox>().Single().Checked = true;
                Dialogs.All(lines).OfType<Button>().Single(b => b.Text == "Hinzufügen").PerformClick();
                // Along 2-3 the surface steps 1 m down to the side of point 4: at the line's middle
                // 101 on one side, 100 on the other.
                Assert.Equal(101.0, HeightAt(sur.GetDGM(), 4.98, 5), 2);
                Assert.Equal(100.0, HeightAt(sur.GetDGM(), 5.02, 5), 2);

                Fachkonzept._Instance.setActObject(sur, GARVOTOR_Surface.NodeType.Punkte, null, null, null, sur._SurfacePointList["3"]);
                Fachkonzept._Instance.PointElevation();
                Control heights = (Control)docked.Last();
                Dialogs.All(heights).Single(c => c.Name == "textEditVal1").Text = "3";
                ((DevExpress.XtraEditors.SimpleButton)Dialogs.All(heights).Single(c => c.Name == "simpleButtonOK")).PerformClick();
                // Point 3 at 103: the line's middle rises by half a metre on both sides.
                Assert.Equal(103.0, sur._SurfacePointList["3"]._PositionZ, 3);
                Assert.Equal(101.5, HeightAt(sur.GetDGM(), 4.98, 5), 2);
                Assert.Equal(100.5, HeightAt(sur.GetDGM(), 5.02, 5), 2);
            });
        }

        /// <summary>
        /// In the panel of "Punkthöhen festlegen" for point 3 (relative to point 1) the pick
        /// of a new reference is cancelled with Escape, then OK: point 3 keeps its reference.
        /// </summary>
        [Fact]
        public void Od_PointHeight_ReferencePickCancelled_ReferenceKept()
        {
            WithOdPanels(docked =>
            {
                GARVOTOR_Surface sur = OdSurface("Hof", "52");
                Fachkonzept._Instance.setActObject(sur, GARVOTOR_Surface.NodeType.Punkte, null, null, null, sur._SurfacePointList["3"]);
                Fachkonzept._Instance.PointElevation();
                Control heights = (Control)docked.Last();
                lorlaVexTests.RunWithClicks(((DevExpress.XtraEditors.SimpleButton)Dialogs.All(heights).Single(c => c.Name == "simpleButtonRefPoint1")).PerformClick);
                Assert.Empty(Dialogs.Answer(((DevExpress.XtraEditors.SimpleButton)Dialogs.All(heights).Single(c => c.Name == "simpleButtonOK")).PerformClick));
                Assert.Same(sur._SurfacePointList["1"], sur._SurfacePointList["3"]._RefPointElevation1);
            });
        }

        /// <summary>
        /// The LandXML export as the ribbon calls it (file dialog, then its message), read
        /// back by easyDGM's LandXML import as the same surface; the surface saved as DGM is a
        /// horizon of easyDGM with its name and heights.
        /// </summary>
        [Fact]
        public void Od_LandXmlExport_SaveAsDgm_SameSurfaceInEasyDgm()
        {
            WithOdPanels(docked =>
            {
                GARVOTOR_Surface sur = OdSurface("Weg", "53");
                new dgmModuleUI().EstablishConnection();
                string file = Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N") + ".xml");

                List<string> shown = Dialogs.Answer(Fachkonzept._Instance.exportXML, Dialogs.EnterFile(file));
                WithGraphicWindow(() => ChooseFileInDialogs(file, () => dgmModuleUI._Instance.PerformImportLandXML()));

                Assert.Contains("Export|Die Oberfläche wurde als Landxml exportiert.", shown);
                dgmHorizon read = dgmModuleInterface._Instance.GetHorizonList().Last();
                Assert.Equal("53", read.InternalPropertyData.Kennziffer);
                Assert.Equal(2, read.GetPropertyTriangleCount());
                Assert.Equal(102.0, HeightAt(read, 22 / 3.0, 20 / 3.0), 3);

                Fachkonzept._Instance.saveSurfaceAsDGM();
                dgmHorizon saved = dgmModuleInterface._Instance.GetHorizonList().Last();
                Assert.Equal("Weg", saved.InternalPropertyData.Name);
                Assert.Equal(102.0, HeightAt(saved, 22 / 3.0, 20 / 3.0), 3);
                File.Delete(file);
            });
        }
    }
}
