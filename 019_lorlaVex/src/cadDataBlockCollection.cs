/*
 * Keeps a drawing's block definitions in a list. It serializes them before the base entity data
 * and draws them only when the entity's layer allows it. It can also find a block by name.
 */
using System;
using lorlaZa;
using caldero;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using torvaRel;
using jaldavex;

namespace lorlaVex
{
	public class cadDataBlockCollection : cadDataEntityBase, cadDataCollectionInterface
	{
		List<cadDataBlockDefinitionBase> entityList = new List<cadDataBlockDefinitionBase>();

		public cadDataBlockCollection()
		{
		}

		public List<cadDataBlockDefinitionBase> EntityList
		{
			set { entityList = value; }
			get { return entityList; }
		}

		// Important: every serializable class must define the function DefineSerializationData()
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			var im = cb.IsWriteMode();

			// The block list is handled before the base data, so saving and loading must keep this
			// order.
			cb.AddGenericObjectList(entityList);

			base.DefineSerializationData(cb);
		}


		#region cadDataEntityBase Members
		public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
		{
			// The blocks are drawn only when the layer is resolved and visible.
			if(SetEntityDrawingData(drawContext))
			{
				foreach(var entity in entityList)
				{
					entity.drawCadObject(drawContext);
				}

				ResetEntityDrawingData(drawContext);
			}

		}
		#endregion

		public cadDataBlockDefinitionBase FindBlockByName(string name)
		{
			cadDataBlockDefinitionBase found = null;

			foreach(var blockref in entityList)
			{
				// Returns the first block whose name compares equal, or null when none does.
				if(blockref.BlockName.CompareTo(name) == 0)
				{
					found = blockref;
					break;
				}
			}

			return found;
		}

		#region IF_CADLayer_Container Members

		public void AddObject(cadDataObjectBase cadObject)
		{
			// An object already in the list is skipped without error. A new object is cast to a
			// block definition and must have a non-empty name, otherwise an ArgumentException is
			// thrown.
			if(entityList.Contains<cadDataObjectBase>(cadObject) == false)
			{
				if(((cadDataBlockDefinitionBase)cadObject).BlockName != string.Empty)
				{
					entityList.Add((cadDataBlockDefinitionBase)cadObject);
				}
				else
				{
					throw new ArgumentException();
				}
			}
		}

		
		#endregion
	}
}
