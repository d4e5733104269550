/*
 * Manages a ceiling panel whose geometry sits in a Parameter_Ceiling: a top and a base border
 * polyline, bulge types holding truncated pyramids, and side bulges with one or two haunches each.
 * A side bulge is attached by splicing the start and end of its haunch lines into the base or top
 * border as ceilingPanelVertex markers. createBulgeArea then walks that border, switching between
 * outside and inside at each marker, to fill the bulge's lower and upper area polylines and to set
 * the inside border points to the bulge height. The borders are shared mutable state, so
 * refreshHeight, deleteSideBulge and refreshBottom rebuild or trim them and re-insert the
 * remaining haunches rather than editing single points. The panel also draws itself in 2D with
 * dimension and height labels, and exports its lines to two named line groups of the current
 * project.
 */
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using garvotor_icons;
using ralvelin;
using caltaBex;
using caldero;
using fennoNor;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace zendaZa
{
    public class CeilingPanel : ComponentBase, SerializationInterface
    {
        /// <summary>
        /// Holds the panel's geometry: both border polylines, the bulge type list with its active
        /// entry, and the side bulge list. Most methods below read or change these objects in
        /// place.
        /// </summary>
        private Parameter_Ceiling myParamDef = new Parameter_Ceiling();
        /// <summary>
        /// Text size used for pyramid and haunch labels in draw2D, separate from the panel's own
        /// MassTxtSize; it is serialized after the parameter object.
        /// </summary>
        private double massTxtSizeSub = .2;
        public double MassTxtSizeSub { get => massTxtSizeSub; set => massTxtSizeSub = value; }
        public CeilingPanel()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The version tag, the parameter object, the text size and then the base data are
            // handed to one callback, so keep this order fixed for stored data to line up.
            cb.HandleVersion(1);
            var helper1 = cb.AddObject(myParamDef);
            cb.AddDouble(ref massTxtSizeSub);

            base.DefineSerializationData(cb);
        }

        public override Parameter_Base getParamBaseDef()
        {
            return myParamDef;
        }

        public bool ReBuildData()
        {
            return myParamDef.ReBuildData();
        }

        /// <summary>
        /// returns the main color of the site if a material is defined. if no material is defined it returns gray.
        /// </summary>
        public System.Drawing.Color getColor()
        {
            if (myMaterial != null)
            {
                return myMaterial._Farbe;
            }
            else
            {
                return System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Builds the name from ObjectName plus the top normal Z formatted to three decimals,
        /// reading it through a cast to Parameter_Polygon; an unnamed panel yields an empty string
        /// rather than a bare height.
        /// </summary>
        public override string ToString()
        {
            if (ObjectName != "")
            {
                return ObjectName + "_" + garvotorFormat.format(((Parameter_Polygon)getParamBaseDef()).NormalZ_Top, 3);
            }
            return "";
        }

        /// <summary>
        /// The new bulge type also becomes the active one, so later deleteBulge and
        /// refreshInstanceList calls act on the type added last.
        /// </summary>
        public void addBulge(Parameter_Bulge newBulge)
        {
            myParamDef.BulgeDefList.Add(newBulge);
            myParamDef.actBulgeType = newBulge;
        }

        /// <summary>
        /// Only registers the side bulge; its haunches are not spliced into a border until
        /// addHaunches is called.
        /// </summary>
        public void addSideBulge(SideBulgeDef newBulge)
        {
            myParamDef.SideBulgeList.Add(newBulge);
        }

        /// <summary>
        /// Only an exception, such as one from a missing active bulge type, counts as failure and
        /// puts its message in mssg; the result of Remove is not checked, so a pyramid that is not
        /// in the list still returns true.
        /// </summary>
        public bool deleteBulge(Brep_TruncatedPyramid PyrToDel, out string mssg)
        {
            try
            {
                myParamDef.actBulgeType.ChildListPyr.Remove(PyrToDel);
            }
            catch (Exception ex)
            {
                mssg = ex.Message;
                return false;
            }
            mssg = string.Empty;
            return true;
        }

        /// <summary>
        /// Moves every top border point, haunch markers included, to absolutZ. The base height
        /// becomes absolutZ minus thickness rounded to three decimals, e.g. 12.5 and 0.3 give 12.2,
        /// and refreshBottom then rebuilds the base line and splices the base haunches back in.
        /// </summary>
        public void refreshHeight(double absolutZ, double thickness)
        {
            foreach (var item in myParamDef.BorderLineTop.PL)
            {
                item.Z = absolutZ;
            }

            myParamDef.NormalZ_Base = Math.Round(absolutZ - thickness, 3);
            refreshBottom();
        }

        public void deleteSideBulge(SideBulgeDef sideBulge)
        {
            // isBase is read before removal so the right border is refreshed; removing first keeps
            // refreshBottom, which walks SideBulgeList, from re-inserting the deleted bulge.
            var wasBase = sideBulge.isBase;
            var result = myParamDef.SideBulgeList.Remove(sideBulge);
            if (wasBase)
            {
                refreshBottom();
            }
            else
            {
                // A top bulge is handled by pulling its markers out of the top line, without a
                // full rebuild.
                refreshTop(sideBulge);
            }
        }

        private void refreshTop(SideBulgeDef sideBulge)
        {
            // Matching markers are gathered first and removed in a second pass, because removing
            // inside the index loop would shift the list and skip the vertex after each removal.
            List<ceilingPanelVertex> ceilingPanelVertices = new List<ceilingPanelVertex>();
            ceilingPanelVertex actVertex = null;
            for (int i = 0; i < myParamDef.BorderLineTop.PL.Count; i++)
            {
                if (myParamDef.BorderLineTop.PL[i] is ceilingPanelVertex)
                {
                    if (((ceilingPanelVertex)myParamDef.BorderLineTop.PL[i]).belongsTo(sideBulge))
                    {
                        actVertex = ((ceilingPanelVertex)myParamDef.BorderLineTop.PL[i]);
                        ceilingPanelVertices.Add(actVertex);
                    }
                }
            }
            foreach (var item in ceilingPanelVertices)
            {
                var deleteResult = myParamDef.BorderLineTop.PL.Remove(item);
            }

            // Only marker vertices are removed here; plain top points whose Z createBulgeArea may
            // have changed are not touched before normalizeZ_Top runs.
            myParamDef.normalizeZ_Top();
        }

        /// <summary>
        /// The base line is rebuilt first, which is assumed to drop earlier markers, then every
        /// base side bulge's haunches are inserted again; the returned messages are ignored.
        /// </summary>
        public void refreshBottom()
        {
            myParamDef.reBuildBaseLine();
            foreach (var item in myParamDef.SideBulgeList)
            {
                string mssg;
                if (item.isBase)
                {
                    // A failing base bulge stops at its first failed haunch and keeps any markers
                    // inserted before that, while the loop moves on to the next bulge.
                    this.addHaunches(item, out mssg);
                }
            }
        }

        /// <summary>
        /// Liest die Z-Höhe eines neuen Bulges aus. Falls der Bulge den Hauptrand des Paneels kreuzt, erfolgt eine Abfrage.
        /// </summary>
        public double getSignificantZ(string bulgeName, GeoObjectPolyline3D bulgeBorder)
        {
            // With no side bulges the base height is returned at once. Otherwise every side bulge,
            // base or top, is tested against the new border: an overlap only shows a message whose
            // answer is unused, and each bulge lying inside contributes the Z of the first point
            // of its haunch1 inner line.
            if (myParamDef.SideBulgeList.Count == 0)
            {
                return myParamDef.NormalZ_Base;
            }
            double retVal = double.MaxValue;

            foreach (var item in myParamDef.SideBulgeList)
            {
                var tmpRel = item.isInside(bulgeBorder);

                if (tmpRel == bulgeRelations.overlapping)
                {
                    var summaryRes = garvotorMessageBox.ShowMessage("Die Gebäudekontur '" + bulgeName + "' hebt die Puffer-Zone '" + item.SubObjectName, null);
                }
                else
                {
                    if (tmpRel == bulgeRelations.inside)
                    {
                        if (item.haunch1.InnerLine.PL[0].Z < retVal)
                        {
                            retVal = item.haunch1.InnerLine.PL[0].Z;
                        }
                    }
                }
            }

            // The result is capped at NormalZ_Base, so it is the lowest of the base height and the
            // inside haunch heights. Example: base 10.0 with inside bulges at 9.6 and 9.8 gives
            // 9.6; with none inside, double.MaxValue falls back to 10.0.
            if (retVal > myParamDef.NormalZ_Base)
            {
                retVal = myParamDef.NormalZ_Base;
            }
            return retVal;
        }

        public void CreateBorders(CommonDataNamedLine nLinie, double thickness, double upperZ)
        {
            myParamDef.CreateBorders(nLinie, thickness, upperZ);
        }

        public void createBordersDeltaZ(CommonDataNamedLine nLinie, double thickness, double deltaZ)
        {
            myParamDef.createBordersDeltaZ(nLinie, thickness, deltaZ);
        }

        /// <summary>
        /// Base side bulges attach to the base border, all others to the top border.
        /// </summary>
        private GeoObjectPolyline3D getMainBorder(SideBulgeDef localSideDef)
        {
            if (localSideDef.isBase)
            {
                return myParamDef.BorderLineBase;
            }
            return myParamDef.BorderLineTop;
        }

        /// <summary>
        /// isFirst picks haunch1, otherwise haunch2, which the caller must have checked for null.
        /// The inner line is forced to the bulge's AbsoluteZ before insertion, so its markers carry
        /// the bulge height, while addHaunchLine gives the outer line the border's height.
        /// </summary>
        private bool addHaunch(SideBulgeDef localSideDef, GeoObjectPolyline3D main, bool isFirst, out string mssg)
        {
            mssg = "";
            bool retVal = true;
            sideHaunch locHaunch = null;
            if (isFirst)
            {
                locHaunch = localSideDef.haunch1;
            }
            else
            {
                locHaunch = localSideDef.haunch2;
            }

            var innerLine = locHaunch.InnerLine; var outerLine = locHaunch.OuterLine;
            setZabsolut(innerLine, localSideDef.AbsoluteZ);
            if (!addHaunchLine(innerLine, main, locHaunch, false, out mssg))
            {
                mssg = "inner Line could not be added: " + mssg;
                retVal = false;
            }
            // The outer line is tried even when the inner one failed; the two messages are then
            // joined with " - " and the result is false.
            if (!addHaunchLine(outerLine, main, locHaunch, true, out var mssg2))
            {
                mssg2 = "outer Line could not be added: " + mssg2;
                if (mssg != "")
                {
                    mssg2 = mssg + " - " + mssg2;
                }
                mssg = mssg2;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the relation from this bulge's first lower-line marker found on the border: a start
        /// marker means the walk begins outside, an end marker means it begins inside; haunch2
        /// decides which variant. Defaults to leftOne when no marker exists.
        /// </summary>
        private hauchCutRelations testRelations(SideBulgeDef localSideDef, GeoObjectPolyline3D main)
        {
            foreach (var item in main.PL)
            {
                if (item is ceilingPanelVertex)
                {
                    if (!((ceilingPanelVertex)item)._isUpperLine && ((ceilingPanelVertex)item).belongsTo(localSideDef))
                    {
                        if (((ceilingPanelVertex)item)._isStart)
                        {
                            if ((localSideDef.haunch2 != null) && (((ceilingPanelVertex)item).haunch.Equals(localSideDef.haunch2)))
                            {
                                return hauchCutRelations.leftTwo;
                            }
                            return hauchCutRelations.leftOne;
                        }
                        else
                        {
                            if ((localSideDef.haunch2 != null) && (((ceilingPanelVertex)item).haunch.Equals(localSideDef.haunch2)))
                            {
                                return hauchCutRelations.betweenTwoOne;
                            }
                            return hauchCutRelations.betweenOneTwo;
                        }
                    }
                }
            }
            return hauchCutRelations.leftOne;
        }

        public bool addHaunches(SideBulgeDef localSideDef, out string mssg)
        {
            mssg = "";

            // Both haunches are spliced into the border before testRelations and createBulgeArea
            // run, because both walk the border looking for this bulge's marker vertices. An early
            // return leaves any markers already inserted in the border and builds no area.
            GeoObjectPolyline3D main = getMainBorder(localSideDef);

            if (!addHaunch(localSideDef, main, true, out mssg))
            {
                return false;
            }
            if (localSideDef.haunch2 != null)
            {
                if (!addHaunch(localSideDef, main, false, out mssg))
                {
                    return false;
                }
            }

            hauchCutRelations hauchCutRelation = testRelations(localSideDef, main);

            createBulgeArea(localSideDef, main, hauchCutRelation);
            return true;
        }

        private void createBulgeArea(SideBulgeDef localSideDef, GeoObjectPolyline3D main, hauchCutRelations hauchCutRelation)
        {
            GeoObjectPolyline3D upperAreaPoly = localSideDef.UpperBorder;
            GeoObjectPolyline3D lowerAreaPoly = localSideDef.LowerBorder;

            // isInsideBulge tracks whether the walk along the border is currently between an
            // opening and a closing marker of this bulge.
            bool isInsideBulge = false;
            //------------ LOWER BORDER ------------
            if (hauchCutRelation == hauchCutRelations.betweenTwoOne)
            {
                isInsideBulge = true;
            }
            else if (hauchCutRelation == hauchCutRelations.betweenOneTwo)
            {
                isInsideBulge = true;
            }

            // Lower pass, traced on a border P0, S, P1, P2, E, P3, where S and E are haunch1's
            // lower start and end markers and the walk starts outside. At S the inner line is
            // appended in reverse, the flag turns on and S is added; P1 and P2 follow; at E the
            // flag turns off before the add, so E and P3 stay out.
            for (int i = 0; i < main.PL.Count; i++)
            {
                if (main.PL[i] is ceilingPanelVertex)
                {
                    if (((ceilingPanelVertex)main.PL[i]).isMatching(localSideDef, false))
                    {
                        if (((ceilingPanelVertex)main.PL[i])._isStart)
                        {
                            if (((ceilingPanelVertex)main.PL[i]).haunch == localSideDef.haunch1)
                            {
                                AddLinieToArea(ref lowerAreaPoly, localSideDef.haunch1.InnerLine);
                            }
                            else if (localSideDef.haunch2 != null)
                            {
                                AddLinieToArea(ref lowerAreaPoly, localSideDef.haunch2.InnerLine);
                            }
                        }
                        // Every lower marker of this bulge flips the state, so the area takes
                        // alternating stretches of the border between markers.
                        if ((((ceilingPanelVertex)main.PL[i]).haunch == localSideDef.haunch1) || (((ceilingPanelVertex)main.PL[i]).haunch == localSideDef.haunch2))
                        {
                            if (!isInsideBulge)
                            {
                                isInsideBulge = true;
                            }
                            else
                            {
                                isInsideBulge = false;
                            }
                        }
                    }
                }
                if (isInsideBulge)
                {
                    // Inside points are set to the bulge height on the border itself, and also
                    // copied into the lower area at that height.
                    main.PL[i].Z = localSideDef.AbsoluteZ;
                    addPointToLowerArea(ref lowerAreaPoly, main.PL[i], localSideDef.AbsoluteZ);
                }
            }
            //-------------------------------------

            //-------------- Upper BORDER-------------
            if (hauchCutRelation == hauchCutRelations.betweenTwoOne)
            {
                isInsideBulge = true;
            }
            else if (hauchCutRelation == hauchCutRelations.betweenOneTwo)
            {
                isInsideBulge = true;
            }

            // The upper pass follows the lower one using upper markers and the haunches' outer
            // lines, but it copies points with their own Z and leaves the border heights
            // unchanged.
            for (int i = 0; i < main.PL.Count; i++)
            {
                if (main.PL[i] is ceilingPanelVertex)
                {
                    if (((ceilingPanelVertex)main.PL[i]).isMatching(localSideDef, true))
                    {
                        if (((ceilingPanelVertex)main.PL[i])._isStart)
                        {
                            if (((ceilingPanelVertex)main.PL[i]).haunch == localSideDef.haunch1)
                            {
                                AddLinieToArea(ref upperAreaPoly, localSideDef.haunch1.OuterLine);
                            }
                            else if (localSideDef.haunch2 != null)
                            {
                                AddLinieToArea(ref upperAreaPoly, localSideDef.haunch2.OuterLine);
                            }
                        }
                        if (!isInsideBulge)
                        {
                            isInsideBulge = true;
                        }
                        else
                        {
                            isInsideBulge = false;
                        }
                    }
                }
                if (isInsideBulge)
                {
                    addPointToUpperArea(ref upperAreaPoly, main.PL[i]);
                }
            }
            //-------------------------------------
        }

        /// <summary>
        /// Copies sideLine from its last point down to index 1 and skips index 0, so a four-point
        /// line adds PL[3], PL[2], PL[1]; index 0 sits at the start marker's position on the
        /// border. The copies keep the area from sharing point objects with the haunch.
        /// </summary>
        private void AddLinieToArea(ref GeoObjectPolyline3D areaPoly, GeoObjectPolyline3D sideLine)
        {
            for (int s = sideLine.PL.Count - 1; s > 0; s--)
            {
                areaPoly.PL.Add(sideLine.PL[s].createCopy());
            }
        }

        /// <summary>
        /// Keeps X and Y of the border point but uses the given height, so the lower area lies flat
        /// at the bulge height.
        /// </summary>
        private void addPointToLowerArea(ref GeoObjectPolyline3D lowerPoly, GeoPoint3D gP, double lowerZ)
        {
            lowerPoly.AddPoint(new GeoPoint3D(gP.X, gP.Y, lowerZ));
        }

        private void addPointToUpperArea(ref GeoObjectPolyline3D upperPoly, GeoPoint3D gP)
        {
            upperPoly.AddPoint(gP.createCopy());
        }

        /// <summary>
        /// Changes the points of the passed line in place, so the haunch's own line keeps the new
        /// Z.
        /// </summary>
        private void setZabsolut(GeoObjectPolyline3D actLine, double actZ)
        {
            foreach (var point in actLine.PL)
            {
                point.Z = actZ;
            }
        }

        /// <summary>
        /// isBottom picks the base or top border; the result is the Z stored at the vertex index
        /// that GetClosestSegment reports, without interpolating along the segment.
        /// </summary>
        public double getSignificantZbyPoint(GeoPoint3D newPoint, bool isBottom)
        {
            GeoObjectPolyline3D checkLine = null;
            if (isBottom)
            {
                checkLine = myParamDef.BorderLineBase;
            }
            else
            {
                checkLine = myParamDef.BorderLineTop;
            }
            double closeDist = 0;
            int closeInd = 0;
            checkLine.GetClosestSegment(newPoint, out closeDist, out closeInd);
            return checkLine.PL[closeInd].Z;
        }

        /// <summary>
        /// Splices a haunch line into the border as two marker vertices. The first, at the line's
        /// first point, is inserted after the closest segment's index; the second, at its last
        /// point, is located again on the border that now already holds the first.
        /// </summary>
        private bool addHaunchLine(GeoObjectPolyline3D actLine, GeoObjectPolyline3D main, sideHaunch locHaunch, bool isUpper, out string mssg)
        {
            mssg = "";
            int idx = 0;
            double dist = 0;
            bool couldCopy = main.GetClosestSegment(actLine.PL[0], out dist, out idx);

            // For an outer line the whole line takes the Z of the border vertex found for its
            // start, and this happens before the distance check, so it applies even when the line
            // is rejected.
            if (isUpper)
            {
                setZabsolut(actLine, main.PL[idx].Z);
            }

            // Both ends must lie within 0.05 of the border. A start at 0.08 fails before anything
            // is inserted, while an end failure leaves the start marker in the border.
            if (dist > 0.05)
            {
                mssg = "Line Start is not within the Border Polygon";
                return false;
            }
            main.PL.Insert(idx + 1, new ceilingPanelVertex(actLine.PL[0], locHaunch, isUpper, true));

            main.GetClosestSegment(actLine.PL.Last(), out dist, out idx);

            if (dist > 0.05)
            {
                mssg = "Line End is not within the Border Polygon";
                return false;
            }
            main.PL.Insert(idx + 1, new ceilingPanelVertex(actLine.PL.Last(), locHaunch, isUpper, false));

            return true;
        }

        /// <summary>
        /// Numbers the pyramids of the active bulge type 1, 2, 3 and so on in list order;
        /// deleteBulge does not renumber, so gaps remain until this runs.
        /// </summary>
        public void refreshInstanceList()
        {
            int idx = 1;
            foreach (var item in myParamDef.actBulgeType.ChildListPyr)
            {
                item.cloneNumber = idx++;
            }
        }

        public override void draw2D(localDisplayList GL)
        {
            GL.AddBorderFillModes(true, false);
            // The panel is drawn from the 2D projection of the top border, which includes any
            // haunch marker vertices, so dimension texts also appear on the shorter segments those
            // markers create.
            GeoObjectPolyline t3 = myParamDef.BorderLineTop.Create2DPolyline();

            // Fewer than three projected points show a message and end drawing entirely, bulges
            // included.
            if (t3.PL.Count < 3)
            {
                garvotorMessageBox.ShowMessage("Deine Polygonlinie hat weniger als drei Punkte. \n Bitte Zeichne ein gültiges Polygon", "", null);
                return;
            }

            if (t3 != null)
            {
                if (t3.PL.Count > 2)
                {
                    GL.AddPolyline2D(t3);
                }
            }
            double dist = 0;
            // Each segment from point i-1 to point i gets its length to three decimals, so n
            // points give n-1 labels and the segment from the last point back to the first gets
            // none.
            for (int i = 0; i < t3.PL.Count; i++)
            {
                if (i > 0)
                {
                    dist = GeoTool.Get().PointDistance(t3.PL[i - 1], t3.PL[i]);
                    GL.AddTextOnLine2D(garvotorFormat.format(dist, 3), t3.PL[i - 1], t3.PL[i], MassTxtSize, 2, true);
                }
            }
            // The label line runs from the first point to the one at index Count/2, e.g. index 3
            // for seven points; the name with top Z and the base Z are written on it with offsets
            // 2 and 8.
            GL.AddLine2D(t3.PL[0], t3.PL[t3.PL.Count / 2]);
            GL.AddTextOnLine2D(ObjectName + " @ " + garvotorFormat.format(myParamDef.NormalZ_Top, 3), t3.PL[0], t3.PL[t3.PL.Count / 2], MassTxtSize, 2, true);
            GL.AddTextOnLine2D(" -> " + garvotorFormat.format(myParamDef.NormalZ_Base, 3), t3.PL[0], t3.PL[t3.PL.Count / 2], MassTxtSize, 8, true);


            // Pyramids are labelled with massTxtSizeSub and drawn with their bulge type's
            // vouteAngleDeg.
            foreach (var item in myParamDef.BulgeDefList)
            {
                foreach (var instance in item.ChildListPyr)
                {
                    instance.draw2D(GL, false, massTxtSizeSub, item.vouteAngleDeg);
                }
            }

            foreach (var item in myParamDef.SideBulgeList)
            {
                item.draw2D(GL);
                item.haunch1.draw2D(GL, massTxtSizeSub);
                if (item.haunch2 != null)
                {
                    item.haunch2.draw2D(GL, massTxtSizeSub);
                }
            }
        }

        public void setBaseBreaklinesToVolume(ExtendedVolumeObject3D actVol)
        {
            myParamDef.setBaseBreaklinesToVolume(actVol);
        }

        public List<isl_interface_dgmHorizon> createHorizons()
        {
            return myParamDef.createHorizons();
        }

        public Brep_TruncatedPyramid cloneBulge(GeoPoint3D pP1, GeoPoint3D pP2, GeoPoint3D p1World, GeoPoint3D p2World)
        {
            return myParamDef.cloneBulge(pP1, pP2, p1World, p2World);
        }

        /// <summary>
        /// An empty group passes without a prompt. A filled one is cleared unless the user answers
        /// No, in which case it stays as it is and false is returned; any other answer counts as
        /// consent.
        /// </summary>
        private bool clearGroup(CommonDataLineGroupInternal linegroup)
        {
            if (linegroup.LineList.Count > 0)
            {
                if (garvotorMessageBox.ShowMessage("Die Linien-Gruppe '" + linegroup.Name + "' besitzt bereits Linien. Sollen die vorhanden Linien ersetzt werden?", null) == DialogResult.No)
                {
                    return false;
                }

                linegroup.LineList.Clear();
            }
            return true;
        }

        public void createLineGrpoup(string groupName)
        {
            // Writes two groups: groupName gets the base border, both edges of every pyramid and
            // the haunch lines of base side bulges, and the " – Oberseite" group gets the top
            // border and the haunch lines of the other side bulges.
            var project = projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            bool somethingCreated = false;

            CommonDataLineGroupInternal linegroup = project.GetOrCreateLineGroupByName(groupName);

            if (clearGroup(linegroup))
            {
                addLinieToGroup(ref linegroup, myParamDef.BorderLineBase, "Base_Außenrand");

                foreach (var item in myParamDef.BulgeDefList)
                {
                    foreach (var instance in item.ChildListPyr)
                    {
                        addLinieToGroup(ref linegroup, instance.BorderLine, instance.ToString() + "_Außenrand");
                        addLinieToGroup(ref linegroup, instance.InnerLine, instance.ToString() + "_Innenrand");
                    }
                }

                foreach (var item in myParamDef.SideBulgeList)
                {
                    if (item.isBase)
                    {
                        addLinieToGroup(ref linegroup, item.haunch1.InnerLine, item.ToString() + "Haunch1_Innenrand");
                        addLinieToGroup(ref linegroup, item.haunch1.OuterLine, item.ToString() + "Haunch1_Außenrand");
                        if (item.haunch2 != null)
                        {
                            addLinieToGroup(ref linegroup, item.haunch2.InnerLine, item.ToString() + "Haunch2_Innenrand");
                            addLinieToGroup(ref linegroup, item.haunch2.OuterLine, item.ToString() + "Haunch2_Außenrand");
                        }
                    }
                }
                somethingCreated = true;
            }

            // The second group is prompted for on its own, so declining the first does not skip
            // it.
            linegroup = project.GetOrCreateLineGroupByName(groupName + " – Oberseite");            

            if (clearGroup(linegroup))
            {
                addLinieToGroup(ref linegroup, myParamDef.BorderLineTop, "Top_Außenrand");
                foreach (var item in myParamDef.SideBulgeList)
                {
                    if (!item.isBase)
                    {
                        addLinieToGroup(ref linegroup, item.haunch1.InnerLine, item.ToString() + "Haunch1_Innenrand");
                        addLinieToGroup(ref linegroup, item.haunch1.OuterLine, item.ToString() + "Haunch1_Außenrand");
                        if (item.haunch2 != null)
                        {
                            addLinieToGroup(ref linegroup, item.haunch2.InnerLine, item.ToString() + "Haunch2_Innenrand");
                            addLinieToGroup(ref linegroup, item.haunch2.OuterLine, item.ToString() + "Haunch2_Außenrand");
                        }
                    }
                }
                somethingCreated = true;
            }            

            // Project views are reloaded only when at least one of the two groups was written.
            if (somethingCreated)
            {
                projectManagermentUI._Instance.CallReloadLinegroup();
                CommonDataLineTool.UpdateProjectDataNodes();
            }
        }

        /// <summary>
        /// Wraps the polyline in a new named line and appends it; existing lines in the group are
        /// not checked for the same name.
        /// </summary>
        private void addLinieToGroup(ref CommonDataLineGroupInternal linegroup, GeoObjectPolyline3D actLine, string name)
        {
            CommonDataNamedLine newLine = null;
            newLine = new CommonDataNamedLine();            
            newLine.Name = name;
            newLine.AddPolyline3D(actLine);
            linegroup.LineList.Add(newLine);
        }
    }

    /// <summary>
    /// Border vertex marking where a haunch line meets a border polyline. It acts as a plain point
    /// in geometry while recording its haunch, whether it belongs to the outer (upper) or inner
    /// (lower) line, and whether it is that line's start or end.
    /// </summary>
    internal class ceilingPanelVertex : GeoPoint3D
    {
        public sideHaunch haunch;
        public bool _isUpperLine;
        public bool _isStart;

        public ceilingPanelVertex() : base()
        {
        }
        public ceilingPanelVertex(double x, double y, double z) : base(x, y, z)
        {
        }
        public ceilingPanelVertex(InterfacePointBase pointBase, sideHaunch haunch, bool isUpperLine, bool isStartPoint) : base(pointBase)
        {
            this.haunch = haunch;
            _isUpperLine = isUpperLine;
            _isStart = isStartPoint;
        }

        public ceilingPanelVertex(InterfacePointBase pointBase) : base(pointBase)
        {
        }

        /// <summary>
        /// Label built from the two flags, e.g. a lower start marker reads STARTUNTEN_vertex and an
        /// upper end marker ENDEOBEN_vertex.
        /// </summary>
        public override string ToString()
        {
            var locUpper = "OBEN";
            var locStart = "START";
            if (!_isUpperLine)
            {
                locUpper = "UNTEN";
            }
            if (!_isStart)
            {
                locStart = "ENDE";
            }

            return locStart + locUpper + "_vertex";
        }

        /// <summary>
        /// True only for a marker of this bulge on the requested side; createBulgeArea uses it to
        /// keep the lower and upper passes apart.
        /// </summary>
        public bool isMatching(SideBulgeDef sideBulge, bool isUpper)
        {
            if (!this.belongsTo(sideBulge))
            {
                return false;
            }
            if (isUpper == this._isUpperLine)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares haunch references with haunch1 and haunch2. A vertex built by the other
        /// constructors has a null haunch and so belongs to any bulge whose haunch2 is null.
        /// </summary>
        public bool belongsTo(SideBulgeDef sideBulge)
        {
            if (sideBulge.haunch1 == this.haunch)
            {
                return true;
            }
            if (sideBulge.haunch2 == this.haunch)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the version and the base point data go through the callback; haunch, _isUpperLine
        /// and _isStart are not passed to it.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            var actVersion = cb.SerializationVersion;

            base.DefineSerializationData(cb);
        }
    }
}
