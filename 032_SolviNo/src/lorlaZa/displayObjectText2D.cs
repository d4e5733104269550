using GeometrieManager;
using solsaBex;
using System;
using System.Drawing;
using graphicDataSourceModule;
using caldero;
using galnono;
using ObreDex;

namespace lorlaZa
{
    /// <summary>
    /// Text placed at Vertex, rotated by Rotation in degrees, with a size or a style font size.
    /// </summary>
    public class displayObjectText2D : displayObjectText2DBase
    {
        public displayObjectText2D() : base() { }

        public displayVertex2D Vertex = new displayVertex2D();

        public double Rotation;
       

        public double Size = 1.0;

        public bool PerformSizeCheck = true;

        public bool FLAG_IsTextOnTop = true;

        public GARVOTORStyleText TextStyle = null;

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddObject(Vertex);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref Size); 
            cb.AddBool(ref PerformSizeCheck);
            cb.AddBool(ref FLAG_IsTextOnTop);
 
            
            // Style is optional; when present its font size overrides Size.
            TextStyle = cb.AddObjectNullable<GARVOTORStyleText>(TextStyle);
            


            base.DefineSerializationData(cb);
        }

        public double GetTextSize()
        {
            if (TextStyle == null) return Size;
            return TextStyle.textFont.Size;
        }

        public override bool IsSelectableByClass()
        {
            return true;
        }

        public override bool IsTextOnTop()
        {
            return FLAG_IsTextOnTop;
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            Vertex.Transform(transform);
            transform.Transform(ref Size);

            // Rotation is stored in degrees but transformed in radians, e.g. 90 degrees goes
            // through as pi/2 and back.
            double wcsrot = Rotation / 180.0 * Math.PI;
            transform.TransformRotation(ref wcsrot);
            Rotation = wcsrot * 180.0 / Math.PI;

            base.Transform(transform);
        }
        /// <summary>
        /// Bounds are the four corners of the measured text box, growing right and downward from
        /// Vertex, rotated about Vertex.
        /// </summary>
        public override void SetMinMax(ref Extents2D minmax)
        {
            try
            {
                var ss = SkiaCanvas.MeasureTextWCS(GetTextSize(), TextString);

                minmax.ExtendByCoord(Vertex.X, Vertex.Y);

                var pp2x = Vertex.X + ss.Width;
                var pp2y = Vertex.Y;

                GeoTool.Get().RotateCoordByPoint(ref pp2x, ref pp2y, Vertex.X, Vertex.Y, (Rotation / 180.0 * Math.PI));
                minmax.ExtendByCoord(pp2x, pp2y);

                pp2x = Vertex.X + ss.Width;
                pp2y = Vertex.Y - ss.Height;
                GeoTool.Get().RotateCoordByPoint(ref pp2x, ref pp2y, Vertex.X, Vertex.Y, (Rotation / 180.0 * Math.PI));
                minmax.ExtendByCoord(pp2x, pp2y);

                pp2x = Vertex.X;
                pp2y = Vertex.Y - ss.Height;
                GeoTool.Get().RotateCoordByPoint(ref pp2x, ref pp2y, Vertex.X, Vertex.Y, (Rotation / 180.0 * Math.PI));
                minmax.ExtendByCoord(pp2x, pp2y);


            }
            catch
            {
            }
        }

        public override void GetPointSnapPoints(PointSnap2D pointSnap)
        {
            var a = pointSnap.AddSnapPoint(Vertex);
        }

        public override void GetSelectionData(SelectionData2D selectionData)
        {
            var offset = selectionData.GetCursorPosition();

            // Selection is a hit anywhere inside the axis-aligned box around the rotated text
            // corners, reported at the cursor position.
            var ext = new Extents2D();

            SetMinMax(ref ext);
            if (ext.CheckInside(offset))
            {
                selectionData.AddSelectionObject(this as displayListVisibleObjectBase, offset);
            }
        }

        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawText(this);
        }
    }

}
