/*
 * Saves deep copies of the triangulation containers of volume items, then restores them;
 * BackUpVolumes must run before UndoChanges.
 */
using System.Collections.Generic;
using zalroRia;

#pragma warning disable IDE1006 // Naming Styles

namespace solvino.zalroRia
{
	public class TC_TriangulationContainerUndo
	{
		private Dictionary<VolumeObject3DStorageItem, TriangulationContainer> undoList;


		public TC_TriangulationContainerUndo()
		{
		}


		public void BackUpVolumes(IEnumerable<VolumeObject3DStorageItem> itemList)
		{
			// Each call discards the previous backup, so only the latest set can be restored.
			undoList = new Dictionary<VolumeObject3DStorageItem, TriangulationContainer>();

			foreach (var item in itemList)
			{
				TriangulationContainer backUp = caldero.SerializationTool.DeepClone(item.VolumeObject3D._Container);

				// Dictionary.Add throws if itemList holds the same item twice.
				undoList.Add(item, backUp);
			}
		}


		public void UndoChanges()
		{
			foreach (var pair in undoList)
			{
				// The live container is cleared and refilled from the copy rather than replaced.
				pair.Key.VolumeObject3D._Container.Clear();
				pair.Key.VolumeObject3D._Container.ApplyData(pair.Value);
				pair.Key.VolumeObject3D.ObjectView2D = null;
				pair.Key.GetDrawDataBuffer().Redraw();
			}
		}


	}
}
