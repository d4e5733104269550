/*
 * Checks whether two horizon surfaces intersect by testing each triangle of the first horizon
 * against the triangles of the second horizon that a polygon search around it returns, and keeps
 * each resulting 3D cut edge. ValidateCutTwoHorizon clears the results of the previous run and
 * prepares both triangulations with SetCalculationData. It then wraps each triangulation in a cut
 * calculation context and hands both contexts to CutOnTriangles. AnyCutEdge and CountCutEdge
 * report on the edges gathered by the most recent run, so they only carry meaning after
 * ValidateCutTwoHorizon has been called.
 */
using A;
using valtenia.VectorGeometry;
using bridaVik.DataStructures;
using zalroRia;
using System.Collections.Generic;

namespace briraVik.bridaVik.FunctionHorizonCut
{
    public class FunctionToolHorizonCutValidator
    {
        /// <summary>
        /// Horizons and contexts of the current run; ResetLocalCalculationData sets them back to
        /// null at the start of each validation.
        /// </summary>
        private dgmHorizon dgmONE;
        private dgmHorizon dgmTWO;
        private FunctionToolHorizonCut.TriangulationCalculationContextCutDGM CutHorizonONE;
        private FunctionToolHorizonCut.TriangulationCalculationContextCutDGM CutHorizonTWO;
        /// <summary>
        /// One entry per intersecting pair of triangles, so a source triangle that cuts several
        /// target triangles adds several entries.
        /// </summary>
        private List<LocalCutEdge> localCutEdges = new List<LocalCutEdge>();

        #region Constructor

        public FunctionToolHorizonCutValidator()
        {
        }

        #endregion

        #region Properties

        public bool AnyCutEdge
        {
            get
            {
                return localCutEdges.Count >= 1;
            }
        }

        public int CountCutEdge
        {
            get
            {
                return localCutEdges.Count;
            }
        }
        #endregion


        #region public functions

        /// <summary>
        /// Returns true when at least one pair of triangles intersects. The order of the arguments
        /// matters: triangles of horizonONE are walked, horizonTWO is only searched, and the stored
        /// edges are paired with triangles of horizonONE.
        /// </summary>
        public bool ValidateCutTwoHorizon(dgmHorizon horizonONE, dgmHorizon horizonTWO)
        {
            // Lokale Werte löschen
            ResetLocalCalculationData();
            dgmONE = horizonONE;
            dgmTWO = horizonTWO;
            // Triangulationen vorbereiten
            dgmONE.InternalTriangulation.SetCalculationData();
            dgmTWO.InternalTriangulation.SetCalculationData();
            // vorbereitete triangulation auslesen zur bearbeiten
            this.CutHorizonONE = new FunctionToolHorizonCut.TriangulationCalculationContextCutDGM(dgmONE);
            this.CutHorizonTWO = new FunctionToolHorizonCut.TriangulationCalculationContextCutDGM(dgmTWO);
            // Dreiecke der Triangulation holen
            // Triangulation auf Schnitte Testen und Liste aus Edges zurückgeben
            return CutOnTriangles(this.CutHorizonONE, this.CutHorizonTWO);
        }

        private void ResetLocalCalculationData()
        {
            localCutEdges.Clear();
            dgmONE = null;
            dgmTWO = null;
            CutHorizonONE = null;
            CutHorizonTWO = null;
        }


        /// <summary>
        /// For each source triangle, builds a closed polyline through its three vertices and asks
        /// the target's search tool for the triangles that match that polygon. It then intersects
        /// the source triangle with each of them in 3D, where a null edge means no cut.
        /// </summary>
        private bool CutOnTriangles(FunctionToolHorizonCut.TriangulationCalculationContextCutDGM triangleSOURCE, FunctionToolHorizonCut.TriangulationCalculationContextCutDGM cutTARGET)
        {
            cutTARGET.TriangleSearchTool.SetOverloadModeOFF();
            
            GeometrieManager.GeoObjectPolyline pl = new GeometrieManager.GeoObjectPolyline();
            
            foreach (TriangulationNeighbourTool.NeighbourTriangle nt in triangleSOURCE.NeighbourTool.NeighbourTriangleList)
            {
                // The polyline object is reused, so it is cleared before the next triangle's
                // vertices are added.
                pl.Clear();
                pl.AddPoint(nt.Original.Vertex1);
                pl.AddPoint(nt.Original.Vertex2);
                pl.AddPoint(nt.Original.Vertex3);
                pl.Close();

                foreach (TriangulationNeighbourTool.NeighbourTriangle n in cutTARGET.TriangleSearchTool.GetTrianglesByPolygon(pl, true, true, false))
                {
                    // These epsilons are global to the vector geometry library and stay at 1e-12
                    // after this method returns, so later geometry code in the process runs with
                    // them as well.
                    valtenia.VectorGeometry.Global.AbsoluteEpsilon = 1e-12;
                    valtenia.VectorGeometry.Global.RelativeEpsilon = 1e-12;
                    valtenia.VectorGeometry.Edge cutedge = nt.Original.Intersect3d(n.Original);
                    if ((Edge)null != cutedge)
                    {
                        this.localCutEdges.Add(new LocalCutEdge(cutedge, nt));
                    }
                }
            }

            return AnyCutEdge;
        }


        #endregion

        #region private classes

        /// <summary>
        /// Pairs a cut edge with the triangle of the source horizon it came from.
        /// </summary>
        private class LocalCutEdge
        {
            private zalroRia.TriangulationNeighbourTool.NeighbourTriangle triangle = new TriangulationNeighbourTool.NeighbourTriangle(null);
            private Edge cutEdge = new Edge();
            public LocalCutEdge()
            {

            }

            public LocalCutEdge(Edge cutEdge, TriangulationNeighbourTool.NeighbourTriangle orignalTriangle)
            {
                this.cutEdge = cutEdge;
                this.triangle = orignalTriangle;
            }
        }

        #endregion

    }
}
