/*
 * Builds triangle meshes for straight pipe segments and vertical cones. Each constructor gives a
 * TriangulatedExtrusion the object's tList as its triangle container, sets its coordinate frame
 * from two points, defines the shape and calls Perform, so the triangles land in the list held by
 * the SewerParts3D base. pipe3D also carries text fields and lengths for display, and cone3D keeps
 * its centre points and radii.
 */
using System.Drawing;
using zalroRia;

using GeometrieManager;
using static galnono.CoordinateSystemTool;
using lorlaZa;

namespace WeldeLin
{
    public class pipe3D : SewerParts3D, lorlaZa.garvotor_interface_drawable
    {
        public string shortText = "";
        public string unit =  A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208880);
        private double startRadius;
        public double length = 0;
        public double totalLength = 0;
        public string bezeichnung = "";
        public string brzOrtID = "";
        public string objectName = "";
        public string GerinneTyp = "";
        public bool isPrivateKT = false;

        public pipe3D(Color color, weldelinObjekt kO, string description)
            : base(description, kO, color)
        { }

        /// <summary>
        /// The pipe's frame has its origin at gpStart and points toward gpEnd, and length is their
        /// 3D distance. For example, start (0,0,0) and end (3,4,0) give length 5. If the two points
        /// coincide, length is 0 and no geometry is built.
        /// </summary>
        public pipe3D(GeoPoint3D gpStart, GeoPoint3D gpEnd, double radiusStart, int segments, bool isCaps, Color color, weldelinObjekt kO, string description)
            : base(description, kO, color)
        {
            startRadius = radiusStart;
            TriangulatedExtrusion pipeE = new TriangulatedExtrusion();
            // TC must be set before Perform so the generated triangles go into this object's list
            // rather than the extrusion's own.
            pipeE.TC = this.tList;
            length = GeoTool.Get().PointDistance3D(gpStart, gpEnd);
            if (length > 0)
            {
                pipeE.CS.CreateByOriginAndDirection(gpStart, gpEnd);
                pipeE.CreatePipe(radiusStart, 0, length, isCaps, segments);
                // Any exception from Perform is caught and dropped, so the constructor still
                // returns.
                try
                {
                    pipeE.Perform();
                }
                catch { }    
            }
        }
        /// <summary>
        /// Formats totalLength, not length; the constructors never set totalLength.
        /// </summary>
        public  string RebLengthStr
        {
            get { return WeldeLin.F(totalLength); }
        }
        
    }
    public class cone3D : SewerParts3D, lorlaZa.garvotor_interface_drawable
    {
        private double bigRadius;
        private double smallRadius;
        private GeoPoint3D pBigRad = new GeoPoint3D();
        private GeoPoint3D pSmallRad = new GeoPoint3D();

        public cone3D(GeoPoint3D gpBigRad, GeoPoint3D gpSmallRad,  double radiusBig, double radiusSmall, int segments, 
            Color color, weldelinObjekt kO, string description)
            : base(description, kO, color)
        {
            pBigRad = gpBigRad;
            pSmallRad = gpSmallRad;
            bigRadius = radiusBig;
            smallRadius = radiusSmall;

            CreateVerticalCone3D( segments);
        }

        /// <summary>
        /// The frame is always vertical: origin at pBigRad, direction one unit up in Z. pSmallRad
        /// is then expressed in that frame and used as the cone's end position.
        /// </summary>
        private void CreateVerticalCone3D(int segments)
        {
            TriangulatedExtrusion cone = new TriangulatedExtrusion();
            cone.TC = this.tList;
            // Works on copies so that raising Z and TransformIn leave the stored pBigRad and
            // pSmallRad unchanged.
            GeoPoint3D gp = pBigRad.createCopy();
            gp.Z += 1;
            cone.CS.CreateByOriginAndDirection(pBigRad, gp);
            GeoPoint3D gpA = pBigRad.createCopy();
            GeoPoint3D gpE = pSmallRad.createCopy();
            cone.CS.TransformIn(gpA);
            cone.CS.TransformIn(gpE);

            cone.CreateCone(bigRadius, 0 ,
                0, 0,
                smallRadius, 0,
                gpE.X, gpE.Y,gpE.Z , true, 20);
            try
            {
                cone.Perform();
            }
            catch { }

        }
    }
}
