/*
 * Lets the user pick a point that sets the radius in the active function tool, and previews the
 * result while the mouse moves. PerformingFunction clears the selection, shows a prompt and
 * registers CallDraggingMouseMove as the dragging callback. Each mouse move hands the world
 * position to the tool, recomputes it and draws its result highlighted. A confirmed coordinate is
 * passed to the tool the same way, and then the selection is cleared again.
 */
using GeometrieManager;
using lorlaVex;
using lorlaVex.FUNCTIONS;
using lorlaZa;
using lorlaVex.STATICS;
using System.Collections.Generic;

namespace lorlaVex.FUNCTIONS
{
    public class CadModuleFunctionSelectRadius : CadModuleFunctionBaseClass
    {
        public CadModuleFunctionSelectRadius()
        {

        }

        public override bool PerformingFunction()
        {
            cadModuleInteractiveTool cTool = cadModuleInteractiveTool._Instance;

            cTool.InitSelection();

            this.IC.DisplayText(cTxt._(1886));

            this.IC.GIC.SetDraggingFunction(CallDraggingMouseMove);

            if (this.IC.GIC.InputCoord(false) == InputKind.InputCoord)
            {
                // The picked position goes to the tool as a one-item list holding a GeoPoint,
                // which is the shape that CadModuleFunctionTool_ConnectLinesWithRadius.SetData
                // turns into a radius measured from the corner.
                GeoPoint pp = new GeoPoint(this.IC.GIC.SelectedCoordX, this.IC.GIC.SelectedCoordY);

                List<object> list = new List<object>();
                list.Add(pp);

                if (cTool.CurrentFunctionTool != null)
                {
                    cTool.CurrentFunctionTool.SetData(list);
                    cTool.CurrentFunctionTool.RefreshData();
                }
            }

            // This runs whether the input was confirmed or cancelled, so the selection is cleared
            // on both paths.
            cTool.InitSelection();

            return true;
        }

        private void CallDraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            List<object> list = new List<object>();
            list.Add(dragging.World);

            cadModuleInteractiveTool cTool = cadModuleInteractiveTool._Instance;

            if (cTool.CurrentFunctionTool != null)
            {
                cTool.CurrentFunctionTool.SetData(list);
                cTool.CurrentFunctionTool.RefreshData();

                dragging.DGL.AddAdaptiveModes(false, false);
                dragging.DGL.AddBorderFillModes(true, false);

                // The tool's result is drawn between StartHighlightMode and StopHighlightMode, so
                // the preview uses the highlight colour added just before.
                dragging.DGL.AddHighlightColor();
                dragging.DGL.StartHighlightMode(false);

                var ret = cTool.CurrentFunctionTool.drawObject(dragging.DGL);

                dragging.DGL.StopHighlightMode();
            }
        }

        public static void CallFunction()
        {
            bool res = new CadModuleFunctionSelectRadius().PerformSingleFunction();
        }
    }
}
