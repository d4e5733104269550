/*
 * Models a draw-order layer as a tree: each layer has names, a priority and read-only sub-layers,
 * and can return its connected object, reference object and root node.
 */
using lorlaZa;
using telsaLor;
using System.Collections.Generic;

namespace lorlaZa
{
	public interface IGraphicDataSourceLayer
	{
		 string Title { get; }
		 string Caption { get; }
		 string LayerName { get; }
        bool IsActualSourceLayer { get; }
        DrawOrderPriorities RearrangePriority { get; }
		IReadOnlyList<IGraphicDataSourceLayer> SubLayers { get; }

        IGraphicDataSourceConnectedObject GetConnectedObject();

        InterfaceReferenceGUID GetReferenceObject();

		solsaBex.isl_interface_commonData_ObjectNode GetRootNode();
	}
}
