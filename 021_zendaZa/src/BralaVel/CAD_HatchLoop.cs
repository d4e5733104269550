/*
 * Builds one boundary of a hatch as an ordered list of line and arc segments, and passes geometry
 * and drawing on to those segments. Callers append segments through AddLine and AddArc, which
 * create CAD_Line and CAD_Arc objects; the 2D overloads set both Z values to 0. Extents,
 * transforms and projection visit every segment, and the inside test succeeds if any segment is
 * inside. Drawing can widen the lines for highlighting and then draws each segment.
 */
using System;
using System.Collections;
using GeometrieManager;
using lorlaZa;
using caldero;
using galnono;

namespace BralaVel
{
    [Serializable]
    public class CAD_HatchLoop : CAD_Curve, SerializationInterface, garvotor_interface_drawable
    {
        public ArrayList CurveList = new ArrayList();

        public CAD_HatchLoop()
        {

        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddArrayList(CurveList);
            base.DefineSerializationData(cb);
        }
        public override string ToString()
        {
            return "Hatch Objekt";
        }

        /// <summary>
        /// 2D overload; it forwards with both Z coordinates set to 0.
        /// </summary>
        public void AddLine(double xpa, double ypa, double xpe, double ype)
        {
            AddLine(xpa,ypa,0,xpe,ype,0);
        }

        public void AddLine(double xpa, double ypa, double zpa, double xpe, double ype, double zpe)
        {
            CAD_Line newLine = new CAD_Line();
            newLine.StartVertex.X = xpa;
            newLine.StartVertex.Y = ypa;
            newLine.StartVertex.Z = zpa;
            newLine.EndVertex.X = xpe;
            newLine.EndVertex.Y = ype;
            newLine.EndVertex.Z = zpe;
            int i = CurveList.Add(newLine);
        }

        public void AddArc(double xpa, double ypa, double xpe, double ype, double radius)
        {
            AddArc(xpa, ypa, 0, xpe, ype, 0, radius);
        }

        /// <summary>
        /// GeoArc.Create derives the arc's start, end and centre points from the two given points
        /// and the radius, and those computed points, not the raw arguments, become the X and Y of
        /// the vertices; Z comes from zpa and zpe, the centre Z is always 0, and the radius is
        /// stored as given.
        /// </summary>
        public void AddArc(double xpa, double ypa, double zpa, double xpe, double ype, double zpe,  double radius)
        {
            GeoArc arc = new GeoArc();
            arc.Create(xpa, ypa, xpe, ype, radius);
            CAD_Arc newArc = new CAD_Arc();
            newArc.StartVertex.X = arc.SP.X;
            newArc.StartVertex.Y = arc.SP.Y;
            newArc.StartVertex.Z = zpa;
            newArc.EndVertex.X = arc.EP.X;
            newArc.EndVertex.Y = arc.EP.Y;
            newArc.EndVertex.Z = zpe;
            newArc.CenterVertex.X = arc.CP.X;
            newArc.CenterVertex.Y = arc.CP.Y;
            newArc.CenterVertex.Z = 0;
            newArc.Radius = radius;
            int i = CurveList.Add(newArc);
        }

        public override bool GetExtents(GeoExtents ext)
        {
            foreach (CAD_Data_Base db in CurveList)
            {
                bool btmp = db.GetExtents(ext);
            }
            return true;
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            foreach (CAD_Data_Base db in CurveList)
            {
                db.Transform(transform);
            }
        }

        public override void TransformProject(transformationDefinitionBase transform)
        {
            foreach (CAD_Data_Base db in CurveList)
            {
                db.TransformProject(transform);
            }
        }

        public override InsideTypeDef CheckInside(GeoToolInside tool)
        {
            InsideTypeDef ret = InsideTypeDef.IsOutside;
            foreach (CAD_Data_Base db in CurveList)
            {
                if (db.CheckInside(tool) == InsideTypeDef.IsInside)
                {
                    ret = InsideTypeDef.IsInside;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// While highlighting, adaptive modes are turned on and line width 5 is set; adaptive modes
        /// are turned off after drawing in every case, whether highlighting turned them on or not.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            if (GL.PerformingHighlight == true)
            {
                GL.AddAdaptiveModesOn();
                GL.AddLineWidth(5);
            }
            // Each entry is cast to CAD_Curve, and null entries are skipped rather than drawn.
            foreach (CAD_Curve db in CurveList)
            {
                if (db != null)
                {
                    db.drawObject(GL);
                }
            }
            GL.AddAdaptiveModesOff();
            return true;
        }

    }
}
