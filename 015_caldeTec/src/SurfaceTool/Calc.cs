/*
 * Merges profile polylines, lists of named points read as curves of Z over Y, into combined lines
 * and a closed cut outline. createKoppelHor joins two profiles at their crossings and picks, for
 * each stretch, which profile's vertices to keep. getEllingPoints assembles two chains from four
 * lists, crosses them and walks both into a ring that starts and ends at the first crossing. Both
 * build on getIntersections, whose crossing names carry segment indices, and on isPointOverHorizon
 * for above/below tests. The DataSet and axis id stored by initialize feed the table filter that
 * extendKOELHorizons uses to lengthen four lists in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SurfaceTool
{
    public class Calc
    {
        /// <summary>
        /// Source of tables for createFilteredSortedDataTable when it is called without a table. It
        /// starts as an empty DataSet, so until initialize replaces it every lookup by name finds
        /// no table and yields an empty result.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Axis key that extendKOELHorizons matches against the Achse column. Only the two-argument
        /// initialize sets it, so otherwise it stays "" or keeps the value from an earlier call.
        /// </summary>
        string actualAxisID = "";

        public Calc()
        {

        }

        /// <summary>
        /// Must run before extendKOELHorizons, which reads both the DataSet and the axis id stored
        /// here. The DataSet is held by reference, not copied.
        /// </summary>
        public void initialize(DataSet ds, string actualAxisID)
        {
            this.ds = ds;
            this.actualAxisID = actualAxisID;
        }

        /// <summary>
        /// Replaces only the DataSet; actualAxisID keeps whatever an earlier call stored.
        /// </summary>
        public void initialize(DataSet ds)
        {
            this.ds = ds;
        }

        /// <summary>
        /// Erstellt den Verschnitt des Hanges
        /// </summary>
        /// <param name="koppelFall"></param>
        /// <param name="firstHorizonList"></param>
        /// <param name="secondHorizonList"></param>
        /// <param name="deltaZ"></param>
        /// <returns></returns>
        public List<namedGeopoint> createKoppelHor(string koppelFall, List<namedGeopoint> firstHorizonList, List<namedGeopoint> secondHorizonList, double deltaZ)
        {
            // Both lists must hold points and are read as running from smallest to largest Y,
            // since index 0 and the last index serve as their left and right ends; an empty list
            // throws on those reads. The result holds references to the input points plus new
            // crossing or projection points, not copies. A koppelFall other than "", "flach" or
            // "steil" returns the result empty.
            List<namedGeopoint> geoPointList = new List<namedGeopoint>();

            // End-point projections: the end of one profile dropped vertically onto the other.
            // They stay null when no segment of the other profile spans that end's Y, and only the
            // steep case uses secondIntersectPoint.
            namedGeopoint firstIntersectPoint = null;
            namedGeopoint secondIntersectPoint = null;


            // Flat case: the profiles are either placed side by side or joined at their crossings,
            // keeping per stretch the profile chosen by polyline length or by relative position.
            if (koppelFall == "" || koppelFall == "flach")
            {
                // The spans do not overlap when the first list ends left of where the second
                // begins, or begins right of where it ends. Example: first Y 0..10 and second Y
                // 12..20 gives 10 < 12, so both lists are simply concatenated.
                if (((firstHorizonList[firstHorizonList.Count - 1].Y < secondHorizonList[0].Y) || (firstHorizonList[0].Y > secondHorizonList[secondHorizonList.Count - 1].Y)))
                {
                    for (int i = 0; i < firstHorizonList.Count; i++)
                    {
                        geoPointList.Add(firstHorizonList[i]);
                    }

                    for (int i = 0; i < secondHorizonList.Count; i++)
                    {
                        geoPointList.Add(secondHorizonList[i]);
                    }
                    // After concatenation the points are reordered with
                    // namedGeopoint.CompareGeoPointXValues, so the output order does not depend on
                    // which list was passed first.
                    geoPointList.Sort(namedGeopoint.CompareGeoPointXValues);

                }
                else
                {
                    List<namedGeopoint> overHorizon;
                    List<namedGeopoint> underHorizon;

                    //calc intersections
                    List<namedGeopoint> intersections = getIntersections(firstHorizonList, secondHorizonList);


                    // overHorizon is whichever list starts at the smaller Y; on a tie of first Y
                    // the second list takes that role.
                    if (firstHorizonList[0].Y < secondHorizonList[0].Y)
                    {
                        overHorizon = firstHorizonList;
                        underHorizon = secondHorizonList;
                    }
                    else
                    {
                        overHorizon = secondHorizonList;
                        underHorizon = firstHorizonList;
                    }

                    // If the left-starting profile ends above the other, its last point is
                    // projected down onto the other. Otherwise the other profile's first point is
                    // projected onto it, and this includes the case where the test returns ""
                    // because that end lies outside the other's span.
                    if (isPointOverHorizon(overHorizon[overHorizon.Count - 1], underHorizon) == "über")
                    {
                        // Looks for the underHorizon segment with start Y <= end Y < next Y; if no
                        // segment spans it, firstIntersectPoint stays null.
                        for (int i = 0; i < (underHorizon.Count - 1); i++)
                        {
                            if (overHorizon[overHorizon.Count - 1].Y >= underHorizon[i].Y)
                            {
                                if (overHorizon[overHorizon.Count - 1].Y < underHorizon[i + 1].Y)
                                {
                                    firstIntersectPoint = getIntersection(new GeometrieManager.GeoPoint(overHorizon[overHorizon.Count - 1].Y + 0.001, overHorizon[overHorizon.Count - 1].Z + 100), new GeometrieManager.GeoPoint(overHorizon[overHorizon.Count - 1].Y + 0.001, overHorizon[overHorizon.Count - 1].Z - 100), new GeometrieManager.GeoPoint(underHorizon[i].Y, underHorizon[i].Z), new GeometrieManager.GeoPoint(underHorizon[i + 1].Y, underHorizon[i + 1].Z));
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (overHorizon.Count - 1); i++)
                        {
                            if (underHorizon[0].Y > overHorizon[i].Y)
                            {
                                if (underHorizon[0].Y <= overHorizon[i + 1].Y)
                                {
                                    firstIntersectPoint = getIntersection(new GeometrieManager.GeoPoint(underHorizon[0].Y - 0.001, underHorizon[0].Z + 100), new GeometrieManager.GeoPoint(underHorizon[0].Y - 0.001, underHorizon[0].Z - 100), new GeometrieManager.GeoPoint(overHorizon[i].Y, overHorizon[i].Z), new GeometrieManager.GeoPoint(overHorizon[i + 1].Y, overHorizon[i + 1].Z));
                                    break;
                                }
                            }
                        }
                    }

                    //bei keinem Schnittpunkt
                    if (intersections.Count == 0)
                    {
                        // Without crossings but with a projection, the result runs along
                        // overHorizon up to the projection, then along underHorizon after it. With
                        // the example above, over (0,10),(5,10) and under (3,5),(8,5) give
                        // (0,10),(5,10),(5.001,5),(8,5).
                        if (firstIntersectPoint != null)
                        {
                            for (int i = 0; i < overHorizon.Count; i++)
                            {
                                if (overHorizon[i].Y < firstIntersectPoint.Y)
                                {
                                    geoPointList.Add(overHorizon[i]);
                                }
                                else
                                {
                                    break;
                                }

                            }
                            // The projection joins the two profiles, and only underHorizon
                            // vertices strictly right of it follow it.
                            geoPointList.Add(firstIntersectPoint);
                            for (int i = 0; i < underHorizon.Count; i++)
                            {
                                if (underHorizon[i].Y > firstIntersectPoint.Y)
                                {
                                    geoPointList.Add(underHorizon[i]);
                                }
                            }
                        }
                        else
                        {
                            // No crossing and no projection: only overHorizon is returned and
                            // underHorizon is dropped.
                            for (int i = 0; i < overHorizon.Count; i++)
                            {
                                geoPointList.Add(overHorizon[i]);
                            }
                        }
                    }
                    // ein Schnittpunkt
                    else if (intersections.Count == 1)
                    {
                        // With one crossing, each profile's polyline length is split at it. The
                        // profile that is longer before the crossing supplies the head, and the
                        // one longer after it supplies the tail. Ties go to underHorizon both
                        // times.
                        double firstHorizonLengthToIntersect = 0;
                        double firstHorizonLengthFromIntersect = 0;
                        getLengthOnIntersectionSides(intersections[0], overHorizon, out firstHorizonLengthToIntersect, out firstHorizonLengthFromIntersect);

                        double secondHorizonLengthToIntersect = 0;
                        double secondHorizonLengthFromIntersect = 0;
                        getLengthOnIntersectionSides(intersections[0], underHorizon, out secondHorizonLengthToIntersect, out secondHorizonLengthFromIntersect);

                        // Example: over lengths 8 before and 2 after, under lengths 5 and 6. The
                        // head comes from overHorizon (8 > 5) and the tail from underHorizon (2 is
                        // not > 6).
                        if (firstHorizonLengthToIntersect > secondHorizonLengthToIntersect)
                        {
                            for (int i = 0; i < overHorizon.Count; i++)
                            {
                                if (overHorizon[i].Y < intersections[0].Y)
                                {
                                    geoPointList.Add(overHorizon[i]);
                                }
                                else
                                {
                                    break;
                                }

                            }

                        }
                        else
                        {
                            for (int i = 0; i < underHorizon.Count; i++)
                            {
                                if (underHorizon[i].Y < intersections[0].Y)
                                {
                                    geoPointList.Add(underHorizon[i]);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        // The crossing itself is added once, between head and tail. The head loops
                        // stop at the first vertex that is not left of it.
                        geoPointList.Add(intersections[0]);
                        if (firstHorizonLengthFromIntersect > secondHorizonLengthFromIntersect)
                        {
                            for (int i = 0; i < overHorizon.Count; i++)
                            {
                                if (overHorizon[i].Y > intersections[0].Y)
                                {
                                    geoPointList.Add(overHorizon[i]);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < underHorizon.Count; i++)
                            {
                                if (underHorizon[i].Y > intersections[0].Y)
                                {
                                    geoPointList.Add(underHorizon[i]);
                                }
                            }
                        }
                    }
                    // mehrere Schnittpunkte
                    else if (intersections.Count > 1)
                    {
                        // With several crossings, the stretches before the first and after the
                        // last are chosen by length, as with one crossing. Each stretch between
                        // neighbouring crossings is chosen by where the two profiles' vertices lie
                        // relative to each other. The crossings arrive ordered by the segment
                        // index of firstHorizonList, the first argument to getIntersections.
                        List<namedGeopoint> tempFirstHorizonList = new List<namedGeopoint>();
                        List<namedGeopoint> tempSecondHorizonList = new List<namedGeopoint>();
                        namedGeopoint tempFirstPoint = null;
                        namedGeopoint tempSecondPoint = null;

                        double firstHorizonLengthToIntersect = 0;
                        double firstHorizonLengthFromIntersect = 0;
                        // The head choice rests on the first crossing only.
                        getLengthOnIntersectionSides(intersections[0], overHorizon, out firstHorizonLengthToIntersect, out firstHorizonLengthFromIntersect);

                        double secondHorizonLengthToIntersect = 0;
                        double secondHorizonLengthFromIntersect = 0;
                        getLengthOnIntersectionSides(intersections[0], underHorizon, out secondHorizonLengthToIntersect, out secondHorizonLengthFromIntersect);

                        // bis zum ersten Schnittpunkt
                        if (firstHorizonLengthToIntersect > secondHorizonLengthToIntersect)
                        {
                            for (int i = 0; i < overHorizon.Count; i++)
                            {
                                if (overHorizon[i].Y < intersections[0].Y)
                                {
                                    geoPointList.Add(overHorizon[i]);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < underHorizon.Count; i++)
                            {
                                if (underHorizon[i].Y < intersections[0].Y)
                                {
                                    geoPointList.Add(underHorizon[i]);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }

                        // zwischen den Schnittpunkten
                        for (int i = 0; i < (intersections.Count - 1); i++)
                        {
                            // Neighbouring crossings bound the current stretch. tempFirstPoint is
                            // its left end and tempSecondPoint its right end while the crossings
                            // ascend in Y.
                            tempFirstPoint = intersections[i];
                            tempSecondPoint = intersections[i + 1];

                            // Each crossing except the last is added here, before its stretch; the
                            // last is added after the loop.
                            geoPointList.Add(intersections[i]);

                            // Vertices strictly between two neighbouring crossings are collected
                            // per profile; a vertex at the same position as a crossing is left out,
                            // so crossing points are not copied.
                            for (int j = 0; j < overHorizon.Count; j++)
                            {
                                if (overHorizon[j].Y > tempFirstPoint.Y)
                                {
                                    if (overHorizon[j].Y < tempSecondPoint.Y || ((overHorizon[j].Y == tempSecondPoint.Y) && (overHorizon[j].Z != tempSecondPoint.Z)))
                                    {
                                        tempFirstHorizonList.Add(overHorizon[j]);
                                    }
                                }
                            }

                            for (int k = 0; k < underHorizon.Count; k++)
                            {
                                if (underHorizon[k].Y > tempFirstPoint.Y)
                                {
                                    if (underHorizon[k].Y < tempSecondPoint.Y || ((underHorizon[k].Y == tempSecondPoint.Y) && (underHorizon[k].Z != tempSecondPoint.Z)))
                                    {
                                        tempSecondHorizonList.Add(underHorizon[k]);
                                    }
                                }
                            }

                            // A stretch with no vertex from either profile contributes just its
                            // crossings.
                            if ((tempFirstHorizonList.Count == 0) && (tempSecondHorizonList.Count == 0))
                            {
                                continue;
                            }
                            else
                            {
                                //falls nur ein Horizont im naechsten Intervall
                                if ((tempFirstHorizonList.Count > 0) && (tempSecondHorizonList.Count == 0))
                                {
                                    geoPointList.AddRange(tempFirstHorizonList);
                                }
                                else if ((tempFirstHorizonList.Count == 0) && (tempSecondHorizonList.Count > 0))
                                {
                                    geoPointList.AddRange(tempSecondHorizonList);
                                }
                                else
                                {
                                    // When both profiles have vertices in the stretch, the one
                                    // with more vertices is tested by its first vertex against the
                                    // other whole profile; equal counts test the underHorizon
                                    // side. Example: three over vertices and two under vertices
                                    // test over's first vertex against underHorizon.
                                    if (tempFirstHorizonList.Count > tempSecondHorizonList.Count)
                                    {
                                        // Above keeps the tested profile's vertices and below
                                        // keeps the other's. A result of "auf" or "" adds no
                                        // vertex for this stretch, leaving only the crossings.
                                        if (isPointOverHorizon(tempFirstHorizonList[0], underHorizon) == "über")
                                        {
                                            geoPointList.AddRange(tempFirstHorizonList);
                                        }
                                        else if (isPointOverHorizon(tempFirstHorizonList[0], underHorizon) == "unter")
                                        {
                                            geoPointList.AddRange(tempSecondHorizonList);
                                        }
                                    }
                                    else
                                    {
                                        // Mirror test: underHorizon's first vertex in the stretch
                                        // lying above overHorizon keeps underHorizon's vertices,
                                        // below keeps overHorizon's.
                                        if (isPointOverHorizon(tempSecondHorizonList[0], overHorizon) == "über")
                                        {
                                            geoPointList.AddRange(tempSecondHorizonList);
                                        }
                                        else if (isPointOverHorizon(tempSecondHorizonList[0], overHorizon) == "unter")
                                        {
                                            geoPointList.AddRange(tempFirstHorizonList);
                                        }
                                    }
                                }

                                // Clearing readies both lists for the next stretch. The skip above
                                // leaves nothing behind, because it is taken only when both lists
                                // are empty.
                                tempFirstHorizonList.Clear();
                                tempSecondHorizonList.Clear();
                            }
                        }

                        // ab dem letzten Schnittpunkt                
                        geoPointList.Add(intersections[intersections.Count - 1]);

                        // Tail lengths are recomputed at the last crossing, so the tail choice can
                        // differ from the head choice made at the first crossing.
                        firstHorizonLengthToIntersect = 0;
                        firstHorizonLengthFromIntersect = 0;
                        getLengthOnIntersectionSides(intersections[intersections.Count - 1], overHorizon, out firstHorizonLengthToIntersect, out firstHorizonLengthFromIntersect);

                        secondHorizonLengthToIntersect = 0;
                        secondHorizonLengthFromIntersect = 0;
                        getLengthOnIntersectionSides(intersections[intersections.Count - 1], underHorizon, out secondHorizonLengthToIntersect, out secondHorizonLengthFromIntersect);

                        // The profile strictly longer after the last crossing wins; ties take
                        // underHorizon.
                        if (firstHorizonLengthFromIntersect > secondHorizonLengthFromIntersect)
                        {
                            for (int i = 0; i < overHorizon.Count; i++)
                            {
                                if (overHorizon[i].Y > intersections[intersections.Count - 1].Y)
                                {
                                    geoPointList.Add(overHorizon[i]);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < underHorizon.Count; i++)
                            {
                                if (underHorizon[i].Y > intersections[intersections.Count - 1].Y)
                                {
                                    geoPointList.Add(underHorizon[i]);
                                }
                            }
                        }
                    }
                }
            }
            else if (koppelFall == "steil")
            {
                // Steep case: the result runs along the other profile where it reaches further
                // left or right, switches to the profile lying above at projection points, and is
                // joined at crossings in between.
                List<namedGeopoint> overHorizon;
                List<namedGeopoint> underHorizon;

                // falls ein dazugemesener deltaZ wert existiert dann wird dieser beim oberen Horizont angwendet.
                if (deltaZ != 0)
                {
                    // deltaZ is added to every point of firstHorizonList in place, before
                    // crossings are sought. The caller's point objects change, so passing the same
                    // lists again shifts them a second time.
                    for (int i = 0; i < firstHorizonList.Count; i++)
                    {
                        firstHorizonList[i].Z = firstHorizonList[i].Z + deltaZ;
                    }
                }
                //calc intersections
                List<namedGeopoint> intersections = getIntersections(firstHorizonList, secondHorizonList);



                // The list whose first point lies above the other becomes overHorizon. If that
                // point is below, on, or outside the other's span (""), the second list takes the
                // role.
                if (isPointOverHorizon(firstHorizonList[0], secondHorizonList) == "über")
                {
                    overHorizon = firstHorizonList;
                    underHorizon = secondHorizonList;
                }
                else
                {
                    overHorizon = secondHorizonList;
                    underHorizon = firstHorizonList;
                }

                // If underHorizon starts further left, overHorizon's first point is projected onto
                // it with the same 0.001-offset vertical probe as in the flat case.
                if (underHorizon[0].Y < overHorizon[0].Y)
                {
                    for (int i = 0; i < (underHorizon.Count - 1); i++)
                    {
                        if (overHorizon[0].Y >= underHorizon[i].Y)
                        {
                            if (overHorizon[0].Y < underHorizon[i + 1].Y)
                            {
                                firstIntersectPoint = getIntersection(new GeometrieManager.GeoPoint(overHorizon[0].Y + 0.001, overHorizon[0].Z + 100), new GeometrieManager.GeoPoint(overHorizon[0].Y + 0.001, overHorizon[0].Z - 100), new GeometrieManager.GeoPoint(underHorizon[i].Y, underHorizon[i].Z), new GeometrieManager.GeoPoint(underHorizon[i + 1].Y, underHorizon[i + 1].Z));
                                break;
                            }
                        }
                    }
                }
                // Likewise, if underHorizon ends further right, overHorizon's last point is
                // projected onto it as secondIntersectPoint.
                if (underHorizon[underHorizon.Count - 1].Y > overHorizon[overHorizon.Count - 1].Y)
                {
                    for (int i = 0; i < (underHorizon.Count - 1); i++)
                    {
                        if (overHorizon[overHorizon.Count - 1].Y >= underHorizon[i].Y)
                        {
                            if (overHorizon[overHorizon.Count - 1].Y < underHorizon[i + 1].Y)
                            {
                                secondIntersectPoint = getIntersection(new GeometrieManager.GeoPoint(overHorizon[overHorizon.Count - 1].Y + 0.001, overHorizon[overHorizon.Count - 1].Z + 100), new GeometrieManager.GeoPoint(overHorizon[overHorizon.Count - 1].Y + 0.001, overHorizon[overHorizon.Count - 1].Z - 100), new GeometrieManager.GeoPoint(underHorizon[i].Y, underHorizon[i].Z), new GeometrieManager.GeoPoint(underHorizon[i + 1].Y, underHorizon[i + 1].Z));
                                break;
                            }
                        }
                    }
                }


                //bei keinem Schnittpunkt
                if (intersections.Count == 0)
                {
                    // Without crossings the result is: underHorizon left of the first projection,
                    // the projection, all of overHorizon, then the second projection and
                    // underHorizon right of it. Each outer part appears only when its projection
                    // exists.
                    if (firstIntersectPoint != null)
                    {
                        for (int i = 0; i < underHorizon.Count; i++)
                        {
                            if (underHorizon[i].Y < firstIntersectPoint.Y)
                            {
                                geoPointList.Add(underHorizon[i]);
                            }
                            else
                            {
                                break;
                            }

                        }
                        geoPointList.Add(firstIntersectPoint);
                        for (int i = 0; i < overHorizon.Count; i++)
                        {
                            geoPointList.Add(overHorizon[i]);
                        }
                        if (secondIntersectPoint != null)
                        {
                            geoPointList.Add(secondIntersectPoint);
                            for (int i = 0; i < underHorizon.Count; i++)
                            {
                                if (underHorizon[i].Y > secondIntersectPoint.Y)
                                {
                                    geoPointList.Add(underHorizon[i]);
                                }
                            }
                        }

                    }
                    else
                    {
                        for (int i = 0; i < overHorizon.Count; i++)
                        {
                            geoPointList.Add(overHorizon[i]);
                        }
                        if (secondIntersectPoint != null)
                        {
                            geoPointList.Add(secondIntersectPoint);
                            for (int i = 0; i < underHorizon.Count; i++)
                            {
                                if (underHorizon[i].Y > secondIntersectPoint.Y)
                                {
                                    geoPointList.Add(underHorizon[i]);
                                }
                            }
                        }
                    }
                }
                else if (intersections.Count > 0)
                {
                    // In the steep case the upper list is read only when it has points, so a gap
                    // with no points in either list keeps just its crossing points.
                    List<namedGeopoint> tempOverHorizonList = new List<namedGeopoint>();
                    List<namedGeopoint> tempUnderHorizonList = new List<namedGeopoint>();
                    namedGeopoint tempFirstPoint = null;
                    namedGeopoint tempSecondPoint = null;

                    // bis zum ersten Schnittpunkt
                    if (firstIntersectPoint != null)
                    {
                        // Head of the crossing case: underHorizon up to the first projection, the
                        // projection, then overHorizon strictly between the projection and the
                        // first crossing. overHorizon's own first point is left out, since the
                        // projection sits 0.001 right of it.
                        for (int i = 0; i < underHorizon.Count; i++)
                        {
                            if (underHorizon[i].Y < firstIntersectPoint.Y)
                            {
                                geoPointList.Add(underHorizon[i]);
                            }
                            else
                            {
                                break;
                            }
                        }
                        geoPointList.Add(firstIntersectPoint);
                        for (int i = 0; i < overHorizon.Count; i++)
                        {
                            if (overHorizon[i].Y > firstIntersectPoint.Y && overHorizon[i].Y < intersections[0].Y)
                            {
                                geoPointList.Add(overHorizon[i]);
                            }
                        }

                    }
                    else
                    {
                        // Without a left projection, the head is overHorizon up to its first
                        // vertex that is not left of the first crossing.
                        for (int i = 0; i < overHorizon.Count; i++)
                        {
                            if (overHorizon[i].Y < intersections[0].Y)
                            {
                                geoPointList.Add(overHorizon[i]);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // zwischen den Schnittpunkten
                    for (int i = 0; i < (intersections.Count - 1); i++)
                    {
                        // Each stretch is collected as in the flat case; only the count test below
                        // differs.
                        tempFirstPoint = intersections[i];
                        tempSecondPoint = intersections[i + 1];

                        geoPointList.Add(intersections[i]);

                        for (int j = 0; j < underHorizon.Count; j++)
                        {
                            if (underHorizon[j].Y > tempFirstPoint.Y)
                            {
                                if (underHorizon[j].Y < tempSecondPoint.Y || ((underHorizon[j].Y == tempSecondPoint.Y) && (underHorizon[j].Z != tempSecondPoint.Z)))
                                {
                                    tempUnderHorizonList.Add(underHorizon[j]);

                                }
                            }
                        }

                        for (int k = 0; k < overHorizon.Count; k++)
                        {
                            if (overHorizon[k].Y > tempFirstPoint.Y)
                            {
                                if (overHorizon[k].Y < tempSecondPoint.Y || ((overHorizon[k].Y == tempSecondPoint.Y) && (overHorizon[k].Z != tempSecondPoint.Z)))
                                {
                                    tempOverHorizonList.Add(overHorizon[k]);
                                }
                            }
                        }

                        // If underHorizon has more vertices in the stretch, its first one is
                        // tested against overHorizon: above keeps underHorizon's vertices, below
                        // keeps overHorizon's. Otherwise overHorizon's first vertex is tested
                        // against underHorizon in the same way.
                        if (tempUnderHorizonList.Count > tempOverHorizonList.Count)
                        {
                            if (isPointOverHorizon(tempUnderHorizonList[0], overHorizon) == "über")
                            {
                                geoPointList.AddRange(tempUnderHorizonList);
                            }
                            else if (isPointOverHorizon(tempUnderHorizonList[0], overHorizon) == "unter")
                            {
                                geoPointList.AddRange(tempOverHorizonList);
                            }


                        }
                        else if (tempOverHorizonList.Count > 0)
                        {
                            if (isPointOverHorizon(tempOverHorizonList[0], underHorizon) == "über")
                            {
                                geoPointList.AddRange(tempOverHorizonList);
                            }
                            else if (isPointOverHorizon(tempOverHorizonList[0], underHorizon) == "unter")
                            {
                                geoPointList.AddRange(tempUnderHorizonList);
                            }


                        }
                        // Cleared on every pass, so vertices never carry over into the next
                        // stretch.
                        tempUnderHorizonList.Clear();
                        tempOverHorizonList.Clear();
                    }
                    // The last crossing closes the middle part. This also holds with a single
                    // crossing, when the loop does not run.
                    geoPointList.Add(intersections[intersections.Count - 1]);

                    // ab dem letzten Schnittpunkt
                    if (secondIntersectPoint != null)
                    {
                        // Tail with a right projection: overHorizon between the last crossing and
                        // the projection, the projection, then underHorizon beyond it.
                        for (int i = 0; i < overHorizon.Count; i++)
                        {
                            if (overHorizon[i].Y > intersections[intersections.Count - 1].Y && overHorizon[i].Y < secondIntersectPoint.Y)
                            {
                                geoPointList.Add(overHorizon[i]);

                            }
                        }
                        geoPointList.Add(secondIntersectPoint);

                        for (int i = 0; i < underHorizon.Count; i++)
                        {
                            if (underHorizon[i].Y > secondIntersectPoint.Y)
                            {
                                geoPointList.Add(underHorizon[i]);
                            }
                        }

                    }
                    else
                    {
                        // Without a right projection, the tail is overHorizon after the last
                        // crossing.
                        for (int i = 0; i < overHorizon.Count; i++)
                        {
                            if (overHorizon[i].Y > intersections[intersections.Count - 1].Y)
                            {
                                geoPointList.Add(overHorizon[i]);
                            }
                        }
                    }

                }
            }

            return geoPointList;
        }

        /// <summary>
        /// prüft ob der übergebene Punkt über, unter oder auf dem Horizont liegt
        /// </summary>
        /// <param name="comparePoint"></param>
        /// <param name="compareHorizon"></param>
        /// <returns></returns>
        public string isPointOverHorizon(namedGeopoint comparePoint, List<namedGeopoint> compareHorizon)
        {
            // Classifies comparePoint against the polyline compareHorizon. It returns "über" when
            // the point's Z exceeds the line's height at the point's Y, "unter" when it is below,
            // and "auf" when it is equal. It returns "" when the Y lies outside the line's span or
            // the line has fewer than two points. The first segment that holds the Y decides.
            string returnValue = "";

            GeometrieManager.GeoPoint verschnittPointBase = new GeometrieManager.GeoPoint();
            double x1 = 0.0;
            double y1 = 0.0;
            double x2 = 0.0;
            double y2 = 0.0;

            for (int i = 0; i < compareHorizon.Count - 1; i++)
            {
                x1 = compareHorizon[i].Y;
                y1 = compareHorizon[i].Z;
                x2 = compareHorizon[i + 1].Y;
                y2 = compareHorizon[i + 1].Z;

                // A vertex at exactly the point's Y is compared directly, with no tolerance: (4,
                // 3) against a vertex (4, 3) is "auf", and against a vertex (4, 2.9999) it is
                // "über".
                if (x1 == comparePoint.Y)
                {
                    if (y1 < comparePoint.Z)
                    {
                        return "über";
                    }
                    else if (y1 > comparePoint.Z)
                    {
                        return "unter";
                    }
                    else
                    {
                        return "auf";
                    }
                }
                else if (i == compareHorizon.Count - 2 && x2 == comparePoint.Y)
                {
                    // The last vertex is checked only on the final segment, because every other
                    // segment end is checked as the next segment's start.
                    if (y2 < comparePoint.Z)
                    {
                        return "über";
                    }
                    else if (y2 > comparePoint.Z)
                    {
                        return "unter";
                    }
                    else
                    {
                        return "auf";
                    }
                }

                else if (comparePoint.Y > x1)
                {
                    // Strictly inside a segment the height is interpolated linearly. Example:
                    // segment (0, 0)-(10, 5) and point (4, 2.5) give 0 + 5*4/10 = 2.0, which lies
                    // below 2.5, so "über"; a point (4, 2.0005) is within 0.001 and gives "auf".
                    if (comparePoint.Y < x2)
                    {
                        double deltaBase = compareHorizon[i + 1].Y - compareHorizon[i].Y;
                        double deltaVerschnittBase = comparePoint.Y - compareHorizon[i].Y;
                        double deltaYBase = (compareHorizon[i + 1].Z - compareHorizon[i].Z);
                        verschnittPointBase.X = comparePoint.Y;
                        verschnittPointBase.Y = (compareHorizon[i].Z) + ((deltaYBase * deltaVerschnittBase) / deltaBase);
                        //überprüfung ob der punkt genau auf dem horizont liegt, somit wird dieser dem verschntiten hinzugefügt sode
                        // ebenfaals wenn er RICHTIG nah am anderem Horizont liegt
                        if (Math.Abs(verschnittPointBase.Y - comparePoint.Z) < 0.001)
                        {
                            return "auf";
                        }
                        else
                        {
                            if (verschnittPointBase.Y < comparePoint.Z)
                            {
                                return "über";
                            }
                            else
                            {
                                return "unter";
                            }
                        }
                    }
                }
            }
            // Reached only when no segment holds the Y, for instance for a point left of the first
            // vertex or right of the last.
            return returnValue;
        }






        /// <summary>
        /// Diese Methode gibt alle Schnittpunkte zweier GeoPoint Horizontlisten zurück.
        /// </summary>
        /// <param name="firstHorizon"></param>
        /// <param name="secondHorizon"></param>
        /// <returns></returns>
        private List<namedGeopoint> getIntersections(List<namedGeopoint> firstHorizon, List<namedGeopoint> secondHorizon)
        {
            // Tests every segment of firstHorizon against every segment of secondHorizon with
            // GeoTool.GetMeetPoint and keeps each result reported as MeetPointDef.MeetAbsolute.
            // Lists with fewer than two points give no segments and an empty result. Results come
            // ordered by firstHorizon segment index, then by secondHorizon segment index.
            bool addPoint = true;
            List<namedGeopoint> intersectionList = new List<namedGeopoint>();
            GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
            GeometrieManager.GeoPoint tempGeoPoint = new GeometrieManager.GeoPoint();

            for (int i = 0; i < firstHorizon.Count - 1; i++)
            {
                GeometrieManager.GeoPoint firstPoint = new GeometrieManager.GeoPoint(firstHorizon[i].Y, firstHorizon[i].Z);
                GeometrieManager.GeoPoint secondPoint = new GeometrieManager.GeoPoint(firstHorizon[i + 1].Y, firstHorizon[i + 1].Z);

                for (int j = 0; j < secondHorizon.Count - 1; j++)
                {
                    GeometrieManager.GeoPoint firstPoint2 = new GeometrieManager.GeoPoint(secondHorizon[j].Y, secondHorizon[j].Z);
                    GeometrieManager.GeoPoint secondPoint2 = new GeometrieManager.GeoPoint(secondHorizon[j + 1].Y, secondHorizon[j + 1].Z);

                    //calculates the the intersection point and output to a list
                    if (geoTool.GetMeetPoint(firstPoint, secondPoint, firstPoint2, secondPoint2, ref tempGeoPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        addPoint = true;
                        // The name records both segment indices as "i|j", which getEllingPoints
                        // splits on '|' and parses to index back into the lists. Coordinates are
                        // rounded to three decimals. Example: segment 2 of the first list meeting
                        // segment 5 of the second gives the name "2|5".
                        namedGeopoint tempPoint = new namedGeopoint(i + "|" + j, Math.Round(tempGeoPoint.X, 3), Math.Round(tempGeoPoint.Y, 3), "");
                        // überprüft ob der zu erstellende schnittpunkt bereits in der liste ist,
                        // da ein eindeutiger Schnittpunkt immer nur an EINER Stelle der Horizontliste vorhanden sein kann
                        for (int k = 0; k < intersectionList.Count; k++)
                        {
                            // A point equal to an earlier one after rounding is dropped. When two
                            // segment pairs report the same point, only the first pair's name
                            // survives.
                            if (Math.Round(tempPoint.Y, 3) == Math.Round(intersectionList[k].Y, 3) && Math.Round(tempPoint.Z, 3) == Math.Round(intersectionList[k].Z, 3))
                            {
                                addPoint = false;
                                break;
                            }


                        }
                        if (addPoint)
                        {
                            intersectionList.Add(tempPoint);
                        }
                    }
                }
            }

            return intersectionList;
        }

        /// <summary>
        /// Diese Methode gibt den Schnittpunkt zurück, bzw. einen Punkt mit den Werten 9.99999999e+008, falls keiner existiert.
        /// </summary>
        /// <param name="firstHorizonFirstPoint"></param>
        /// <param name="firstHorizonSecondPoint"></param>
        /// <param name="secondHorizonFirstPoint"></param>
        /// <param name="secondHorizonSecondPoint"></param>
        /// <returns></returns>
        private namedGeopoint getIntersection(GeometrieManager.GeoPoint firstHorizonFirstPoint, GeometrieManager.GeoPoint firstHorizonSecondPoint, GeometrieManager.GeoPoint secondHorizonFirstPoint, GeometrieManager.GeoPoint secondHorizonSecondPoint)
        {
            // Finds a single meet of two segments passed as plain GeoPoints. The result is not
            // rounded and carries an empty name.
            GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
            GeometrieManager.GeoPoint tempGeoPoint = new GeometrieManager.GeoPoint();

            if (geoTool.GetMeetPoint(firstHorizonFirstPoint, firstHorizonSecondPoint, secondHorizonFirstPoint, secondHorizonSecondPoint, ref tempGeoPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
            {
                return new namedGeopoint("", tempGeoPoint.X, tempGeoPoint.Y, "");
            }
            else
            {
                // Without a MeetAbsolute meet, a point at 9.99999999e+008 in both coordinates is
                // returned rather than null.
                return new namedGeopoint("", 9.99999999e+008, 9.99999999e+008, "");
            }
        }


        /// <summary>
        /// Diese methode berechnet die L&auml;ngen auf beiden Seiten des &uuml;bergbenen Schittpunkts.
        /// </summary>
        /// <param name="intersectPoint"></param>
        /// <param name="horizonList"></param>
        /// <param name="lengthFirstHorizonToIntersect"></param>
        /// <param name="lengthFirstHorizonFromIntersect"></param>
        private void getLengthOnIntersectionSides(namedGeopoint intersectPoint, List<namedGeopoint> horizonList, out double lengthFirstHorizonToIntersect, out double lengthFirstHorizonFromIntersect)
        {
            // Splits the polyline length of horizonList at intersectPoint's Y into a left part and
            // a right part, summing 2D lengths from GeoTool.CoordDistance2D. Example:
            // (0,0),(3,4),(6,4) with the point (3,4). The first segment ends at the point's Y and
            // adds 5 to the left part; the second starts there and adds 0 left and 3 right, giving
            // 5 and 3.
            GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
            lengthFirstHorizonToIntersect = 0;
            lengthFirstHorizonFromIntersect = 0;

            for (int i = 0; i < (horizonList.Count - 1); i++)
            {
                if (horizonList[i].Y < intersectPoint.Y && horizonList[i + 1].Y < intersectPoint.Y)
                {
                    lengthFirstHorizonToIntersect = lengthFirstHorizonToIntersect + geoTool.CoordDistance2D(horizonList[i].Y, horizonList[i].Z, horizonList[i + 1].Y, horizonList[i + 1].Z);
                }
                else if (horizonList[i].Y <= intersectPoint.Y && horizonList[i + 1].Y >= intersectPoint.Y)
                {
                    // A segment spanning the Y is split at the point itself, with distances
                    // measured to its given coordinates. A segment touching the Y only at one end
                    // gets a zero-length part on that side.
                    lengthFirstHorizonToIntersect = lengthFirstHorizonToIntersect + geoTool.CoordDistance2D(horizonList[i].Y, horizonList[i].Z, intersectPoint.Y, intersectPoint.Z);
                    lengthFirstHorizonFromIntersect = lengthFirstHorizonFromIntersect + geoTool.CoordDistance2D(intersectPoint.Y, intersectPoint.Z, horizonList[i + 1].Y, horizonList[i + 1].Z);
                }
                else if (horizonList[i].Y > intersectPoint.Y)
                {
                    // Segments starting right of the Y count wholly on the right. A list that does
                    // not reach the Y leaves one side at zero.
                    lengthFirstHorizonFromIntersect = lengthFirstHorizonFromIntersect + geoTool.CoordDistance2D(horizonList[i].Y, horizonList[i].Z, horizonList[i + 1].Y, horizonList[i + 1].Z);
                }
            }
        }

        /// <summary>
        /// Lengthens horizonList at both ends by koelValue along the direction of its first and
        /// last segment, changing the first and last point objects in place. Lists with fewer than
        /// two points are left unchanged.
        /// </summary>
        private void setKOELValues(List<namedGeopoint> horizonList, double koelValue)
        {
            if (horizonList.Count > 1)
            {
                // al holds Y and Z of points 0 and 1, then Y and Z of the last two points. With
                // exactly two points, both groups describe the same segment.
                System.Collections.ArrayList al = new System.Collections.ArrayList();
                al.Add(horizonList[0].Y);
                al.Add(horizonList[0].Z);
                al.Add(horizonList[1].Y);
                al.Add(horizonList[1].Z);
                al.Add(horizonList[horizonList.Count - 2].Y);
                al.Add(horizonList[horizonList.Count - 2].Z);
                al.Add(horizonList[horizonList.Count - 1].Y);
                al.Add(horizonList[horizonList.Count - 1].Z);

                if (horizonList.Count > 1)
                {
                    // Two passes: i = 0 for the first segment and i = 4 for the last, each reading
                    // one group of four values.
                    for (int i = 0; i < (al.Count); i += 4)
                    {
                        double Dy = (double)al[(i + 1)] - (double)al[(i + 3)];
                        double Dx = (double)al[(i)] - (double)al[(i + 2)];
                        double rawValue = Dy / Dx;
                        // The degree conversion and its inverse cancel, so alpha is Atan(Dy/Dx) in
                        // radians, between -90 and 90 degrees. Its cosine is therefore not
                        // negative, and for a finite slope the first point moves toward smaller Y
                        // and the last toward larger Y. If both points share a Y, the slope is
                        // infinite and the shift is almost purely along Z.
                        double alpha = ((double)((Math.Atan((double)rawValue) * 180) / Math.PI) * (Math.PI)) / 180;
                        double aKos = (double)Math.Cos((double)alpha);
                        double aSin = (double)Math.Sin((double)alpha);
                        double aKosValue = (double)aKos * koelValue;
                        double aSinValue = (double)aSin * koelValue;
                        // Example: first segment (0,0)-(2,1) and koelValue 2 give slope 0.5, alpha
                        // about 26.57 degrees, cos 0.894 and sin 0.447. The first point moves to
                        // (-1.789, -0.894), which is still on the line through the segment.
                        if (i == 0)
                        {
                            horizonList[0].Y = horizonList[0].Y - aKosValue;
                            horizonList[0].Z = horizonList[0].Z - aSinValue;
                        }
                        else
                        {
                            // The last point moves forward along the line of its segment by the
                            // same distance.
                            horizonList[horizonList.Count - 1].Y = horizonList[horizonList.Count - 1].Y + aKosValue;
                            horizonList[horizonList.Count - 1].Z = horizonList[horizonList.Count - 1].Z + aSinValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies rows into a new DataTable: from the named table of ds when selectTable is null,
        /// otherwise from selectTable. selectString is a DataTable.Select filter and sortString its
        /// sort order, and rows are copied in that order.
        /// </summary>
        public DataTable createFilteredSortedDataTable(string selectTableName, string selectString, string sortString, string tableName, DataTable selectTable)
        {
            DataTable selectedTable = new DataTable();

            if (selectTable == null)
            {
                // A missing DataSet or table name gives a new table with no columns and no rows.
                if (ds == null || !ds.Tables.Contains(selectTableName))
                    return selectedTable;

                DataRow[] dr = ds.Tables[selectTableName].Select(selectString, sortString);
                if (tableName != "")
                    selectedTable.TableName = tableName;
                for (int i = 0; i < ds.Tables[selectTableName].Columns.Count; i++)
                {
                    // Only column names and types are carried over, so the copy has none of the
                    // source's keys, constraints or column expressions.
                    selectedTable.Columns.Add(ds.Tables[selectTableName].Columns[i].ColumnName, ds.Tables[selectTableName].Columns[i].DataType);
                }
                foreach (DataRow row in dr)
                {
                    // ItemArray yields the row's values, which become a new row of the copy; the
                    // source rows stay in their table.
                    selectedTable.Rows.Add(row.ItemArray);
                }
            }
            else
            {
                // With a given table, the tableName argument is not applied and the copy keeps the
                // default name.
                DataRow[] dr = selectTable.Select(selectString, sortString);
                for (int i = 0; i < selectTable.Columns.Count; i++)
                {
                    selectedTable.Columns.Add(selectTable.Columns[i].ColumnName, selectTable.Columns[i].DataType);
                }
                foreach (DataRow row in dr)
                {
                    selectedTable.Rows.Add(row.ItemArray);
                }
            }
            return selectedTable;
        }

        public void extendKOELHorizons(List<namedGeopoint> HO, List<namedGeopoint> HU, List<namedGeopoint> HL, List<namedGeopoint> HR)
        {

            // Selects the rows of KOELListe whose Achse equals actualAxisID, with single quotes
            // doubled for the filter syntax, and parses the KOEL column of the first row. Periods
            // are turned into commas before double.Parse, which uses the current culture. With no
            // matching row, Rows[0] throws.
            double koelValue = double.Parse(createFilteredSortedDataTable(
                "KOELListe", "Achse='" + (actualAxisID ?? "").Replace("'", "''") + "'", "",
                "", null).Rows[0]["KOEL"].ToString().Replace(".", ","));


            // The same koelValue extends all four lists in place, each one handled on its own.
            setKOELValues(HO, koelValue);
            setKOELValues(HU, koelValue);
            setKOELValues(HL, koelValue);
            setKOELValues(HR, koelValue);
        }

        /// <summary>
        /// Creates the max extension horizon on both sides of the cut
        /// </summary>
        /// <param name="HO"></param>
        /// <param name="HU"></param>
        /// <param name="HL"></param>
        /// <param name="HR"></param>
        /// <returns></returns>
        public List<namedGeopoint> getEllingPoints(List<namedGeopoint> HO, List<namedGeopoint> HU, List<namedGeopoint> HL, List<namedGeopoint> HR,
            bool isAbsoluteLeft, bool isAbsoluteRight, bool isSameLeftRightHorizon, ref List<namedGeopoint> totalIntersectionList)
        {
            // Builds a closed outline from four lists. Crossings of HR and HL with HO and with HU
            // set four flags. From these flags, localObst is assembled from HL, HO and HR around
            // their crossings with HO, and herz from HL, HU and HR around their crossings with HU.
            // The crossings of localObst with herz go out through totalIntersectionList. The
            // outline runs from the first crossing along localObst, then back stretch by stretch
            // to the first crossing again.
            bool leftIntersection = false; //beide seiten keine Ausbruch nur auf einer
            bool yLineIntersect = false;
            bool rightIntersection = false;
            bool yxLineIntersect = false;
            // Counts the herz vertices that decided a stretch during the backward walk; it is
            // reset for each stretch.
            int points = 0;
            List<namedGeopoint> FINALList = new List<namedGeopoint>();

            List<namedGeopoint> FKOzuFKL = new List<namedGeopoint>(); //FackKanteOben zuFackKanteLnks
            List<namedGeopoint> FKLzuHO = new List<namedGeopoint>();
            List<namedGeopoint> FKOzuFKR = new List<namedGeopoint>();
            List<namedGeopoint> FKRzuHO = new List<namedGeopoint>();

            // The chain assembled around HO; herz below is the chain around HU, and ffs holds the
            // crossings between the two.
            List<namedGeopoint> localObst = new List<namedGeopoint>();

            List<namedGeopoint> herz = new List<namedGeopoint>();

            List<namedGeopoint> ffs = new List<namedGeopoint>();

            //1.schnitt FackKanteRechts aU GW
            if (HR != null)
            {
                if (HR.Count > 0)
                {
                    // Crossings of HR with HO and with HU, both named with HR's segment index
                    // first. With isAbsoluteRight, any HR–HO crossing sets rightIntersection and
                    // no other right-side flag is set.
                    FKRzuHO = getIntersections(HR, HO); FKOzuFKR = getIntersections(HR, HU); if (isAbsoluteRight) { if (FKRzuHO.Count > 0) { rightIntersection = true; } }
                    else
                    {
                        // FR and GW pick which crossing to compare: the first by default, the last
                        // when isSameLeftRightHorizon. The left side below uses the opposite
                        // choice.
                        int FR = 0; int GW = 0;
                        if (isSameLeftRightHorizon)
                        {
                            FR = FKRzuHO.Count - 1;
                            GW = FKOzuFKR.Count - 1;
                        }
                        // When HR meets both lists, an HO crossing left of the HU crossing sets
                        // rightIntersection, and one lying right of it sets yxLineIntersect. Equal
                        // Y is decided by the HR segment named in the crossing: rising Z there
                        // sets yxLineIntersect, otherwise rightIntersection. Example: HO crossing
                        // at Y 4 and HU crossing at Y 6 set rightIntersection.
                        if (FKRzuHO.Count > 0 && FKOzuFKR.Count > 0) { if (FKRzuHO[FR].Y < FKOzuFKR[GW].Y) { rightIntersection = true; } else if (FKRzuHO[FR].Y == FKOzuFKR[GW].Y) { string[] str = FKRzuHO[FR].Punktname.Split('|'); if (HR[int.Parse(str[0].ToString())].Z < HR[(int.Parse(str[0].ToString()) + 1)].Z) { yxLineIntersect = true; } else { rightIntersection = true; } } else { yxLineIntersect = true; } }
                        else
                        {
                            // If HR meets only HO, rightIntersection needs HR's first point above
                            // that crossing. If it meets only HU, yxLineIntersect needs HR's first
                            // point below it. No flag is set when HR meets neither list.
                            if (FKRzuHO.Count > 0 && FKOzuFKR.Count == 0 && HR[0].Z > FKRzuHO[FR].Z) { rightIntersection = true; }
                            else if (FKRzuHO.Count == 0) { if (FKOzuFKR.Count > 0) { if (HR[0].Z < FKOzuFKR[GW].Z) { yxLineIntersect = true; } } }
                        }
                    }
                }
            }//aussen Schnitt rechts

            //1.schnitt FackKanteLinks aU GW
            if (HL != null && HL.Count > 0)
            {
                // The left side mirrors the right, using HL.
                FKLzuHO = getIntersections(HL, HO);// oben
                FKOzuFKL = getIntersections(HL, HU);
                if (isAbsoluteLeft) { if (FKLzuHO.Count > 0) { leftIntersection = true; } }
                else
                {
                    // Here the last crossing is compared by default, and the first when
                    // isSameLeftRightHorizon.
                    int FL = FKLzuHO.Count - 1; int GW = FKOzuFKL.Count - 1;
                    if (isSameLeftRightHorizon) { FL = 0; GW = 0; }
                    // An HO crossing right of the HU crossing sets leftIntersection, and one left
                    // of it sets yLineIntersect. On equal Y, a rising HL segment sets
                    // leftIntersection, otherwise yLineIntersect.
                    if (FKLzuHO.Count > 0 && FKOzuFKL.Count > 0) { if (FKLzuHO[FL].Y > FKOzuFKL[GW].Y) { leftIntersection = true; } else if (FKLzuHO[FL].Y == FKOzuFKL[GW].Y) { string[] str = FKLzuHO[FL].Punktname.Split('|'); if (HL[int.Parse(str[0].ToString())].Z < HL[(int.Parse(str[0].ToString()) + 1)].Z) { leftIntersection = true; } else { yLineIntersect = true; } } else { yLineIntersect = true; } }
                    else
                    {
                        // If HL meets only HO, leftIntersection needs HL's first point below the
                        // crossing. If it meets only HU, yLineIntersect needs HL's first point
                        // above it.
                        if (FKLzuHO.Count > 0 && FKOzuFKL.Count == 0 && HL[0].Z < FKLzuHO[FL].Z) { leftIntersection = true; }
                        else if (FKLzuHO.Count == 0) { if (FKOzuFKL.Count > 0) { if (HL[0].Z > FKOzuFKL[GW].Z) { yLineIntersect = true; } } }
                    }
                }//ausbruch
            }//aussen Schnitt links


            // localObst for the same-horizon, non-absolute case. The left crossing is FKLzuHO's
            // first and the right crossing FKRzuHO's last, the same ones the flag tests compared.
            if (isSameLeftRightHorizon && !isAbsoluteLeft && !isAbsoluteRight)
            {
                if (leftIntersection == true)
                {
                    for (int i = 0; i < HL.Count; i++)
                    {
                        // HL vertices left of the left crossing start the chain.
                        if (HL[i].Y < FKLzuHO[0].Y) { localObst.Add(HL[i]); }
                    }

                    localObst.Add(FKLzuHO[0]);           //zwischen schnittpunkt Bergseite folgen punkte
                    // Then come HO vertices strictly between the two crossings, or every HO vertex
                    // right of the left crossing when no right crossing is set.
                    for (int i = 0; i < HO.Count; i++)
                    {

                        // The two tests on rightIntersection exclude each other, so each HO vertex
                        // is added at most once.
                        if (rightIntersection)
                        {
                            if ((HO[i].Y > FKLzuHO[0].Y) && (HO[i].Y < FKRzuHO[FKRzuHO.Count - 1].Y))
                            {
                                localObst.Add(HO[i]);
                                // zeichne bergseite links bis rechter schnittpunkt
                            }
                        }
                        if (!rightIntersection)
                        {
                            if ((HO[i].Y > FKLzuHO[0].Y))
                            {
                                localObst.Add(HO[i]);
                                // zeichne bergseite links bis ende der DGM daten
                            }
                        }

                    }

                    // The right crossing and HR's vertices right of it finish the chain.
                    if (rightIntersection == true)
                    {
                        localObst.Add(FKRzuHO[FKRzuHO.Count - 1]);

                        if (!isAbsoluteRight)
                        {
                            for (int i = 0; i < HR.Count; i++)
                            {
                                if (HR[i].Y > FKRzuHO[FKRzuHO.Count - 1].Y)
                                {

                                    localObst.Add(HR[i]);
                                    //Zeichnen der Punkte der HAngsicherungsseite nach schnitt ABHAENGIG
                                } //hangsicherungsseite kommt
                            }
                        }
                        else { localObst.Add(HR[1]); }
                        //bergseite

                    }
                }
                else if (leftIntersection == false)
                {
                    // Without a left crossing, the chain starts at HO's first vertex and runs up
                    // to the right crossing, or through all of HO when there is none.
                    for (int i = 0; i < HO.Count; i++)
                    {

                        if (rightIntersection)
                        {
                            if ((HO[i].Y < FKRzuHO[FKRzuHO.Count - 1].Y))
                            {
                                localObst.Add(HO[i]);
                                // zeichne bergseite links bis rechter schnittpunkt
                            }
                        }
                        if (!rightIntersection)
                        {
                            localObst.Add(HO[i]);
                            // zeichne bergseite links bis ende der DGM daten
                        }
                    }

                    if (rightIntersection == true)
                    {
                        localObst.Add(FKRzuHO[FKRzuHO.Count - 1]);

                        if (!isAbsoluteRight)
                        {
                            for (int i = 0; i < HR.Count; i++)
                            {
                                if (HR[i].Y > FKRzuHO[FKRzuHO.Count - 1].Y)
                                {

                                    localObst.Add(HR[i]);
                                    //Zeichnen der Punkte der HAngsicherungsseite nach schnitt ABHAENGIG
                                } //hangsicherungsseite kommt
                            }
                        }
                        else { localObst.Add(HR[1]); }
                        //bergseite

                    }
                }

            } //ABSOLUTELEFT RIGHT 2 horizonts not same absolut
            else
            {
                // Other cases use FKLzuHO's last and FKRzuHO's first crossing, again the ones the
                // flag tests compared.
                if (leftIntersection == true)
                {
                    // With isAbsoluteLeft, only HL[1] precedes the left crossing; otherwise every
                    // HL vertex left of it does.
                    if (!isAbsoluteLeft)
                    {
                        for (int i = 0; i < HL.Count; i++)
                        {
                            if (HL[i].Y < FKLzuHO[FKLzuHO.Count - 1].Y) { localObst.Add(HL[i]); }
                        }
                        //Punkte vor dem Fackkante aufnehmen
                    }
                    else { localObst.Add(HL[1]); }

                    // The left crossing, followed by HO vertices strictly right of it and, when
                    // there is a right crossing, strictly left of that one.
                    localObst.Add(FKLzuHO[FKLzuHO.Count - 1]);           //zwischen schnittpunkt Bergseite folgen punkte
                    for (int i = 0; i < HO.Count; i++)
                    {

                        if (rightIntersection)
                        {
                            if ((HO[i].Y > FKLzuHO[FKLzuHO.Count - 1].Y) && (HO[i].Y < FKRzuHO[0].Y))
                            {
                                localObst.Add(HO[i]);
                                // zeichne bergseite links bis rechter schnittpunkt
                            }
                        }
                        if (!rightIntersection)
                        {
                            if ((HO[i].Y > FKLzuHO[FKLzuHO.Count - 1].Y))
                            {
                                localObst.Add(HO[i]);
                                // zeichne bergseite links bis ende der DGM daten
                            }
                        }

                    }

                    // The right crossing, then HR's vertices right of it, or only HR[1] when
                    // isAbsoluteRight.
                    if (rightIntersection == true)
                    {
                        localObst.Add(FKRzuHO[0]);

                        if (!isAbsoluteRight)
                        {
                            for (int i = 0; i < HR.Count; i++)
                            {
                                if (HR[i].Y > FKRzuHO[0].Y)
                                {

                                    localObst.Add(HR[i]);
                                    //Zeichnen der Punkte der HAngsicherungsseite nach schnitt ABHAENGIG
                                } //hangsicherungsseite kommt
                            }
                        }
                        else { localObst.Add(HR[1]); }
                        //bergseite

                    }
                }
                else if (leftIntersection == false)
                {
                    // Without a left crossing, the chain starts at HO's first vertex.
                    for (int i = 0; i < HO.Count; i++)
                    {

                        if (rightIntersection)
                        {
                            if ((HO[i].Y < FKRzuHO[0].Y))
                            {
                                localObst.Add(HO[i]);
                                // zeichne bergseite links bis rechter schnittpunkt
                            }
                        }
                        if (!rightIntersection)
                        {
                            localObst.Add(HO[i]);
                            // zeichne bergseite links bis ende der DGM daten
                        }
                    }

                    if (rightIntersection == true)
                    {
                        localObst.Add(FKRzuHO[0]);

                        if (!isAbsoluteRight)
                        {
                            for (int i = 0; i < HR.Count; i++)
                            {
                                if (HR[i].Y > FKRzuHO[0].Y)
                                {

                                    localObst.Add(HR[i]);
                                    //Zeichnen der Punkte der HAngsicherungsseite nach schnitt ABHAENGIG
                                } //hangsicherungsseite kommt
                            }
                        }
                        else { localObst.Add(HR[1]); }
                        //bergseite

                    }
                }
            }


            // herz is assembled the same way from HL, HU and HR around their crossings with HU,
            // governed by yLineIntersect on the left and yxLineIntersect on the right. Each case
            // uses the same first/last crossing choice as localObst, and no case adds single
            // points the way the absolute cases do for localObst.
            if (isSameLeftRightHorizon && !isAbsoluteLeft && !isAbsoluteRight)
            {
                if (yLineIntersect == true)  //y-Line Nach Oben Verschnitt
                {

                    for (int i = 0; i < HL.Count; i++)
                    {
                        // HL vertices left of the lower-left crossing are kept.
                        if (HL[i].Y < FKOzuFKL[0].Y)
                        {
                            herz.Add(HL[i]);
                        } //linie oben Sicherungsseite Punkte aufnehmen ABHAENGIG
                        else if (HL[i].Y == FKOzuFKL[0].Y)
                        {
                            // An HL vertex at exactly the crossing's Y is kept if it is HL's
                            // first. It is dropped if the previous vertex lies above the crossing
                            // and this one below, and kept otherwise.
                            if (i == 0) { herz.Add(HL[i]); }
                            else if (((HL[i - 1].Z > FKOzuFKL[0].Z) && (HL[i].Z < FKOzuFKL[0].Z)) || ((HL[i - 1].Z > FKOzuFKL[0].Z) && (HL[i].Z < FKOzuFKL[0].Z)))
                            { }
                            else { herz.Add(HL[i]); }
                        }
                    }
                    // The crossing itself, then HU vertices right of it, up to the right-side
                    // crossing when yxLineIntersect is set.
                    herz.Add(FKOzuFKL[0]);           //unterer schnittpunkt 

                    for (int i = 0; i < HU.Count; i++)
                    {
                        if (yxLineIntersect)
                        {
                            if ((HU[i].Y > FKOzuFKL[0].Y) && (HU[i].Y < FKOzuFKR[FKOzuFKR.Count - 1].Y))
                            {
                                herz.Add(HU[i]);
                                // zeichne liniefingerbereichsseite links bis rechter schnittpunkt
                            }
                        }
                        if (!yxLineIntersect)
                        {
                            if ((HU[i].Y > FKOzuFKL[0].Y))
                            {
                                herz.Add(HU[i]);
                                // zeichne bergseite links bis ende der DGM daten
                            }
                        }
                    }


                    // The right-side crossing, then HR vertices right of it.
                    if (yxLineIntersect == true)
                    {
                        herz.Add(FKOzuFKR[FKOzuFKR.Count - 1]);
                        for (int i = 0; i < HR.Count; i++)
                        {
                            if (HR[i].Y > FKOzuFKR[FKOzuFKR.Count - 1].Y)
                            {
                                herz.Add(HR[i]);

                            } //Punkte der HAngsicherung nach dem Schnitt
                            else if (HR[i].Y == FKOzuFKR[FKOzuFKR.Count - 1].Y) //teilpunkt aufnhemen ABHAENGIG
                            {
                                // An HR vertex at exactly the crossing's Y is kept if it is HR's
                                // last. It is dropped if it lies below the crossing and the next
                                // vertex above, and kept otherwise.
                                if (i == HR.Count - 1) { herz.Add(HR[i]); }
                                else if (i < HR.Count - 1 && HR[i].Z < FKOzuFKR[FKOzuFKR.Count - 1].Z && HR[i + 1].Z > FKOzuFKR[FKOzuFKR.Count - 1].Z)
                                { }
                                else if (i < HR.Count - 1 && HR[i].Z < FKOzuFKR[FKOzuFKR.Count - 1].Z && HR[i + 1].Z > FKOzuFKR[FKOzuFKR.Count - 1].Z)
                                { }
                                else { herz.Add(HR[i]); }
                            }
                        }
                    }
                } //line oben
                else if (yLineIntersect == false)  //y-Line Top Verschnitt kommt nicht zum schnitt
                {
                    // Without yLineIntersect, herz starts at HU's first vertex and takes no HL
                    // vertex.
                    for (int i = 0; i < HU.Count; i++)
                    {
                        if (yxLineIntersect)
                        {
                            if ((HU[i].Y < FKOzuFKR[FKOzuFKR.Count - 1].Y))
                            {
                                herz.Add(HU[i]);
                                // zeichne liniefingerbereichsseite links bis rechter schnittpunkt
                            }
                        }
                        if (!yxLineIntersect)
                        {
                            herz.Add(HU[i]);
                            // zeichne bergseite links bis ende der DGM daten
                        }
                    }


                    if (yxLineIntersect == true)
                    {
                        herz.Add(FKOzuFKR[FKOzuFKR.Count - 1]);
                        for (int i = 0; i < HR.Count; i++)
                        {
                            if (HR[i].Y > FKOzuFKR[FKOzuFKR.Count - 1].Y)
                            {
                                herz.Add(HR[i]);

                            } //Punkte der HAngsicherung nach dem Schnitt
                            else if (HR[i].Y == FKOzuFKR[FKOzuFKR.Count - 1].Y) //teilpunkt aufnhemen ABHAENGIG
                            {
                                if (i == HR.Count - 1) { herz.Add(HR[i]); }
                                else if (i < HR.Count - 1 && HR[i].Z < FKOzuFKR[FKOzuFKR.Count - 1].Z && HR[i + 1].Z > FKOzuFKR[FKOzuFKR.Count - 1].Z)
                                { }
                                else if (i < HR.Count - 1 && HR[i].Z < FKOzuFKR[FKOzuFKR.Count - 1].Z && HR[i + 1].Z > FKOzuFKR[FKOzuFKR.Count - 1].Z)
                                { }
                                else { herz.Add(HR[i]); }
                            }
                        }
                    }
                }//else line oben
            } //TWO HORIZONTS AND NOT ABSOLUTELEFT AND RIGH
            else
            {
                // Same steps, using FKOzuFKL's last and FKOzuFKR's first crossing.
                if (yLineIntersect == true)  //y-Line Nach Oben Verschnitt
                {

                    for (int i = 0; i < HL.Count; i++)
                    {
                        if (HL[i].Y < FKOzuFKL[FKOzuFKL.Count - 1].Y)
                        {
                            herz.Add(HL[i]);
                        } //linie oben Sicherungsseite Punkte aufnehmen ABHAENGIG
                        else if (HL[i].Y == FKOzuFKL[FKOzuFKL.Count - 1].Y)
                        { if (i == 0) { herz.Add(HL[i]); } else if ((HL[i - 1].Z > FKOzuFKL[FKOzuFKL.Count - 1].Z) && (HL[i].Z < FKOzuFKL[FKOzuFKL.Count - 1].Z) || (HL[i - 1].Z > FKOzuFKL[FKOzuFKL.Count - 1].Z) && (HL[i].Z < FKOzuFKL[FKOzuFKL.Count - 1].Z)) { } else { herz.Add(HL[i]); } }
                    }
                    herz.Add(FKOzuFKL[FKOzuFKL.Count - 1]);           //unterer schnittpunkt 

                    for (int i = 0; i < HU.Count; i++)
                    {
                        if (yxLineIntersect)
                        {
                            if ((HU[i].Y > FKOzuFKL[FKOzuFKL.Count - 1].Y) && (HU[i].Y < FKOzuFKR[0].Y))
                            {
                                herz.Add(HU[i]);
                                // zeichne liniefingerbereichsseite links bis rechter schnittpunkt
                            }
                        }
                        if (!yxLineIntersect)
                        {
                            if ((HU[i].Y > FKOzuFKL[FKOzuFKL.Count - 1].Y))
                            {
                                herz.Add(HU[i]);
                                // zeichne bergseite links bis ende der DGM daten
                            }
                        }
                    }


                    if (yxLineIntersect == true)
                    {
                        herz.Add(FKOzuFKR[0]);
                        for (int i = 0; i < HR.Count; i++)
                        {
                            if (HR[i].Y > FKOzuFKR[0].Y)
                            {
                                herz.Add(HR[i]);

                            } //Punkte der HAngsicherung nach dem Schnitt
                            else if (HR[i].Y == FKOzuFKR[0].Y) //teilpunkt aufnhemen ABHAENGIG
                            {
                                if (i == HR.Count - 1) { herz.Add(HR[i]); }
                                else if (i < HR.Count - 1 && HR[i].Z < FKOzuFKR[0].Z && HR[i + 1].Z > FKOzuFKR[0].Z)
                                { }
                                else if (i < HR.Count - 1 && HR[i].Z < FKOzuFKR[0].Z && HR[i + 1].Z > FKOzuFKR[0].Z)
                                { }
                                else { herz.Add(HR[i]); }
                            }
                        }
                    }
                } //line oben
                else if (yLineIntersect == false)  //y-Line Top Verschnitt kommt nicht zum schnitt
                {
                    for (int i = 0; i < HU.Count; i++)
                    {
                        if (yxLineIntersect)
                        {
                            if ((HU[i].Y < FKOzuFKR[0].Y))
                            {
                                herz.Add(HU[i]);
                                // zeichne liniefingerbereichsseite links bis rechter schnittpunkt
                            }
                        }
                        if (!yxLineIntersect)
                        {

                            herz.Add(HU[i]);
                            // zeichne bergseite links bis ende der DGM daten
                        }
                    }


                    if (yxLineIntersect == true)
                    {
                        herz.Add(FKOzuFKR[0]);
                        for (int i = 0; i < HR.Count; i++)
                        {
                            if (HR[i].Y > FKOzuFKR[0].Y)
                            {
                                herz.Add(HR[i]);

                            } //Punkte der HAngsicherung nach dem Schnitt
                            else if (HR[i].Y == FKOzuFKR[0].Y) //teilpunkt aufnhemen ABHAENGIG
                            {
                                if (i == HR.Count - 1) { herz.Add(HR[i]); }
                                else if (i < HR.Count - 1 && HR[i].Z < FKOzuFKR[0].Z && HR[i + 1].Z > FKOzuFKR[0].Z)
                                { }
                                else if (i < HR.Count - 1 && HR[i].Z < FKOzuFKR[0].Z && HR[i + 1].Z > FKOzuFKR[0].Z)
                                { }
                                else { herz.Add(HR[i]); }
                            }
                        }
                    }
                }//else line oben
            }//ELSE IF NOTSAME ABSOLUT


            // Crossings of the two chains, named "a|b" with a the localObst segment index and b
            // the herz segment index, ordered by a.
            ffs = getIntersections(localObst, herz);

            // totalIntersectionList receives the ffs list itself, not a copy.
            totalIntersectionList = ffs; //Die Liste mit den Schnittpunkten zurückgeben

            // Without a crossing there is no outline: the empty list is returned, and
            // totalIntersectionList is empty as well.
            if (ffs.Count == 0) { FINALList.Clear(); return FINALList; }

            // The ring opens at the first crossing, which is added again at the end to close it.
            FINALList.Add(ffs[0]);

            // Forward run: localObst vertices whose Y lies from the first to the last crossing's
            // Y, inclusive, in list order. Both branches apply the same filter.
            if (isAbsoluteLeft | isAbsoluteRight)
            {
                for (int i = 0; i < localObst.Count; i++)
                {
                    if (localObst[i].Y >= ffs[0].Y)
                    {
                        if (localObst[i].Y <= ffs[ffs.Count - 1].Y)
                        {
                            FINALList.Add(localObst[i]);
                        }
                    }
                }
            }//ende isAbsoluetLeft
            else
            {
                for (int i = 0; i < localObst.Count; i++)
                {

                    if (localObst[i].Y >= ffs[0].Y)
                    {
                        if (localObst[i].Y <= ffs[ffs.Count - 1].Y)
                        { FINALList.Add(localObst[i]); }
                    }
                }
            }

            // verschnitt holds the side of the vertex that decides the current stretch; pointPoint
            // is the index of a herz vertex used to settle an "auf" result.
            string verschnitt = "";
            bool isIntersect = false;
            int pointPoint = -1;
            // Backward run: for each crossing from the last down to the second, the crossing is
            // added, then the vertices of the stretch back to the previous crossing, taken from
            // the chain that lies lower there.
            for (int i = ffs.Count - 1; i > 0; i--)
            {
                FINALList.Add(ffs[i]);
                points = 0;
                // Both names are split into their localObst and herz segment indices.
                string[] strListOne = ffs[i].Punktname.Split('|');
                string[] strListTwo = ffs[i - 1].Punktname.Split('|');
                for (int j = herz.Count - 1; j > -1; j--)
                {
                    // A herz vertex lies in the stretch when its index is above the earlier
                    // crossing's herz index and at most the later one's. Example: crossings "2|3"
                    // and "5|7" enclose herz vertices 4 to 7 and localObst vertices 3 to 5.
                    // Searching from the highest index, the first such vertex decides the stretch.
                    if (j <= int.Parse(strListOne[1].ToString()) && j > int.Parse(strListTwo[1].ToString()))
                    {

                        // Vertices with an empty name are passed over and cannot decide the
                        // stretch.
                        if (herz[j].Punktname != "")
                        {

                            verschnitt = isPointOverHorizon(herz[j], localObst);

                            // A deciding vertex lying on localObst does not show which chain is
                            // lower. Another herz vertex of lower index, with Y above the earlier
                            // crossing's and below the later one's, is tested instead.
                            if (verschnitt == "auf")
                            {
                                isIntersect = false;
                                for (int f = j - 1; f > -1; f--)
                                {
                                    if (herz[f].Y > ffs[i - 1].Y && herz[f].Y < ffs[i].Y)
                                    {
                                        isIntersect = true;
                                        pointPoint = f;
                                        break;
                                    }
                                }

                                // Above localObst means herz is higher in this stretch; any other
                                // answer is taken as herz being lower.
                                if (isIntersect)
                                {
                                    if (isPointOverHorizon(herz[pointPoint], localObst) == "über")
                                    {
                                        verschnitt = "über";
                                    }
                                    else { verschnitt = "unter"; }
                                }
                                else
                                {
                                    // Failing that, the highest-index localObst vertex strictly
                                    // between the two crossings is tested against herz, with the
                                    // answer inverted. If there is none, verschnitt stays "auf"
                                    // and localObst is used.
                                    for (int h = localObst.Count - 1; h > -1; h--)
                                    {
                                        if (localObst[h].Y > ffs[i - 1].Y && localObst[h].Y < ffs[i].Y)
                                        {
                                            if (isPointOverHorizon(localObst[h], herz) == "über") { verschnitt = "unter"; break; }
                                            else
                                            {
                                                verschnitt = "über";
                                                break;
                                            }
                                        }
                                    }
                                }

                            }
                            // Counts the deciding vertex, so the fallback after the loop is
                            // skipped for this stretch.
                            points++;
                            // If herz lies below localObst here, herz vertices of the stretch are
                            // added from the deciding index downward, so the ring runs backward.
                            // The walk stops once an out-of-range vertex lies at or left of the
                            // earlier crossing.
                            if (verschnitt == "unter")
                            {
                                for (int h = j; h > -1; h--)
                                {
                                    if (h <= int.Parse(strListOne[1].ToString()) && (h > int.Parse(strListTwo[1].ToString())))
                                    {
                                        FINALList.Add(herz[h]);
                                        continue;
                                    }
                                    else if (herz[h].Y <= ffs[(i - 1)].Y) { break; }
                                }
                                break;
                            }
                            else
                            {

                                // Otherwise, including "" or an unresolved "auf", localObst
                                // vertices of the stretch are added in descending index order.
                                // Only one vertex decides each stretch, hence the break.
                                for (int kk = localObst.Count - 1; kk > -1; kk--)
                                {
                                    if (kk <= int.Parse(strListOne[0].ToString()) && (kk > int.Parse(strListTwo[0].ToString())))
                                    {
                                        FINALList.Add(localObst[kk]);
                                        continue;
                                    }
                                    else if (localObst[kk].Y <= ffs[(i - 1)].Y) { break; }
                                }
                                break;
                            }
                        }
                    }
                }
                // No named herz vertex lies in the stretch: only those localObst vertices of the
                // stretch that lie below herz are added.
                if (points == 0)
                {
                    for (int j = localObst.Count - 1; j > -1; j--)
                    {
                        if (j <= int.Parse(strListOne[0].ToString()) && (j > int.Parse(strListTwo[0].ToString())))
                        {
                            if (isPointOverHorizon(localObst[j], herz) == "unter")
                            {
                                FINALList.Add(localObst[j]);
                            }
                        }
                    }
                }
            }
            // Repeating the first crossing closes the ring. With a single crossing, the ring is
            // that crossing, any localObst vertex at its exact Y, and the crossing again.
            FINALList.Add(ffs[0]);
            return FINALList;
        }
    }
}
