/*
 * Shifts a line group's elevations step by step until the cut/fill volume difference of its
 * embankment against a reference horizon lies within 1 of a target, then adds the result horizons
 * to the model. OptimizeElevation runs the loop. GetHorizonByLines rebuilds a horizon from the
 * line group through the shared creator instance. CalcSlopeHorizonsAndCutFill builds slopes
 * against the reference and returns the cut/fill horizons and their volume difference. That
 * difference, divided by the start area, becomes the next shift. The progress bar opened at the
 * start is closed before each return.
 */
using static GeometrieManager.GeoTool;
using zendaZa;
using torvaRel;
using solsaBex;
using bridaVik.DataStructures;
using gardeZo;
using briraVik;
using fennoNor;
using fennoNor.garvotor_common;
using System;
using System.Windows.Forms;
using static solvino.zalroRia.LineOffsetTriangulator;

namespace briraVik
{
    public static class TC_CutFillOptimizing
    {
        /// <summary>
        /// Angegebene Linienkomponente wird auf cut/fill optimiert.
        /// </summary>
        /// <param name="currentDefinition">Linienkomponente, die optimeirt werden soll.</param>
        /// <param name="horizon">Horizont, gegen den cut/fill gerechnet wird.</param>
        /// <param name="maxDiff">Max Diff beim Vergleich von cut und fill.</param>
        /// <returns>Wahr, wenn optimiertg wurde.</returns>
        /// <exception cref="NullReferenceException">Wenn Paramter nicht gültig.</exception>
        public static bool OptimizeElevation(DynamicLineDefinition currentDefinition, dgmHorizon horizon, double maxDiff)
        {
            // Accessing LineGroup on a null currentDefinition also raises NullReferenceException,
            // so each invalid argument ends here with that exception type.
            if (currentDefinition.LineGroup == null)
                throw new System.NullReferenceException("No valid linegroup");
            if (horizon == null)
                throw new System.NullReferenceException("No valid horizon");


            dgmHorizon horizonTemp = GetHorizonByLines(currentDefinition.LineGroup);

            dgmHorizon oldhorizon = null;

            // The -999 start makes the loop condition true on the first pass unless maxDiff is
            // within 1 of -999, so at least one evaluation runs.
            double diffValue = -999;
            double firstDiff = 1;
            double lastDiff = 0;

            // The area is measured once from the initial horizon, and every later shift divides by
            // this same value even though the horizon is rebuilt each pass.
            double horizonarea = horizonTemp.GetArea2D();

            ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.StartProgressBar("Starte Suchvorgang...");
            int iiii = 0;
            HorizonPairContainer HPC = new HorizonPairContainer();

            string reason = null;
            // The loop ends when the signed difference lies within 1 of maxDiff. For example, with
            // maxDiff 0, a difference of 0.6 stops the loop and -1.5 continues it.
            while (Math.Abs(maxDiff - diffValue) > 1)
            {
                // Calculation data and hulls are prepared on the freshly rebuilt horizon before it
                // is evaluated.
                horizonTemp.IF_REALLYSetCalculationData();
                int buildErrors = horizonTemp.PerformCalculateHullsAndBorderlines(false);
                if (!CalcSlopeHorizonsAndCutFill(horizonTemp, horizon, out HPC, out diffValue))
                {
                    ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.StopProgressBar();
                    var dr = garvotorMessageBox.ShowMessage("Es ist ein Fehler aufgetreten!", "Fehler", null);
                    return false;
                }

                //GetCutFill und differenz

                firstDiff = diffValue / horizonarea;
                // The shift is the volume difference spread over the start area, e.g. 500 over an
                // area of 1000 gives 0.5. lastDiff sums these shifts for the final message.
                lastDiff += firstDiff;
                ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Differenz: " + garvotorFormat.format(diffValue, 3) + " Setze Linienkomponenten um -> " + garvotorFormat.format(firstDiff, 3));

                currentDefinition.ChangeElevations(firstDiff, out reason);

                // oldhorizon keeps the horizon just evaluated, so after the loop it matches HPC
                // and diffValue, while horizonTemp already holds the shifted state.
                oldhorizon = horizonTemp;
                horizonTemp = GetHorizonByLines(currentDefinition.LineGroup);



                iiii++;

                // The counter rises after each shift and is checked before the loop condition, so
                // the 101st pass fails even if its difference is within tolerance.
                if (iiii > 100)
                {
                    ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.StopProgressBar();
                    garvotorMessageBox.ShowMessage("Es ist ein Fehler aufgetreten!", "Fehler", null);
                    return false;
                }

            }

            ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.StopProgressBar();

            oldhorizon.IF_SetPropertyName("opt_horizon");
            // Copies without points of the renamed result and of the four cut/fill horizons from
            // the last evaluation are added, followed by one complete refresh.
            InterfaceModuleDGM._Instance.IF_AddHorizonNode(oldhorizon.IF_CreateCopyWithoutPoints(true));
            InterfaceModuleDGM._Instance.IF_AddHorizonNode(HPC.cut.top.IF_CreateCopyWithoutPoints(true));
            InterfaceModuleDGM._Instance.IF_AddHorizonNode(HPC.cut.bottom.IF_CreateCopyWithoutPoints(true));
            InterfaceModuleDGM._Instance.IF_AddHorizonNode(HPC.fill.top.IF_CreateCopyWithoutPoints(true));
            InterfaceModuleDGM._Instance.IF_AddHorizonNode(HPC.fill.bottom.IF_CreateCopyWithoutPoints(true));
            InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();
            garvotorMessageBox.ShowMessage("Es wurde erfolgreich " + garvotorFormat.format(diffValue, 3) + Environment.NewLine + "Summe aller Verschiebungen:" + garvotorFormat.format(lastDiff, 3), "Erfolg", null);
            return true;
        }

        /// <summary>
        /// Führt Berechnung durch und gibt Abweichung zurück.
        /// </summary>
        private static bool CalcSlopeHorizonsAndCutFill(dgmHorizon tempSource, dgmHorizon horizon, out HorizonPairContainer HPC, out double diffValue)
        {
            // The slope parameters are fixed: 1.5 up and down on the left side, with nothing added
            // to the project and no volume created, so each pass only yields horizons for
            // measuring.
            PC_SlopeParameter pc_sp = new PC_SlopeParameter();
            pc_sp.name = "";
            pc_sp.KZ = 80;
            pc_sp.slopeDegreeUp = 1.5;
            pc_sp.slopeDegreeDown = 1.5;
            pc_sp.addLineGroup = false;
            pc_sp.addUnCutHorizons = false;
            pc_sp.createVolume = false;
            pc_sp.sideDef = SideDef.SideLeft;
            pc_sp.addToProject = false;
            // The offset uses the reference horizon's maximum Z. The cast needs its internal
            // triangulation to be a TriangulationContainer, otherwise InvalidCastException is
            // thrown.
            pc_sp.LineOffsetOptions = new OffsetOptions(HorizontalOffsetDirection.Right, OffsetMode.Global, ((zalroRia.TriangulationContainer)horizon.InternalTriangulation).GetMaximumZ(), 0.0001, OffsetReduction.Reduce, 0.1, 2, 0.001, false, false, new NarrowAngleOptions(NarrowAngleHandling.RoundOuter, Angle.FromDEG(120).RAD, 0.01, 0.005));

            // diffValue stays 0 when construction fails, and the caller aborts on the false
            // result.
            diffValue = 0;
            bool erg;
            var horConstr = TC_FunctionSlope.Instance.CreateHorionsWithEmbankment(tempSource, horizon, pc_sp, out HPC, out erg);
            if (erg)
            {
                diffValue = HPC.GetVolumeDifference();
            }
            return erg;
        }


        /// <summary>
        /// Erestelllt einen Horizont anhand der Angaben aus Linienkomponenten.
        /// </summary>
        /// <param name="lineGroup">Linienkomponente.</param>
        /// <returns>Horizont, Erstellt anhand der Linienkomponentenangaben.</returns>
        private static dgmHorizon GetHorizonByLines(CommonDataLineGroupInternal lineGroup)
        {
            string resultHtml;
            // prepareBorders, iniData and createHorizon act on one shared creator instance in this
            // order. On failure only a message appears, iniData is skipped, and createHorizon
            // still runs.
            if (!TC_dgmCreationByLineGroup._Instance.prepareBorders(lineGroup, out resultHtml))
            {
                var dr = garvotorMessageBox.ShowMessage("Es ist ein Fehler aufgetreten!", "Erfolg", null);


            }
            else
            {
                TC_dgmCreationByLineGroup._Instance.iniData(lineGroup, true);
            }


            // The horizon is named after the line group, and the cast assumes createHorizon
            // returns a dgmHorizon.
            return (dgmHorizon)TC_dgmCreationByLineGroup._Instance.createHorizon(lineGroup.Name, false);
        }
    }
}
