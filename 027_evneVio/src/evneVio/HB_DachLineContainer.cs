/*
 * Holds a roof's list of lines and keeps their crossings in step: adding, removing and
 * TransformToStartPointZero each rerun CalculateRoofShape, which intersects every pair of lines
 * and inserts each shared cut point, with one interpolated height, into both lines.
 * GetNearbyCutPointOnDachline snaps a line's vertex to a neighbouring line within 0.1. If no line
 * is that close, it takes a height from a triangulation built from all lines through the shared
 * TC_dgmCreationByLineGroup instance. Serialization writes only the line list. The triangulation
 * cache is set by CreateBasicTriangulation and dropped by RemoveBasicTriangulation. The interface
 * methods cast to HB_DachLine and delegate.
 */
using System;
using System.Collections.Generic;
using caldero;
using lorlaZa;
using valtenia.VectorGeometry;
using torvaRel;
using zalroRia;
using GeometrieManager;
using ixderen.LineDataFunctions;
using solsaBex;
using zendaZa;
using System.Linq;

namespace evneVio
{
    public class HB_DachLineContainer : SerializationInterface, garvotor_interface_drawable, isl_interface_HB_DachLineContainer
    {

        #region internal Members

        /// <summary>
        /// Cached surface from CreateBasicTriangulation; GetNearbyCutPointOnDachline uses it when
        /// set and otherwise builds a temporary one. It is not serialized, copied or refreshed when
        /// lines change.
        /// </summary>
        TriangulationContainer basicTriangulation;
        /// <summary>
        /// Lines in insertion order, which also fixes the pair order in CalculateRoofShape.
        /// GetLineList hands out this very list, so changes made through it skip
        /// CalculateRoofShape.
        /// </summary>
        private List<HB_DachLine> lineList = new List<HB_DachLine>();

        #endregion




        #region constructors

        public HB_DachLineContainer()
        {
        }

        #endregion

        #region static Methods

        #endregion

        #region Serialisation

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Format version 1 consists of the line list alone.
            cb.HandleVersion(1);
            cb.AddGenericObjectList(lineList);
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Draws each line in list order and reports true in every case.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            foreach (HB_DachLine line in lineList)
            {
                line.drawObject(GL);
            }
            return true;
        }


        #region publicInterfaceMethods        

        public List<isl_interface_HB_DachLine> IF_GetLineList()
        {
            // Builds a new list typed to the interface, holding the same line objects.
            return GetLineList().ToList<isl_interface_HB_DachLine>();
        }

        public void IF_AddDachline(isl_interface_HB_DachLine line)
        {
            // The explicit cast throws InvalidCastException for an interface object that is not an
            // HB_DachLine; adding then triggers a full recalculation.
            AddDachline((HB_DachLine)line);            
        }
        
        public void IF_RemoveDachline(isl_interface_HB_DachLine line)
        {
            RemoveDachline((HB_DachLine)line);            
        }

        public bool IF_HasLineType(isl_interface_HB_Definition.DachLineType lineType)
        {
            return HasLineType(lineType);
        }

        public void DrawAllPoints(localDisplayList GL)
        {
            foreach (HB_DachLine line in lineList)
            {
                line.DrawPoints(GL);
            }
        }

        #endregion

        public List<HB_DachLine> GetLineList()
        {
            return lineList;
        }

        public List<CommonDataNamedLine> GetInternalLineList()
        {
            // This local list shadows the field, hence this.lineList in the loop below.
            List<CommonDataNamedLine> lineList = new List<CommonDataNamedLine>();

            foreach (HB_DachLine line in this.lineList)
            {
                // Collects the underlying named lines; CreateTriangulation feeds this list to the
                // surface builder.
                lineList.Add(line._InternalLine);          
            }

            return lineList;
        }

        public void AddDachline(CommonDataNamedLine line, isl_interface_HB_Definition.DachLineType lineType)
        {
            // The height defaults to 0.
            AddDachline(line, lineType, 0);
        }

        public void AddDachline(CommonDataNamedLine line,isl_interface_HB_Definition.DachLineType lineType,double height)
        {
            HB_DachLine dline = new HB_DachLine(line, lineType, height);
            AddDachline(dline);
        }

        public void AddDachline(HB_DachLine line)
        {
            // The new line goes to the end of the list and is then intersected with every existing
            // line.
            lineList.Add(line);

            CalculateRoofShape();
        }

        /// <summary>
        /// entfernt die Dachline aus der Liste
        /// </summary>
        /// <param name="line">die zu entfernende Dachline</param>
        public void RemoveDachline(HB_DachLine line)
        {
            // The shape is recalculated whether or not the line was found. CalculateRoofShape only
            // inserts points, so cut points the removed line left on other lines stay here.
            bool removeSuccess = lineList.Remove(line);

            CalculateRoofShape();
        }

        public HB_DachLine FindDachline(Predicate<HB_DachLine> match)
        {
            // Returns the first match in list order, or null if none matches.
            return lineList.Find(match);
        }

        public List<HB_DachLine> FindDachlineList(Func<HB_DachLine, bool> predicate)
        {
            // Returns a new list, but the lines in it are shared with the container.
            return lineList.Where(predicate).ToList();
        }
        
        /// <summary>
        /// überprüft ob der Linecontainer einen Linetyp enthält
        /// </summary>
        public bool HasLineType(isl_interface_HB_Definition.DachLineType lineType)
        {
            // Find yields null when nothing matches, so the result is true as soon as one line has
            // the type.
            HB_DachLine foundLine = lineList.Find(line => line._LineType == lineType);

            if (foundLine != null)
                return true;            
            else            
                return false;            
        }

        /// <summary>
        /// verschiebt alle Punkte in das gegebene Koordinatensystem
        /// </summary>
        /// <param name="startPoint">der zu verwendende Startpunkt des Koordinatensystems</param>
        public void TransformToStartPointZero(GeoPoint3D startPoint)
        {
            foreach (HB_DachLine line in lineList)
            {
                // Each line is moved relative to startPoint first, so the cut points that follow
                // are computed in the new coordinates.
                line.TransformToStartPointZero(startPoint);
            }

            CalculateRoofShape();
        }

        public void TransformIN()
        {
            foreach (HB_DachLine line in lineList)
            {
                // Each line uses its own parent roof's coordinate system. Unlike
                // TransformToStartPointZero, no recalculation follows.
                line.TransformIN(line.GetParentDach()._CoordSys);
            }
        }

        public void TransformOUT()
        {
            foreach (HB_DachLine line in lineList)
            {
                // Uses the parent roof's coordinate system like TransformIN, again without
                // recalculating the roof shape.
                line.TransformOUT(line.GetParentDach()._CoordSys);
            }
        }

        /// <summary>
        /// erzeugt einen Schnittpunkt mit Höhe(Z) 0 wenn die einzelnen Dachlines nahe beieinander liegen
        /// </summary>
        /// <param name="dachline">Dachlinie für die der Schnittpunkt berechnet werden soll</param>
        /// <param name="baseIndex">Index des Punktes, dessen Lage am dichtesten bei einer anderen Dachline liegt</param>
        /// <returns>Schnittpunkt auf der Höhe 0</returns>
        public GeoPoint3D GetNearbyCutPointOnDachline(HB_DachLine dachline, int baseIndex)
        {
            GeoPoint3D cutPoint = null;

            // Search radius in line coordinates: only cuts or closest points within 0.1 of the
            // base vertex become candidates.
            double tolerance = 0.1;
            double distance = 0;
            double z = 0;
                  
            List<HB_DachlineCutDistance> cutList = new List<HB_DachlineCutDistance>();

            // The vertex count of this polyline picks the branch: one point means a closest-point
            // search, more than one means intersection.
            GeoObjectPolyline currentLine = GeoToolHB.ConvertNamedLineToPolyline(dachline._InternalLine);
            // The vertex at baseIndex; baseIndex must be a valid index into this line's vertex
            // list.
            GeoPoint currentPoint = new GeoPoint(dachline._InternalLine.VertexList[baseIndex]);

            
            // A single point cannot be intersected, so for each other line the closest point on
            // its nearest segment is measured instead.
            if (currentLine.PL.Count == 1)
            {
                GeoPoint cutPointNearby = null;

                for (int i = 0; i < lineList.Count; i++)
                {
                    // Lines are told apart by display name, so any other line with the same name
                    // is skipped like the line itself.
                    if (lineList[i]._DisplayName != dachline._DisplayName)
                    {
                        // Lines with a single vertex have no segment and are ignored.
                        if (lineList[i]._InternalLine.VertexList.Count > 1)
                        {
                            cutPointNearby = new GeoPoint();
                            GeoToolHB.ConvertNamedLineToPolyline(lineList[i]._InternalLine).GetClosestSegment(currentPoint, ref cutPointNearby, out distance);

                            // Example: a closest point 0.05 away becomes a candidate, one 0.15
                            // away does not.
                            if (distance <= tolerance)
                            {
                                cutList.Add(new HB_DachlineCutDistance(cutPointNearby, distance, lineList[i]));
                            }
                        }

                    }
                }

            }
            else if (currentLine.PL.Count > 1)
            {
                GeoObjectPolyline lineSegment = null;
                GeoObjectPolyline cutLine = null;

                for (int i = 0; i < lineList.Count; i++)
                {
                    if (lineList[i]._DisplayName != dachline._DisplayName)
                    {
                        if (lineList[i]._InternalLine.VertexList.Count > 1)
                        {
                            // A fresh copy per comparison, so lengthening it never changes
                            // currentLine, which is reused for every other line.
                            lineSegment = currentLine.CreateCopy();
                            cutLine = GeoToolHB.ConvertNamedLineToPolyline(lineList[i]._InternalLine);

                            //if line is not closed
                            if (!lineSegment.isClosed())
                            {
                                // Open lines get ChangeLength with the tolerance for both
                                // arguments, so a line stopping up to 0.1 short of another can
                                // still cut it; closed lines are used as they are.
                                lineSegment.ChangeLength(tolerance, tolerance);
                            }

                            List<GeoPoint> cutPoints1 = GeoToolHB.RemoveDoublePoints(GeoToolHB.GetCutPoints(lineSegment, cutLine));

                            foreach (GeoPoint point in cutPoints1)
                            {
                                // Only crossings close to the base vertex count, not every
                                // crossing along the line.
                                distance = GeoTool.Get().PointDistance(point, currentPoint);

                                if (distance <= tolerance)
                                {
                                    cutList.Add(new HB_DachlineCutDistance(point, distance, lineList[i]));
                                }
                            }
                        }
                    }
                  
                }
            }

            int startIndex = 0;
            int endIndex = 0;

            if (cutList.Count > 0)
            {
                GeoPoint cutGeo = new GeoPoint();
                DachlineCutComparer comparer = new DachlineCutComparer();

                // The first entry after sorting with DachlineCutComparer becomes the cut point.
                cutList.Sort(comparer);

                cutPoint = new GeoPoint3D(cutList[0].CutPoint);
                // The height comes from the line that was cut: its station at the point locates a
                // segment, and the height is interpolated between that segment's vertices. If no
                // segment is found, z stays 0.
                double station = GeoToolHB.getStationOnAxis(cutList[0].CutDachline._InternalLine, cutPoint.X, cutPoint.Y);

                if (cutList[0].CutDachline._InternalLine.GetClosestSegment(station, ref cutGeo, out startIndex, out endIndex))
                {
                    z = new baseModuleLineInterpolationTool().GetInterpolatedHeight(cutList[0].CutDachline._InternalLine, cutPoint, startIndex, endIndex);
                }


                // Only Hochpunkt and Tiefpunkt lines keep the interpolated height; every other
                // type takes its own base vertex height.
                if ((dachline._LineType == isl_interface_HB_Definition.DachLineType.Hochpunkt || dachline._LineType == isl_interface_HB_Definition.DachLineType.Tiefpunkt) == false)
                    z = dachline._InternalLine.VertexList[baseIndex].Z;

                cutPoint.Z = z;
                // The cut line also receives the point at endIndex, so both lines share the
                // vertex; if no segment was found, endIndex is still 0.
                cutList[0].CutDachline.InsertCutPoint(endIndex, cutPoint);
            }
            else if (currentLine.PL.Count > 0)
            {
                // With no line nearby, the base vertex itself is returned; only its height may be
                // changed.
                cutPoint = new GeoPoint3D(currentPoint);

                if (dachline._LineType == isl_interface_HB_Definition.DachLineType.Hochpunkt || dachline._LineType == isl_interface_HB_Definition.DachLineType.Tiefpunkt)
                {
                    bool zChanged = false;

                    // Uses the cached surface if one is set, else builds one on demand that is not
                    // stored.
                    TriangulationContainer container = basicTriangulation;

                    if (container == null)
                        container = CreateTriangulation();

                    if (container != null)
                    {
                        zChanged = container.GetZCoordOnPoint(cutPoint, out z);
                    }

                    if (!zChanged)
                    {
                        // When the surface yields no height, the fixed height of the first Traufe
                        // line is used instead.
                        HB_DachLine line = FindDachline(candidate => candidate._LineType == isl_interface_HB_Definition.DachLineType.Traufe);

                        if (line != null)
                        {
                            z = line._FixHeight;
                        }
                    }


                }
                else
                {
                    z = dachline._InternalLine.VertexList[baseIndex].Z;
                }

                cutPoint.Z = z;

            }

            // Null only when the line has no points and no cut was found.
            return cutPoint;

        }

        /// <summary>
        /// erzeugt die Schummelfläche aus den einzelnen Dachlines
        /// </summary>
        public void CreateBasicTriangulation()
        {
            // Later GetNearbyCutPointOnDachline calls reuse this surface until
            // RemoveBasicTriangulation clears it.
            basicTriangulation = CreateTriangulation();
        }

        public TriangulationContainer CreateTriangulation()
        {
            TriangulationContainer container = null;
            string result;

            // If prepareBorders fails, the shared instance is initialised with the same lines
            // instead, so the horizon is built from these lines in both cases.
            if (!TC_dgmCreationByLineGroup._Instance.prepareBorders(GetInternalLineList(), out result))
                TC_dgmCreationByLineGroup._Instance.iniData(GetInternalLineList());

            // Runs on the shared TC_dgmCreationByLineGroup instance; a null horizon leaves the
            // returned container null.
            isl_interface_dgmHorizon horizon = TC_dgmCreationByLineGroup._Instance.createHorizon("HorizonBasisDach", false);

            if (horizon != null)
                container = (TriangulationContainer)horizon.IF_GetTriangulationContainer();

            return container;
        }

        public void RemoveBasicTriangulation()
        {
            basicTriangulation = null;
        }

        /// <summary>
        /// entfernt gemeinsame Schnittpunkt zweier Dachlines
        /// </summary>
        /// <param name="dachline">Dachline für die gemeinsame Schnittpunkte gesucht werden</param>
        /// <param name="baseIndex">der Startindex der bei der Suche ausgelassen wird</param>
        public void RemoveCutPointsOnDachlines(HB_DachLine dachline, int baseIndex)
        {
            // For every other line, removes vertices that carry the cut point code and lie within
            // 0.00001 of the base vertex.
            for (int i = 0; i < lineList.Count; i++)
            {
                if (lineList[i]._DisplayName != dachline._DisplayName)
                {
                    for (int j = 0; j < lineList[i]._InternalLine.VertexList.Count; j++)
                    {
                        if (lineList[i]._InternalLine.VertexList[j].Code.Contains(CommonDataMemberString.CutPointCode))
                        {
                            if (GeoTool.Get().PointDistance(lineList[i]._InternalLine.VertexList[j], dachline._InternalLine.VertexList[baseIndex]) <= 0.00001)
                            {

                                lineList[i]._InternalLine.VertexList.RemoveAt(j);
                            }
                        }
                    }
                }
            }
            
        }

        public void CalculateRoofShape()
        {            
            GeoObjectPolyline polyline1 = null;
            double cutHeight;
            HB_DachLine line = null;

            GeoPoint closestPoint = new GeoPoint();

                // Each unordered pair is handled once because j starts after i. Example: three
                // lines give the pairs (0,1), (0,2) and (1,2).
                for (int i = 0; i < lineList.Count; i++)
                {
                    for (int j = i + 1; j < lineList.Count; j++)
                    {
                        GeoObjectPolyline lineSegment = GeoToolHB.ConvertNamedLineToPolyline(lineList[i]._InternalLine);
                        polyline1 = GeoToolHB.ConvertNamedLineToPolyline(lineList[j]._InternalLine);

                        // Duplicate crossings are removed first, so each distinct point is
                        // inserted once per pair.
                        foreach (GeoPoint point in GeoToolHB.RemoveDoublePoints(GeoToolHB.GetCutPoints(lineSegment, polyline1)))
                        {
                            line = null;
                            cutHeight = 0;

                            // The line whose height is used is chosen by type: Mittelkante first,
                            // then Ortgang, then Traufe, with line i checked before line j at each
                            // level. Two Hochpunkt or Tiefpunkt lines use line j. Example: a
                            // Traufe crossing an Ortgang takes the Ortgang's height.
                            if (lineList[i]._LineType == isl_interface_HB_Definition.DachLineType.Mittelkante)
                            {
                                line = lineList[i];
                            }
                            else if (lineList[j]._LineType == isl_interface_HB_Definition.DachLineType.Mittelkante)
                            {
                                line = lineList[j];
                            }
                            else if (lineList[i]._LineType == isl_interface_HB_Definition.DachLineType.Ortgang)
                            {
                                line = lineList[i];
                            }
                            else if (lineList[j]._LineType == isl_interface_HB_Definition.DachLineType.Ortgang)
                            {
                                line = lineList[j];
                            }
                            else if (lineList[i]._LineType == isl_interface_HB_Definition.DachLineType.Traufe)
                            {
                                line = lineList[i];
                            }
                            else if (lineList[j]._LineType == isl_interface_HB_Definition.DachLineType.Traufe)
                            {
                                line = lineList[j];
                            }
                            else if (lineList[i]._LineType == isl_interface_HB_Definition.DachLineType.Tiefpunkt ||
                              lineList[i]._LineType == isl_interface_HB_Definition.DachLineType.Hochpunkt)
                            {
                                if (lineList[j]._LineType == isl_interface_HB_Definition.DachLineType.Tiefpunkt ||
                              lineList[j]._LineType == isl_interface_HB_Definition.DachLineType.Hochpunkt)
                                {
                                    line = lineList[j];
                                }
                            }

                            // With no source line, or when no segment is found on it, the cut
                            // point keeps height 0.
                            if (line != null)
                            {
                                int startIndex = 0;
                                int endIndex = 0;
                                double station = GeoToolHB.getStationOnAxis(line._InternalLine, point.X, point.Y);

                                if (line._InternalLine.GetClosestSegment(station, ref closestPoint, out startIndex, out endIndex))
                                {
                                    cutHeight = new baseModuleLineInterpolationTool().GetInterpolatedHeight(line._InternalLine, point, startIndex, endIndex);
                                }

                            }

                            // Both lines receive the same point and height, so they meet at one
                            // shared vertex.
                            lineList[i].InsertCutPoint(new GeoPoint3D(point, cutHeight));
                            lineList[j].InsertCutPoint(new GeoPoint3D(point, cutHeight));

                        }
                    }
                }


        }

        public int Count()
        {
            return lineList.Count;
        }

        /// <summary>
        /// entfernt alle Elemente aus der Liste
        /// </summary>
        public void Clear()
        {
            // Clears only the lines; the cached triangulation stays and no recalculation runs.
            lineList.Clear();
        }

        public HB_DachLineContainer CreateCopy()
        {
            HB_DachLineContainer container = new HB_DachLineContainer();

            foreach (HB_DachLine line in lineList)
            {
                // Each line is copied through its own CreateCopy. The copy gets no cached
                // triangulation, and no recalculation runs.
                container.lineList.Add(line.CreateCopy());
            }

            return container;
        }

        public string GetHighestLineNumber(isl_interface_HB_Definition.DachLineType lineType)
        {
            // Returns one more than the largest integer name among lines of the given type,
            // ignoring names that are not integers. Example: names 1, 3 and A give "4"; no
            // matching line gives "1".
            int returnindex = 0;

            foreach (HB_DachLine line in lineList.Where(line => line._LineType == lineType).ToList())
            {
                int index = 0;

                if (Int32.TryParse(line._Name, out index))
                {
                    if (index > returnindex)
                        returnindex = index;
                }
            }

            returnindex += 1;

            return returnindex.ToString();
        }

        public double GetMaxHeight()
        {
            // An empty list returns double.MinValue unchanged.
            double maxHeight = double.MinValue;

            double height = double.MinValue;

            foreach(HB_DachLine line in lineList)
            {
                height = line.GetMaxHeight();

                if(height > maxHeight)
                {
                    maxHeight = height;
                }
            }

            return maxHeight;
        }

        public void SetNewVertexAtAllLines(CommonDataLineVertex oldVertex, CommonDataLineVertex newVertex, Guid dachlineID = new Guid())
        {
            HB_DachLine dachline = null;
            bool isDachlineHochpunkt = false;

            // The default empty Guid selects no line, so every line then gets false.
            if (dachlineID != Guid.Empty)
                dachline = FindDachline(line => line.GetID() == dachlineID);   

            foreach (HB_DachLine line in lineList)
            {
                isDachlineHochpunkt = false;

                // Only the line whose ID matches dachlineID gets the flag; oldVertex is replaced
                // by newVertex on every line.
                if (dachline == line)
                    isDachlineHochpunkt = true;

                line.SetNewVertex(oldVertex, newVertex, isDachlineHochpunkt);
            }
        }

        public void RemoveDoubleVertices()
        {
            foreach (HB_DachLine line in lineList)
            {
                line.RemoveDoubleVertices();
            }
        }

        #endregion
    }
}
