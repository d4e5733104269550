/*
 * Keeps the eight corner points of a box-like solid and turns them into a triangulated volume.
 * Corners 1 to 4 run round the footprint, with the base points (…u) below and the top points (…o)
 * above. Several methods place these corners: axis-aligned from an origin and sizes, copied from a
 * parent cube's footprint with separate start and end heights, or built from a pass point and a
 * width. Others move or transform the corners. createTesselation then builds a new VolumeObject3D
 * from the current corners, so the corners must be set before it runs. The createPlane helpers add
 * to the triangle group it sets up.
 */
using System;
using GeometrieManager;
using valtenia.VectorGeometry;
using lorlaZa;
using caldero;
using zalroRia;
using telsaLor;
using galnono;

namespace zendaZa
{
    public class Brep_Cube:SerializationInterface
    {
        #region member
        /// <summary>
        /// Replaced by a fresh volume on every createTesselation that passes its check.
        /// clearTesselation dereferences it, so it needs a tessellation or a MyVol assignment
        /// first.
        /// </summary>
        internal VolumeObject3D myVol;
        /// <summary>
        /// Standard solid group of the current volume's container. It stays null until
        /// createTesselation runs, and every createPlane call adds its triangles here.
        /// </summary>
        internal TriangleGroup locGroup;
        /// <summary>
        /// Both cap flags start true. createTesselation overwrites them with its arguments, so they
        /// always hold the flags of the last tessellation.
        /// </summary>
        private bool closeTop = true;
        private bool closeBase = true;

        /// <summary>
        /// reSetPoints puts corner 1 at the origin, 2 at +length in X, 3 at +length and +width, and
        /// 4 at +width. Sloped layouts give corners 1 and 4 the start height and corners 2 and 3
        /// the end height.
        /// </summary>
        internal TriangulationPoint p1o = new TriangulationPoint();			        // Punkt o1  OBEN, oberste punkt
        internal TriangulationPoint p2o = new TriangulationPoint();			        // Punkt o2
        internal TriangulationPoint p3o = new TriangulationPoint();			        // Punkt o3
        internal TriangulationPoint p4o = new TriangulationPoint();			        // Punkt o4
        internal TriangulationPoint p1u = new TriangulationPoint();			        // Punkt u1, unterster Punkt
        internal TriangulationPoint p2u = new TriangulationPoint();			        // Punkt u2
        internal TriangulationPoint p3u = new TriangulationPoint();			        // Punkt u3
        internal TriangulationPoint p4u = new TriangulationPoint();                 // Punkt u4
        #endregion

        #region property    
        public Brep_Cube()
		{
        }
        public VolumeObject3D MyVol{get{return myVol;} set{myVol = value;}}  

        /// <summary>
        /// Start elevations come from corner 1 and end elevations from corner 3, matching how the
        /// sloped setters assign heights.
        /// </summary>
        public double elevStartTop{get{return p1o.Z;}}
        public double elevEndTop{get{return p3o.Z;}}

        public double elevStartBase{get{return p1u.Z;}}
        public double elevEndBase{get{return p3u.Z;}}
        
        public double OriginX{get{return p1u.X;}}
        public double OriginY{get{return p1u.Y;}}
        
        #endregion

        #region serialization
        /// <summary>
        /// Writes the version, then the eight corners in a fixed order, then the two cap flags.
        /// Reading depends on this same order.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface dummy;
            dummy=cb.AddObject(p1o);
            dummy=cb.AddObject(p2o);
            dummy=cb.AddObject(p3o);
            dummy=cb.AddObject(p4o);
            dummy=cb.AddObject(p1u);
            dummy=cb.AddObject(p2u);
            dummy=cb.AddObject(p3u);
            dummy=cb.AddObject(p4u);
            cb.AddBool(ref closeTop);
            cb.AddBool(ref closeBase);
        }
        #endregion

        #region functions
        /// <summary>
        /// Empties the triangle data of the existing volume but keeps the volume object itself. It
        /// always returns true.
        /// </summary>
        public bool clearTesselation()
        {
            myVol._Container.ClearTriangleData();
            return true;
        }
        
        /// <summary>
        /// Only affects a later createCubeTesselation. A direct createTesselation call replaces
        /// these values with its own arguments.
        /// </summary>
        public void setCloseEnds(bool closeTopArea,bool closeBaseArea)
        {
            closeTop = closeTopArea;
            closeBase = closeBaseArea;
        } 
        
        /// <summary>
        /// Copies the base corners in the order 1-2-3-4 into new points and then closes the
        /// polyline, so changing the result does not move the cube.
        /// </summary>
        public GeoObjectPolyline3D getBaseline()
        {
            GeoObjectPolyline3D retVal = new GeoObjectPolyline3D();
            retVal.PL.Add(new GeoPoint3D(p1u.X, p1u.Y, p1u.Z));
            retVal.PL.Add(new GeoPoint3D(p2u.X, p2u.Y, p2u.Z));
            retVal.PL.Add(new GeoPoint3D(p3u.X, p3u.Y, p3u.Z));
            retVal.PL.Add(new GeoPoint3D(p4u.X, p4u.Y, p4u.Z));	                        bool qq=retVal.Close(); 
            return retVal;
        }

        /// <summary>
        /// reSetPoints rebuilds an axis-aligned box. Any rotation applied earlier through
        /// transformPoints is lost, and any sloped heights become flat. The volume is then rebuilt
        /// with the stored cap flags, and the boolean results are not checked.
        /// </summary>
        public void refreshGeom(string volName, ObreDex.GARVOTORMaterial mat,double length, double width, double height, double baseheight, double lengthOld, double widthOld)
        {   
            // The origin shift is half the change in size, so the shape stays centred: old length
            // 10 and new length 6 give a shift of 2.
            double oOr=OriginX+(lengthOld-length)/2; double wOr=OriginY+(widthOld-width)/2;
            // The half-differences are added to the current p1u position and passed as the new
            // OriginX and OriginY.
            bool b = reSetPoints(length, width, height, baseheight, oOr, wOr);	
            string hs;
            bool bw = this.createCubeTesselation(volName, mat,out hs);
        }
        /// <summary>
        /// Keeps every corner's X and Y and flattens both faces. For example, base 2 and height 3
        /// put all base points at Z 2 and all top points at Z 5. The volume is then rebuilt.
        /// </summary>
        public void refreshOnlyHeight(string volName, ObreDex.GARVOTORMaterial mat, double baseheigth,double height)
        {
            double topHigt = baseheigth + height;
            p1u.Z = baseheigth;
            p2u.Z = baseheigth;
            p3u.Z = baseheigth;
            p4u.Z = baseheigth;
            p1o.Z = topHigt;
            p2o.Z = topHigt;
            p3o.Z = topHigt;
            p4o.Z = topHigt;
            string hs;
            bool bw = this.createCubeTesselation(volName, mat, out hs);
        }

        /// <summary>
        /// Takes X and Y from the parent cube's base corners. Corners 1 and 4 sit at the start
        /// height and 2 and 3 at the end height, and the top is always base plus height, so the
        /// thickness stays even. For example, start 0, end 1 and height 3 give tops at 3 and 4.
        /// </summary>
        public virtual bool reSetPointsTrapezoid(Parameter_Cube parentCube, GeoObjectPolyline pl, double height,double baseheightStart,double baseheightEnd)
        {
            p1u.SetCoord(parentCube.BrepCubeDef.p1u.X, parentCube.BrepCubeDef.p1u.Y, baseheightStart);
            p4u.SetCoord(parentCube.BrepCubeDef.p4u.X, parentCube.BrepCubeDef.p4u.Y, baseheightStart);
            p2u.SetCoord(parentCube.BrepCubeDef.p2u.X, parentCube.BrepCubeDef.p2u.Y, baseheightEnd);
            p3u.SetCoord(parentCube.BrepCubeDef.p3u.X, parentCube.BrepCubeDef.p3u.Y, baseheightEnd);

            p1o.SetCoord(parentCube.BrepCubeDef.p1u.X, parentCube.BrepCubeDef.p1u.Y, baseheightStart + height);
            p4o.SetCoord(parentCube.BrepCubeDef.p4u.X, parentCube.BrepCubeDef.p4u.Y, baseheightStart + height);
            p2o.SetCoord(parentCube.BrepCubeDef.p2u.X, parentCube.BrepCubeDef.p2u.Y, baseheightEnd + height);
            p3o.SetCoord(parentCube.BrepCubeDef.p3u.X, parentCube.BrepCubeDef.p3u.Y, baseheightEnd + height);
            
            return true;
        }
        /// <summary>
        /// Same footprint copy as the trapezoid variant, but the top heights are given directly.
        /// The thickness at the start is therefore topHeightStart minus baseheightStart, and it can
        /// differ at the end.
        /// </summary>
        public  bool reSetPointsSlope( Parameter_Cube parentCube, double topHeightStart, double topHeightEnd,double baseheightStart, double baseheightEnd)
        {

            p1u.SetCoord(parentCube.BrepCubeDef.p1u.X, parentCube.BrepCubeDef.p1u.Y, baseheightStart);
            p4u.SetCoord(parentCube.BrepCubeDef.p4u.X, parentCube.BrepCubeDef.p4u.Y, baseheightStart);
            p2u.SetCoord(parentCube.BrepCubeDef.p2u.X, parentCube.BrepCubeDef.p2u.Y, baseheightEnd);
            p3u.SetCoord(parentCube.BrepCubeDef.p3u.X, parentCube.BrepCubeDef.p3u.Y, baseheightEnd);

            p1o.SetCoord(parentCube.BrepCubeDef.p1u.X, parentCube.BrepCubeDef.p1u.Y, topHeightStart );
            p4o.SetCoord(parentCube.BrepCubeDef.p4u.X, parentCube.BrepCubeDef.p4u.Y, topHeightStart);
            p2o.SetCoord(parentCube.BrepCubeDef.p2u.X, parentCube.BrepCubeDef.p2u.Y, topHeightEnd);
            p3o.SetCoord(parentCube.BrepCubeDef.p3u.X, parentCube.BrepCubeDef.p3u.Y, topHeightEnd );

            return true;
        }


        /// <summary>
        /// The parameters OriginX and OriginY hide the properties of the same names inside this
        /// method. For example, origin (1,1), length 4 and width 2 put p3u at (5,3).
        /// </summary>
        public bool reSetPoints(double length, double width, double height,double baseheight, double OriginX,double OriginY)
        {	
            double topHigt = baseheight + height;
            p1u.SetCoord(OriginX, OriginY, baseheight);
            p2u.SetCoord(OriginX+length, OriginY, baseheight);
            p3u.SetCoord(OriginX+length, OriginY+width, baseheight);
            p4u.SetCoord(OriginX, OriginY + width, baseheight);

            p1o.SetCoord(OriginX, OriginY, topHigt);
            p2o.SetCoord(OriginX + length, OriginY, topHigt);
            p3o.SetCoord(OriginX + length, OriginY + width, topHigt);
            p4o.SetCoord(OriginX, OriginY + width, topHigt);  
                          
            return true;
        }

        /// <summary>
        /// The same layout as reSetPoints, with the origin at (0,0) and the base at Z 0.
        /// </summary>
        public bool setPointsOrigin(double length, double width, double height)
        {
            p1u.SetCoord(0, 0, 0);
            p2u.SetCoord(length, 0, 0);
            p3u.SetCoord(length, width, 0);
            p4u.SetCoord(0, width, 0);

            p1o.SetCoord(0, 0, height);
            p2o.SetCoord(length, 0, height);
            p3o.SetCoord(length, width, height);
            p4o.SetCoord(0, width, height);
            return true;
        }

        /// <summary>
        /// Applies one transform to each of the eight corners, so the box moves as a whole.
        /// </summary>
        public virtual void transformPoints(transformationDefinitionMoveRotateScale2D transform)
        {
            p1u.Transform(transform);
            p2u.Transform(transform);
            p3u.Transform(transform);
            p4u.Transform(transform);
         
            p1o.Transform(transform);
            p2o.Transform(transform);
            p3o.Transform(transform);
            p4o.Transform(transform);

        }
        /// <summary>
        /// Adds the same delta to every Z, which keeps any slope between the start and end heights.
        /// </summary>
        public virtual void moveZ_Relativly(double deltaZ)
        {
            p1u.Z += deltaZ;
            p2u.Z += deltaZ;
            p3u.Z += deltaZ;
            p4u.Z += deltaZ;

            p1o.Z += deltaZ;
            p2o.Z += deltaZ;
            p3o.Z += deltaZ;
            p4o.Z += deltaZ;

        }

        /// <summary>
        /// The current p4u is the start point and stays unchanged, and insertPointEnd becomes p3u.
        /// Both are offset by width at the wall direction minus a quarter turn to give p1u and p2u.
        /// Length receives the distance between the two points. Top Z is base Z plus height minus
        /// deltaZ: base 10, startHeight 3 and deltaZ 0.5 give 12.5.
        /// </summary>
        public bool setPointsByPassPoints(GeoPoint3D insertPointEnd, double width, double startHeight,double endHeight,double deltaZ, out double Length)
        {
            GeoPoint3D p3 = new GeoPoint3D(p4u.X, p4u.Y, p4u.Z); // Endpunkt

            double z1 = p3.Z;
            double z2 = insertPointEnd.Z; // Insertpunkt

            Length = GeoTool.Get().PointDistance(p3, insertPointEnd);	            // Wandlänge bestimmen
            GeoPoint p2 = new GeoPoint();												// Punkte p2 bestimmen
            GeoPoint p1 = new GeoPoint();
            double OriginDir = GeoTool.Get().PointDirection(p3, insertPointEnd);
            bool b2 = GeoTool.Get().CalculatePointVector(insertPointEnd, width, OriginDir - (Math.PI / 2.0), ref p2);
            bool b3 = GeoTool.Get().CalculatePointVector(p3, width, OriginDir - (Math.PI / 2.0), ref p1);

            p3u.SetCoord(insertPointEnd.X, insertPointEnd.Y, z2);
            p2u.SetCoord(p2.X, p2.Y, z2);
            p1u.SetCoord(p1.X, p1.Y, z1);


            double zt1 = z1 + startHeight - deltaZ;
            double zt2 = z2 + endHeight - deltaZ;

            p4o.SetCoord(p4u.X, p4u.Y, zt1);
            p3o.SetCoord(p3u.X, p3u.Y, zt2);
            p2o.SetCoord(p2u.X, p2u.Y, zt2);
            p1o.SetCoord(p1u.X, p1u.Y, zt1);

            return true;
        }
     
        /// <summary>
        /// Uses the stored cap flags, set by setCloseEnds or by the last tessellation.
        /// </summary>
        public bool createCubeTesselation(string nameVol, ObreDex.GARVOTORMaterial mat,out string mssg)
        {
            return createTesselation(nameVol, mat, closeTop, closeBase, out mssg);
        }
        
        /// <summary>
        /// Fails early with a message if the first base edge is shorter than 0.001; in that case
        /// the volume and flags stay unchanged. Otherwise it stores the flags, replaces myVol with
        /// a named volume, adds the eight corners and emits two triangles per face. It returns true
        /// on that path.
        /// </summary>
        public virtual bool createTesselation(string nameVol,ObreDex.GARVOTORMaterial mat, bool closeTopExt, bool closeBaseExt, out string mssg)
        {
            mssg = "";
            // Only the edge from p1u to p2u is checked here.
            if(GeoTool.Get().PointDistance(p1u,p2u)<0.001)
            {
                mssg= "Info 3278: " + "untere Grundlinie zu kurz: " + p1u.X.ToString("0.000")+"/"+p1u.Y.ToString("0.000") + " bis "
                    + p2u.X.ToString("0.000") + "/" + p2u.Y.ToString("0.000") + ". Resultat ungültig.";
                return false;
            }

            closeTop = closeTopExt;
            closeBase = closeBaseExt;
            myVol = new VolumeObject3D();
            myVol._Name = nameVol;
            myVol._Material = mat;

            locGroup = myVol._Container.GetStandardSolidgroup();
            int s0 = myVol._Container.PointList.Add(p1u);
            int s1 = myVol._Container.PointList.Add(p2u);
            int s2 = myVol._Container.PointList.Add(p3u);
            int s3 = myVol._Container.PointList.Add(p4u);

            int s4 = myVol._Container.PointList.Add(p1o);
            int s5 = myVol._Container.PointList.Add(p2o);
            int s6 = myVol._Container.PointList.Add(p3o);
            int s7 = myVol._Container.PointList.Add(p4o);

            // The base is wound 1-4-3-2, the reverse of the top's 1-2-3-4, so the two caps face
            // opposite ways.
            if (closeBase)
            {
                createPlane(p1u, p4u, p3u, p2u);
            }

            // Each side runs along a base edge and comes back along the top edge above it, so the
            // side winding matches the footprint order.
            createPlane(p1u, p2u,p2o, p1o);
            createPlane( p2u,p3u, p3o, p2o );
            createPlane(p3u, p4u, p4o, p3o);
            createPlane( p4u,p1u, p1o, p4o );

            if (closeTop)
            {
                createPlane(p1o, p2o, p3o, p4o);
            }
           
            return true;
        }

        /// <summary>
        /// Indices 0 to 3 pick the top edges 1-2, 2-3, 3-4 and 4-1. The quad closes through p3 and
        /// p4 and goes into the current group, so it needs a prior tessellation.
        /// </summary>
        public void createPlaneBySegment(int segementIndex, TriangulationPoint p3, TriangulationPoint p4)
        {
            TriangulationPoint p1 = null;
            TriangulationPoint p2 = null;

            if (segementIndex == 0) { p1 = p1o; p2 = p2o; }
            if (segementIndex == 1) { p1 = p2o; p2 = p3o; }
            if (segementIndex == 2) { p1 = p3o; p2 = p4o; }
            if (segementIndex == 3) { p1 = p4o; p2 = p1o; }
            
            createPlane(p1, p2, p3, p4);
            
        }

        /// <summary>
        /// Same edge mapping as createPlaneBySegment, but along the base corners.
        /// </summary>
        public void createPlaneBySegmentBase(int segementIndex, TriangulationPoint p3, TriangulationPoint p4)
        {
            TriangulationPoint p1 = null;
            TriangulationPoint p2 = null;

            if (segementIndex == 0) { p1 = p1u; p2 = p2u; }
            if (segementIndex == 1) { p1 = p2u; p2 = p3u; }
            if (segementIndex == 2) { p1 = p3u; p2 = p4u; }
            if (segementIndex == 3) { p1 = p4u; p2 = p1u; }

            createPlane(p1, p2, p3, p4);

        }
       
        /// <summary>
        /// Splits the quad along the p1–p3 diagonal into two triangles that keep the quad's
        /// winding. The points must be given in order around the quad, and a non-planar quad folds
        /// along that diagonal.
        /// </summary>
        public void createPlane(TriangulationPoint p1, TriangulationPoint p2, TriangulationPoint p3, TriangulationPoint p4)
        {
            Triangle tr0 = new Triangle(p1, p2, p3);
            Triangle tr1 = new Triangle(p3, p4, p1);
            locGroup.AddTriangle(tr0);
            locGroup.AddTriangle(tr1);
        }
        #endregion
    }
  
}
