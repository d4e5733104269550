/*
 * Models a radius measurement with three points and draws it as one line plus a labelled value.
 * The length comes from StartPoint to RadiusPoint. EndPoint only sets the line's direction and,
 * together with StartPoint, where the text goes. The points are transformed, serialized and
 * gripped in the same order, with indices 0 to 2.
 */
using System;
using lorlaZa;
using solsaBex;
using GeometrieManager;

namespace torvaRel
{
    public class MeasureRadius : MeasureBaseClass, garvotor_interface_drawable, garvotor_interface_grip
    {
        public MeasureVertexBase StartPoint = new MeasureVertexBase();
        public MeasureVertexBase EndPoint = new MeasureVertexBase();
        public MeasureVertexBase RadiusPoint = new MeasureVertexBase();
        public MeasureRadius()
        {
        }
        public override void Transform(galnono.transformationDefinitionBase transformation)
        {
            StartPoint.Transform(transformation);
            EndPoint.Transform(transformation);
            RadiusPoint.Transform(transformation);
            base.Transform(transformation);
        }
        public override string ToString()
        {
            return "Radius " + RuntimeDisplayValue;
        }
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // The stored layout is StartPoint, EndPoint, RadiusPoint, then the base data, and
            // existing data depends on that order.
            cb.HandleVersion(1);

            var t = cb.AddObject(StartPoint);
            var m = cb.AddObject(EndPoint);
            var x = cb.AddObject(RadiusPoint);
            base.DefineSerializationData(cb);
        }
        override public bool drawMeasureObject(localDisplayList GL)
        {
            this.StartDrawing(GL);
            GL.AddAdaptiveModesOff();
            displayObjectGroup grp = GL.StartGroup(this);
            // For example, start (0,0), radius point (3,4) and end point (10,0) give a radius of 5
            // and a line from (0,0) toward (10,0), ending at the point computed at distance 5.
            double radius = GeoTool.Get().PointDistance(StartPoint, RadiusPoint);
            this.drawText(radius, StartPoint, EndPoint, 7, "Radius ", "", false);
            GeoPoint d1 = new GeoPoint();
            GeoTool.Get().CalculatePointVector(StartPoint, Math.Abs(radius), GeoTool.Get().PointDirection(StartPoint, EndPoint), ref d1);
            this.drawLine(StartPoint, d1, false, true, true);
            // End marks are drawn only for the SolidLimit and DashLimit styles.
            if (CurrentStyle.Bemassungsart == global::ObreDex.MeasureStyle.SolidLimit || CurrentStyle.Bemassungsart == global::ObreDex.MeasureStyle.DashLimit)
            {
                this.drawEndLine(StartPoint, d1, false, true);
            }

            GL.StopGroup();
            return (true);
        }
        /// <summary>
        /// Index 0 is StartPoint, 1 is EndPoint and 2 is RadiusPoint, both for offering grips and
        /// for applying changes; unknown indices are ignored. Closing the grip function redraws the
        /// parent group's buffer.
        /// </summary>
        public void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                grip.AddGripPoint(this.StartPoint, 0);
                grip.AddGripPoint(this.EndPoint, 1);
                grip.AddGripPoint(this.RadiusPoint, 2);
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (var gp in grip.ChangedGrippoints)
                {
                    if (gp.index == 0)
                        this.StartPoint.SetCoord(gp);
                    else if (gp.index == 1)
                        this.EndPoint.SetCoord(gp);
                    else if (gp.index == 2)
                        this.RadiusPoint.SetCoord(gp);
                }
            }
            else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                this.ParentGroup.GetDrawDataBuffer().Redraw();
            }


        }
    }
}
