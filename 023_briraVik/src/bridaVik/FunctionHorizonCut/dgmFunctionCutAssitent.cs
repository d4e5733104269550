/*
 * Cuts a pit horizon in turn with a list of cut horizons, from the highest average height
 * downward. Each successful cut yields two result horizons, and optionally volume objects and
 * project nodes. iniData has to run first: it stores the pit and the cut list in fields and resets
 * the result list that calculateCut appends to. calculateCuts sorts and checks the cut list, runs
 * cutFunction under a progress overlay, and then turns the collected pairs into named project
 * nodes. cutFunction chains calculateCut calls, so the connected upper horizon produced by one cut
 * becomes the pit input of the next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ixderen;
using zendaZa;
using torvaRel;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using solvino;
using static lorlaZa.graphicDataSourceModule;
using gardeZo;
using briraVik.bridaVik.FunctionHorizonCut;
using caltaBex;
using fennoNor;
using zalroRia;

using Point = valtenia.VectorGeometry.Point;

namespace bridaVik.FunctionHorizonCut
{
    public class dgmFunctionCutAssistent:isl_interface_TriangulationCutAssistant
    {
        dgmHorizon locPitHorizon;
        List<isl_interface_dgmHorizon> locCutHorizons;

        /// <summary>
        /// Holds one pair per successful cut, in cut order. iniData creates or clears it, so
        /// calculateCut needs iniData to have run first.
        /// </summary>
        List<horizonPair> resultHorizons;

        public dgmFunctionCutAssistent()
        {
  
        }


        /// <summary>
        /// pitHorizon must be a dgmHorizon, or the cast throws InvalidCastException here. The cut
        /// list is kept by reference, and calculateCuts sorts it in place, so the caller's list
        /// order changes as well. A repeated call reuses the result list after clearing it.
        /// </summary>
        public void iniData(isl_interface_dgmHorizon pitHorizon, List<isl_interface_dgmHorizon> cutHorizons)
        {
            locPitHorizon = (dgmHorizon)pitHorizon;
            locCutHorizons = cutHorizons;

            if (resultHorizons == null) resultHorizons = new List<horizonPair>();
            else resultHorizons.Clear();
        }

        /// <summary>
        /// gibt horizont cut mit bottom-horizon zurück
        /// geht jedesmals nur ein horizont nach unten hin
        /// </summary>
        private bool calculateCut(dgmHorizon pitHorizon, dgmHorizon cutHorizon, out dgmHorizon nextPitHorizon, bool createVolume, bool cutOnTriangles, bool cutOnHulls)
        {
            // Each call uses its own new cut interface instance, and SetData receives the cut
            // horizon first and the pit second. If PerformExtendedSolution fails, nothing is
            // added, nextPitHorizon stays null and false is returned.
            horizonPair newPair = new horizonPair();
            nextPitHorizon = null;

            //horizontInterface is createTriangleCutEngine - wurzel des TriangleCut
            isl_interface_TriangulationCutInterface cutInterface = InterfaceTriangulationCutInterface._Instance.CreateNewInstance();

            //netze als referenzobjekt übergeben
            cutInterface.SetData(cutHorizon,pitHorizon, true);

            // The name and triangle colour of the result come from the cut horizon, and
            // createVolume, cutOnTriangles and cutOnHulls are passed through unchanged.
            if (cutInterface.PerformExtendedSolution(createVolume, cutHorizon.IF_GetPropertyName(), cutHorizon.IF_GetPropertyTriangleColor(), cutOnTriangles, cutOnHulls))
            {
                newPair.sourceName = cutHorizon.IF_GetPropertyName();


                // Both pieces are copied with IF_CreateCopyWithoutPoints(false) before they are
                // stored, and each copy then gets the cut horizon's triangle colour.
                newPair.firstHorizon = (dgmHorizon)cutInterface.GetSeparateHorizonAbtragDeckel().IF_CreateCopyWithoutPoints(false); ;
                newPair.secondHorizon = (dgmHorizon)cutInterface.GetSeparateHorizonAbtragTopf().IF_CreateCopyWithoutPoints(false); ;

                newPair.firstHorizon.IF_SetPropertyTriangleColor(cutHorizon.IF_GetPropertyTriangleColor());
                newPair.secondHorizon.IF_SetPropertyTriangleColor(cutHorizon.IF_GetPropertyTriangleColor());

                resultHorizons.Add(newPair);

                // cutFunction uses this copy as the pit for the following cut.
                nextPitHorizon = (dgmHorizon)cutInterface.GetConnectedUpperHorizon().IF_CreateCopyWithoutPoints(false);

                if (createVolume)
                {
                    // A null volume is skipped. Otherwise the volume is flagged for the 2D view
                    // and stored, and buffered nodes are refreshed, once per cut.
                    VolumeObject3D tempVol = cutInterface.GetResultVolume();
                    if (tempVol != null)
                    {
                        tempVol.FlagCalculateView2D = true;
                        VolumeObjectStorage.Default.AddVolumeObject(tempVol, true, null);
                        baseModuleInterface._Instance.RefreshBufferedNodes();
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a renamed copy of the given horizon directly as a node, without calculation or
        /// grouping.
        /// </summary>
        private void AddTestHorizon(dgmHorizon original, string name)
        {
            dgmHorizon newHorizon = original.CreateCopy(false, true);
            newHorizon.IF_SetPropertyName(name);

            dgmModuleInterface._Instance.AddHorizonNodeWithoutCalculationOrGroup(newHorizon);
        }

        /// <summary>
        /// summe von calculateCut
        /// nimmt alle schritte zum Funktionsdurchlauf vor
        /// </summary>
        /// <returns></returns>
        public bool calculateCuts(bool addNodes, bool adVolumes)
        {
            // Only iniData sets these fields, so this check also catches a call made before
            // iniData.
            if (locPitHorizon == null || locCutHorizons == null)
            {
                garvotorMessageBox.ShowMessage("PItHorizon oder cutHorizons konnten nicht gefunden werden!", "Import abgebrochen", null);
                return false;
            }

            // Sorts the layers in descending order of average height, so index 0 has the highest
            // average Z.
            locCutHorizons.Sort((x, y) => { double i = x.IF_GetAverageZ(); return y.IF_GetAverageZ().CompareTo(i); });

            //validierung
            FunctionToolHorizonCutValidator validator = new FunctionToolHorizonCutValidator();

            // After sorting, each neighbouring pair is validated; with three horizons the pairs
            // are (0,1) and (1,2). A true result from the validator aborts the whole run before
            // any cut is made. Any element that is not a dgmHorizon is reported through the
            // InvalidCastException handler and also aborts the run.
            for (int i = 1; i <= locCutHorizons.Count - 1; i++)
            {
                try
                {
                    dgmHorizon top = (dgmHorizon)(locCutHorizons[i - 1]);
                    dgmHorizon bottom = (dgmHorizon)(locCutHorizons[i]);

                    if (validator.ValidateCutTwoHorizon(top, bottom))
                    {
                        garvotorMessageBox.ShowMessage("Schnitt kann nicht durchgeführt werden!"+Environment.NewLine+"Falsche Schnittreihefolge: "+top.GetNodeDisplayName()+ " * "+bottom.GetNodeDisplayName()+" muss getauscht werden.", "Import abgebrochen", null);
                        return false;
                    }
                }
                catch(InvalidCastException)
                {
                    garvotorMessageBox.ShowMessage("Falscher Objekttyp wurde für einen der Schnitte gefunden! Bitte Objekttypen prüfen.", "Import abgebrochen", null);
                    return false;
                }
            }


            try
            {
                // Any exception from cutFunction is shown after the overlay is stopped. This
                // includes ArgumentOutOfRangeException for an empty cut list. The method then
                // still goes on to node creation and returns true, using whatever pairs were
                // collected.
                lorlaZa.graphicDataSourceModule.IOverlayContainer tempMessageBox = baseModuleInterface._Instance.graphicConnection.StartProgressOverlay("Schnittortoperation wird durchgeführt");

                cutFunction(adVolumes);

                baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
            }
            catch (Exception ex)
            {
                baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
                garvotorMessageBox.ShowMessage(ex.Message, "Unerwarter Fehler");
            }


            // Each pair becomes two nodes named from the cut horizon's name with a suffix. The
            // complete refresh runs once, after all nodes are added.
            if (addNodes)
            {

                foreach (horizonPair pair in resultHorizons)
                {

                    dgmModuleInterface._Instance.setHorizonPropertys(pair.firstHorizon, pair.sourceName+"_Abtragdeckel");
                    dgmModuleInterface._Instance.setHorizonPropertys(pair.secondHorizon, pair.sourceName+"_Abtragtopf");

                    dgmModuleInterface._Instance.AddHorizonNode(pair.firstHorizon);
                    dgmModuleInterface._Instance.AddHorizonNode(pair.secondHorizon);
                }

                dgmModuleInterface._Instance.PerformCompleteRefresh();
            }

            return true;
        }

        // schritte des funktionsdurchlauf:
        // nachfolgende funktione wird für jede neue schnittebene aufgerufen
        private dgmHorizon cutFunction(bool adVolumes)
        {
            // The first cut uses the stored pit and index 0; every later cut uses the horizon
            // returned by the previous one. The same variable serves as both the pit argument and
            // the out target: the argument is read before the call, then the variable receives the
            // new horizon. Only the last index sets cutOnHulls: with four cut horizons, indexes 0
            // to 2 run with it false and index 3 with it true. With a single cut horizon the loop
            // never runs, so no cut uses it.
            dgmHorizon locPitTopHorizon;
            //erster schnitt vorzeitig ausgeführt:
            bool ErfolggeSchnitt = calculateCut(locPitHorizon, (dgmHorizon)(locCutHorizons[0]), out locPitTopHorizon,adVolumes, true,false);

            //zirkuläre berechnung aller schnittebenen

            //gibt auch natives Horizont aus der bottomcutfunktion zurück, mit dem dann weitergerechnet wird
            for (int i = 1; i < locCutHorizons.Count; i++)
            {
                if (i >= locCutHorizons.Count - 1)
                {
                    bool succsess = calculateCut(locPitTopHorizon, (dgmHorizon)(locCutHorizons[i]), out locPitTopHorizon,adVolumes , true, true);
                }
                else
                {
                    bool succsess = calculateCut(locPitTopHorizon, (dgmHorizon)(locCutHorizons[i]), out locPitTopHorizon, adVolumes, true, false);
                }
            }
            return locPitTopHorizon;
        }

        /// <summary>
        /// Returns an empty assistant, and iniData must be called on it before calculateCuts.
        /// </summary>
        public isl_interface_TriangulationCutAssistant CreateNewInstance()
        {
            return new dgmFunctionCutAssistent();
        }
    }

    /// <summary>
    /// Holds the two copied pieces of one cut. sourceName is the cut horizon's name and serves as
    /// the prefix of both node names.
    /// </summary>
    public class horizonPair{
        public dgmHorizon firstHorizon;
        public dgmHorizon secondHorizon;

        public string sourceName = "";

        public horizonPair() { }
    }
}
