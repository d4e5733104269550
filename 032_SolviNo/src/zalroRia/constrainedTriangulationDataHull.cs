/*
 * Stores the boundary polygons of a constrained triangulation and provides drawing, serialization
 * and polygon queries on them. The data class holds an ordered list of hulls: the first entry
 * serves as the outline, and each hull's HullKind decides whether its 2D polyline counts as outer
 * boundary or as hole. Each hull keeps 3D vertices and builds closed 2D or 3D polylines from them
 * on demand, and its drawing and comparison methods work on these. The interface methods forward
 * to the typed methods and cast their arguments to the concrete types.
 */
using System.Collections.Generic;
using System.Linq;

namespace zalroRia
{
    public class constrainedTriangulationHullData : caldero.SerializationInterface, lorlaZa.garvotor_interface_drawable
    {
        /// <summary>
        /// Order matters, because GetOutlineHull returns the entry at index 0.
        /// </summary>
        public List<constrainedTriangulationHull> ListOfHulls = new List<constrainedTriangulationHull>();

        public constrainedTriangulationHullData()
        {
        }

        /// <summary>
        /// Handles version 1 and then the hull list; the order of these calls defines the stored
        /// layout.
        /// </summary>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(this.ListOfHulls);
        }

        public void Clear()
        {
            this.ListOfHulls.Clear();
        }

        /// <summary>
        /// Each hull adds its own draw commands; their results are ignored and the method always
        /// returns true.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            foreach (constrainedTriangulationHull hull in this.ListOfHulls)
            {
                bool check1 = hull.drawObject(GL);
            }

            return true;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the list is empty.
        /// </summary>
        public constrainedTriangulationHull GetOutlineHull()
        {
            return this.ListOfHulls[0];
        }

        /// <summary>
        /// Appends to the caller's lists without clearing them; only Filled hulls go to
        /// hullLineList, and every other kind is treated as a hole.
        /// </summary>
        public void GetHullAndHolePolylines(List<GeometrieManager.GeoObjectPolyline> hullLineList, List<GeometrieManager.GeoObjectPolyline> holeLineList)
        {
            foreach (constrainedTriangulationHull hull in this.ListOfHulls)
            {
                GeometrieManager.GeoObjectPolyline pline = hull.CreatePolyline2D();
                if (hull.HullKind == solsaBex.isl_interface_dgmHorizonHullDefinition.HullKindDef.Filled)
                {
                    hullLineList.Add(pline);
                }
                else
                {
                    holeLineList.Add(pline);
                }
            }
        }
    }

    public class constrainedTriangulationHull : caldero.SerializationInterface, lorlaZa.garvotor_interface_drawable, solsaBex.isl_interface_dgmHorizonHull
    {
        public solsaBex.isl_interface_dgmHorizonHullDefinition.HullKindDef HullKind;
        public List<GeometrieManager.GeoPoint3D> HullVertexList = new List<GeometrieManager.GeoPoint3D>();

        public constrainedTriangulationHull()
        {
        }

        /// <summary>
        /// Static, so these settings apply to every hull at once; drawObject reads them on each
        /// call.
        /// </summary>
        public static bool UseFillMode = false;
        public static System.Drawing.Color UseBorderColor = System.Drawing.Color.Red;
        public static System.Drawing.Color UseFillColor = System.Drawing.Color.Red;

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(this.HullVertexList);
        }

        /// <summary>
        /// In fill mode, border and fill are drawn in the shared static colors; otherwise only a
        /// cyan border is drawn. Either way the display list entry is linked back to this hull.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            if (UseFillMode)
            {
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(UseBorderColor, UseFillColor);
                GL.AddPolyline2D(this.CreatePolyline2D(), 0.1);
                GL.SetConnectedObject(this);
            }
            else
            {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(System.Drawing.Color.Cyan);
                GL.AddPolyline2D(this.CreatePolyline2D(), 0.1);
                GL.SetConnectedObject(this);
            }
            return true;
        }

        /// <summary>
        /// Always fills with the static colors, whatever UseFillMode says; the extra true argument
        /// to AddPolyline2D is the only difference from the fill branch of drawObject.
        /// </summary>
        public bool drawObjectFilledAndFixed(lorlaZa.localDisplayList GL)
        {
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef(UseBorderColor, UseFillColor);
            GL.AddPolyline2D(this.CreatePolyline2D(), 0.1, true);
            GL.SetConnectedObject(this);
            return true;
        }

        public bool drawObjectNotFilledAndFixed(lorlaZa.localDisplayList GL, double linewidth)
        {
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(UseBorderColor);
            GL.AddPolyline2D(this.CreatePolyline2D(), linewidth, true);
            GL.SetConnectedObject(this);
            return true;
        }

        /// <summary>
        /// Drops Z and closes the line; a new polyline is built on every call, so callers that need
        /// it more than once should keep the returned object.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline CreatePolyline2D()
        {
            GeometrieManager.GeoObjectPolyline hullPolyline = new GeometrieManager.GeoObjectPolyline();
            foreach (GeometrieManager.GeoPoint3D pnt in this.HullVertexList)
            {
                hullPolyline.AddPoint(pnt.X, pnt.Y);
            }

            bool check = hullPolyline.Close();
            return hullPolyline;
        }

        public GeometrieManager.GeoObjectPolyline3D CreatePolyline3D()
        {
            GeometrieManager.GeoObjectPolyline3D hullPolyline = new GeometrieManager.GeoObjectPolyline3D();
            foreach (GeometrieManager.GeoPoint3D pnt in this.HullVertexList)
            {
                GeometrieManager.GeoPoint3D ppoint = hullPolyline.AddPoint(pnt.X, pnt.Y, pnt.Z);
            }

            hullPolyline.Close();
            return hullPolyline;
        }

        /// <summary>
        /// Reverses the vertex list in place when the area of the 2D polyline comes out negative,
        /// so that all hulls end up with the same sign of area.
        /// </summary>
        public void CheckDirection()
        {
            if (this.CreatePolyline2D().CalculateArea() < 0)
            {
                this.HullVertexList.Reverse();
            }
        }

        /// <summary>
        /// Appends a copy of the first vertex when first and last are more than 1e-6 apart, so a
        /// second call adds nothing; on an empty list First() throws.
        /// </summary>
        public void Close()
        {
            if (GeometrieManager.GeoTool.Get().PointDistance(this.HullVertexList.First(), this.HullVertexList.Last()) > 0.000001)
            {
                this.HullVertexList.Add(this.HullVertexList.First().createCopy());
            }
        }

        /// <summary>
        /// Each 2D vertex of this hull is looked up on the other hull within a search radius of
        /// 0.05, and vertices with no hit are skipped. The result is true only when at least one
        /// vertex is found and every found vertex lies closer than 0.005. Example: distances 0.001,
        /// no hit, 0.003 give true; 0.001 followed by 0.02 returns false at once.
        /// </summary>
        public bool CheckIsCorresponding(constrainedTriangulationHull otherHULL)
        {
            bool isCorresponding = false;
            GeometrieManager.GeoObjectPolyline pl = this.CreatePolyline2D();
            GeometrieManager.GeoObjectPolyline plOther = otherHULL.CreatePolyline2D();
            isCorresponding = false;
            foreach (GeometrieManager.GeoPoint point in pl.PL)
            {
                if (plOther.GetMinimalDistanceWithPoints(point, 0.05, out double dist))
                {
                    if (dist < 0.005)
                    {
                        isCorresponding = true;
                    }
                    else
                    {
                        isCorresponding = false;
                        break;
                    }
                }
            }
            return isCorresponding;
        }

        /// <summary>
        /// Returns the nearest vertex that is strictly closer than tol, or null when there is none;
        /// on ties the earlier vertex is kept.
        /// </summary>
        public GeometrieManager.GeoPoint3D GetClosestVertex(solsaBex.InterfacePointBase searchpoint, double tol)
        {
            GeometrieManager.GeoPoint3D bestPoint = null;
            double maxdist = tol;
            foreach (var vertex in this.HullVertexList)
            {
                double dist = GeometrieManager.GeoTool.Get().PointDistance(searchpoint, vertex);
                if (dist < maxdist)
                {
                    maxdist = dist;
                    bestPoint = vertex;
                }
            }
            return bestPoint;
        }

        #region interfacesImplementation
        public solsaBex.garvotor_interface_geoObjectPolyline IF_CreatePolyline2D()
        {
            return this.CreatePolyline2D();
        }

        public solsaBex.garvotor_interface_geoObjectPolyline3D IF_CreatePolyline3D()
        {
            return this.CreatePolyline3D();
        }

        /// <summary>
        /// The cast throws InvalidCastException if other is a different implementation of the
        /// interface.
        /// </summary>
        public bool IF_CheckIsCorresponding(solsaBex.isl_interface_dgmHorizonHull other)
        {
            return this.CheckIsCorresponding((constrainedTriangulationHull)other);
        }

        public solsaBex.isl_interface_dgmHorizonHullDefinition.HullKindDef IF_GetHullKind()
        {
            return this.HullKind;
        }

        public void IF_SetHullKind(solsaBex.isl_interface_dgmHorizonHullDefinition.HullKindDef kind)
        {
            this.HullKind = kind;
        }

        public List<solsaBex.IFGeometricCurveVertex> IF_GetVertexList()
        {
            // Returns a new list, so adding to it or removing from it does not change
            // HullVertexList.
            return this.HullVertexList.ToList<solsaBex.IFGeometricCurveVertex>();
        }

        /// <summary>
        /// Counts triangles flagged IsCurrentlyUsedTriangle whose XY center lies inside this hull's
        /// 2D polyline; a triangle that straddles the border is judged by its center alone.
        /// </summary>
        public int GetTriangleCountInside(constrainedTriangulationContainer dgm)
        {
            int hasInside = 0;
            GeometrieManager.GeoPoint pp = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoToolInside insidetool = new GeometrieManager.GeoToolInside();
            bool checkset = insidetool.SetLine(this.CreatePolyline2D());

            foreach (valtenia.VectorGeometry.Triangle tri in dgm.GetCompleteTriangleList())
            {
                if (!tri.IsCurrentlyUsedTriangle)
                {
                    continue;
                }

                pp.setCoord(tri.Center.X, tri.Center.Y);
                if (insidetool.CheckPointInside(pp))
                {
                    hasInside++;
                }
            }
            return hasInside;
        }

        /// <summary>
        /// The display list must be the concrete type, otherwise the cast throws.
        /// </summary>
        public void IF_DrawObject(solsaBex.garvotor_interface_graphic_displaylist localdisplaylist)
        {
            lorlaZa.localDisplayList draw = (lorlaZa.localDisplayList)localdisplaylist;
            bool drawn = this.drawObject(draw);
        }

        public int IF_GetTriangleCountInside(solsaBex.garvotor_interface_constrainedTriangulationContainer container)
        {
            return this.GetTriangleCountInside((constrainedTriangulationContainer)container);
        }
        #endregion
    }
}
