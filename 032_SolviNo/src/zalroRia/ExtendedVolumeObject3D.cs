/*
 * Extends the volume object with a list of named hulls, each marked as solid, hole or undefined
 * and holding its own 3D points. On serialization the hull list is written ahead of the base data,
 * so reading must follow the same order. Drawing, property data and object information are handed
 * to the base class.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using ralvelin;
using caldero;
using fennoNor;
using System.Collections.Generic;
using valtenia;


namespace zalroRia
{
    public class ExtendedVolumeObject3D : VolumeObject3D, 
                                          garvotor_interface_drawable,
                                          isl_interface_property,
                                          garvotor_interface_triangulation, 
										  SerializationInterface, 
										  fennoNor.selbeLor.garvotor_interface_objectInformation
    {
       
        /// <summary>
        /// Written by DefineSerializationData before the base data.
        /// </summary>
        public List<Hull> _HullList = new List<Hull>();
        public class Hull :  SerializationInterface
        {
            public enum HullKindDef
            {
                Undefined,
                Solid,
                Hole
            }
            /// <summary>
            /// Starts as Undefined until set or restored by serialization.
            /// </summary>
            public HullKindDef HullKind = ExtendedVolumeObject3D.Hull.HullKindDef.Undefined; 

            public string hullName = "";
            public List<GeoPoint3D> HullPointList = new List<GeoPoint3D>();
			
			public virtual void DefineSerializationData(SerializationCallback cb)
			{
				cb.HandleVersion(2);
                // Version 2 adds the hull name after kind and points. Data from an older version
                // fills only kind and points, so hullName keeps its empty default.
                if(cb.SerializationVersion == 2)
                {
                    HullKind = (HullKindDef)cb.AddEnum((int)HullKind);
                    cb.AddGenericObjectList(HullPointList);
                    cb.AddString(ref hullName);
                }
                else
                {
                    HullKind = (HullKindDef)cb.AddEnum((int)HullKind);
                    cb.AddGenericObjectList(HullPointList);
                }
			}
        }
        public ExtendedVolumeObject3D()
        {
        }
        /// <summary>
        /// Takes over the other object's container, name, volume and colour fields, but not its
        /// hull list, which starts empty.
        /// </summary>
        public ExtendedVolumeObject3D(VolumeObject3D other)
        {
            _Container = other._Container;
            _Name = other._Name;
            _Volumen = other._Volumen;
            _Color = other._Color;
        }

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
            cb.AddGenericObjectList(_HullList);
                    
            base.DefineSerializationData(cb);
		}
        
		public override bool drawObject(localDisplayList GL)
        {
			// Passes this object as the second argument so the base drawing routine works on the
			// extended instance.
			return base.drawObject(GL, this);
		}

		public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
            // The info argument is not used. Properties are always built from the plain
            // VolumeObject3D property data for this object.
            return graphicInteractivePropertyData.Create(new VolumeObject3D.PropertyData(this));
		}
		public override void IF_GetObjectInformation(fennoNor.selbeLor.garvotor_interface_objectInformationCallback cb)
        {
			base.IF_GetObjectInformation(cb);
        }
    }
}
