/*
 * Represents a free vertical wall segment defined by a plan polyline in Parameter_VerticalSegment,
 * with a Brep_VerticalSegment for its solid. createPartialCopy cuts the polyline to a given
 * length, copies length and material, sets the brep points and tessellates the copy. getVolumeObj
 * tessellates on first request and otherwise copies the parent's material onto the existing
 * volume.
 */
using caldero;
using valtenia;
using ObreDex;
using zalroRia;
using GeometrieManager;
using callator;
using System.Linq;

namespace zendaZa
{
    public class freeVerticalSegment : WallPanel, SerializationInterface
    {
        Parameter_VerticalSegment myParamDef = new Parameter_VerticalSegment();
        public freeVerticalSegment()
        { }

        public Parameter_VerticalSegment ParamCubeDef { get => myParamDef; set => myParamDef = value; }
        public override Parameter_Base getParamBaseDef()
        {
            return myParamDef;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            myParamDef = (Parameter_VerticalSegment) cb.AddObject(myParamDef);
            base.DefineSerializationData(cb);
        }

        public override SegmentBufferObj getSegmentDef(double length, double width)
        {
            return new SegmentBufferObj(ObjectName, myMaterial, myParamDef);
        }
        /// <summary>
        /// The copy's name is the original's name with "#" in front.
        /// </summary>
        public freeVerticalSegment createPartialCopy( double dist)
        {
            freeVerticalSegment newPart = new freeVerticalSegment();

            newPart.ObjectName = "#" + ObjectName;
            newPart.ParamCubeDef.PolyDef = ParamCubeDef.PolyDefCut(dist);
            newPart.ParamCubeDef.Length =  ParamCubeDef.Length;
            newPart.myMaterial = this.myMaterial;

            // The brep points are set from the cut polyline and length before createTesselation
            // runs on the copy.
            newPart.ParamCubeDef.brepVerticalDef.setPointsOriginVertical(newPart.ParamCubeDef.PolyDef, newPart.ParamCubeDef.Length);
            
            string dum;
            bool ok = newPart.ParamCubeDef.brepVerticalDef.createTesselation(newPart.ObjectName, newPart.myMaterial, false, false, out dum);
            
          
            return newPart;
        }
    }

    public class Parameter_VerticalSegment : Parameter_Cube, SerializationInterface
    {
        GeoObjectPolyline polyDef = new GeoObjectPolyline();
        public Brep_VerticalSegment brepVerticalDef = new Brep_VerticalSegment();
        public Parameter_VerticalSegment()
        { }
        public override Brep_Cube getBrepBaseDef()
        {
            return brepVerticalDef;
        }

       /// <summary>
       /// Panel tessellation passes true, true, while createPartialCopy passes false, false.
       /// </summary>
       public override bool createPanelTessalation(string panelName, GARVOTORMaterial mat, out string mssg)
        {
            return brepVerticalDef.createTesselation( panelName, mat,true, true, out mssg);
        }
        
        /// <summary>
        /// A closed polyline counts as an area.
        /// </summary>
        public bool isArea()
        {
            return polyDef.isClosed();
        }

        /// <summary>
        /// Copies points from the start and adds up plan lengths. After the first point where
        /// restLen minus the length so far drops below the polyline's height, it stops. If more
        /// than 0.01 of remainder is left, one extra point is added. Example: segments 3, 3, 3,
        /// restLen 7, height 2 gives remainder 4 after the first segment and 1 after the second,
        /// which stops the loop and adds a point 1 away. An empty polyDef throws at PL[0].
        /// </summary>
        public GeoObjectPolyline PolyDefCut( double restLen)
        {
            double len = 0.0;
            GeoObjectPolyline newPoly = new GeoObjectPolyline();
            newPoly.PL.Add(polyDef.PL[0].createCopy());
            double remainder = 0.0;
            double height = Brep_VerticalSegment.getHeightByPoly(polyDef);
            for (int i = 1; i < polyDef.PL.Count; i++)
            {
                newPoly.PL.Add(polyDef.PL[i].createCopy());
                len += GeoTool.Get().PointDistance(polyDef.PL[i - 1], polyDef.PL[i]);
                remainder = restLen - len;
                if ( remainder < height)
                {
                    break;
                }
            }
            if ( remainder > 0.01 )
            {
                GeoPoint ext = new GeoPoint();
                // The extra point is computed by CalculatePointVector from the last copied point,
                // with distance remainder and angle π/2.
                GeoTool.Get().CalculatePointVector( newPoly.PL.Last(), remainder,System.Math.PI/2.0,ref ext);
                newPoly.PL.Add( ext);
            }

            return newPoly;
        }

       
        public GeoObjectPolyline PolyDef { get => polyDef; set => polyDef = value; }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(polyDef);
            cb.AddObject(brepVerticalDef);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// The volume is created on first request; later calls only refresh its material from the
        /// parent.
        /// </summary>
        public override VolumeObject3D getVolumeObj()
        {
            if (brepVerticalDef.myVol == null)
            {
                string mssg;
                var ok = createTessalation(out mssg);
            }
            else
            {
                brepVerticalDef.myVol._Material = MyParent.myMaterial;
            }
            return brepVerticalDef.myVol;
        }
    }



    
}
