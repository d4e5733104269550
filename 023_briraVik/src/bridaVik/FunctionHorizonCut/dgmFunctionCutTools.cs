/*
 * Two small static helpers. One lets the user edit a merged horizon and then adds it to the
 * project; the other merges two horizons through dgmFunctionCutGenerator without further
 * interaction.
 */
using System.Windows.Forms;

using ixderen;
using torvaRel;
using solsaBex;
using bridaVik.DataStructures;
using static lorlaZa.graphicDataSourceModule;
using briraVik.bridaVik.FunctionHorizonCut;
using solbeNia;

namespace bridaVik.FunctionHorizonCut
{
    /// <summary>
    /// dient zum zusammenfügen von zwei dgmHorizonten an einem gemeinsamen rand
    /// </summary>
    public static class dgmFunctionMergeTool
    {
        /// <summary>
        /// If the edit dialog returns false, nothing is added and false is returned. Otherwise the
        /// horizon becomes a node and the project is fully refreshed.
        /// </summary>
        public static bool AddMergedHorizonToProject(dgmHorizon resultHorizonNotReady)
        {
            //user settings abfragen
            if (!dgmModuleUI._Instance.EditHorizonData(resultHorizonNotReady,null,false, true)) return false;

            dgmModuleInterface._Instance.AddHorizonNode(resultHorizonNotReady);
            dgmModuleInterface._Instance.PerformCompleteRefresh();

            return true;
        }

    }
    public static class dgmFunctionCutGeneratorTool
    {
        /// <summary>
        /// schnitt funtion
        /// </summary>
        /// <returns></returns>
        public static dgmHorizon mergeTwoHorizons(dgmHorizon firstHorizon, dgmHorizon secondHorizon)
        {
            // A new generator is made for each call, and its silent merge result is returned
            // unchanged.
            dgmFunctionCutGenerator cutter = new dgmFunctionCutGenerator();
            return cutter.mergeTwoHorizonsSilent(firstHorizon, secondHorizon);
        }
    }

}
