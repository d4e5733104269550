/*
 * Cuts horizons at single profile stations by driving a free-cut tool. SetData must come before
 * Perform. It stores the profile definition, copies its cut objects into the internal free-cut
 * definition that the tool reads, and prepares each horizon's calculation data. Each Perform call
 * rewrites the cut definition for one station's value and left and right offsets, sets the fill
 * and cut flags, runs the tool, and returns the tool's result list.
 */
using System.Collections.Generic;
using valtenia.VectorGeometry;
using zalroRia;
using solsaBex;
using bridaVik.DataStructures;
using GeometrieManager;
using solvino;

namespace bridaVik.FunctionHorizonCut
{
    public class dgmFunctionProfileCut
    {
        //Define all the needed Data to perform the surface projection
        public dgmProfileCutDefinition CurrentCutDef; //Current dgmDefinition for Cut

        public dgmFreeCutDefinition internalCutDef = new dgmFreeCutDefinition();
        public dgmFunctionFreeCut internalTool = new dgmFunctionFreeCut();



        public dgmFunctionProfileCut()
        {

        }

        public void SetData(dgmProfileCutDefinition cutdef)
        {
            CurrentCutDef = cutdef;
            // AddRange appends, so calling SetData again adds the new cut objects after the ones
            // from earlier calls.
            internalCutDef.CutObjectList.AddRange(cutdef.CutObjectList);
            internalTool.CurrentCutDef = internalCutDef;

            foreach (dgmSelectionBase sel in internalCutDef.CutObjectList)
            {
                // A selection whose horizon lookup or preparation throws is skipped silently, and
                // the remaining selections are still prepared.
                try
                {
                    sel.GetHorizon().InternalTriangulation.SetCalculationData();
                }
                catch { }
            }
        }

        public List<CutResultStationCompound> Perform(dgmProfileCutDefinition.StationData station)
        {
            // Uses both flags set to true, so fill and cut are both requested.
            return Perform(station, true, true);
        }
        public List<CutResultStationCompound> Perform(dgmProfileCutDefinition.StationData station, bool useAuftrag, bool useAbtrag)
        {
            // Rebuilds the cut data from the stored profile definition for this station, so each
            // call replaces the geometry from the previous one.
            CurrentCutDef.SetCutDataWithAxis(internalCutDef, station.StationValue,station.OffsetLeft,station.OffsetRight);
            internalTool.FlagUseAbtrag = useAbtrag;
            internalTool.FlagUseAuftrag = useAuftrag;
            bool success = internalTool.PerformFunction();

            return internalTool.ResultDataList;
        }

    }
}
