/*
 * Holds a 3D coordinate for the point interface and draws it as a tiny selectable 2D point at X
 * and Y, with Z ignored in the drawing.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using System.ComponentModel;
using System.Drawing;

namespace renriRel
{
    public class GARVOTOR_Point : InterfacePointBase, garvotor_interface_drawable
    {
        double x = 0;
        double y = 0;
        double z = 0;

        public GARVOTOR_Point(double thisX, double thisY, double thisZ)
        {
            x = thisX;
            y = thisY;
            z = thisZ;
        }

        /// <summary>
        /// The coordinates are hidden from property grids and marked read-only there, though code
        /// can still set them.
        /// </summary>
        [ReadOnly(true), Category("Objektdaten"), Browsable(false)]
        public double X { get => x; set => x = value; }
        
        [ReadOnly(true), Category("Objektdaten"), Browsable(false)]
        public double Y { get => y; set => y = value; }
        
        [ReadOnly(true), Category("Objektdaten"), Browsable(false)]
        public double Z { get => z; set => z = value; }

        [ReadOnly(true), Category("Objektdaten"), Browsable(false)]
        public bool Is3D { get => true; }

        public bool drawObject(localDisplayList GL)
        {
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Black, Color.Black);
            // Grouping and the selection layer make the drawn point pickable as this object; both
            // are switched off again before returning.
            displayObjectGroup pOG = GL.StartGroup(this);
            GL.SetFollowingObjectsToSelectionLayer(this);

            GL.AddPoint2D(this.X, this.Y, 0.0001, 0.0001);

            GL.SetNoObjectsToSelectionLayer();
            GL.StopGroup();
            return true;
        }
    }
}
