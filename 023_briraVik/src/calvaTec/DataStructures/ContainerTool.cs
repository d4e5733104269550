/*
 * Adds and removes containers in the module's project object list, matching them by their parent
 * link ID. Adding scans the complete object list and returns at once if any container already has
 * the new one's parent link ID. Otherwise it inserts the container and refreshes the module
 * graphic, the module nodes and the UI node list. Deleting removes the first container whose
 * parent link ID equals the panel's GUID.
 */
using GeometrieManager;
using zendaZa;

namespace calvaTec.DataStructures
{
	public static class ContainerTool
	{
		public static void addToProject(GmObjectContainer newContainer)
		{
			bool flag = false;
			foreach (gmObjectBase completeObject in gmModuleInterface._Instance.GetCompleteObjectList(false))
			{
				if (completeObject is GmObjectContainer)
				{
					if (((GmObjectContainer)(object)completeObject).parentLinkID == newContainer.parentLinkID)
					{
						return;
					}
				}
			}
			if (!flag)
			{
				gmModuleInterface._Instance.AddObjectNode(newContainer, true);
				gmModuleInterface._Instance.RefreshModuleGraphic();
				gmModuleInterface._Instance.RefreshModuleNodes();
				gmModuleUI._Instance.ReloadNodes();
			}
		}

		public static void deleteContainer(CeilingPanel actPanel)
		{
			gmObjectBase gmObjectBase = null;
			foreach (gmObjectBase completeObject in gmModuleInterface._Instance.GetCompleteObjectList(false))
			{
				if (completeObject is GmObjectContainer)
				{
					// The panel's ID is compared as a GUID, so the container's parent link ID has
					// to hold that same GUID.
					if (((GmObjectContainer)(object)completeObject).parentLinkID == actPanel.GetID().GetGUID())
					{
						gmObjectBase = completeObject;
						break;
					}
				}
			}
			if (gmObjectBase != null)
			{
				gmModuleInterface._Instance.RemoveObjectNode(gmObjectBase, true);
			}
		}
	}
}
