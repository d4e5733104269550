/*
 * Represents one control point pair: a position in the wrong place and the place it should move
 * to. The four coordinate properties show the pair in a property grid, while the underlying
 * GeoPoints are hidden from it. The old point is serialized before the new one. The pair draws
 * itself as an arrow from old to new plus a marker on the new point, and the SetCoordinates
 * overloads fill both points from numbers or one point from another point object.
 */
using System;
using System.Windows.Forms;
using fennoNor;
using solsaBex;
using lorlaZa;
using GeometrieManager;
using solvino.drareTra;

namespace zendaZa
{
    public class PointPairTransform : garvotor_interface_drawable, caldero.SerializationInterface
    {
        [System.ComponentModel.Browsable(false)]
        public GeoPoint PointOLD = new GeoPoint();

        [System.ComponentModel.Browsable(false)]
        public GeoPoint PointNEW = new GeoPoint();

        public PointPairTransform() { }

        /// <summary>
        /// The display names label X/Y of the wrong position (old) and of the right position (new);
        /// these properties just forward to the GeoPoints.
        /// </summary>
        [System.ComponentModel.DisplayName("X [falsche Lage]")]
        public double OldX
        {
            get { return PointOLD.X; }
            set { PointOLD.X = value; }
        }

        [System.ComponentModel.DisplayName("Y [falsche Lage]")]
        public double OldY
        {
            get { return PointOLD.Y; }
            set { PointOLD.Y = value; }
        }

        [System.ComponentModel.DisplayName("X [richtige Lage]")]
        public double NewX
        {
            get { return PointNEW.X; }
            set { PointNEW.X = value; }
        }

        [System.ComponentModel.DisplayName("Y [richtige Lage]")]
        public double NewY
        {
            get { return PointNEW.Y; }
            set { PointNEW.Y = value; }
        }

        #region SerializationInterface Members

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Old comes before new; a file written in this order is read back in the same order.
            caldero.SerializationInterface o1 = cb.AddObject(PointOLD);
            caldero.SerializationInterface o2 = cb.AddObject(PointNEW);
        }

        #endregion SerializationInterface Members

        public override string ToString()
        {
            return fennoNor.garvotorFormat.format(PointOLD.X, 3) + " / " + fennoNor.garvotorFormat.format(PointOLD.Y, 3) + " -> " +
                    fennoNor.garvotorFormat.format(PointNEW.X, 3) + " / " + fennoNor.garvotorFormat.format(PointNEW.Y, 3);
        }

        public bool drawObject(localDisplayList GL)
        {
            // The non-short-circuit & evaluates every comparison, and an arrow needs all four
            // coordinates strictly above zero, so old (0, 5) with new (3, 4) draws only the point
            // marker for the new position.
            if (PointOLD.X > 0 & PointOLD.Y > 0 & PointNEW.X > 0 & PointNEW.Y > 0)
            {
                //Linien vorstellen
                GL.AddLineWidth(1);
                GL.AddAdaptiveModes(true, false);
                // Sets the line style before the arrow is added so the arrow uses it.
                linieVorstellen(GL);

                GL.AddArrow2D(PointOLD, PointNEW, 0.001, 0.1);
            }

            if (PointNEW.X > 0 & PointNEW.Y > 0)
            {
                GL.AddPoint3D(PointNEW, 3);
            }
            return true;
        }

        private void linieVorstellen(localDisplayList GL)
        {
            try
            {
                // Takes the most recent colour definition in the display list so the line matches
                // it; if there is none, the cast gives null, reading BorderColor throws, and the
                // empty catch leaves the style unchanged.
                var toRetFarb = GL.listOfObjects.FindLast(x => x.GetType().Equals(typeof(displayListColorDef))) as displayListColorDef;
                GL.AddLineStyle(new ObreDex.GARVOTORStyleLine() { Linienende = System.Drawing.Drawing2D.LineCap.Triangle, Linienfarbe = toRetFarb.BorderColor });
            }
            catch
            {
            }
        }

        public void SetCoordinates(double oldX, double oldY, double newX, double newY)
        {
            PointOLD.setCoord(oldX, oldY);
            PointNEW.setCoord(newX, newY);
        }

        public bool SetCoordinates(bool isOld, InterfacePointBase point)
        {
            // A null point leaves both points as they were and returns false.
            if (point == null)
                return false;

            if (isOld)
                PointOLD.SetCoord2D(point);
            else
                PointNEW.SetCoord2D(point);

            return true;
        }
    }
}
