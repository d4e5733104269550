/*
 * Models a truncated pyramid from two closed polylines: an inner outline at the bottom and a
 * border outline derived from it by a parallel offset. calculateByUserVal builds a rectangular
 * inner outline and calculateByPoly reuses an existing one, and both derive the border through
 * setBorder. setInnerLine and setZ then adjust the heights. draw2D renders both outlines with
 * connecting lines, either as pass points or with edge-length and angle labels, and serialization
 * stores the clone number, parent name and both outlines before the base data.
 */
using GeometrieManager;
using solsaBex;
using callator;
using solvino;
using lorlaZa;
using caldero;
using fennoNor;
using galnono;
using zalroRia;
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using valtenia.VectorGeometry;
using System.Windows.Forms;

namespace zendaZa
{
    public class Brep_TruncatedPyramid : Brep_Cube, SerializationInterface
    {
        public int cloneNumber;
        private GeoObjectPolyline3D innerLine = new GeoObjectPolyline3D();
        private GeoObjectPolyline3D borderLine = new GeoObjectPolyline3D();
        public string parentName = "";

        public Brep_TruncatedPyramid():base()
        { }

        public GeoObjectPolyline3D InnerLine
        {
            get { return innerLine; }
            set { innerLine = value; }
        }
        public GeoObjectPolyline3D BorderLine
        {
            get { return borderLine; }
            set { borderLine = value; }
        }

        #region GARVOTOR_AutomationClassSuite.SerializationInterface Members

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddInt(ref this.cloneNumber);
            cb.AddString(ref this.parentName);
            SerializationInterface pp = cb.AddObject(innerLine);
             pp = cb.AddObject(borderLine);
            base.DefineSerializationData(cb);
        }

        #endregion

        /// <summary>
        /// Joins the parent name and clone number with an underscore; for example, parentName "P"
        /// and cloneNumber 3 give "P_3".
        /// </summary>
        public override string ToString()
        {
            return this.parentName + "_" + this.cloneNumber.ToString();
        }

        public void calculateByUserVal(double offSet,double length, double width, double height)
        {
            // . +-----------------------+
            // . |                       |
            // . |                       |
            // . |                       |
            // . |         length        |
            // 3 |                       |
            //   |                       |
            //   |                       |          
            //   2--------width-----------                               
            //    0                      1       

            borderLine.PL.Clear();
            innerLine.PL.Clear();

            // Inner rectangle corners are (0,0), (length,0), (length,width) and (0,width), all at
            // -height, so height 1.2 puts them at z = -1.2.
            GeoPoint3D a = innerLine.AddPoint(0, 0, height * -1);
            GeoPoint3D b = innerLine.AddPoint( length, 0, height * -1);
            GeoPoint3D c = innerLine.AddPoint( length,  width, height * -1);
            GeoPoint3D d = innerLine.AddPoint( 0,  width, height * -1);
            innerLine.Close();
            this.setBorder(offSet);
        }

        /// <summary>
        /// Replaces borderLine with a parallel of innerLine at -offSet and flattens it to z = 0, so
        /// the previous border object and its points are dropped.
        /// </summary>
        private void setBorder(double offSet)
        {
            borderLine = innerLine.CreateParallel(offSet * -1, true);
            foreach (GeoPoint3D gp in borderLine.PL)
            {
                gp.Z = 0;
            }
        }

        public void setInnerLine(double height)
        {
            foreach (GeoPoint3D gp in innerLine.PL)
            {
                gp.Z = height * -1;
            }
        }

        /// <summary>
        /// Puts the border at upperZ and the inner outline height below it; for example, upperZ 0.5
        /// and height 2 put the inner outline at -1.5.
        /// </summary>
        public void setZ(double height, double upperZ)
        {
            foreach(GeoPoint3D gp in borderLine.PL)
            {
                gp.Z = upperZ;
            }
            double lowerZ = upperZ - height;
            foreach (GeoPoint3D gp in innerLine.PL)
            {
                gp.Z = lowerZ;
            }
        }

        public void calculateByPoly(double offSet)
        {
            int n = 0;
            // Scales the offset by the sign of CalculateArea2D (-1, 0 or 1), so the side of the
            // parallel follows that sign. A zero area gives an offset of zero.
            n = Math.Sign(innerLine.CalculateArea2D());
            this.setBorder(offSet * n);
        }


        public void draw2D(localDisplayList GL,bool setPassPoints,double size,double vouteAngleDeg)
        {
            GL.AddBorderFillModes(true, false);
            GeoObjectPolyline PL1 = innerLine.Create2DPolyline();
            GeoObjectPolyline PL2 = borderLine.Create2DPolyline();
            // Point i of one outline is joined to point i of the other, so the counts must match
            // or nothing more is drawn.
            if (PL2.PL.Count != PL1.PL.Count) return;
            // With fewer than three points there is no polygon, so an error message is shown and
            // drawing stops.
            if (PL1.PL.Count < 3)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Stützen-Fuß muss durch Polygon beschrieben werden!", "Fehler", null);
                return;
            }
            if (PL1 != null)
            {
                if (PL1.PL.Count > 2) GL.AddPolyline2D(PL1, 0.01);
            }

            GL.AddPolyline2D(PL2, 0.01);
            // Runs up to Count-2, so the last point gets no connector, marker or label. In
            // pass-point mode each inner point becomes a marker with a connected point at z = 0.
            // Otherwise only i = 1 and 2 label the first two edges of both outlines with their
            // lengths.
            for (int i = 0; i < PL1.PL.Count-1; i++)
            {
                if (setPassPoints)
                {
                    GL.AddPoint2D(PL1.PL[i].X, PL1.PL[i].Y, 0.2);
                    GeoPoint3D gp = new GeoPoint3D(PL1.PL[i].X, PL1.PL[i].Y, 0);
                    GL.SetConnectedObject(gp);
                } else if (i > 0 && i < 3)
                {
                    setText(GL, PL1.PL[i - 1], PL1.PL[i], size, 2);
                    setText(GL, PL2.PL[i - 1], PL2.PL[i], size, 8);
                }
                GL.AddLine2D(PL1.PL[i], PL2.PL[i], 0.01);
            }
            int li = PL1.PL.Count - 1;

            // The angle value, formatted with precision 3, is written along the border's last
            // segment, from point li-1 to point li.
            if (!setPassPoints)
            {
                GL.AddTextOnLine2D("\u03b2 = " + garvotorFormat.format(vouteAngleDeg, 3) + "\u00b0",
                    PL2.PL[li - 1], PL2.PL[li], size, 8, true, true, true, true);
            }

        }

        /// <summary>
        /// Labels segment p1–p2 with its length. MatrixP is passed on as the placement argument: 2
        /// for inner edges and 8 for border edges in draw2D.
        /// </summary>
        public static void setText(localDisplayList GL, GeoPoint p1, GeoPoint p2, double size,int MatrixP)
        {
            double t1 = GeoTool.Get().PointDistance(p1, p2);
            GL.AddTextOnLine2D(garvotorFormat.format(t1,3), p1, p2, size, MatrixP , true, true, true, true);
        }
    }
}
