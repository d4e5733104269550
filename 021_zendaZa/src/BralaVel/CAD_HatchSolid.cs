/*
 * Represents a filled hatch made of several boundary loops held in LoopList. Geometry calls are
 * passed on to every loop, and the inside test reports inside when any loop does. Drawing wraps
 * all loops in one display group with border and fill enabled and this object's colours, and
 * converts each CAD_HatchLoop into a connected 2D curve first. The hatch counts as valid only with
 * at least one loop.
 */
using System;
using System.Collections;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace BralaVel
{
    [Serializable]
    public class CAD_HatchSolid : CAD_Curve, SerializationInterface, garvotor_interface_drawable
    {
        public ArrayList LoopList = new ArrayList();

        public CAD_HatchSolid()
        {

        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddArrayList(LoopList);
            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            return "Hatch Objekt";
        }

        public override bool CheckDataValid()
        {
            if (LoopList.Count > 0) return true;
            return false;
        }


        public override bool GetExtents(GeoExtents ext)
        {
            foreach (CAD_Data_Base db in LoopList)
            {
                bool btmp = db.GetExtents(ext);
            }
            return true;
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            foreach (CAD_Data_Base db in LoopList)
            {
                db.Transform(transform);
            }
        }

        public override void TransformProject(transformationDefinitionBase transform)
        {
            foreach (CAD_Data_Base db in LoopList)
            {
                db.TransformProject(transform);
            }
        }

        public override InsideTypeDef CheckInside(GeoToolInside tool)
        {
            InsideTypeDef ret = InsideTypeDef.IsOutside;
            // This foreach casts each entry to CAD_HatchLoop, so LoopList entries must be hatch
            // loops here and in drawObject.
            foreach (CAD_HatchLoop db in LoopList)
            {
                if (db.CheckInside(tool) == InsideTypeDef.IsInside)
                {
                    ret = InsideTypeDef.IsInside;
                    break;
                }
            }
            return ret;
        }

        public override bool drawObject(localDisplayList GL)
        {
            if (GL.PerformingHighlight == true)
            {
                GL.AddAdaptiveModesOn();
                GL.AddLineWidth(5);
            }
            else
            {
                // Outside highlighting, a thin outline width of 0.01 is set before the group
                // starts.
                GL.AddLineWidth(0.01);
            }
            displayObjectGroup group = GL.StartGroup(this);
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef(this.GetBorderColor(), this.GetFillColor());
            foreach (CAD_HatchLoop loop in LoopList)
            {
                // Each loop's segments become one connected curve, which is added as a 2D shape
                // and then tied back to this hatch through SetConnectedObject.
                GeoConnectedCurve curve = CAD_ConversionTool._Instance.ConvertHatchLoop(loop);
                GL.AddConnectedCurve2D(curve);
                GL.SetConnectedObject(this);
            }
            GL.StopGroup();
            return true;
        }
    }
}
