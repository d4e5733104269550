/*
 * Names the vertices of horizon triangulations through shared static state. PointCounter supplies
 * the next numeric name, and PointNameDictionary maps names taken from two original horizons to
 * the original point that claimed them. Init resets both. SetPointCounter lifts the counter above
 * the highest numeric name already in a horizon. The Check methods visit each distinct vertex of
 * the used triangles once. Each vertex either reuses the name of a nearby original point through
 * GetPointName or receives prefix plus counter. The counter persists across calls until Init, so
 * numbers keep rising over successive horizons.
 */
using valtenia.VectorGeometry;
using solsaBex;
using bridaVik.DataStructures;
using zalroRia;
using System.Collections.Generic;
using System;

using talneRa;
using mitaZo;

namespace bridaVik.FunctionHorizonCut
{
    public static class ToolPointNameCheck
    {
        /// <summary>
        /// Starts at 1 and only increases until Init resets it, so names generated across calls do
        /// not repeat numbers.
        /// </summary>
        static int PointCounter = 1;
        /// <summary>
        /// Maps each original point name already handed out to the original point it came from.
        /// GetPointName reads it to stop one name from reaching two distinct locations.
        /// </summary>
        static Dictionary<string, TriangulationPoint> PointNameDictionary = new Dictionary<string, TriangulationPoint>();

        public static void Init() { PointCounter=1; PointNameDictionary.Clear(); }

        /// <summary>
        /// Raises the counter above the largest numeric part that GetNumericPart extracts from
        /// vertex names. For example, with names holding 12 and 40 and a counter of 5, the counter
        /// becomes 41. A counter already at 50 stays at 50, because this method never lowers it.
        /// </summary>
        public static void SetPointCounter(dgmHorizon dgm)
        {
            int currVal = 0;
            int maxVal = 0;
            foreach (Triangle tri in dgm.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle == false) continue;
                if (dataFunctions.GetNumericPart(((zalroRia.TriangulationPoint)tri.Vertex1).IF_GetName(), out currVal))
                {
                    maxVal = Math.Max(maxVal, currVal);
                }
                if (dataFunctions.GetNumericPart(((zalroRia.TriangulationPoint)tri.Vertex2).IF_GetName(), out currVal))
                {
                    maxVal = Math.Max(maxVal, currVal);
                }
                if (dataFunctions.GetNumericPart(((zalroRia.TriangulationPoint)tri.Vertex3).IF_GetName(), out currVal))
                {
                    maxVal = Math.Max(maxVal, currVal);
                }
            }

            if (maxVal >= PointCounter) PointCounter = maxVal + 1;
        }

        /// <summary>
        /// Renames every distinct vertex with a plain number, since the prefix is empty. Starting
        /// from counter 41, triangles (a,b,c) and then (b,c,d) yield a=41, b=42, c=43 and d=44,
        /// leaving the counter at 45. The checkList uses the default equality of
        /// TriangulationPoint.
        /// </summary>
        public static void CheckPointNames(dgmHorizon dgm)
        {
            Dictionary<TriangulationPoint, TriangulationPoint> checkList = new Dictionary<TriangulationPoint, TriangulationPoint>();
         
            string prefix = "";
            foreach (Triangle tri in dgm.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle == false) continue;
                TriangulationPoint p1 = tri.Vertex1 as TriangulationPoint;
                if (!checkList.ContainsKey(p1))
                {
                    checkList.Add(p1, p1);
                    p1.Name = prefix + PointCounter.ToString();
                    ++PointCounter;
                }
                TriangulationPoint p2 = tri.Vertex2 as TriangulationPoint;
                if (!checkList.ContainsKey(p2))
                {
                    checkList.Add(p2, p2);
                    p2.Name = prefix + PointCounter.ToString();
                    ++PointCounter;
                }
                TriangulationPoint p3 = tri.Vertex3 as TriangulationPoint;
                if (!checkList.ContainsKey(p3))
                {
                    checkList.Add(p3, p3);
                    p3.Name = prefix + PointCounter.ToString();
                    ++PointCounter;
                }
            }
        }

        /// <summary>
        /// Like CheckPointNames, but a vertex found in one of the originals keeps that original's
        /// name. Only unmatched vertices get a counter number, again with an empty prefix. The
        /// reserved-name dictionary is not cleared here, so reservations from earlier calls still
        /// apply.
        /// </summary>
        public static void CheckPointNamesWithOriginal(dgmHorizon dgm, dgmHorizon originalONE, dgmHorizon originalTWO)
        {
            

            Dictionary<TriangulationPoint, TriangulationPoint> checkList = new Dictionary<TriangulationPoint, TriangulationPoint>();

            string prefix = "";
            string pointname="";
            foreach (Triangle tri in dgm.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle == false) continue;
                TriangulationPoint p1 = tri.Vertex1 as TriangulationPoint;
                if (!checkList.ContainsKey(p1))
                {
                    checkList.Add(p1, p1);

                    if (GetPointName(p1, originalONE, originalTWO, out pointname))
                    {
                        p1.Name = pointname;
                    }   
                    else  
                    {
                        p1.Name = prefix + PointCounter.ToString();
                        ++PointCounter;
                    }
                }
                TriangulationPoint p2 = tri.Vertex2 as TriangulationPoint;
                if (!checkList.ContainsKey(p2))
                { 
                    checkList.Add(p2, p2);

                    if (GetPointName(p2, originalONE, originalTWO, out pointname))
                    {
                        p2.Name = pointname;
                    }
                    else
                    {
                        p2.Name = prefix + PointCounter.ToString();
                        ++PointCounter;
                    }
                }
                TriangulationPoint p3 = tri.Vertex3 as TriangulationPoint;
                if (!checkList.ContainsKey(p3))
                {
                    checkList.Add(p3, p3);

                    if (GetPointName(p3, originalONE, originalTWO, out pointname))
                    {
                        p3.Name = pointname;
                    }
                    else
                    {
                        p3.Name = prefix + PointCounter.ToString();
                        ++PointCounter;
                    }
                }
            }
        }

        /// <summary>
        /// Single-horizon form of the distance-checked naming. It clears the reserved names first
        /// and prefixes the numbers it generates. An original name is reused only when the vertex
        /// matches that name's first claimant, within the distance limit in GetPointName.
        /// </summary>
        public static void CheckPointNamesWithOriginalByDistance(dgmHorizon dgm, dgmHorizon originalONE, dgmHorizon originalTWO)
        {


            Dictionary<TriangulationPoint, TriangulationPoint> checkList = new Dictionary<TriangulationPoint, TriangulationPoint>();

            string prefix = "name_of_prefix";
            string pointname = "";
            PointNameDictionary.Clear();
            foreach (Triangle tri in dgm.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle == false) continue;
                TriangulationPoint p1 = tri.Vertex1 as TriangulationPoint;
                if (!checkList.ContainsKey(p1))
                {
                    checkList.Add(p1, p1);

                    if (GetPointName(p1, originalONE, originalTWO, out pointname))
                    {
                        p1.Name = pointname;
                    }
                    else
                    {
                        p1.Name = prefix + PointCounter.ToString();
                        ++PointCounter;
                    }
                }
                TriangulationPoint p2 = tri.Vertex2 as TriangulationPoint;
                if (!checkList.ContainsKey(p2))
                {
                    checkList.Add(p2, p2);

                    if (GetPointName(p2, originalONE, originalTWO, out pointname))
                    {
                        p2.Name = pointname;
                    }
                    else
                    {
                        p2.Name = prefix + PointCounter.ToString();
                        ++PointCounter;
                    }
                }
                TriangulationPoint p3 = tri.Vertex3 as TriangulationPoint;
                if (!checkList.ContainsKey(p3))
                {
                    checkList.Add(p3, p3);

                    if (GetPointName(p3, originalONE, originalTWO, out pointname))
                    {
                        p3.Name = pointname;
                    }
                    else
                    {
                        p3.Name = prefix + PointCounter.ToString();
                        ++PointCounter;
                    }
                }
            }
        }

        /// <summary>
        /// Names all horizons in the list as one set. The checkList is shared and compares by
        /// reference, so a point object appearing in several horizons is named once. The reserved
        /// names are cleared once for the whole list, so an original name claimed in one horizon
        /// blocks distant claimants in the others.
        /// </summary>
        public static void CheckPointNamesWithOriginalByDistance(List<dgmHorizon> dgmlist, dgmHorizon originalONE, dgmHorizon originalTWO)
        {
            Dictionary<TriangulationPoint, TriangulationPoint> checkList = new Dictionary<TriangulationPoint, TriangulationPoint>(new ReferenceEqualityComparer<TriangulationPoint>());

            string prefix = "name_of_prefix";
            string pointname = "";
            PointNameDictionary.Clear();

            foreach (dgmHorizon dgm in dgmlist)
            {
                foreach (Triangle tri in dgm.InternalTriangulation.Groups.GetCompleteTriangleList())
                {
                    if (tri.IsCurrentlyUsedTriangle == false) continue;
                    TriangulationPoint p1 = tri.Vertex1 as TriangulationPoint;
                    if (!checkList.ContainsKey(p1))
                    {
                        checkList.Add(p1, p1);

                        if (GetPointName(p1, originalONE, originalTWO, out pointname))
                        {
                            p1.Name = pointname;
                        }
                        else
                        {
                            p1.Name = prefix + PointCounter.ToString();
                            ++PointCounter;
                        }
                    }
                    TriangulationPoint p2 = tri.Vertex2 as TriangulationPoint;
                    if (!checkList.ContainsKey(p2))
                    {
                        checkList.Add(p2, p2);

                        if (GetPointName(p2, originalONE, originalTWO, out pointname))
                        {
                            p2.Name = pointname;
                        }
                        else
                        {
                            p2.Name = prefix + PointCounter.ToString();
                            ++PointCounter;
                        }
                    }
                    TriangulationPoint p3 = tri.Vertex3 as TriangulationPoint;
                    if (!checkList.ContainsKey(p3))
                    {
                        checkList.Add(p3, p3);

                        if (GetPointName(p3, originalONE, originalTWO, out pointname))
                        {
                            p3.Name = pointname;
                        }
                        else
                        {
                            p3.Name = prefix + PointCounter.ToString();
                            ++PointCounter;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills in only empty names, using the prefix and the counter. A point met again through
        /// another triangle already has a name by then, so it is numbered once without a checklist.
        /// </summary>
        public static void CreateAdditionalPointNames(dgmHorizon dgm)
        {
            string prefix = "name_of_prefix";

            foreach (Triangle tri in dgm.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle == false) continue;
                TriangulationPoint p1 = tri.Vertex1 as TriangulationPoint;
                if (p1.Name.Length == 0)
                {
                    p1.Name = prefix + PointCounter.ToString(); 
                    ++PointCounter;
                }
                TriangulationPoint p2 = tri.Vertex2 as TriangulationPoint;
                if (p2.Name.Length == 0)
                { 
                    p2.Name = prefix + PointCounter.ToString(); 
                    ++PointCounter;
                }
                TriangulationPoint p3 = tri.Vertex3 as TriangulationPoint;
                if (p3.Name.Length == 0)
                {
                    p3.Name =  prefix + PointCounter.ToString();
                    ++PointCounter;
                }
            }
        }

        /// <summary>
        /// Looks up searchpoint in originalONE and then in originalTWO, within a snap radius of
        /// 0.00003. A hit whose name is not yet reserved gets reserved and returned. A reserved
        /// name is returned only if its first claimant lies within 0.000005 in 3D of the hit. So a
        /// second, distant original point sharing that name is rejected, and the caller numbers the
        /// vertex instead. When both originals match, the name from originalTWO overwrites the name
        /// from originalONE.
        /// </summary>
        static bool GetPointName(InterfacePointBase searchpoint, dgmHorizon originalONE, dgmHorizon originalTWO, out string name)
        {
            bool found=false;
            double snap = 0.00003;
            double maxdistance = 0.000005;
            constrainedTriangulationVertex fixpoint = null;

            name = string.Empty;
            // A hit that is not a constrainedTriangulationVertex becomes null through the as cast
            // and counts as not found.
            fixpoint = originalONE.InternalTriangulation.InternalPointData.FindPoint3D(searchpoint, snap) as constrainedTriangulationVertex;
            if (null != fixpoint)
            {
                if (PointNameDictionary.ContainsKey(fixpoint.Name))
                {
                    TriangulationPoint nextcheckpoint = PointNameDictionary[fixpoint.Name] as TriangulationPoint;
                    if (GeometrieManager.GeoTool.Get().PointDistance3D(fixpoint, nextcheckpoint) < maxdistance)
                    {
                        name = fixpoint.Name;
                        found = true;
                    }
                }
                else
                {
                    PointNameDictionary.Add(fixpoint.Name, fixpoint as TriangulationPoint);
                    name = fixpoint.Name;
                    found = true;
                }
                
            }

            // Runs even when originalONE already matched, so a valid hit here decides the final
            // name.
            fixpoint = originalTWO.InternalTriangulation.InternalPointData.FindPoint3D(searchpoint, snap) as constrainedTriangulationVertex;
            if (null != fixpoint)
            {
                if (PointNameDictionary.ContainsKey(fixpoint.Name))
                {
                    TriangulationPoint nextcheckpoint = PointNameDictionary[fixpoint.Name] as TriangulationPoint;
                    if (GeometrieManager.GeoTool.Get().PointDistance3D(fixpoint, nextcheckpoint) < maxdistance)
                    {
                        name = fixpoint.Name;
                        found = true;
                    }
                }
                else
                {
                    PointNameDictionary.Add(fixpoint.Name, fixpoint as TriangulationPoint);
                    name = fixpoint.Name;
                    found = true;
                }
            }
            return found;
        }
    }

}
