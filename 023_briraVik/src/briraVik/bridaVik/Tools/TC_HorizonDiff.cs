/*
 * Interactive tool that subtracts one horizon from another. The user picks two horizons, and the
 * one with the smaller 2D area is copied through CreateCopy. Each vertex of that copy has its Z
 * lowered by the height of the other horizon at the vertex position. The result is renamed,
 * coloured magenta, grouped under Diff-Horizonte, added as a new horizon node, and the view is
 * fully refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bridaVik;
using bridaVik.DataStructures;

namespace briraVik.bridaVik.Tools
{
    //Diff Control -Tool
    public static class TC_HorizonDiff
    {
        public static void create()
        {
            bool isInvalid;
            // Two horizons are requested. An invalid selection returns silently, fewer than two
            // shows a message, and any selections past the first two are ignored.
            List<dgmSelectionBase> selectionHorizon = dgmModuleUI._Instance.CallSelectHorizon(2, out isInvalid);
            if (isInvalid) return;

            if (selectionHorizon.Count < 2)
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox("Keine zwei Horizonte gewählt!", "Diff-Berechnung", fenreNo.IconTypes.Information);
                return;
            }

            dgmHorizon horizonOne = selectionHorizon[0].GetHorizon();
            dgmHorizon horizonTwo = selectionHorizon[1].GetHorizon();

            // Area data is computed for both horizons before GetArea2D compares them.
            horizonOne.IF_CalculateAreaData();
            horizonTwo.IF_CalculateAreaData();

            dgmHorizon hOne;
            dgmHorizon hTwo;


            // On equal areas the else branch runs, so horizonOne is the one copied and horizonTwo
            // serves as the height reference.
            if (horizonTwo.GetArea2D() < horizonOne.GetArea2D())
            {
                hOne = horizonOne;
                hTwo = horizonTwo.CreateCopy(false, true);
            }
            else
            {
                hOne = horizonTwo;
                hTwo = horizonOne.CreateCopy(false, true);
            }

            // The name lists the copied horizon first and the reference horizon second.
            hTwo.IF_SetPropertyName("Diff:" + hTwo.IF_GetPropertyName() + " und:" + hOne.IF_GetPropertyName());

            double localResult = 0;

            foreach (solsaBex.isl_interface_dgmHorizonVertex vertexT in hTwo.IF_GetVertexList())
            {
                // The returned flag is ignored: with no height found the lookup gives 0, so the
                // vertex keeps its own Z.
                // Example: Z 105.2 over a height of 103.0 gives 2.2.
                bool hasNeighbour = hOne.IF_GetZCoordOnPoint(vertexT, out localResult);
                vertexT.Z = vertexT.Z - localResult;
            }

            hTwo.IF_SetPropertyHerkunft("Differenz über HorizonTools");
            hTwo.IF_SetPropertyTriangleColor(System.Drawing.Color.Magenta);
            hTwo.IF_SetGroupName("Diff-Horizonte");
            dgmModuleInterface._Instance.AddHorizonNode(hTwo);
            dgmModuleInterface._Instance.PerformCompleteRefresh();
        }
    }
}
