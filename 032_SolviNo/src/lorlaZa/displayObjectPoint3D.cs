/*
 * A single 3D point with a diameter that takes part in the 2D views. It draws into a local display
 * list or onto a canvas, adds its X and Y to the extents, offers its vertex as a snap point, and
 * becomes selected when it lies within the cursor search radius. Vertex and Diameter are stored
 * after the version and before the base data.
 */
using lorlaZa;

using GeometrieManager;
using solsaBex;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;

using valtenia.VectorGeometry;
using solvino.lorlaZa.Interfaces;
using caldero;
using HelixToolkit.Wpf.SharpDX;
using System.Windows.Media.Media3D;

using SharpDX;

using Color = System.Drawing.Color;

using HelixToolkit.Wpf.SharpDX.Assimp;
using fennoNor;
using System.Diagnostics.Eventing.Reader;
using SharpDX.Direct3D11;
using System.Windows.Interop;
using dalbetia;

namespace lorlaZa
{
    public class displayObjectPoint3D : lorlaZa.displayObjectBase3D, garvotor_interface_drawable
    {
        public displayVertex3D Vertex = new displayVertex3D(); //Koordinaten des Punkts
        public double Diameter = 1;      //Durchmesser in der x/y-Ebene des Vertex

        public displayObjectPoint3D()
        {
        }

        #region serialization
        /// <summary>
        /// Maintains the definition of the serialization process.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionsnummer:
            byte intBaseVersion = 1;
            cb.HandleVersion(intBaseVersion);

            //Daten:
            Vertex = (displayVertex3D)cb.AddObject(Vertex);
            cb.AddDouble(ref Diameter);

            base.DefineSerializationData(cb);
        }
        #endregion
        #region comps
        public override bool IsSelectableByClass()
        {
            return true;
        }
        /// <summary>
        /// Passes the vertex and the diameter to GL and reports success.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            GL.AddPoint3D(Vertex, Diameter);//Durchmesser in der x/y-Ebene des Vertex
            return true;
        }
        /// <summary>
        /// Z is ignored, and the diameter does not widen the extents.
        /// </summary>
        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            minmax.ExtendByCoord(Vertex.X, Vertex.Y);
        }

        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawPointDiameter(this);
        }
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            // The return value of AddSnapPoint is discarded.
            bool dummy = pointSnap.AddSnapPoint(Vertex);
        }
        /// <summary>
        /// Selection uses the 2D distance from the cursor to the vertex. A distance equal to the
        /// radius still selects, and the vertex is passed along with the object.
        /// </summary>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            double searchRadius = selectionData.GetSearchRadius();
            if (selectionData.GetPointDistance2DToCursor(Vertex) <= searchRadius)
            {
                selectionData.AddSelectionObject(this, Vertex);
            }
        }
        #endregion
    }
}
