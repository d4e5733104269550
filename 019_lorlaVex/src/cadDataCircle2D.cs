/*
 * Models a 2D circle as construction data: a start point, up to two more points, a radius, an
 * angle, and a mode that says how those values define the circle. Edits arrive through the
 * property setters, SetRadius, grip callbacks and cursor dragging. These change some of the
 * values, then UpdatePoints or CalculateMe work out the dependent points again. calculatePolygon
 * then rebuilds mainPolygon around the centre from GetMiddlePoint. Drawing uses either that
 * polygon or a direct circle call. Serialization reads and writes all of this in one fixed field
 * order for versions 1 to 3.
 */
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using static lorlaZa.graphicInteractiveGripTool;
using caldero;
using galnono;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace lorlaVex
{
    /// <summary>
    /// The meaning of startPoint depends on constructType. For MidPoint it is the centre. For
    /// TwoPoint it is one end of a diameter. For ThreePoint it is the first of three points on the
    /// circle. Most methods read startPoint.X and startPoint.Y without a null check.
    /// </summary>
    public class cadDataCircle2D : cadDataCurveBase2D, lorlaZa.garvotor_interface_grip, garvotor_interface_CADLAYER_Circle, garvotor_interface_CADLAYER_Curve
    {
        /// <summary>
        /// The outline used for normal drawing. calculatePolygon rebuilds it as a closed line of
        /// two points on opposite sides of the centre, and each point is given the current radius.
        /// </summary>
        private cadDataCurveNamedLineSpecialVersion mainPolygon = new cadDataCurveNamedLineSpecialVersion();

        /// <summary>
        /// In MidPoint mode this is a point at radius along angle. In TwoPoint mode it is the far
        /// end of the diameter, at twice the radius. In ThreePoint mode it is the second point on
        /// the circle. It can be null until UpdatePoints or calculateMeOverTwoPoints creates it.
        /// </summary>
        private GeoPoint pointTwo;

        /// <summary>
        /// Only read by the ThreePoint paths. When it is null or equal to startPoint, several
        /// methods replace it with a copy of pointTwo.
        /// </summary>
        private GeoPoint pointThree;

        /// <summary>
        /// May be negative. UpdatePoints works with its absolute value, but
        /// calculateMeOverTwoPoints, calculatePolygon and the draw calls use the signed value as it
        /// is.
        /// </summary>
        private double radius;

        /// <summary>
        /// Direction from startPoint to pointTwo, as measured by GeoTool.PointDirection. Together
        /// with radius it decides where pointTwo is placed.
        /// </summary>
        private double angle;

        /// <summary>
        /// While true, CheckFixedValues keeps both radius and angle during dragging instead of
        /// taking them from the cursor. SetRadius sets and clears it.
        /// </summary>
        public bool fixRadius;

        /// <summary>
        /// While false, every drag step moves startPoint onto the cursor position.
        /// </summary>
        public bool fixStartPoint;

        /// <summary>
        /// Only checked in ThreePoint mode, and only while fixRadius is true. While false, dragging
        /// turns the cursor into pointThree.
        /// </summary>
        public bool fixPointThree;

        private cadDataCircle2D.ConstructionType constructType;

        /// <summary>
        /// Starts as a non-null point because GetMiddlePoint, UpdatePoints and the grip code
        /// dereference it directly.
        /// </summary>
        private GeoPoint startPoint = new GeoPoint();

        /// <summary>
        /// Chooses the direct AddCircle2D draw path over the polygon. Only version 3 data stores
        /// it, so older data loads with the default false.
        /// </summary>
        public bool drawSimpleGeometry;

        /// <summary>
        /// Filled only when grips are requested, and read when a grip edit is cancelled. Until
        /// grips are first requested it is null.
        /// </summary>
        private cadDataCircle2D tempBackupCircle;

        /// <summary>
        /// The setter swaps the outline without recalculating it from the circle values.
        /// </summary>
        public cadDataCurveNamedLineSpecialVersion _MainPolygon
        {
            get
            {
                return this.mainPolygon;
            }
            set
            {
                this.mainPolygon = value;
            }
        }

        public GeoPoint _StartPoint
        {
            get
            {
                return this.startPoint;
            }
            set
            {
                this.startPoint = value;
            }
        }

        /// <summary>
        /// The setter goes through UpdatePoints, which moves pointTwo and pointThree and rebuilds
        /// the polygon. Writing the field directly, as the grip and drag code do, skips all of
        /// that.
        /// </summary>
        public double _Radius
        {
            get
            {
                return this.radius;
            }
            set
            {
                this.radius = value;
                this.UpdatePoints();
            }
        }

        /// <summary>
        /// Like _Radius, a new angle rotates the dependent points and rebuilds the outline at once
        /// through UpdatePoints.
        /// </summary>
        public double _Angle
        {
            get
            {
                return this.angle;
            }
            set
            {
                this.angle = value;
                this.UpdatePoints();
            }
        }

        /// <summary>
        /// Only stores the mode. pointTwo and the polygon keep the layout of the old mode until
        /// UpdateValues, UpdatePoints or CalculateMe runs.
        /// </summary>
        public cadDataCircle2D.ConstructionType _ConstructType
        {
            get
            {
                return this.constructType;
            }
            set
            {
                this.constructType = value;
            }
        }

        /// <summary>
        /// Only stores the point. UpdateValues is the method that derives angle and radius from it.
        /// </summary>
        public GeoPoint _PointTwo
        {
            get
            {
                return this.pointTwo;
            }
            set
            {
                this.pointTwo = value;
            }
        }

        /// <summary>
        /// Only stores the point; nothing else is recalculated.
        /// </summary>
        public GeoPoint _PointThree
        {
            get
            {
                return this.pointThree;
            }
            set
            {
                this.pointThree = value;
            }
        }

        /// <summary>
        /// The same method serves both reading and writing, so every branch must keep its exact
        /// field order. Version 3 is version 2 plus drawSimpleGeometry. Version 2 is version 1 plus
        /// mainPolygon.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                this.startPoint = cb.AddObjectNullable<GeoPoint>(this.startPoint);
                this.pointTwo = cb.AddObjectNullable<GeoPoint>(this.pointTwo);
                this.pointThree = cb.AddObjectNullable<GeoPoint>(this.pointThree);
                cb.AddDouble(ref this.radius);
                cb.AddDouble(ref this.angle);
                // The mode is stored as its integer value. Reordering the ConstructionType members
                // would change how stored data is read back.
                this.constructType = (cadDataCircle2D.ConstructionType)cb.AddEnum((int)this.constructType);
                this.mainPolygon = cb.AddObjectNullable<cadDataCurveNamedLineSpecialVersion>(this.mainPolygon);
                cb.AddBool(ref this.drawSimpleGeometry);
            }
            else if (cb.SerializationVersion == 2)
            {
                this.startPoint = cb.AddObjectNullable<GeoPoint>(this.startPoint);
                this.pointTwo = cb.AddObjectNullable<GeoPoint>(this.pointTwo);
                this.pointThree = cb.AddObjectNullable<GeoPoint>(this.pointThree);
                cb.AddDouble(ref this.radius);
                cb.AddDouble(ref this.angle);
                this.constructType = (cadDataCircle2D.ConstructionType)cb.AddEnum((int)this.constructType);
                this.mainPolygon = cb.AddObjectNullable<cadDataCurveNamedLineSpecialVersion>(this.mainPolygon);
            }
            else if (cb.SerializationVersion == 1)
            {
                this.startPoint = cb.AddObjectNullable<GeoPoint>(this.startPoint);
                this.pointTwo = cb.AddObjectNullable<GeoPoint>(this.pointTwo);
                this.pointThree = cb.AddObjectNullable<GeoPoint>(this.pointThree);
                cb.AddDouble(ref this.radius);
                cb.AddDouble(ref this.angle);
                this.constructType = (cadDataCircle2D.ConstructionType)cb.AddEnum((int)this.constructType);
            }
            // The base class data is handled after this class's own fields, so in the stream it
            // follows them.
            base.DefineSerializationData(cb);
            // Only on load with an empty outline is the polygon rebuilt from the stored
            // points, since that data may carry no vertices.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead && this.mainPolygon.InternalLine.VertexList.Count == 0)
            {
                this.CalculateMe();
                this.mainPolygon.DrawWithConnectedObject = true;
            }
        }

        /// <summary>
        /// Returns early when SetEntityDrawingData reports false. In that case
        /// ResetEntityDrawingData is not called either, so set and reset stay paired.
        /// </summary>
        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            if (!this.SetEntityDrawingData(drawContext))
            {
                return;
            }
            localDisplayList internalGL = drawContext.InternalGL;
            // The simple path needs startPoint for GetMiddlePoint. Otherwise the stored polygon is
            // drawn inside a group tied to this object.
            if (this.drawSimpleGeometry && this.startPoint != null)
            {
                GeoPoint middlePoint = this.GetMiddlePoint();
                internalGL.AddCircle2D(middlePoint.X, middlePoint.Y, this.radius);
            }
            else
            {
                internalGL.StartGroup(this);
                this.mainPolygon.drawCadObject(drawContext);
                internalGL.StopGroup();
            }
            this.ResetEntityDrawingData(drawContext);
        }

        /// <summary>
        /// Transforms the construction points in place, scales the radius as a length and turns the
        /// angle as a rotation. The polygon is transformed too but is then rebuilt from the
        /// transformed values. In the end the outline comes from the new centre and radius.
        /// </summary>
        public override void transformCadObject(transformationDefinitionBase transform)
        {
            if (this.startPoint != null)
            {
                transform.Transform(this.startPoint);
            }
            if (this.pointTwo != null)
            {
                transform.Transform(this.pointTwo);
            }
            if (this.pointThree != null)
            {
                transform.Transform(this.pointThree);
            }
            transform.TransformLength(ref this.radius);
            transform.TransformRotation(ref this.angle);
            this.mainPolygon.Transform(transform);
            this.calculatePolygon();
        }

        public override string ToString()
        {
            return "cadDataCurveArc2D";
        }

        /// <summary>
        /// GetObjectGripData stores a backup and publishes grips, ChangeObjectByGrip applies moved grips,
        /// CancelGripFunction restores the backup; other functions do nothing.
        /// </summary>
        public virtual void GripFunction(GripDataObject grip)
        {
            // Only ChangeObjectByGrip, GetObjectGripData and CancelGripFunction are acted on.
            CurrentFunctionDef currentFunction = grip.gripTool.currentFunction;
            if (currentFunction != CurrentFunctionDef.GetObjectGripData)
            {
                if (currentFunction == CurrentFunctionDef.ChangeObjectByGrip)
                {
                    using (List<GripPoint>.Enumerator enumerator = grip.ChangedGrippoints.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            GripPoint current = enumerator.Current;
                            // Grip 0 is the start point. In ThreePoint mode, the distance and
                            // direction from startPoint to pointTwo, and from pointTwo to
                            // pointThree, are measured before the move and reapplied from the grip
                            // position. The whole three-point figure therefore shifts without
                            // changing shape. In the other modes only startPoint moves, and
                            // CalculateMe then places pointTwo from the unchanged radius and
                            // angle.
                            if (current.index == 0)
                            {
                                double distanceToPointTwo = 0;
                                double distancePointTwoToThree = 0;
                                double directionToPointTwo = 0;
                                double directionPointTwoToThree = 0;
                                if (this.constructType == cadDataCircle2D.ConstructionType.ThreePoint)
                                {
                                    distanceToPointTwo = GeoTool.Get().PointDistance(this.startPoint, this.pointTwo);
                                    distancePointTwoToThree = GeoTool.Get().PointDistance(this.pointTwo, this.pointThree);
                                    directionToPointTwo = GeoTool.Get().PointDirection(this.startPoint, this.pointTwo);
                                    directionPointTwoToThree = GeoTool.Get().PointDirection(this.pointTwo, this.pointThree);
                                    GeoTool.Get().CalculatePointVector(current, distanceToPointTwo, directionToPointTwo, ref this.pointTwo);
                                    GeoTool.Get().CalculatePointVector(this.pointTwo, distancePointTwoToThree, directionPointTwoToThree, ref this.pointThree);
                                }
                                this._StartPoint = new GeoPoint(current.X, current.Y);
                            }
                            else if (current.index == 1)
                            {
                                // Grip 1 sets radius and angle from the grip position relative to
                                // startPoint. In TwoPoint mode the grip marks the far end of the
                                // diameter, so a grip 8 units away gives a radius of 4. In
                                // ThreePoint mode the radius comes from the circle through
                                // startPoint, the grip and pointThree, and pointTwo becomes the
                                // grip.
                                if (this.constructType == cadDataCircle2D.ConstructionType.MidPoint)
                                {
                                    this.radius = GeoTool.Get().PointDistance(this.startPoint, current);
                                    this.angle = GeoTool.Get().PointDirection(this.startPoint, current);
                                }
                                else if (this.constructType == cadDataCircle2D.ConstructionType.TwoPoint)
                                {
                                    this.radius = GeoTool.Get().PointDistance(this.startPoint, current) / 2.0;
                                    this.angle = GeoTool.Get().PointDirection(this.startPoint, current);
                                }
                                else
                                {
                                    GeoArc geoArc = new GeoArc();
                                    geoArc.Create(this.startPoint, current, this.pointThree, false);
                                    this.radius = geoArc.RADIUS * 1.0;
                                    this.angle = GeoTool.Get().PointDirection(this.startPoint, current);
                                    this.pointTwo = new GeoPoint(current.X, current.Y);
                                }
                            }
                            else if (current.index == 2)
                            {
                                // Grip 2 is only published in ThreePoint mode. It becomes
                                // pointThree, and the radius is taken from the circle through
                                // startPoint, pointTwo and the grip.
                                GeoArc geoArc2 = new GeoArc();
                                geoArc2.Create(this.startPoint, this.pointTwo, current, false);
                                this.radius = geoArc2.RADIUS;
                                this.pointThree = new GeoPoint(current.X, current.Y);
                            }
                            // Runs after each changed grip, so pointTwo and the outline are
                            // rebuilt before the next grip in the list is applied.
                            this.CalculateMe();
                        }
                        return;
                    }
                }
                // Every function other than the three handled here falls out with no effect.
                if (currentFunction != CurrentFunctionDef.CancelGripFunction)
                {
                    return;
                }
                // CancelGripFunction writes back the copy taken when the grips were created.
                this.OverrideObject(this.tempBackupCircle);
                // OverrideObject does not touch the outline, so it is rebuilt here from the
                // restored values.
                this.calculatePolygon();
            }
            else
            {
                // The copy taken here is what CancelGripFunction writes back; it holds no polygon and no draw
                // flag.
                this.tempBackupCircle = this.CreateCopy();
                // Grip 1 is anchored at startPoint and carries the direction and distance to
                // pointTwo. Grip 2 is anchored at pointTwo and points toward pointThree. These
                // need pointTwo to exist, and for ThreePoint also pointThree.
                double distanceToPointTwo = GeoTool.Get().PointDistance(this.startPoint, this.pointTwo);
                double rotationAngle = GeoTool.Get().PointDirection(this.startPoint, this.pointTwo);
                grip.AddGripPoint(new GeoPoint(this.startPoint.X, this.startPoint.Y), 0);
                grip.AddGripPointRotationAngle(this.startPoint, rotationAngle, distanceToPointTwo, 1);
                if (this.constructType == cadDataCircle2D.ConstructionType.ThreePoint)
                {
                    double distance = GeoTool.Get().PointDistance(this.pointTwo, this.pointThree);
                    double rotationAngle2 = GeoTool.Get().PointDirection(this.pointTwo, this.pointThree);
                    grip.AddGripPointRotationAngle(this.pointTwo, rotationAngle2, distance, 2);
                }
            }
        }

        /// <summary>
        /// Gives the copy its own GeoPoint instances, so later edits to this object leave it
        /// unchanged. A null startPoint becomes a new default point, while null pointTwo or
        /// pointThree stay null. The fix flags are not copied.
        /// </summary>
        public cadDataCircle2D CreateCopy()
        {
            return new cadDataCircle2D
            {
                constructType = this.constructType,
                startPoint = ((this.startPoint == null) ? new GeoPoint() : new GeoPoint(this.startPoint.X, this.startPoint.Y)),
                pointTwo = ((this.pointTwo == null) ? null : new GeoPoint(this.pointTwo.X, this.pointTwo.Y)),
                pointThree = ((this.pointThree == null) ? null : new GeoPoint(this.pointThree.X, this.pointThree.Y)),
                radius = this.radius,
                angle = this.angle
            };
        }

        /// <summary>
        /// A null point in newObject leaves this object's matching point as it was rather than
        /// clearing it. Nothing is recalculated here.
        /// </summary>
        private void OverrideObject(cadDataCircle2D newObject)
        {
            this.constructType = newObject.constructType;
            if (newObject.startPoint != null)
            {
                this.startPoint = new GeoPoint(newObject.startPoint.X, newObject.startPoint.Y);
            }
            if (newObject.pointTwo != null)
            {
                this.pointTwo = new GeoPoint(newObject.pointTwo.X, newObject.pointTwo.Y);
            }
            if (newObject.pointThree != null)
            {
                this.pointThree = new GeoPoint(newObject.pointThree.X, newObject.pointThree.Y);
            }
            this.radius = newObject.radius;
            this.angle = newObject.angle;
        }

        /// <summary>
        /// With fix true, the radius is stored, locked against dragging and applied through
        /// UpdatePoints. With fix false, value is ignored and only the lock is released.
        /// </summary>
        public void SetRadius(double value, bool fix = true)
        {
            if (fix)
            {
                this.radius = value;
                this.fixRadius = true;
                this.UpdatePoints();
                return;
            }
            this.fixRadius = false;
        }

        public void SetAngle(double value, bool fix = true)
        {
        }

        private cadDataVertex2D getVertex2D(double x, double y, double z = 0.0)
        {
            return new cadDataVertex2D
            {
                X = x,
                Y = y,
                Z = z
            };
        }

        /// <summary>
        /// Returns a new point each call. For MidPoint it is a copy of startPoint. For TwoPoint it
        /// lies radius along angle from startPoint, halfway to pointTwo, which is twice as far
        /// along the same direction: with radius 5 the centre is 5 along and pointTwo 10. For
        /// ThreePoint it is the centre of the circle through all three points, so pointTwo and
        /// pointThree must be set.
        /// </summary>
        public GeoPoint GetMiddlePoint()
        {
            GeoPoint geoPoint = null;
            if (this.constructType == cadDataCircle2D.ConstructionType.MidPoint)
            {
                geoPoint = new GeoPoint(this.startPoint.X, this.startPoint.Y);
            }
            else if (this.constructType == cadDataCircle2D.ConstructionType.TwoPoint)
            {
                geoPoint = new GeoPoint();
                GeoTool.Get().CalculatePointVector(this.startPoint, this.radius, this.angle, ref geoPoint);
            }
            else
            {
                GeoArc geoArc = new GeoArc();
                geoArc.Create(this.startPoint, this.pointTwo, this.pointThree, false);
                geoPoint = new GeoPoint(geoArc.CP.X, geoArc.CP.Y);
            }
            return geoPoint;
        }

        /// <summary>
        /// Works in the opposite direction to UpdatePoints: it derives angle and radius from the
        /// stored points, then calls UpdatePoints to realign them. Without pointTwo, the current
        /// radius and angle are used as they are.
        /// </summary>
        public void UpdateValues()
        {
            if (this.pointTwo != null)
            {
                this.angle = GeoTool.Get().PointDirection(this.startPoint, this.pointTwo);
                if (this._ConstructType == cadDataCircle2D.ConstructionType.MidPoint)
                {
                    this.radius = GeoTool.Get().PointDistance(this.startPoint, this.pointTwo);
                }
                else if (this._ConstructType == cadDataCircle2D.ConstructionType.TwoPoint)
                {
                    // pointTwo is the far end of the diameter, so a distance of 10 gives a radius
                    // of 5.
                    this.radius = GeoTool.Get().PointDistance(this.startPoint, this.pointTwo) / 2.0;
                }
                else
                {
                    if (this.pointThree == null)
                    {
                        this.pointThree = new GeoPoint(this.pointTwo.X, this.pointTwo.Y);
                    }
                    // The comparison is exact on both coordinates. A third point that merely lies
                    // very close to startPoint is kept.
                    if (this.pointThree.X == this.startPoint.X && this.pointThree.Y == this.startPoint.Y)
                    {
                        this.pointThree = new GeoPoint(this.pointTwo.X, this.pointTwo.Y);
                    }
                    GeoArc geoArc = new GeoArc();
                    geoArc.Create(this.startPoint, this.pointTwo, this.pointThree, false);
                    // Rounded to three decimals, so a radius of 2.34567 is stored as 2.346.
                    this.radius = Math.Round(geoArc.RADIUS, 3);
                }
            }
            this.UpdatePoints();
        }

        /// <summary>
        /// Negative radii are handled by taking their magnitude, so -3 and 3 give the same point
        /// positions. A missing pointTwo is created first so the later directions can be measured.
        /// </summary>
        public void UpdatePoints()
        {
            double radiusMagnitude = this.radius;
            if (this.radius < 0.0)
            {
                radiusMagnitude = this.radius * -1.0;
            }
            if (this.pointTwo == null)
            {
                this.pointTwo = new GeoPoint();
                GeoTool.Get().CalculatePointVector(this.startPoint, radiusMagnitude * 2.0, this.angle, ref this.pointTwo);
            }
            // MidPoint puts pointTwo one radius from startPoint, and TwoPoint puts it two radii
            // away, both along angle.
            if (this._ConstructType == cadDataCircle2D.ConstructionType.MidPoint)
            {
                GeoTool.Get().CalculatePointVector(this.startPoint, radiusMagnitude, this.angle, ref this.pointTwo);
            }
            else if (this._ConstructType == cadDataCircle2D.ConstructionType.TwoPoint)
            {
                GeoTool.Get().CalculatePointVector(this.startPoint, radiusMagnitude * 2.0, this.angle, ref this.pointTwo);
            }
            else
            {
                if (this.pointThree == null)
                {
                    this.pointThree = new GeoPoint(this.pointTwo.X, this.pointTwo.Y);
                }
                else if (this.pointThree.X == this.startPoint.X && this.pointThree.Y == this.startPoint.Y)
                {
                    this.pointThree = new GeoPoint(this.pointTwo.X, this.pointTwo.Y);
                }
                // The current figure is measured first: the length of each segment and the turn
                // between the two segment directions. pointTwo and pointThree are then set again
                // so the first segment points along angle and the second keeps its turn. The arc
                // is rebuilt from these turned points.
                GeoArc geoArc = new GeoArc();
                geoArc.Create(this.startPoint, this.pointTwo, this.pointThree, false);
                double rotationAngle = GeoTool.Get().PointDirection(this.startPoint, this.pointTwo);
                double value = GeoTool.Get().PointDirection(this.pointTwo, this.pointThree) - rotationAngle;
                double distance = GeoTool.Get().PointDistance(this.startPoint, this.pointTwo);
                double distance2 = GeoTool.Get().PointDistance(this.pointTwo, this.pointThree);
                GeoTool.Get().CalculatePointVector(this.startPoint, distance, this.angle, ref this.pointTwo);
                GeoTool.Get().CalculatePointVector(this.pointTwo, distance2, this.angle + value, ref this.pointThree);
                geoArc.Create(this.startPoint, this.pointTwo, this.pointThree, false);
                double centreDirectionToPointTwo = 0.0;
                double centreDirectionToPointThree = 0.0;
                double directionToCentre = 0.0;
                centreDirectionToPointTwo = GeoTool.Get().PointDirection(geoArc.CP, this.pointTwo);
                centreDirectionToPointThree = GeoTool.Get().PointDirection(geoArc.CP, this.pointThree);
                // Direction from startPoint towards the arc centre; geoPoint is then placed radiusMagnitude
                // along it as the centre for the new radius.
                directionToCentre = GeoTool.Get().PointDirection(this.startPoint, geoArc.CP);
                GeoPoint geoPoint = new GeoPoint();
                GeoTool.Get().CalculatePointVector(this.startPoint, radiusMagnitude, directionToCentre, ref geoPoint);
                // pointTwo and pointThree are put radiusMagnitude from geoPoint in their old directions seen
                // from the old centre, so the three points sit on a circle of the requested
                // radius.
                GeoTool.Get().CalculatePointVector(geoPoint, radiusMagnitude, centreDirectionToPointTwo, ref this.pointTwo);
                GeoTool.Get().CalculatePointVector(geoPoint, radiusMagnitude, centreDirectionToPointThree, ref this.pointThree);
            }
            // Called last so pointTwo and the outline match the final radius and angle. In
            // MidPoint and TwoPoint modes this rebuilds pointTwo from the signed radius.
            this.CalculateMe();
        }

        /// <summary>
        /// In ThreePoint mode with no pointThree, pointTwo is placed as in the other modes.
        /// Otherwise only pointThree is normalised. The outline is rebuilt in every case.
        /// </summary>
        public void CalculateMe()
        {
            if (this._ConstructType == cadDataCircle2D.ConstructionType.ThreePoint)
            {
                if (this.pointThree == null)
                {
                    this.calculateMeOverTwoPoints();
                }
                else
                {
                    this.calculatePolygonOverThreePoints();
                }
            }
            else
            {
                this.calculateMeOverTwoPoints();
            }
            this.calculatePolygon();
        }

        /// <summary>
        /// Always assigns a new pointTwo instance, so any reference held to the old one is no
        /// longer updated. The ThreePoint fallback places pointTwo at one radius, like MidPoint,
        /// not two.
        /// </summary>
        private void calculateMeOverTwoPoints()
        {
            if (this._ConstructType == cadDataCircle2D.ConstructionType.MidPoint)
            {
                this.pointTwo = new GeoPoint();
                GeoTool.Get().CalculatePointVector(this.startPoint, this.radius, this.angle, ref this.pointTwo);
                return;
            }
            if (this._ConstructType == cadDataCircle2D.ConstructionType.TwoPoint)
            {
                this.pointTwo = new GeoPoint();
                GeoTool.Get().CalculatePointVector(this.startPoint, this.radius * 2.0, this.angle, ref this.pointTwo);
                return;
            }
            this.pointTwo = new GeoPoint();
            GeoTool.Get().CalculatePointVector(this.startPoint, this.radius, this.angle, ref this.pointTwo);
        }

        /// <summary>
        /// Only normalises pointThree: a missing one, or one equal to startPoint, becomes a copy of
        /// pointTwo. Nothing happens while pointTwo is null.
        /// </summary>
        private void calculatePolygonOverThreePoints()
        {
            if (this.pointTwo == null)
            {
                return;
            }
            if (this.pointThree != null)
            {
                if (this.pointThree.X == this.startPoint.X && this.pointThree.Y == this.startPoint.Y)
                {
                    this.pointThree = new GeoPoint(this.pointTwo.X, this.pointTwo.Y);
                    return;
                }
            }
            else
            {
                this.pointThree = new GeoPoint(this.pointTwo.X, this.pointTwo.Y);
            }
        }

        /// <summary>
        /// The line is cleared first so repeated calls do not pile up vertices. The two points lie
        /// at directions 0 and π from the centre, at radius distance, and then the line is closed.
        /// </summary>
        private void calculatePolygon()
        {
            GeoPoint middlePoint = this.GetMiddlePoint();
            GeoPoint firstOutlinePoint = new GeoPoint();
            GeoPoint oppositeOutlinePoint = new GeoPoint();
            GeoTool.Get().CalculatePointVector(middlePoint, this.radius, 0.0, ref firstOutlinePoint);
            GeoTool.Get().CalculatePointVector(middlePoint, this.radius, Math.PI, ref oppositeOutlinePoint);
            this.mainPolygon.InternalLine.Clear();
            this.mainPolygon.InternalLine.AddPoint(firstOutlinePoint.X, firstOutlinePoint.Y, firstOutlinePoint.Z, this.radius);
            this.mainPolygon.InternalLine.AddPoint(oppositeOutlinePoint.X, oppositeOutlinePoint.Y, oppositeOutlinePoint.Z, this.radius);
            this.mainPolygon.InternalLine.Close();
        }

        /// <summary>
        /// Applies the cursor to the circle itself, not to a copy. After drawing modes are set on
        /// the dragging list, the fixed-value rules move the points and the circle is recalculated.
        /// While a ThreePoint circle has no third point, only the segment from startPoint to
        /// pointTwo is drawn. Otherwise a full circle is drawn around the centre.
        /// </summary>
        public void CallDraggingPolygon(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddColorDef(Color.Magenta, Color.LightGray);
            dragging.DGL.AddLineWidth(0.001);
            this.CheckFixedValues(dragging.World);
            this.CalculateMe();
            if (this.pointThree == null && this.constructType == cadDataCircle2D.ConstructionType.ThreePoint)
            {
                CommonDataNamedLine commonDataNamedLine = new CommonDataNamedLine();
                commonDataNamedLine.AddPoint(this.startPoint.X, this.startPoint.Y, this.startPoint.Z, this.radius);
                commonDataNamedLine.AddPoint(this.pointTwo.X, this.pointTwo.Y, this.pointTwo.Z, this.radius);
                commonDataNamedLine.drawObject(dragging.DGL);
            }
            else
            {
                GeoPoint middlePoint = this.GetMiddlePoint();
                dragging.DGL.AddCircle2D(middlePoint.X, middlePoint.Y, this.radius);
            }
        }

        /// <summary>
        /// When startPoint is not fixed, it jumps to the cursor first, so the direction and
        /// distance measured next start at the cursor itself and the distance is 0.
        /// </summary>
        private void CheckFixedValues(GeoPoint draggingPoint)
        {
            if (!this.fixStartPoint)
            {
                this.startPoint = new GeoPoint(draggingPoint.X, draggingPoint.Y);
            }
            double cursorDirection = GeoTool.Get().PointDirection(this.startPoint, draggingPoint);
            double cursorDistance = GeoTool.Get().PointDistance(this.startPoint, draggingPoint);
            // When the radius is not locked, the cursor sets both angle and radius. In TwoPoint
            // mode the radius is half the cursor distance, so a cursor 6 units away gives 3.
            // MidPoint and ThreePoint use the full distance.
            if (!this.fixRadius)
            {
                this.angle = cursorDirection;
                if (this.constructType == cadDataCircle2D.ConstructionType.MidPoint)
                {
                    this.radius = cursorDistance;
                }
                else if (this.constructType == cadDataCircle2D.ConstructionType.TwoPoint)
                {
                    this.radius = cursorDistance / 2.0;
                }
                else
                {
                    this.radius = cursorDistance;
                }
            }
            // With the radius locked in ThreePoint mode, the cursor becomes pointThree unless that
            // point is fixed, and the radius is taken from the circle through startPoint, pointTwo
            // and the cursor. This path needs pointTwo to be set.
            if (this.constructType == cadDataCircle2D.ConstructionType.ThreePoint && this.fixRadius && !this.fixPointThree)
            {
                GeoArc geoArc = new GeoArc();
                geoArc.Create(this.startPoint, this.pointTwo, draggingPoint, false);
                this.pointThree = new GeoPoint(draggingPoint.X, draggingPoint.Y);
                this.radius = geoArc.RADIUS;
            }
        }

        /// <summary>
        /// Returns a new vertex holding only the X and Y of the centre from GetMiddlePoint.
        /// </summary>
        public garvotor_interface_CADLAYER_Vertex3D IF_GetCenterVertex()
        {
            GeoPoint middlePoint = this.GetMiddlePoint();
            cadDataVertex2D cadDataVertex2D = new cadDataVertex2D();
            cadDataVertex2D.CoordX = middlePoint.X;
            cadDataVertex2D.CoordY = middlePoint.Y;
            return cadDataVertex2D;
        }

        /// <summary>
        /// Returns the stored value, including its sign.
        /// </summary>
        public double IF_GetRadius()
        {
            return this.radius;
        }

        /// <summary>
        /// Stored by its integer value in serialized data, so the member order is part of the file
        /// format.
        /// </summary>
        public enum ConstructionType
        {
            MidPoint,
            TwoPoint,
            ThreePoint
        }
    }
}
