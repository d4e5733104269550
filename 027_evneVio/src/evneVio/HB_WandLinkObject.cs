/*
 * Represents a junction point where several wall link segments meet. It draws a marker at that
 * point and stores the point with its segment list through the caldero serialization callback. The
 * list can be searched by wall GUID, or by wall GUID together with wall side.
 * ChangeOverlappingOrder picks exactly two segments that meet at matching 90°, 180° or 270°
 * angles. It turns their requested length types into SetWallLength calls on the two walls; when
 * both requests are normal, it decides which wall extends and which shortens by intersecting the
 * wall axes and their thickness offsets. Both components are recalculated at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace evneVio
{
    public class HB_WandLinkObject : caldero.SerializationInterface, lorlaZa.garvotor_interface_drawable
    {
        private GeometrieManager.GeoPoint linkPoint = new GeometrieManager.GeoPoint();
        /// <summary>
        /// Segments meeting at linkPoint; ChangeOverlappingOrder needs exactly two of them to be
        /// selectable.
        /// </summary>
        private List<HB_WandLinkSegment> linkSegmentList = new List<HB_WandLinkSegment>();

        public HB_WandLinkObject()
        { }

        public GeometrieManager.GeoPoint _LinkPoint
        {
            get { return linkPoint; }
            set { linkPoint = value; }
        }

        public List<HB_WandLinkSegment> _LinkSegmentList
        {
            get { return linkSegmentList; }
            set { linkSegmentList = value; }
        }

        #region SerializationInterface Members

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The point is read or written as a nullable object, so a null point can be restored;
            // the segment list is handled as a generic object list.
            linkPoint = cb.AddObjectNullable<GeometrieManager.GeoPoint>(linkPoint);

            cb.AddGenericObjectList(linkSegmentList);
        }

        #endregion // SerializationInterface Members

        #region garvotor_interface_drawable Members

        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            // Always draws the temporary marker variant.
            return this.drawMe(GL, true);
        }

        /// <summary>
        /// Everything is placed in one display group for this object. With isTemp true, a magenta
        /// marker is drawn: two points of size 0.5 and 0.4 and four short strokes along the axes,
        /// each reaching from 0.20 to 0.25 away from the centre. For a point at (1, 2), the left
        /// stroke runs from (0.75, 2) to (0.80, 2). With isTemp false, only a tiny transparent
        /// point is added, so the group still holds one element.
        /// </summary>
        public bool drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {
            lorlaZa.displayObjectGroup group = GL.StartGroup(this);
            GL.AddAdaptiveModesOff();
            GL.AddLineWidth(HB_Options._LineWidth);
            GL.AddBorderFillModes(true, false);
            if (isTemp == true)
            {
                GL.AddColorDef(System.Drawing.Color.Magenta);

                double kleineKreuzgröße = 0.20;
                double grosseKreuzgröße = 0.25;
                GL.AddPoint2D(linkPoint, grosseKreuzgröße * 2, HB_Options._LineWidth);
                GL.AddPoint2D(linkPoint, kleineKreuzgröße * 2, HB_Options._LineWidth);

                lorlaZa.displayObjectLine3D horizontal1 = GL.AddLine2D(linkPoint.X - grosseKreuzgröße, linkPoint.Y, linkPoint.X - kleineKreuzgröße, linkPoint.Y);
                lorlaZa.displayObjectLine3D horizontal2 = GL.AddLine2D(linkPoint.X + grosseKreuzgröße, linkPoint.Y, linkPoint.X + kleineKreuzgröße, linkPoint.Y);

                lorlaZa.displayObjectLine3D vertical1 = GL.AddLine2D(linkPoint.X, linkPoint.Y - grosseKreuzgröße, linkPoint.X, linkPoint.Y - kleineKreuzgröße);
                lorlaZa.displayObjectLine3D vertical2 = GL.AddLine2D(linkPoint.X, linkPoint.Y + grosseKreuzgröße, linkPoint.X, linkPoint.Y + kleineKreuzgröße);
            }
            else
            {
                GL.AddColorDef(System.Drawing.Color.Transparent);
                GL.AddPoint2D(linkPoint, 0.0001, 0.0001);
            }

            GL.StopGroup();
            return true;
        }

        #endregion // garvotor_interface_drawable Members

        /// <summary>
        /// Es wird geschaut, ob die Wand in der LinkSegmentList exisitiert.
        /// </summary>
        /// <param name="wallID"></param>
        /// <returns></returns>
        public bool ExistWall(Guid wallID)
        {
            // Linear scan that returns true at the first segment whose wall link GUID matches; an
            // empty list gives false.
            foreach (HB_WandLinkSegment tempLinkSegment in linkSegmentList)
            {
                if (tempLinkSegment._WandLink._InternalGuid == wallID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Es wird geschaut, ob die Wand in der LinkSegmentList mit gleichen Wandseiten exisitiert.
        /// </summary>
        /// <param name="tempLinkSegment"></param>
        /// <returns></returns>
        public bool ExistWallLinkSegmentValues(HB_WandLinkSegment tempLinkSegment)
        {
            // Both the wall GUID and the wall side must match; the same wall with the other side
            // does not count.
            foreach (HB_WandLinkSegment linkSeg in linkSegmentList)
            {
                if (linkSeg._WandLink._InternalGuid == tempLinkSegment._WandLink._InternalGuid)
                {
                    if (linkSeg._Wandseite == tempLinkSegment._Wandseite)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Zu erst prüfen, welche links1 und links2 von linkSegmentList untereinander gleich sind und einen Winkel von 90° oder 180° oder 270°
        /// haben, dann die Wände kürzen/verlängern, ansonsten machen dasselbe mit den links1, bzw. links2 nur, dass diese nicht untereinander übereinstimmen.
        /// Dann die restlichen Wände abarbeiten.
        /// </summary>
        public void ChangeOverlappingOrder()
        {
            // Collects the candidate pair. Each search below clears it first, and a search only
            // runs if the one before it found fewer than two segments.
            List<HB_WandLinkSegment> list = new List<HB_WandLinkSegment>();
            // Set only by the third search, where one segment's primary point meets another
            // segment's secondary point. It stops the one-sided shorten or extend cases below from
            // being applied.
            bool links1_links2 = false;
            // Set when the chosen angles are 180°, or when any segment collected by the last
            // search has a primary angle of 180°. It also blocks the geometric normal/normal
            // handling.
            bool inside_Left = false;

            // First search: two different segments whose primary side points lie within 0.01 of
            // each other and whose primary angles are both exactly 90, both 180 or both 270. The
            // first pair found ends both loops. Example: primary points (0, 0) and (0.005, 0),
            // both at 90°, give the list [i, j].
            for (int i = 0; i < linkSegmentList.Count; i++)
            {
                bool isFound = false;
                for (int j = 0; j < linkSegmentList.Count; j++)
                {
                    if (i != j)
                    {
                        if (GeometrieManager.GeoTool.Get().PointDistance(linkSegmentList[i]._PrimarySidePoint, linkSegmentList[j]._PrimarySidePoint) <= 0.01)
                        {//weitergehen, weil es sich um die selben Punkte handelt
                            if ((linkSegmentList[i]._PrimaryWinkelGrad == 90.0 && linkSegmentList[j]._PrimaryWinkelGrad == 90.0)
                                || (linkSegmentList[i]._PrimaryWinkelGrad == 180.0 && linkSegmentList[j]._PrimaryWinkelGrad == 180.0)
                                || (linkSegmentList[i]._PrimaryWinkelGrad == 270.0 && linkSegmentList[j]._PrimaryWinkelGrad == 270.0))
                            {
                                list.Add(linkSegmentList[i]);
                                list.Add(linkSegmentList[j]);
                                isFound = true;
                                if ((linkSegmentList[i]._PrimaryWinkelGrad == 180.0) && (linkSegmentList[j]._PrimaryWinkelGrad == 180.0))
                                {
                                    inside_Left = true;
                                }

                                break;
                            }
                        }
                    }
                }
                if (isFound == true)
                {
                    break;
                }
            }

            // Second search: the same test on the secondary side points and secondary angles.
            if (list.Count < 2)
            {
                list.Clear();
                for (int i = 0; i < linkSegmentList.Count; i++)
                {
                    bool found = false;
                    for (int j = 0; j < linkSegmentList.Count; j++)
                    {
                        if (i != j)
                        {
                            if (GeometrieManager.GeoTool.Get().PointDistance(linkSegmentList[i]._SecondarySidePoint, linkSegmentList[j]._SecondarySidePoint) <= 0.01)
                            {//weitergehen, weil es sich um die selben Punkte handelt
                                if ((linkSegmentList[i]._SecondaryWinkelGrad == 90.0 && linkSegmentList[j]._SecondaryWinkelGrad == 90.0)
                                    || (linkSegmentList[i]._SecondaryWinkelGrad == 180.0 && linkSegmentList[j]._SecondaryWinkelGrad == 180.0)
                                    || (linkSegmentList[i]._SecondaryWinkelGrad == 270.0 && linkSegmentList[j]._SecondaryWinkelGrad == 270.0))
                                {
                                    list.Add(linkSegmentList[i]);
                                    list.Add(linkSegmentList[j]);
                                    found = true;
                                    if ((linkSegmentList[i]._SecondaryWinkelGrad == 180.0) && (linkSegmentList[j]._SecondaryWinkelGrad == 180.0))
                                    {
                                        inside_Left = true;
                                    }

                                    break;
                                }
                            }
                        }
                    }
                    if (found == true)
                    {
                        break;
                    }
                }
            }

            // überprüfen, ob die beiden Winkel unterschiedlich sind, z.B. (Winkel=90 und Winkel=180)
            if (list.Count < 2)
            {
                // Third search: segment i's primary point and angle are compared with segment j's
                // secondary point and angle. Only these matches set links1_links2.
                list.Clear();
                for (int i = 0; i < linkSegmentList.Count; i++)
                {
                    bool found = false;
                    for (int j = 0; j < linkSegmentList.Count; j++)
                    {
                        if (i != j)
                        {
                            if (GeometrieManager.GeoTool.Get().PointDistance(linkSegmentList[i]._PrimarySidePoint, linkSegmentList[j]._SecondarySidePoint) <= 0.01)
                            {//weitergehen, weil es sich um die selben Punkte handelt
                                if ((linkSegmentList[i]._PrimaryWinkelGrad == 90.0 && linkSegmentList[j]._SecondaryWinkelGrad == 90.0)
                                    || (linkSegmentList[i]._PrimaryWinkelGrad == 180.0 && linkSegmentList[j]._SecondaryWinkelGrad == 180.0)
                                    || (linkSegmentList[i]._PrimaryWinkelGrad == 270.0 && linkSegmentList[j]._SecondaryWinkelGrad == 270.0))
                                {
                                    list.Add(linkSegmentList[i]);
                                    list.Add(linkSegmentList[j]);
                                    found = true;

                                    if (linkSegmentList[i]._PrimaryWinkelGrad == 180.0)
                                    {
                                        if (linkSegmentList[j]._SecondaryWinkelGrad == 180.0)
                                        {
                                            inside_Left = true;
                                        }
                                    }
                                    links1_links2 = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found == true)
                    {
                        break;
                    }
                }
            }

            if (list.Count < 2)
            {//es befindet sich mehrmals derselbe Winkel in der Liste, nicht schön, aber es müssen sowohl die links1 bzw. links2 versucht
             //werden mit einander vergleichen zu können
                list.Clear();
                // Last fallback: collects every segment whose primary angle is 90, 180 or 270,
                // wherever it lies. This can collect more or fewer than two segments.
                for (int i = 0; i < linkSegmentList.Count; i++)
                {
                    if (linkSegmentList[i]._PrimaryWinkelGrad == 90.0
                        || linkSegmentList[i]._PrimaryWinkelGrad == 180.0
                        || linkSegmentList[i]._PrimaryWinkelGrad == 270.0)
                    {
                        list.Add(linkSegmentList[i]);
                        if (linkSegmentList[i]._PrimaryWinkelGrad == 180.0)
                        {
                            inside_Left = true;
                        }
                    }
                }
            }

            // Exactly two segments are required. Otherwise an error message is shown and no wall
            // is changed or recalculated; for example, three segments at 90° in the last fallback
            // give a count of 3.
            if (list.Count != 2)
            {
                Fachkonzept._Instance.OpenErrorMessage(garvotor_multilanguage.TM.GetString("HB_AdjacentWall", "Adjacent walls"));
                return;
            }

            // Becomes true only when both requests are normal and inside_Left is false; the
            // intersection tests further down then decide how the walls are lengthened.
            bool isNormal = false;

            HB_WandLinkSegment nr_1 = list[0];
            HB_WandLinkSegment nr_2 = list[1];

            HB_WandLinkSegment.WallLengthType wallLength_1 = nr_1.GetWallLengthType();
            HB_WandLinkSegment.WallLengthType wallLength_2 = nr_2.GetWallLengthType();

            HB_Bauteil bauteil1 = nr_1.GetWall();
            // Both components must have an HB_GeoWand as their geo object, otherwise the cast
            // throws InvalidCastException.
            HB_GeoWand wand1 = (HB_GeoWand)bauteil1.GetGeoObject();
            HB_Bauteil bauteil2 = nr_2.GetWall();
            HB_GeoWand wand2 = (HB_GeoWand)bauteil2.GetGeoObject();

            // When one request is normal and the other is shorten or extend, and neither flag is
            // set, the non-normal request is applied to the other wall. Example: segment 2 asks to
            // shorten, so wand1 is shortened and wand2 set to normal. If either flag is set, both
            // walls are set to normal. With normal/normal and inside_Left true, no wall length is
            // set, and only the recalculation at the end runs.
            if (wallLength_1 == HB_WandLinkSegment.WallLengthType.normal)
            {
                if (wallLength_2 == HB_WandLinkSegment.WallLengthType.normal)
                {
                    if (inside_Left == false)
                    {
                        isNormal = true;
                    }
                }
                else if (wallLength_2 == HB_WandLinkSegment.WallLengthType.shorten)
                {
                    if (links1_links2 == false && inside_Left == false)
                    {
                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.shorten, nr_1._Wandseite, wand2);
                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_2._Wandseite, wand1);
                    }
                    else
                    {
                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_2._Wandseite, wand1);
                    }
                }
                else
                {
                    if (links1_links2 == false && inside_Left == false)
                    {
                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.extend, nr_1._Wandseite, wand2);
                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_2._Wandseite, wand1);
                    }
                    else
                    {
                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_2._Wandseite, wand1);
                    }
                }
            }
            else if (wallLength_1 == HB_WandLinkSegment.WallLengthType.shorten)
            {// nr_1 soll gekürzt werden
                if (wallLength_2 == HB_WandLinkSegment.WallLengthType.normal)
                {
                    if (links1_links2 == false && inside_Left == false)
                    {
                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.shorten, nr_2._Wandseite, wand1);
                    }
                    else
                    {
                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_2._Wandseite, wand1);
                    }
                }
                else if (wallLength_2 == HB_WandLinkSegment.WallLengthType.shorten)
                {//nr_1 soll gekürzt werden, was mache ich mit nr_2, da ich nicht gleichzeitig die Wand 1 kürzen und verlängern soll
                    // Shorten/shorten: only wand1 is set to normal, and wand2 is left as it was.
                    wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                }
                else
                {// nr_2 soll verlängert werden
                    // Any length type that is neither normal nor shorten is handled like extend
                    // here. Opposite requests reset both walls to normal.
                    wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                    wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_2._Wandseite, wand1);
                }
            }
            else
            {//nr_1 soll verlängert werden
                if (wallLength_2 == HB_WandLinkSegment.WallLengthType.normal)
                {
                    if (links1_links2 == false && inside_Left == false)
                    {
                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.extend, nr_2._Wandseite, wand1);
                    }
                    else
                    {
                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_2._Wandseite, wand1);
                    }
                }
                else if (wallLength_2 == HB_WandLinkSegment.WallLengthType.shorten)
                {//nr_1 soll verlängert werden, nr_2 soll gekürzt werden
                    wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                    wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_2._Wandseite, wand1);
                }
                else
                {//nr_1 soll verlängert werden
                    // Extend/extend: like shorten/shorten, only wand1 is set to normal.
                    wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                }
            }

            if (isNormal == true)
            {
                // The axes use only X and Y of each component's start and end points. The
                // parallels are offset by each wall's thickness, and which side they lie on is
                // decided by CreateParallel.
                GeometrieManager.GeoObjectPolyline gp1 = new GeometrieManager.GeoObjectPolyline();
                gp1.PL.Add(new GeometrieManager.GeoPoint(bauteil1._StartPoint.X, bauteil1._StartPoint.Y));
                gp1.PL.Add(new GeometrieManager.GeoPoint(bauteil1._EndPoint.X, bauteil1._EndPoint.Y));
                GeometrieManager.GeoObjectPolyline gpP1 = gp1.CreateParallel(wand1._Thickness);

                GeometrieManager.GeoObjectPolyline gp2 = new GeometrieManager.GeoObjectPolyline();
                gp2.PL.Add(new GeometrieManager.GeoPoint(bauteil2._StartPoint.X, bauteil2._StartPoint.Y));
                gp2.PL.Add(new GeometrieManager.GeoPoint(bauteil2._EndPoint.X, bauteil2._EndPoint.Y));
                GeometrieManager.GeoObjectPolyline gpP2 = gp2.CreateParallel(wand2._Thickness);

                GeometrieManager.GeoToolIntersection tool = new GeometrieManager.GeoToolIntersection();

                bool isFound = false;

                tool.SetData(gp1, gp2);
                // Set once; the mode stays in effect for every later SetData/Perform on this tool.
                tool.CurrentPerformMode = GeometrieManager.GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
                // Q.1 is used when the first Perform succeeds. If it succeeds but finds no cut,
                // nothing is set here, and the extend fallback at the end applies.
                if (tool.Perform() == true)
                {//Q.1 regular schneiden
                    if (tool.GetCutCount() > 0)
                    {
                        // If wall 1's parallel cuts wall 2's axis, wall 1 extends and wall 2
                        // shortens. The second test can still override this.
                        tool.SetData(gpP1, gp2);
                        if (tool.Perform() == true)
                        {
                            if (tool.GetCutCount() > 0)
                            {//Q.1.1`wandA` Parallele schneidet Wand B `clear`, bzw. Wand A die Parallele von Wand B
                                wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.extend, nr_1._Wandseite, wand2);
                                wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.shorten, nr_2._Wandseite, wand1);
                                isFound = true;
                            }
                        }
                        tool.SetData(gpP2, gp1);
                        if (tool.Perform() == true)
                        {
                            if (tool.GetCutCount() > 0)
                            {//Q.1.2`wandB` Parallele schneidet Wand A `clear`, bzw. Wand B die Parallele von Wand A
                                // When both parallel tests cut, wall 1 is reset to normal while
                                // wall 2 keeps its shortening. When only this test cuts, the roles
                                // are reversed: wall 1 shortens and wall 2 extends.
                                if (isFound)
                                {
                                    wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                                }
                                else
                                {
                                    wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.shorten, nr_1._Wandseite, wand2);
                                    wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.extend, nr_2._Wandseite, wand1);
                                    isFound = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Q.2 is used only when the axis-against-axis Perform returns false. It tests
                    // wall 1's axis against wall 2's parallel and then applies the same assignment
                    // pattern as Q.1, using the two parallels and then wall 2's axis against wall
                    // 1's parallel.
                    tool.SetData(gp1, gpP2);
                    if (tool.Perform() == true)
                    {//Q.2 regular schneiden
                        if (tool.GetCutCount() > 0)
                        {
                            tool.SetData(gpP1, gpP2);
                            if (tool.Perform() == true)
                            {
                                if (tool.GetCutCount() > 0)
                                {//Q.2.1`wandABar` Parallele schneidet WandB `clear`, bzw. Wand A die Parallele von WandB
                                    wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.extend, nr_1._Wandseite, wand2);
                                    wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.shorten, nr_2._Wandseite, wand1);
                                    isFound = true;

                                }
                            }
                            tool.SetData(gp2, gpP1);
                            if (tool.Perform() == true)
                            {
                                if (tool.GetCutCount() > 0)
                                {//Q.2.2`wandBBar` Parallele schneidet WandA `clear`, bzw. Wand B die Parallele von WandA
                                    if (isFound)
                                    {
                                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.normal, nr_1._Wandseite, wand2);
                                    }
                                    else
                                    {
                                        wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.shorten, nr_1._Wandseite, wand2);
                                        wand2.SetWallLength(HB_WandLinkSegment.WallLengthType.extend, nr_2._Wandseite, wand1);
                                        isFound = true;
                                    }
                                }
                            }
                        }
                    }
                }

                if (isFound == false)
                {
                    // When no test found a cut, only wall 1 is extended, and wall 2 keeps its
                    // current length setting.
                    wand1.SetWallLength(HB_WandLinkSegment.WallLengthType.extend, nr_1._Wandseite, wand2);
                }
            }

            // Both components are recalculated on every path that gets past the two-segment check,
            // including when no SetWallLength call was made.
            bauteil1.CalculateMe(true);
            bauteil2.CalculateMe(true);
        }
    }
}
