/*
 * Builds 3D volumes for walls, columns, single foundations and vertical profile segments, and
 * places copies of them along a guide line the user picks. Created components go into one shared
 * compound, ActCompound, which is created on first access. The pick methods open an interactive
 * graphic context, limit selection to one type, close the context and return null when nothing
 * suitable was chosen. The clone methods deep-clone a template volume and move it with a 2D
 * move/rotate(/scale) transform built from two local and two world points. That transform is kept
 * in a static field and reused until a caller asks for a refresh, so the order of calls decides
 * which placement a volume gets. cloneAlongLine visits each line vertex, places non-wall cube
 * parts at once and buffers wall elements, which it completes at the following vertex.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using GeometrieManager;
using dalnoRix;
using ixderen;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using selneVo;
using telsaLor;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using galnono;
using static galnono.CoordinateSystemTool;
using zalroRia;
using fenreNo;
using ObreDex;

namespace zendaZa
{
    /// <summary>
    /// All state is static, so every caller shares the compound, the transform, the child counter
    /// and the working values below.
    /// </summary>
    public static class TC_3Dparts
    {
        /// <summary>
        /// Last placement transform. cloneAlongLine sets it once per vertex, and setVolumeByPoints
        /// rebuilds it only when it is null or a refresh is requested. Otherwise later clones reuse
        /// it as it stands.
        /// </summary>
        static transformationDefinitionMoveRotateScale2D transform = null;
        /// <summary>
        /// Running suffix number for renamed volumes. setVolumeValues increments it and
        /// resetChildCounter puts it back to zero.
        /// </summary>
        static int childCounter = 0;
        public static GeoPoint3D insertPointStart = new GeoPoint3D();
        public static GeoPoint3D insertPointEnd = new GeoPoint3D();
        /// <summary>
        /// Backing field for ActCompound. Assigning null through the setter makes the next read
        /// create a new, empty compound.
        /// </summary>
        static compoundVolumes actCompound = null;
        public static compoundVolumes ActCompound
        {
            get
            {
                if (actCompound == null)
                    actCompound = new compoundVolumes();
                return actCompound;
            }
            set
            {
                actCompound = value;
            }
        }
        /// <summary>
        /// Deep-cloned and shifted copies written by setOffsetsToObj. They stay null until a column
        /// or wall exists in the compound.
        /// </summary>
        public static VolumeObject3D movedColumn = null;
        public static VolumeObject3D movedWall = null;
        public static double hDiffPit = 0;
        public static double workspace = 0;
        public static double slope = 0;
        /// <summary>
        /// Chooses how cloneAlongLine reads vertex heights: true means the vertex Z is the top of
        /// the part, false means it is the base.
        /// </summary>
        public static bool lineIsOK = true;
        public static bool createVolumes = true;
        public static bool mergeHorions = true;
        /// <summary>
        /// Cleared by iniData together with TotalHeight.
        /// </summary>
        public static List<isl_interface_dgmHorizon> dgmHorizonList = new List<isl_interface_dgmHorizon>();
        public static double TotalHeight = 0;

        /// <summary>
        /// Formats TotalHeight with 2 decimals through the project formatter, for example 3.456
        /// gives a two-decimal string.
        /// </summary>
        public static String getWallheight()
        {
            return fennoNor.garvotorFormat.format(TC_3Dparts.TotalHeight, 2);
        }

        /// <summary>
        /// Resets the total height and empties the horizon list. It leaves the compound, the
        /// transform and the child counter as they are.
        /// </summary>
        public static void iniData()
        {
            TC_3Dparts.TotalHeight = 0;
            TC_3Dparts.dgmHorizonList.Clear();
        }

        /// <summary>
        /// Moves a volume in place by adding the offset to every point of its container. Nothing is
        /// cloned here, so the caller passes a copy when the template must stay unchanged.
        /// </summary>
        public static void setOffset(VolumeObject3D tempObj, GeoOffset gOffSet)
        {
            foreach (Point p in tempObj._Container.PointList)
            {
                p.X += gOffSet.dX;
                p.Y += gOffSet.dY;
                p.Z += gOffSet.dZ;
            }
        }

        /// <summary>
        /// Offset that puts a part on top of a container. The Z offset is the container's cube
        /// height. For a column it also centres the column in plan. With a null container no
        /// component is assigned.
        /// </summary>
        public static GeoOffset getOffset(ComponentBase container, geomType actType)
        {
            GeoOffset tempGOffset = new GeoOffset();
            if (container != null)
            {
                // Assumes the container's parameter definition is a Parameter_Cube. Any other type
                // makes this cast throw.
                tempGOffset.dZ = ((Parameter_Cube)container.getParamBaseDef()).height;
                if (actType == geomType.Column)
                {
                    if (ActCompound.actColumn != null)
                    {
                        // Centring example: container length 4 and column length 1 give dX = (4 -
                        // 1) / 2 = 1.5. The same is done for the widths to get dY.
                        tempGOffset.dX = (((Parameter_Cube)container.getParamBaseDef()).Length - ActCompound.actColumn.ParamCubeDef.Length) / 2;
                        tempGOffset.dY = (((Parameter_Cube)container.getParamBaseDef()).Width - ActCompound.actColumn.ParamCubeDef.Width) / 2;
                    }
                }
            }
            return tempGOffset;
        }

        /// <summary>
        /// Creates a wall of the given size, names it and adds it to the shared compound. The
        /// message comes from create.
        /// </summary>
        public static bool createWall(string name, double length, double width, double height, out String mssg)
        {
            WallElement tempObj = new WallElement();
            tempObj.ObjectName = name;
            // Returns true whenever create succeeds. The result of addVolume is not checked.
            if (tempObj.create(length, width, height, out mssg))
            {
                    bool res = ActCompound.addVolume(tempObj);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the material to the component added most recently to the compound and returns that
        /// component. With an empty list, LINQ Last() throws InvalidOperationException.
        /// </summary>
        public static ComponentBase setMaterialToCurrent(GARVOTORMaterial material)
        {
            ComponentBase lastOne = ActCompound.ListOfObjects.Last();
            lastOne.myMaterial = material;
            return lastOne;
        }

        /// <summary>
        /// Builds a column cube from length, width and height, tessellates it and adds it to the
        /// compound. Success depends only on the tessellation step.
        /// </summary>
        public static bool createColumn(string name, double length, double width, double height, double innerlengthTop, double innerlengthBase, double innerHeight, out String mssg)
        {
            Column3D tempObj = new Column3D();
            tempObj.ObjectName = name;
            tempObj.ParamCubeDef.setParamData(length, width, height);
            bool res = tempObj.ParamCubeDef.setBrepPointsOrigin(out mssg);
            // This call overwrites mssg, so the text from setBrepPointsOrigin is lost whenever
            // tessellation also writes a message.
            if (tempObj.ParamCubeDef.createTessalation(out mssg))
            {
                ActCompound.addVolume(tempObj);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a single foundation cube and adds it to the compound. It follows the same order
        /// as createColumn: set parameters, set the origin points, then tessellate.
        /// </summary>
        public static bool createNewSingleFoudation(string name, double length, double width, double height, out String mssg)
        {
            mssg = "";
            SingleFoundation tempObj = new SingleFoundation();
            tempObj.ObjectName = name;
            tempObj.VolCubeDef.setParamData(length, width, height);
            bool res = tempObj.VolCubeDef.setBrepPointsOrigin(out mssg);
            // Bucket points are only added when the cube definition already has a bucket. They
            // have to be set before tessellation so the mesh includes them.
            if (tempObj.VolCubeDef.myBucket != null)
            {
                tempObj.VolCubeDef.setBrepBucketPoints();
            }
            if (tempObj.VolCubeDef.createTessalation(out mssg))
            {
                bool ok = ActCompound.addVolume(tempObj);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lets the user either pick an existing point object or enter a coordinate. If the input
        /// is cancelled or is of any other kind, the result is null.
        /// </summary>
        public static GeoPoint3D PickPointOrCoord(String userInfoText)
        {
            GeoPoint3D selPoint = null;
            graphicInteractiveContext context = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(false);
            context.InitSelection();
            context.AddSelectionByType(typeof(InterfacePointBase));
            context.DisplayText(userInfoText);
            InputKind testSel = context.InputCoordAndSelect();
            // A picked object keeps its own Z. A typed coordinate is rounded to 3 decimals in X
            // and Y and gets Z = 0. For example 12.34567 becomes 12.346.
            if (testSel == InputKind.InputSelect)
            {
                InterfacePointBase p = (InterfacePointBase)context.SelectedObject;
                selPoint = new GeoPoint3D(p.X, p.Y, p.Z);
            }
            else if (testSel == InputKind.InputCoord)
            {
                selPoint = new GeoPoint3D(Math.Round(context.SelectedCoordX, 3), Math.Round(context.SelectedCoordY, 3), 0);
            }
            else
            {
                selPoint = null;
            }
            // The context is closed on every normal path before returning, so the next pick can
            // open a new one.
            context.CloseContextOnly();
            return selPoint;
        }

        /// <summary>
        /// Selection restricted to GeoPoint3D objects. This accepts object selection only, no typed
        /// coordinates, and returns the selected instance itself.
        /// </summary>
        public static GeoPoint3D SelectPointObject(graphicDataSourceModule GIM, String userInfoText)
        {
            GeoPoint3D selPoint = null;
            graphicInteractiveContext context = GIM.CreateInteractiveContext();
            context.InitSelection();
            context.AddSelectionByType(typeof(GeoPoint3D));
            context.DisplayText(userInfoText);
            InputKind testSel = context.SelectObject();
            if (testSel == InputKind.InputSelect)
            {
                selPoint = (GeoPoint3D)context.SelectedObject;
            }
            context.CloseContextOnly();
            return selPoint;
        }

        /// <summary>
        /// Same pattern as SelectPointObject, restricted to pass-point objects.
        /// </summary>
        public static GARVOTOR_PassPoint SelectPassPoint(graphicDataSourceModule GIM, String userInfoText)
        {
            GARVOTOR_PassPoint selPoint = null;
            graphicInteractiveContext context = GIM.CreateInteractiveContext();
            context.InitSelection();
            context.AddSelectionByType(typeof(GARVOTOR_PassPoint));
            context.DisplayText(userInfoText);
            InputKind testSel = context.SelectObject();
            if (testSel == InputKind.InputSelect)
            {
                selPoint = (GARVOTOR_PassPoint)context.SelectedObject;
            }
            context.CloseContextOnly();
            return selPoint;
        }


        /// <summary>
        /// Like PickPointOrCoord, but a typed coordinate keeps the context's Z and is not rounded.
        /// </summary>
        public static GeoPoint3D pickSingleCoord(graphicDataSourceModule GIM, String userInfoText)
        {
            GeoPoint3D selPoint = null;
            graphicInteractiveContext context = GIM.CreateInteractiveContext();
            context.InitSelection();
            context.AddSelectionByType(typeof(InterfacePointBase));
            context.DisplayText(userInfoText);
            InputKind testSel = context.InputCoordAndSelect();
            if (testSel == InputKind.InputCoord)
            {
                selPoint = new GeoPoint3D(context.SelectedCoordX, context.SelectedCoordY, context.SelectedCoordZ);
            }
            else if (testSel == InputKind.InputSelect)
            {
                InterfacePointBase p = (InterfacePointBase)context.SelectedObject;
                selPoint = new GeoPoint3D(p.X, p.Y, p.Z);
            }
            context.CloseContextOnly();
            return selPoint;
        }

        /// <summary>
        /// Returns the selected transformation polyline, or null if nothing was selected.
        /// </summary>
        public static transfPolyLine pickTransfLine(graphicDataSourceModule GIM, String userInfoText)
        {
            transfPolyLine selPoint = null;
            graphicInteractiveContext context = GIM.CreateInteractiveContext();
            context.InitSelection();
            context.AddSelectionByType(typeof(transfPolyLine));
            context.DisplayText(userInfoText);
            if (context.SelectObject() == InputKind.InputSelect)
            {
                selPoint = (transfPolyLine)context.SelectedObject;
            }
            context.CloseContextOnly();
            return selPoint;
        }

        /// <summary>
        /// Returns the selected transformation draw line, or null if nothing was selected.
        /// </summary>
        public static transfDrawLine pickTransfDrawLine(graphicDataSourceModule GIM, String userInfoText)
        {
            transfDrawLine selPoint = null;
            graphicInteractiveContext context = GIM.CreateInteractiveContext();
            context.InitSelection();
            context.AddSelectionByType(typeof(transfDrawLine));
            context.DisplayText(userInfoText);
            if (context.SelectObject() == InputKind.InputSelect)
            {
                selPoint = (transfDrawLine)context.SelectedObject;
            }
            context.CloseContextOnly();
            return selPoint;
        }

        /// <summary>
        /// Gives p1 the height of the terrain or structure below it. It builds a two-point polyline
        /// p1–p2, lets ElevationTool set heights from the top triangles, and copies the new Z of
        /// the first vertex back into p1. p2 is not changed.
        /// </summary>
        public static bool GetElevationByTri(InterfacePointBase p1, InterfacePointBase p2, TriangulationContainer cont, bool isHorizon, out string mssg)
        {
            ReadOnlyCollection<Triangle> tris = GetTopTriangles(cont, isHorizon, out mssg);

            if (tris == null)
            {
                return false;
            }

            GeoObjectPolyline3D line = new GeoObjectPolyline3D();
            line.PL.Add(new GeoPoint3D(p1.X, p1.Y, p1.Z));
            line.PL.Add(new GeoPoint3D(p2.X, p2.Y, p2.Z));

            // The polyline vertices are copies, so this line alone changes nothing in p1 or p2.
            // The Z is copied back on the next line.
            ElevationTool.getElevations(tris, line, 0);
            p1.Z = line.PL[0].Z;
            return true;
        }

        /// <summary>
        /// Selects which triangles count as the top surface. Returns null only if the chosen
        /// container call returns null. In that case mssg holds whatever that call reported.
        /// </summary>
        public static ReadOnlyCollection<Triangle> GetTopTriangles(TriangulationContainer cont, bool isHorizon, out string mssg)
        {
            ReadOnlyCollection<Triangle> tris = null;
            mssg = "";

            // A horizon is used whole. Every triangle counts as its surface.
            if (isHorizon)
            {
                tris = cont.GetCompleteTriangleList();
            }
            else
            {
                // Extended containers keep triangles grouped by quantity type, so the Top group is
                // read directly. Other containers fall back to the quick top-area search.
                if (cont is TriangulationContainerExtended)
                {
                    tris = (cont as TriangulationContainerExtended).GetTrianglesByQtyType(TriangleGroupQuantityTypes.Top, true).AsReadOnly();
                }
                else
                {
                    tris = cont.GetTopAreaQuick(out mssg);
                }
            }

            return tris;
        }

        /// <summary>
        /// Call this before a new run so suffixes added by setVolumeValues start again at _N_1.
        /// </summary>
        public static void resetChildCounter()
        {
            childCounter = 0;
        }

        /// <summary>
        /// Copies the compound's current column and wall volumes into movedColumn and movedWall,
        /// each shifted by getOffset onto RefContainer. The templates stay unchanged because the
        /// copies are deep clones.
        /// </summary>
        public static void setOffsetsToObj(ComponentBase RefContainer)
        {
            GeoOffset tempGOffset = null;
            if (ActCompound.actColumn != null)
            {
                // Only the column is null-checked after cloning. The wall branch below also checks
                // its clone.
                movedColumn = ((VolumeObject3D)SerializationTool.DeepClone(ActCompound.actColumn.ParamCubeDef.BrepCubeDef.MyVol));
                tempGOffset = TC_3Dparts.getOffset(RefContainer, geomType.Column);
                TC_3Dparts.setOffset(movedColumn, tempGOffset);
            }
            if (ActCompound.actWall != null)
            {
                movedWall = ((VolumeObject3D)SerializationTool.DeepClone(ActCompound.actWall.ParamCubeDef.BrepCubeDef.MyVol));
                if (movedWall != null)
                {
                    tempGOffset = TC_3Dparts.getOffset(RefContainer, geomType.Wall);
                    TC_3Dparts.setOffset(movedWall, tempGOffset);
                }
            }
        }

        /// <summary>
        /// Picks the guide line, then calls cloneOrientedOnLineSegmengt for each pair of
        /// neighbouring vertices and collects the results. Returns null if no line was picked. A
        /// line with a single vertex gives an empty list.
        /// </summary>
        public static List<VolumeObject3D> cloneOrientedOnLine(freeVerticalSegment actsegment, placementOptions placementOption)
        {
            List<VolumeObject3D> lVol = new List<VolumeObject3D>();
            CommonDataNamedLine theLine = TC_LineEdit3D.pickLine(FormNewSegment.NAME_SEGMENT_GUIDELINE);
            if (theLine == null)
            {
                return null;
            }
            for (int c = 0; c < theLine.VertexList.Count - 1; c++)
            {
                lVol.AddRange(cloneOrientedOnLineSegmengt(actsegment, theLine.VertexList[c], theLine.VertexList[c + 1], placementOption));
            }
            return lVol;
        }

        /// <summary>
        /// Returns a point offset sideways from the segment prevPoint→nextPoint. The direction is
        /// the segment direction minus a quarter turn. atStart measures from prevPoint, otherwise
        /// from nextPoint.
        /// </summary>
        public static GeoPoint3D getSidePoint(GeoPoint3D prevPoint, GeoPoint3D nextPoint, double offset, bool atStart)
        {
            GeoPoint3D pRes = new GeoPoint3D();
            double dir = GeoTool.Get().PointDirection(prevPoint, nextPoint) - (Math.PI / 2);
            if (atStart)
            {
                bool Ok = GeoTool.Get().CalculatePointVector(prevPoint, offset, dir, ref pRes);
            }
            else
            {
                bool Ok = GeoTool.Get().CalculatePointVector(nextPoint, offset, dir, ref pRes);
            }
            return pRes;
        }

        /// <summary>
        /// Places pieces of Length2D along one line segment. The loop ends when less than Length2D
        /// of the budget is left. Each piece uses up StationDist of that budget, while getNextPair
        /// moves the station by Length2D plus GapDistance. Example: segment length 10, Length2D 2,
        /// StationDist 2.5 gives budgets 10, 7.5, 5 and 2.5, so 4 pieces.
        /// </summary>
        public static List<VolumeObject3D> cloneOrientedOnLineSegmengt(freeVerticalSegment actsegment, InterfacePointBase p1World, InterfacePointBase p2World, placementOptions placementOption)
        {
            List<VolumeObject3D> lVol = new List<VolumeObject3D>();
            double remainLength = 0;
            double pointDist;
            pointDist = GeoTool.Get().PointDistance(p1World,p2World);
            
            pointPair newPair = null;
            GeoPoint3D oldPoint = null;
            double xi = 0;
            remainLength = pointDist;
            bool boAlternate = true;
            int counter = 0;


            while (remainLength >= placementOption.Length2D)
            {
                newPair = getNextPair(ref xi, counter, p1World, p2World, placementOption, oldPoint);
                // When Alternate is off, boAlternate stays true and every piece lies on the line.
                // When it is on, pieces switch between on the line and offset to the side.
                if (boAlternate)
                {
                    lVol.Add( cloneSegmentVerticalOnLine(actsegment, newPair.StartP, newPair.EndP, placementOption, false));
                    if (placementOption.Alternate)
                    {
                        boAlternate = false;
                    }
                }
                else
                {
                    // The side piece runs from the point offset at EndP to the point offset at
                    // StartP, so it points the opposite way to the on-line pieces.
                    lVol.Add(cloneSegmentVerticalOnLine(actsegment, getSidePoint(newPair.StartP, newPair.EndP, placementOption.SideOffset, false), getSidePoint(newPair.StartP, newPair.EndP, placementOption.SideOffset, true), placementOption, false));
                    boAlternate = true;
                }
                remainLength -= placementOption.StationDist;
                counter += 1;
                // A copy of the end point is kept so that, with no gap, getNextPair can start the
                // next piece exactly where this one ended.
                oldPoint = newPair.EndP.createCopy();
            }
            return lVol;
        }

        /// <summary>
        /// Works out the start and end of the next piece as stations along p1World→p2World and
        /// moves stationValue forward through ref. Example: StartOffSet 1, Length2D 2, GapDistance
        /// 0.5 gives pieces [1,3], [3.5,5.5], [6,8].
        /// </summary>
        private static pointPair getNextPair(ref double stationValue, int counter, InterfacePointBase p1World, InterfacePointBase p2World, placementOptions placementOption, GeoPoint3D oldPoint)
        {
            pointPair retP = new pointPair();
            // The first piece always starts at StartOffSet, whatever the gap setting.
            if (counter == 0)
            {
                stationValue = placementOption.StartOffSet;
                retP.StartP = GeoTool.Get().interpolPoint3DInterface(p1World, p2World, stationValue);
                stationValue = stationValue + placementOption.Length2D;
                retP.EndP = GeoTool.Get().interpolPoint3DInterface(p1World, p2World, stationValue);
            }
            else
            {
                // With no gap, the previous end point is reused as the new start. Only the end is
                // interpolated.
                if (placementOption.GapDistance == 0)
                {
                    retP.StartP = oldPoint;
                    stationValue = stationValue + placementOption.Length2D;
                    retP.EndP = GeoTool.Get().interpolPoint3DInterface(p1World, p2World, stationValue);
                }
                else
                {
                    stationValue = stationValue + placementOption.GapDistance;
                    retP.StartP = GeoTool.Get().interpolPoint3DInterface(p1World, p2World, stationValue);
                    stationValue = stationValue + placementOption.Length2D;
                    retP.EndP = GeoTool.Get().interpolPoint3DInterface(p1World, p2World, stationValue);
                }
            }
            return retP;
        }

        /// <summary>
        /// Prepares the template segment at the origin, then places copies on a picked line in one
        /// of three modes. Returns null if no line was picked. A mode not handled here gives an
        /// empty list.
        /// </summary>
        public static List<VolumeObject3D> cloneSimpleOnLine(freeVerticalSegment actsegment, GeoPoint3D p1Local, PlacmentModes placementMode, bool closeTop, bool closeBase, double startOffset, double gapDist)
        {
            List<VolumeObject3D> lVol = new List<VolumeObject3D>();
            CommonDataNamedLine theLine = TC_LineEdit3D.pickLine(FormNewSegment.NAME_SEGMENT_GUIDELINE);
            
            if (theLine == null)
            {
                return null;
            }

            // Puts the template profile with p1Local on the origin and tessellates it.
            // createSegment clones the resulting MyVol, so this has to happen before any
            // placement.
            actsegment.ParamCubeDef.brepVerticalDef.setByPassPointVertical(actsegment.ParamCubeDef.PolyDef, actsegment.ParamCubeDef.length, p1Local, new GeoPoint3D(0, 0, 0), true);
            bool res = actsegment.ParamCubeDef.brepVerticalDef.createTesselation(actsegment.ObjectName, actsegment.myMaterial, closeTop, closeBase, out String m);

            // Step length along the line: the profile's height plus the requested gap between
            // copies.
            double segmentHeight = Brep_VerticalSegment.getHeightByPoly(actsegment.ParamCubeDef.PolyDef)  + gapDist;

            // A closed profile is placed centred on points along the line, an open one as pieces
            // running from point to point (see placeOnLine).
            bool polyIsClosed = false;
            if (actsegment.ParamCubeDef.PolyDef.isClosed())
            {
                polyIsClosed = true;
            }
            if (placementMode == PlacmentModes.verticalOnLine)
            {
                for (int c = 0; c < theLine.VertexList.Count - 1; c++)
                {
                    placeOnLine(actsegment, p1Local, ref lVol, theLine, c, startOffset, segmentHeight, closeTop, closeBase, polyIsClosed);
                }
            }
            else if (placementMode == PlacmentModes.verticalStretch)
            {
                for (int c = 0; c < theLine.VertexList.Count - 1; c++)
                {
                    // Stretch mode makes one scaled copy per line segment, mapped from its start
                    // vertex to its end vertex and raised by the start vertex Z.
                    createSegment(ref lVol, actsegment, new GeoPoint3D(theLine.VertexList[c]), new GeoPoint3D(theLine.VertexList[c + 1]), segmentHeight, theLine.VertexList[c].Z, true);
                }
            }
            else if (placementMode == PlacmentModes.verticalOnVertices)
            {

                GeoPoint3D vp;
                // Vertex mode runs over all vertices, the last one included, so n vertices give n
                // copies.
                for (int c = 0; c < theLine.VertexList.Count; c++)
                {
                    vp = new GeoPoint3D(theLine.VertexList[c].X, theLine.VertexList[c].Y, theLine.VertexList[c].Z);
                    lVol.Add(cloneSegmentVertical(actsegment, p1Local, vp, closeTop, closeBase, false));
                }
            }
            return lVol;
        }

        /// <summary>
        /// Fills one line segment (vertices c and c+1) with copies of the segment. Open mode:
        /// pieces of the given length placed end to end. Closed mode: clones placed on interpolated
        /// points. What is left at the end of the segment, shorter than the length, gets no open
        /// piece.
        /// </summary>
        private static void placeOnLine(freeVerticalSegment actsegment, GeoPoint3D p1Local, ref List<VolumeObject3D> retList, CommonDataNamedLine alignment, int c, double startOffset, double length, bool closeTop, bool closeBase, bool centerOnLine)
        {
            double remainLength = 0;

            // Open-mode example with startOffset 0, length 2 and segment length 5: pieces [0,2]
            // and [2,4], then the remaining 1 ends the loop.
            double lineLength = GeoTool.Get().PointDistance(alignment.VertexList[c], alignment.VertexList[c + 1]);
            GeoPoint3D hP = null;
            GeoPoint3D point = null;

            double xi = startOffset;
            remainLength = lineLength;

            // An offset under 1 mm counts as zero, and hP starts at the vertex; with a larger
            // offset, hP starts at the offset point.
            if (startOffset < 0.001)
            {
                hP = new GeoPoint3D(alignment.VertexList[c]);
                point = new GeoPoint3D(alignment.VertexList[c]);
            }
            else
            {
                point = GeoTool.Get().interpolPoint3DInterface(alignment.VertexList[c], alignment.VertexList[c + 1], xi);
                hP = point;
            }
            while (remainLength >= length)
            {
                if (centerOnLine == false)
                {
                    point = GeoTool.Get().interpolPoint3DInterface(alignment.VertexList[c], alignment.VertexList[c + 1], xi + length);
                    // Every piece is raised by the Z of the segment's start vertex, not by a
                    // height interpolated along the line.
                    createSegment(ref retList, actsegment, hP, point, length, alignment.VertexList[c].Z, false);
                }
                else
                {
                    retList.Add(cloneSegmentVertical(actsegment, p1Local, point, closeTop, closeBase, false));
                    point = GeoTool.Get().interpolPoint3DInterface(alignment.VertexList[c], alignment.VertexList[c + 1], xi);
                }
                hP = point;

                xi += length;
                remainLength -= length;
            }
            // In closed mode a clone is added after the loop at the last computed point. One more
            // is added at station xi if that station is still inside the segment.
            if (centerOnLine)
            {
                retList.Add(cloneSegmentVertical(actsegment, p1Local, point, closeTop, closeBase, false));
                if (xi < lineLength)
                {
                    point = GeoTool.Get().interpolPoint3DInterface(alignment.VertexList[c], alignment.VertexList[c + 1], xi);
                    retList.Add(cloneSegmentVertical(actsegment, p1Local, point, closeTop, closeBase, false));
                }
            }
        }

        /// <summary>
        /// Deep-clones the template's vertical volume, gives it a new reference ID, and maps local
        /// (0,0,0) and (0,length,0) onto prevPoint and nextPoint. It then lifts every point by
        /// zVal. doScale stretches the piece to the real distance between the two points.
        /// </summary>
        private static void createSegment(ref List<VolumeObject3D> retList, freeVerticalSegment actsegment, GeoPoint3D prevPoint, GeoPoint3D nextPoint, double length, double zVal, bool doScale)
        {
            transformationDefinitionMoveRotateScale2D Transform;
            VolumeObject3D locVol = (VolumeObject3D)SerializationTool.DeepClone(actsegment.ParamCubeDef.brepVerticalDef.MyVol);
            if (locVol != null)
            {
                locVol.InternalReferenceID = new GUIDReferenceID();
                Transform = CoordinateSystemHelper.CreateTransformByFourPoints(new GeoPoint3D(0, 0, 0), prevPoint, new GeoPoint3D(0, length, 0), nextPoint, doScale);
                locVol.Transform(Transform);
                foreach (Point p in locVol._Container.PointList)
                {
                    p.Z += zVal;
                }
                retList.Add(locVol);
            }
            else
            {
                // If cloning returned null, the user is told the object could not be cloned and
                // nothing is added to the list.
                DialogResult result = garvotorMessageBox.ShowMessage(actsegment.ObjectName + " konnte nicht geklont werden", null);

            }
        }

        /// <summary>
        /// Picks the guide line and hands it to cloneAlongLine. Returns null on cancel. startNumber
        /// is passed through by ref, so the caller gets the next free field number.
        /// </summary>
        public static List<VolumeObject3D> cloneMultipleObj(compoundVolumes actCompound, GeoPoint3D PickedTranslPoint, GeoPoint3D PickedRotatPoint, bool createPit, bool setStart, bool setEnd, ref int startNumber)
        {
            CommonDataNamedLine theLine = TC_LineEdit3D.pickLine(FormNewSegment.NAME_SEGMENT_GUIDELINE);
            if (theLine == null)
            {
                return null;
            }
            // Lines with fewer than 3 vertices need the user's confirmation. Answering No stops
            // here and returns null.
            if (theLine.VertexList.Count < 3)
            {
                if (garvotorMessageBox.ShowMessage("Die Linie hat nur " + theLine.VertexList.Count.ToString() + " Punkte. Trotzdem fortfahren?", null) == DialogResult.No)
                {
                    return null;
                }
            }
            if (theLine != null)
            {
                return cloneAlongLine(theLine, actCompound, PickedTranslPoint, PickedRotatPoint, createPit, setStart, setEnd, ref startNumber);
            }
            return null;
        }

        /// <summary>
        /// Places the compound's parts at every vertex of the alignment. Non-wall cube parts are
        /// cloned right away. Walls are buffered and finished at the next vertex, between that
        /// vertex and its mirrored pass points. Each vertex has its own field number, starting at
        /// startNumber. Example: startNumber 1 with four vertices gives fields 1 to 4 and leaves
        /// startNumber at 5.
        /// </summary>
        public static List<VolumeObject3D> cloneAlongLine(CommonDataNamedLine alignment, compoundVolumes actCompound, GeoPoint3D PickedTranslPoint, GeoPoint3D PickedRotatPoint, bool createPit, bool setStart, bool setEnd, ref int startNumber)
        {
            List<VolumeObject3D> lVol = new List<VolumeObject3D>();
            bool isParametricLine = false;
            // On a parametric line each vertex carries its own height, which replaces the stored
            // cube heights below.
            if (alignment is garvotorParametricLine)
            {
                isParametricLine = true;
            }
            // The primary object must be a cube. Its baseline and height drive the vertical
            // placement of everything else.
            if (actCompound.PrimaryObject.getParamBaseDef() is Parameter_Cube == false)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("To use this funktion, the type have to be wall or column (cube)", "Info", null);
                return null;
            }
            // Template baseline. A fresh copy of it is taken at each vertex and passed by ref, so
            // the clone calls can transform it.
            GeoObjectPolyline3D orig = ((Parameter_Cube)actCompound.PrimaryObject.getParamBaseDef()).BrepCubeDef.getBaseline();
            GeoObjectPolyline3D bLine = null;
            GeoPoint3D pBase = new GeoPoint3D();
            GeoPoint3D pBase2 = new GeoPoint3D();
            GeoPoint3D pTo = new GeoPoint3D();
            GeoPoint3D pTo2 = new GeoPoint3D();
            GeoPoint3D pTo3 = new GeoPoint3D();
            GeoPoint pTest = new GeoPoint3D();
            EQPAxisTool.EQPTAxisDef myAxisDef = new EQPAxisTool.EQPTAxisDef();

            alignment.AddLineDataToAxis(myAxisDef);


            double localStation = 0;
            GeoLine deflection = new GeoLine();
            CommonDataLineVertex oldPoint = null;
            double zTop = 0;
            double zBase = 0;
            double newHeight = 0;

            VolumeObject3D thisVol = null;
            List<bufferObject> bufferObjects = new List<bufferObject>();
            List<InterfacePointBase> ptList = new List<InterfacePointBase>();
            List<GeoPoint3D> mirPoints;
            bool createThisObject = true;
            int vertCount = 0;
            bool firstRun = true;
            // Each vertex is handled in order, and the order matters because walls buffered at one
            // vertex are only emitted at the next.
            foreach (CommonDataLineVertex myVertex in alignment.VertexList)
            {
                createThisObject = true;
                // setStart and setEnd only decide whether the non-wall parts at the first and last
                // vertex are added. Buffered walls are emitted either way.
                if (vertCount == 0)
                {
                    createThisObject = setStart;
                }
                if (vertCount == alignment.VertexList.Count - 1)
                {
                    createThisObject = setEnd;
                }
                vertCount++;
                if (oldPoint != null)
                {
                    // Station of this vertex: the running sum of the distances between consecutive
                    // vertices.
                    localStation += GeoTool.Get().PointDistance(oldPoint, myVertex);
                }
                bLine = orig.CreateCopy();
                // Example with height 3 and vertex Z 10: if lineIsOK is true, the top is 10 and
                // the base 7; otherwise the base is 10 and the top 13.
                if (TC_3Dparts.lineIsOK)
                {
                    zTop = myVertex.Z;
                    zBase = zTop - ((Parameter_Cube)actCompound.PrimaryObject.getParamBaseDef()).height;
                }
                else
                {
                    zBase = myVertex.Z;
                    zTop = zBase + ((Parameter_Cube)actCompound.PrimaryObject.getParamBaseDef()).height;
                }
                pBase = new GeoPoint3D(myVertex.X, myVertex.Y, zBase);

                // The end point of the line returned at this station gives the second destination
                // point, so the rotation of the placement follows that line's direction.
                bool deflectOK = myAxisDef.CreateLineAtStationWithBiSection(localStation, 2, 2, ref deflection, ref pTest);
                pBase2 = new GeoPoint3D(deflection.EP.X, deflection.EP.Y, myVertex.Z);
                // The transform for this vertex maps the picked translation and rotation points
                // onto pBase and pBase2. Every clone made at this vertex uses it.
                transform = GetTransformation(PickedTranslPoint, PickedRotatPoint, pBase, pBase2);
                // Walls buffered at the previous vertex are finished here, now that the current
                // vertex's placement is known.
                if (bufferObjects.Count > 0)
                {
                    foreach (bufferObject myBufferObj in bufferObjects)
                    {
                        ptList.Clear();
                        pTo2 = myBufferObj.internalCubeDef.TranslationPointDest;
                        pTo2.Transform(transform);
                        pTo2.Z = zTop;
                        pTo3 = myBufferObj.internalCubeDef.RotationPointDest;
                        pTo3.Transform(transform);
                        ptList.Add(pTo2);
                        ptList.Add(pTo3);
                        // The two destination points are mirrored across the line pBase–pBase2.
                        // The code continues only if both mirrored points come back.
                        mirPoints = GeoTool.Get().MirrorPoints(pBase, pBase2, ptList);
                        if (mirPoints.Count == 2)
                        {
                            // The mirrored translation point becomes the wall's end pass point, at
                            // top height plus the wall's own Z offset.
                            mirPoints[0].Z = zTop + myBufferObj.internalCubeDef.TranslationPointOffset.dZ;
                            if (isParametricLine)
                            {
                                newHeight = ((garvotorParametricLineVertex)myVertex).getHight();
                            }
                            else
                            {
                                newHeight = myBufferObj.internalCubeDef.height;
                            }

                            // Sets the wall's end from the pass point and height. If this fails, a
                            // warning is shown and the wall is skipped.
                            if (myBufferObj.internalCubeDef.setEndPointsByPassPoints(mirPoints[0], newHeight, out string mssgLocal))
                            {
                                string oldName = myBufferObj.componentName;
                                // A wall with panels is rebuilt as segment cubes, and each panel
                                // cube becomes a separate volume.
                                if (myBufferObj.InternalPanels.Count > 0)
                                {
                                    myBufferObj.internalCubeDef.createSegments(myBufferObj.InternalPanels);
                                    bool res = myBufferObj.internalCubeDef.createTessalation(out mssgLocal);

                                    foreach (SegmentBufferObj mysegmentCube in myBufferObj.internalCubeDef.PanelCubes)
                                    {
                                        addVolume(ref lVol, mysegmentCube.internalCube.getBrepBaseDef(), mysegmentCube._SegmentName, mysegmentCube.material, myBufferObj.fieldCounter);
                                    }
                                    // Moves on to the next buffered wall, so a panelled wall is
                                    // not also added as one whole cube.
                                    continue;
                                }
                                if (myBufferObj.internalCubeDef.BrepCubeDef.createCubeTesselation(oldName, myBufferObj.myMaterial, out mssgLocal))
                                {
                                    addVolume(ref lVol, myBufferObj.internalCubeDef.BrepCubeDef, oldName, myBufferObj.myMaterial, myBufferObj.fieldCounter);
                                }
                                else
                                {
                                    MessageInterface.Instance.ShowMessageBox("Error creating:" + myBufferObj.componentName, "warning", IconTypes.Warnung);
                                }
                            }
                            else
                            {
                                MessageInterface.Instance.ShowMessageBox("Error creating:" + myBufferObj.componentName, "warning", IconTypes.Warnung);
                            }
                        }
                    }
                    // The buffer is emptied once per vertex. Walls still buffered at the last
                    // vertex are never processed.
                    bufferObjects.Clear();
                }
                firstRun = false;
                if (isParametricLine)
                {
                    newHeight = ((garvotorParametricLineVertex)myVertex).getHight();
                }
                // Each cube part of the compound is handled at this vertex. Parts whose parameters
                // are not Parameter_Cube are skipped.
                foreach (ComponentBase childObj in actCompound.ListOfObjects)
                {
                    if (childObj.getParamBaseDef() is Parameter_Cube)
                    {
                        if (!(childObj is WallElement))
                        {
                            // On a parametric line a column gets the vertex height written into
                            // its own parameters and is rebuilt before cloning. The change stays
                            // on the component.
                            if (childObj is Column3D && isParametricLine)
                            {
                                ((Parameter_Cube)childObj.getParamBaseDef()).height = newHeight;
                                thisVol = createcChangedColumn((Parameter_Cube)childObj.getParamBaseDef(), bufferObject.getFieldName(childObj.ObjectName, startNumber), ref bLine, PickedTranslPoint, PickedRotatPoint, pBase, pBase2, childObj.myMaterial, firstRun, false, false, false);

                            }
                            else
                            {
                                thisVol = cloneSingleObj(((Parameter_Cube)childObj.getParamBaseDef()).BrepCubeDef.MyVol, bufferObject.getFieldName(childObj.ObjectName, startNumber), ref bLine, PickedTranslPoint, PickedRotatPoint, pBase, pBase2, childObj.myMaterial, firstRun);
                            }
                            firstRun = false;
                            setPropertys(ref thisVol, childObj);
                            setFieldProperty(ref thisVol, startNumber);
                            double vol = thisVol.CalculateVolumeIfNecessary();
                            // The volume is built and its properties set even when the start/end
                            // flags prevent it from being added.
                            if (createThisObject)
                            {
                                lVol.Add(thisVol);
                            }
                        }
                        else
                        {
                            // Walls are not placed here. Their transformed translation point, a
                            // partial clone of their cube definition and the current field number
                            // are buffered for the next vertex.
                            if (isParametricLine)
                            {
                                ((Parameter_Cube)childObj.getParamBaseDef()).height = newHeight;
                            }
                            // On the first vertex transform has just been set by
                            // GetTransformation, so it is not null.
                            if (transform != null)
                            {
                                pTo.set3D(childObj.getParamBaseDef().TranslationPointDest);
                                pTo.Transform(transform);
                                pTo.Z = zTop + childObj.getParamBaseDef().TranslationPointOffset.dZ;
                                bufferObjects.Add(new bufferObject(childObj.ObjectName, pTo, ((WallElement)childObj).ParamCubeDef.getPartialClone(), childObj.myMaterial, startNumber, ((WallElement)childObj).panels));
                            }
                        }
                    }
                }
                oldPoint = myVertex;
                // The field number advances once per vertex, whether or not any volume was added.
                startNumber++;
            }
            return lVol;
        }

        /// <summary>
        /// Finishes a built wall or panel volume and appends it to the list: name, colour, wall
        /// properties, field number and volume calculation. Returns without adding anything when
        /// the cube has no volume.
        /// </summary>
        private static void addVolume(ref List<VolumeObject3D> retList, Brep_Cube GeomDef, string newName, GARVOTORMaterial _Material, int fieldCounter)
        {
            if (GeomDef.MyVol == null)
            {
                return;
            }
            GeomDef.MyVol.FlagCalculateView2D = true;
            // The cube's own volume object is used and renamed directly, not a clone of it.
            VolumeObject3D newVol = GeomDef.MyVol;
            newVol.FlagCalculateView2D = true;
            newVol._Name = newName;
            if (_Material != null)
            {
                newVol._Color = _Material._Farbe;
            }
            setWallPropertys(ref newVol, _Material);
            setFieldProperty(ref newVol, fieldCounter);
            double vol = newVol.CalculateVolumeIfNecessary();
            retList.Add(newVol);
        }

        /// <summary>
        /// Builds a vertical segment as long as the 3D distance between the two world points. It
        /// tessellates the segment at the origin, then transforms it out of a coordinate system
        /// placed at p1World and pointing toward p2World.
        /// </summary>
        public static VolumeObject3D StretchSegment(freeVerticalSegment segment, GeoPoint3D p1Local, GeoPoint3D p1World, GeoPoint3D p2World, bool closeTopExt, bool closeBaseExt, bool changeName)
        {
            Brep_VerticalSegment locBrep = new Brep_VerticalSegment();

            // This uses the 3D distance, so a sloped span gives a longer segment than its plan
            // length.
            double tempDist = GeoTool.Get().PointDistance3D(p1World, p2World);
            bool res = locBrep.setPointsOriginVertical(segment.ParamCubeDef.PolyDef, tempDist);
            res = locBrep.createTesselation(closeTopExt, closeBaseExt, out string mssg);
            CoordinateSystem3D cs2 = new CoordinateSystem3D();
            cs2.CreateByOriginAndDirection(p1World, p2World);
            locBrep.myVol._Container.TransformOUT(cs2);

            return locBrep.myVol;
        }


        /// <summary>
        /// Places one copy of the profile so that its local pass point p1Local lands on p1World.
        /// Then it tessellates, names and registers the copy.
        /// </summary>
        public static VolumeObject3D cloneSegmentVertical(freeVerticalSegment segment, GeoPoint3D p1Local, GeoPoint3D p1World, bool closeTopExt, bool closeBaseExt, bool changeName)
        {
            Brep_VerticalSegment locBrep = new Brep_VerticalSegment();
            locBrep.setByPassPointVertical(segment.ParamCubeDef.PolyDef, segment.ParamCubeDef.length, p1Local, p1World, false);
            createVolume(ref locBrep, segment, closeTopExt, closeBaseExt, changeName);
            return locBrep.myVol;
        }

        /// <summary>
        /// Like cloneSegmentVertical, but it uses the two local pass points from the options and
        /// maps them onto two world points. The options also supply the extrusion direction and the
        /// top/base caps.
        /// </summary>
        public static VolumeObject3D cloneSegmentVerticalOnLine(freeVerticalSegment segment, GeoPoint3D p1World, GeoPoint3D p2World, placementOptions placementOption, bool changeName)
        {
            Brep_VerticalSegment locBrep = new Brep_VerticalSegment();
            locBrep.setGeomByPassPointsVertical(segment.ParamCubeDef.PolyDef, placementOption.P1Local, placementOption.P2Local, p1World, p2World, segment.ParamCubeDef.Length, placementOption.ExtrudeToUpper);
            createVolume(ref locBrep, segment, placementOption.CloseTop, placementOption.CloseBase, changeName);
            return locBrep.myVol;
        }

        /// <summary>
        /// Conical extrusion goes through createVolume. Any other type builds a spheric segment,
        /// which is tessellated with the segment's name and material itself and does not call
        /// setVolumeValues.
        /// </summary>
        public static VolumeObject3D cloneSpecialForm(freeVerticalSegment segment, GeoPoint3D p1World, bool closeTopExt, bool closeBaseExt, bool changeName, extrusionTypes extrusionType, double factor)
        {
            if (extrusionType == extrusionTypes.conical)
            {
                Brep_VerticalSegment locBrep = new Brep_VerticalSegment();
                locBrep.setByPassPointConical(segment.ParamCubeDef.PolyDef, segment.ParamCubeDef.length, p1World, factor);
                createVolume(ref locBrep, segment, closeTopExt, closeBaseExt, changeName);
                return locBrep.myVol;
            }
            else
            {
                Brep_SphericSegment locBrep = new Brep_SphericSegment();
                locBrep.setByPassPointSpheric(segment.ParamCubeDef.PolyDef, segment.ParamCubeDef.length, p1World, factor);
                bool res = locBrep.createTesselation(segment.ObjectName, segment.myMaterial, false, false, out string mssg);
                return locBrep.myVol;
            }
        }

        /// <summary>
        /// Tessellates the segment with the requested caps, then gives the new volume its ID,
        /// material and name.
        /// </summary>
        private static void createVolume(ref Brep_VerticalSegment locBrep, freeVerticalSegment segment, bool closeTopExt, bool closeBaseExt, bool changeName)
        {
            bool res = locBrep.createTesselation(closeTopExt, closeBaseExt, out string mssg);
            setVolumeValues(locBrep.myVol, segment.ObjectName, segment.myMaterial, changeName);
        }

        /// <summary>
        /// Gives a new volume a new GUID, registers it as an original object with the global
        /// reference tool, and sets the material and name. With changeName, the shared counter is
        /// increased and appended: counter 2 and name "Wall" give "Wall_N_3".
        /// </summary>
        private static void setVolumeValues(VolumeObject3D newVol, string name, GARVOTORMaterial material, bool changeName)
        {
            newVol.InternalReferenceID.SetGUID(Guid.NewGuid());
            GlobalGUIDReferenceTool._Instance.AddOriginalObject(newVol);
            newVol.FlagCalculateView2D = true;
            newVol._Material = material;
            if (changeName)
            {
                childCounter++;
                newVol._Name = name + "_N_" + childCounter.ToString();
            }
            else
            {
                newVol._Name = name;
            }
        }

        /// <summary>
        /// Rebuilds the column cube at its current height, keeping the Z of p1u as base. The
        /// parent's material is used for this rebuild. It then re-tessellates and clones the
        /// refreshed volume with the passed material.
        /// </summary>
        public static VolumeObject3D createcChangedColumn(Parameter_Cube oriObj, string name, ref GeoObjectPolyline3D baseLine, GeoPoint3D p1local, GeoPoint3D p2local, GeoPoint3D p1World, GeoPoint3D p2World, GARVOTORMaterial material, bool refrehsTransform, bool resetZ = false, bool setOnTop = false, bool changeName = true)
        {
            oriObj.BrepCubeDef.refreshOnlyHeight(name, oriObj.MyParent.myMaterial, ((Point)oriObj.BrepCubeDef.p1u).Z, oriObj.height);
            bool res = oriObj.createTessalation(out string mssg);
            return cloneSingleObj(oriObj.BrepCubeDef.MyVol, name, ref baseLine, p1local, p2local, p1World, p2World, material, refrehsTransform, false, resetZ, setOnTop, changeName);

        }

        /// <summary>
        /// Clones a component's volume to the world points, always with a fresh transform and
        /// without scaling. It then adds type, material and dimension properties and calculates the
        /// volume.
        /// </summary>
        public static VolumeObject3D cloneSingleCompound(ComponentBase cC, ref GeoObjectPolyline3D baseLine, GeoPoint3D p1local, GeoPoint3D p2local, GeoPoint3D p1World, GeoPoint3D p2World, GARVOTORMaterial material, bool refrehsTransform, bool resetZ = false, bool setOnTop = false, bool changeName = true)
        {
            VolumeObject3D newVol = cloneSingleObj(cC.getParamBaseDef().getVolumeObj(), cC.ObjectName, ref baseLine, p1local, p2local, p1World, p2World, cC.myMaterial, true, false);
            setPropertys(ref newVol, cC);
            double vol = newVol.CalculateVolumeIfNecessary();
            return newVol;
        }

        /// <summary>
        /// Deep-clones the volume so the template stays unchanged, and wraps the clone's properties
        /// and container in a located volume tied to the two world points. It sets ID and name,
        /// then moves it by the points. A null source returns null.
        /// </summary>
        public static LocatedVolumeObject3D cloneSingleObj(VolumeObject3D oriObj, string name, ref GeoObjectPolyline3D baseLine, GeoPoint3D p1local, GeoPoint3D p2local, GeoPoint3D p1World, GeoPoint3D p2World, GARVOTORMaterial material, bool refrehsTransform, bool scale = false, bool resetZ = false, bool setOnTop = false, bool changeName = true)
        {
            if (oriObj == null)
            {
                return null;
            }
            VolumeObject3D tObj = (VolumeObject3D)SerializationTool.DeepClone(oriObj);
            LocatedVolumeObject3D newVol = new LocatedVolumeObject3D(p1World, p2World);
            newVol.Properties = tObj.Properties;
            newVol._Container = tObj._Container;
            setVolumeValues(newVol, name, material, changeName);
            // By default the vertical shift is p1World.Z itself, added to the clone's own Z
            // values.
            double newZ = p1World.Z;
            // resetZ measures the untransformed clone instead: its lowest point lands on
            // p1World.Z, or its highest with setOnTop. Example: minimum Z 0.5 and p1World.Z 10
            // give a shift of 9.5.
            if (resetZ)
            {
                if (!setOnTop)
                {
                    newZ = p1World.Z - tObj._Container.GetMinimumZ();
                }
                else
                {
                    newZ = p1World.Z - tObj._Container.GetMaximumZ();
                }
            }
            setVolumeByPoints(newVol, ref baseLine, p1local, p2local, p1World, p2World, newZ, refrehsTransform, scale);
            return newVol;
        }

        /// <summary>
        /// Overload without scaling. The scale factor it computes is discarded.
        /// </summary>
        public static transformationDefinitionMoveRotateScale2D GetTransformation(GeoPoint pOneOrigin, GeoPoint pTwoOrigin, GeoPoint pOneDestination, GeoPoint pTwoDestination)
        {
            double factor;
            return GetTransformation(pOneOrigin, pTwoOrigin, pOneDestination, pTwoDestination, false, out factor);
        }

        /// <summary>
        /// Builds a plan transform that moves origin point one onto destination point one. It then
        /// rotates around that destination by the change in direction of the point pairs and can
        /// optionally scale.
        /// </summary>
        public static transformationDefinitionMoveRotateScale2D GetTransformation(GeoPoint pOneOrigin, GeoPoint pTwoOrigin, GeoPoint pOneDestination, GeoPoint pTwoDestination, bool scale, out double scaleFactor)
        {
            scaleFactor = 1;
            transformationDefinitionMoveRotateScale2D locTransform = new transformationDefinitionMoveRotateScale2D();
            // Translation example: origin (1,2) and destination (11,7) give a shift of (10,5).
            locTransform.SetTranslation(pOneDestination.X - pOneOrigin.X, pOneDestination.Y - pOneOrigin.Y);
            if (scale)
            {
                // Scale is the ratio of the distances between the point pairs, for example 8 / 4 =
                // 2. Scaling is about the first origin point, so the origin points must be
                // distinct.
                scaleFactor = GeoTool.Get().PointDistance(pTwoDestination, pOneDestination) / GeoTool.Get().PointDistance(pTwoOrigin, pOneOrigin);
                locTransform.SetScaleNullpoint(pOneOrigin.X, pOneOrigin.Y);
                locTransform.SetScaleXYZ(scaleFactor);
            }
            double oriDir = GeoTool.Get().PointDirection(pOneOrigin, pTwoOrigin);
            double destDir = GeoTool.Get().PointDirection(pOneDestination, pTwoDestination);
            locTransform.SetRotation(pOneDestination, destDir - oriDir);
            return locTransform;
        }

        /// <summary>
        /// Applies the static transform to every container point and every baseline point, then
        /// adds deltaZ. The baseline is changed in place. It is passed by ref, but the reference is
        /// never replaced.
        /// </summary>
        public static void setVolumeByPoints(VolumeObject3D newVol, ref GeoObjectPolyline3D baseLine, GeoPoint pOneOri, GeoPoint pTwoOri, GeoPoint pOneDest, GeoPoint pTwoDest, double deltaZ, bool refrehsTransform, bool scale)
        {
            double scaleFactor = 1;
            // The transform is rebuilt only when none exists yet or a refresh is requested.
            // Otherwise the new points are ignored and the previous placement is reused.
            if (transform == null | refrehsTransform)
            {
                transform = GetTransformation(pOneOri, pTwoOrigin: pTwoOri, pOneDestination: pOneDest, pTwoDestination: pTwoDest, scale: scale, scaleFactor: out scaleFactor);
            }
            foreach (TriangulationPoint p in newVol._Container.PointList)
            {
                p.Transform(transform);
                p.Z = p.Z + deltaZ;
            }
            if (baseLine != null)
            {
                foreach (GeoPoint3D p in baseLine.PL)
                {
                    p.Transform(transform);
                    p.Z = p.Z + deltaZ;
                }
            }
        }

        /// <summary>
        /// Uses the component's own type string as the type property.
        /// </summary>
        public static void setPropertys(ref VolumeObject3D newVol, ComponentBase cube)
        {
            setPropertys(ref newVol, cube.islComponentType, cube);
        }

        /// <summary>
        /// Marks the volume as a wall. When a material is given, it also stores the material's
        /// designation under "Armierung" and takes over its colour.
        /// </summary>
        public static void setWallPropertys(ref VolumeObject3D newVol, GARVOTORMaterial material)
        {
            newVol.addPropertyString(islComponentTypeTranslator.PROPERTY_NAME, islCivilComponentType.wall, true);
            if (material != null)
            {
                newVol.addPropertyString("Armierung", material._Bezeichnung, true);
                newVol._Color = material._Farbe;
            }
        }

        /// <summary>
        /// Writes the type, material designation and colour, and the cube dimensions if the
        /// component is a cube. A null component gets only the type.
        /// </summary>
        public static void setPropertys(ref VolumeObject3D newVol, string typ, ComponentBase cube)
        {
            newVol.addPropertyStringWithCheck(islComponentTypeTranslator.PROPERTY_NAME, typ, true);
            if (cube != null)
            {
                if (cube.myMaterial != null)
                {
                    newVol.addPropertyStringWithCheck("Armierung", cube.myMaterial._Bezeichnung, true);
                    newVol._Color = cube.myMaterial._Farbe;
                }
                Parameter_Cube pCC = cube.getParamBaseDef() as Parameter_Cube;
                if (pCC != null)
                {
                    setDimensionPropertys(ref newVol, pCC);
                }
            }
        }

        /// <summary>
        /// The field number is stored as a double property.
        /// </summary>
        public static void setFieldProperty(ref VolumeObject3D newVol, int counter)
        {
            newVol.addPropertyDouble("Feld-Nummer", (double)counter, true);

        }

        /// <summary>
        /// Writes length, width and height rounded to 3 decimals, for example 2.34567 becomes
        /// 2.346.
        /// </summary>
        public static void setDimensionPropertys(ref VolumeObject3D newVol, Parameter_Cube volDef)
        {
            newVol.addPropertyDouble("Länge", Math.Round(volDef.Length, 3), true);
            newVol.addPropertyDouble("Breite", Math.Round(volDef.Width, 3), true);
            newVol.addPropertyDouble("Höhe", Math.Round(volDef.Height, 3), true);
        }

        /// <summary>
        /// Adds a new PropertyDouble directly to the volume's property collection instead of going
        /// through addPropertyDouble.
        /// </summary>
        static private void setDoubleProperty(ref VolumeObject3D newVol, string pName, double pval)
        {
            PropertyDouble tPro;
            tPro = new PropertyDouble(pName, pval, "", true, true, PropertySources.Default);
            newVol.Properties.AddProperty(tPro);
        }
    }
}
