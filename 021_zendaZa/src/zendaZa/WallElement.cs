/*
 * Defines a wall component driven by a Parameter_SegmentCube and a list of WallPanel objects.
 * create sizes the cube from given dimensions, extends it down into a preceding foundation's
 * bucket, then builds and tessellates it. getVolumes returns one volume per panel cube, or
 * otherwise the single parameter volume. Serialization stores panels and parameters at version 2.
 */
using caldero;

using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

using System.Data;

using GeometrieManager; //GeoBasis
using galnono;
using valtenia.VectorGeometry;
using zalroRia;

namespace zendaZa
{
    /// <summary>
    /// Wall besteht aus einem oder mehreren Groundplates
    /// </summary>
	public class WallElement : ComponentBase
    {
        private Parameter_SegmentCube myParamDef = new Parameter_SegmentCube();
        /// <summary>
        /// die festen Paneele der Wand
        /// geudelt nach Länge, Breite , Höhe
        /// </summary>
        public List<WallPanel> panels = new List<WallPanel>();
        public WallElement()
            : base()
        {
        }

        public Parameter_SegmentCube ParamCubeDef
        {
            get { return myParamDef; }
            set { myParamDef = value; }
        }

        public override Parameter_Base getParamBaseDef()
        {
            return myParamDef;
        }




        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // Version 1 data carries no panel list, so panels keeps whatever it held, empty for a
            // new object.
            if (cb.SerializationVersion == 2)
            {
                cb.AddGenericObjectList(panels);
                myParamDef = (Parameter_SegmentCube)cb.AddObject(myParamDef);
            }
            else if (cb.SerializationVersion == 1)
            {
                myParamDef = (Parameter_SegmentCube)cb.AddObject(myParamDef);
            }


            base.DefineSerializationData(cb);
        }
        public override List<VolumeObject3D> getVolumes()
        {
            var ret = new List<VolumeObject3D>();
            // Each panel cube contributes its own volume with the panel's material set on it;
            // without panel cubes the wall is one volume.
            if (ParamCubeDef.PanelCubes != null)
            {
                VolumeObject3D v = null;
                foreach (var s in ParamCubeDef.PanelCubes)
                {
                    //die Burst-Diskontinuitäten nachträglich verwendeten
                    v = s.internalCube.getVolumeObj();
                    v._Material = s.material;
                    ret.Add(v);
                }
            }
            else
            {
                ret.Add(getParamBaseDef().getVolumeObj());
            }
            return ret;
        }

        public override string ToString()
        {
            return garvotor_common.com.ResourceManager.GetString("WallTypeNameIs") + ParamCubeDef.ToString();
        }






        public bool create(double length, double width, double height, out string mssg)
        {
            var w = this;
            // Last throws if the active compound's list is empty, so at least one component must
            // be present before create runs.
            ComponentBase cmp = TC_3Dparts.ActCompound.ListOfObjects.Last();
            double dropHeight = 0;

            w.ParamCubeDef.Height = height;

            
            if (cmp is SingleFoundation)
            { 
                //die Bucket-Didskontinuitäts-Tiefe als Dropheight
                if (((SingleFoundation)cmp).VolCubeDef.myBucket != null)
                {
                    dropHeight = ((SingleFoundation)cmp).VolCubeDef.myBucket.depth;
                    // Example: height 3 and bucket depth 0.5 give Height 3.5 and a downward shift
                    // of 0.5, so the extra height lies below the original base.
                    w.ParamCubeDef.Height += dropHeight;
                    w.ParamCubeDef.BrepCubeDef.moveZ_Relativly(dropHeight * -1);  
                }
            }
            w.ParamCubeDef.Length = length;
            w.ParamCubeDef.Width = width;

            // The points must be built from Length, Width and Height before the ends are closed
            // and tessellated. On failure, false is returned with mssg from setBrepPointsOrigin.
            if (!w.ParamCubeDef.setBrepPointsOrigin(out mssg)) return false;
            w.ParamCubeDef.BrepCubeDef.setCloseEnds(true, true);
            return w.ParamCubeDef.BrepCubeDef.createCubeTesselation(w.ObjectName, w.myMaterial, out mssg);

        }

    }

}
