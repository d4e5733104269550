/*
 * Groups several volume objects so they can be drawn, serialized and triangulated together. Each
 * member volume contributes its own container with area and volume properties.
 */
using System.Collections.Generic;
using solsaBex;
using selneVo;
using caldero;
using lorlaZa;

namespace zalroRia
{
    public class VolumeObjectCompound3D : VolumeObjectBase, 
                                          garvotor_interface_drawable,
                                          isl_interface_property,
                                          garvotor_interface_triangulation, 
                                          SerializationInterface
    {
        public List<VolumeObject3D> VolumeList = new List<VolumeObject3D>();

        public VolumeObjectCompound3D()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The member list is written before the base data, so reading must keep this order.
            cb.AddGenericObjectList(VolumeList);
            base.DefineSerializationData(cb);
        }

        public override bool drawObject(localDisplayList GL)
        {
            foreach (VolumeObject3D vol in VolumeList)
            {
                // Results from the individual volumes are ignored, and the method always reports
                // true.
                bool res = vol.drawObject(GL);
            }
            return true;
        }

        public void GetInternalTriangulationData(garvotor_interface_triangulation_data data)
        {
            foreach (VolumeObject3D vol in VolumeList)
            {
                data.AddTriangulationContainer(vol._Container, vol._Name, vol._Color);
                // Depends on GetLastContainer returning the entry added just above, so Area and
                // Volume attach to the current volume.
                garvotor_interface_triangulation_data.ContainerEntry last = data.GetLastContainer();
                bool ok = last.Properties.Get().ListOfProperties.Add(new PropertyDouble { Name = "Area", Value = vol._Container.CalculateArea3D() });
                last.Properties.Get().ListOfProperties.Add(new PropertyDouble { Name = "Volume", Value = vol._Container.CalculateVolume() });
            }
        }
    }
}
