/*
 * Lets the user pick two line segments one after another and passes them to the active function
 * tool as GeoLines. The loop prompts for the first or the second segment according to how many
 * objects are selected. It stops once two are selected or when a pick is cancelled. The selection
 * is cleared before and after.
 */
using GeometrieManager;
using lorlaVex;
using lorlaVex.FUNCTIONS;
using lorlaVex.STATICS;
using torvaRel;
using solsaBex;
using lorlaZa;
using fenreNo;
using System.Collections.Generic;

namespace lorlaVex.FUNCTIONS
{
    public class CadModuleFunctionSelectSegments : CadModuleFunctionBaseClass
    {
        public double Radius;

        public CadModuleFunctionSelectSegments()
        {

        }

        public override bool PerformingFunction()
        {
            cadModuleInteractiveTool cTool = cadModuleInteractiveTool._Instance;

            cTool.InitSelection();

            while (true)
            {
                // The prompt follows the selection count: 0 asks for the first segment, 1 asks for
                // the second, and 2 or more ends the loop, so the pass after the second pick exits
                // here.
                if (cTool.SelectedObjectList.Count == 0)
                {
                    this.IC.DisplayText(cTxt._(1750));
                }
                else if (cTool.SelectedObjectList.Count == 1)
                {
                    this.IC.DisplayText(cTxt._(1817));
                }
                else
                {
                    break;
                }

                var ret = cTool.SelectLineSegment(false);

                // A false result from SelectLineSegment ends the loop, so cancelling after one
                // pick means SetData is never called.
                if (!ret)
                {
                    break;
                }

                if (cTool.SelectedObjectList.Count == 2)
                {
                    var ls1 = (CommonDataNamedLine)cTool.SelectedObjectList[0];
                    var ls2 = (CommonDataNamedLine)cTool.SelectedObjectList[1];

                    List<object> datList = new List<object>();

                    // Only lines with exactly two vertices become GeoLines. If either line has
                    // more, the list holds fewer than two entries, and the connect-lines tool's
                    // SetData then does not take them as segments.
                    if (ls1.VertexList.Count == 2)
                    {
                        datList.Add(new GeoLine(ls1.VertexList[0], ls1.VertexList[1]));
                    }

                    if (ls2.VertexList.Count == 2)
                    {
                        datList.Add(new GeoLine(ls2.VertexList[0], ls2.VertexList[1]));
                    }

                    if (cTool.CurrentFunctionTool != null)
                    {
                        cTool.CurrentFunctionTool.SetData(datList);
                        cTool.CurrentFunctionTool.RefreshData();
                    }
                }
            }

            cTool.InitSelection();

            return true;
        }

        public static void CallFunction()
        {
            bool res = new CadModuleFunctionSelectSegments().PerformSingleFunction();
        }
    }
}
