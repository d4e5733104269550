/*
 * Definition object that holds one layer definition, supplied by the constructor or the property.
 * Serialization writes version 1, then the nullable layer, then the inherited completion flag and
 * base data.
 */
using solsaBex;

using caldero;

namespace calriRo
{
	public class BuildingObjectsDefinitionLayer : BuildingObjectsDefinitionBase
	{
		private garvotor_interface_oberbauten3D_oberbau internalLayerDef;
		/// <summary>
		/// Unlike the inherited PerformCalculationComplete, this flag is not part of
		/// DefineSerializationData.
		/// </summary>
		public bool FlagPerformCalculation;

		public BuildingObjectsDefinitionLayer()
		{
		}

		public BuildingObjectsDefinitionLayer(garvotor_interface_oberbauten3D_oberbau layer)
		{
			internalLayerDef = layer;
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// The field is upcast to SerializationInterface for the call and the result is cast
			// back, so a returned object of another type throws InvalidCastException.
			internalLayerDef = (garvotor_interface_oberbauten3D_oberbau)cb.AddObjectNullable((SerializationInterface)internalLayerDef);
			base.DefineSerializationData(cb);
		}


		public garvotor_interface_oberbauten3D_oberbau InternalLayerDef
		{
			set => internalLayerDef = value;
			get => internalLayerDef;
		}
	}
}
