/*
 * Draws an axis cross for a 3D coordinate system. The constructor fixes the model points of the
 * centre and the three axis tips, and resetCoord copies them into the public T points. transForm
 * then maps those copies through a coordinate system, and drawObject draws the axes and labels
 * from them. transForm works on the copies as they stand, so resetCoord must run before each
 * transForm to keep transformations from stacking.
 */
using System;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using galnono;
using fenreNo;
using static galnono.CoordinateSystemTool;

namespace zendaZa
{
    public class coordSymbol : garvotor_interface_drawable
    {
        #region privateVariables

        private GeoPoint3D center = new GeoPoint3D();
        private GeoPoint3D xP = new GeoPoint3D();
        private GeoPoint3D yP = new GeoPoint3D();
        private GeoPoint3D zP = new GeoPoint3D();

        #endregion

        #region constructors
        public coordSymbol(GeoPoint3D centerModel)
        {
            // ArrowLength already holds 0.5 here, because field initializers run before the
            // constructor body; changing it later does not move the tips. A centre of (1, 2, 0)
            // puts the X tip at (1.5, 2, 0).
            center.set3D(centerModel);
            xP.set3D(centerModel);
            xP.X = xP.X + ArrowLength;
            yP.set3D(centerModel);
            yP.Y = yP.Y + ArrowLength;
            zP.set3D(centerModel);
            zP.Z = zP.Z + ArrowLength;
            resetCoord();
        }
        #endregion

        #region transformed public variable used for drawing

        public GeoPoint3D centerT = new GeoPoint3D();
        public GeoPoint3D xPT = new GeoPoint3D();
        public GeoPoint3D yPT = new GeoPoint3D();
        public GeoPoint3D zPT = new GeoPoint3D();

        #endregion

        #region public values
        public Double ArrowLength = 0.5;

        #endregion
        public void resetCoord() 
        {
            centerT.set3D(center);
            xPT.set3D(xP);
            yPT.set3D(yP);
            zPT.set3D(zP);
        }

        public void transForm(CoordinateSystem3D coordSys)
        {
            coordSys.TransformIn(centerT);
            coordSys.TransformIn(xPT);
            coordSys.TransformIn(yPT);
            coordSys.TransformIn(zPT);
        }
			
        public bool drawObject(localDisplayList graphiclist)
        {

			graphiclist.AddColorDef(System.Drawing.Color.Green);

            // The X axis is drawn green, Y blue and Z red, each as a 2D line between the
            // transformed points.
            graphiclist.AddLine2D(centerT, xPT,0.05);
            graphiclist.AddColorDef(System.Drawing.Color.Blue);

            graphiclist.AddLine2D(centerT, yPT, 0.05);
			graphiclist.AddColorDef(System.Drawing.Color.Red);

            graphiclist.AddLine2D(centerT, zPT, 0.05);

            #region displayText
			graphiclist.AddColorDef(System.Drawing.Color.Black);
            graphiclist.AddAdaptiveModesOn();
            graphiclist.AddText2D("X", xPT.X, xPT.Y, 0.3);
            graphiclist.AddText2D("Y", yPT.X, yPT.Y, 0.3);
            // The Z label is lifted 0.3 in Y so that it sits above the tip rather than on it.
            graphiclist.AddText2D("Z", zPT.X, zPT.Y+0.3, 0.3);
            graphiclist.AddAdaptiveModesOff();
            #endregion

            return true;

        }
    }
}
