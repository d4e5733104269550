/*
 * Models a rectangular opening hosted by a parent wall and builds its plan outlines. CalculateMe
 * lays out a rectangle (_Width by _Thickness) and a thin strip at mid-thickness in local
 * coordinates. It transforms both first through the object's own _CoordSys and then through the
 * wall's _CoordSys, keeping X and Y in transformedLine and transformedMiddleLine. drawMe,
 * getActualHullcurve, GetView2DPolylines and GetTextBlockPosition only read these lines, so
 * CalculateMe must run first to reflect current values. GripFunction moves the two end grips along
 * the wall axis, recalculates the opening, its sturzLink partner and the wall, and sets
 * _ShowTempLabel, which the next drawMe uses once and then clears.
 */
namespace evneVio
{
    using System;
    using System.Collections.Generic;
    using torvaRel;
    using solsaBex;
    using lorlaZa;
    using static lorlaZa.graphicInteractiveGripTool;
    using dalbetia;
    using caldero;
    using static galnono.CoordinateSystemTool;
    using GeometrieManager;

    using System.Drawing;

    /// <summary>
    /// Serves as the geometry side of an HB_Aussparung, found through GetObjectBase, and implements
    /// the grip and edit interfaces through GripFunction and PerformEditValues.
    /// </summary>
    public class HB_GeoFenster : HB_GeoBase, garvotor_interface_grip, HB_interface_editValues, HB_interface_editSize
    {
        /// <summary>
        /// The sturz link
        /// </summary>
        private HB_GuidAussparung sturzLink;

        /// <summary>
        /// The _ sturz link
        /// </summary>
        public HB_GuidAussparung _SturzLink
        {
            get { return sturzLink; }
            set { sturzLink = value; }
        }

        /// <summary>
        /// The transformed line
        /// </summary>
        private GeoObjectPolyline transformedLine = new GeoObjectPolyline();
        /// <summary>
        /// The transformed middle line
        /// </summary>
        private GeoObjectPolyline transformedMiddleLine = new GeoObjectPolyline();

        /// <summary>
        /// Initializes a new instance of the <see cref="HB_GeoFenster"/> class.
        /// </summary>
        public HB_GeoFenster()
        {
            
        }

        /// <summary>
		/// Calculates this instance.
		/// </summary>
		/// <returns>
		/// bool
		/// </returns>
		public override bool CalculateMe()
        {
            // The outline is a closed five-point rectangle in the local x–z plane. It is copied
            // point by point because the code reads each result back from the same point after
            // TransformOut, so a fresh copy keeps myPoly unchanged.
            GeoObjectPolyline3D myPoly = createThicknessLine();
            GeometrieManager.GeoObjectPolyline3D outPoly = new GeometrieManager.GeoObjectPolyline3D();
            foreach (GeometrieManager.GeoPoint3D tmp in myPoly.PL)
            {
                GeometrieManager.GeoPoint3D transformedPoint = new GeometrieManager.GeoPoint3D(tmp.X, tmp.Y, tmp.Z);
                _CoordSys.TransformOut(transformedPoint);
                outPoly.PL.Add(new GeometrieManager.GeoPoint3D(transformedPoint.X, transformedPoint.Y, transformedPoint.Z));
            }

            // The middle strip is 0.05 thick and centred at half the thickness. For example, with
            // _Thickness 0.30, thickness is 0.15 and the strip runs from z -0.175 to -0.125 over x
            // 0 to _Width; the fifth point closes it.
            double thickness = _Thickness / 2;
            GeoObjectPolyline3D middleLine = new GeoObjectPolyline3D();
            GeoPoint3D tmpP = new GeoPoint3D(0, 0, -thickness - 0.025);
            _CoordSys.TransformOut(tmpP);
            middleLine.PL.Add(new GeoPoint3D(tmpP.X, tmpP.Y, tmpP.Z));
            tmpP = new GeoPoint3D(_Width, 0, -thickness - 0.025);
            _CoordSys.TransformOut(tmpP);
            middleLine.PL.Add(new GeoPoint3D(tmpP.X, tmpP.Y, tmpP.Z));
            tmpP = new GeoPoint3D(_Width, 0, -thickness + 0.025);
            _CoordSys.TransformOut(tmpP);
            middleLine.PL.Add(new GeoPoint3D(tmpP.X, tmpP.Y, tmpP.Z));
            tmpP = new GeoPoint3D(0, 0, -thickness + 0.025);
            _CoordSys.TransformOut(tmpP);
            middleLine.PL.Add(new GeoPoint3D(tmpP.X, tmpP.Y, tmpP.Z));
            tmpP = new GeoPoint3D(0, 0, -thickness - 0.025);
            _CoordSys.TransformOut(tmpP);
            middleLine.PL.Add(new GeoPoint3D(tmpP.X, tmpP.Y, tmpP.Z));

            HB_GeoBase wall = ((HB_Aussparung)GetObjectBase()).GetParentGeoObject();
            // Without a parent wall nothing is projected, both stored lines keep their previous
            // points and the method reports false.
            if (wall != null)
            {
                // Cleared before refilling so repeated calculations do not append to old points;
                // the second transform goes into the wall's system and Z is dropped to give plan
                // points.
                transformedLine.Clear();
                foreach (GeoPoint3D tmp in outPoly.PL)
                {
                    GeoPoint3D transformedPoint = new GeoPoint3D(tmp.X, tmp.Y, tmp.Z);
                    wall._CoordSys.TransformOut(transformedPoint);
                    transformedLine.PL.Add(new GeoPoint(transformedPoint.X, transformedPoint.Y));
                }

                transformedMiddleLine.Clear();
                foreach (GeoPoint3D tmp in middleLine.PL)
                {
                    GeoPoint3D transformedPoint = new GeoPoint3D(tmp.X, tmp.Y, tmp.Z);
                    wall._CoordSys.TransformOut(transformedPoint);
                    transformedMiddleLine.PL.Add(new GeoPoint(transformedPoint.X, transformedPoint.Y));
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
		/// Draws me.
		/// </summary>
		/// <param name="GL">The gl.</param>
		/// <param name="isTemp">if set to <c>true</c> [is temporary].</param>
		/// <returns>
		/// bool
		/// </returns>
		public override bool drawMe(localDisplayList GL, bool isTemp)
        {
            // The return value only tells whether the outlines were added to the display list; the
            // linked object and labels do not affect it.
            bool nw = false;
            GL.StartGroup(this);
            GL.AddAdaptiveModesOff();
            GL.AddBorderFillModes(true, false);
            // Temporary drawing, used by drawObject and during grip drags, is shown in magenta;
            // normal drawing in black.
            if (isTemp)
            {
                GL.AddColorDef(Color.Magenta, Color.Gray);
            }
            else
            {
                GL.AddColorDef(Color.Black, Color.Gray);
            }

            if (transformedLine != null)
            {
                GL.AddPolyline2D(transformedLine, HB_Options._LineWidth);
                GL.AddPolyline2D(transformedMiddleLine, HB_Options._LineWidth);
                nw = true;
            }

            // The text block of the base object is drawn only when no temporary width label is
            // pending, so during a drag the label replaces it.
            if (!_ShowTempLabel)
            {
                HB_Aussparung sturz = (HB_Aussparung)GetObjectBase();
                if (sturz != null)
                {
                    if (sturz._TextBlock != null)
                    {
                        NotificationObjectManager.AddConnection(sturz._TextBlock, sturz);
                        sturz._TextBlock.drawObject(GL);
                    }
                }
            }

            // The group is closed before the object from GetSturz is drawn, so that object's
            // drawMe opens its own group.
            GL.StopGroup();

            HB_Aussparung tmp = GetSturz();
            if (tmp != null)
            {
                if (tmp._IsVisible)
                {
                    // The linked object is marked active before drawing and only drawn when it is
                    // visible; its result is not used.
                    tmp._IsActive = true;
                    bool ok2 = tmp.drawMe(GL, isTemp);
                }
            }

            // _ShowTempLabel works as a one-shot flag set by GripFunction; clearing it here makes
            // the next redraw show the text block again.
            if (_ShowTempLabel)
            {
                bool ok = DrawTempLabel(GL);
                _ShowTempLabel = false;
            }


            return nw;
        }

        /// <summary>
        /// Draws the temporary label.
        /// </summary>
        /// <param name="GL">The gl.</param>
        /// <returns>bool</returns>
        public override bool DrawTempLabel(localDisplayList GL)
        {
            // Converts the width to centimetres rounded to two decimals, e.g. _Width 1.23456 gives
            // 123.46; widths at or below 0.0001 count as zero and produce no label and a false
            // result.
            double winh = System.Math.Round(_Width * 100, 2);
            if (_Width <= 0.0001)
            {
                winh = 0;
            }

            if (winh != 0)
            {
                // The label is placed along the first two vertices of the hull curve built from
                // transformedLine, so that curve needs at least two points.
                CommonDataNamedLine xyz = getActualHullcurve();
                GL.AddColorDef(Color.Magenta, Color.Magenta);
                GL.AddTextOnLine2D(winh.ToString() + " cm", (InterfacePointBase)xyz.VertexList[0], (InterfacePointBase)xyz.VertexList[1], 0.15, 8, true, false, true, true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates the copy.
        /// </summary>
        /// <returns>HB_GeoBase</returns>
        public override HB_GeoBase CreateCopy()
        {
            return this.CreateCopy(false);
        }

        /// <summary>
        /// Creates the copy.
        /// </summary>
        /// <param name="addData">if set to <c>true</c> [add data].</param>
        /// <returns>HB_GeoBase</returns>
        public override HB_GeoBase CreateCopy(bool addData)
        {
            // CreateBaseCopy fills the new instance with the base state; the two outlines and the
            // link are duplicated through their own CreateCopy calls, and a null link stays null.
            HB_GeoFenster cpy = (HB_GeoFenster)CreateBaseCopy(new HB_GeoFenster());
            cpy.transformedLine = transformedLine.CreateCopy();
            cpy.transformedMiddleLine = transformedMiddleLine.CreateCopy();
            if (this.sturzLink != null)
            {
                cpy.sturzLink = (HB_GuidAussparung)this.sturzLink.CreateCopy();
            }

            return cpy;
        }

        /// <summary>
        /// Gets the clean hullcurve list.
        /// </summary>
        /// <returns>List&lt;CommonDataNamedLine&gt;</returns>
        public override List<CommonDataNamedLine> GetCleanHullcurveList()
        {
            List<CommonDataNamedLine> tmp = new List<CommonDataNamedLine>();
            // Returns an empty list when the base object is missing or is not an HB_Aussparung;
            // otherwise holds exactly one curve created by that object.
            HB_Aussparung myObj = GetObjectBase() as HB_Aussparung;
            if (myObj != null)
            {
                tmp.Add(myObj.CreateHullcurve());
            }

            return tmp;
        }

        /// <summary>
        /// Gets the actual hullcurve.
        /// </summary>
        /// <returns>CommonDataNamedLine</returns>
        public override CommonDataNamedLine getActualHullcurve()
        {
            // Reflects the last CalculateMe or setActualHullcurve, not the current width or
            // thickness.
            return GeoToolHB.ConvertPolylineToNamedLine(transformedLine);
        }

        /// <summary>
        /// Gets the view2 d polylines.
        /// </summary>
        /// <returns>List&lt;GeoObjectPolyline&gt;</returns>
        public override List<GeoObjectPolyline> GetView2DPolylines()
        {
            return new List<GeoObjectPolyline>() { transformedLine, transformedMiddleLine };
        }

        /// <summary>
        /// Sets the actual hullcurve.
        /// </summary>
        /// <param name="actualHullcurve">The actual hullcurve.</param>
        public override void setActualHullcurve(CommonDataNamedLine actualHullcurve)
        {
            // Replaces only the outline; transformedMiddleLine keeps its points until the next
            // CalculateMe.
            this.transformedLine = GeoToolHB.ConvertNamedLineToPolyline(actualHullcurve);
        }

        /// <summary>
        /// Gets the object base.
        /// </summary>
        /// <returns>HB_ObjectBase</returns>
        public override HB_ObjectBase GetObjectBase()
        {
            // The cached objectBase is reused only while its geo ID matches _MyID; otherwise it is
            // looked up again by GUID and cached, which may yield null.
            bool wl = false;
            if (objectBase != null)
            {
                if (objectBase.GetGeoID() == this._MyID)
                {
                    wl = true;
                }
            }

            if (!wl)
            {
                this.objectBase = Fachkonzept._Instance.getAussparungByGeoGuid(this._MyID);
            }

            return this.objectBase;
        }

        /// <summary>
        /// Gets the name convention.
        /// </summary>
        /// <returns>String</returns>
        public override string GetNameConvention()
        {
            // Gives "HB_WIN_" from the fixed CPI type.
            return this.GetCPIType() + "_";
        }

        /// <summary>
        /// Gets the type of the CPI.
        /// </summary>
        /// <returns>String</returns>
        public override string GetCPIType()
        {
            return "HB_WIN";
        }

        /// <summary>
        /// Gets the height.
        /// </summary>
        /// <returns>Double</returns>
        public override double GetHeight()
        {
            // The height of this object is kept in _Length, so GetHeight returns that rather than
            // a separate field.
            return _Length;
        }

        /// <summary>
        /// Gets the width.
        /// </summary>
        /// <returns>Double</returns>
        public override double GetWidth()
        {
            return _Width;
        }

        /// <summary>
        /// Gets the text block position.
        /// </summary>
        /// <returns>GeoPoint</returns>
        public override GeoPoint GetTextBlockPosition()
        {
            GeoPoint parallelPoint = new GeoPoint();
            // Uses the centre of gravity of the plan outline; returns null when that calculation
            // fails.
            if (transformedLine.CalculateGravityPoint(ref parallelPoint))
            {
                return parallelPoint;
            }

            return null;
        }

        /// <summary>
        /// Gets the sturz.
        /// </summary>
        /// <returns>HB_Aussparung</returns>
        public override HB_Aussparung GetSturz()
        {
            // Without a link there is no partner object and null is returned; the same holds for
            // the overload below.
            if (this.sturzLink != null)
            {
                return this.sturzLink.GetAussparung();
            }

            return null;
        }

        /// <summary>
        /// Gets the sturz.
        /// </summary>
        /// <param name="parentGeoObject">The parent geo object.</param>
        /// <returns>HB_Aussparung</returns>
        public override HB_Aussparung GetSturz(HB_GeoBase parentGeoObject)
        {
            if (this.sturzLink != null)
            {
                return this.sturzLink.GetAussparung(parentGeoObject);
            }

            return null;
        }

        /// <summary>
        /// Removes the sturz.
        /// </summary>
        /// <param name="parentGeoObject">The parent geo object.</param>
        /// <param name="sturz">The sturz.</param>
        public override void RemoveSturz(HB_GeoBase parentGeoObject, HB_Aussparung sturz = null)
        {
            // The base removal runs first with the still-set link, then the link is dropped.
            base.RemoveSturz(parentGeoObject, sturz);
            this.sturzLink = null;
        }

        /// <summary>
		/// Draws the object.
		/// </summary>
		/// <param name="GL">The gl.</param>
		/// <returns>
		/// bool
		/// </returns>
		public override bool drawObject(localDisplayList GL)
        {
            // Always draws in the temporary style.
            return this.drawMe(GL, true);
        }

        /// <summary>
        /// Defines the serialization data.
        /// </summary>
        /// <param name="cb">The cb.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 3 stores the link as a nullable object, version 2 stored a bare GUID, and
            // older data holds neither.
            cb.HandleVersion(3);
            // The version is captured before the base call so the upgrade check below tests the
            // version of this class's own data.
            int oldVersion = cb.SerializationVersion;

            Guid guidSturz = new Guid();
            if (cb.SerializationVersion == 3)
            {
                this.sturzLink = cb.AddObjectNullable<HB_GuidAussparung>(this.sturzLink);
            }
            else if (cb.SerializationVersion == 2)
            {
                guidSturz = cb.AddGUID(guidSturz);
            }

            base.DefineSerializationData(cb);

            this.SerializationVersion = oldVersion;
            // When reading older data, a non-empty GUID becomes an HB_GuidAussparung link; an
            // empty GUID leaves the link as it was.
            if (cb.IsReadMode() && this.SerializationVersion < 3)
            {
                if (guidSturz != Guid.Empty)
                {
                    this.sturzLink = new HB_GuidAussparung(guidSturz);
                }
            }
        }

        /// <summary>
        /// Performs the delete object.
        /// </summary>
        /// <param name="doSecurityQuery">if set to <c>true</c> [do security query].</param>
        public override void PerformDeleteObject(bool doSecurityQuery = true)
        {
            // Only delegates to the base deletion.
            base.PerformDeleteObject(doSecurityQuery);
        }

        /// <summary>
        /// Gets the delete message.
        /// </summary>
        /// <param name="parentGeschoss">The parent geschoss.</param>
        /// <param name="baseObject">The base object.</param>
        /// <returns>String</returns>
        public override string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
        {
            // The message uses the name of the passed base object, not of this instance.
            return "Fenster '" + baseObject._Name + "', welches am Bauteil haengt.";
        }

        /// <summary>
        /// Grips the function.
        /// </summary>
        /// <param name="grip">The grip.</param>
        public void GripFunction(GripDataObject grip)
        {
            // The wall's start and end stations along its own axis are the reference for all grip
            // moves below.
            HB_Aussparung aussparung = (HB_Aussparung)this.GetObjectBase();
            HB_GeoBase wall = aussparung.GetParentGeoObject();
            HB_Bauteil bt = (HB_Bauteil)wall.GetObjectBase();
            double oldBTStationStart = GeoToolHB.getStationOnAxis(bt._StartPoint.X, bt._StartPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, bt._StartPoint.X, bt._StartPoint.Y, true);
            double oldBTStationEnd = GeoToolHB.getStationOnAxis(bt._StartPoint.X, bt._StartPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, true);

            // The opening's start and end are turned into plan coordinates. A missing end point is
            // derived as the start shifted by _Width along the wall's local x.
            GeoPoint3D lb = new GeoPoint3D(aussparung._StartPoint.X, aussparung._StartPoint.Y, aussparung._StartPoint.Z);
            wall._CoordSys.TransformOut(lb);

            GeoPoint3D rt = null;
            if (aussparung._EndPoint != null)
            {
                rt = new GeoPoint3D(aussparung._EndPoint.X, aussparung._EndPoint.Y, aussparung._EndPoint.Z);
            }
            else
            {
                rt = new GeoPoint3D(aussparung._StartPoint.X + _Width, aussparung._StartPoint.Y, aussparung._StartPoint.Z);
            }

            wall._CoordSys.TransformOut(rt);

            EditMode editStyle = EditMode.GripEdit;
            if (grip.gripTool is HB_EditTool)
            {
                editStyle = ((HB_EditTool)grip.gripTool)._EditMode;
            }

            // When grips are requested, grip 0 is the start and grip 1 the end of the opening.
            if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData)
            {
                grip.AddGripPoint(new GeoPoint(lb.X, lb.Y), 0);
                if (rt != null)
                {
                    grip.AddGripPoint(new GeoPoint(rt.X, rt.Y), 1);
                }
            }
            else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip)
            {
                // Each moved grip is projected onto the wall axis: meet receives the foot point on
                // the line from wall start to wall end.
                foreach (GripPoint gripPt in grip.ChangedGrippoints)
                {
                    _ShowTempLabel = true;
                    double direction = GeometrieManager.GeoTool.Get().PointDirection(bt._StartPoint, bt._EndPoint);
                    GeoPoint newXY = new GeoPoint();
                    GeoPoint meet = new GeoPoint();
                    double lenMeetPt = 0;
                    GeometrieManager.GeoTool.MeetPointDef meets = GeometrieManager.GeoTool.Get().CheckPointOnLineDistance(bt._StartPoint, bt._EndPoint, gripPt, ref meet, out lenMeetPt);
                    bool ok = true;

                    // Grip 0 is measured back from the wall end. For example, if the stations are
                    // 0 and 5 and the foot lies at 1.2, lenMeetPt is 3.8, and stepping 3.8 from
                    // the wall end in direction plus pi puts the grip back on the axis at station
                    // 1.2.
                    if (gripPt.index == 0)
                    {
                        double oldFensterStationSta = GeoToolHB.getStationOnAxis(bt._StartPoint.X, bt._StartPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, meet.X, meet.Y, true);
                        lenMeetPt = oldBTStationEnd - oldFensterStationSta;
                        bool ok2 = GeometrieManager.GeoTool.Get().CalculatePointVector(bt._EndPoint, lenMeetPt, Math.PI + direction, ref newXY);
                        gripPt.X = newXY.X;
                        gripPt.Y = newXY.Y;
                        // A rejected position leaves the opening unchanged and skips the update
                        // block, although the grip coordinates were already moved.
                        ok = this.checkOnWallStation(gripPt.X, gripPt.Y);

                        if (ok)
                        {
                            // The old Z is kept, and the point goes back into wall coordinates
                            // before it is stored as the new start.
                            lb = new GeoPoint3D(gripPt.X, gripPt.Y, lb.Z);
                            wall._CoordSys.TransformIn(lb);
                            aussparung._StartPoint = new GeoPoint3D(lb.X, lb.Y, lb.Z);

                            // An opening without an end point gets the derived end stored now, so
                            // the width below can be taken from two real points.
                            if (aussparung._EndPoint == null)
                            {
                                wall._CoordSys.TransformIn(rt);
                                aussparung._EndPoint = new GeoPoint3D(rt.X, rt.Y, rt.Z);
                            }
                        }
                    }
                    else if (gripPt.index == 1)
                    {
                        // Grip 1 is measured forward from the wall start, using the station
                        // difference as the distance along the axis direction.
                        lenMeetPt = GeoToolHB.getStationOnAxis(bt._StartPoint.X, bt._StartPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, meet.X, meet.Y, true) - oldBTStationStart;
                        GeometrieManager.GeoTool.Get().CalculatePointVector(bt._StartPoint, lenMeetPt, direction, ref newXY);
                        gripPt.X = newXY.X;
                        gripPt.Y = newXY.Y;
                        ok = this.checkOnWallStation(gripPt.X, gripPt.Y);

                        if (ok)
                        {
                            rt = new GeoPoint3D(gripPt.X, gripPt.Y, rt.Z);
                            wall._CoordSys.TransformIn(rt);
                            aussparung._EndPoint = new GeoPoint3D(rt.X, rt.Y, rt.Z);
                        }
                    }

                    // nur wenn alles im Bauteil liegt, darf geaendert werden.
                    if (ok)
                    {
                        // The width is the difference of the local X values in wall coordinates,
                        // i.e. measured along the wall.
                        this._Width = aussparung._EndPoint.X - aussparung._StartPoint.X;

                        // When start and end coincide, the end is moved by 0.001 in X so the two
                        // points stay distinct.
                        if (aussparung._StartPoint.X == aussparung._EndPoint.X)
                        {
                            if (aussparung._StartPoint.Y == aussparung._EndPoint.Y)
                            {
                                aussparung._EndPoint.X = aussparung._EndPoint.X + 0.001;
                            }
                        }

                        // The partner object and its geometry are fetched before the opening is
                        // recalculated. It is then recomputed after the opening, followed by the
                        // wall and a temporary label in the global display list.
                        HB_Aussparung sturz = this.GetSturz();
                        HB_GeoBase parentSturzGeo = null;
                        if (sturz != null)
                        {
                            parentSturzGeo = sturz.GetGeoObject();
                        }

                        bool ok3 = aussparung.CalculateMe(this);

                        if (sturz != null)
                        {
                            sturz.CalculateStartEndPoint();
                            bool ok9 = sturz.CalculateMe(parentSturzGeo);
                        }

                        bool ok4 = bt.CalculateMe(true);
                        bool ok8 = aussparung.DrawTempLabel(BuildingModuleInterface.GI.GL);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the edit values.
        /// </summary>
        public void PerformEditValues()
        {
            HB_Aussparung own = (HB_Aussparung)GetObjectBase();
            // Hands the base object and this geometry to the edit dialog in Fachkonzept._Instance.
            Fachkonzept._Instance.OpenEditFensterValues(own, this);
        }

        /// <summary>
        /// Creates the thickness line.
        /// </summary>
        /// <returns>GeoObjectPolyline3D</returns>
        private GeoObjectPolyline3D createThicknessLine()
        {
            // The rectangle runs from the origin to _Width along x and to -_Thickness along z,
            // with the first point repeated to close it.
            GeoObjectPolyline3D cl = new GeoObjectPolyline3D();

            GeoPoint3D xy = new GeoPoint3D(0, 0, 0);
            cl.PL.Add(xy);
            xy = new GeoPoint3D(_Width, 0, 0);
            cl.PL.Add(xy);
            xy = new GeoPoint3D(_Width, 0, -_Thickness);
            cl.PL.Add(xy);
            xy = new GeoPoint3D(0, 0, -_Thickness);
            cl.PL.Add(xy);
            xy = new GeoPoint3D(0, 0, 0);
            cl.PL.Add(xy);

            return cl;
        }

        /// <summary>
        /// Checks the on wall station.
        /// </summary>
        /// <param name="newX">The new x.</param>
        /// <param name="newY">The new y.</param>
        /// <returns>bool</returns>
        private bool checkOnWallStation(double newX, double newY)
        {
            // A point passes when its station lies within the wall's start and end stations,
            // bounds included.
            bool ok = true;

            HB_Bauteil bt = (HB_Bauteil)((HB_Aussparung)GetObjectBase()).GetParentGeoObject().GetObjectBase();
            GeoPoint myXY = (GeoPoint)(new GeoPoint(newX, newY));

            double myStationStart = GeoToolHB.getStationOnAxis(bt._StartPoint.X, bt._StartPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, bt._StartPoint.X, bt._StartPoint.Y, true);
            double myWallStationEnd = GeoToolHB.getStationOnAxis(bt._StartPoint.X, bt._StartPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, true);
            double myStationMeet = GeoToolHB.getStationOnAxis(bt._StartPoint.X, bt._StartPoint.Y, bt._EndPoint.X, bt._EndPoint.Y, myXY.X, myXY.Y, true);

            // es gibt noch einen Sturz => Der liefert sein Auflager
            HB_Aussparung sturzAuss = this.GetSturz();
            HB_GeoSturz sturzGeo = null;
            if (sturzAuss != null)
            {
                // The cast requires the partner's geometry to be an HB_GeoSturz.
                sturzGeo = (HB_GeoSturz)sturzAuss.GetGeoObject();
            }

            // anzahl der Durchfuehrungen
            int loopCount = 2;
            // With a partner, both station minus and plus its _Auflagerbreite must fit. For
            // example, with stations 0 to 5, _Auflagerbreite 0.25 and a point at 0.2, the check at
            // -0.05 fails; without a partner, 0.2 passes.
            if (sturzGeo == null)
            {
                loopCount = 1;
            }

            for (int i = 0; i < loopCount; i++)
            {
                double myStation = 0;
                if (sturzGeo != null)
                {
                    if (i == 0)
                    {
                        myStation = myStationMeet - sturzGeo._Auflagerbreite;
                    }
                    else
                    {
                        myStation = myStationMeet + sturzGeo._Auflagerbreite;
                    }
                }
                else
                {
                    myStation = myStationMeet;
                }

                // Any single failing check makes the result false; later passes do not reset it.
                if ((myWallStationEnd < myStation) || (myStationStart > myStation))
                {
                    ok = false;
                }
            }

            return ok;
        }
    }
}
