/*
 * Describes an object tied to a graphic data source: its draw-order priority, node display type
 * and group key, its title and caption, and its layer root node.
 */
using solsaBex;
using telsaLor;

namespace lorlaZa
{
    public interface IGraphicDataSourceConnectedObject
    {
        DrawOrderPriorities RearrangePriority { get; }

        DrawOrderNodeDisplayTypes NodeDisplayType { get; }

        solsaBex.DrawOrderGroupTypes DrawOrderGroupKey { get; }

        string GetTitle();

        string GetCaption();

        isl_interface_commonData_ObjectNode GetLayerRootNode();
    }
}
