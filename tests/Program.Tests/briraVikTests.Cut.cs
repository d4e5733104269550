using System;
using System.Collections.Generic;
using bridaVik;
using bridaVik.DataStructures;
using briraVik.bridaVik.FunctionQuantitativeDetermination;
using solsaBex;
using Xunit;

namespace Program.Tests
{
    public partial class briraVikTests
    {
        /// <summary>
        /// The cut of two horizons as 012's cut panel starts it (a cut definition through
        /// dgmModuleUI.PerformHorizonCut, run as a task): a planum rising from 99 to 101 m across a
        /// ground at 100 m is split along x = 5 into fill and cut of 25 m³ each, and the volume
        /// list is written.
        /// </summary>
        [Fact]
        public void Dgm_HorizonCut_FillAndCutVolumes()
        {
            NewProject();
            var ground = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Gelaende", "11", 0, 0, true);
            var planum = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(10, 100), "Planum", "12", Math.Atan(0.2) * 180 / Math.PI, 0, true);
            new dgmModuleUI().EstablishConnection();
            var cut = new dgmCutDefinition { HorizonOne = ground, HorizonTwo = planum, DisplayResultViewer3D = false, CreateResultHorizons = true };
            List<string> shown = null;
            string pdf = null;

            // The task shows its progress in the graphic's window; the cut ends with the volume list.
            WithGraphicWindow(() => pdf = WithVolumeListTemplate(() => dgmModuleUI._Instance.PerformHorizonCut(cut), out shown));

            Assert.Empty(shown);
            Func<dgmHorizon, double> volume = h => { ToolPrintVolumeList.CalculateValues(h, 99, out double area, out _, out double v); Assert.Equal(50.0, area, 3); return v; };
            Assert.Equal(25.0, volume(cut.SeparateHorizonAuftragDeckel) - volume(cut.SeparateHorizonAuftragTopf), 3);
            Assert.Equal(25.0, volume(cut.SeparateHorizonAbtragDeckel) - volume(cut.SeparateHorizonAbtragTopf), 3);
            // The fill's lid is the planum's part above the ground (x > 5).
            Assert.True(cut.SeparateHorizonAuftragDeckel.IF_GetZCoordOnPoint(new GeometrieManager.GeoPoint3D(9, 5, 0), out double z));
            Assert.Equal(100.8, z, 3);
            Assert.Equal(1, PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
            System.IO.File.Delete(pdf);
        }

        /// <summary>
        /// The constrained triangulation that retriangulates the cut triangles, with a
        /// cut point a rounding error off the diagonal of its triangle (as the pit's cut gives it):
        /// whatever order the points go in, its triangles cover the triangle.
        /// </summary>
        [Fact]
        public void Dgm_CutTriangulation_PointJustOffALine()
        {
            for (int run = 0; run < 30; run++)
            {
                var points = new valtenia.VectorGeometry.PointSet();
                foreach (double[] p in new[] { new double[] { -5, -5 }, new double[] { 25, -5 }, new double[] { 25, 25 }, new[] { 16.5, 16.5 }, new[] { 3.4999999999999978, 3.5000000000000009 }, new[] { 16.5, 3.4999999999999991 } })
                    points.Add(new valtenia.VectorGeometry.Point(p[0], p[1], 100));
                var triangulation = new valtenia.ComputationalGeometry.ConstraintDelaunayTriangulation2d { TriangulationPoints = points };
                triangulation.Triangulate(true);

                double area = 0;
                foreach (var t in triangulation.GetTriangles())
                    area += ((t.Vertex2.X - t.Vertex1.X) * (t.Vertex3.Y - t.Vertex1.Y) - (t.Vertex3.X - t.Vertex1.X) * (t.Vertex2.Y - t.Vertex1.Y)) / 2;
                Assert.Equal(450.0, area, 6);
            }
        }
    }
}
