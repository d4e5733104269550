/*
 * Models a 2D regular polygon, or for four sides a rectangle with two side lengths, as parameters
 * (start vertex, side count, side lengths, angle, construction type) from which CalculatePolygon
 * rebuilds the closed outline in mainPolygon. The start vertex is the center for the two
 * center-based construction types and a corner for Edge and for rectangles. Interactive editing
 * goes through GripFunction, which creates grips from the parameters, turns grip moves back into
 * parameters and restores a snapshot on cancel, while CallDraggingPolygon derives any unfixed
 * parameters from the cursor during creation. Serialization stores the parameters together with
 * the outline.
 */
using galnono;
using System;
using System.Drawing;
using static lorlaZa.graphicInteractiveContext;
using GeometrieManager;
using valtenia;
using solsaBex;
using torvaRel;
using lorlaZa;
using caldero;


namespace lorlaVex
{
    public class cadDataNGon2D : cadDataCurveBase2D, lorlaZa.garvotor_interface_grip
    {
        /// <summary>
        /// Chooses what the start vertex and the drag distance refer to: CenterOfGravity treats the
        /// distance as running from the center to a corner, CenterOfSegment from the center to the
        /// middle of a side, and Edge as the side length itself with the start vertex on a corner.
        /// </summary>
        public enum ConstructionType
        {
            CenterOfGravity = 0,
            CenterOfSegment = 1,
            Edge = 2
        }


        /// <summary>
        /// Derived outline; CalculatePolygon clears and refills its internal line, so edits made
        /// directly to its vertices are lost on the next recalculation.
        /// </summary>
        private cadDataCurveNamedLineSpecialVersion mainPolygon = new cadDataCurveNamedLineSpecialVersion();
        public cadDataCurveNamedLineSpecialVersion _MainPolygon
        {
            get { return mainPolygon; }
            set { mainPolygon = value; }
        }


        private cadDataVertex2D startVertex = new cadDataVertex2D();
        public cadDataVertex2D _StartVertex
        {
            get { return startVertex; }
            set { startVertex = value; }
        }


        private int sideCount = 4; 
        /// <summary>
        /// Unlike the side and angle properties, setting _SideCount or _StartVertex does not
        /// rebuild the outline, so CalculatePolygon must be called afterwards. A count of 4
        /// switches every calculation to the rectangle path.
        /// </summary>
        public int _SideCount
        {
            get { return sideCount; }
            set { sideCount = value; }
        }


        private double sideA;
        /// <summary>
        /// Side length of the polygon, or the first rectangle side laid along angle; setting the
        /// property recalculates the outline at once.
        /// </summary>
        public double _SideA
        {
            get { return sideA; }
            set
            {
                sideA = value;
                CalculatePolygon();
            }
        }


        private double sideB;
        /// <summary>
        /// Second rectangle side, used only when sideCount is 4. It may be negative: GripFunction
        /// and CheckFixedValues negate it when the reference point is not on the left of the first
        /// edge.
        /// </summary>
        public double _SideB
        {
            get { return sideB; }
            set
            {
                sideB = value;
                CalculatePolygon();
            }
        }

        /// <summary>
        /// The fix flags are set through SetSideA, SetSideB and SetAngle (fixStartVertex directly)
        /// and tell CheckFixedValues which parameters keep their value while dragging; unfixed ones
        /// follow the cursor.
        /// </summary>
        public bool fixStartVertex;
        public bool fixSideA;
        public bool fixSideB;


        private double angle;
        /// <summary>
        /// Direction of the first side (Edge, rectangle) or of the ray from the center to the
        /// reference point, in radians, since CalculateNGon adds radian turns to it.
        /// </summary>
        public double _Angle
        {
            get { return angle; }
            set
            {
                angle = value;
                CalculatePolygon();
            }
        }

        public bool fixAngle;

        private ConstructionType constructType;
        public ConstructionType _ConstructType
        {
            // Reports Edge for four sides whatever is stored, because the rectangle path treats
            // the start vertex as a corner; the stored value is kept and returned again once the
            // count changes.
            get
            {
                if (sideCount == 4)
                {
                    return ConstructionType.Edge;
                }
                else
                {
                    return constructType;
                }

            }
            set
            {
                constructType = value;
            }
        }

        public cadDataNGon2D() : base()
        {
        }

        /// <summary>
        /// The same call sequence serves reading and writing, so adding or reordering calls changes
        /// the stored layout for version 1. The own fields are handled before the base class data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            mainPolygon = cb.AddObjectNullable<cadDataCurveNamedLineSpecialVersion>(mainPolygon);
            startVertex = cb.AddObjectNullable<cadDataVertex2D>(startVertex);
            cb.AddInt(ref sideCount);
            cb.AddDouble(ref sideA);
            cb.AddDouble(ref sideB);
            cb.AddDouble(ref angle);
            constructType = (ConstructionType)cb.AddEnum((int)constructType);

            base.DefineSerializationData(cb);

            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
            {
                mainPolygon.DrawWithConnectedObject = true;
            }
        }

        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            // Returns without drawing when the entity drawing state cannot be set, so
            // ResetEntityDrawingData is only paired with a successful setup.
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }

            localDisplayList GL = drawContext.InternalGL;

            // The outline is wrapped in a group owned by this entity, with a fixed black colour
            // and 0.1 line width set before it draws; StopGroup closes the group before the
            // drawing state is reset.
            displayObjectGroup HATCH = GL.StartGroup(this);
            GL.AddColorDef(Color.Black);
            GL.AddLineWidth(0.1);
            mainPolygon.drawCadObject(drawContext);
            GL.StopGroup();

            ResetEntityDrawingData(drawContext);
        }

        /// <summary>
        /// Only the start vertex and angle pass through the transform; side lengths are kept as
        /// they are and the outline is rebuilt from the new parameters rather than transformed
        /// point by point.
        /// </summary>
        public override void transformCadObject(transformationDefinitionBase transform)
        {
            if (startVertex != null)
            {
                transform.Transform(startVertex);
            }
            transform.TransformRotation(ref angle);

            CalculatePolygon();
        }

        public override string ToString()
        {
            return "N-Eck (2D)";
        }

        /// <summary>
        /// Snapshot taken when grips are created so that CancelGripFunction can restore the state from before
        /// the edit.
        /// </summary>
        cadDataNGon2D tempBackupNGon;
        /// <summary>
        /// Dispatches on the grip tool's current function. Grip 0 sits on the start vertex, grip 1
        /// at the distance along angle that the construction type measures, and for rectangles grip
        /// 2 at the corner reached along the second side; moving a grip maps its position back to
        /// parameters through the inverse formulas.
        /// </summary>
        public virtual void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                tempBackupNGon = CreateCopy();

                grip.AddGripPoint(new GeoPoint(startVertex.X, startVertex.Y), 0);

                double direction = angle;
                double distance = 0;
                // Example for a hexagon with sideA 10: CenterOfSegment places grip 1 at 10 / (2 ·
                // tan 30°) ≈ 8.66 from the center, CenterOfGravity at 10 / (2 · sin 30°) = 10, and
                // Edge at 10.
                if (_ConstructType == ConstructionType.CenterOfSegment)
                {
                    distance = sideA / (2 * Math.Tan(Math.PI / sideCount));
                }
                else if(_ConstructType == ConstructionType.CenterOfGravity)
                {
                    distance = sideA / (2 * Math.Sin(Math.PI / sideCount));
                }
                else
                {
                    distance = sideA;
                }
                grip.AddGripPointRotationAngle(startVertex, direction, distance, 1);

                // Rectangle vertices run first corner along sideA, opposite corner, then index 2
                // at the start vertex plus the second side, so this grip measures sideB.
                if (sideCount == 4)
                {
                    direction = GeoTool.Get().PointDirection(startVertex, mainPolygon.InternalLine.VertexList[2]);
                    distance = GeoTool.Get().PointDistance(startVertex, mainPolygon.InternalLine.VertexList[2]);
                    grip.AddGripPointRotationAngle(startVertex, direction, distance, 2);
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (var changedGrip in grip.ChangedGrippoints)
                {
                    if (changedGrip.index == 0)
                    {
                        // Replaces the start vertex with a new object rather than moving the
                        // existing one; the outline moves with it while sides and angle stay.
                        startVertex = getVertex2D(changedGrip.X, changedGrip.Y, 0);
                        CalculatePolygon();
                    }
                    else if (changedGrip.index == 1)
                    {
                        GeoPoint newVector = new GeoPoint(changedGrip.X, changedGrip.Y);
                        angle = GeoTool.Get().PointDirection(startVertex, newVector);
                        double distance = GeoTool.Get().PointDistance(startVertex, newVector);
                        // Inverse of the grip placement above: for a hexagon with CenterOfSegment
                        // a drag of 8.66 gives sideA ≈ 8.66 · 2 · tan 30° ≈ 10.
                        if (sideCount != 4)
                        {  
                            if(constructType == ConstructionType.CenterOfGravity)
                            {
                                sideA = (distance * 2 * Math.Sin(Math.PI / sideCount));
                            }
                            else if (constructType == ConstructionType.CenterOfSegment)
                            {
                                sideA = (distance * 2 * Math.Tan(Math.PI / sideCount));
                            }
                            else
                            {
                                sideA = distance;
                            }
                         
                            CalculatePolygon();
                        }
                        else
                        {
                            // Rectangles take the dragged distance as the first side length; sideB
                            // stays unchanged.
                            sideA = distance;
                            CalculatePolygon();
                        }
                    }
                    else
                    {
                        // Any other index is treated as the rectangle's second-side grip: sideB
                        // becomes the distance from the start vertex, negated when the point is
                        // not left of the line from the start vertex to the first corner.
                        GeoPoint sideBdragging = new GeoPoint(changedGrip.X, changedGrip.Y);
                        sideB = GeoTool.Get().PointDistance(startVertex, sideBdragging);
                        if (!GeoTool.Get().GetIsLeftSide(startVertex, mainPolygon.InternalLine.VertexList[0], sideBdragging))
                        {
                            sideB *= -1;
                        }
                        CalculatePolygon();
                    }
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CancelGripFunction)
            {
                // Assumes GetObjectGripData ran first; tempBackupNGon is only assigned there.
                OverrideObject(tempBackupNGon);
            }
        }

        /// <summary>
        /// Builds a snapshot by assigning fields directly, so no setter starts a recalculation; the
        /// start vertex is re-created and each outline vertex is re-added by its coordinates and
        /// radius instead of sharing the instances.
        /// </summary>
        public cadDataNGon2D CreateCopy()
        {
            cadDataNGon2D backupNGon = new cadDataNGon2D();
            backupNGon.constructType = this.constructType;
            backupNGon.sideCount = this.sideCount;
            if (startVertex != null)
            {
                backupNGon.startVertex = this.getVertex2D(startVertex.X, startVertex.Y, 0);
            }
            backupNGon.sideA = this.sideA;
            backupNGon.sideB = this.sideB;
            backupNGon.angle = this.angle;
            if (mainPolygon != null)
            {
                foreach (CommonDataLineVertex oldPoint in mainPolygon.InternalLine.VertexList)
                {
                    CommonDataLineVertex newPoint = backupNGon.mainPolygon.InternalLine.AddPoint(oldPoint.X, oldPoint.Y, oldPoint.Z, oldPoint.Radius);
                }
            }
            return backupNGon;
        }

        /// <summary>
        /// Restores every parameter and replaces the outline's vertices with those of newObject,
        /// again through fields so no recalculation starts. A null start vertex in newObject leaves
        /// the current one in place.
        /// </summary>
        private void OverrideObject(cadDataNGon2D newObject)
        {
            this.constructType = newObject.constructType;
            this.sideCount = newObject.sideCount;
            if (newObject.startVertex != null)
            {
                this.startVertex = getVertex2D(newObject.startVertex.X, newObject.startVertex.Y, 0);
            }
            this.sideA = newObject.sideA;
            this.sideB = newObject.sideB;
            this.angle = newObject.angle;   
            //Überschreibe MainPolygon
            mainPolygon.InternalLine.VertexList.Clear();
            if (newObject.mainPolygon != null)
            {
                foreach (CommonDataLineVertex vertexPoint in newObject.mainPolygon.InternalLine.VertexList)
                {
                    CommonDataLineVertex newPoint = this.mainPolygon.InternalLine.AddPoint(vertexPoint.X, vertexPoint.Y, vertexPoint.Z, vertexPoint.Radius);
                }
            }
        }

        /// <summary>
        /// With fix true the value is stored and fixed for dragging; with fix false only the fix is
        /// released and value is ignored. Neither path recalculates the outline, and SetSideB and
        /// SetAngle follow the same pattern.
        /// </summary>
        public void SetSideA(double value, bool fix = true)
        {
            if (fix)
            {
                sideA = value;
                fixSideA = true;
            }
            else
            {
                fixSideA = false;
            }
      
        }

        public void SetSideB(double value, bool fix = true)
        {
            if (fix)
            {
                sideB = value;
                fixSideB = true;
            }
            else
            {
                fixSideB = false;
            }
         
        }

        public void SetAngle(double value, bool fix = true)
        {

            if (fix)
            {
                angle = value;
                fixAngle = true;
            }
            else
            {
                fixAngle = false;
            }
            
        }

        /// <summary>
        /// Returns a new vertex object on every call; grip, copy and restore code use it so the
        /// start vertex is replaced rather than mutated.
        /// </summary>
        private cadDataVertex2D getVertex2D(double x, double y, double z = 0)
        {
            cadDataVertex2D newPoint = new cadDataVertex2D();
            newPoint.X = x;
            newPoint.Y = y;
            newPoint.Z = z;
            return newPoint;
        }

        /// <summary>
        /// Converts sideA into the distance CalculateNGon first steps from the start vertex: a
        /// pentagon with sideA 10 gives 10 / (2 · sin 36°) ≈ 8.51 for CenterOfGravity and 10 / (2 ·
        /// tan 36°) ≈ 6.88 for CenterOfSegment. Four sides take the rectangle path whatever the
        /// construction type.
        /// </summary>
        public void CalculatePolygon()
        {
            double newSideA = 0;

            if (sideCount != 4)
            {
                if (constructType == ConstructionType.CenterOfGravity)
                {
                    newSideA = sideA / (2 * Math.Sin(Math.PI / sideCount));
                }
                else if (constructType == ConstructionType.CenterOfSegment)
                {
                    newSideA = sideA / (2 * Math.Tan(Math.PI / sideCount));
                }
                else if (constructType == ConstructionType.Edge)
                {
                    newSideA = sideA;
                }

                CalculateNGon(newSideA);
            }
            else
            {
                CalculateRectangle();
            }
        }

        /// <summary>
        /// Builds the outline corner by corner: the first corner is found from the start vertex,
        /// then each further corner lies sideA away from the previous one, giving sideCount points
        /// before Close joins the last to the first.
        /// </summary>
        private void CalculateNGon(double R)
        {
            double winkelA = 0;
            double winkelB = 0;
            GeoPoint SP = new GeoPoint();
            GeoPoint newPoint = new GeoPoint();
            GeoPoint firstPoint = new GeoPoint();

            GeoTool.Get().CalculatePointVector(startVertex, R, angle, ref firstPoint);

            // For CenterOfSegment firstPoint is a side midpoint, so the first corner lies half a
            // side away in direction angle + 3π/2.
            if (constructType == ConstructionType.CenterOfSegment)
            {               
                winkelB = 3 * Math.PI / 2;
                winkelA = angle + winkelB;
                bool calc = GeoTool.Get().CalculatePointVector(firstPoint, sideA / 2, winkelA, ref newPoint);
            }
            else
            {
                newPoint = new GeoPoint(firstPoint.X, firstPoint.Y);
            }

            mainPolygon.InternalLine.Clear();
            mainPolygon.InternalLine.AddPoint(newPoint.X, newPoint.Y, newPoint.Z, 0);

            // Interior angle in degrees, (n − 2) / n · 180: 108 for a pentagon, 120 for a hexagon.
            double winkelPoly = (Convert.ToDouble(sideCount) - 2) / Convert.ToDouble(sideCount) * 180;
            
            if(constructType != ConstructionType.CenterOfSegment)
            {
                winkelA = angle;
            }


            for (int i = 1; i < sideCount; i++)
            {
                SP = new GeoPoint(newPoint.X, newPoint.Y);


                // Center-based types take the direction from the center to the current corner each
                // step; Edge keeps accumulating turns from the previous side direction.
                if (constructType != ConstructionType.Edge)
                {
                    winkelA = GeoTool.Get().PointDirection(startVertex, SP);
                }
               

                // From a corner, the next side leaves at 180° − interior/2 from the outward radial
                // direction (126° for a pentagon); for Edge the turn from the previous side is the
                // exterior angle 180° − interior (72° for a pentagon). Both are converted to
                // radians.
                winkelB = (180 - winkelPoly / 2) * Math.PI / 180;
                if(constructType == ConstructionType.Edge)
                {
                    winkelB = (180 - winkelPoly) * Math.PI / 180;
                }
                winkelA += winkelB;
                bool result = GeoTool.Get().CalculatePointVector(SP, sideA, winkelA, ref newPoint);
                CommonDataLineVertex test = mainPolygon.InternalLine.AddPoint(newPoint.X, newPoint.Y, newPoint.Z, 0);

            }

            mainPolygon.InternalLine.Close();
        }

        /// <summary>
        /// Lays the four sides from the start vertex, which stays a corner, alternating sideA and
        /// sideB and turning by 90° (π/2) after each. The fourth added point returns to the start
        /// vertex, and index 2 is the start vertex plus the sideB edge, which GripFunction uses for
        /// its third grip.
        /// </summary>
        private void CalculateRectangle()
        {
            mainPolygon.InternalLine.Clear();

            double winkel = angle;
            GeoPoint SP = new GeoPoint(startVertex.X, startVertex.Y);
            GeoPoint newPoint = new GeoPoint();

            bool BREITE = true;
            for (int i = 0; i < sideCount; i++)
            {
                double rectangleSide = sideA;
                if (!BREITE)
                {
                    rectangleSide = sideB;
                }
                bool Cal = GeoTool.Get().CalculatePointVector(SP, rectangleSide, winkel, ref newPoint);
                CommonDataLineVertex vert = mainPolygon.InternalLine.AddPoint(newPoint.X, newPoint.Y, newPoint.Z, 0);

                double winkelPoly = (Convert.ToDouble(sideCount) - 2) / Convert.ToDouble(sideCount) * 180;
                double winkelB = (180 - winkelPoly) * Math.PI / 180;

                winkel += winkelB;
                SP = new GeoPoint(newPoint.X, newPoint.Y);
                BREITE = !BREITE;
            }
            mainPolygon.InternalLine.Close();
        }



        /// <summary>
        /// Draws the creation preview into the dragging display list: preview colours and a thin
        /// line are set first, then unfixed parameters follow the cursor and the outline is rebuilt
        /// before it is drawn.
        /// </summary>
        public void CallDraggingPolygon(DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddColorDef(Color.Magenta, Color.LightGray);
            dragging.DGL.AddLineWidth(0.001);
            CheckFixedValues(dragging.World);
            CalculatePolygon();
            bool change = mainPolygon.InternalLine.drawObject(dragging.DGL);
        }

        /// <summary>
        /// Updates every parameter whose fix flag is clear from the cursor position; fixed ones
        /// keep the values set through the Set methods.
        /// </summary>
        private void CheckFixedValues(GeoPoint draggingPoint)
        {
            // While the start vertex is not fixed it jumps to the cursor, so the distance below is
            // zero and an unfixed sideA becomes 0.
            if (!fixStartVertex)
            {
                startVertex = getVertex2D(draggingPoint.X, draggingPoint.Y, 0);
            }
            double winkel = GeoTool.Get().PointDirection(startVertex, draggingPoint);
            double distance = GeoTool.Get().PointDistance(startVertex, draggingPoint);
                
            if (!fixAngle)
            {
                angle = winkel;
            }         

            // Inverse of CalculatePolygon's conversion: for a pentagon with CenterOfGravity a
            // cursor 8.51 from the center gives sideA ≈ 8.51 · 2 · sin 36° ≈ 10.
            if (!fixSideA)
            {
                if (sideCount != 4)
                {
                    if (constructType == ConstructionType.CenterOfSegment)
                    {
                        sideA = distance * 2 *
                            (Math.Tan(Math.PI / sideCount));
                    }
                    else if (constructType == ConstructionType.CenterOfGravity)
                    {
                        sideA = distance * 2 *
                            (Math.Sin(Math.PI / sideCount));
                    }
                    else
                    {
                        sideA = distance;
                    }
                }
                else
                {
                    // For a rectangle the cursor distance becomes the first side, and an unfixed
                    // sideB is reset to 0 until both sideA and angle are fixed.
                    sideA = distance;

                    if (!fixSideB)
                    {
                        sideB = 0;
                    }
                }
            }

            // Once the first side's length and direction are fixed, the width comes from the
            // cursor: the first edge runs from the start vertex to endPointRotation, and sideB is
            // the distance CheckPointOnLineDistance reports for the cursor, negated when the
            // cursor is not on the left of that edge.
            if (sideCount == 4 && fixAngle && fixSideA)
            {
                GeoPoint endPointRotation = new GeoPoint();
                bool newWInkel = GeoTool.Get().CalculatePointVector(startVertex, sideA, angle, ref endPointRotation);
                double orderwinkelPoly = 90;
                double orderwinkelB = (180 - orderwinkelPoly) * Math.PI / 180;
                GeoPoint helpMeetPoint = new GeoPoint();
                GeoTool.MeetPointDef calcMeetPoint = GeoTool.Get().CheckPointOnLineDistance(startVertex, endPointRotation, draggingPoint, ref helpMeetPoint, out distance);
                if (!GeoTool.Get().GetIsLeftSide(startVertex, endPointRotation, draggingPoint))
                {
                    distance *= -1;
                }
                if (!fixSideB)
                {
                    sideB = distance;
                }                
            }
        }
    }
}
