/*
 * Groups layer definitions with macro definitions in two lists. Both lists are serialized in
 * order, layers before macros, ahead of the base data. Callers append whole lists, and the part
 * total is summed across all macros.
 */
using System.Collections.Generic;

using caldero;

namespace calriRo
{
	public class BuildingObjectsDefinitionLayerMacroConnection : BuildingObjectsDefinitionBase
	{
		public List<BuildingObjectsDefinitionLayer> LayerList = new List<BuildingObjectsDefinitionLayer>();

		public List<BuildingObjectsDefinitionMacro> MacroList =
			new List<BuildingObjectsDefinitionMacro>();

		public BuildingObjectsDefinitionLayerMacroConnection()
		{
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);

			cb.AddGenericObjectList(LayerList);
			cb.AddGenericObjectList(MacroList);
			base.DefineSerializationData(cb);
		}

		/// <summary>
		/// AddRange keeps the existing order and any duplicates, and a null list throws
		/// ArgumentNullException.
		/// </summary>
		public void AddLayerDefinitinList(List<BuildingObjectsDefinitionLayer> addlist)
		{
			LayerList.AddRange(addlist);
		}

		public void AddMacroDefinitinList(List<BuildingObjectsDefinitionMacro> addlist)
		{
			MacroList.AddRange(addlist);
		}

		/// <summary>
		/// Sums PartList.Count over every macro. For example, macros with 3 and 2 parts give 5, and
		/// an empty MacroList gives 0.
		/// </summary>
		public int GetMacroPartCount()
		{
			int outValue = 0;
			foreach (BuildingObjectsDefinitionMacro m in MacroList)
			{
				outValue += m.PartList.Count;
			}

			return outValue;
		}
	}
}
