/*
 * Builds and draws the plaster layer's geometry from a closed outline in the layer's local
 * coordinate system. CalculateMe builds that outline, either as the default rectangle or trimmed
 * by the optional lower and upper segments. setBasicSlopeEdges then picks the outline's leftmost
 * and rightmost edges, and the base calculation continues from there. calculateVolume extrudes the
 * outline once per calculated layer, cuts recesses out of it and mitres the edges that lie on the
 * slope edges using the linked plaster angles. The volumes it produces are stored in _VolumeList,
 * which drawMe renders, and the same hull curve and segments are copied by CreateCopy and written
 * by DefineSerializationData.
 */
using valtenia.VectorGeometry;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using GeometrieManager;
using fennoNor;

namespace evneVio
{
    /// <summary>
    /// The hull curve, the two optional trimming segments and the slope edges are instance state
    /// shared by the calculation methods below. The slope edges depend on the current hull curve,
    /// so they are valid only after CalculateMe has run.
    /// </summary>
    public class HB_GeoPutz : HB_GeoBase, lorlaZa.garvotor_interface_drawable, caldero.SerializationInterface, HB_interface_editLayer
    {
        /// <summary>
        /// Optional trimming segments, given in the outer coordinate system. createCustomHullcurve
        /// transforms them into _CoordSys and cuts the default rectangle along them. A null
        /// upperSegment is handled there, while lowerSegment is read before any null check.
        /// </summary>
        private HB_Segment lowerSegment;
        private HB_Segment upperSegment;

        /// <summary>
        /// Set by setBasicSlopeEdges from the hull curve's outermost vertices. calculateVolume
        /// compares each outline edge against these two lines to decide which edges get a mitre
        /// angle.
        /// </summary>
        GeometrieManager.GeoLine basicSlopeEdgeLeft;
        GeometrieManager.GeoLine basicSlopeEdgeRight;

        #region member 

        /// <summary>
        /// Closed outline of the plaster surface in local 2D coordinates, with X across the width
        /// and Y along the length. createDefaultHullcurve and createCustomHullcurve rebuild it in
        /// place, so any caller holding this reference sees the new vertices.
        /// </summary>
        private torvaRel.CommonDataNamedLine hullcurveMain = new torvaRel.CommonDataNamedLine();
        /// <summary>
        /// Recesses owned by this object itself; they are copied by CreateCopy and serialized only
        /// in format version 4.
        /// </summary>
        protected List<HB_Aussparung> aussparungList = new List<HB_Aussparung>();
        /// <summary>
        /// Chooses the default rectangle (true) or the segment-trimmed outline (false) in
        /// CalculateMe. createDefaultHullcurve resets it to true, and createCustomHullcurve sets it
        /// to false as soon as one segment actually touches the rectangle.
        /// </summary>
        private bool autoHullcurve = true;
        #endregion

        public HB_GeoPutz()
        {
        }

        #region accessor
        /// <summary>
        /// The setter replaces the reference outright, with no copy; the next CalculateMe rebuilds
        /// the vertices of whatever instance is held at that time.
        /// </summary>
        public torvaRel.CommonDataNamedLine _HullcurveMain
        {
            get { return hullcurveMain; }
            set { hullcurveMain = value; }
        }

        public bool _AutoHullcurve { get => autoHullcurve; set => autoHullcurve = value; }
        public HB_Segment _LowerSegment { get => lowerSegment; set => lowerSegment = value; }
        public HB_Segment _UpperSegment { get => upperSegment; set => upperSegment = value; }
        #endregion

        #region common
        public enum Konstruktion
        {
            Putz_an_Raum,
            Putz_an_Raumsegment
        }

        #endregion

        #region CPI

        /// <summary>
        /// Registers the Putz property set, built from length, width, thickness, area and area
        /// times thickness, in the shared property manager. It returns whatever the manager reports
        /// as success.
        /// </summary>
        public override bool PerformPropertyDefinition()
        {
            // CalculateArea is called twice, and the second result times _Thickness gives the
            // volume value; for example, 10 m² with 0.015 thickness gives 0.15.
            selneVo.PropertyList oList = torviVik.Properties
                .CreatePropertyListByValues(_Length, _Width, _Thickness, CalculateArea(), CalculateArea() * _Thickness);

            // propertyManager is passed by ref, so the call may replace the instance held by this
            // object.
            if (torviVik.Properties
                .PerformPropertyDefinition(ref propertyManager,
                solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Putz,
                oList,
                torviVik.Properties._modulStr))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up the stored definition list by the module string and by the description of the
        /// Putz object type; PerformPropertyDefinition must have registered that entry first.
        /// </summary>
        public override selneVo.PropertyList GetPropertyList()
        {
            return propertyManager.ListOfModules[torviVik.Properties._modulStr]
                .ListOfObjects[solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Putz.GetDescription()]
                .PropertyDefinitionList;
        }

        /// <summary>
        /// Writes into the same module and object entry that GetPropertyList reads, replacing its
        /// definition list.
        /// </summary>
        public override void SetPropertyList(selneVo.PropertyList propertylist)
        {
            propertyManager.ListOfModules[torviVik.Properties._modulStr]
                .ListOfObjects[solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Putz.GetDescription()]
                .PropertyDefinitionList = propertylist;
        }
        #endregion
        #region default
        /// <summary>
        /// Returns the enclosed area of the hull curve, or 0 when the curve is null.
        /// </summary>
        public override double CalculateArea()
        {
            double dArea = 0;
            if (hullcurveMain != null)
            {
                // The outline is first turned into a 3D polyline, with the arguments 1, 0.02 and
                // false passed to the arc conversion, and then projected to 2D so that the polygon
                // area can be taken.
                dArea = hullcurveMain.CreateArcPolyline3D(1, 0.02, false)
                    .Create2DPolyline().CalculateArea();
                // The polygon area is signed by the direction of travel, so a clockwise outline
                // comes out negative; the sign is dropped so that either winding gives, for
                // example, 4 × 2.5 = 10.
                if (dArea < 0)
                {
                    dArea *= (-1);
                }
            }
            return dArea;
        }
        /// <summary>
        /// Defines the 2D coordinate system from a vertical plane through origin and direction. It
        /// does nothing when origin is null, which leaves the previous system in place.
        /// </summary>
        public override void CreateCoordSystem(GeoPoint3D origin, GeoPoint3D direction)
        {
            if (origin != null)
            {
                galnono.PlaneDefinition oPlane = new galnono.PlaneDefinition();
                oPlane.CreateThroughTwoPointsVertical(origin, direction);

                this._CoordSys.Define3D(oPlane);
            }
        }
        /// <summary>
        /// Same as CreateCoordSystem, but it replaces _CoordSys3D with a fresh instance before
        /// defining it. calculateVolume prefers this system whenever it is set.
        /// </summary>
        public override void CreateCoordSystem3D(GeoPoint3D origin, GeoPoint3D direction)
        {
            if (origin != null)
            {
                this._CoordSys3D = new galnono.CoordinateSystemTool.CoordinateSystem3D();

                galnono.PlaneDefinition oPlane = new galnono.PlaneDefinition();
                oPlane.CreateThroughTwoPointsVertical(origin, direction);

                this._CoordSys3D.Define3D(oPlane);
            }
        }
        /// <summary>
        /// invokes initial calculation
        /// </summary>
        public override bool CalculateMe()
        {
            // The hull curve has to exist before setBasicSlopeEdges runs, because that method
            // reads its vertices. The default branch fills hullcurveMain in place, so the returned
            // reference is not needed.
            if (autoHullcurve)
            {
                torvaRel.CommonDataNamedLine defaultCurve = createDefaultHullcurve();
            }
            else
            {
                createCustomHullcurve();
            }
            // Must follow the hull curve rebuild and come before base.CalculateMe, so that the
            // edges match the outline being extruded.
            this.setBasicSlopeEdges();

            return base.CalculateMe();
        }

        /// <summary>
        /// Rebuilds hullcurveMain in place as a closed rectangle from _StartOffsetX to
        /// _EndOffsetXInclusiveWidth in X and from 0 to _Length in Y. For example, 0, 4 and 2.5
        /// give (0,0), (4,0), (4,2.5), (0,2.5), (0,0).
        /// </summary>
        protected override torvaRel.CommonDataNamedLine createDefaultHullcurve()
        {
            // Calling this marks the object as using the automatic outline again, including when
            // createCustomHullcurve calls it only to obtain the rectangle.
            this.autoHullcurve = true;
            // The existing instance is cleared and reused rather than replaced, so external
            // references and the returned value are the same object.
            this.hullcurveMain.VertexList.Clear();

            torvaRel.CommonDataLineVertex oParentNamedLineVertex = new torvaRel.CommonDataLineVertex();
            oParentNamedLineVertex.X = _StartOffsetX;
            oParentNamedLineVertex.Y = 0;
            this.hullcurveMain.VertexList.Add(oParentNamedLineVertex);

            oParentNamedLineVertex = new torvaRel.CommonDataLineVertex();
            oParentNamedLineVertex.X = _EndOffsetXInclusiveWidth;
            oParentNamedLineVertex.Y = 0;
            this.hullcurveMain.VertexList.Add(oParentNamedLineVertex);

            oParentNamedLineVertex = new torvaRel.CommonDataLineVertex();
            oParentNamedLineVertex.X = _EndOffsetXInclusiveWidth;
            oParentNamedLineVertex.Y = this._Length;
            this.hullcurveMain.VertexList.Add(oParentNamedLineVertex);

            oParentNamedLineVertex = new torvaRel.CommonDataLineVertex();
            oParentNamedLineVertex.X = _StartOffsetX;
            oParentNamedLineVertex.Y = this._Length;
            this.hullcurveMain.VertexList.Add(oParentNamedLineVertex);

            // The fifth vertex repeats the first one, which closes the polygon explicitly; later
            // steps such as the hole and slope checks treat the vertex list as already closed.
            oParentNamedLineVertex = new torvaRel.CommonDataLineVertex();
            oParentNamedLineVertex.X = _StartOffsetX;
            oParentNamedLineVertex.Y = 0;
            this.hullcurveMain.VertexList.Add(oParentNamedLineVertex);

            return hullcurveMain;
        }

        /// <summary>
        /// Scans every vertex except the last, which in a closed curve repeats the first. It keeps
        /// the vertex with the largest X (ties go to the smaller Y) and the one with the smallest X
        /// (ties go to the larger Y), each paired with the vertex that follows it.
        /// </summary>
        protected override void setBasicSlopeEdges()
        {
            // These sentinels lose to any real coordinate. If the curve has fewer than two
            // vertices the loop never runs, and the following points stay null.
            GeoPoint leftPoint = new GeoPoint(-999999999, +999999999);
            GeoPoint leftNextPoint = null;
            GeoPoint rightPoint = new GeoPoint(+999999999, -999999999);
            GeoPoint rightNextPoint = null;

            // Trace for the default rectangle (0,0), (4,0), (4,2.5), (0,2.5), (0,0). The largest
            // X, 4, first occurs at index 1, and index 2 ties without a smaller Y, so the result
            // is (4,0)→(4,2.5). The smallest X, 0, moves from index 0 to index 3 because of its
            // larger Y, giving (0,2.5)→(0,0).
            for (int i = 0; i < hullcurveMain.VertexList.Count - 1; i++)
            {
                var tempVertex = hullcurveMain.VertexList[i];
                var tempVertex2 = hullcurveMain.VertexList[i + 1];

                // leftPoint, despite its name, collects the maximum X.
                if (tempVertex.X > leftPoint.X)
                {
                    leftPoint = new GeoPoint(tempVertex);
                    leftNextPoint = new GeoPoint(tempVertex2);
                }
                else if (tempVertex.X == leftPoint.X)
                {
                    if (tempVertex.Y < leftPoint.Y)
                    {
                        leftPoint = new GeoPoint(tempVertex);
                        leftNextPoint = new GeoPoint(tempVertex2);
                    }
                }

                // rightPoint collects the minimum X; only a strictly larger Y replaces it on a
                // tie.
                if (tempVertex.X < rightPoint.X)
                {
                    rightPoint = new GeoPoint(tempVertex);
                    rightNextPoint = new GeoPoint(tempVertex2);
                }
                else if (tempVertex.X == rightPoint.X)
                {
                    if (tempVertex.Y > rightPoint.Y)
                    {
                        rightPoint = new GeoPoint(tempVertex);
                        rightNextPoint = new GeoPoint(tempVertex2);
                    }
                }

            }

            // The minimum-X edge becomes basicSlopeEdgeLeft and the maximum-X edge becomes
            // basicSlopeEdgeRight. For the default rectangle these are its two vertical sides.
            basicSlopeEdgeLeft = new GeoLine(rightPoint, rightNextPoint);
            basicSlopeEdgeRight = new GeoLine(leftPoint, leftNextPoint);
        }
        /// <summary>
        /// Rebuilds _VolumeList from scratch: one extrusion job for each current hull curve, with
        /// all calculated layers stacked. It returns false if any job fails, and in that case the
        /// property definition is not run.
        /// </summary>
        protected override bool calculateVolume(List<HB_ObjectBase> ausschnittObjectList)
        {
            // Clearing first means that a failed run leaves only the volumes produced before the
            // failure.
            _VolumeList.Clear();

            // The layer order in this list has to match the order of oFrontTool.ResultVolumeList,
            // because the two are paired by position further down.
            List<garvotor_interface_oberbauten3D_schicht> schichtList = getCalculatedLayers();

            // The slope edges from setBasicSlopeEdges are turned into polylines so that they can
            // be compared with each outline segment; CalculateMe must have run first, or these
            // fields are null.
            GeoObjectPolyline slopeEdgeRight = new GeoObjectPolyline(basicSlopeEdgeRight.SP, basicSlopeEdgeRight.EP);
            GeoObjectPolyline slopeEdgeLeft = new GeoObjectPolyline(basicSlopeEdgeLeft.SP, basicSlopeEdgeLeft.EP);

            bool bok = true;
            // Each hull curve gets its own VolumeLayerTool, so the layers are added again for
            // every curve.
            foreach (torvaRel.CommonDataNamedLine namedLine in GetCurrentHullcurveList())
            {
                zalroRia.VolumeLayerTool oFrontTool = new zalroRia.VolumeLayerTool();
                foreach (solsaBex.garvotor_interface_oberbauten3D_schicht schicht in schichtList)
                {
                    zalroRia.VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer oLayer = oFrontTool.AddLayer(schicht);
                }

                #region Ausschnittberechnung

                // The outer contour has to be started before any line points are added, and the
                // hole lines come after it.
                oFrontTool.StartNewLine();

                // Each vertex carries the mitre angle of the segment that starts at it. The last
                // vertex has no following segment, so its direction stays 0.
                for (int i = 0; i < namedLine.VertexList.Count; i++)
                {
                    double direction = 0;
                    // Plain edges keep 0. If a segment lies on both slope edges, the left test
                    // runs second and its angle wins.
                    if (i + 1 < namedLine.VertexList.Count)
                    {
                        GeoObjectPolyline polyline = new GeoObjectPolyline((namedLine.VertexList[i]), (namedLine.VertexList[i + 1]));

                        if (GeoToolHB.isLineOnOtherLine(slopeEdgeRight, polyline))
                        {
                            if (!getPutzGehrung(HB_PutzLink.Side.rechts, out direction)) direction = 0;
                        }
                        // getPutzGehrung writes to direction even when it returns false, so
                        // direction is reset to 0 explicitly on failure.
                        if (GeoToolHB.isLineOnOtherLine(slopeEdgeLeft, polyline))
                        {
                            if (!getPutzGehrung(HB_PutzLink.Side.links, out direction)) direction = 0;
                        }
                    }
                    // getPutzGehrung returns degrees and AddLinePoint is given radians; for
                    // example, 30° becomes about 0.5236.
                    direction = direction * Math.PI / 180;
                    oFrontTool.AddLinePoint(namedLine.VertexList[i].X, namedLine.VertexList[i].Y, 0, direction);



                }

                // Only objects whose ID is in unusedAussparungsID become holes, and only when
                // their first vertex lies inside the current hull curve. This keeps each recess on
                // the outline it belongs to.
                for (int i = 0; i < ausschnittObjectList.Count; i++)
                {
                    HB_ObjectBase ausschnitt = ausschnittObjectList[i];


                    bool bIsAussparung = false;
                    // Linear search that stops at the first matching ID; an empty ID list means no
                    // holes at all.
                    foreach (var id in unusedAussparungsID)
                    {
                        if (ausschnitt._MyID == id) { bIsAussparung = true; break; }
                    }

                    if (bIsAussparung)
                    {
                        torvaRel.CommonDataNamedLine ausschnittLine = ausschnitt.GetTransformedAussparungsLine(this);
                        // The recess outline is first transformed into this object's coordinate
                        // system, and only its first vertex is tested for containment.
                        if (GeoToolHB.isPointInsidePolyline(GeoToolHB.ConvertNamedLineToPolyline(namedLine), new GeoPoint(ausschnittLine.VertexList[0])))
                        {
                            oFrontTool.StartNewHoleLine();
                            // The final vertex of the recess line is not added, so a closed recess
                            // outline is not passed with its first point twice.
                            for (int j = 0; j < ausschnittLine.VertexList.Count - 1; j++)
                            {
                                oFrontTool.AddHoleLinePoint(ausschnittLine.VertexList[j].X, ausschnittLine.VertexList[j].Y, ausschnittLine.VertexList[j].Z);
                            }
                        }
                    }
                }

                #endregion
                // The true argument is passed through to CreateVolume unchanged; a false result
                // marks the whole calculation as failed, but the remaining curves are still
                // processed.
                if (oFrontTool.CreateVolume(true))
                {
                    int iLayerID = 0;
                    foreach (var item in oFrontTool.ResultVolumeList)
                    {
                        // Volumes are built in local coordinates and moved back out. The 3D system
                        // is used when present, and the 2D system otherwise.
                        if (_CoordSys3D == null)
                        {
                            item.Volume._Container.TransformOUT(_CoordSys);
                        }
                        else
                        {
                            item.Volume._Container.TransformOUT(_CoordSys3D);
                        }

                        HB_VolumeObject vol = new HB_VolumeObject(item.Volume);
                        // The name joins the parent storey, this object's string form and the name
                        // of the layer at the same index, so the result count must not exceed the
                        // layer count.
                        item.Volume._Name = GetObjectBase().GetParentGeschoss() + "-" + this + "-" + schichtList[iLayerID].IF_GetName();
                        vol._BauteilLink = new HB_GuidBauteil(this.GetObjectBase()._MyID);

                        vol._CoordSys = this._CoordSys;
                        vol._CoordSys3D = this._CoordSys3D;
                        vol._View2D.DefineCutPlain(GetPlaneTriangle(),GetPlaneCutHeight());//alle 2D Coordinaten auf die horizontale Schnittebene festlegen
                        this._VolumeList.Add(vol);
                        iLayerID++;
                    }
                }
                else
                {
                    bok = false;
                }
            }
            // The return value of PerformPropertyDefinition does not affect the result: a
            // successful volume build always returns true.
            if (bok)
            {
                bool init = this.PerformPropertyDefinition();
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Renders every stored volume inside one display group. Nothing new is calculated here, so
        /// _VolumeList must already be filled by calculateVolume.
        /// </summary>
        public override bool drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {
            GL.StartGroup(this);

            // The line width comes from the global HB_Options and is the same for every instance.
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(HB_Options._LineWidth);
            // A temporary display has a magenta border and no fill; the final display has a black
            // border with a gray fill.
            if (isTemp)
            {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.Gray);
            }
            else
            {
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Gray);
            }

            // Each volume draws with the modes set above, because they were added to the group
            // before the loop.
            foreach (var schicht in _VolumeList)
            {
                schicht.drawObject(GL);
            }

            GL.StopGroup();
            return true;
        }
        /// <summary>
        /// Shortcut for a copy without addData.
        /// </summary>
        public override HB_GeoBase CreateCopy()
        {
            return CreateCopy(false);
        }
        #endregion
        /// <summary>
        /// Builds a new instance through CreateBaseCopy for the inherited state, then copies this
        /// type's own fields. addData is passed only to the recess copy.
        /// </summary>
        public override HB_GeoBase CreateCopy(bool addData)
        {
            HB_GeoPutz oNewPutz = (HB_GeoPutz)this.CreateBaseCopy(new HB_GeoPutz());
            // The hull curve is duplicated, not shared, so rebuilding it in place on one copy does
            // not change the other.
            oNewPutz.hullcurveMain = this.hullcurveMain.CreateCopy();
            oNewPutz.autoHullcurve = this.autoHullcurve;
            // The recess list is rebuilt by CopyAussparungen with addData. The slope edges and
            // volumes are not copied and appear only after CalculateMe runs on the copy.
            oNewPutz.aussparungList = CopyAussparungen(addData, this.aussparungList);

            if (upperSegment != null)
            {
                oNewPutz.upperSegment = this.upperSegment.CreateCopy();
            }
            if (lowerSegment != null)
            {
                oNewPutz.lowerSegment = this.lowerSegment.CreateCopy();
            }
            return oNewPutz;
        }

        /// <summary>
        /// Combines the base class cut-out objects with the recesses of the linked parent walls.
        /// calculateVolume then filters this list by unusedAussparungsID.
        /// </summary>
        public override List<HB_ObjectBase> GetAusschnittObjectList()
        {
            List<HB_ObjectBase> resultOBList = new List<HB_ObjectBase>();
            resultOBList = base.GetAusschnittObjectList();

            // Each linked recess is added after the base entries; a recess returned by both
            // sources would appear twice.
            foreach (HB_Aussparung a in GetLinkedAussparungList())
            {
                HB_ObjectBase o = a;
                resultOBList.Add(o);
            }

            return resultOBList;
        }

        /// <summary>
        /// This object has exactly one outline, so the list always has one element.
        /// </summary>
        public override List<torvaRel.CommonDataNamedLine> GetCleanHullcurveList()
        {
            return new List<torvaRel.CommonDataNamedLine> { hullcurveMain };
        }
        /// <summary>
        /// Converts the local hull curve into actual coordinates through the base helper;
        /// setActualHullcurve is the reverse path.
        /// </summary>
        public override torvaRel.CommonDataNamedLine getActualHullcurve()
        {
            return TransformToActualHullcurve(hullcurveMain);
        }
        public override torvaRel.CommonDataNamedLine GetHullcurve()
        {
            return hullcurveMain;
        }

        /// <summary>
        /// Places the flag at the centre of the current extents; basepoint is not used and the
        /// result is always true.
        /// </summary>
        public override bool GetPosflagPoint(GeoPoint basepoint, GeoPoint posflagpoint)
        {
            GeoExtents extents = GetExtents();
            posflagpoint.set(extents.CenterPoint);
            return true;
        }

        /// <summary>
        /// Replaces hullcurveMain with a new instance instead of editing it, so references taken
        /// earlier no longer follow the object.
        /// </summary>
        public override void setActualHullcurve(torvaRel.CommonDataNamedLine actualHullcurve)
        {
            hullcurveMain = TransformFromActualHullcurve(actualHullcurve);
        }

        /// <summary>
        /// Returns the layer object that owns this geometry, using the cached objectBase as long as
        /// its GeoID still equals this object's _MyID.
        /// </summary>
        public override HB_ObjectBase GetObjectBase()
        {
            // A null cache or an ID mismatch, for example after copying, both count as stale.
            bool bIsUpToDate = false;
            if (objectBase != null)
            {
                if (objectBase.GetGeoID() == this._MyID)
                {
                    bIsUpToDate = true;
                }
            }

            // The lookup runs through the global Fachkonzept instance by this geometry's GUID, and
            // its result is cached even when it is null.
            if (!bIsUpToDate)
            {
                objectBase = Fachkonzept._Instance.getSchichtByGeoGuid(this._MyID);
            }

            return objectBase;
        }

        public override List<HB_Aussparung> GetAussparungList()
        {
            return aussparungList;
        }

        public override string GetNameConvention()
        {
            return GetCPIType() + "Innenputz";
        }

        #region cpi
        public override string GetCPIType()
        {
            return "CPI_Putz";
        }
        #endregion cpi

        /// <summary>
        /// Builds a vertical triangle on the bottom edge of the width, (start,0,0), (end,0,0) and
        /// (end,0,thickness), and transforms it out of _CoordSys. calculateVolume uses it to define
        /// the 2D cut plane.
        /// </summary>
        public override valtenia.VectorGeometry.Triangle GetPlaneTriangle()
        {
            Point p1 = new Point(_StartOffsetX, 0, 0);
            this._CoordSys.TransformOut(p1);
            Point p2 = new Point(_EndOffsetXInclusiveWidth, 0, 0);
            this._CoordSys.TransformOut(p2);
            Point p3 = new Point(_EndOffsetXInclusiveWidth, 0, this._Thickness);
            this._CoordSys.TransformOut(p3);

            // If the Triangle constructor throws, null is returned instead of propagating the
            // exception, so callers receive null.
            try
            {
                return new Triangle(p1, p2, p3);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns 1.5 unless a hull vertex coded with "U_rB" has a Y below the current height, in
        /// which case the height becomes that vertex's Z.
        /// </summary>
        public override double GetPlaneCutHeight()
        {
            // The start value 1.5 is both the default result and the first value the Y test
            // compares against.
            double height = 1.5;
            foreach (var line in this.GetCurrentHullcurveList())
            {
                foreach (var item in line.VertexList)
                {
                    // Contains is a substring match, so any code that includes "U_rB" qualifies; a
                    // vertex whose Code is null would throw here.
                    if (item.Code.Contains("U_rB"))
                    {

                        if (item.Y < height)
                        {
                            height = item.Z;
                        }
                    }
                }
            }
            return height;
        }

        #region Interface garvotor_interface_drawable
        /// <summary>
        /// The drawable interface always draws in the temporary style, as isTemp is passed as true.
        /// </summary>
        public override bool drawObject(lorlaZa.localDisplayList GL)
        {
            return this.drawMe(GL, true);
        }

        #endregion Interface garvotor_interface_drawable

        #region Serialisation
        /// <summary>
        /// Declares the stored fields for format versions 1 to 4 and then hands over to the base
        /// class, so the base data always follows this type's own data.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // The current writing version is 4; when reading, cb.SerializationVersion reports the
            // version of the stored data.
            cb.HandleVersion(4);

            // Version 4 is the only one that includes the recess list, so reading older data
            // leaves aussparungList as it was.
            if (cb.SerializationVersion == 4)
            {
                this.hullcurveMain = cb.AddObjectNullable<torvaRel.CommonDataNamedLine>(this.hullcurveMain);
                cb.AddBool(ref autoHullcurve);
                this.lowerSegment = cb.AddObjectNullable<HB_Segment>(this.lowerSegment);
                this.upperSegment = cb.AddObjectNullable<HB_Segment>(this.upperSegment);
                cb.AddGenericObjectList(this.aussparungList);
            }
            else
            if (cb.SerializationVersion == 3)
            {
                // Version 3 adds the two trimming segments; they stay null when older data is
                // read.
                this.hullcurveMain = cb.AddObjectNullable<torvaRel.CommonDataNamedLine>(this.hullcurveMain);
                cb.AddBool(ref autoHullcurve);
                this.lowerSegment = cb.AddObjectNullable<HB_Segment>(this.lowerSegment);
                this.upperSegment = cb.AddObjectNullable<HB_Segment>(this.upperSegment);
            }
            else
            if (cb.SerializationVersion == 2)
            {
                this.hullcurveMain = cb.AddObjectNullable<torvaRel.CommonDataNamedLine>(this.hullcurveMain);
                cb.AddBool(ref autoHullcurve);
            }
            else
            if (cb.SerializationVersion == 1)
            /* Besonderheiten: frühere Versionen */
            { this.hullcurveMain = cb.AddObjectNullable<torvaRel.CommonDataNamedLine>(this.hullcurveMain); }

            // The base data has to come last, because the reader consumes fields in the same order
            // they were written.
            base.DefineSerializationData(cb);
        }
        #endregion Serialisation
        #region 3D
        public override void PerformDeleteObject(bool doSecurityQuery = true)
        {
            base.PerformDeleteObject(doSecurityQuery);
        }

        /// <summary>
        /// Builds the confirmation text shown before deleting the layer from baseObject's name;
        /// parentGeschoss does not affect it.
        /// </summary>
        public override string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
        {
            return "Sie gelöschen Schicht: " +
        baseObject._Name +
        " Alle Objekte innerhalb der Schichtgruppe werden recalculated ";
        }

        /// <summary>
        /// Opens the layer editor for the surrounding layer object with the Putz object type.
        /// </summary>
        public void PerformEditLayerModel()
        {
            HB_ObjectBase oSchicht = this.GetObjectBase();
            Fachkonzept._Instance.OpenEditLayer(oSchicht, garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Putz);
        }
        #endregion

        #region setting hullcurve

        /// <summary>
        /// Rebuilds hullcurveMain as the default rectangle cut along the lower and upper segments.
        /// The rectangle vertices between the cut points are kept, so the result stays a single
        /// closed outline. If no segment touches the rectangle, the whole rectangle is copied back.
        /// </summary>
        public void createCustomHullcurve()
        {
            // Called for its side effect of filling hullcurveMain with the rectangle, which also
            // sets autoHullcurve to true. actLine is the same instance as hullcurveMain.
            torvaRel.CommonDataNamedLine actLine = createDefaultHullcurve();
            // The rectangle is saved as a copy before hullcurveMain is cleared, because every
            // later intersection and walk reads defaultLine.
            torvaRel.CommonDataNamedLine defaultLine = hullcurveMain.CreateCopy();

            // From here on the new outline is collected vertex by vertex in hullcurveMain.
            hullcurveMain.VertexList.Clear();

            // These flags can later be cleared again when a segment lies fully outside the
            // rectangle.
            bool bHasLowerSegment = true;
            bool bHasUpperSegment = true;

            if (lowerSegment == null) { bHasLowerSegment = false; }
            if (upperSegment == null) { bHasUpperSegment = false; }

            // lowerSegment is dereferenced here without a check, so this method requires a lower
            // segment to be set.
            GeoPoint3D firstPointLS = new GeoPoint3D(lowerSegment._StartPoint.X, lowerSegment._StartPoint.Y, lowerSegment._StartPoint.Z);
            GeoPoint3D secondPointLS = new GeoPoint3D(lowerSegment._EndPoint.X, lowerSegment._EndPoint.Y, lowerSegment._EndPoint.Z);
            GeoPoint3D firstPointUS = null;
            GeoPoint3D secondPointUS = null;

            if (bHasUpperSegment)
            {
                firstPointUS = new GeoPoint3D(upperSegment._StartPoint.X, upperSegment._StartPoint.Y, upperSegment._StartPoint.Z);
                secondPointUS = new GeoPoint3D(upperSegment._EndPoint.X, upperSegment._EndPoint.Y, upperSegment._EndPoint.Z);
            }

            // The segment end points are moved into local coordinates so that they can be compared
            // with _StartOffsetX and _EndOffsetXInclusiveWidth.
            _CoordSys.TransformIn(firstPointLS);
            _CoordSys.TransformIn(secondPointLS);

            if (bHasUpperSegment)
            {
                _CoordSys.TransformIn(firstPointUS);
                _CoordSys.TransformIn(secondPointUS);
            }

            #region calc new segment edges

            //firstPoint bzw. secondPoint wird auf die Orientierung des defaultRect angepasst, sofern ein Winkel vorhanden ist

            double yDiffLower, slopeAngleLowerB, slopeAngleLowerA, lengthLowerSegment, correctiveLength;
            // Horizontal gap between the first lower point and the left rectangle side; both
            // coordinates use the same Y, so only X contributes.
            yDiffLower = GeoTool.Get().CoordDistance2D(firstPointLS.X, firstPointLS.Y, _StartOffsetX, firstPointLS.Y);
            // When the point is not already on the left side, it is moved along the segment's
            // direction onto X = _StartOffsetX. The correction is the gap times sin(dir) / sin(π/2
            // − dir). For example, gap 0.5 and dir π/4 give 0.5 · sin45° / sin45° = 0.5.
            if (yDiffLower != 0)
            {
                slopeAngleLowerB = (Math.PI) / 2;
                slopeAngleLowerA = (Math.PI) - slopeAngleLowerB
                    - GeoTool.Get().PointDirection(secondPointLS, firstPointLS);

                // Clamping to 0 prevents a negative angle, and a zero angle skips the correction
                // because it would divide by sin(0).
                if (slopeAngleLowerA < 0) { slopeAngleLowerA = 0; }

                correctiveLength = 0;

                // With the clamped angle at 0, the point only snaps in X and its Y stays
                // unchanged.
                if (slopeAngleLowerA != 0)
                {
                    correctiveLength = yDiffLower * Math.Sin(GeoTool.Get().PointDirection(secondPointLS, firstPointLS)) /
                          Math.Sin(slopeAngleLowerA);
                }
                // X is set to the side even when the correction is 0, so the segment always starts
                // exactly on the rectangle edge.
                firstPointLS.X = _StartOffsetX;
                firstPointLS.Y = firstPointLS.Y + correctiveLength;
            }

            // The same projection is applied to the second lower point, against the right side at
            // _EndOffsetXInclusiveWidth and with the direction taken the other way round.
            yDiffLower = GeoTool.Get().CoordDistance2D(secondPointLS.X, secondPointLS.Y,
               _EndOffsetXInclusiveWidth, secondPointLS.Y);

            if (yDiffLower != 0)
            {
                slopeAngleLowerB = (Math.PI) / 2;
                slopeAngleLowerA = (Math.PI) - slopeAngleLowerB
                    - GeoTool.Get().PointDirection(firstPointLS, secondPointLS);

                if (slopeAngleLowerA < 0) { slopeAngleLowerA = 0; }

                correctiveLength = 0;

                if (slopeAngleLowerA != 0)
                {
                    correctiveLength = yDiffLower * Math.Sin(GeoTool.Get().PointDirection(firstPointLS, secondPointLS)) /
                          Math.Sin(slopeAngleLowerA);
                }
                secondPointLS.X = _EndOffsetXInclusiveWidth;
                secondPointLS.Y = secondPointLS.Y + correctiveLength;
            }

            // The upper segment, if present, gets the same snapping of both ends onto the left and
            // right sides.
            if (bHasUpperSegment)
            {
                yDiffLower = GeoTool.Get().CoordDistance2D(firstPointUS.X, firstPointUS.Y,
                     _StartOffsetX, firstPointUS.Y);

                if (yDiffLower != 0)
                {
                    slopeAngleLowerB = (Math.PI) / 2;
                    slopeAngleLowerA = (Math.PI) - slopeAngleLowerB
                        - GeoTool.Get().PointDirection(secondPointUS, firstPointUS);

                    if (slopeAngleLowerA < 0) { slopeAngleLowerA = 0; }


                    correctiveLength = 0;

                    if (slopeAngleLowerA != 0)
                    {
                        correctiveLength = yDiffLower * Math.Sin(GeoTool.Get().PointDirection(
                            secondPointUS, firstPointUS)) / Math.Sin(slopeAngleLowerA);
                    }
                    firstPointUS.X = _StartOffsetX;
                    firstPointUS.Y = firstPointUS.Y + correctiveLength;
                }

                yDiffLower = GeoTool.Get().CoordDistance2D(secondPointUS.X, secondPointUS.Y,
                    _EndOffsetXInclusiveWidth, secondPointUS.Y);

                if (yDiffLower != 0)
                {
                    slopeAngleLowerB = (Math.PI) / 2;
                    slopeAngleLowerA = (Math.PI) - slopeAngleLowerB
                        - GeoTool.Get().PointDirection(firstPointUS, secondPointUS);

                    if (slopeAngleLowerA < 0) { slopeAngleLowerA = 0; }

                    correctiveLength = 0;

                    if (slopeAngleLowerA != 0)
                    {
                        correctiveLength = yDiffLower * Math.Sin(GeoTool.Get().PointDirection(
                                firstPointUS, secondPointUS)) / Math.Sin(slopeAngleLowerA);
                    }
                    secondPointUS.X = _EndOffsetXInclusiveWidth;
                    secondPointUS.Y = secondPointUS.Y + correctiveLength;
                }
            }


            #endregion

            // Shared scratch state for the cut construction. lowerStartIndex and upperStartIndex
            // mark where the walk along the rectangle resumes and where it stops; −2 means no
            // value has been found.
            GeoToolIntersection intersector = new GeoToolIntersection();
            torvaRel.CommonDataLineVertex namedVert = null;
            int lowerStartIndex = -2, upperStartIndex = -2;
            GeoPoint lastPoint = null, newPoint = null;
            GeoPoint parentPoint = new GeoPoint();
            GeoObjectPolyline parentPolyline = new GeoObjectPolyline();
            double distance = 0, slopeRes = 0;
            GeoTool.SideDef sideResult = default;
            int partRes = 0, pointRes = 0;

            // Cut points of each segment with the rectangle; they stand in for segment ends that
            // lie outside it.
            List<GeoPoint> lowerPointList = new List<GeoPoint>();
            List<GeoPoint> upperPointList = new List<GeoPoint>();

            #region LOWER SEGMENT
            int closeInd;
            double closeDist;

            // Intersects the snapped lower segment with the rectangle, keeping only the absolute
            // cut points.
            GeoObjectPolyline currentPolyline = new GeoObjectPolyline(firstPointLS, secondPointLS);
            intersector = new GeoToolIntersection();
            intersector.SetData(currentPolyline, GeoToolHB.ConvertNamedLineToPolyline(defaultLine));
            intersector.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            if (intersector.Perform())
            {
                for (int j = 0; j < intersector.GetCutCount(); j++)
                {
                    lowerPointList.Add((GeoPoint)intersector.GetCutPoint(j));
                }
            }

            // A segment whose two ends both lie outside the rectangle and which has no cut points
            // does not affect the outline and is dropped.
            if (!GeoToolHB.isPointInsideOrOnPolyline(defaultLine, firstPointLS, 0))
            {
                if (!GeoToolHB.isPointInsideOrOnPolyline(defaultLine, secondPointLS, 0))
                {
                    if (lowerPointList.Count == 0)
                    {
                        bHasLowerSegment = false;
                    }
                }
            }
            // The lower segment contributes its start (or the nearest cut point) and its end (or
            // the nearest cut point), in that order.
            if (bHasLowerSegment)
            {
                // Using a segment switches the object to the custom outline, so the next
                // CalculateMe calls this method again.
                this.autoHullcurve = false;

                // The ends are tested with tolerance 0, so a point exactly on the rectangle border
                // counts as inside.
                if (GeoToolHB.isPointInsideOrOnPolyline(defaultLine, firstPointLS, 0))
                {
                    namedVert = new torvaRel.CommonDataLineVertex();

                    namedVert.X = firstPointLS.X;
                    namedVert.Y = firstPointLS.Y;
                    hullcurveMain.VertexList.Add(namedVert);

                    lastPoint = new GeoPoint();
                    lastPoint.X = firstPointLS.X;
                    lastPoint.Y = firstPointLS.Y;

                    parentPoint = new GeoPoint();
                    // partRes for the entry point is stored as upperStartIndex, which is where the
                    // final walk along the rectangle stops.
                    if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                        lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                    {
                        upperStartIndex = partRes;
                    }

                    // The vertex index found for the exit point becomes lowerStartIndex, where the
                    // walk along the rectangle continues.
                    if (GeoToolHB.isPointInsideOrOnPolyline(defaultLine, secondPointLS, 0))
                    {
                        namedVert = new torvaRel.CommonDataLineVertex();
                        namedVert.X = secondPointLS.X;
                        namedVert.Y = secondPointLS.Y;
                        hullcurveMain.VertexList.Add(namedVert);

                        lastPoint = new GeoPoint();
                        lastPoint.X = secondPointLS.X;
                        lastPoint.Y = secondPointLS.Y;

                        parentPoint = new GeoPoint();
                        if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                            lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                        {
                            lowerStartIndex = pointRes;
                        }
                    }
                    else
                    {
                        // An end outside the rectangle is replaced by the cut point closest to it;
                        // with two cuts, this picks the crossing on that end's side.
                        closeInd = 0;
                        closeDist = 999999999;
                        for (int i = 0; i < lowerPointList.Count; i++)
                        {
                            distance = GeoTool.Get().PointDistance(secondPointLS, lowerPointList[i]);
                            if (distance < closeDist)
                            {
                                closeDist = distance;
                                closeInd = i;
                            }
                        }

                        // If lowerPointList were empty this index would be invalid; the earlier
                        // checks only ensure that some end is inside or that a cut exists.
                        newPoint = lowerPointList[closeInd];

                        if (newPoint != null)
                        {
                            namedVert = new torvaRel.CommonDataLineVertex();
                            namedVert.X = newPoint.X;
                            namedVert.Y = newPoint.Y;
                            hullcurveMain.VertexList.Add(namedVert);

                            lastPoint = new GeoPoint();
                            lastPoint.X = newPoint.X;
                            lastPoint.Y = newPoint.Y;

                            parentPoint = new GeoPoint();
                            if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                            {
                                lowerStartIndex = pointRes;
                            }
                        }
                    }
                }
                else
                {
                    // The start lies outside, so the entry point is the cut closest to it; without
                    // any cut, nothing is added.
                    if (lowerPointList.Count > 0)
                    {
                        closeInd = 0;
                        closeDist = 999999999;
                        for (int i = 0; i < lowerPointList.Count; i++)
                        {
                            distance = GeoTool.Get().PointDistance(firstPointLS, lowerPointList[i]);
                            if (distance < closeDist)
                            {
                                closeDist = distance;
                                closeInd = i;
                            }
                        }

                        newPoint = lowerPointList[closeInd];
                        if (newPoint != null)
                        {
                            namedVert = new torvaRel.CommonDataLineVertex();
                            namedVert.X = newPoint.X;
                            namedVert.Y = newPoint.Y;
                            hullcurveMain.VertexList.Add(namedVert);

                            lastPoint = new GeoPoint();
                            lastPoint.X = newPoint.X;
                            lastPoint.Y = newPoint.Y;

                            parentPoint = new GeoPoint();
                            if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                            {
                                upperStartIndex = partRes;
                            }
                        }


                        // The exit point is handled as in the branch above: the end itself if it
                        // lies inside, else its nearest cut point.
                        if (GeoToolHB.isPointInsideOrOnPolyline(defaultLine, secondPointLS, 0))
                        {
                            namedVert = new torvaRel.CommonDataLineVertex();
                            namedVert.X = secondPointLS.X;
                            namedVert.Y = secondPointLS.Y;
                            hullcurveMain.VertexList.Add(namedVert);

                            lastPoint = new GeoPoint();
                            lastPoint.X = secondPointLS.X;
                            lastPoint.Y = secondPointLS.Y;

                            parentPoint = new GeoPoint();
                            if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                            {
                                lowerStartIndex = pointRes;
                            }
                        }
                        else
                        {
                            closeInd = 0;
                            closeDist = 999999999;
                            for (int i = 0; i < lowerPointList.Count; i++)
                            {
                                distance = GeoTool.Get().PointDistance(secondPointLS, lowerPointList[i]);
                                if (distance < closeDist)
                                {
                                    closeDist = distance;
                                    closeInd = i;
                                }
                            }
                            newPoint = lowerPointList[closeInd];
                            if (newPoint != null)
                            {
                                namedVert = new torvaRel.CommonDataLineVertex();
                                namedVert.X = newPoint.X;
                                namedVert.Y = newPoint.Y;
                                hullcurveMain.VertexList.Add(namedVert);

                                lastPoint = new GeoPoint();
                                lastPoint.X = newPoint.X;
                                lastPoint.Y = newPoint.Y;

                                parentPoint = new GeoPoint();
                                if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                    lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                                {
                                    lowerStartIndex = pointRes;
                                }
                            }

                        }
                    }
                }

            }
            #endregion

            #region UPPER SEGMENT
            // The upper segment is processed after the lower one and is joined to it by walking
            // the rectangle between them.
            if (bHasUpperSegment)
            {
                GeoObjectPolyline currentPolyline2 = new GeoObjectPolyline(firstPointUS, secondPointUS);
                intersector = new GeoToolIntersection();
                intersector.SetData(currentPolyline2,
                    GeoToolHB.ConvertNamedLineToPolyline(defaultLine));
                intersector.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
                if (intersector.Perform())
                {
                    for (int j = 0; j < intersector.GetCutCount(); j++)
                    {
                        upperPointList.Add((GeoPoint)intersector.GetCutPoint(j));
                    }
                }

                // Same rule as for the lower segment: it is dropped if it lies completely outside.
                if (!GeoToolHB.isPointInsideOrOnPolyline(defaultLine, firstPointUS, 0))
                {
                    if (!GeoToolHB.isPointInsideOrOnPolyline(defaultLine, secondPointUS, 0))
                    {
                        if (upperPointList.Count == 0)
                        {
                            bHasUpperSegment = false;
                        }
                    }
                }
                // With a lower segment, the outline continues from the lower exit point around the
                // rectangle to the upper segment's second end, then runs back along the upper
                // segment to its first end. Without one, the upper segment opens the outline.
                if (bHasUpperSegment)
                {
                    this.autoHullcurve = false;
                    // The upper segment is traversed from its second end to its first, the reverse
                    // of the lower one, so the outline runs once around without crossing itself.
                    if (bHasLowerSegment)
                    {
                        // The walk target is the vertex index that GetClosestSegment reports for
                        // the upper second end.
                        if (GeoToolHB.isPointInsideOrOnPolyline(defaultLine, secondPointUS, 0))
                        {
                            lastPoint = new GeoPoint();
                            lastPoint.X = secondPointUS.X;
                            lastPoint.Y = secondPointUS.Y;

                            parentPoint = new GeoPoint();
                            if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                            {
                                // Walks the rectangle vertices from lowerStartIndex and wraps from
                                // the last index to 0 until the index equals pointRes. Vertices
                                // equal to the last added one are skipped so no zero-length edges
                                // appear.
                                for (int i = lowerStartIndex; i < defaultLine.VertexList.Count;)
                                {
                                    // The stop test comes before the add, so the vertex at
                                    // pointRes itself is not copied; the segment end is added
                                    // instead.
                                    if (i == pointRes) { break; }
                                    if (defaultLine.VertexList[i].X != hullcurveMain.VertexList[hullcurveMain.VertexList.Count - 1].X
                                        || defaultLine.VertexList[i].Y != hullcurveMain.VertexList[
                                             hullcurveMain.VertexList.Count - 1].Y)
                                    {
                                        namedVert = new torvaRel.CommonDataLineVertex();
                                        namedVert.X = defaultLine.VertexList[i].X;
                                        namedVert.Y = defaultLine.VertexList[i].Y;
                                        hullcurveMain.VertexList.Add(namedVert);
                                    }
                                    // Wrapping lets the walk pass the closing vertex of the
                                    // rectangle; for example, from index 3 in a five-vertex list
                                    // it goes 3, 4, 0, 1.
                                    if (++i == defaultLine.VertexList.Count) { i = 0; }
                                }
                            }

                            // The upper second end closes the walk along the rectangle.
                            namedVert = new torvaRel.CommonDataLineVertex();
                            namedVert.X = secondPointUS.X;
                            namedVert.Y = secondPointUS.Y;
                            hullcurveMain.VertexList.Add(namedVert);

                            // The first upper end (or its nearest cut point) is added next, and
                            // its vertex index becomes the new lowerStartIndex for the final walk.
                            if (GeoToolHB.isPointInsideOrOnPolyline(defaultLine, firstPointUS, 0))
                            {
                                namedVert = new torvaRel.CommonDataLineVertex();
                                namedVert.X = firstPointUS.X;
                                namedVert.Y = firstPointUS.Y;
                                hullcurveMain.VertexList.Add(namedVert);

                                lastPoint = new GeoPoint();
                                lastPoint.X = firstPointUS.X;
                                lastPoint.Y = firstPointUS.Y;

                                parentPoint = new GeoPoint();
                                if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                    lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                                {
                                    lowerStartIndex = pointRes;
                                }
                            }
                            else
                            {
                                closeInd = 0;
                                closeDist = 999999999;
                                for (int i = 0; i < upperPointList.Count; i++)
                                {
                                    distance = GeoTool.Get().PointDistance(firstPointUS, upperPointList[i]);
                                    if (distance < closeDist)
                                    {
                                        closeDist = distance;
                                        closeInd = i;
                                    }
                                }

                                newPoint = upperPointList[closeInd];
                                if (newPoint != null)
                                {
                                    namedVert = new torvaRel.CommonDataLineVertex();
                                    namedVert.X = newPoint.X;
                                    namedVert.Y = newPoint.Y;
                                    hullcurveMain.VertexList.Add(namedVert);

                                    lastPoint = new GeoPoint();
                                    lastPoint.X = newPoint.X;
                                    lastPoint.Y = newPoint.Y;

                                    parentPoint = new GeoPoint();
                                    if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                        lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                                    {
                                        lowerStartIndex = pointRes;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The upper second end lies outside, so the cut nearest to it takes
                            // its place both as the walk target and as the vertex added after the
                            // walk.
                            if (upperPointList.Count > 0)
                            {
                                closeInd = 0;
                                closeDist = 999999999;
                                for (int i = 0; i < upperPointList.Count; i++)
                                {
                                    distance = GeoTool.Get().PointDistance(secondPointUS, upperPointList[i]);
                                    if (distance < closeDist)
                                    {
                                        closeDist = distance;
                                        closeInd = i;
                                    }
                                }

                                newPoint = upperPointList[closeInd];
                                if (newPoint != null)
                                {
                                    lastPoint = new GeoPoint();
                                    lastPoint.X = newPoint.X;
                                    lastPoint.Y = newPoint.Y;

                                    parentPoint = new GeoPoint();
                                    if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                        lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                                    {
                                        // Same wrapping walk as above, this time ending at the cut
                                        // point's vertex index.
                                        for (int i = lowerStartIndex; i < defaultLine.VertexList.Count;)
                                        {
                                            if (i == pointRes) { break; }
                                            if (defaultLine.VertexList[i].X != hullcurveMain.VertexList[
                                                 hullcurveMain.VertexList.Count - 1].X
                                                || defaultLine.VertexList[i].Y != hullcurveMain.VertexList[
                                                    hullcurveMain.VertexList.Count - 1].Y)
                                            {
                                                namedVert = new torvaRel.CommonDataLineVertex();
                                                namedVert.X = defaultLine.VertexList[i].X;
                                                namedVert.Y = defaultLine.VertexList[i].Y;
                                                hullcurveMain.VertexList.Add(namedVert);
                                            }
                                            if (++i == defaultLine.VertexList.Count) { i = 0; }
                                        }
                                    }

                                    // The cut point is added only when one was found, and the walk
                                    // above runs only in that case as well.
                                    namedVert = new torvaRel.CommonDataLineVertex();
                                    namedVert.X = newPoint.X;
                                    namedVert.Y = newPoint.Y;
                                    hullcurveMain.VertexList.Add(namedVert);
                                }

                                // After the second end, the first upper end or its nearest cut
                                // point follows, exactly as in the branch with the upper second
                                // end inside.
                                if (GeoToolHB.isPointInsideOrOnPolyline(defaultLine, firstPointUS, 0))
                                {
                                    namedVert = new torvaRel.CommonDataLineVertex();
                                    namedVert.X = firstPointUS.X;
                                    namedVert.Y = firstPointUS.Y;
                                    hullcurveMain.VertexList.Add(namedVert);

                                    lastPoint = new GeoPoint();
                                    lastPoint.X = firstPointUS.X;
                                    lastPoint.Y = firstPointUS.Y;

                                    parentPoint = new GeoPoint();
                                    if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                        lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                                    {
                                        lowerStartIndex = pointRes;
                                    }
                                }
                                else
                                {
                                    closeInd = 0;
                                    closeDist = 999999999;
                                    for (int i = 0; i < upperPointList.Count; i++)
                                    {
                                        distance = GeoTool.Get().PointDistance(firstPointUS, upperPointList[i]);
                                        if (distance < closeDist)
                                        {
                                            closeDist = distance;
                                            closeInd = i;
                                        }
                                    }

                                    newPoint = upperPointList[closeInd];
                                    if (newPoint != null)
                                    {
                                        namedVert = new torvaRel.CommonDataLineVertex();
                                        namedVert.X = newPoint.X;
                                        namedVert.Y = newPoint.Y;
                                        hullcurveMain.VertexList.Add(namedVert);

                                        lastPoint = new GeoPoint();
                                        lastPoint.X = newPoint.X;
                                        lastPoint.Y = newPoint.Y;

                                        parentPoint = new GeoPoint();
                                        if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                            lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                                        {
                                            lowerStartIndex = pointRes;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // Without a lower segment, the first upper end (or its nearest cut) starts
                        // the outline and sets lowerStartIndex for the walk to the second end.
                        if (GeoToolHB.isPointInsideOrOnPolyline(defaultLine, firstPointUS, 0))
                        {
                            namedVert = new torvaRel.CommonDataLineVertex();
                            namedVert.X = firstPointUS.X;
                            namedVert.Y = firstPointUS.Y;
                            hullcurveMain.VertexList.Add(namedVert);

                            lastPoint = new GeoPoint();
                            lastPoint.X = firstPointUS.X;
                            lastPoint.Y = firstPointUS.Y;

                            parentPoint = new GeoPoint();
                            if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                            {
                                lowerStartIndex = pointRes;
                            }
                        }
                        else
                        {
                            closeInd = 0;
                            closeDist = 999999999;
                            for (int i = 0; i < upperPointList.Count; i++)
                            {
                                distance = GeoTool.Get().PointDistance(firstPointUS, upperPointList[i]);
                                if (distance < closeDist)
                                {
                                    closeDist = distance;
                                    closeInd = i;
                                }
                            }

                            newPoint = upperPointList[closeInd];
                            if (newPoint != null)
                            {
                                namedVert = new torvaRel.CommonDataLineVertex();
                                namedVert.X = newPoint.X;
                                namedVert.Y = newPoint.Y;
                                hullcurveMain.VertexList.Add(namedVert);

                                lastPoint = new GeoPoint();
                                lastPoint.X = newPoint.X;
                                lastPoint.Y = newPoint.Y;

                                parentPoint = new GeoPoint();
                                if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                    lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                                {
                                    lowerStartIndex = pointRes;
                                }
                            }
                        }

                        // The walk goes from the first upper end around the rectangle to the
                        // second upper end, which closes the cut shape.
                        if (GeoToolHB.isPointInsideOrOnPolyline(defaultLine, secondPointUS, 0))
                        {
                            lastPoint = new GeoPoint();
                            lastPoint.X = secondPointUS.X;
                            lastPoint.Y = secondPointUS.Y;

                            parentPoint = new GeoPoint();
                            if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                            {
                                // Same wrapping walk; it starts from the index recorded for the
                                // first upper end.
                                for (int i = lowerStartIndex; i < defaultLine.VertexList.Count;)
                                {
                                    if (i == pointRes) { break; }
                                    if (defaultLine.VertexList[i].X != hullcurveMain.VertexList[hullcurveMain.VertexList.Count - 1].X
                                        || defaultLine.VertexList[i].Y != hullcurveMain.VertexList[
                                             hullcurveMain.VertexList.Count - 1].Y)
                                    {
                                        namedVert = new torvaRel.CommonDataLineVertex();
                                        namedVert.X = defaultLine.VertexList[i].X;
                                        namedVert.Y = defaultLine.VertexList[i].Y;
                                        hullcurveMain.VertexList.Add(namedVert);
                                    }
                                    if (++i == defaultLine.VertexList.Count) { i = 0; }
                                }
                            }

                            namedVert = new torvaRel.CommonDataLineVertex();
                            namedVert.X = secondPointUS.X;
                            namedVert.Y = secondPointUS.Y;
                            hullcurveMain.VertexList.Add(namedVert);
                            // Setting −2 here skips the final walk below, because the outline is
                            // already complete from the first to the second upper end.
                            lowerStartIndex = -2;
                        }
                        else
                        {
                            closeInd = 0;
                            closeDist = 999999999;
                            for (int i = 0; i < upperPointList.Count; i++)
                            {
                                distance = GeoTool.Get().PointDistance(secondPointUS, upperPointList[i]);
                                if (distance < closeDist)
                                {
                                    closeDist = distance;
                                    closeInd = i;
                                }
                            }

                            newPoint = upperPointList[closeInd];
                            if (newPoint != null)
                            {
                                lastPoint = new GeoPoint();
                                lastPoint.X = newPoint.X;
                                lastPoint.Y = newPoint.Y;

                                parentPoint = new GeoPoint();
                                if (GeoToolHB.ConvertNamedLineToPolyline(defaultLine).GetClosestSegment(
                                    lastPoint, ref parentPoint, out distance, out slopeRes, out sideResult, out partRes, out pointRes, false))
                                {
                                    for (int i = lowerStartIndex; i < defaultLine.VertexList.Count;)
                                    {
                                        if (i == pointRes) { break; }
                                        if (defaultLine.VertexList[i].X != hullcurveMain.VertexList[
                                             hullcurveMain.VertexList.Count - 1].X
                                            || defaultLine.VertexList[i].Y != hullcurveMain.VertexList[
                                                hullcurveMain.VertexList.Count - 1].Y)
                                        {
                                            namedVert = new torvaRel.CommonDataLineVertex();
                                            namedVert.X = defaultLine.VertexList[i].X;
                                            namedVert.Y = defaultLine.VertexList[i].Y;
                                            hullcurveMain.VertexList.Add(namedVert);
                                        }
                                        if (++i == defaultLine.VertexList.Count) { i = 0; }
                                    }
                                }

                                namedVert = new torvaRel.CommonDataLineVertex();
                                namedVert.X = newPoint.X;
                                namedVert.Y = newPoint.Y;
                                hullcurveMain.VertexList.Add(namedVert);
                                // As above: the nearest cut stands in for the second end, and the
                                // final walk is skipped.
                                lowerStartIndex = -2;
                            }
                        }
                    }
                }

            }
            #endregion

            // When no walk start was recorded and no upper segment was used, the walk copies the
            // rectangle from index 0. This is the path that rebuilds the full rectangle when no
            // segment applies.
            if (lowerStartIndex < 0 && !bHasUpperSegment)
            {
                lowerStartIndex = 0;
            }

            // Final walk: copies rectangle vertices from lowerStartIndex onward and skips
            // duplicates of the last added vertex, until it reaches the vertex just after
            // upperStartIndex or the end of the list.
            if (lowerStartIndex >= 0)
            {
                int i = lowerStartIndex;
                while (i < defaultLine.VertexList.Count)
                {
                    // Stopping when upperStartIndex equals i − 1 means the walk ends right after
                    // passing the part where the lower segment entered, so the outline meets its
                    // first vertex again.
                    if (upperStartIndex == i - 1) { break; }
                    // When the outline is still empty there is no last vertex to compare with, so
                    // the first rectangle vertex is added unconditionally.
                    if (hullcurveMain.VertexList.Count > 0)
                    {
                        if (defaultLine.VertexList[i].X != hullcurveMain.VertexList[hullcurveMain.VertexList.Count - 1].X
                            || defaultLine.VertexList[i].Y != hullcurveMain.VertexList[
                                 hullcurveMain.VertexList.Count - 1].Y)
                        {
                            namedVert = new torvaRel.CommonDataLineVertex();
                            namedVert.X = defaultLine.VertexList[i].X;
                            namedVert.Y = defaultLine.VertexList[i].Y;
                            hullcurveMain.VertexList.Add(namedVert);
                        }
                    }
                    else
                    {
                        namedVert = new torvaRel.CommonDataLineVertex();
                        namedVert.X = defaultLine.VertexList[i].X;
                        namedVert.Y = defaultLine.VertexList[i].Y;
                        hullcurveMain.VertexList.Add(namedVert);
                    }
                    // The walk wraps to 0 only when an entry part was recorded. Otherwise it stops
                    // at the end of the list, so the default copy runs exactly once through the
                    // rectangle.
                    if (++i == defaultLine.VertexList.Count)
                    {
                        if (upperStartIndex <= -2) { break; }
                        i = 0;
                    }
                }
            }
            //close Curve
            if (hullcurveMain.VertexList.Count > 0)
            {
                // The outline is closed by repeating its first vertex, unless the last vertex
                // already equals it; setBasicSlopeEdges and the area calculation expect this
                // closing vertex.
                if (hullcurveMain.VertexList[0].X != (hullcurveMain.VertexList[hullcurveMain.VertexList.Count - 1]).X ||
                    hullcurveMain.VertexList[0].Y != hullcurveMain.VertexList[
                         hullcurveMain.VertexList.Count - 1].Y)
                {

                    namedVert = new torvaRel.CommonDataLineVertex();
                    namedVert.X = hullcurveMain.VertexList[0].X;
                    namedVert.Y = hullcurveMain.VertexList[0].Y;
                    hullcurveMain.VertexList.Add(namedVert);

                }
            }
        }

        /// <summary>
        /// For a door recess at index i of list, it appends a U-shaped notch of four vertices to
        /// hullcurveWithDoors. Vertices at or left of latestX are skipped, and latestX is advanced
        /// to the notch's right X, so successive calls build the outline left to right.
        /// </summary>
        private void calculateHullcurveWithDoors(IList list, int i, HB_GeoWand parentGeoWand, ref double latestX,
         ref torvaRel.CommonDataNamedLine hullcurveWithDoors, GeoPoint nextHullPoint)
        {
            // Every element of list is cast to HB_Aussparung; only recesses whose geometry is a
            // door change the outline.
            HB_Aussparung a = (HB_Aussparung)list[i];
            if (a.GetGeoObject() is HB_GeoTuer)
            {
                // The door outline lives in the parent wall's coordinate system and is brought
                // into this object's system in two steps: out through the wall's system, then in
                // through _CoordSys.
                torvaRel.CommonDataNamedLine doorBox = a.CreateHullcurve();
                torvaRel.CommonDataNamedLine originalFormat = new torvaRel.CommonDataNamedLine();
                foreach (var item in doorBox.VertexList)
                {


                    GeoPoint3D pt = new GeoPoint3D(item.X, item.Y, item.Z);
                    // First step: from wall-local coordinates to the outer coordinate system.
                    parentGeoWand._CoordSys.TransformOut(pt);
                    torvaRel.CommonDataLineVertex tempVert = new torvaRel.CommonDataLineVertex();
                    tempVert.X = pt.X;
                    tempVert.Y = pt.Y;
                    tempVert.Z = pt.Z;
                    originalFormat.VertexList.Add(tempVert);
                }
                //transform to hull format

                torvaRel.CommonDataNamedLine hullFormat = new torvaRel.CommonDataNamedLine();
                foreach (var item in originalFormat.VertexList)
                {
                    GeoPoint3D pt = new GeoPoint3D(item.X, item.Y, item.Z);

                    // Second step: from the outer coordinate system into this plaster's local
                    // system, the one the hull curve uses.
                    _CoordSys.TransformIn(pt);
                    torvaRel.CommonDataLineVertex tempVert = new torvaRel.CommonDataLineVertex();

                    tempVert.X = pt.X;
                    tempVert.Y = pt.Y;
                    tempVert.Z = pt.Z;
                    hullFormat.VertexList.Add(tempVert);

                }

                GeoPoint parentPoint = null;
                // The left bottom corner is whichever of the first two door vertices has the
                // smaller X.
                if (hullFormat.VertexList[0].X < hullFormat.VertexList[1].X)
                {
                    parentPoint = new GeoPoint(hullFormat.VertexList[0].X, hullFormat.VertexList[0].Y);
                }
                else
                {
                    parentPoint = new GeoPoint(hullFormat.VertexList[1].X, hullFormat.VertexList[1].Y);
                }

                // Width is the length of the first door edge and height the length of the second;
                // this requires the door outline's first three vertices to be the bottom edge
                // followed by a side.
                double width = GeoTool.Get().CoordDistance2D(hullFormat.VertexList[0].X, hullFormat.VertexList[0].Y,
                    hullFormat.VertexList[1].X, hullFormat.VertexList[1].Y);

                double height = GeoTool.Get().CoordDistance2D(hullFormat.VertexList[1].X, hullFormat.VertexList[1].Y,
                    hullFormat.VertexList[2].X, hullFormat.VertexList[2].Y);


                // The notch is added only when the door ends at or before nextHullPoint.X and
                // starts at or after the first outline vertex, so doors that reach beyond these
                // bounds are ignored.
                if (parentPoint.X + width <= nextHullPoint.X)
                {
                    // Example: with firstX 1, width 0.9, height 2.1, Y 0 and latestX 0, the points
                    // (1,0), (1,2.1), (1.9,2.1), (1.9,0) are appended and latestX becomes 1.9.
                    if (parentPoint.X >= hullcurveWithDoors.VertexList[0].X)
                    {
                        double firstX = parentPoint.X;
                        // A door starting at or before latestX first removes the last outline
                        // vertex; its left-side vertices then fail the X > latestX test and are
                        // not added.
                        if (firstX <= latestX)
                        {
                            //delete last arms vertice
                            hullcurveWithDoors.VertexList.RemoveAt(hullcurveWithDoors.VertexList.Count - 1);
                        }

                        //add new to have U-Shape
                        torvaRel.CommonDataLineVertex vertice = new torvaRel.CommonDataLineVertex();

                        vertice = new torvaRel.CommonDataLineVertex();
                        vertice.X = firstX;
                        vertice.Y = parentPoint.Y;
                        // Each corner is added only to the right of latestX, which keeps the
                        // vertex X values increasing.
                        if (vertice.X > latestX)
                        {
                            hullcurveWithDoors.VertexList.Add(vertice);
                        }

                        vertice = new torvaRel.CommonDataLineVertex();
                        vertice.X = firstX;
                        vertice.Y = parentPoint.Y + height;
                        if (vertice.X > latestX)
                        {
                            hullcurveWithDoors.VertexList.Add(vertice);
                        }

                        vertice = new torvaRel.CommonDataLineVertex();
                        vertice.X = firstX + width;
                        vertice.Y = parentPoint.Y + height;
                        if (vertice.X > latestX)
                        {
                            hullcurveWithDoors.VertexList.Add(vertice);
                        }
                        vertice = new torvaRel.CommonDataLineVertex();
                        vertice.X = firstX + width;
                        vertice.Y = parentPoint.Y;
                        if (vertice.X > latestX)
                        {
                            hullcurveWithDoors.VertexList.Add(vertice);
                            // latestX moves only when the bottom-right corner is added, so a later
                            // door is compared against the right end of this notch.
                            latestX = vertice.X;
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Widens the outline's X range by the thickness of plaster linked at a right angle. A
        /// right-side link at about 90° extends _EndOffsetXInclusiveWidth, and a link on the other
        /// side at about 270° increases _StartOffsetX.
        /// </summary>
        private void setLinkingValues()
        {
            HB_Schicht surroundingLayer = (HB_Schicht)GetObjectBase();
            foreach (var link in Fachkonzept._Instance._HBData._PutzLinkList)
            {
                // The surrounding layer may appear as the first or the second partner of a link;
                // the partner's geometry supplies the thickness.
                if (link._PutzLink1._InternalGuid == surroundingLayer._MyID)
                {
                    if (link.getSideByPutzGuid(surroundingLayer._MyID) == HB_PutzLink.Side.rechts)
                    {
                        // A tolerance of 0.01° treats 89.995 as 90. The offsets are incremented
                        // rather than set, so for example an end offset of 4.0 plus a partner
                        // thickness of 0.015 becomes 4.015, and the result depends on the offset's
                        // value before the call.
                        if (Math.Abs(90 - link._WinkelGrad) <= 0.01)
                        {
                            HB_GeoBase otherObject = link.GetPutz2().GetGeoObject(); ;
                            this._EndOffsetXInclusiveWidth += otherObject._Thickness;
                        }
                    }
                    else
                    {
                        // Only 270° counts on the non-right side; any other angle leaves
                        // _StartOffsetX unchanged.
                        if (Math.Abs(270 - link._WinkelGrad) <= 0.01)
                        {
                            HB_GeoBase otherObject = link.GetPutz2().GetGeoObject(); ;
                            this._StartOffsetX += otherObject._Thickness;
                        }
                    }
                }
                else if (link._PutzLink2._InternalGuid == surroundingLayer._MyID)
                {
                    // Mirror of the first-partner branch, with the first partner's geometry
                    // supplying the thickness.
                    if (link.getSideByPutzGuid(surroundingLayer._MyID) == HB_PutzLink.Side.rechts)
                    {
                        if (Math.Abs(90 - link._WinkelGrad) <= 0.01)
                        {
                            HB_GeoBase otherObject = link.GetPutz1().GetGeoObject(); ;
                            this._EndOffsetXInclusiveWidth += otherObject._Thickness;
                        }
                    }
                    else
                    {
                        if (Math.Abs(270 - link._WinkelGrad) <= 0.01)
                        {
                            HB_GeoBase otherObject = link.GetPutz1().GetGeoObject(); ;
                            this._StartOffsetX += otherObject._Thickness;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// slope of putz angle for volume in calculateVolume() of HB_GeoPutz
        /// </summary>
        private bool getPutzGehrung(HB_PutzLink.Side seite, out double slope)
        {
            // Returns the mitre angle in degrees for the given side, taken from the first link
            // that joins the surrounding layer on that side at an angle other than 90° and below
            // 180°. slope is 90 minus half the link angle; for example, 120° gives 30°.
            slope = 0;
            HB_Schicht surroundingLayer = (HB_Schicht)GetObjectBase();

            foreach (var link in Fachkonzept._Instance._HBData._PutzLinkList)
            {
                if (link._PutzLink1._InternalGuid == surroundingLayer._MyID)
                {
                    if (link.getSideByPutzGuid(surroundingLayer._MyID) == seite)
                    {
                        // Right-angle joints get no mitre here; setLinkingValues handles them by
                        // widening the offsets instead.
                        if (Math.Abs(90 - link._WinkelGrad) > 0.01)
                        {
                            // Angles of 180° or more are skipped, which keeps the result above 0°;
                            // 60° gives 60 and 170° gives 5.
                            if (link._WinkelGrad < 180)
                            {
                                // Halving splits the corner evenly between the two plaster layers
                                // meeting at it.
                                double halfAngle = link._WinkelGrad / 2;
                                slope = 90 - halfAngle;
                                return true;
                            }
                        }
                    }
                }
                else
                if (link._PutzLink2._InternalGuid == surroundingLayer._MyID)
                {
                    // Same test when the surrounding layer is the link's second partner.
                    if (link.getSideByPutzGuid(surroundingLayer._MyID) == seite)
                    {
                        if (Math.Abs(90 - link._WinkelGrad) > 0.01)
                        {
                            if (link._WinkelGrad < 180)
                            {
                                double halfAngle = link._WinkelGrad / 2;
                                slope = 90 - halfAngle;
                                return true;
                            }
                        }
                    }
                }
            }
            // No matching link: slope stays 0 and the caller falls back to a straight edge.
            return false;
        }

        /// <summary>
        /// Collects the recesses of every parent wall of the surrounding layer, leaving out lintel
        /// geometries, so that GetAusschnittObjectList can cut them from the plaster.
        /// </summary>
        public List<HB_Aussparung> GetLinkedAussparungList()
        {
            List<HB_Aussparung> resultList = new List<HB_Aussparung>();

            HB_Schicht oPutz = (HB_Schicht)GetObjectBase();
            // A layer without parent walls returns an empty list.
            if (oPutz._ParentWandIDList.Count > 0)
            {
                foreach (var id in oPutz._ParentWandIDList._InternalList)
                {
                    // Each entry is cast to HB_GuidBauteil and resolved; walls that resolve to
                    // null are skipped.
                    HB_Bauteil oWand = ((HB_GuidBauteil)id).GetBauteil();
                    if (oWand != null)
                    {
                        foreach (var ausschnitt in oWand.GetGeoObject().GetAussparungList())
                        {
                            // Recesses whose geometry is HB_GeoSturz are excluded, and every other
                            // recess of the wall is kept.
                            if (!(ausschnitt.GetGeoObject() is HB_GeoSturz))
                            {
                                resultList.Add(ausschnitt);
                            }
                        }
                    }
                }
            }
            return resultList;
        }
        #endregion setting hullcurve
    }
}
