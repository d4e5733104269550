/*
 * Separates two horizons against each other. For each used triangle of one horizon, the other
 * horizon's height under the triangle centre decides whether that triangle goes into a TOP horizon
 * (source above) or a BOTTOM horizon (source below). This runs in both directions.
 * FastTriangleCutTool supplies the height lookup through a flat bounds octree over the target
 * triangles. Callers run PerformSeparation, optionally PerformCreateCopy, and then
 * AddResultHorizonsToProject, which registers the non-empty results and reloads the horizon data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using bridaVik.DataStructures;
using zalroRia;
using GeometrieManager;
using valtenia.VectorGeometry;
using Octree;
using drareTra;
using valtenia.ComputationalGeometry;

namespace briraVik.bridaVik.FunctionHorizonCut
{
    public class FunctionToolHorizonSeparation
    {
        /// <summary>
        /// Calculation context of the first input horizon, filled in by PerformSeparation; dgmTWO
        /// below is its counterpart for the second input.
        /// </summary>
        public TriangulationCalculationContext dgmONE;
        public dgmHorizon dgmONE_TOP;
        public dgmHorizon dgmONE_BOTTOM;

        public TriangulationCalculationContext dgmTWO;
        public dgmHorizon dgmTWO_TOP;
        public dgmHorizon dgmTWO_BOTTOM;

        public dgmHorizon dgmRESULT;

        /// <summary>
        /// Each *_TOP_ flag is passed as ONE_UseSingleTriangles for its own pass. It decides
        /// whether triangles with no target surface under their centre still go into that pass's
        /// TOP horizon.
        /// </summary>
        public bool dgmONE_TOP_UseSingleTriangles = false;
        public bool dgmONE_BOTTOM_UseSingleTriangles = false;
        public bool dgmTWO_TOP_UseSingleTriangles = false;
        public bool dgmTWO_BOTTOM_UseSingleTriangles = false;

        /// <summary>
        /// When true, a source triangle whose centre lies outside the target's extents is skipped
        /// entirely, even if the single-triangle flag is set.
        /// </summary>
        public bool UseExtentsControl = true;

        public FunctionToolHorizonSeparation()
        {
        }

        /// <summary>
        /// Creates four fresh horizons on every call, so results from an earlier separation are
        /// replaced.
        /// </summary>
        private void CreateHorizons()
        {
            dgmONE_TOP = new dgmHorizon();
            dgmONE_BOTTOM = new dgmHorizon();
            dgmTWO_TOP = new dgmHorizon();
            dgmTWO_BOTTOM = new dgmHorizon();

            dgmONE_TOP.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
            dgmONE_BOTTOM.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
            dgmTWO_TOP.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
            dgmTWO_BOTTOM.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
        }

        private void SeparateHorizons(TriangulationCalculationContext dgmSOURCE, TriangulationCalculationContext dgmTARGET, dgmHorizon dgmTOP, dgmHorizon dgmBOTTOM,
            bool ONE_UseSingleTriangles, bool TWO_UseSingleTriangles)
        {
            // allExtents receives both containers' extents, so the search structures cover both
            // surfaces; targetExtents holds only the target's extents and drives the
            // UseExtentsControl test.
            GeoExtents allExtents = new GeoExtents();
            dgmSOURCE.OriginalTriangulationContainer.CalculateGeomExtents(allExtents);
            dgmTARGET.OriginalTriangulationContainer.CalculateGeomExtents(allExtents);

            GeoExtents targetExtents = new GeoExtents();
            dgmTARGET.OriginalTriangulationContainer.CalculateGeomExtents(targetExtents);

            valtenia.VectorGeometry.Point performPoint = new valtenia.VectorGeometry.Point();
            double zResultValue = 0;


            // The output horizons get search data over the combined extents before any triangle is
            // added through AddTriangleByVerticesWithCheck.
            dgmTOP.InternalTriangulation.InternalPointData.CreateSearchData(allExtents, 2000);
            dgmBOTTOM.InternalTriangulation.InternalPointData.CreateSearchData(allExtents, 2000);

            FastTriangleCutTool tool = new FastTriangleCutTool();
            var targettrilist = dgmTARGET.OriginalTriangulationContainer.GetUsedTriangleList();
            tool.CreateSearchData(targettrilist, allExtents);

            foreach (var sourceTri in dgmSOURCE.OriginalTriangulationContainer.GetUsedTriangleList())
            {
                // The centre keeps its Z, which is compared with the target height below.
                performPoint.SetCoord(sourceTri.Center);

                bool calculatePosition = true;
                if (this.UseExtentsControl == true)
                {
                    if (targetExtents.CheckInside(performPoint) == false)
                    {
                        calculatePosition = false;
                    }
                }
                if (calculatePosition == true)
                {
                    // Example: centre Z = 10 and target height 8 gives zResultValue < Z, so the
                    // triangle goes to TOP; a target height of 12 sends it to BOTTOM. A difference
                    // below 1e-8 counts as coincident, and the triangle is dropped from both.
                    if (tool.PerformCutAtPoint(performPoint, out zResultValue) == true)
                    {
                        if (Math.Abs(zResultValue - performPoint.Z) < 0.00000001)
                        {
                        }
                        else if (zResultValue < performPoint.Z)
                        {
                            dgmTOP.AddTriangleByVerticesWithCheck(sourceTri);
                        }
                        else if (zResultValue > performPoint.Z)
                        {
                            dgmBOTTOM.AddTriangleByVerticesWithCheck(sourceTri);
                        }
                    }
                    else
                    {
                        // No target triangle lies under the centre, so the triangle is kept in TOP
                        // only when the flag allows it; it never goes to BOTTOM in this case.
                        if (ONE_UseSingleTriangles == true)
                        {
                            dgmTOP.AddTriangleByVerticesWithCheck(sourceTri);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both inputs get their calculation data first, because the contexts read next come from
        /// them. Then two passes run: ONE is split against TWO, and TWO is split against ONE.
        /// </summary>
        public void PerformSeparation(dgmHorizon dgmone, dgmHorizon dgmtwo)
        {
            dgmone.InternalTriangulation.SetCalculationData();
            dgmONE = dgmone.InternalTriangulation.InternalCalculationData;
            dgmtwo.InternalTriangulation.SetCalculationData();
            dgmTWO = dgmtwo.InternalTriangulation.InternalCalculationData;

            this.CreateHorizons();
            this.SeparateHorizons(this.dgmONE, this.dgmTWO, this.dgmONE_TOP, this.dgmONE_BOTTOM, this.dgmONE_TOP_UseSingleTriangles, this.dgmONE_BOTTOM_UseSingleTriangles);
            this.SeparateHorizons(this.dgmTWO, this.dgmONE, this.dgmTWO_TOP, this.dgmTWO_BOTTOM, this.dgmTWO_TOP_UseSingleTriangles, this.dgmTWO_BOTTOM_UseSingleTriangles);
            
           
            
        }
        /// <summary>
        /// Stores a copy of the source horizon as dgmRESULT, which AddResultHorizonsToProject adds
        /// along with the split results.
        /// </summary>
        public void PerformCreateCopy(dgmHorizon dgmsource)
        {
            this.dgmRESULT = dgmsource.CreateCopy(false, true);
        }
        /// <summary>
        /// resultmode 0 adds all four split horizons, 2 adds ONE_TOP and TWO_BOTTOM, and 1 adds
        /// TWO_TOP and ONE_BOTTOM. Any other value adds only dgmRESULT, which is skipped when
        /// PerformCreateCopy was never called.
        /// </summary>
        public void AddResultHorizonsToProject(int resultmode)
        {
            if ((resultmode == 0) || (resultmode == 2))
            {
                AddResultHorizon(this.dgmONE_TOP);
                AddResultHorizon(this.dgmTWO_BOTTOM);
            }
            if ((resultmode == 0) || (resultmode == 1))
            {
                AddResultHorizon(this.dgmTWO_TOP);
                AddResultHorizon(this.dgmONE_BOTTOM);
            }
            AddResultHorizon(this.dgmRESULT);
            bool b = global::bridaVik.dgmModuleUI._Instance.ReloadHorizonData(false);
        }

        /// <summary>
        /// Skips null horizons and horizons with no triangles. Otherwise it rebuilds calculation
        /// data and hulls/borderlines before the horizon is added as a project node.
        /// </summary>
        static private void AddResultHorizon(dgmHorizon dgm)
        {
            if (dgm == null)
                return;
            if (dgm.InternalTriangulation.GetTriangleCount() < 1)
                return;
            dgm.InternalTriangulation.REALLYSetCalculationData();
            dgm.PerformCalculateHullsAndBorderlines(false);
            global::bridaVik.dgmModuleInterface._Instance.AddHorizonNode(dgm);
        }
    }

    /// <summary>
    /// Answers "what is the surface height at this XY point" over a set of triangles, using a
    /// bounds octree flattened to z = 0.
    /// </summary>
    public class FastTriangleCutTool
    {
        public FastTriangleCutTool()
        { }

        /// <summary>
        /// Stays null until a CreateSearchData overload runs; PerformCutAtPoint dereferences it.
        /// </summary>
        public BoundsOctree<valtenia.VectorGeometry.Triangle> SearchTree = null;

        public void CreateSearchData(zalroRia.TriangulationNeighbourTool nbtool, GeoExtents extents)
        {
            GeoExtents temporternal = new GeoExtents();

            // Example: extents 500 × 300 give a tree width of 501 centred on the extent centre,
            // with a minimum node size of 5.01 (width / 100). The +1 keeps the width positive for
            // zero-size extents.
            double triangleTreeWidth = Math.Max(extents.GetWidth(), extents.GetHeight()) + 1;
            SearchTree = new Octree.BoundsOctree<valtenia.VectorGeometry.Triangle>(triangleTreeWidth, new Octree.Point(extents.CenterPoint.X, extents.CenterPoint.Y, 0), triangleTreeWidth / 100, 1.2);
            foreach (zalroRia.TriangulationNeighbourTool.NeighbourTriangle tri in nbtool.NeighbourTriangleList)
            {
                if (tri.IsCurrentlyUsedTriangle == true)
                {                
                    temporternal.Init();
                    drareTra.TriangleExtension.GetGeoExtents(tri.Original, temporternal);
                    // Each triangle box is grown by a tenth of its larger side, so boundary points
                    // still collide. A 10 × 4 triangle is grown by 1 on every side; Z is flattened
                    // to 0.
                    temporternal.ExtendByOffset(Math.Max(temporternal.GetWidth(), temporternal.GetHeight())/10);
                    
                    
                    Octree.BoundingBox searchTreeBoundingBox = new Octree.BoundingBox();
                    searchTreeBoundingBox.SetMinMax(new Octree.Point(temporternal.MinPoint.X, temporternal.MinPoint.Y, 0),
                                                    new Octree.Point(temporternal.MaxPoint.X, temporternal.MaxPoint.Y, 0));
                    SearchTree.Add(tri.Original, searchTreeBoundingBox);
                }
            }
        }

        public void CreateSearchData(List<valtenia.VectorGeometry.Triangle> trilist, GeoExtents extents)
        {
            CreateSearchData(trilist.AsReadOnly(), extents);
        }
        /// <summary>
        /// Same construction as the neighbour-tool overload, except the minimum node size is width
        /// / 1000 (about 0.5 for a 501-wide tree). Only triangles flagged as currently used are
        /// indexed.
        /// </summary>
        public void CreateSearchData(ReadOnlyCollection<valtenia.VectorGeometry.Triangle> trilist, GeoExtents extents)
        {
            GeoExtents temporternal = new GeoExtents();
            double triangleTreeWidth = Math.Max(extents.GetWidth(), extents.GetHeight()) + 1;
            SearchTree = new Octree.BoundsOctree<valtenia.VectorGeometry.Triangle>(triangleTreeWidth, new Octree.Point(extents.CenterPoint.X, extents.CenterPoint.Y, 0), triangleTreeWidth / 1000, 1.2);
            foreach (valtenia.VectorGeometry.Triangle tri in trilist)
            {
                if (tri.IsCurrentlyUsedTriangle == true)
                {
                    temporternal.Init();
                    drareTra.TriangleExtension.GetGeoExtents(tri, temporternal);
                    temporternal.ExtendByOffset(Math.Max(temporternal.GetWidth(), temporternal.GetHeight()) / 10);

                    Octree.BoundingBox searchTreeBoundingBox = new Octree.BoundingBox();
                    searchTreeBoundingBox.SetMinMax(new Octree.Point(temporternal.MinPoint.X, temporternal.MinPoint.Y, 0),
                                                    new Octree.Point(temporternal.MaxPoint.X, temporternal.MaxPoint.Y, 0));
                    SearchTree.Add(tri, searchTreeBoundingBox);
                }
            }
        }

        /// <summary>
        /// Queries the octree with a zero-size box at the point's XY. The stored boxes are padded,
        /// so each candidate is confirmed with an exact 2D triangle test. The first candidate with
        /// a non-negative result supplies the height from CutCoordOnTriangle. With no match the
        /// method returns false and zvalue stays double.MinValue.
        /// </summary>
        public bool PerformCutAtPoint(solsaBex.InterfacePointBase cutpoint, out double zvalue)
        {
            zvalue = double.MinValue;
            Octree.BoundingBox box = new Octree.BoundingBox();
            box.SetMinMax(new Octree.Point(cutpoint.X, cutpoint.Y, 0), new Octree.Point(cutpoint.X, cutpoint.Y, 0));
            List<valtenia.VectorGeometry.Triangle> trilist = new List<valtenia.VectorGeometry.Triangle>();
            this.SearchTree.GetColliding(trilist, box);
            if (trilist.Count > 0)
            {
                foreach (var tri in trilist)
                {
                    // Z is set to 0 because only the XY position is tested.
                    valtenia.VectorGeometry.Point triaTest = new valtenia.VectorGeometry.Point(cutpoint.X, cutpoint.Y, 0);
                    if (valtenia.ComputationalGeometry.Predicate.InTriangle2dArbitraryExact(tri.Vertex1, tri.Vertex2, tri.Vertex3, triaTest) >= 0)
                     {
                        drareTra.TriangleExtension.CutCoordOnTriangle(tri, cutpoint.X, cutpoint.Y, out zvalue);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
