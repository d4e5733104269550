/*
 * Building object that holds one nullable CommonDataPosition, serialized after a version 1 marker
 * and before the base data. The Orphaned attribute flags the class with status NotYetUsed.
 */
using torvaRel;
using caldero;
using fennoNor.garvotor_system.Attributes;

namespace calriRo
{
	[Orphaned(OrphanedAttribute.TypeStatus.NotYetUsed)]
	public class BuildingObjectsPositionBase : BuildingObjectsBase
	{
		private CommonDataPosition internalPosition;

		public BuildingObjectsPositionBase()
		{
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);

			internalPosition = cb.AddObjectNullable(internalPosition);

			base.DefineSerializationData(cb);
		}

		public CommonDataPosition InternalPosition
		{
			set => internalPosition = value;
			get => internalPosition;
		}
	}
}
