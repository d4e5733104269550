/*
 * Stores the triangulation's vertices in the container's PointList and adds points either with or
 * without merging duplicates. Merging lookups go through a 2D point search tool kept in the
 * container's InternalCalculationData. FindPoint asks that tool for candidates near an XY position
 * and keeps the closest one within tolerance. The WithCheck adders either return that vertex or
 * create a new one and register it with the tool, so CreateSearchData must run before any checked
 * add. Clear discards the points together with the tool, and a separate lazily built hash set
 * backs only AddPointCheckFast.
 */
using GeometrieManager;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using valtenia.VectorGeometry;
using solsaBex;
using caldero;
using galnono;
using fenreNo;

namespace zalroRia
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public class constrainedTriangulationPointData : SerializationInterface, garvotor_interface_transformable
    {
        /// <summary>
        /// Owner of PointList and of the search tool; every member reaches its data through this
        /// field.
        /// </summary>
        public constrainedTriangulationContainer triangulationContainer;

        /// <summary>
        /// Lookup set used only by AddPointCheckFast; it is null until iniHashSet builds it, and
        /// Clear sets it back to null.
        /// </summary>
        private HashSet<constrainedTriangulationVertex> pointSet;

        public bool IsLastAddedPointNew;

        public constrainedTriangulationPointData()
            : base()
        {
        }

        /// <summary>
        /// helppoint used for performance boost
        /// </summary>
        static private GeoPoint3D internalHelpPoint = new GeoPoint3D();

        #region  "garvotor_interface_transformable"
        /// <summary>
        /// Iterates a copied list, but the vertex objects themselves are changed in place.
        /// </summary>
        public virtual void Transform(transformationDefinitionBase transform)
        {
            foreach (constrainedTriangulationVertex vertex in internalPointList)
            {
                vertex.Transform(transform);
            }
        }

        /// <summary>
        /// Same pattern as Transform, using the projecting transform on each vertex.
        /// </summary>
        public virtual void TransformProject(transformationDefinitionBase transform)
        {
            foreach (constrainedTriangulationVertex vertex in internalPointList)
            {
                vertex.TransformProject(transform);
            }
        }
        #endregion
        #region "garvotor_interface_serialization"
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }

        #endregion

        public void Clear()
        {
            // Removes all points, then drops the hash set and the search tool so that later
            // lookups cannot return removed vertices; CreateSearchData must be called again before
            // any checked add.
            triangulationContainer.PointList.Clear();
            pointSet = null;
            ClearSearchData();
        }

        public ReadOnlyCollection<constrainedTriangulationVertex> internalPointList
        {
            // Builds a new read-only copy of PointList on every access.
            get { return triangulationContainer.PointList.Cast<constrainedTriangulationVertex>().ToList().AsReadOnly(); }
        }

        public HashSet<constrainedTriangulationVertex> PointSet
        {
            get { return pointSet; }
        }

        public void AddVertexDirectToListWithoutCheck(constrainedTriangulationVertex vertex)
        {
            // Appends without any duplicate test and without registering the vertex in the search
            // tool or in the hash set.
            var count = this.triangulationContainer.PointList.Add(vertex);
        }

        public bool RemoveVertexDirectFromListWithoutCheck(constrainedTriangulationVertex vertex)
        {
            // Returns false and changes nothing when the vertex is not in the list.
            if (this.triangulationContainer.PointList.Contains(vertex))
            {
                this.triangulationContainer.PointList.Remove(vertex);
                return true;
            }
            else
            {
                return false;
            }

        }

        public void iniHashSet()
        {
            // Builds the set once from the current PointList; while the set is non-null, later
            // calls leave it as it is.
            if (this.pointSet == null)
            {
                this.pointSet = new HashSet<constrainedTriangulationVertex>();
                if (this.triangulationContainer.PointList.Count > 0)
                {
                    IEnumerator vsenum = this.triangulationContainer.PointList.GetEnumerator();
                    while (vsenum.MoveNext())
                    {
                        constrainedTriangulationVertex vs = (constrainedTriangulationVertex)vsenum.Current;
                        bool vsadded = this.pointSet.Add(vs);
                    }
                }
            }
        }

        public constrainedTriangulationVertex AddPointCheckFast(InterfacePointBase original)
        {
            // Creates a vertex through the container's factory and copies the coordinates, so the
            // set lookup below compares a fully set candidate.
            constrainedTriangulationVertex newPoint = (constrainedTriangulationVertex)(triangulationContainer.CreateTriangulationPointInstance());
            newPoint.X = original.X;
            newPoint.Y = original.Y;
            newPoint.Z = original.Z;

            iniHashSet();
            constrainedTriangulationVertex value;
            // If the set already holds an equal vertex, that stored vertex is returned and the
            // candidate is dropped. Otherwise the candidate goes into both the set and PointList,
            // but not into the search tool.
            if (pointSet.TryGetValue(newPoint, out value))
            {
                return value;
            }
            bool vsadded = pointSet.Add(newPoint);
            AddVertexDirectToListWithoutCheck(newPoint);

            return newPoint;
        }

        public constrainedTriangulationVertex AddPoint(InterfacePointBase original)
        {
            // Creates and appends unconditionally; the checked adders register the result in the
            // search tool themselves so that later lookups can find it.
            constrainedTriangulationVertex newPoint = (constrainedTriangulationVertex)(triangulationContainer.CreateTriangulationPointInstance());
            newPoint.X = original.X;
            newPoint.Y = original.Y;
            newPoint.Z = original.Z;

            AddVertexDirectToListWithoutCheck(newPoint);

            return newPoint;
        }

        public constrainedTriangulationVertex AddPoint(double xc, double yc, double zc)
        {
            constrainedTriangulationVertex newPoint = (constrainedTriangulationVertex)(triangulationContainer.CreateTriangulationPointInstance());
            newPoint.X = xc;
            newPoint.Y = yc;
            newPoint.Z = zc;

            AddVertexDirectToListWithoutCheck(newPoint);

            return newPoint;
        }

        /// <summary>
        /// sets IsLastAddedPointNew !!!
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public constrainedTriangulationVertex AddPointWithCheck(Point original)
        {
            // Copies into the shared static help point so that no point object is allocated per
            // call; its coordinates are overwritten on every call.
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint);
            // No vertex lies within the default tolerance: create one and register it in the
            // search tool at its X and Y so that later lookups find it.
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
                IsLastAddedPointNew = false;
            }
            else
            {
                // On a match the existing vertex keeps its X and Y but takes the incoming Z, so
                // the last added height wins. For example, an existing (1, 1, 5) with an incoming
                // (1, 1, 7) leaves the vertex at (1, 1, 7).
                vsnewTriPoint.Z = internalHelpPoint.Z;
                IsLastAddedPointNew = true;
            }

            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddPointWithCheckKeepZ(Point original)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint);
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
                IsLastAddedPointNew = false;
            }
            else
            {
                // On a match the existing height is kept, so in the same example the vertex stays
                // at (1, 1, 5).
                IsLastAddedPointNew = true;
            }
            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddPointWithCheck(Point original, double tol)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            // Uses the caller's tolerance as the XY search radius instead of the default, so a
            // larger tol merges points that lie further apart.
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint, tol);
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
                IsLastAddedPointNew = false;
            }
            else
            {
                vsnewTriPoint.Z = internalHelpPoint.Z;
                IsLastAddedPointNew = true;
            }

            return vsnewTriPoint;
        }


        public constrainedTriangulationVertex AddVertexWithCheck(isl_interface_dgmHorizonVertex original)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint);
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                // Name and Code are taken from the source only for a new vertex; a matched vertex
                // keeps its own.
                vsnewTriPoint.Name = original.IF_GetName();
                vsnewTriPoint.Code = original.IF_GetCode();
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
                IsLastAddedPointNew = false;
            }
            else
            {
                vsnewTriPoint.Z = internalHelpPoint.Z;
                IsLastAddedPointNew = true;
            }

            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddTriangulationPointWithCheck(TriangulationPoint original)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint);
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                vsnewTriPoint.Name = original.IF_GetName();
                vsnewTriPoint.Code = original.IF_GetCode();
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
                IsLastAddedPointNew = false;
            }
            else
            {
                vsnewTriPoint.Z = internalHelpPoint.Z;
                IsLastAddedPointNew = true;
            }

            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddInterfaceNamedPointWithCheck(isl_interface_commonDataNamedPoint original)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint);
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                vsnewTriPoint.Name = original.IF_GetName();
                vsnewTriPoint.Code = original.IF_GetCode();
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
                IsLastAddedPointNew = false;
            }
            else
            {
                vsnewTriPoint.Z = internalHelpPoint.Z;
                IsLastAddedPointNew = true;
            }

            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddPointWithCheck(InterfacePointBase original)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint);
            // This overload leaves IsLastAddedPointNew unchanged.
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
            }
            else
            {
                vsnewTriPoint.Z = internalHelpPoint.Z;
            }
            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddPointWithCheck(InterfacePointBase original, double tol)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint, tol);
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
            }
            else
            {
                vsnewTriPoint.Z = internalHelpPoint.Z;
            }
            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddPointWithoutCheck(InterfacePointBase original)
        {
            // Always creates a vertex, even on top of an existing one, but still registers it in
            // the search tool.
            constrainedTriangulationVertex vsnewTriPoint = AddPoint(original);
            GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddNamedPointWithCheck(InterfacePointNamed original)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint);
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
            }
            else
            {
                vsnewTriPoint.Z = internalHelpPoint.Z;
            }

            // Name and Code are copied in both cases, so a matched vertex also takes the incoming
            // name and code.
            vsnewTriPoint.Name = original.Name;
            vsnewTriPoint.Code = original.Code;

            return vsnewTriPoint;
        }

        public constrainedTriangulationVertex AddPointWithCheckAndReset(InterfacePointBase original)
        {
            internalHelpPoint.setCoord(original.X, original.Y, original.Z);
            constrainedTriangulationVertex vsnewTriPoint = FindPoint(internalHelpPoint);
            if (vsnewTriPoint == null)
            {
                vsnewTriPoint = AddPoint(internalHelpPoint);
                GetSearchData().AddObject(vsnewTriPoint, vsnewTriPoint.X, vsnewTriPoint.Y);
            }
            else
            {
                // On a match all three coordinates are overwritten, so the vertex moves to the
                // incoming position, which lies within the match tolerance of its old one.
                vsnewTriPoint.X = internalHelpPoint.X;
                vsnewTriPoint.Y = internalHelpPoint.Y;
                vsnewTriPoint.Z = internalHelpPoint.Z;
            }

            return vsnewTriPoint;
        }

        public void CreateSearchData()
        {
            // 2000 is the default segment count shared by the overloads that take none.
            CreateSearchData(2000);
        }

        public void CreateSearchDataIfNeeded()
        {
            // Creates the tool only when none exists, so an existing tool keeps the vertices
            // already registered in it.
            if (GetSearchData() == null)
            {
                CreateSearchData(2000);
            }
        }

        public void CreateSearchData(int segcount)
        {
            triangulationContainer.InternalCalculationData.CreatePointSearchTool(segcount);
        }

        public void CreateSearchData(GeoExtents extents)
        {
            CreateSearchData(extents, 2000);
        }

        public void CreateSearchData(GeoExtents extents, int segcount)
        {
            triangulationContainer.InternalCalculationData.CreatePointSearchTool(extents, segcount);
        }

        public void ClearSearchData()
        {
            // Once this is null, every FindPoint and FindPoint3D call throws until a
            // CreateSearchData overload runs again.
            triangulationContainer.InternalCalculationData.PointSearchTool = null;
        }

        public GeoSearchTool2D GetSearchData()
        {
            return triangulationContainer.InternalCalculationData.PointSearchTool;
        }

        public constrainedTriangulationVertex GetPointByName(string name)
        {
            constrainedTriangulationVertex vsresult = null;
            for (int i = 0; i < this.internalPointList.Count; i++)
            {
                constrainedTriangulationVertex vs = internalPointList[i];
                // Returns the first vertex whose Name compares equal to name, or null when none
                // does.
                if (vs.Name.CompareTo(name) == 0)
                {
                    vsresult = vs;
                    break;
                }
            }

            return vsresult;
        }

        public constrainedTriangulationVertex FindPoint(InterfacePointBase other)
        {
            // The default tolerance of 1e-12 treats only practically identical positions as the
            // same point.
            return FindPoint(other, 0.000000000001d);
        }

        public constrainedTriangulationVertex FindPoint(InterfacePointBase other, double tol)
        {
            constrainedTriangulationVertex vsFoundPoint = null;
            // The tolerance is the starting best distance, and a candidate is kept only when it is
            // strictly closer, so one at exactly tol is not a match. For example, with tol 0.01
            // and candidates at 0.006 and 0.003, the first sets the best to 0.006 and the second
            // lowers it to 0.003 and is returned.
            double vsminDist = tol;
            if (GetSearchData() == null)
            {
                // The message box is shown before the throw, so a null result means only that no
                // vertex matched.
                MessageInterface.Instance.ShowMessageBox("The point search data has not been created.", "Triangulation");
                throw new System.InvalidOperationException("Point search data is missing.");
            }

            List<object> lv_results = new List<object>();

            // The tool is queried only by X and Y, with the tolerance as radius; the loop then
            // measures the distance to each candidate to pick the closest.
            if (GetSearchData().GetObjectsByPoint(other.X, other.Y, vsminDist, ref lv_results, true))
            {
                for (int i = 0; i < lv_results.Count; i++)
                {
                    constrainedTriangulationVertex triangulationPointItem = (constrainedTriangulationVertex)lv_results[i];
                    double vsdist = GeoTool.Get().PointDistance(other, triangulationPointItem);
                    if (vsdist < vsminDist)
                    {
                        vsminDist = vsdist;
                        vsFoundPoint = triangulationPointItem;
                    }
                }
            }

            return vsFoundPoint;
        }

        public constrainedTriangulationVertex FindPoint3D(InterfacePointBase other)
        {
            constrainedTriangulationVertex vsFoundPoint = null;
            // Candidates are still gathered by an XY radius, but the final test uses the 3D
            // distance. A vertex at the same XY whose height differs by more than 1e-9 is
            // therefore not returned.
            double vsminDist = 0.000000001d;
            if (GetSearchData() == null)
            {
                MessageInterface.Instance.ShowMessageBox("The point search data has not been created.", "Triangulation");
                throw new System.InvalidOperationException("Point search data is missing.");
            }

            List<object> lv_results = new List<object>();

            if (GetSearchData().GetObjectsByPoint(other.X, other.Y, vsminDist, ref lv_results, true))
            {
                for (int i = 0; i < lv_results.Count; i++)
                {
                    constrainedTriangulationVertex triangulationPointItem = (constrainedTriangulationVertex)lv_results[i];
                    double vsdist = GeoTool.Get().PointDistance3D(other, triangulationPointItem);
                    if (vsdist < vsminDist)
                    {
                        vsminDist = vsdist;
                        vsFoundPoint = triangulationPointItem;
                    }
                }
            }
            return vsFoundPoint;
        }

        public constrainedTriangulationVertex FindPoint3D(InterfacePointBase other, double tolerance)
        {
            constrainedTriangulationVertex vsFoundPoint = null;
            // The caller's tolerance serves as both the XY search radius and the 3D distance
            // limit.
            double vsminDist = tolerance;
            if (GetSearchData() == null)
            {
                MessageInterface.Instance.ShowMessageBox("The point search data has not been created.", "Triangulation");
                throw new System.InvalidOperationException("Point search data is missing.");
            }

            List<object> lv_results = new List<object>();

            if (GetSearchData().GetObjectsByPoint(other.X, other.Y, vsminDist, ref lv_results, true))
            {
                for (int i = 0; i < lv_results.Count; i++)
                {
                    constrainedTriangulationVertex triangulationPointItem = (constrainedTriangulationVertex)lv_results[i];
                    double vsdist = GeoTool.Get().PointDistance3D(other, triangulationPointItem);
                    if (vsdist < vsminDist)
                    {
                        vsminDist = vsdist;
                        vsFoundPoint = triangulationPointItem;
                    }
                }
            }
            return vsFoundPoint;
        }

        public bool HasVertexLink(constrainedTriangulationVertex vertex)
        {
            bool result = false;
            // Contains runs on a fresh copy of PointList and compares by the vertex's equality.
            if (this.internalPointList.Contains(vertex))
            {
                result = true;
            }
            return result;
        }
    }
}
