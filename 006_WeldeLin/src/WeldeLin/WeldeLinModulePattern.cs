/*
 * Renders sewer pipes, manholes and drains into a display list, and lets the user pick a profile
 * interactively. Pipes and manholes both go through setSewerPenBrushAndLayer. It chooses the pen
 * and text brush from the drainage type, the temp flag and the module options, then calls
 * SetCadObjectLayer, which sends the following drawing objects to a layer named after the type and
 * role. Each drawing routine opens a display group for the object and adds geometry with a line
 * width scaled for multiple selection and temporary display. It then clears the active layer again
 * with SetNoObjectsToSelectionLayer. Temporary manholes are drawn into the module's TGL list and
 * shown by RedrawTemp, while the two pick methods loop over an interactive context and fill
 * CurrentProfile through addPipeToSection or findSection.
 */
using System;
using System.Windows.Forms;
using lorlaZa;
using solsaBex;
using System.Drawing;
using GeometrieManager;
using DevExpress.XtraPrinting.Native;
using DevExpress.Data.Mask;
using DevExpress.Utils.Filtering.Internal;
using static WeldeLin.WeldeLin;
using Point = System.Drawing.Point;
using solvino;
using solvino.drareTra;
using zendaZa;
using DevExpress.XtraLayout.Converter;
using DevExpress.Drawing.Internal;
using DevExpress.XtraPrinting.Shape.Native;

namespace WeldeLin
{
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {

        #region Schachtallgemein
        /// <summary>
        /// Draws one pipe: a flow-direction arrowhead at its midpoint, then its two edge lines or
        /// kinked outline inside a display group tied to the pipe, then its label unless temporary.
        /// Line width starts from the module option and is multiplied by 3 for multiple selection
        /// and by 1.5 for temporary display, so a temporary multi-selected pipe gets 4.5 times the
        /// base width.
        /// </summary>
        public void drawStandardPipe(localDisplayList GL, GarvotorHaltung locPipe, bool isAZ, bool isTemp, bool isMultipleSelect)
        {
            Pen locPen = penStandard;
            Brush locBrush = standardBrush;
            double lw = _moduleOptions.LineWidthPipe;
            GeoPoint arrowPoint = new GeoPoint();
            if (isMultipleSelect)
            {
                lw = lw * 3;
            }
            if (isTemp) lw = lw * 1.5;
            // Clears any layer left active by earlier objects before setSewerPenBrushAndLayer may
            // activate a new one.
            GL.SetNoObjectsToSelectionLayer();
            setSewerPenBrushAndLayer(GL, isTemp, locPipe, ref locPen, ref locBrush);
            // The AZ pen replaces the type-based pen, but the brush chosen from the drainage type
            // stays.
            if (isAZ) locPen = azPen;
            GL.AddPenBrush(locPen, locBrush);
            // double.MinValue marks "no direction": it stays when both ends have the same height,
            // and then no arrow is drawn.
            double sign = double.MinValue;
            // The arrow angle comes from the kinked text angle, turned by π when the start lies
            // lower than the end. Example: text angle 0.3 with start Z 100.2 and end Z 100.5 gives
            // 0.3 + π; with the heights swapped it stays 0.3.
            if (locPipe.Haltungsanfang.Z < locPipe.Haltungsende.Z)
            {
                
                sign = locPipe._TextAngleKinked + Math.PI;
            }
            else if(locPipe.Haltungsanfang.Z > locPipe.Haltungsende.Z)
            {
                sign = locPipe._TextAngleKinked;
            }
            if (sign > double.MinValue)
            {
                // Both arrow strokes start at the midpoint and run ArrowLength long at 2.5 radians
                // either side of the chosen angle, forming a V whose tip sits on the midpoint.
                geo.CalculatePointVector(locPipe.MidPoint, _moduleOptions.ArrowLength, sign + 2.5, ref arrowPoint);
                GL.AddLine2D(locPipe.MidPoint, arrowPoint, lw);
                geo.CalculatePointVector(locPipe.MidPoint, _moduleOptions.ArrowLength, sign - 2.5, ref arrowPoint);
                GL.AddLine2D(locPipe.MidPoint, arrowPoint, lw);
            }
            // Pen and brush are added again so the pipe lines after the arrow strokes use them.
            GL.AddPenBrush(locPen, locBrush);
            GeoPoint p1;
            GeoPoint p2;
            GeoPoint p3;
            GeoPoint p4;
            // getPipeCoord yields two segments, p1–p2 and p3–p4, drawn as the pipe's two parallel
            // lines when the axis has no vertices.
            locPipe.getPipeCoord(out p1, out p2, out p3, out p4);

            // Only the pipe lines belong to this group; the arrow above and the text below are
            // added outside it.
            displayObjectGroup actGroup = GL.StartGroup(locPipe);
            if (locPipe._PipeAxis.VertexList.Count == 0)
            {
                clsPipeLinePrint._Instance.printSingleLine(GL, new GeoLine(p1, p2), lw, locPipe.GetDewateringTypeParent());
                clsPipeLinePrint._Instance.printSingleLine(GL, new GeoLine(p3, p4), lw, locPipe.GetDewateringTypeParent());
            }
            else
            {
                drawKinkedPipe(GL, locPipe, false);
            }
            GL.SetNoObjectsToSelectionLayer();
            GL.StopGroup();

            //Text  
            if (!isTemp)
            {
                // Text goes on the "Haltung" layer of the pipe's drainage type; temporary pipes
                // get neither text nor this layer.
                SetCadObjectLayer(GL, "Haltung", locPipe, locPipe.IsExisting);
                if (locPipe._PipeAxis.VertexList.Count == 0)
                {
                    #region Normal Pipe
                    // A stored label position with 2D coordinates wins over the placement computed
                    // from the four edge points.
                    if (HasCoordinates2D(locPipe.Beschriftung))
                    {
                        drawManualPipeText(GL, locPipe, locPipe.Beschriftung.X, locPipe.Beschriftung.Y, _moduleOptions.TextHeightPipe, penStandard, locBrush);
                        // drawManualPipeText is handed penStandard, so the type pen is added back
                        // afterwards.
                        GL.AddPenBrush(locPen, locBrush);
                    }
                    else
                    {
                        drawNormalPipeText(GL, locPipe, p1, p2, p3, p4, locBrush);
                    }
                    #endregion Normal Pipe
                }
                else
                {
                    #region KinkedPipe
                    drawKinkedPipeText(GL, locPipe, locPen, locBrush);
                    #endregion KinkedPipe
                }
            }
            GL.SetNoObjectsToSelectionLayer();
        }

        
        
        /// <summary>
        /// Builds a new black pen on each call whose dash style follows the drainage type:
        /// dash-dot-dot for mixed, dashed for rain, solid for waste water; any other type keeps the
        /// pen's default style. It is used only for existing objects when inventory is drawn black.
        /// </summary>
        private Pen getPenExistingPipe(entwTypeList typ)
        {
            Pen existPen = new Pen(Color.Black);
            if (typ == entwTypeList.Mischwasser)
            {
                existPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            }
            else if (typ == entwTypeList.Regenwasser)
            {
                existPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            else if (typ == entwTypeList.Schmutzwasser)
            {
                existPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            return existPen;
        }
        /// <summary>
        /// Zeichnet die TemporaerenSchaechte
        /// </summary>
        
        public void drawStandardManholeTemp(GarvotorSchacht schacht)
        {
            // Default overload: clears earlier temporary graphics and uses the module's temporary
            // sewer colour.
            drawStandardManholeTemp(schacht, true, tempSewerCol);
        }

        public void drawStandardManholeTemp(GarvotorSchacht schacht, bool clearOldTempGrafic)
        {
            drawStandardManholeTemp(schacht, clearOldTempGrafic, tempSewerCol);
        }

        
        public void drawStandardManholeTemp(GarvotorSchacht schacht, bool clearOldTempGrafic, Color tempCol)
        {
            // Clearing TGL first leaves only this manhole in the temporary list; passing false
            // adds it to what is already there.
            if (clearOldTempGrafic)
                this._graphicDataSourceModule.TGL.Clear();
            this._graphicDataSourceModule.TGL.AddAdaptiveModes(false, false);

            // When old graphics are kept, the manhole is drawn as a multiple selection, so its
            // line width becomes 3 × 1.5 = 4.5 times the base width.
            if (!clearOldTempGrafic)
                drawStandardManhole(this._graphicDataSourceModule.TGL, schacht, false, true, true, tempCol, false);
            else
                drawStandardManhole(this._graphicDataSourceModule.TGL, schacht, false, true, false, tempCol, false);

            drawStandardManhole(this._graphicDataSourceModule.TGL, schacht, false, true, false, tempCol, false);

            // RedrawTemp is called last so the display shows the finished temporary list.
            this._graphicDataSourceModule.RedrawTemp();
        }

        /// <summary>
        /// Convenience overload: no multiple selection, temporary sewer colour, not a connector, so
        /// text is drawn unless isTemp is set.
        /// </summary>
        public void drawStandardManhole(localDisplayList GL, GarvotorSchacht schacht, bool isAZ, bool isTemp = false)
        {
            drawStandardManhole(GL, schacht, isAZ, isTemp, false, tempSewerCol, false);
        }

        /// <summary>
        /// A circle end component draws the full manhole as a connector, which skips its text;
        /// every other component type draws a drain rotated by angle instead.
        /// </summary>
        public void drawManholeAtConn(localDisplayList GL, GarvotorSchacht schacht, bool isAZ, bool isTemp, EndComponentType cT, double angle)
        {
            if (cT == EndComponentType.circle)
            {
                drawStandardManhole(GL, schacht, isAZ, isTemp, false, tempSewerCol, true);
            }
            else
            {
                drawDrain(GL, schacht, cT, angle, isTemp);
            }
        }

        /// <summary>
        /// Builds a rectangle centred on the manhole, drainLength long along angle; square
        /// components get width equal to length, others width 0.3. drainWidth is a field, so each
        /// call overwrites it. The corners lie on a circle of half the diagonal at angle ± min and
        /// angle + π ± min, where min = atan(width / length). Example: length 1 and square give min
        /// = π/4 and radius ≈ 0.707, so corners sit at 45°, 135°, 225° and −45° from angle, a unit
        /// square.
        /// </summary>
        public void drawDrain(localDisplayList GL, GarvotorSchacht manHole, EndComponentType cT, double angle, bool isTemp)
        {
            if (cT == EndComponentType.square)
            {
                this.drainWidth = this.drainLength;
            }
            else
            {
                this.drainWidth = 0.3;
            }
            double min = Math.Atan(this.drainWidth / this.drainLength);
            GeoObjectPolyline shape = new GeoObjectPolyline();
            double radius = Math.Sqrt((this.drainLength * this.drainLength) + (this.drainWidth * this.drainWidth)) / 2;

            GeoPoint newPos = new GeoPoint();
            // Corners are appended in order around the rectangle, and a new GeoPoint is passed for
            // each one.
            calcEdgePoint(ref shape, ref newPos, manHole.Schachtmitte, radius, angle + min);

            newPos = new GeoPoint();
            calcEdgePoint(ref shape, ref newPos, manHole.Schachtmitte, radius, angle + Math.PI - min);

            newPos = new GeoPoint();
            calcEdgePoint(ref shape, ref newPos, manHole.Schachtmitte, radius, angle + Math.PI + min);

            newPos = new GeoPoint();
            calcEdgePoint(ref shape, ref newPos, manHole.Schachtmitte, radius, angle - min);

            bool b = shape.Close();
            // setManholeColors adds the type pen and activates the CAD layer before the outline is
            // drawn.
            Color col = setManholeColors(GL, isTemp, manHole.IsExisting, manHole, tempSewerCol);

            // Border only, no fill, and the outline uses a fixed width of 0.01 instead of the
            // module line width.
            GL.AddBorderFillModes(true, false);
            GL.AddPolyline2D(shape, 0.01);
        }

        /// <summary>
        /// Computes the point len away from center in direction actAngle into gP, then appends gP
        /// to the outline.
        /// </summary>
        private void calcEdgePoint(ref GeoObjectPolyline shape, ref GeoPoint gP, GeoPoint center, double len, double actAngle)
        {
            bool t = GeoTool.Get().CalculatePointVector(center, len, actAngle, ref gP);
            shape.PL.Add(gP);
        }

        /// <summary>
        /// Picks pen, text brush and CAD layer from the drainage type. House connections take the
        /// type of their pipe when there is one. Any object that is neither pipe nor house
        /// connection is cast to GarvotorSchacht.
        /// </summary>
        private void setSewerPenBrushAndLayer(localDisplayList GL, bool isTemp, weldelinObjekt sewerObj, ref Pen locPen, ref Brush locBrush)
        {
            entwTypeList typ = entwTypeList.Mischwasser;
            locBrush = this.standardBrush;
            // el holds the role name that SetCadObjectLayer puts after the type in the layer name.
            string el = "";
            if (sewerObj is GarvotorHaltung)
            {
                typ = ((GarvotorHaltung)sewerObj).GetDewateringTypeParent();
                el = global::WeldeLin.Base.GraphicEntities.CADGraphicHelper.LayerDefinitions.Pipe;
            }
            else if (sewerObj is GarvotorHausanschluss)
            {
                el = global::WeldeLin.Base.GraphicEntities.CADGraphicHelper.LayerDefinitions.Hausanschluss;
                if (((GarvotorHausanschluss)sewerObj).Haltung != null)
                {
                    typ = ((GarvotorHausanschluss)sewerObj).Haltung.GetDewateringTypeParent();
                }
                else
                {
                    typ = ((GarvotorHausanschluss)sewerObj).entwaesserungsType;
                }
            }
            else
            {
                typ = ((GarvotorSchacht)sewerObj).entwaesserungsType;
                el = global::WeldeLin.Base.GraphicEntities.CADGraphicHelper.LayerDefinitions.Manhole;
            }
            if (!isTemp)
            {
                // With inventory drawn black, existing objects get a black dashed pen from
                // getPenExistingPipe and the standard text brush, and the method returns before
                // the coloured type pens are considered.
                if (_moduleOptions.IsInventoryBlack == garvotor_Decision.ja)
                {
                    if (sewerObj.IsExisting)
                    {
                        locPen = this.getPenExistingPipe(typ);
                        locBrush = this.standardBrush;
                        SetCadObjectLayer(GL, el, sewerObj, sewerObj.IsExisting);
                        return;
                    }
                }

                // Text brushes follow the object colour only when IsTextColorLikeObject is ja;
                // otherwise the standard brush stays. Types outside these three, such as Kombi,
                // leave the caller's pen unchanged but still get their layer.
                if (typ == entwTypeList.Mischwasser)
                {
                    locPen = this.penMixedWater;
                    if (_moduleOptions.IsTextColorLikeObject == garvotor_Decision.ja)
                    {
                        locBrush = this.mixedWaterBrush;
                    }
                }
                else if (typ == entwTypeList.Regenwasser)
                {
                    locPen = this.penRainWater;
                    if (_moduleOptions.IsTextColorLikeObject == garvotor_Decision.ja)
                    {
                        locBrush = this.rainWaterBrush;
                    }
                }
                else if (typ == entwTypeList.Schmutzwasser)
                {
                    locPen = this.penWasteWater;
                    if (_moduleOptions.IsTextColorLikeObject == garvotor_Decision.ja)
                    {
                        locBrush = this.wasteWaterBrush;
                    }
                }
                SetCadObjectLayer(GL, el, sewerObj, sewerObj.IsExisting);
            }
            else
            {
                // Temporary objects always use tempPen, keep the standard brush and get no CAD
                // layer.
                locPen = this.tempPen;
            }
        }
        private void SetCadObjectLayer(localDisplayList GL, string objDescription, weldelinObjekt sewerObjekt, bool IsExisting)
        {
            #region set the Layer of DrawingElements
            string objEntwTypeStr = "";
            // vonSchacht means the type is inherited, so it is taken from the parent. That branch
            // casts to GarvotorHaltung, and a null object also reaches it.
            if (sewerObjekt != null && sewerObjekt.EntwaesserungsTyp != entwTypeList.vonSchacht)
            {
                objEntwTypeStr = sewerObjekt.EntwaesserungsTyp.ToString();
            }
            else
            {
                objEntwTypeStr = ((GarvotorHaltung)sewerObjekt).GetDewateringTypeParent().ToString();
            }
            // Leaves the previous layer before the new one is registered.
            GL.SetNoObjectsToSelectionLayer();
            // Example: a rain-water pipe with description "Haltung" yields "Regenwasser Haltung";
            // with inventory drawn black and an existing pipe, "Bestand" is appended without a
            // space, giving "Regenwasser HaltungBestand".
            string layername = objEntwTypeStr + " " + objDescription;

            if (_moduleOptions.IsInventoryBlack == garvotor_Decision.ja)
            {
                if (IsExisting)
                {
                    layername += "Bestand";
                }
            }
            // The layer is registered with its name as both key and label, then made active so
            // objects added afterwards land in it until SetNoObjectsToSelectionLayer is called.
            DrawingLayer dl = GL.AddSelectionLayerByObject(layername, layername, "", global::WeldeLin.Base.GraphicEntities.CADGraphicHelper.LayerStateColor.LayerLabel);

            GL.SetFollowingObjectsToSelectionLayer(layername);

            #endregion set the Layer of DrawingElements 
        }

        /// <summary>
        /// Anpassung des PenAnhandder Schachtfarbe
        /// </summary>
        /// <param name="GL"> LocalDisplayList</param>
        /// <param name="isTemp">Ob es Temp Profil sein</param>
        /// <param name="IsExisting"> Ob Existed</param>
        /// <param name="sewerObj"> Garvotor Kanal Objekt</param>
        /// <param name="tempColor"> TempColored </param>

        private Color setManholeColors(localDisplayList GL, bool isTemp, bool IsExisting, weldelinObjekt sewerObj, Color tempColor)
        {
            Pen locPen = penStandard;
            Brush locBrush = standardBrush;
            // Starts from the standard pen and brush, so types without their own pen fall back to
            // them; the chosen pen is then added to the display list.
            setSewerPenBrushAndLayer(GL, isTemp, sewerObj, ref locPen, ref locBrush);
            GL.AddPen(locPen);
            // The returned text colour is black when IsTextColorLikeObject is nein, otherwise the
            // colour of the chosen pen.
            if (_moduleOptions.IsTextColorLikeObject == garvotor_Decision.nein)
                return System.Drawing.Color.Black;
            else
                return locPen.Color;
        }

        /// <summary>
        /// Draws a manhole's shaft geometry inside a display group tied to it, then its text. Line
        /// width scales like pipes: ×3 for multiple selection, ×1.5 for temporary display.
        /// </summary>
        public void drawStandardManhole(localDisplayList GL, GarvotorSchacht schacht, bool isAZ, bool isTemp, bool isMultipleSelect, Color tempColor, bool isConnectorManhole)
        {
            double lw = _moduleOptions.LineWidthManhole;
            if (isMultipleSelect)
            {
                lw = lw * 3;
            }
            if (isTemp) lw = lw * 1.5;

            #region  Drawing

            displayObjectGroup actGroup = GL.StartGroup(schacht);

            // Besides returning the colour stored on the text block for the later text drawing,
            // this call adds the type pen and activates the manhole's CAD layer.
            schacht.textBlock.TextColor = setManholeColors(GL, isTemp, schacht.IsExisting, schacht,tempColor);
            
            // AZ manholes get a colour definition built from the AZ pen's colour.
            if (isAZ)
            { GL.AddColorDef(azPen.Color, Color.Black); }
            
            GL.AddBorderFillModes(true, false);

            var infoLen = (_moduleOptions.TextHeightManhole * 2) / 3;
            var nameLen = _moduleOptions.TextHeightManhole;

            // Fictitious manholes get only a centre dot of radius 0.05. Polygonal ones draw their
            // standard shaft with diameter 0; other types draw it only when its centre has a
            // non-zero X and lies within twice the base diameter of the manhole centre.
            if (schacht.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                if (schacht.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    schacht.StandardShaft.drawShaft(GL, 0, lw);
                }
                else
                {
                    if (schacht.StandardShaft.CenterShaft.X != 0)
                    {
                        if (schacht.Schachtmitte.Distance2DTo(schacht.StandardShaft.CenterShaft) <= schacht.BasisDurchmesser * 2)
                        {
                            bool q = schacht.StandardShaft.drawShaft(GL, schacht.BasisDurchmesser, lw);
                        }
                    }
                }
            }
            else
            {
                GL.AddCircle2D(schacht.Schachtmitte.X, schacht.Schachtmitte.Y, 0.05, lw);
            }
            // Round manholes add a circle of the base diameter around the centre.
            if (schacht.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                GL.AddCircle2D(schacht.Schachtmitte.X, schacht.Schachtmitte.Y, schacht.BasisDurchmesser / 2, lw);
            }
            else if (schacht.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                // draw with offset
                if (schacht.polyShape != null)
                {
                    // An outline needs at least two points; after it the outer surface, offset by
                    // the wall thickness, is drawn, followed by a centre dot and every entry
                    // shaft.
                    if (schacht.polyShape.PL.Count > 1)
                    {
                        GeoObjectPolyline holdU = schacht.polyShape.Create2DPolyline();
                        GL.AddPolyline2D(holdU, lw);
	                    GL.AddPolyline2D(schacht.GetOuterSurface(schacht.Wandstaerke), lw);
                    }
                }
                GL.AddCircle2D(schacht.Schachtmitte.X, schacht.Schachtmitte.Y, 0.05, lw);
                foreach(EntryShaft ent in schacht.EntryShafts)
                {
                    bool q = ent.drawShaft(GL, schacht.BasisDurchmesser, lw);
                }
            }
            // Combined manholes mark each rain and dirt pipe intersection with a circle of radius
            // 0.02; either list may be null and is then skipped.
            if (schacht.entwaesserungsType == entwTypeList.Kombi)
            {

                if (schacht.intersecRain != null)
                {
                    foreach(pipeIntersection pI in schacht.intersecRain)
                    {
                        GL.AddCircle2D(pI.gp.X, pI.gp.Y, 0.02, lw);
                    }
                }

                if (schacht.intersecDirt != null)
                {
                    foreach (pipeIntersection pI in schacht.intersecDirt)
                    {
                        GL.AddCircle2D(pI.gp.X, pI.gp.Y, 0.02, lw);
                    }
                }
            }

            if (!isTemp)
            {
                // The shaft info layer is set only for non-temporary manholes and before the group
                // closes.
                SetCadObjectLayer(GL, "Schachtinfo", schacht, schacht.IsExisting);
            }
            GL.StopGroup();

            // Text is drawn outside the group and is skipped for temporary and connector manholes.
            if (!isTemp && !isConnectorManhole)
            {
                Get().DrawManholeText(GL, schacht);
            }
            GL.SetNoObjectsToSelectionLayer();

            #endregion
        }
        #endregion

        #region Interactions
        /// <summary>
        /// The profile is cleared first, so a cancelled pick leaves it empty. Each new pipe must
        /// start at the end manhole of the last one; a gap closes the context and aborts with
        /// false.
        /// </summary>
        public bool pickProfileByPipes()
        {
            graphicInteractiveContext pickContext = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            pickContext.AddSelectionByType(typeof(GarvotorHaltung));
            pickContext.DisplayText(IMsg.cKanalMsg_Text_PickAllPipesOfTheProfile);
            GarvotorHaltung locPipe = null;
            this.CurrentProfile._PipeSection.Clear();

            // The loop runs while the user keeps selecting; any other input ends it and the method
            // returns true with the pipes collected so far. Selections that are not pipes are
            // ignored.
            while (pickContext.SelectObject() == InputKind.InputSelect)
            {
                if (pickContext.SelectedObject is GarvotorHaltung)
                {
                    locPipe = (GarvotorHaltung)pickContext.SelectedObject;

                    if (this.CurrentProfile._PipeSection.Count > 0)
                    {
                        // Example: after a pipe from M1 to M2, a pipe starting at M2 is appended,
                        // while one starting at M4 shows a warning and aborts, keeping the pipes
                        // added before.
                        if (this.CurrentProfile._PipeSection[this.CurrentProfile._PipeSection.Count - 1].Sewer.Manhole2.Equals(locPipe.Manhole1))
                        {
                            this.addPipeToSection(locPipe, true);
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage(IMsg.warning_1, IMsg.Text_Information, null);

                            pickContext.CloseContext();
                            return false;
                        }
                    }
                    else
                    {
                        this.addPipeToSection(locPipe, true);
                    }

                    // After each accepted pipe the prompt switches to the follow-up text.
                    pickContext.DisplayText(IMsg.cKanalMsg_Text_PickAllPipesForTheStart);
                }
            }
            pickContext.CloseContext();
            return true;
        }

        /// <summary>
        /// Asks for a start and an end manhole and lets findSection build the profile between them.
        /// Returns false when the pick ends before two manholes are chosen or when both picks are
        /// the same manhole.
        /// </summary>
        public bool pickProfileByManholes()
        {
            graphicInteractiveContext pickContext = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            pickContext.AddSelectionByType(typeof(GarvotorSchacht));
            pickContext.DisplayText(IMsg.CP_GARVOTORTempSr_Text_83);

            GarvotorSchacht schacht1 = null;
            GarvotorSchacht schacht2 = null;

            int i = 0;
            while (pickContext.SelectObject() == InputKind.InputSelect)
            {
                if (pickContext.SelectedObject is GarvotorSchacht)
                {
                    // Only manhole selections count towards i.
                    i++;
                    if (i == 1)
                    {
                        schacht1 = (GarvotorSchacht)pickContext.SelectedObject;
                        pickContext.DisplayText(IMsg.CP_GARVOTORTempSr_Text_73);
                    }
                    else if (i == 2)
                    {
                        schacht2 = (GarvotorSchacht)pickContext.SelectedObject;
                        // The context closes as soon as the second manhole is picked, before the
                        // two are compared.
                        pickContext.CloseContext();
                        if (schacht1.Equals(schacht2))
                        {
                            garvotorMessageBox.ShowMessage(IMsg.Text_25, IMsg.Text_Information, null);
                            return false;
                        }

                        return this.findSection(schacht1, schacht2);
                    }
                    else
                    {
                        pickContext.CloseContext();
                        return this.findSection(schacht1, schacht2);
                    }
                }
            }
            pickContext.CloseContext();
            return false;
        }

        /// <summary>
        /// returns Pen Element by EntwType
        /// </summary>
        /// <param name="typ"> Entwasserung Typ</param>
        public System.Drawing.Pen getPenBySewerType(entwTypeList typ)
        {
            // Returns one of the shared pen fields, not a new pen, so changes to the result change
            // that field's pen too; types other than the three listed get penStandard.
            Pen pen = penStandard;
            if (typ == entwTypeList.Mischwasser)
            {
                pen = penMixedWater;
            }
            else if (typ == entwTypeList.Regenwasser)
            {
                pen = penRainWater;
            }
            else if (typ == entwTypeList.Schmutzwasser)
            {
                pen = penWasteWater;
            }
            return pen;
        }
        #endregion
    }
}
