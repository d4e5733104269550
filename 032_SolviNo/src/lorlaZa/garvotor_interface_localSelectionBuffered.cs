/*
 * Lets an object clear and run its own buffered selection, given the interactive handler, its draw
 * buffer and the SelectionData2D search tool.
 */
using solvino.lorlaZa.InputHandler;

using GeometrieManager;


using solsaBex;


using lorlaZa;


namespace lorlaZa
{
    public interface garvotor_interface_localSelectionBuffered
    {
        void ClearLocalSelectionBuffered();

        void PerformLocalSelectionBuffered(InputHandlerInteractive handler, DrawDataBuffer buffer, graphicDataSourceModule.SelectionData2D searchtool);
    }

}
