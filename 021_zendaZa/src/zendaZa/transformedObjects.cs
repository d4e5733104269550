/*
 * Provides display objects for a transformed 3D view. transfPolyLine holds transformedPoint3D
 * copies of original points and splits itself into line segments or a single area. Each part
 * computes a significant Z, which is reported to TC_sightDepth, and parts beyond the sight depth
 * are dropped. transfDrawObj sorts by descending significant Z. transfDrawArea shades its color by
 * the face normal and uses a back-side color when the face is wound clockwise in plan.
 */
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using galnono;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace zendaZa
{
    public class transfPolyLine : garvotor_interface_drawable
    {
        public object originalObject;
        public bool isClosed = false;
        public transfLineType myType;
        public List<transformedPoint3D> VertexList = new List<transformedPoint3D>();
        public Color myColor = Color.LightBlue;
        public transfPolyLine(object originLine, Color lineColor)
        {
            myColor = lineColor;
            originalObject = originLine;
        }
        /// <summary>
        /// An open line with n vertices gives n−1 line objects (4 vertices give 3); a closed line
        /// gives one area object. findSignZ runs before the filter, so setMinMax also sees parts
        /// that are then removed.
        /// </summary>
        public List<transfDrawObj> getDisplayObjekts()
        {
            List<transfDrawObj> outList = new List<transfDrawObj>();
            if (!isClosed)
            {
                for (int j = 1; j < VertexList.Count; j++)
                {
                    transfDrawLine tdl = new transfDrawLine(this, VertexList[j - 1], VertexList[j], myColor);
                    tdl.findSignZ();
                    outList.Add(tdl);
                }
            }
            else
            {
                transfDrawArea tda = new transfDrawArea(this, myColor);
                tda.findSignZ();
                outList.Add(tda);
            }
            //remove not visible parts
            if (TC_sightDepth.SightDepth < 100.0)
            {
                // Iterates backwards so that RemoveAt does not shift entries not yet checked.
                for (int k = outList.Count - 1; k > -1; k--)
                {
                    if (!TC_sightDepth.isVisible(outList[k].significantZ))
                    {
                        outList.RemoveAt(k);
                    }
                }
            }
            return outList;
        }
        public bool drawObject(localDisplayList graphiclist)
        {
            for (int i = 1; i < VertexList.Count; i++)
            {
                graphiclist.AddLine2D(VertexList[i-1], VertexList[i], 0.001);
            }
            // A closed line also draws the closing segment back to the first point.
            if (isClosed && VertexList.Count > 0)
            {
                graphiclist.AddLine2D(VertexList.Last(),VertexList[0], 0.001);
            }
            return true;
        }

    }

     

   
   
    /// <summary>
    /// Keeps a reference to its source point and starts with a copy of its coordinates; resetCoord
    /// restores them after a transformation has moved this point. CompareTo orders by X ascending.
    /// </summary>
    public class transformedPoint3D : TriangulationPoint, garvotor_interface_drawable, IComparable<transformedPoint3D>
    {
        public TriangulationPoint originalPoint3D;
        public int SortIndex = 0;

        public transformedPoint3D(TriangulationPoint original)
        {
            originalPoint3D = original;
            resetCoord();
        }

        public void resetCoord()
        {
            X = originalPoint3D.X;
            Y = originalPoint3D.Y;
            Z = originalPoint3D.Z;
        }
        public int CompareTo(transformedPoint3D other)
        {
            double self = this.X;
            return self.CompareTo(other.X);
        }
       
        public bool drawObject(localDisplayList graphiclist)
        {
            graphiclist.AddCircle2D(this.X, this.Y,clsViewLines3D._Instance.PointSize, 0.001);
            return true;
        }
    }
    /// <summary>
    /// CompareTo is inverted so that higher significantZ sorts first: Z 5 against Z 2 gives −1, and
    /// equal Z gives 0.
    /// </summary>
    public class transfDrawObj: garvotor_interface_drawable, IComparable<transfDrawObj>
        {
        public double significantZ = 0.0;
        public transfPolyLine myParent = null;
        protected Color myColor = Color.Gray;


        public transfDrawObj()
        {
        }
        public virtual bool drawObject(localDisplayList graphiclist)
        {
            return true;
        }

        /// <summary>
        /// Uses the parent's original object, so it needs myParent to be set.
        /// </summary>
        public override string ToString()
        {
            return myParent.originalObject.ToString();
        }

        public virtual void findSignZ()
        {

        }
        public int CompareTo(transfDrawObj other)
        {
            int erg = 0;
            if (this.significantZ < other.significantZ)
            {
                erg = 1;
            }
            else if (this.significantZ > other.significantZ)
            {
                erg = -1;
            }
            return erg;
        }
    }
    public class transfDrawLine : transfDrawObj, garvotor_interface_drawable
        {
        public transformedPoint3D Sp = null;
        public transformedPoint3D Ep = null;
       
        public transfDrawLine(transfPolyLine parentLine, transformedPoint3D sp, transformedPoint3D ep, Color parentColor)
        {
            Sp = sp;
            Ep = ep;
            myColor = parentColor;
            myParent = parentLine;
 
        }
        /// <summary>
        /// Uses the lower of the two endpoint Z values: 3 and 1 give 1.
        /// </summary>
        public override void findSignZ()
        {
            if (Sp.Z < Ep.Z)
            {
                significantZ = Sp.Z;
            }
            else
            {
                significantZ = Ep.Z;
            }
            TC_sightDepth.setMinMax(significantZ);
        }

        public override bool drawObject(localDisplayList graphiclist)
        {
            graphiclist.AddBorderFillModes(true, false);
            graphiclist.AddColorDef(myColor);
            graphiclist.AddLine2D(Sp, Ep, 0.005);
            // The line itself becomes the connected object only when the original is a
            // CommonDataNamedLine; the start-point circle is always connected to Sp.
            if (myParent.originalObject is global::torvaRel.CommonDataNamedLine)
            {
                graphiclist.SetConnectedObject(this);
            }
            graphiclist.AddCircle2D(Sp.X, Sp.Y, clsViewLines3D._Instance.PointSize, 0.001);
            graphiclist.SetConnectedObject(Sp);
            return true;
        }
    }
    public class transfDrawPoint : transfDrawObj, garvotor_interface_drawable
        {
        transformedPoint3D innerPoint = null;
        public transfDrawPoint(transformedPoint3D newPoint)
        {
            innerPoint = newPoint;
        }

        public override bool drawObject(localDisplayList graphiclist)
        {
            graphiclist.AddBorderFillModes(true, false);
            graphiclist.AddColorDef(myColor);
            // significantZ is set here during drawing and is not reported to setMinMax.
            significantZ = innerPoint.Z;
            graphiclist.AddCircle2D(innerPoint.X, innerPoint.Y, clsViewLines3D._Instance.PointSize, 0.001);
            graphiclist.SetConnectedObject(innerPoint);
            return true;
        }
    }
    public class transfDrawArea : transfDrawObj, garvotor_interface_drawable
        {
        List<transformedPoint3D> VertexList = null;
        Vector3d myVector = null;
        PlaneDefinition plane = new PlaneDefinition();

        GeoObjectPolyline area = new GeoObjectPolyline();
        public transfDrawArea(transfPolyLine parentLine, Color parentColor)
        {
            myParent = parentLine;
            VertexList = myParent.VertexList;
            myColor = parentColor;
        }

        /// <summary>
        /// Rebuilds the closed plan area from the current vertex positions. significantZ is the
        /// mean vertex Z: Z values 1, 2, 3, 6 give 3.
        /// </summary>
        public override void findSignZ()
        {
            area.PL.Clear();
            foreach (transformedPoint3D p in VertexList)
            {
                area.AddPoint(p);
            }
            area.Close();
            double accu = 0;
            foreach (transformedPoint3D p in VertexList)
            {
                accu += p.Z;
            }

            significantZ = accu / VertexList.Count;
            TC_sightDepth.setMinMax(significantZ);
        }

        public override bool drawObject(localDisplayList graphiclist)
        {
            graphiclist.AddBorderFillModes(true, true);
            // Clockwise in plan is treated as the back side and takes the configured back-side
            // color.
            if (!area.IsCounterClockwise())
            {
                graphiclist.AddColorDef(getShadedColor(clsViewLines3D._Instance.ActAreaBackSiedeColor));
            }
            else
            {
                graphiclist.AddColorDef(getShadedColor(myColor));
            }
            graphiclist.AddPolyline2D(area);
            graphiclist.SetConnectedObject(myParent);
            graphiclist.AddColorDef(Color.Red);
            foreach (var item in area.PL)
            {
                graphiclist.AddCircle2D(item.X, item.Y, clsViewLines3D._Instance.PointSize *0.8);
            }

            // myVector is set only in getShadedColor, when there are more than three vertices, so
            // fewer vertices draw no normal.
            if (clsViewLines3D._Instance.drawNormals)
            {
                GeoPoint3D center = getCenter();
                if (center != null)
                {
                    if (myVector != null)
                    {
                        graphiclist.AddColorDef(Color.Magenta);
                        GeoPoint3D cnt = center.createCopy();
                        cnt.X += myVector.X;
                        cnt.Y += myVector.Y;
                        cnt.Z += myVector.Z;
                        graphiclist.AddLine2D(center, cnt, 0.1);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Projects vertex 1 onto the line from vertex 0 to vertex 2 in plan, then takes Z by the
        /// distance ratio along that line. Example: Z 0 and 4 with the projection at a quarter of
        /// the length give Z 1. Fewer than three vertices give null.
        /// </summary>
        GeoPoint3D getCenter()
        {
            if (VertexList.Count < 3) { return null; }
            GeoPoint3D center = new GeoPoint3D();
            GeoPoint outPoint = new GeoPoint();
            double p = 0;
            GeometrieManager.GeoTool.MeetPointDef ok = GeometrieManager.GeoTool.Get().CheckPointOnLineDistance(VertexList[0], VertexList[2], VertexList[1], ref outPoint, out p);
            center.X = outPoint.X;
            center.Y = outPoint.Y;
            double basisLength = GeometrieManager.GeoTool.Get().PointDistance(VertexList[0], VertexList[2]);
            double insertLebgth = GeometrieManager.GeoTool.Get().PointDistance(VertexList[0], center);
            center.Z = VertexList[0].Z + (VertexList[2].Z - VertexList[0].Z) *
                insertLebgth / basisLength;
            return center;
        }

        /// <summary>
        /// ratio = (angle between normal and Z axis / π + 0.3) / 2: a normal along Z gives 0.15, a
        /// vertical face 0.35, a downward normal 0.65. With three or fewer vertices, or when the
        /// plane throws, ratio stays 1.0.
        /// </summary>
        Color getShadedColor(Color basicColor)
        {
            double ratio = 1.0;

            if (VertexList.Count > 3)
            {
                try
                {
                    plane.Define3D(VertexList[0], VertexList[1], VertexList[2]);
                    myVector = plane.GetInternalPlane().NormalVector;
                    Vector3d z = new Vector3d(0.0, 0.0, 1.0);
                    ratio = ((System.Math.Abs(System.Math.Abs(Vector3d.Angle(myVector, z)) / System.Math.PI) + 0.3) / 2.0);
                }
                catch
                { }
            }
            return HSLColor.Darken(basicColor, ratio);
        }
    }
}
