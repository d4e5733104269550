/*
 * Holds a layer entry's clipping boundary as an on/off flag plus a polyline. Setting the boundary
 * replaces the stored polyline's contents and normalizes its direction, and callers read it back
 * through a fresh polyline object. Serialization writes the flag and then the polyline, and both
 * transform calls pass straight through to the polyline.
 */
using BralaVel;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace caltaBex
{
    public class projectCadLayerEntryClipping : SerializationInterface, garvotor_interface_drawable, garvotor_interface_transformable, garvotor_interface_grip
    {

        /// <summary>
        /// Off by default; it is serialized together with the polyline.
        /// </summary>
        public bool IsClippingActive = false;

        public GeometrieManager.GeoObjectPolyline ClippingPolyline = new GeometrieManager.GeoObjectPolyline();

        public projectCadLayerEntryClipping() { }


        public class ClippingLine:GeometrieManager.GeoLine,SerializationInterface
        {
            public ClippingLine(){ }
            /// <summary>
            /// Both endpoints are copied and then the line is shifted sideways by dist, so the
            /// stored endpoints already include the offset.
            /// </summary>
            public ClippingLine(InterfacePointBase sp,InterfacePointBase ep,double dist) {
                startpoint.set(sp);
                endpoint.set(ep);
                MoveByParallelOffset(dist);
            }
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddObject(startpoint);
                cb.AddObject(endpoint);
            }
        }


        public bool HasData() {

            // Needs at least three entries: with two entries the result is false.
            if (ClippingPolyline.PL.Count > 2) {
                return true;
            }

            return false;
        }

        public void SetClippingPolyline(GeometrieManager.GeoObjectPolyline pline) {
            // Clearing first makes the new polyline replace the old one rather than append to it.
            ClippingPolyline.Clear();
            ClippingPolyline.AddPolyline(pline);
            ClippingPolyline.SetToPositiveDirection();
        }

        public GeometrieManager.GeoObjectPolyline CreateClippingPolyline() {
            // A new polyline object is filled from the stored one rather than handing out the
            // field itself.
            GeometrieManager.GeoObjectPolyline pline = new GeometrieManager.GeoObjectPolyline();
            pline.AddPolyline(ClippingPolyline);
            return pline;
        }


        public void SetClippingByBorderline(CAD_Polyline borderline)
        {
        }

        public bool drawObject(localDisplayList graphiclist) { 
            return false;
        }

        public virtual void DefineSerializationData(SerializationCallback cb) {
            // Reading and writing share this order, flag before polyline, under version 1.
            cb.HandleVersion(1);
            cb.AddBool(ref IsClippingActive);
            cb.AddObject(ClippingPolyline);
        }

        public void GripFunction(graphicInteractiveGripTool.GripDataObject griptool) { 
        }

        public void Transform(transformationDefinitionBase transformation){
            ClippingPolyline.Transform(transformation);
        }

        public void TransformProject(transformationDefinitionBase transformation){
            ClippingPolyline.TransformProject(transformation);
        }

    }
}
