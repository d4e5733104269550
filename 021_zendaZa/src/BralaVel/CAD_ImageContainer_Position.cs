/*
 * Extends the image container with an insertion point, a rotation angle in degrees and a scale
 * factor. Transforms find rotation and scale by sending the unit points (0,0), (1,0) and (0,1)
 * through the transformation. They then rebuild the second corner from the first, so the rectangle
 * stays axis-aligned and the rotation is held only in Angle. Drawing uses the file path when no
 * bitmap exists, and otherwise the bitmap together with the angle and insert point.
 */
using System;
using System.IO.Compression;

using GeometrieManager;
using caldero;
using galnono;
using solsaBex;

namespace BralaVel
{
    [Serializable]
    public class CAD_ImageContainer_Position : CAD_ImageContainer , SerializationInterface
    {
        /// <summary>
        /// Rotation in degrees, added to by each transform.
        /// </summary>
        public double Angle = 0.0;

        public CAD_Vertex_2D InsertPoint = new CAD_Vertex_2D();

        public double Scaleing = 1.0;    

        

        public CAD_ImageContainer_Position()
            : base()
        {

        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(InsertPoint);
            cb.AddDouble(ref this.Scaleing);
            cb.AddDouble(ref  this.Angle); 
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Example: a transform that rotates by 90° and scales by 2 maps (1,0) to (0,2) relative to
        /// p1, so Angle grows by 90, Scaleing becomes 2 and scy is 2, and an image 10 wide and 5
        /// high becomes 20 by 10, starting at the transformed Vertex1.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint(0,0);
            GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint(1, 0);
            GeometrieManager.GeoPoint p3 = new GeometrieManager.GeoPoint(0, 1);
            p1.Transform(transform);
            p2.Transform(transform);
            p3.Transform(transform);
            // PointDirection returns radians, which are converted to degrees here.
            this.Angle = this.Angle + (GeometrieManager.GeoTool.Get().PointDirection(p1, p2) * 180 / Math.PI);
            this.Scaleing = GeometrieManager.GeoTool.Get().PointDistance(p1, p2);
            double scy= GeometrieManager.GeoTool.Get().PointDistance(p1, p3);
            // The sizes are taken from the old corners before Vertex1 moves, because Vertex2 is
            // then rebuilt from the moved Vertex1 instead of being transformed itself.
            double imgsizx=(this.Vertex2.X - this.Vertex1.X)*Scaleing;
            double imgsizy = (this.Vertex2.Y - this.Vertex1.Y) * scy;
            this.Vertex1.Transform(transform);
            this.Vertex2.X = this.Vertex1.X + imgsizx;
            this.Vertex2.Y = this.Vertex1.Y + imgsizy;
            this.InsertPoint.Transform(transform);
        }

        /// <summary>
        /// The body matches Transform line for line, including calling Transform rather than
        /// TransformProject on Vertex1 and InsertPoint.
        /// </summary>
        public override void TransformProject(transformationDefinitionBase transform)
        {
            GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint(0, 0);
            GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint(1, 0);
            GeometrieManager.GeoPoint p3 = new GeometrieManager.GeoPoint(0, 1);
            p1.Transform(transform);
            p2.Transform(transform);
            p3.Transform(transform);
            this.Angle = this.Angle + (GeometrieManager.GeoTool.Get().PointDirection(p1, p2) * 180 / Math.PI);
            this.Scaleing = GeometrieManager.GeoTool.Get().PointDistance(p1, p2);
            double scy = GeometrieManager.GeoTool.Get().PointDistance(p1, p3);
            double imgsizx = (this.Vertex2.X - this.Vertex1.X) * Scaleing;
            double imgsizy = (this.Vertex2.Y - this.Vertex1.Y) * scy;
            this.Vertex1.Transform(transform);
            this.Vertex2.X = this.Vertex1.X + imgsizx;
            this.Vertex2.Y = this.Vertex1.Y + imgsizy;
            this.InsertPoint.Transform(transform);
        }

        public override bool drawObject(lorlaZa.localDisplayList displaylist)
        {
            
            if (caltaBex.projectCadLayerEntry.DrawImageData == false)
            {
                if (IsActive == false)
                {
                    return false;
                }
            }

            // Without a bitmap the image is drawn from FilePath; with one, the path is resolved
            // first so the display list gets the file actually found, and the angle and insert
            // point are passed along.
            if (this.InternalBitmap == null)
            {
                displaylist.AddImageExternal(this.Vertex1.X, this.Vertex1.Y, this.Vertex2.X, this.Vertex2.Y, 5, true,true, this.FilePath);
            }
            else
            {
                string str;
                GetFilePath(out str);
                displaylist.AddImageInternal(this.Vertex1.X, this.Vertex1.Y, this.Vertex2.X, this.Vertex2.Y, 5, this.Angle,this.InsertPoint.X,this.InsertPoint.Y, 1.0, this.InternalBitmap, str);
            }


            
            return true;
       }
    }
}
