/*
 * Models an angle measurement given by a center, a start and an end point. It draws two leg lines,
 * an arc whose radius is the distance from center to start, and a label with the swept angle in
 * whole degrees. Direction decides which way the arc runs. The label text is stored in
 * RuntimeDisplayValue, which ToString reuses. The three points are transformed, serialized and
 * gripped in the same order, with indices 0 to 2.
 */
using System;
using lorlaZa;
using solsaBex;
using GeometrieManager;

namespace torvaRel
{
    public class MeasureAngle : MeasureBaseClass, garvotor_interface_drawable, garvotor_interface_grip
    {
        public enum DirectionTypeDef
        {
            Undefined, 
            Clockwise,
            CounterClockwise
        }

        public MeasureVertexBase CenterPoint = new MeasureVertexBase();
        public MeasureVertexBase StartPoint = new MeasureVertexBase();
        public MeasureVertexBase EndPoint = new MeasureVertexBase();
        /// <summary>
        /// Undefined keeps a positive radius and never takes the two-arc path.
        /// </summary>
        public DirectionTypeDef Direction = DirectionTypeDef.Clockwise;


        public MeasureAngle()
        {
        }
        public override void Transform(galnono.transformationDefinitionBase transformation)
        {
            CenterPoint.Transform(transformation);
            StartPoint.Transform(transformation);
            EndPoint.Transform(transformation);
            base.Transform(transformation);
        }
        public override string ToString()
        {
            // RuntimeDisplayValue is set only while drawing, so this shows the value from the last
            // draw.
            return "Winkel " + RuntimeDisplayValue;
        }
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // The stored layout is the three points, then Direction as an integer, then the base
            // data.
            cb.HandleVersion(1);

            var a = cb.AddObject(CenterPoint);
            var b = cb.AddObject(StartPoint);
            var c = cb.AddObject(EndPoint);
            Direction = (DirectionTypeDef)cb.AddEnum((int)Direction);

            base.DefineSerializationData(cb);
        }

        override public bool drawMeasureObject(localDisplayList GL)
        {
            this.StartDrawing(GL);
            GL.AddAdaptiveModesOff();
            displayObjectGroup grp = GL.StartGroup(this);
            this.drawLine(CenterPoint, StartPoint, false, true, false);
            if (CurrentStyle.Bemassungsart == global::ObreDex.MeasureStyle.SolidLimit || 
                CurrentStyle.Bemassungsart == global::ObreDex.MeasureStyle.DashLimit)
            {
                this.drawEndLine(CenterPoint, StartPoint, false, true);
            }

            // Only StartPoint sets the radius; EndPoint supplies just a direction.
            var radius = GeoTool.Get().PointDistance(CenterPoint, StartPoint); // Radius of the arc
            var flipFlag = false;
            // Clockwise takes the split path when EndPoint lies right of the line from center to
            // start. Counter-clockwise negates the radius passed to drawArc and splits when
            // EndPoint lies left.
            switch (Direction)
            {
                case DirectionTypeDef.Clockwise:
                    {
                        if (GeoTool.Get().GetPointSide(CenterPoint, StartPoint, EndPoint) == GeoTool.SideDef.SideRight)
                            flipFlag = true;
                        break;
                    }
                case DirectionTypeDef.CounterClockwise:
                    {
                        radius *= -1;
                        if (GeoTool.Get().GetPointSide(CenterPoint, StartPoint, EndPoint) == GeoTool.SideDef.SideLeft)
                            flipFlag = true;
                        break;
                    }
            }

            GeoPoint start_point = new GeoPoint();
            // start_point is where the second leg meets the arc, at the radius along the direction
            // to EndPoint. end_point lies opposite StartPoint across the center.
            var b1 =  GeoTool.Get().CalculatePointVector(CenterPoint, Math.Abs(radius), GeoTool.Get().PointDirection(CenterPoint, EndPoint), ref start_point);
            GeoPoint end_point = new GeoPoint();
            var b2 = GeoTool.Get().CalculatePointVector(CenterPoint, Math.Abs(radius), GeoTool.Get().PointDirection(CenterPoint, StartPoint) + Math.PI, ref end_point);

            double arcAngle = 0;
            if (flipFlag)
            {
                // The sweep is split at the point opposite StartPoint and the two arc angles are
                // added, so sweeps past 180 degrees are drawn and measured: 180° plus 90° gives a
                // label of 270°.
                var a1 = this.drawArc(StartPoint, end_point, radius, true);
                arcAngle = a1.GetArcAngle();

                var a2 = this.drawArc(end_point, start_point, radius, true);
                arcAngle += a2.GetArcAngle(); // angle of arc start_end
                a1.GetSehneUndStich(out var a, out var b);

                GeoPoint t1 = new GeoPoint(), t2 = new GeoPoint();
                // The label runs parallel to the first arc's chord and is shifted perpendicular to
                // it by the second out value of GetSehneUndStich.
                var dirVec = GeoTool.Get().PointDirection(a1.SP, a1.EP)+(Math.PI/2);
                var b3 = GeoTool.Get().CalculatePointVector(a1.SP, b, dirVec, ref t1);
                var b4 = GeoTool.Get().CalculatePointVector(a1.EP, b, dirVec, ref t2);

                // Converts radians to whole degrees with F0 rounding: 1.5708 gives "90°".
                RuntimeDisplayValue = string.Format("{0:F0}°", arcAngle * 180 / Math.PI);
                GL.AddTextOnLine2D(RuntimeDisplayValue, t1, t2, 
                    this.CurrentStyle.Textgroesse,  2, true);

            }
            else
            {
                var a3 = this.drawArc(StartPoint, start_point, radius, true);
                arcAngle = a3.GetArcAngle();
                // Here the label is shifted by the second out value from each chord end, in the
                // direction from the arc center to the chord midpoint.
                a3.GetSehneUndStich(out var c, out var d);

                GeoPoint t3 = new GeoPoint(), t4 = new GeoPoint();
                GeoPoint mid_p = new GeoPoint();
                var b5 = GeoTool.Get().CalculateMidPoint(a3.SP, a3.EP, ref mid_p);
                var midVec = GeoTool.Get().PointDirection(a3.CP, mid_p);
                var b6 = GeoTool.Get().CalculatePointVector(a3.SP, d, midVec, ref t3);
                var b7 = GeoTool.Get().CalculatePointVector(a3.EP, d, midVec, ref t4);

                RuntimeDisplayValue = string.Format("{0:F0}°", arcAngle * 180 / Math.PI);
                GL.AddTextOnLine2D(RuntimeDisplayValue, t3, t4,
                    this.CurrentStyle.Textgroesse,  2, true);

            }
            // The second leg ends on the arc, not at EndPoint, so both legs have the same length.
            this.drawLine(CenterPoint, start_point, false, true, false);
            if (CurrentStyle.Bemassungsart == global::ObreDex.MeasureStyle.SolidLimit ||
           CurrentStyle.Bemassungsart == global::ObreDex.MeasureStyle.DashLimit)
            {
                this.drawEndLine(CenterPoint, start_point, false, true);
            }

            GL.StopGroup();
            return (true);
        }
        /// <summary>
        /// Grip indices map center to 0, start to 1 and end to 2, both when grips are offered and
        /// when changes are applied; other indices are ignored. Closing the grip function redraws
        /// the parent group's buffer.
        /// </summary>
        public void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                grip.AddGripPoint(this.CenterPoint, 0);
                grip.AddGripPoint(this.StartPoint, 1);
                grip.AddGripPoint(this.EndPoint, 2);
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (var gp in grip.ChangedGrippoints)
                {
                    if (gp.index == 0)
                        this.CenterPoint.SetCoord(gp);
                    else if (gp.index == 1)
                        this.StartPoint.SetCoord(gp);
                    else if (gp.index == 2)
                        this.EndPoint.SetCoord(gp);
                }
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                this.ParentGroup.GetDrawDataBuffer().Redraw();
            }


        }
    }
}
