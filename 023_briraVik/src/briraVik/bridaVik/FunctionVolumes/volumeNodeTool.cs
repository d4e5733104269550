/*
 * Static helpers over the default volume storage. One groups a list of volumes into a new named
 * compound container tied to a definition object ID. The other collects the volume objects behind
 * every stored item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using zalroRia;

using zendaZa;
using fennoNor;
using solvino;


namespace briraVik.bridaVik.FunctionVolumes
{
    public static class volumeNodeTool
    {
        /// <summary>
        /// containerID is set from the new container before the storage is asked to add it, so it
        /// carries a value even when the method returns false. Buffered nodes are refreshed only
        /// when the add succeeds.
        /// </summary>
        public static bool addVolumeCompoundContainer(List<VolumeObject3D> locList, string containerName, Guid definitionObjectID, out Guid containerID)
        {
            VolumeObjectCompoundStorageItemContainer newContainer = new VolumeObjectCompoundStorageItemContainer(containerName, true,
                                                                                                                    definitionObjectID);
            containerID = newContainer.ContainerGuid;
            foreach (VolumeObject3D vol in locList)
            {
                newContainer.Add(vol, true);
            }
            if (VolumeObjectStorage.Default.AddContainer(newContainer))
            {
                ixderen.baseModuleInterface._Instance.RefreshBufferedNodes();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns one entry per stored item, in the order FetchItemsOfAllTypes yields them.
        /// </summary>
        public static List<VolumeObject3D> getAllVolumes()
        {
            IEnumerable<VolumeObject3DStorageItem> items = VolumeObjectStorage.Default.FetchItemsOfAllTypes();
            return items.Select(v => v.VolumeObject3D).ToList();
        }

        
    }
}
