/*
 * Stores and edits the outline of an opening-like object that sits in a host component, and keeps
 * that outline in step with the owning HB_Aussparung and the host wall. In vertical mode the
 * outline is a rectangle built from width, length and thickness; otherwise a freely edited curve
 * is kept in hullcurveMain. getActualHullcurve maps the local curve outward through this object's
 * coordinate system and then the parent's, and setActualHullcurve maps an outer curve back in.
 * CalculateMe caches the outer polyline, which drawing, area and label placement then read. Grip
 * and line edits move the owner's start and end points, then recalculate the owner, any linked
 * Sturz and the wall, in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using fennoNor;
using galnono;
using valtenia.VectorGeometry;
using GeometrieManager;
using ixderen.LineDataFunctions;
using zendaZa;
using System.Windows.Forms;
using dalbetia;
using caldero;

namespace evneVio
{
    public class HB_GeoDurchbruch : HB_GeoBase, garvotor_interface_drawable, SerializationInterface, HB_interface_editValues
        , HB_interface_editGrip,garvotor_interface_grip, HB_interface_editSize, HB_interface_editHullcurve
    {
        /// <summary>
        /// Link to a separate HB_Aussparung, resolved on demand through GetAussparung; null means
        /// there is none. It is deep-copied by CreateCopy and is serialized only by data version 2.
        /// </summary>
        private HB_GuidAussparung sturzLink;
        /// <summary>
        /// Outline in this object's local coordinates. GetHullcurve and GetInsideHullcurve use it
        /// only when verticalHullcurveMode is false, but setActualHullcurve overwrites it in both
        /// modes.
        /// </summary>
        private torvaRel.CommonDataNamedLine hullcurveMain = new torvaRel.CommonDataNamedLine();
        /// <summary>
        /// True selects the generated rectangle in place of hullcurveMain; also switches
        /// GripFunction between sliding along the wall and free move or rotate editing.
        /// </summary>
        private bool verticalHullcurveMode = true;
        /// <summary>
        /// Cached outline in outer coordinates, set by CalculateMe and setActualHullcurve and read
        /// by drawMe and GetTextBlockPosition.
        /// </summary>
        private GeoObjectPolyline transformedLine = new GeoObjectPolyline();

        public HB_GeoDurchbruch()
        {
        }
        public torvaRel.CommonDataNamedLine _HullcurveMain
        {
            get => hullcurveMain;
            set => hullcurveMain = value;
        }

        public bool _VerticalHullcurveMode
        {
            get => verticalHullcurveMode;
            set => verticalHullcurveMode = value;
        }

        public HB_GuidAussparung _SturzLink
        {
            get => sturzLink;
            set => sturzLink = value;
        }

        /// <summary>
        /// Uses the inside outline, which in vertical mode is the width-by-length rectangle and not
        /// the thickness line. Arcs are flattened into a 3D polyline, and the area is taken from
        /// its 2D projection.
        /// </summary>
        public override double CalculateArea()
        {
            double area = 0.0;
            if (hullcurveMain != null)
            {
                var line3d = GetInsideHullcurve().CreateArcPolyline3D(1.0, 0.02, false);
                area = line3d.Create2DPolyline().CalculateArea();
                // The sign of the area follows the direction in which the vertices run, so a curve
                // traversed the other way round gives a negative value; only the magnitude is
                // kept.
                if (area < 0)
                {
                    area = area * -1;
                }
            }
            return area;
        }

        public override bool CalculateMe()
        {
            // When conversion yields null, false is returned and the previously cached
            // transformedLine stays in place.
            GeoObjectPolyline tmppolyline = GeoToolHB.ConvertNamedLineToPolyline(getActualHullcurve());
            if (tmppolyline != null)
            {
                this.transformedLine = tmppolyline;
                return true;
            }
            return false;
        }

        public override bool drawMe(localDisplayList GL, bool isTemp)
        {
            bool res = false;

            // Everything up to StopGroup is recorded under this object, so the outline and the
            // text block belong to its group.
            displayObjectGroup dispOG = GL.StartGroup(this);
            GL.AddAdaptiveModesOff();
            GL.AddBorderFillModes(true, false);
            // Temporary drawing uses magenta in place of black, which makes grip and edit previews
            // stand out.
            if (isTemp) GL.AddColorDef(Color.Magenta, Color.Gray);
            else GL.AddColorDef(Color.Black, Color.Gray);
            if (transformedLine != null)
            {
                GL.AddPolyline2D(transformedLine, HB_Options._LineWidth);
                res = true;
            }
            // The owner's text block is left out while a temporary width label is pending, so the
            // two do not overlap. The notification connection is registered again on every draw.
            if (_ShowTempLabel == false)
            {
                HB_Aussparung durchbruch = (HB_Aussparung)this.GetObjectBase();
                if (durchbruch != null)
                {
                    if (durchbruch._TextBlock != null)
                    {
                        NotificationObjectManager.AddConnection(durchbruch._TextBlock, durchbruch);
                        bool toDo = durchbruch._TextBlock.drawObject(GL);
                    }
                }
            }
            GL.StopGroup();

            // The linked Sturz is drawn after StopGroup, outside this object's group, and only
            // when it is visible. It is marked active before it is drawn.
            HB_Aussparung sturz = GetSturz();
            if (sturz != null)
            {
                if (sturz._IsVisible == true)
                {
                    sturz._IsActive = true;
                    bool ok = sturz.drawMe(GL, isTemp);
                }
            }

            // The label flag is reset after drawing, so the width label shows only on the draw
            // that follows a grip change in vertical mode.
            if (_ShowTempLabel)
            {
                DrawTempLabel(GL);
                _ShowTempLabel = false;
            }
            return res;
        }

        public override bool DrawTempLabel(localDisplayList GL)
        {
            if (verticalHullcurveMode)
            {
                // _Width is shown in centimetres, which assumes it is held in metres. For example,
                // 0.875 becomes 87.5 and is shown as "87.5 cm".
                double mm = Math.Round(this._Width * 100, 2);
                if (mm != 0)
                {
                    // The text runs along the first edge of the outer outline. In vertical mode
                    // that edge runs from the origin to (width, 0, 0), which is exactly the width
                    // being labelled.
                    CommonDataNamedLine cdnl = this.getActualHullcurve();
                    GL.AddColorDef(Color.Magenta, Color.Magenta);
                    GL.AddTextOnLine2D(mm.ToString() + " cm", cdnl.VertexList[0], cdnl.VertexList[1],
                    0.15, 8, true, false, true, true);
                    return true;
                }
            }

            return false;
        }

        public override HB_GeoBase CreateCopy()
        {
            return CreateCopy(false);
        }

        public override HB_GeoBase CreateCopy(bool addData)
        {
            // CreateBaseCopy fills the new instance with the base-class state; the fields of this
            // class are then copied one by one.
            HB_GeoDurchbruch tmp = (HB_GeoDurchbruch)CreateBaseCopy(new HB_GeoDurchbruch());
            tmp.hullcurveMain = hullcurveMain.CreateCopy();
            tmp.verticalHullcurveMode = verticalHullcurveMode;
            tmp.transformedLine = transformedLine.CreateCopy();

            // The copy receives its own link object, so later changes to one link do not reach the
            // other.
            if(sturzLink != null)
            {
                tmp.sturzLink = (HB_GuidAussparung)sturzLink.CreateCopy();
            }

            return tmp;
        }

        public override List<CommonDataNamedLine> GetCleanHullcurveList()
        {
            // A single-item list. In vertical mode it holds the width-by-length rectangle, not the
            // thickness line that GetHullcurve returns.
            return new List<CommonDataNamedLine>() { GetInsideHullcurve() };
        }

        /// <summary>
        /// Returns the outline in outer coordinates, or null when the local outline has no vertices
        /// or the owner has no parent geo object.
        /// </summary>
        public override torvaRel.CommonDataNamedLine getActualHullcurve()
        {
            CommonDataNamedLine res = null;
            CommonDataNamedLine standardLine = new CommonDataNamedLine();
            CommonDataLineVertex verto = null;
            CommonDataNamedLine mainLine = this.GetHullcurve();

            if (mainLine.VertexList.Count > 0)
            {
                foreach (var pos in mainLine.VertexList)
                {
                    // Each vertex is copied before it is transformed, so the local outline itself
                    // is never changed.
                    verto = pos.CreateCopy();
                    this._CoordSys.TransformOut(verto);

                    standardLine.VertexList.Add(verto);
                }

                // Second stage: the vertices, now in the parent's system, go through the parent's
                // coordinate system.
                var parent = ((HB_Aussparung)GetObjectBase()).GetParentGeoObject();
                if (parent != null)
                {
                    res = new CommonDataNamedLine();
                    foreach (var pos in standardLine.VertexList)
                    {
                        verto = pos.CreateCopy();
                        parent._CoordSys.TransformOut(verto);
                        res.VertexList.Add(verto);
                    }
                }
            }

            return res;
        }

        public override CommonDataNamedLine GetHullcurve()
        {
            // Vertical mode returns the thickness line. Tracing createHullcurve(true) with width
            // 1.0 and thickness 0.3 gives (0,0,0), (1,0,0), (1,0,-0.3), (0,0,-0.3) and back to
            // (0,0,0).
            if (this.verticalHullcurveMode == true)
            {
                return this.createHullcurve(true);
            }
            return hullcurveMain;
        }

        public override List<GeoObjectPolyline> GetView2DPolylines()
        {
            return new List<GeoObjectPolyline>() { GeoToolHB.ConvertNamedLineToPolyline(getActualHullcurve()) };
        }

        public override void setActualHullcurve(CommonDataNamedLine actualHullcurve)
        {
            // The incoming curve is expected in outer coordinates, the same space
            // getActualHullcurve returns. The owner must have a parent geo object.
            var parent = ((HB_Aussparung)this.GetObjectBase()).GetParentGeoObject();

            // The outer polyline is cached directly, so no call to CalculateMe is needed before
            // drawing.
            this.transformedLine = GeoToolHB.ConvertNamedLineToPolyline(actualHullcurve);
            CommonDataNamedLine transformedHullcurve = new CommonDataNamedLine();
            foreach (var pos in actualHullcurve.VertexList)
            {
                CommonDataLineVertex verto = pos.CreateCopy();
                // Undoes the parent stage of getActualHullcurve. The step from the parent's space
                // back to local coordinates is left to TransformFromActualHullcurve.
                parent._CoordSys.TransformIn(verto);
                transformedHullcurve.VertexList.Add(verto);
            }

            hullcurveMain = this.TransformFromActualHullcurve(transformedHullcurve);
        }

        /// <summary>
        /// The cached owner is reused only while its geo ID still matches _MyID. Otherwise the
        /// owner is looked up again by this object's ID and cached, and the result may be null.
        /// </summary>
        public override HB_ObjectBase GetObjectBase()
        {
            bool bindingOk = false;
            if (objectBase != null)
            {
                if (objectBase.GetGeoID() == _MyID)
                {
                    bindingOk = true;
                }
            }

            if (bindingOk == false)
            {
                objectBase = Fachkonzept._Instance.getAussparungByGeoGuid(_MyID);
            }
            return objectBase;
        }

        public override string GetNameConvention()
        {
            // Yields "HB_GeoDurchbruch_GeoObject".
            return GetCPIType() + "_GeoObject";
        }

        public override string GetCPIType()
        {
            return ("HB_GeoDurchbruch");
        }

        public override double GetHeight()
        {
            double lenDelta = 0.0;
            double widthDelta = 0.0;
            // hullcurveMain is measured in a coordinate system aligned with its own direction, and
            // the extent along that direction is the height. Unlike GetWidth, this is done in both
            // modes. _Length is the fallback when no dimensions can be computed.
            var main = GeoToolHB.TransformLineIN(this._HullcurveMain, this.CreateCoordSysInHullcurveDirection());
            if (GeoToolHB.CalculateDeltaDimensions(main, out lenDelta, out widthDelta))
            {
                return lenDelta;
            }

            return this._Length;
        }

        public override double GetWidth()
        {
            double lenDelta = 0.0;
            double widthDelta = 0.0;
            // In vertical mode _Width drives the generated rectangle, so it is returned directly
            // and the stored curve is not measured.
            if (this.verticalHullcurveMode == false)
            {
                var main = GeoToolHB.TransformLineIN(this._HullcurveMain, this.CreateCoordSysInHullcurveDirection());
                if (GeoToolHB.CalculateDeltaDimensions(main, out lenDelta, out widthDelta))
                {
                    return widthDelta;
                }
            }

            return this._Width;
        }

        public override GeoPoint GetTextBlockPosition()
        {
            GeoPoint gp = new GeoPoint();
            // Centre of gravity of the cached outer outline; null when it cannot be computed.
            if (this.transformedLine.CalculateGravityPoint(ref gp))
                return gp;

            return null;
        }

        public override HB_Aussparung GetSturz()
        {
            if (this.sturzLink != null)
            {
                // Resolved through the link each time and not cached.
                return this.sturzLink.GetAussparung();
            }

            return null;
        }

        public override HB_Aussparung GetSturz(HB_GeoBase parentGeoObject)
        {
            if (this.sturzLink != null)
            {
                return this.sturzLink.GetAussparung(parentGeoObject);
            }

            return null;
        }

        public override void RemoveSturz(HB_GeoBase parentGeoObject, HB_Aussparung sturz = null)
        {
            base.RemoveSturz(parentGeoObject, sturz);
            // The link is dropped after the base removal, so GetSturz returns null afterwards.
            this.sturzLink = null;
        }

        public override bool drawObject(localDisplayList GL)
        {
            // Always draws in the temporary colours.
            return this.drawMe(GL, true);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 is the current format. When older data is read, the branch is chosen by
            // the stored version.
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                hullcurveMain = cb.AddObjectNullable(hullcurveMain);
                cb.AddBool(ref verticalHullcurveMode);
                // sturzLink exists only in version 2. Data read as version 1 leaves the field as
                // it was, which is null on a new instance. Field order has to match between
                // writing and reading, and the base data always comes last.
                sturzLink = cb.AddObjectNullable(sturzLink);
            }
            else if (cb.SerializationVersion == 1)
            {
                hullcurveMain = cb.AddObjectNullable(hullcurveMain);
                cb.AddBool(ref verticalHullcurveMode);
            }

            base.DefineSerializationData(cb);
        }

        public override void PerformDeleteObject(bool doSecurityQuery = true)
        {
            base.PerformDeleteObject(doSecurityQuery);
        }

        public override string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
        {
            // The German text asks the user to confirm permanent removal of the named object from
            // the current file.
            return "Eine Löschung entfernt die Öffnung '" + baseObject._Name + "' unwiderruflich aus der aktuellen Datei. " +
                "Möchten Sie diese Öffnung wirklich entfernen?";
        }

        #region interface garvotor_interface_grip

        public void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
        {
            // Chain used throughout: the owner, the owner's parent geo object, and that parent's
            // object base taken as the wall.
            HB_Aussparung myAussp = (HB_Aussparung)GetObjectBase();
            HB_GeoBase durchbruch = (HB_GeoBase)myAussp.GetParentGeoObject();
            HB_Bauteil wall = (HB_Bauteil)durchbruch.GetObjectBase();

            double startStation = 0.0, endStation = 0.0;

            GeoPoint3D pos = null, endpos = null;
            CommonDataNamedLine pointCheckVertikal = this.getActualHullcurve();

            // The start and end points are stored in the parent's coordinates and are copied
            // before transforming, so the owner's points are not changed here. The end point may
            // be missing.
            GeoPoint dstartpoint = myAussp._StartPoint.createCopy();
            GeoPoint dendpoint = myAussp._EndPoint?.createCopy();
            durchbruch._CoordSys.TransformOut(dstartpoint);
            if (dendpoint != null) durchbruch._CoordSys.TransformOut(dendpoint);

            GeoPoint outputSP = new GeoPoint();
            GeoPoint outputEP = new GeoPoint();
            // The second vertex of the outer outline is the reference for the rotation grip in
            // free mode.
            GeoPoint currentGripStart = new GeoPoint(pointCheckVertikal.VertexList[1].X, pointCheckVertikal.VertexList[1].Y);

            if (verticalHullcurveMode)
            {
                // Stations of the wall's two ends along its own axis; they bound where the
                // vertical-mode grips may go.
                startStation = GeoToolHB.getStationOnAxis(wall._StartPoint.X, wall._StartPoint.Y, wall._EndPoint.X,
                    wall._EndPoint.Y, wall._StartPoint.X, wall._StartPoint.Y, true);

                endStation = GeoToolHB.getStationOnAxis(wall._StartPoint.X, wall._StartPoint.Y, wall._EndPoint.X,
                    wall._EndPoint.Y, wall._EndPoint.X, wall._EndPoint.Y, true);

                pos = new GeoPoint3D(myAussp._StartPoint.X, myAussp._StartPoint.Y, myAussp._StartPoint.Z);
                durchbruch._CoordSys.TransformOut(pos);
                if (myAussp._EndPoint != null)
                {
                    endpos = new GeoPoint3D(myAussp._EndPoint.X, myAussp._EndPoint.Y, myAussp._EndPoint.Z);
                }
                else
                {
                    // Without a stored end point, the end is assumed to lie _Width along local X
                    // from the start.
                    endpos = new GeoPoint3D(myAussp._StartPoint.X + this._Width, myAussp._StartPoint.Y, myAussp._StartPoint.Z);
                }
                durchbruch._CoordSys.TransformOut(endpos);
            }

            // Tools other than HB_EditTool are always treated as plain grip editing.
            EditMode currentEditMode = EditMode.GripEdit;
            if (grip.gripTool is HB_EditTool)
            {
                currentEditMode = ((HB_EditTool)grip.gripTool)._EditMode;
            }

            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                // Vertical mode offers two grips, 0 at the start and 1 at the end. endpos is
                // always set in this mode, so both grips always appear.
                if (verticalHullcurveMode)
                {
                    grip.AddGripPoint(new GeoPoint(pos.X, pos.Y), 0);
                    if (endpos != null)
                    {
                        grip.AddGripPoint(new GeoPoint(endpos.X, endpos.Y), 1);
                    }
                }
                else
                {
                    grip.AddGripPoint(new GeoPoint(dstartpoint.X, dstartpoint.Y), 0);
                    // Free mode adds a rotation grip, index 1, only in grip-edit mode. Its angle
                    // and radius run from the start point to the reference vertex.
                    if (currentEditMode == EditMode.GripEdit)
                    {
                        double currentAngle = GeoTool.Get().PointDirection(dstartpoint, currentGripStart);
                        double currentLength = GeoTool.Get().PointDistance(dstartpoint, currentGripStart);
                        grip.AddGripPointRotationAngle(new GeoPoint(dstartpoint.X, dstartpoint.Y), currentAngle,
                            currentLength, 1);
                    }
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (graphicInteractiveGripTool.GripPoint changepoint in grip.ChangedGrippoints)
                {
                    bool changeIsOk = true;
                    GeoPoint newPoint = new GeoPoint();
                    GeoPoint BaseCheckPoint = new GeoPoint();
                    double lineDir = 0;
                    GeoTool.SideDef side = GeoTool.SideDef.SideLeft;
                    double originalLength = 0;
                    CommonDataNamedLine newMainLine = null;

                    if (verticalHullcurveMode)
                    {
                        // Vertical mode projects the dragged grip onto the wall axis to get
                        // BaseCheckPoint. The distance written to originalLength here is
                        // overwritten below.
                        _ShowTempLabel = true;
                        lineDir = GeoTool.Get().PointDirection(wall._StartPoint, wall._EndPoint);
                        GeoTool.MeetPointDef checkMode1 = GeoTool.Get().CheckPointOnLineDistance(
                            wall._StartPoint, wall._EndPoint, changepoint, ref BaseCheckPoint, out originalLength);
                    }
                    else
                    {
                        // In free mode the reference direction is the owner's current start-to-end
                        // axis.
                        lineDir = GeoTool.Get().PointDirection(dstartpoint, dendpoint);
                    }

                    if (changepoint.index == 0)
                    {
                        if (verticalHullcurveMode)
                        {
                            double newLoc = GeoToolHB.getStationOnAxis(wall._StartPoint.X, wall._StartPoint.Y,
                                wall._EndPoint.X,
                                wall._EndPoint.Y, BaseCheckPoint.X, BaseCheckPoint.Y, true);
                            // The new start is measured back from the wall end. With wall stations
                            // 0 and 5 and a grip projected to station 1.2, the point lies 3.8 back
                            // from the end, so it snaps onto the axis at 1.2.
                            originalLength = endStation - newLoc;

                            bool res = GeoTool.Get().CalculatePointVector(wall._EndPoint, originalLength,
                                Math.PI + lineDir, ref newPoint);

                            changepoint.X = newPoint.X;
                            changepoint.Y = newPoint.Y;

                            // The move is rejected when the point, widened by any Sturz bearing
                            // width, would leave the wall.
                            changeIsOk = checkOnWallStation(changepoint.X, changepoint.Y);
                            if (changeIsOk)
                            {
                                pos = new GeoPoint3D(changepoint.X, changepoint.Y, pos.Z);
                                durchbruch._CoordSys.TransformIn(pos);
                                myAussp._StartPoint = new GeoPoint3D(pos.X, pos.Y, pos.Z);
                                // With no stored end, the old implicit end is stored now, so
                                // moving the start changes the width instead of shifting the whole
                                // object.
                                if (myAussp._EndPoint == null)
                                {
                                    durchbruch._CoordSys.TransformIn(endpos);
                                    myAussp._EndPoint = new GeoPoint3D(endpos.X, endpos.Y, endpos.Z);
                                }
                            }
                        }
                        else
                        {
                            if (currentEditMode == EditMode.SizeEdit)
                            {
                                // Size edit: the grip's distance from the current outline becomes
                                // an offset, negative on the right side. The outline is then
                                // replaced by its parallel curve.
                                newPoint = GeoToolHB.getPointOnAxis(pointCheckVertikal, changepoint.X, changepoint.Y,
                                    out side);
                                originalLength = GeoTool.Get().PointDistance(changepoint, newPoint);
                                GeoObjectPolyline3D pol3d = GeoToolHB.ConvertNamedLineToPolyline3D(pointCheckVertikal);
                                if (side == GeoTool.SideDef.SideRight) originalLength *= -1;
                                newMainLine = GeoToolHB.ConvertPolylineToNamedLine(pol3d.CreateParallel(originalLength, true));
                                // The offset is accepted only when the parallel curve keeps the
                                // same structure as the original.
                                changeIsOk = GeoToolHB.CompareLineStructure(pointCheckVertikal, newMainLine);
                                if (changeIsOk)
                                {
                                    // The axis keeps its length and direction and starts at the
                                    // first vertex of the offset outline.
                                    originalLength = GeoTool.Get().PointDistance(dstartpoint, dendpoint);
                                    GeoTool.Get().CalculatePointVector(newMainLine.VertexList[0], originalLength, lineDir,
                                            ref newPoint);
                                    outputSP = new GeoPoint(newMainLine.VertexList[0]);
                                    outputEP = new GeoPoint(newPoint.X, newPoint.Y);
                                    durchbruch._CoordSys.TransformIn(outputSP);
                                    durchbruch._CoordSys.TransformIn(outputEP);
                                }
                            }
                            else
                            {
                                // Plain grip edit translates the object. The start follows the
                                // grip, and the end keeps the old length and direction.
                                originalLength = GeoTool.Get().PointDistance(dstartpoint, dendpoint);
                                GeoTool.Get().CalculatePointVector(changepoint, originalLength, lineDir, ref newPoint);
                                outputSP = new GeoPoint(changepoint.X, changepoint.Y);
                                outputEP = new GeoPoint(newPoint.X, newPoint.Y);
                                durchbruch._CoordSys.TransformIn(outputSP);
                                durchbruch._CoordSys.TransformIn(outputEP);
                            }
                        }
                    }
                    else if (changepoint.index == 1)
                    {
                        if (verticalHullcurveMode)
                        {
                            double newLoc = GeoToolHB.getStationOnAxis(wall._StartPoint.X, wall._StartPoint.Y,
                                wall._EndPoint.X,
                                wall._EndPoint.Y, BaseCheckPoint.X, BaseCheckPoint.Y, true);
                            // The end is measured forward from the wall start by the projected
                            // station, so it snaps onto the axis in the same way as the start
                            // grip.
                            originalLength = newLoc - startStation;

                            bool res = GeoTool.Get().CalculatePointVector(wall._StartPoint, originalLength,
                                lineDir, ref newPoint);

                            changepoint.X = newPoint.X;
                            changepoint.Y = newPoint.Y;

                            changeIsOk = checkOnWallStation(changepoint.X, changepoint.Y);
                            if (changeIsOk)
                            {
                                endpos = new GeoPoint3D(changepoint.X, changepoint.Y, endpos.Z);
                                durchbruch._CoordSys.TransformIn(endpos);
                                myAussp._EndPoint = new GeoPoint3D(endpos.X, endpos.Y, endpos.Z);
                            }
                        }
                        else
                        {
                            originalLength = GeoTool.Get().PointDistance(dstartpoint, dendpoint);
                            double originalAngle = GeoTool.Get().PointDirection(dstartpoint, changepoint);
                            // originalAngle2 is the fixed angle between the rotation grip and the
                            // axis. With axis direction 0 and the grip first at 0.5, dragging the
                            // grip to 0.8 turns the axis to 0.3.
                            double originalAngle2 = GeoTool.Get().PointDirection(dstartpoint, currentGripStart) - lineDir;
                            bool res = GeoTool.Get().CalculatePointVector(dstartpoint, originalLength, originalAngle - originalAngle2,
                                    ref newPoint);
                            outputSP = new GeoPoint(dstartpoint.X, dstartpoint.Y);
                            outputEP = new GeoPoint(newPoint.X, newPoint.Y);
                            durchbruch._CoordSys.TransformIn(outputSP);
                            durchbruch._CoordSys.TransformIn(outputEP);
                        }
                    }

                    if (changeIsOk)
                    {
                        if (verticalHullcurveMode)
                        {
                            // Width is the X difference of the points in parent coordinates; it
                            // turns negative if the end is dragged past the start.
                            _Width = myAussp._EndPoint.X - myAussp._StartPoint.X;
                        }
                        else
                        {
                            myAussp._StartPoint = new GeoPoint3D(outputSP);
                            myAussp._EndPoint = new GeoPoint3D(outputEP);
                        }

                        // Coincident points are pulled apart by 0.001 on X, so the axis never has
                        // zero length.
                        if (myAussp._StartPoint.X == myAussp._EndPoint.X)
                        {
                            if (myAussp._StartPoint.Y == myAussp._EndPoint.Y)
                            {
                                myAussp._EndPoint.X += 0.001;
                            }
                        }

                        HB_Aussparung myAussparung = GetSturz();
                        HB_GeoBase sturz = null;
                        if (myAussparung != null)
                        {
                            // The Sturz geometry is fetched before any recalculation and then
                            // passed to the Sturz's own CalculateMe.
                            sturz = myAussparung.GetGeoObject();
                        }
                        bool res1 = myAussp.CalculateMe(this);

                        // After an offset the new outline is stored, and the owner is recalculated
                        // again so it reflects the curve.
                        if (newMainLine != null)
                        {
                            this.setActualHullcurve(newMainLine);
                            res1 = myAussp.CalculateMe(this);
                        }

                        // The Sturz depends on the owner's points, so its start and end are
                        // recomputed after the owner; the wall is recalculated last.
                        if (myAussparung != null)
                        {
                            myAussparung.CalculateStartEndPoint();
                            bool res2 = myAussparung.CalculateMe(sturz);
                        }
                        bool res3 = wall.CalculateMe(durchbruch, true);
                        // The width label is drawn right away in vertical mode, without waiting
                        // for the next redraw.
                        if (verticalHullcurveMode) myAussp.DrawTempLabel(BuildingModuleInterface.GI.GL);
                    }
                }
            }
        }
        #endregion

        #region interface HB_interface_editValues

        public void PerformEditValues()
        {
            HB_Aussparung myDurchbruch = (HB_Aussparung)GetObjectBase();
            // Opens the value editor with both the owner and this geometry.
            Fachkonzept._Instance.OpenEditDurchbruchValues(myDurchbruch, this);
        }

        public void PerformLastCalculation()
        {

        }

        #endregion

        public void PerformEditHullcurve()
        {
            var currentHull = getActualHullcurve();
            // Nothing is edited when the outer outline cannot be built.
            if (currentHull == null) return;

            // The last vertex of a closed curve is removed, and Close is then called on the
            // shortened curve.
            if (currentHull.IsClosed())
            {
                currentHull.VertexList.RemoveAt(currentHull.VertexList.Count - 1);
                currentHull.Close();
            }

            Fachkonzept._Instance.DrawRegionTemp();
            // The callback is registered before the editor starts, and the edited line comes back
            // through EditLineCallback.
            baseModuleLineEdit.SetEditLineCallback(EditLineCallback);
            EditLineSettings ert = new EditLineSettings(currentHull);
            ert.AllowAppendFunction = false;
            ert.ShowArcFunctions = true;
            ert.UseTempMode = true;
            baseModuleLineEdit._Instance.EditLineCustom(ert, false);
        }

        public CommonDataNamedLine GetInsideHullcurve()
        {
            // Vertical mode gives the width-by-length rectangle. For example, width 1.0 and length
            // 2.1 give (0,0,0), (1,0,0), (1,2.1,0), (0,2.1,0) and (0,0,0).
            if (this.verticalHullcurveMode == true)
            {
                return this.createHullcurve();
            }

            return hullcurveMain;
        }

        private CommonDataNamedLine createHullcurve(bool isThicknessLine = false)
        {
            CommonDataNamedLine res = new CommonDataNamedLine();

            double w = GetWidth();
            double l = _Length;
            double t = 0.0;

            // The thickness line drops the length and goes down along negative Z by the thickness,
            // so the rectangle lies in the X-Z plane.
            if (isThicknessLine)
            {
                l = 0.0;
                t = _Thickness;
            }

            GeoPoint3D gp = new GeoPoint3D(0.0, 0.0, 0.0);
            res.AddNewPoint(gp);

            gp = new GeoPoint3D(w, 0.0, 0.0);
            res.AddNewPoint(gp);

            gp = new GeoPoint3D(w, l, -t);
            res.AddNewPoint(gp);

            gp = new GeoPoint3D(0.0, l, -t);
            res.AddNewPoint(gp);

            // The first point is repeated, so the rectangle is closed by its vertices.
            gp = new GeoPoint3D(0.0, 0.0, 0.0);
            res.AddNewPoint(gp);

            return res;
        }

        private bool checkOnWallStation(double newX, double newY)
        {
            bool level1 = true;
            HB_Bauteil Bauteil = (HB_Bauteil)((HB_Aussparung)GetObjectBase()).GetParentGeoObject().GetObjectBase();
            HB_Aussparung sturz = GetSturz();
            HB_GeoSturz geoSturz = null;
            if (sturz != null)
            {
                geoSturz = (HB_GeoSturz)sturz.GetGeoObject();
            }

            GeoPoint newLoc = new GeoPoint(newX, newY);
            double startStation = GeoToolHB.getStationOnAxis(Bauteil._StartPoint.X, Bauteil._StartPoint.Y, Bauteil._EndPoint.X,
                Bauteil._EndPoint.Y, Bauteil._StartPoint.X, Bauteil._StartPoint.Y, true);

            double endStation = GeoToolHB.getStationOnAxis(Bauteil._StartPoint.X, Bauteil._StartPoint.Y, Bauteil._EndPoint.X,
                Bauteil._EndPoint.Y, Bauteil._EndPoint.X, Bauteil._EndPoint.Y, true);

            double currentStation = GeoToolHB.getStationOnAxis(Bauteil._StartPoint.X, Bauteil._StartPoint.Y, Bauteil._EndPoint.X,
                Bauteil._EndPoint.Y, newLoc.X, newLoc.Y, true);

            // With a Sturz, two stations are tested: the candidate minus the bearing width and the
            // candidate plus it. Without one, the candidate alone is tested.
            int maxIterations = 2;

            if (geoSturz == null)
            {
                maxIterations = 1;
            }

            for (int i = 0; i < maxIterations; i++)
            {
                double station = 0;
                if (geoSturz != null)
                {
                    if (i == 0)
                    {
                        station = currentStation - geoSturz._Auflagerbreite;
                    }
                    else
                    {
                        station = currentStation + geoSturz._Auflagerbreite;
                    }
                }
                else
                {
                    station = currentStation;
                }

                // The ends are inclusive. With wall stations 0 and 5 and a bearing width of 0.25,
                // a candidate at 0.2 tests -0.05 and is rejected.
                if (endStation < station || startStation > station)
                {
                    level1 = false;
                }
            }

            return level1;
        }

        public void EditLineCallback(CommonDataNamedLine line)
        {
            // The edited line is in outer coordinates, so it goes through setActualHullcurve.
            this.setActualHullcurve(line);
            HB_Aussparung myDurchbruch = (HB_Aussparung)GetObjectBase();
            HB_GeoBase gDurchbruch = myDurchbruch.GetParentGeoObject();
            HB_Bauteil Bauteil = (HB_Bauteil)gDurchbruch.GetObjectBase();

            // The wall is recalculated only after the owner succeeds, and the redraw happens only
            // when both succeed.
            if (myDurchbruch.CalculateMe(this))
            {
                if (Bauteil.CalculateMe(gDurchbruch, true))
                {
                    InterfaceProjectManagement.Instance.IF_CallRedrawByObject(gDurchbruch);
                }
            }
        }
    }
}
