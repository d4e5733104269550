/*
 * Builds a surface model horizon for the planum of a section's pipe pit and merges the section's
 * special manhole pits into it. The pit planum, shifted by deltaZ, becomes a breakline container
 * whose hull bounds the first horizon. Each manhole pit horizon is then merged into the running
 * result, one after another. The merged horizon gets the name "horizonName_section" and the next
 * free code number, is added as a node, and the model is refreshed. The method returns true in
 * every case that reaches the end.
 */
using GeometrieManager;
using zendaZa;
using solsaBex;
using solvino;
using System.Collections.Generic;

namespace WeldeLin
{
    public static class clsHorizonPitTool
    {
        public static bool createPlanumHorizon(ISL_SectionProfile pipeSection, string horizonName, double deltaZ)
        {
            List<pitBreakLineContainer> locPitContainers = new List<pitBreakLineContainer>();
            pitBreakLineContainer newContainer = pipeSection.createPitPlanum(false, deltaZ);
            locPitContainers.Add(newContainer);
            
            GeoObjectPolyline hullLine = clsPipePitTools.getHullByBreaklines(newContainer);

            isl_interface_dgmHorizon locHorizon =
            InterfaceModuleDGM._Instance.IF_CreateNewDgmByPitContainer(horizonName + "_" + pipeSection.ToString(), locPitContainers, hullLine, false);

            List<isl_interface_dgmHorizon> manholePits = pipeSection.createspecialManholePits();

            isl_interface_dgmHorizon sumHorizon = locHorizon;

            foreach (isl_interface_dgmHorizon oneManholePit in manholePits)
            {
                sumHorizon = InterfaceModuleDGM._Instance.IF_mergeTwoHorizonsSilent(sumHorizon, oneManholePit);
            }

            sumHorizon.IF_SetPropertyName(horizonName + "_" + pipeSection.ToString());
            sumHorizon.IF_SetPropertyKennziffer(InterfaceModuleDGM._Instance.IF_GetNextKZ().ToString());

            InterfaceModuleDGM._Instance.IF_AddHorizonNode(sumHorizon);

            InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();

            return true;
        }
    }
}
